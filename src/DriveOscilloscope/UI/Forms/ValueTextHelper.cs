/*
 * Parses typed numbers into 16- and 32-bit signed and unsigned integers, accepting decimal text or
 * hexadecimal written as 0x…, …H, …h or 16#…. Each TryParse overload runs the same steps. It
 * rejects blank text, then tries the decimal pattern first and hands a match to the type's own
 * TryParse. Otherwise it strips a recognized hex prefix or suffix and converts with base 16. A hex
 * conversion failure is caught, its message is kept in a shared static field, and false is
 * returned. The two Is… methods only test the pattern, not the range.
 */
using System;
using System.Text.RegularExpressions;

namespace DriveOscilloscope.UI.Forms
{
    public static class ValueTextHelper
    {
        /// <summary>
        /// Optional leading sign, then digits only; text such as "10" always matches here first, so
        /// it is read as decimal ten, never as hex.
        /// </summary>
        const string DecValuePattern = @"^[+-]?[0-9]+$";
        /// <summary>
        /// Hex digits must be upper case in every hex pattern, so "0xff" or "ffh" are rejected
        /// while "0xFF" and "FFh" pass; the x of the prefix must be lower case.
        /// </summary>
        const string HexValuePattern_0x = @"^0x[0-9A-F]+$";
        const string HexValuePattern_H = @"^[0-9A-F]+H$";
        const string HexValuePattern_h = @"^[0-9A-F]+h$";
        const string HexValuePattern_16 = @"^16#[0-9A-F]+$";

        /// <summary>
        /// 文本是否是一个10进制数值
        /// </summary>
        /// <param name="valueText">被验证的文本</param>
        /// <returns></returns>
        public static bool IsDecimalValue(string valueText)
        {
            // Unlike TryParse, there is no null guard here, and Regex.IsMatch throws
            // ArgumentNullException on null input.
            return Regex.IsMatch(valueText, DecValuePattern);
        }

        /// <summary>
        /// 文本是否是一个16进制数值
        /// </summary>
        /// <param name="valueText">被验证的文本</param>
        /// <returns></returns>
        public static bool IsHexadecimalValue(string valueText)
        {
            // A match says nothing about size: "0xFFFFFFFFF" passes here but fails every TryParse
            // overload.
            return Regex.IsMatch(valueText, HexValuePattern_0x)
                || Regex.IsMatch(valueText, HexValuePattern_H)
                || Regex.IsMatch(valueText, HexValuePattern_h)
                || Regex.IsMatch(valueText, HexValuePattern_16);
        }

        /// <summary>
        /// Returns true only for decimal text within 0..65535 or a recognized hex form fitting in
        /// 16 bits; on every false return u16Value ends at 0.
        /// </summary>
        public static bool TryParse(string valueText, out UInt16 u16Value)
        {
            // Assigned up front so each early false return leaves a defined zero.
            u16Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }

            // Decimal wins: "+5" gives 5, while "70000" fails here without any hex attempt.
            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                // 如果文本只包括数字，试图解析为UInt16数值
                if (!UInt16.TryParse(valueText, out u16Value))
                {
                    return false;
                }
            }
            else
            {
                // The 0x form is left intact because Convert.ToUInt16 with base 16 accepts a
                // leading "0x"; only the other three forms need trimming.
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
                        // Drops the three-character "16#" prefix, so "16#1F" becomes "1F", which
                        // converts to 31; the H and h branches likewise turn "FFH" into "FF",
                        // giving 255.
                        valueText = valueText.Substring(3, valueText.Length - 3);
                    }
                    else
                    {
                        return false;
                    }
                }

                // 变换为16进制
                try
                {
                    // Values beyond 16 bits, such as "0x10000", throw OverflowException, which the
                    // catch turns into a false return.
                    u16Value = Convert.ToUInt16(valueText, 16);
                }
                catch (Exception e)
                {
                    // Only hex conversion failures record a message; decimal failures and
                    // unmatched text return false without touching it.
                    theExceptionMessage = e.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same steps as the UInt16 overload, with decimal text limited to -32768..32767.
        /// </summary>
        public static bool TryParse(string valueText, out Int16 i16Value)
        {
            i16Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }

            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                // 如果文本只包括数字，试图解析为Int16数值
                if (!Int16.TryParse(valueText, out i16Value))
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

                // 变换为16进制
                try
                {
                    // Base-16 text is read as a two's-complement bit pattern, so "0xFFFF" yields
                    // -1 and "8000H" yields -32768, even though those digits read as decimal would
                    // be out of range.
                    i16Value = Convert.ToInt16(valueText, 16);
                }
                catch (Exception e)
                {
                    theExceptionMessage = e.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same steps as the UInt16 overload, widened to 32 bits: decimal 0..4294967295 or hex up
        /// to FFFFFFFF.
        /// </summary>
        public static bool TryParse(string valueText, out UInt32 u32Value)
        {
            u32Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }

            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                // 如果文本只包括数字，试图解析为UInt32数值
                if (!UInt32.TryParse(valueText, out u32Value))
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

                // 变换为16进制
                try
                {
                    // "0x100000000" overflows and returns false; "FFFFFFFFH" gives 4294967295.
                    u32Value = Convert.ToUInt32(valueText, 16);
                }
                catch (Exception e)
                {
                    theExceptionMessage = e.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same steps again for Int32, with decimal text limited to -2147483648..2147483647.
        /// </summary>
        public static bool TryParse(string valueText, out Int32 i32Value)
        {
            i32Value = 0;
            if (string.IsNullOrWhiteSpace(valueText))
            {
                return false;
            }

            if (Regex.IsMatch(valueText, DecValuePattern))
            {
                // 如果文本只包括数字，试图解析为Int32数值
                if (!Int32.TryParse(valueText, out i32Value))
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

                // 变换为16进制
                try
                {
                    // As with Int16, hex is two's complement: "0xFFFFFFFF" yields -1 and
                    // "80000000h" yields -2147483648.
                    i32Value = Convert.ToInt32(valueText, 16);
                }
                catch (Exception e)
                {
                    theExceptionMessage = e.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shared by all four overloads and overwritten on each hex conversion failure, so it holds
        /// only the most recent message.
        /// </summary>
        static string theExceptionMessage = "";
    }
}
