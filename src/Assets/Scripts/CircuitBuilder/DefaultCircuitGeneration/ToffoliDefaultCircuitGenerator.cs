using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    /// <summary>
    /// Toffoli gate broken into H, T, T-dagger and controlled X; rows 0 and 1 are controls, row 2
    /// the target.
    /// </summary>
    class ToffoliDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public ToffoliDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Toffoli)
        {
        }

        protected override void generateContent()
        {
            // Gate order matters: T and T-dagger alternate between controlled X gates, and
            // reordering them changes the result.
            gridManager.setGateType(0, 2, GateType.H);
            gridManager.setGateType(1, 2, GateType.X);
            gridManager.setGateType(1, 1, GateType.OPEN);
            gridManager.setGateType(2, 2, GateType.T);
            gridManager.setGateType(3, 2, GateType.X);
            gridManager.setGateType(3, 0, GateType.OPEN);
            gridManager.setGateType(4, 2, GateType.Tdagger);
            gridManager.setGateType(5, 2, GateType.X);
            gridManager.setGateType(5, 1, GateType.OPEN);
            gridManager.setGateType(6, 2, GateType.T);
            gridManager.setGateType(7, 2, GateType.X);
            gridManager.setGateType(7, 0, GateType.OPEN);
            gridManager.setGateType(8, 1, GateType.Tdagger);
            gridManager.setGateType(9, 2, GateType.Tdagger);
            gridManager.setGateType(10, 2, GateType.H);
            gridManager.setGateType(11, 1, GateType.X);
            gridManager.setGateType(11, 0, GateType.OPEN);
            gridManager.setGateType(12, 0, GateType.Tdagger);
            gridManager.setGateType(13, 1, GateType.T);
            gridManager.setGateType(14, 1, GateType.X);
            gridManager.setGateType(14, 0, GateType.OPEN);
            // Measurements are staggered one column per row after the decomposition finishes.
            gridManager.setGateType(16, 0, GateType.MEASUREMENT);
            gridManager.setGateType(17, 1, GateType.MEASUREMENT);
            gridManager.setGateType(18, 2, GateType.MEASUREMENT);
        }

        protected override int getHeight()
        {
            return 3;
        }
    }
}
