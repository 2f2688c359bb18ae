using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    /// <summary>
    /// Deutsch circuit with a balanced oracle: the controlled X at column 4 makes the second qubit
    /// depend on the first.
    /// </summary>
    class DeutschBalancedDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public DeutschBalancedDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.DeutschBalanced)
        {
        }

        protected override void generateContent()
        {
            // Row 1 is flipped before its Hadamard so the target qubit starts in the minus state.
            gridManager.setGateType(0, 1, GateType.X);
            gridManager.setGateType(1, 0, GateType.H);
            gridManager.setGateType(2, 1, GateType.H);
            // CONTROL marks row 0 as the control of the X in the same column; without it the column
            // is a plain X on row 1.
            gridManager.setGateType(4, 0, GateType.CONTROL);
            gridManager.setGateType(4, 1, GateType.X);
            gridManager.setGateType(6, 0, GateType.H);
            // Only row 0 is measured; it alone carries the constant-or-balanced answer.
            gridManager.setGateType(8, 0, GateType.M);
        }

        protected override int getHeight()
        {
            return 2;
        }
    }
}
