/*
 * Acts as the Grover family header. It draws no gates and instead asks the shared HeaderController
 * for one sub-button per three-bit variant, eight in all. Reporting the grid's current height
 * leaves the grid as it is.
 */
using ClassLibrary1.gates;
using static DefaultCircuitExtension;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class GroverDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public GroverDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Grover)
        {
        }

        protected override void generateContent()
        {
            // Each of these eight values has a case in GroverVariationDefaultCircuitGenerator's
            // switch. A DefaultCircuit value without a case there makes that generator throw.
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover000);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover001);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover010);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover011);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover100);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover101);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover110);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Grover111);
        }

        /// <summary>
        /// A family header leaves the grid as it is, so its height is the current one.
        /// </summary>
        protected override int getHeight()
        {
            return GridManager.getHeight();
        }
    }
}
