using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class Shor21DefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public Shor21DefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Shor21)
        {
        }

        protected override void generateContent()
        {
            // Lays out a five-row circuit in three stages. Rows 0 to 2 get Hadamards. Columns 3 to
            // 13 then apply X gates on rows 3 and 4, controlled from rows 0 to 2 and from each
            // other. Finally, columns 21 to 33 hold the same Fourier sequence and measurements as
            // Shor15DefaultCircuitGenerator. The first stage uses only rows 3 and 4 as targets, so
            // the circuit needs two fewer rows than the seven-row variant.
            gridManager.setGateType(0, 0, GateType.H);
            gridManager.setGateType(1, 1, GateType.H);
            gridManager.setGateType(2, 2, GateType.H);
            // Controlled X gates between counting and work rows, each target sharing its column
            // with one or two CONTROL cells.
            gridManager.setGateType(3, 2, GateType.CONTROL);
            gridManager.setGateType(3, 4, GateType.X);
            gridManager.setGateType(4, 1, GateType.CONTROL);
            gridManager.setGateType(4, 4, GateType.X);
            // Rows 3 and 4 trade roles from column to column. In odd columns 5 to 13, row 4
            // controls an X on row 3. In columns 3, 4, 6, 8, 10 and 12, the X sits on row 4.
            gridManager.setGateType(5, 3, GateType.X);
            gridManager.setGateType(5, 4, GateType.CONTROL);
            // Columns 6 and 12 each hold two CONTROL cells, so their X on row 4 acts only when
            // both control rows are set.
            gridManager.setGateType(6, 1, GateType.CONTROL);
            gridManager.setGateType(6, 3, GateType.CONTROL);
            gridManager.setGateType(6, 4, GateType.X);
            gridManager.setGateType(7, 3, GateType.X);
            gridManager.setGateType(7, 4, GateType.CONTROL);
            // Columns 8 and 10 hold an X on row 4 with no CONTROL in the same column.
            gridManager.setGateType(8, 4, GateType.X);
            gridManager.setGateType(9, 0, GateType.CONTROL);
            gridManager.setGateType(9, 3, GateType.X);
            gridManager.setGateType(9, 4, GateType.CONTROL);
            gridManager.setGateType(10, 4, GateType.X);
            gridManager.setGateType(11, 3, GateType.X);
            gridManager.setGateType(11, 4, GateType.CONTROL);
            gridManager.setGateType(12, 0, GateType.CONTROL);
            gridManager.setGateType(12, 3, GateType.CONTROL);
            gridManager.setGateType(12, 4, GateType.X);
            gridManager.setGateType(13, 3, GateType.X);
            gridManager.setGateType(13, 4, GateType.CONTROL);
            // Columns 21 to 33 are identical to those in Shor15DefaultCircuitGenerator, and they
            // act only on rows 0 to 2.
            gridManager.setGateType(21, 0, GateType.H);
            gridManager.setGateType(22, 0, GateType.S);
            gridManager.setGateType(22, 1, GateType.CONTROL);
            gridManager.setGateType(23, 0, GateType.T);
            gridManager.setGateType(23, 2, GateType.CONTROL);
            gridManager.setGateType(24, 1, GateType.H);
            gridManager.setGateType(25, 1, GateType.S);
            gridManager.setGateType(25, 2, GateType.CONTROL);
            gridManager.setGateType(26, 2, GateType.H);
            gridManager.setGateType(27, 0, GateType.X);
            gridManager.setGateType(27, 2, GateType.CONTROL);
            gridManager.setGateType(28, 2, GateType.X);
            gridManager.setGateType(28, 0, GateType.CONTROL);
            gridManager.setGateType(29, 0, GateType.X);
            gridManager.setGateType(29, 2, GateType.CONTROL);
            gridManager.setGateType(31, 0, GateType.M);
            gridManager.setGateType(32, 1, GateType.M);
            gridManager.setGateType(33, 2, GateType.M);
        }

        protected override int getHeight()
        {
            // Five rows cover row index 4, the highest used.
            return 5;
        }
    }
}
