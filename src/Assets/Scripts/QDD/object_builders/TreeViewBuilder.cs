/*
 * Builds the tree view. TreeBuilder draws the tree with a node limit of 1000 and returns the
 * root's width slot, then TreeAmpBuilder adds the amplitude bars, followed by the decimal summary
 * bars and the origin camera target.
 */
using Assets.Calculation.object_tree;
using QDD;
using QuantumCalculationLibrary;
using UnityEngine;

namespace Assets.Scripts.QDD.object_builders
{
    public class TreeViewBuilder : ViewBuilder
    {
        public TreeViewBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder,c, startState)
        {
        }

        override public void build(DefaultCircuitExtension.DefaultCircuit? defaultCircuit)
        {
            var treeBuilder = new TreeBuilder(gameObjectBuilder, circuit, startState);
            int xMax = treeBuilder.build(1000);
            var treeAmpBuilder = new TreeAmpBuilder(gameObjectBuilder, circuit, startState);
            treeAmpBuilder.build();
            gameObjectBuilder.generateDecAmps(defaultCircuit, circuit.getResultVector(startState), 0, 3 + circuit.getGates().Count * GameObjectBuilder.getWorldMultiplier());
            // The camera follows the root: a root in slot 4 puts it at x = 8, matching the 2-unit
            // slot spacing.
            JumpPositionHandler.getInstance().setJumpPosition(CameraJumpPosition.Origin, new Vector3(xMax * 2, 5, -10));
        }
    }
}
