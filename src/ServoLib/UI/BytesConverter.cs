/*
 * Turns the first 2 or 4 bytes of a value into a number and its text in machine byte order,
 * ignoring any bytes that follow. For example, {0x34, 0x12} gives 4660 on a little-endian machine.
 * An array that is too short makes BitConverter throw, and ToString formats using the current
 * culture.
 */
using System;

namespace ServoLib.UI
{
    /// <summary>
    /// Parameter values (little-endian bytes from offset 0) as numbers and decimal text.
    /// </summary>
    public static class BytesConverter
    {
        public static ushort ToUInt16(byte[] value)
        {
            return BitConverter.ToUInt16(value, 0);
        }

        public static string ToUInt16String(byte[] value)
        {
            return BitConverter.ToUInt16(value, 0).ToString();
        }

        public static string ToInt16String(byte[] value)
        {
            return BitConverter.ToInt16(value, 0).ToString();
        }

        public static string ToUInt32String(byte[] value)
        {
            return BitConverter.ToUInt32(value, 0).ToString();
        }

        public static string ToInt32String(byte[] value)
        {
            return BitConverter.ToInt32(value, 0).ToString();
        }

        public static string ToSingleString(byte[] value)
        {
            return BitConverter.ToSingle(value, 0).ToString();
        }
    }
}
