using ClassLibrary1.gates;
using static DefaultCircuitExtension;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    /// <summary>
    /// Parent entry only: it lays out no gates and instead offers the two Deutsch variants as
    /// header sub-buttons.
    /// </summary>
    class DeutschDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public DeutschDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Deutsch)
        {
        }

        protected override void generateContent()
        {
            // Button order here is the order the variants appear in the header.
            HeaderController.getInstance().addSubButton(DefaultCircuit.DeutschConstant);
            HeaderController.getInstance().addSubButton(DefaultCircuit.DeutschBalanced);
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
