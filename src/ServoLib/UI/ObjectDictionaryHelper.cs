/*
 * Formats servo parameter dictionary data as display text. Index and subindex numbers become
 * upper-case hex strings ending in "h", and data type codes become type names or register counts.
 * Raw value bytes become hex or decimal text. Each method switches on the same type codes (1, 2,
 * 3, 6, 7, 8, 11) and falls back to a default for any other code.
 */
using System;

namespace ServoLib.UI
{
    public static class ObjectDictionaryHelper
    {
        /// <summary>
        /// 将十进制数转换为十六进制Index
        /// </summary>
        public static string Index_Decimal(uint number)
        {
            string str = Convert.ToString(number, 16);
            str = str.ToUpper() + "h";
            // Padding is applied after the "h" is appended, so the width of 5 covers four hex
            // digits plus the suffix: 256 gives "100", then "100h", then "0100h". Longer values
            // are not cut.
            str = str.PadLeft(5, '0');

            return str;
        }

        /// <summary>
        /// 将十进制数转换为十六进制SubIndex
        /// </summary>
        public static string SubIndex_Decimal(uint number)
        {
            string str = Convert.ToString(number, 16);
            str = str.ToUpper() + "h";
            // The width of 3 gives two digits plus the suffix: 2 becomes "02h" and 18 becomes
            // "12h".
            str = str.PadLeft(3, '0');

            return str;
        }

        /// <summary>
        /// 将伺服参数字典DataType转换为字符串
        /// </summary>
        public static string DataTypeString(int dataType)
        {
            string str = "";

            switch (dataType)
            {
                case 1:
                    str = "UNSIGNED8";
                    break;
                case 2:
                    str = "UNSIGNED16";
                    break;
                case 3:
                    str = "UNSIGNED32";
                    break;
                case 6:
                    str = "INTEGER8";
                    break;
                case 7:
                    str = "INTEGER16";
                    break;
                case 8:
                    str = "INTEGER32";
                    break;
                case 11:
                    str = "STRING";
                    break; 
                default:
                    // Any code not listed above, including 0, shows as "---".
                    str = "---";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Types of 8 and 16 bits count as 1 register, and 32-bit types and code 11 count as 2. An
        /// unlisted code leaves the count at 0.
        /// </summary>
        public static uint DataType_RegisterCount(int dataType)
        {
            uint regCnt = 0;

            switch (dataType)
            {
                case 1:
                    regCnt = 1;
                    break;
                case 2:
                    regCnt = 1;
                    break;
                case 3:
                    regCnt = 2;
                    break;
                case 6:
                    regCnt = 1;
                    break;
                case 7:
                    regCnt = 1;
                    break;
                case 8:
                    regCnt = 2;
                    break;
                case 11:
                    regCnt = 2;
                    break;
            }

            return regCnt;
        }

        /// <summary>
        /// 将参数值字节数组转换为十六进制格式的字符串
        /// </summary>
        public static string ParamValueString_Hexadecimal(byte[] buffer, int dataType)
        {
            // Null input or an unlisted type shows "---". The buffer must hold at least as many
            // bytes as the type reads: 1 for codes 1 and 6, 2 for codes 2 and 7, and 4 for codes
            // 3, 8 and 11. A shorter buffer makes the indexing or BitConverter throw.
            string str = "---";

            if (buffer == null) {
                return str;
            }

            switch (dataType)
            {
                case 1:
                    ushort udata1 = (ushort)buffer[0];
                    str = Convert.ToString(udata1, 16);
                    str = str.ToUpper();
                    // For example, the byte 10 gives "a", then "A", then "0x0A".
                    str = "0x" + str.PadLeft(2, '0');
                    break;
                case 2:
                    // BitConverter reads in the platform's byte order, so on a little-endian
                    // machine the bytes 0x34, 0x12 give 0x1234 and the text "0x1234".
                    ushort udata2 = BitConverter.ToUInt16(buffer, 0);
                    str = Convert.ToString(udata2, 16);
                    str = str.ToUpper();
                    str = "0x" + str.PadLeft(4, '0');
                    break;
                case 3:
                    uint udata3 = BitConverter.ToUInt32(buffer, 0);
                    str = Convert.ToString(udata3, 16);
                    str = str.ToUpper();
                    str = "0x" + str.PadLeft(8, '0');
                    break;
                case 6:
                    short idata1 = (sbyte)buffer[0];
                    str = Convert.ToString(idata1 , 16);
                    str = str.ToUpper();
                    str = "0x" + str.PadLeft(2, '0');
                    break;
                case 7:
                    short idata2 = BitConverter.ToInt16(buffer, 0);
                    str = Convert.ToString(idata2, 16);
                    str = str.ToUpper();
                    str = "0x" + str.PadLeft(4, '0');
                    break;
                case 8:
                    // Negative values print in two's complement, so -1 becomes "0xFFFFFFFF". The
                    // padding to 8 only affects positive values with fewer digits.
                    int idata3 = BitConverter.ToInt32(buffer, 0);
                    str = Convert.ToString(idata3, 16);
                    str = str.ToUpper();
                    str = "0x" + str.PadLeft(8, '0');
                    break;
                case 11:
                    str = "";
                    // Each of the first four bytes becomes one character by its numeric code, so
                    // 0x41, 0x42, 0x43, 0x44 give "ABCD". Zero bytes are kept as NUL characters
                    // and do not end the string.
                    for (int i = 0; i < 4; i++)
                    {
                        str += ((char)buffer[i]).ToString();
                    }
                    break;
                default:
                    str = "---";
                    break;
            }

            return str;
        }

        /// <summary>
        /// 将参数值字节数组转换为十进制格式的字符串
        /// </summary>
        public static string ParamValueString_Decimal(byte[] buffer, int dataType)
        {
            string str = "---";

            if (buffer == null) {
                return str;
            }

            switch (dataType)
            {
                case 1:
                    str = buffer[0].ToString();
                    break;
                case 2:
                    ushort udata1 = BitConverter.ToUInt16(buffer, 0);
                    str = Convert.ToString(udata1);
                    break;
                case 3:
                    uint udata2 = BitConverter.ToUInt32(buffer, 0);
                    str = Convert.ToString(udata2);
                    break;
                case 6:
                    // The byte is read as signed, so 200 shows as "-56", where code 1 would show
                    // "200".
                    str = ((sbyte)buffer[0]).ToString();
                    break;
                case 7:
                    short idata1 = BitConverter.ToInt16(buffer, 0);
                    str = Convert.ToString(idata1);
                    break;
                case 8:
                    int idata2 = BitConverter.ToInt32(buffer, 0);
                    str = Convert.ToString(idata2);
                    break;
                case 11:
                    // Code 11 gives the same four-character text as in the hex method.
                    str = "";
                    for (int i = 0; i < 4; i++) {
                        str += ((char)buffer[i]).ToString();
                    }
                    break;
                default:
                    str = "---";
                    break;
            }

            return str;
        }
    }
}
