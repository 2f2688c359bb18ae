/*
 * Fills a two-row grid with a fixed layout for the Bell default circuit: an H, an X with a CONTROL
 * that shares its first coordinate, and two M cells.
 */
using ClassLibrary1.gates;
using UnityEngine;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class BellDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public BellDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Bell)
        {
        }

        protected override void generateContent()
        {
            gridManager.setGateType(0,0, GateType.H);
            gridManager.setGateType(1, 1, GateType.X);
            gridManager.setGateType(1, 0, GateType.CONTROL);
            gridManager.setGateType(3, 0, GateType.M);
            gridManager.setGateType(4, 1, GateType.M);
        }

        /// <summary>
        /// Two rows, matching the largest second coordinate, 1, used above.
        /// </summary>
        protected override int getHeight()
        {
            return 2;
        }
    }
}
