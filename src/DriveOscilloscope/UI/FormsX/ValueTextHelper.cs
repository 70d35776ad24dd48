/*
 * Parses numeric text from the UI into 16- and 32-bit signed and unsigned integers. It accepts
 * signed decimal or hexadecimal written with a 0x prefix, an H or h suffix, or a 16# prefix. Each
 * TryParse overload tries the decimal pattern first; otherwise it strips the hex marker and
 * converts in base 16, returning false instead of throwing. Two predicates expose the same format
 * checks without converting.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.Text.RegularExpressions;

namespace DriveOscilloscope.UI.FormsX
{
    public static class ValueTextHelper
    {
        /// <summary>
        /// An optional sign followed by digits only, so a plain digit string is always read as
        /// decimal: "10" is ten, never sixteen.
        /// </summary>
        private const string DecValuePattern = "^[+-]?[0-9]+$";
        /// <summary>
        /// The hex patterns are case sensitive: digits must be uppercase A-F and the prefix must be
        /// lowercase "0x", so "0xff" or "0X1F" match none of them.
        /// </summary>
        private const string HexValuePattern_0x = "^0x[0-9A-F]+$";
        private const string HexValuePattern_H = "^[0-9A-F]+H$";
        private const string HexValuePattern_h = "^[0-9A-F]+h$";
        private const string HexValuePattern_16 = "^16#[0-9A-F]+$";
        /// <summary>
        /// Shared static state holding the message of the latest failed hex conversion from any
        /// overload, overwritten on each failure.
        /// </summary>
        private static string theExceptionMessage = "";

        public static bool IsDecimalValue(string valueText)
        {
            return Regex.IsMatch(valueText, DecValuePattern);
        }

        /// <summary>
        /// Returns true if any of the four hex notations matches; like IsDecimalValue, it checks
        /// the form only, not whether the value fits a type.
        /// </summary>
        public static bool IsHexadecimalValue(string valueText)
        {
            return  Regex.IsMatch(valueText, HexValuePattern_0x)||
                    Regex.IsMatch(valueText, HexValuePattern_H) ||
                    Regex.IsMatch(valueText, HexValuePattern_h) ||
                    Regex.IsMatch(valueText, HexValuePattern_16);
        }

        public static bool TryParse(string valueText, out ushort u16Value)
        {
            // The out value starts at 0, so every false return leaves it 0.
            u16Value = 0;
            // Rejecting null and blank text here keeps null away from Regex.IsMatch, which throws
            // on null.
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }
            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                // The range check is left to ushort.TryParse, so "70000" or "-1" match the pattern
                // but return false.
                if (!ushort.TryParse(valueText, out u16Value))
                {
                    return false;
                }
            }
            else
            {
                // Text with the 0x prefix passes through unchanged because Convert accepts that
                // prefix in base 16; the other notations lose their marker first.
                if (!Regex.IsMatch(valueText, HexValuePattern_0x))
                {
                    if (Regex.IsMatch(valueText, HexValuePattern_H))
                    {
                        // Drops the trailing H: "1A2BH" becomes "1A2B", which gives 6699.
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_h))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_16))
                    {
                        // Drops the three-character "16#" prefix: "16#FF" becomes "FF", which
                        // gives 255.
                        valueText = valueText.Substring(3, valueText.Length - 3);
                    }
                    else
                    {
                        return false;
                    }
                }
                try
                {
                    // A value wider than 16 bits, such as "1FFFFH", throws OverflowException,
                    // which is caught below and turned into false.
                    u16Value = Convert.ToUInt16(valueText, 16);
                }
                catch (Exception ex)
                {
                    theExceptionMessage = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same flow as the ushort overload, with short as the target type.
        /// </summary>
        public static bool TryParse(string valueText, out short i16Value)
        {
            i16Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }
            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                if (!short.TryParse(valueText, out i16Value))
                {
                    return false;
                }
            }
            else
            {
                if (!Regex.IsMatch(valueText, HexValuePattern_0x))
                {
                    if (Regex.IsMatch(valueText, HexValuePattern_H))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_h))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_16))
                    {
                        valueText = valueText.Substring(3, valueText.Length - 3);
                    }
                    else
                    {
                        return false;
                    }
                }
                try
                {
                    // Base 16 conversion reads the digits as a two's-complement bit pattern, so
                    // "FFFFh" yields -1 and "8000h" yields -32768, while decimal text must lie in
                    // -32768..32767.
                    i16Value = Convert.ToInt16(valueText, 16);
                }
                catch (Exception ex)
                {
                    theExceptionMessage = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same flow with the unsigned 32-bit range: decimal text above 4294967295, or any negative
        /// value, fails.
        /// </summary>
        public static bool TryParse(string valueText, out uint u32Value)
        {
            u32Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }
            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                if (!uint.TryParse(valueText, out u32Value))
                {
                    return false;
                }
            }
            else
            {
                if (!Regex.IsMatch(valueText, HexValuePattern_0x))
                {
                    if (Regex.IsMatch(valueText, HexValuePattern_H))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_h))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_16))
                    {
                        valueText = valueText.Substring(3, valueText.Length - 3);
                    }
                    else
                    {
                        return false;
                    }
                }
                try
                {
                    u32Value = Convert.ToUInt32(valueText, 16);
                }
                catch (Exception ex)
                {
                    theExceptionMessage = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Signed 32-bit version; hex text is read as raw bits as in the short overload, so
        /// "0xFFFFFFFF" gives -1, while decimal text must fit the int range.
        /// </summary>
        public static bool TryParse(string valueText, out int i32Value)
        {
            i32Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }
            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                if (!int.TryParse(valueText, out i32Value))
                {
                    return false;
                }
            }
            else
            {
                if (!Regex.IsMatch(valueText, HexValuePattern_0x))
                {
                    if (Regex.IsMatch(valueText, HexValuePattern_H))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_h))
                    {
                        valueText = valueText.Substring(0, valueText.Length - 1);
                    }
                    else if (Regex.IsMatch(valueText, HexValuePattern_16))
                    {
                        valueText = valueText.Substring(3, valueText.Length - 3);
                    }
                    else
                    {
                        return false;
                    }
                }
                try
                {
                    i32Value = Convert.ToInt32(valueText, 16);
                }
                catch (Exception ex)
                {
                    theExceptionMessage = ex.Message;
                    return false;
                }
            }
            return true;
        }
    }
}
