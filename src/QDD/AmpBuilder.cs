/*
 * Replays the circuit from the start state and places one amplitude block for each vector entry at
 * each level, letting subclasses choose the position. Levels run from 0, before any gate, to the
 * gate count, after the last gate.
 */
using Assets.Calculation.object_tree;
using Assets.Scripts.QDD;
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System;
using UnityEngine;

namespace QDD
{
    abstract class AmpBuilder : ObjectBuilder
    {

        public AmpBuilder(GameObjectBuilder gameObjectBuilder,Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        public void build()
        {
            Vector vector = VectorUtil.createInitialState(circuit.getQubitCount(), startState);
            var gates = circuit.getGates();
            for (int i = 0; i < gates.Count; i++)
            {
                generateAmps(vector, i);
                // The state is drawn before the gate applies, so level i shows the input to gate
                // i, and the call after the loop adds the final state.
                vector = gates[i].calculateMapping(vector).GetVector();
            }
            generateAmps(vector, gates.Count);
        }

        private void generateAmps(Vector vector, int level)
        {
            for (int vIndex = 0; vIndex < vector.getSize(); vIndex++)
            {
                double amplitude = ComplexUtil.getAmplitude(vector.getValue(vIndex));
                gameObjectBuilder.generateAmplitudeBlock(vector, vIndex, getPosition(vIndex, vector, amplitude, level), false);
            }
        }

        protected abstract Vector3 getPosition(int vIndex, Vector vector, double amplitude, int level);
    }
}
