/*
 * Abstract view entry point: a subclass draws a whole scene in build, given the chosen default
 * circuit, or null when there is none.
 */
using Assets.Calculation.object_tree;
using QuantumCalculationLibrary;
using UnityEngine;

namespace Assets.Scripts.QDD.object_builders {
    public abstract class ViewBuilder : ObjectBuilder {

        public ViewBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState) {
        }

        public abstract void build(DefaultCircuitExtension.DefaultCircuit? defaultCircuit);
    }
}
