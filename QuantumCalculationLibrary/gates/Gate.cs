using ClassLibrary1.util;
using QuantumCalculationLibrary;
using System.Collections.Generic;
using Complex = System.Numerics.Complex;

namespace ClassLibrary1.gates
{
    /// <summary>
    /// A one-qubit matrix on the target, applied only to basis states whose control bits are all 1.
    /// Qubit q is bit q of the bit string, counted from the most significant end.
    /// </summary>
    public abstract class Gate
    {
        protected int target;
        protected List<int> controls;
        private int qubitCount;

        public Gate(int target, List<int> controls)
        {
            this.target = target;
            this.controls = controls;
        }

        public int getTarget()
        {
            return target;
        }

        public List<int> getControl()
        {
            return controls;
        }

        public abstract GateType getGateType();

        /// <summary>
        /// Entry [outBit, inBit] is the amplitude that target bit inBit passes to outBit.
        /// </summary>
        protected abstract Complex[,] getMatrix();

        public void setQubitCount(int qubitCount)
        {
            this.qubitCount = qubitCount;
        }

        /// <summary>
        /// The mapping alone, for the qubit count of the circuit that holds the gate.
        /// </summary>
        public GateMapping getGateMapping()
        {
            return calculate(null);
        }

        public GateMapping calculateMapping(Vector vector)
        {
            qubitCount = vector.getQubitCount();
            return calculate(vector);
        }

        private GateMapping calculate(Vector vector)
        {
            int size = VectorUtil.calculateSize(qubitCount);
            int targetBit = bitOf(target);
            Complex[,] matrix = getMatrix();
            List<int>[] mappings = new List<int>[size];
            Complex[] values = new Complex[size];
            for (int index = 0; index < size; index++)
            {
                Complex value = vector == null ? Complex.Zero : vector.getValue(index);
                mappings[index] = new List<int>();
                if (!controls.TrueForAll(control => (index & bitOf(control)) != 0))
                {
                    mappings[index].Add(index);
                    values[index] += value;
                    continue;
                }
                int inBit = (index & targetBit) == 0 ? 0 : 1;
                for (int outBit = 0; outBit < 2; outBit++)
                {
                    if (matrix[outBit, inBit] != Complex.Zero)
                    {
                        int outIndex = outBit == 0 ? index & ~targetBit : index | targetBit;
                        mappings[index].Add(outIndex);
                        values[outIndex] += matrix[outBit, inBit] * value;
                    }
                }
            }
            return new GateMapping(mappings, vector == null ? null : new Vector(values));
        }

        private int bitOf(int qubit)
        {
            return 1 << (qubitCount - 1 - qubit);
        }
    }
}
