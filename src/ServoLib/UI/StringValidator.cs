/*
 * Checks value text before it is written: the format checks only parse, and each range check
 * parses the text as one type and compares it, bounds included, with Min and Max values decoded
 * from byte arrays by BitConverter. Unparsable text gives false rather than an exception.
 */
using System;
using System.Text.RegularExpressions;

namespace ServoLib.UI
{
    /// <summary>
    /// Checks of value text typed by the user: its format, and its range against the
    /// little-endian Min/Max values of a parameter.
    /// </summary>
    public static class StringValidator
    {
        public static bool IsDecInt(string text)
        {
            // Allows surrounding spaces and one sign, but any number of digits, so a long number
            // passes here and fails only in a range check.
            return text != null && Regex.IsMatch(text.Trim(), @"^[+-]?[0-9]+$");
        }

        public static bool IsSingle(string text)
        {
            float value;
            // Uses the current culture, so the decimal separator depends on the host's settings.
            return float.TryParse(text, out value);
        }

        public static bool CheckValueRangeUInt16(string text, byte[] minValue, byte[] maxValue)
        {
            ushort value;
            if (!UInt16.TryParse(text, out value)) return false;
            // Reads the first two bytes of each array; for example, on a little-endian host min
            // {0x0A,0x00} and max {0x64,0x00} accept "10" through "100" and reject "9" and "101".
            return value >= BitConverter.ToUInt16(minValue, 0) && value <= BitConverter.ToUInt16(maxValue, 0);
        }

        public static bool CheckValueRangeInt16(string text, byte[] minValue, byte[] maxValue)
        {
            short value;
            if (!Int16.TryParse(text, out value)) return false;
            return value >= BitConverter.ToInt16(minValue, 0) && value <= BitConverter.ToInt16(maxValue, 0);
        }

        public static bool CheckValueRangeUInt32(string text, byte[] minValue, byte[] maxValue)
        {
            uint value;
            if (!UInt32.TryParse(text, out value)) return false;
            return value >= BitConverter.ToUInt32(minValue, 0) && value <= BitConverter.ToUInt32(maxValue, 0);
        }

        public static bool CheckValueRangeInt32(string text, byte[] minValue, byte[] maxValue)
        {
            int value;
            if (!Int32.TryParse(text, out value)) return false;
            return value >= BitConverter.ToInt32(minValue, 0) && value <= BitConverter.ToInt32(maxValue, 0);
        }

        public static bool CheckValueRangeFloat(string text, byte[] minValue, byte[] maxValue)
        {
            float value;
            if (!float.TryParse(text, out value)) return false;
            // Text "NaN" parses, but every comparison with NaN is false, so it is rejected.
            return value >= BitConverter.ToSingle(minValue, 0) && value <= BitConverter.ToSingle(maxValue, 0);
        }
    }
}
