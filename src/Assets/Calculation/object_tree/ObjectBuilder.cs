/*
 * Abstract base for the scene builders below, holding their three shared inputs: the scene-object
 * builder, the circuit, and the index of the starting basis state.
 */
using Assets.Scripts.QDD;
using QuantumCalculationLibrary;

namespace Assets.Calculation.object_tree {
    public abstract class ObjectBuilder {
        protected GameObjectBuilder gameObjectBuilder;
        protected Circuit circuit;
        protected int startState;

        protected ObjectBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) {
            this.gameObjectBuilder = gameObjectBuilder;
            this.circuit = c;
            this.startState = startState;
        }
    }
}
