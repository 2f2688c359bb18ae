/*
 * Supplies an empty circuit: generateContent places no gates, and getHeight reports two rows for
 * the grid.
 */
namespace Assets.Scripts.CircuitBuilder.DefaultCircuitGeneration
{
    class ClearDefaultCircuitGenerator : DefaultCircuitGenerator
    {
        public ClearDefaultCircuitGenerator(GridManager gridManager) : base(gridManager, DefaultCircuitExtension.DefaultCircuit.Clear)
        {
        }

        /// <summary>
        /// Places nothing, so the grid holds no gates at the height below.
        /// </summary>
        protected override void generateContent()
        {
            
        }

        protected override int getHeight()
        {
            return 2;
        }
    }
}
