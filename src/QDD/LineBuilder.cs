/*
 * Draws the qubit wires and gate symbols in width slot 0, level by level: one row of wire segments
 * at level 0, then for each gate its symbol and the next row of segments.
 */
using Assets.Calculation.object_tree;
using Assets.Scripts.QDD;
using ClassLibrary1.gates;
using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System.Collections.Generic;

namespace QDD
{
    class LineBuilder : ObjectBuilder
    {

        public LineBuilder(GameObjectBuilder gameObjectBuilder, Circuit c, int startState) : base(gameObjectBuilder, c, startState)
        {
        }

        public void build(bool isCompact)
        {
            Vector vector = VectorUtil.createInitialState(circuit.getQubitCount(), startState);
            // Measurement levels decide where each qubit's wire switches to the doubled form.
            generateEdgeLines(circuit.getQubitCount(), 0, isCompact, circuit.getMeasurementLevels());
            List<Gate> gates = circuit.getGates();
            for (int i = 0; i < gates.Count; i++)
            {
                GateMapping gateMapping = gates[i].calculateMapping(vector);
                gameObjectBuilder.generateGate(gates[i], i, 0, isCompact);
                generateEdgeLines(circuit.getQubitCount(), i + 1, isCompact, circuit.getMeasurementLevels());
                vector = gateMapping.GetVector();
            }
        }

        public void generateEdgeLines(int qubitCount, int level, bool isCompact, int[] measurementLevels)
        {
            for (int i = 0; i < qubitCount; i++)
            {
                // Value 0 leaves the wire in the prefab's colour.
                gameObjectBuilder.generateBit(0, level, 0, i, isCompact, measurementLevels);
            }
        }
    }
}
