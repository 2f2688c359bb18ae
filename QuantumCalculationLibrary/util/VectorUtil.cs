/*
 * Builds the basis-state vectors of 2^n amplitudes that Circuit and Gate start from.
 */
using QuantumCalculationLibrary;
using Complex = System.Numerics.Complex;

namespace ClassLibrary1.util
{
    public class VectorUtil
    {
        /// <summary>
        /// The basis state index of qubitCount qubits.
        /// </summary>
        public static Vector createInitialState(int qubitCount, int index)
        {
            Complex[] values = new Complex[calculateSize(qubitCount)];
            // index must be below 2^qubitCount. For 3 qubits, index 5 puts a one at |101⟩.
            values[index] = Complex.One;
            return new Vector(values);
        }

        public static int calculateSize(int qubitCount)
        {
            return 1 << qubitCount;
        }
    }
}
