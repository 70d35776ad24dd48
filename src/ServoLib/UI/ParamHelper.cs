/*
 * Turns raw parameter data into display text for the parameter screens: CoE object indexes derived
 * from a Pn address, values decoded from a byte buffer by a numeric type code (10, 11, 20, 21, 22
 * or 30), type names, localized attribute names, Pn names and one-line notes. Every method is
 * static and keeps no state. Each switch returns an empty string for a code it does not handle, so
 * an unknown type gives blank text rather than an exception. The value methods read from offset 0
 * of the buffer with BitConverter, so the buffer must hold at least 2, 4 or 8 bytes for the chosen
 * type.
 */
using System;
using ServoLib.Data;
using ServoLib.Language;

namespace ServoLib.UI
{
    /// <summary>
    /// 参数显示文本的辅助方法
    /// </summary>
    public static class ParamHelper
    {
        /// <summary>
        /// 返回Pn地址对应的CoE对象主索引文本(如：2000h)
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        public static string CoEObjIndexString(ushort pnAddr)
        {
            // CoeObjDictManager maps the Pn address to an object index. ToString("X") drops
            // leading zeros, so PadLeft restores four digits: 0x200 becomes "0200h".
            ushort objIndex = CoeObjDictManager.ObjIndex(pnAddr);
            return objIndex.ToString("X").PadLeft(4, '0') + "h";
        }

        /// <summary>
        /// 返回Pn地址对应的CoE对象子索引文本(如：01h)
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        public static string CoEObjSubIndexString(ushort pnAddr)
        {
            ushort objSubIndex = CoeObjDictManager.ObjSubIndex(pnAddr);
            // The formatting is the same but with two digits, so subindex 1 gives "01h". PadLeft
            // never truncates, so a subindex above 0xFF prints more than two digits.
            return objSubIndex.ToString("X").PadLeft(2, '0') + "h";
        }

        /// <summary>
        /// 返回指定字节缓冲的数值的十进制字符串
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static string ParamValueString_Decimal(byte[] buffer, uint dataType)
        {
            string sText = "";

            // BitConverter reads in the machine's byte order. The float text follows the current
            // culture, so its decimal separator can differ between systems.
            switch (dataType)
            {
                case 10:    //int16
                    sText = BitConverter.ToInt16(buffer, 0).ToString();
                    break;
                case 11:    //uint16
                    sText = BitConverter.ToUInt16(buffer, 0).ToString();
                    break;
                case 20:    //int32
                    sText = BitConverter.ToInt32(buffer, 0).ToString();
                    break;
                case 21:    //uint32
                    sText = BitConverter.ToUInt32(buffer, 0).ToString();
                    break;
                case 22:    //uint64
                    sText = BitConverter.ToUInt64(buffer, 0).ToString();
                    break;
                case 30:    //float
                    sText = BitConverter.ToSingle(buffer, 0).ToString();
                    break;
                default:
                    sText = "";
                    break;
            }

            return sText;
        }

        /// <summary>
        /// 返回指定字节缓冲的数值的十六进制字符串(如：00FFh)
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static string ParamValueString_Hexadecimal(byte[] buffer, uint dataType)
        {
            string sText = "";

            switch (dataType)
            {
                case 10:    //int16
                    // For signed types, "X" formats the two's-complement bits at the type's width,
                    // so -1 as Int16 gives "FFFFh" rather than a minus sign.
                    sText = BitConverter.ToInt16(buffer, 0).ToString("X").PadLeft(4, '0') + "h";
                    break;
                case 11:    //uint16
                    sText = BitConverter.ToUInt16(buffer, 0).ToString("X").PadLeft(4, '0') + "h";
                    break;
                case 20:    //int32
                    sText = BitConverter.ToInt32(buffer, 0).ToString("X").PadLeft(8, '0') + "h";
                    break;
                case 21:    //uint32
                    sText = BitConverter.ToUInt32(buffer, 0).ToString("X").PadLeft(8, '0') + "h";
                    break;
                case 22:    //uint64
                    sText = BitConverter.ToUInt64(buffer, 0).ToString("X").PadLeft(16, '0') + "h";
                    break;
                case 30:    //float 按十进制显示
                    sText = BitConverter.ToSingle(buffer, 0).ToString();
                    break;
                default:
                    sText = "";
                    break;
            }

            return sText;
        }

        /// <summary>
        /// 返回数据类型编码的显示文本
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static string ParamDataTypeString(uint dataType)
        {
            string sText = "";

            // The names match the codes handled by the two value methods. Any other code yields an
            // empty string.
            switch (dataType)
            {
                case 10:
                    sText = "Int16";
                    break;
                case 11:
                    sText = "UInt16";
                    break;
                case 20:
                    sText = "Int32";
                    break;
                case 21:
                    sText = "UInt32";
                    break;
                case 22:
                    sText = "UInt64";
                    break;
                case 30:
                    sText = "float";
                    break;
            }

            return sText;
        }

        /// <summary>
        /// 返回参数属性的显示文本 0: 立即生效  1: 重启生效    2: 仅写   3: 仅读   4: 可变
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public static string ParamAttributeString(uint attribute)
        {
            string sText = "";

            // The texts come from the language resources through GetUiText, so they follow the
            // active UI language. Codes above 4 give an empty string.
            switch (attribute)
            {
                case 0:
                    sText = GetUiText("ParamsForm_ImmediateActive");
                    break;
                case 1:
                    sText = GetUiText("ParamsForm_RebootActive");
                    break;
                case 2:
                    sText = GetUiText("ParamsForm_WriteOnly");
                    break;
                case 3:
                    sText = GetUiText("ParamsForm_ReadOnly");
                    break;
                case 4:
                    sText = GetUiText("ParamsForm_Volatile");
                    break;
            }

            return sText;
        }

        /// <summary>
        /// 返回Pn名称文本(如：Pn1000)
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        public static string PnNameText(ushort pnAddr)
        {
            // The address is printed in decimal without padding, so 5 gives "Pn5" and 1000 gives
            // "Pn1000".
            return "Pn" + pnAddr.ToString();
        }

        /// <summary>
        /// 将多行备注合并为单行显示文本
        /// </summary>
        /// <param name="noteText"></param>
        /// <returns></returns>
        public static string PnNoteText(string noteText)
        {
            string sText = "";

            if (!string.IsNullOrWhiteSpace(noteText))
            {
                // Splitting on '\n' alone leaves a trailing '\r' on Windows line ends. Trim
                // removes it along with any other whitespace at the ends.
                string[] lines = noteText.Split(new char[] { '\n' });
                foreach (string line in lines)
                {
                    // Every line, the first included, gets a two-space prefix, so "a\r\nb" becomes
                    // "  a  b". An empty line still adds two spaces.
                    sText += "  " + line.Trim();
                }
            }

            return sText;
        }

        /// <summary>
        /// 获取界面多语言文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string GetUiText(string name)
        {
            // This is the single lookup point for the localized strings used by
            // ParamAttributeString.
            return LanguageManager.GetCommonString(name);
        }
    }
}
