using ClassLibrary1.gates;
using static DefaultCircuitExtension;

namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    /// <summary>
    /// Parent entry only: offers the Shor 15 and Shor 21 variants as header sub-buttons.
    /// </summary>
    class ShorDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public ShorDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Shor)
        {
        }

        protected override void generateContent()
        {
            HeaderController.getInstance().addSubButton(DefaultCircuit.Shor15);
            HeaderController.getInstance().addSubButton(DefaultCircuit.Shor21);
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
