using System.Collections.Generic;

namespace QuantumCalculationLibrary
{
    /// <summary>
    /// For each basis index, the indices a gate sends it to (target bit 0 first), and the state
    /// after the gate when the mapping was calculated for a vector.
    /// </summary>
    public class GateMapping
    {
        private List<int>[] mappings;
        private Vector vector;

        public GateMapping(List<int>[] mappings, Vector vector)
        {
            this.mappings = mappings;
            this.vector = vector;
        }

        public List<int> getMapping(int index)
        {
            return mappings[index];
        }

        public Vector GetVector()
        {
            return vector;
        }
    }
}
