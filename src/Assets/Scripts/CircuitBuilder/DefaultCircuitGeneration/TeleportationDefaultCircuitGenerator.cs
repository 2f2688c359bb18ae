/*
 * Lays out three-row teleportation. An H and a controlled X entangle rows 1 and 2. Row 0 is then
 * entangled with row 1, passed through an H, and measured along with row 1. Finally, those rows
 * control an X and a Z on row 2.
 */
using ClassLibrary1.gates;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class TeleportationDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public TeleportationDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Teleportation)
        {
        }

        protected override void generateContent()
        {
            gridManager.setGateType(0, 1, GateType.H);
            gridManager.setGateType(1, 2, GateType.X);
            gridManager.setGateType(1, 1, GateType.CONTROL);
            gridManager.setGateType(2, 1, GateType.X);
            gridManager.setGateType(2, 0, GateType.CONTROL);
            gridManager.setGateType(3, 0, GateType.H);
            gridManager.setGateType(5, 0, GateType.M);
            gridManager.setGateType(6, 1, GateType.M);
            // The corrections come after both measurements. Row 1 controls the X and row 0
            // controls the Z, in that column order.
            gridManager.setGateType(8, 2, GateType.X);
            gridManager.setGateType(8, 1, GateType.CONTROL);
            gridManager.setGateType(9, 2, GateType.Z);
            gridManager.setGateType(9, 0, GateType.CONTROL);
        }

        protected override int getHeight()
        {
            return 3;
        }
    }
}
