/*
 * Lays out a three-qubit quantum Fourier transform on rows 0 to 2. Each row gets a Hadamard in
 * turn, with controlled S and T phases between them. Three controlled X gates then swap rows 0 and
 * 2, and each row is measured last. The height of 3 covers the highest row index used, which is 2.
 */
using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class FourierDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public FourierDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Fourier)
        {
        }

        protected override void generateContent()
        {
            gridManager.setGateType(0, 0, GateType.H);
            // Each S or T gate shares its column with the CONTROL that makes it a controlled phase;
            // moving one without the other breaks the pairing.
            gridManager.setGateType(1, 0, GateType.S);
            gridManager.setGateType(1, 1, GateType.CONTROL);
            gridManager.setGateType(2, 0, GateType.T);
            gridManager.setGateType(2, 2, GateType.CONTROL);
            gridManager.setGateType(3, 1, GateType.H);
            gridManager.setGateType(4, 1, GateType.S);
            gridManager.setGateType(4, 2, GateType.CONTROL);
            gridManager.setGateType(5, 2, GateType.H);
            // Columns 7 to 9 alternate control and target between rows 0 and 2. Three controlled X
            // gates in this order swap the two rows.
            gridManager.setGateType(7, 0, GateType.X);
            gridManager.setGateType(7, 2, GateType.CONTROL);
            gridManager.setGateType(8, 2, GateType.X);
            gridManager.setGateType(8, 0, GateType.CONTROL);
            gridManager.setGateType(9, 0, GateType.X);
            gridManager.setGateType(9, 2, GateType.CONTROL);
            // Each measurement gets its own column, 11, 12 and 13, one per row.
            gridManager.setGateType(11, 0, GateType.M);
            gridManager.setGateType(12, 1, GateType.M);
            gridManager.setGateType(13, 2, GateType.M);
        }

        protected override int getHeight()
        {
            return 3;
        }
    }
}
