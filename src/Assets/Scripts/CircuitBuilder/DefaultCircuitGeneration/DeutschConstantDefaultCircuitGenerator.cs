/*
 * Lays out the constant variant of the Deutsch circuit on two rows. It matches the balanced layout
 * except in column 4, which holds an X on row 1 with no CONTROL on row 0.
 */
using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class DeutschConstantDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public DeutschConstantDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.DeutschConstant)
        {
        }

        protected override void generateContent()
        {
            gridManager.setGateType(0, 1, GateType.X);
            gridManager.setGateType(1, 0, GateType.H);
            gridManager.setGateType(2, 1, GateType.H);
            // With no CONTROL in this column, the X acts on row 1 whatever row 0 holds.
            gridManager.setGateType(4, 1, GateType.X);
            gridManager.setGateType(6, 0, GateType.H);
            gridManager.setGateType(8, 0, GateType.M);
        }

        protected override int getHeight()
        {
            return 2;
        }
    }
}
