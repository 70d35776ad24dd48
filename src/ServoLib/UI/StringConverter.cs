/*
 * Turns value text into the bytes of a parameter value: integers are parsed in base fromBase,
 * floats with the current culture, and BitConverter gives two bytes for 16-bit types and four for
 * 32-bit ones.
 */
using System;

namespace ServoLib.UI
{
    /// <summary>
    /// Value text to the little-endian bytes of a parameter value; integers in the given base.
    /// </summary>
    public static class StringConverter
    {
        public static byte[] ToUInt16A(string text, int fromBase)
        {
            // fromBase must be 2, 8, 10 or 16; text outside the type's range throws
            // OverflowException.
            return BitConverter.GetBytes(Convert.ToUInt16(text, fromBase));
        }

        public static byte[] ToInt16A(string text, int fromBase)
        {
            // In base 16, text such as "FFFF" gives -1, since Convert reads non-decimal text as
            // two's complement.
            return BitConverter.GetBytes(Convert.ToInt16(text, fromBase));
        }

        public static byte[] ToUInt32A(string text, int fromBase)
        {
            return BitConverter.GetBytes(Convert.ToUInt32(text, fromBase));
        }

        public static byte[] ToInt32A(string text, int fromBase)
        {
            return BitConverter.GetBytes(Convert.ToInt32(text, fromBase));
        }

        public static byte[] ToSingleA(string text)
        {
            // Bad text throws FormatException rather than returning a value.
            return BitConverter.GetBytes(float.Parse(text));
        }
    }
}
