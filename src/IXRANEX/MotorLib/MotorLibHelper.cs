/*
 * Defines the type codes that MotorParam.DataType uses, and turns a parameter's raw bytes into
 * display text according to that code. Unknown codes and any failure both yield "N/A".
 */
using System;
using System.Text;

namespace IXRANEX.MotorLib
{
    public static class MotorLibHelper
    {
        /// <summary>
        /// Codes 1..5 and 10 are the only ones MotorParamValueText and MotorParam's typed accessors
        /// recognise.
        /// </summary>
        public const UInt16 cUNS16 = 1;
        public const UInt16 cUNS32 = 2;
        public const UInt16 cINTEGER16 = 3;
        public const UInt16 cINTEGER32 = 4;
        public const UInt16 cFLOAT = 5;
        public const UInt16 cVS = 10;

        /// <summary>
        /// 格式化显示
        /// </summary>
        public static string MotorParamValueText(UInt16 dataType, byte[] buffer, int byteSize)
        {
            try
            {
                // Numeric types read from offset 0 in the machine's byte order and ignore
                // byteSize; bytes {0x03, 0x00} read as UNS16 give "3" on a little-endian machine.
                if (dataType == cUNS16)
                {
                    //UNS16
                    UInt16 d = BitConverter.ToUInt16(buffer, 0);
                    return d.ToString();
                }
                if (dataType == cUNS32)
                {
                    //UNS32
                    UInt32 d = BitConverter.ToUInt32(buffer, 0);
                    return d.ToString();
                }
                if (dataType == cINTEGER16)
                {
                    // INTEGER16
                    Int16 d = BitConverter.ToInt16(buffer, 0);
                    return d.ToString();
                }
                if (dataType == cINTEGER32)
                {
                    // INTEGER32
                    Int32 d = BitConverter.ToInt32(buffer, 0);
                    return d.ToString();
                }
                // Float text follows the current culture's number format, including its decimal
                // separator.
                if (dataType == cFLOAT)
                {
                    // FLOAT
                    float d = BitConverter.ToSingle(buffer, 0);
                    return d.ToString();
                }
                // Strings decode byteSize bytes as ASCII and strip NUL characters from both ends,
                // so "ABC" in a zero-padded 16-byte buffer shows as "ABC".
                if (dataType == cVS)
                {
                    // VS
                    string s = Encoding.ASCII.GetString(buffer, 0, byteSize).Trim(new char[] { (char)0x00 });
                    return s;
                }
                return "N/A";
            }
            catch (System.Exception ex)
            {
                // A short or null buffer makes BitConverter or Encoding throw. The message goes
                // into this private field, and the caller sees only "N/A".
                theDummyMessage = "MotorParamValueText(): " + ex.Message;
                return "N/A";
            }
        }

        // 占位而已
        private static string theDummyMessage = "";
    }
}
