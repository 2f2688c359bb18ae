/*
 * Builds the function view for a circuit. Three builders run in turn: mapping diagonals, expanded
 * qubit wires with gates, then amplitude bars for each level. It then records the origin and
 * amplitude camera targets and adds decimal summary bars.
 */
using Assets.Calculation.object_tree;
using QDD;
using QuantumCalculationLibrary;
using UnityEngine;

namespace Assets.Scripts.QDD.object_builders
{
    public class FuncViewBuilder : ViewBuilder
    {
        public FuncViewBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        public override void build(DefaultCircuitExtension.DefaultCircuit? defaultCircuit)
        {
            var funcBuilder = new FuncBuilder(gameObjectBuilder, circuit, startState);
            funcBuilder.build();
            var lineBuilder = new LineBuilder(gameObjectBuilder, circuit, startState);
            lineBuilder.build(false);
            var funcAmpBuilder = new FuncAmpBuilder(gameObjectBuilder, circuit, startState);
            funcAmpBuilder.build();
            JumpPositionHandler.getInstance().setJumpPosition(CameraJumpPosition.Origin, new Vector3(0, 5, -10));
            JumpPositionHandler.getInstance().setJumpPosition(CameraJumpPosition.Amplitudes, new Vector3(3, 5, -10));
            // The summary bars are pushed back by the world multiplier, 2, per gate: three gates
            // give z = 107 + 6 = 113.
            gameObjectBuilder.generateDecAmps(defaultCircuit, circuit.getResultVector(startState), 38, 107 + circuit.getGates().Count * GameObjectBuilder.getWorldMultiplier());
        }
    }
}
