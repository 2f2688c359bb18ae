using System;
using System.Numerics;

namespace QuantumCalculationLibrary
{
    /// <summary>
    /// A state of 2^n amplitudes; index i is the basis state whose bit string, most significant bit
    /// first, gives the values of qubits 0 to n - 1.
    /// </summary>
    public class Vector
    {
        private Complex[] values;

        public Vector(Complex[] values)
        {
            this.values = values;
        }

        public int getSize()
        {
            return values.Length;
        }

        public Complex getValue(int index)
        {
            return values[index];
        }

        public int getQubitCount()
        {
            return (int)Math.Round(Math.Log(values.Length, 2));
        }
    }
}
