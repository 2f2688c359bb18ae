using System;

namespace ClassLibrary1.util
{
    public class BinaryUtil
    {
        /// <summary>
        /// The value as width bits, most significant first: 5 with width 3 is "101".
        /// </summary>
        public static string decimalToBinary(int value, int width)
        {
            return Convert.ToString(value, 2).PadLeft(width, '0');
        }

        public static int binaryToDecimal(string bits)
        {
            return Convert.ToInt32(bits, 2);
        }
    }
}
