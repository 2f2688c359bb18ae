/*
 * Lays out a seven-row circuit in three stages. Hadamards put rows 0 to 2 into superposition.
 * Columns 4 to 11 apply X gates on rows 3 to 6, controlled from those rows and from one another.
 * Columns 21 to 29 repeat the Fourier generator's gate sequence on rows 0 to 2, and those rows are
 * then measured in columns 31 to 33. Columns 12 to 20 stay empty.
 */
using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class Shor15DefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public Shor15DefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Shor15)
        {
        }

        protected override void generateContent()
        {
            gridManager.setGateType(0, 0, GateType.H);
            gridManager.setGateType(1, 1, GateType.H);
            gridManager.setGateType(2, 2, GateType.H);
            // Each column pairs CONTROL cells with X targets; columns 7 and 10 hold two controls
            // and one target.
            gridManager.setGateType(4, 2, GateType.CONTROL);
            gridManager.setGateType(4, 4, GateType.X);
            gridManager.setGateType(5, 2, GateType.CONTROL);
            gridManager.setGateType(5, 5, GateType.X);
            gridManager.setGateType(6, 3, GateType.CONTROL);
            gridManager.setGateType(6, 5, GateType.X);
            gridManager.setGateType(7, 1, GateType.CONTROL);
            gridManager.setGateType(7, 3, GateType.X);
            gridManager.setGateType(7, 5, GateType.CONTROL);
            gridManager.setGateType(8, 3, GateType.CONTROL);
            gridManager.setGateType(8, 5, GateType.X);
            // Column 9 and column 11 reverse the roles: here row 6 controls an X on row 4.
            gridManager.setGateType(9, 4, GateType.X);
            gridManager.setGateType(9, 6, GateType.CONTROL);
            gridManager.setGateType(10, 1, GateType.CONTROL);
            gridManager.setGateType(10, 4, GateType.CONTROL);
            gridManager.setGateType(10, 6, GateType.X);
            gridManager.setGateType(11, 4, GateType.X);
            gridManager.setGateType(11, 6, GateType.CONTROL);
            // From here the layout matches Shor21DefaultCircuitGenerator column for column. It is
            // the Fourier pattern with its swap moved to columns 27 to 29.
            gridManager.setGateType(21, 0, GateType.H);
            gridManager.setGateType(22, 0, GateType.S);
            gridManager.setGateType(22, 1, GateType.CONTROL);
            gridManager.setGateType(23, 0, GateType.T);
            gridManager.setGateType(23, 2, GateType.CONTROL);
            gridManager.setGateType(24, 1, GateType.H);
            gridManager.setGateType(25, 1, GateType.S);
            gridManager.setGateType(25, 2, GateType.CONTROL);
            gridManager.setGateType(26, 2, GateType.H);
            // Columns 27 to 29 swap rows 0 and 2 with three alternating controlled X gates.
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
            // Seven rows cover row index 6, the highest used, in columns 9 to 11.
            return 7;
        }
    }
}
