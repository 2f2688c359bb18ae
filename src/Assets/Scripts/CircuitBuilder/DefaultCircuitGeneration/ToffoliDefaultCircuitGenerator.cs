/*
 * Builds a Toffoli gate on three rows from H, T, TInv and single-control X gates. Rows 0 and 1 act
 * as controls and row 2 as the target. Each row is then measured in columns 16 to 18.
 */
using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class ToffoliDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public ToffoliDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Toffoli)
        {
        }

        protected override void generateContent()
        {
            // An H at column 0 and another at column 10 wrap row 2. Between them, four controlled
            // X gates alternate controls from row 1 and row 0, with T and TInv between them.
            gridManager.setGateType(0, 2, GateType.H);
            gridManager.setGateType(1, 2, GateType.X);
            gridManager.setGateType(1, 1, GateType.CONTROL);
            gridManager.setGateType(2, 2, GateType.T);
            gridManager.setGateType(3, 2, GateType.X);
            gridManager.setGateType(3, 0, GateType.CONTROL);
            gridManager.setGateType(4, 2, GateType.TInv);
            gridManager.setGateType(5, 2, GateType.X);
            gridManager.setGateType(5, 1, GateType.CONTROL);
            gridManager.setGateType(6, 2, GateType.T);
            gridManager.setGateType(7, 2, GateType.X);
            gridManager.setGateType(7, 0, GateType.CONTROL);
            gridManager.setGateType(8, 1, GateType.TInv);
            gridManager.setGateType(9, 2, GateType.TInv);
            gridManager.setGateType(10, 2, GateType.H);
            // Columns 11 to 15 apply the remaining phase on rows 0 and 1. Each column holds one
            // gate, so the order between the controlled X gates is kept.
            gridManager.setGateType(11, 1, GateType.X);
            gridManager.setGateType(11, 0, GateType.CONTROL);
            gridManager.setGateType(12, 0, GateType.TInv);
            gridManager.setGateType(13, 1, GateType.T);
            gridManager.setGateType(14, 1, GateType.X);
            gridManager.setGateType(14, 0, GateType.CONTROL);
            gridManager.setGateType(16, 0, GateType.M);
            gridManager.setGateType(17, 1, GateType.M);
            gridManager.setGateType(18, 2, GateType.M);
        }

        protected override int getHeight()
        {
            return 3;
        }
    }
}
