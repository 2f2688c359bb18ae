using ClassLibrary1.gates;
using ClassLibrary1.util;
using System.Collections.Generic;

namespace QuantumCalculationLibrary
{
    public class Circuit
    {
        private int qubitCount;
        private List<Gate> gates;

        public Circuit(int qubitCount, List<Gate> gates)
        {
            this.qubitCount = qubitCount;
            this.gates = gates;
            foreach (Gate gate in gates)
            {
                gate.setQubitCount(qubitCount);
            }
        }

        public int getQubitCount()
        {
            return qubitCount;
        }

        public List<Gate> getGates()
        {
            return gates;
        }

        /// <summary>
        /// For each qubit the index of the first gate that measures it; an unmeasured qubit gets
        /// int.MaxValue, a level that no wire reaches.
        /// </summary>
        public int[] getMeasurementLevels()
        {
            int[] levels = new int[qubitCount];
            for (int qubit = 0; qubit < qubitCount; qubit++)
            {
                levels[qubit] = gates.FindIndex(gate => gate.getGateType() == GateType.M && gate.getTarget() == qubit);
                if (levels[qubit] < 0)
                {
                    levels[qubit] = int.MaxValue;
                }
            }
            return levels;
        }

        /// <summary>
        /// The basis state startState after every gate.
        /// </summary>
        public Vector getResultVector(int startState)
        {
            Vector vector = VectorUtil.createInitialState(qubitCount, startState);
            foreach (Gate gate in gates)
            {
                vector = gate.calculateMapping(vector).GetVector();
            }
            return vector;
        }
    }
}
