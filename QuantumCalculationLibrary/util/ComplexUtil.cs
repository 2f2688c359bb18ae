/*
 * Turns amplitudes into display values: a modulus that drops to zero below epsilon, and an
 * invariant-culture string rounded to two decimals.
 */
using System;
using System.Globalization;
using System.Numerics;

namespace ClassLibrary1.util
{
    public class ComplexUtil
    {
        /// <summary>
        /// Below this a modulus is floating-point error, not an amplitude.
        /// </summary>
        private const double epsilon = 1e-10;

        public static double getAmplitude(Complex c)
        {
            // A modulus of 1e-11 gives 0, while 0.5 is kept.
            return c.Magnitude < epsilon ? 0 : c.Magnitude;
        }

        /// <summary>
        /// Two decimals, such as 0.71, -0.71, 0.71i or 0.5+0.5i.
        /// </summary>
        public static string to2DigitString(Complex c)
        {
            double real = Math.Round(c.Real, 2);
            double imaginary = Math.Round(c.Imaginary, 2);
            // Rounding comes first, so 0.004+0.71i prints as 0.71i.
            if (imaginary == 0)
            {
                return format(real);
            }
            string sImaginary = format(imaginary) + "i";
            if (real == 0)
            {
                return sImaginary;
            }
            // A negative imaginary part brings its own minus sign from format, so only a positive
            // one needs "+", as in 0.5-0.5i.
            return format(real) + (imaginary > 0 ? "+" : "") + sImaginary;
        }

        private static string format(double value)
        {
            // Negative zero from rounding, such as Math.Round(-0.001, 2), compares equal to 0 and
            // is replaced by positive 0 before formatting.
            return (value == 0 ? 0 : value).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
