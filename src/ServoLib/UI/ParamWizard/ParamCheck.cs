/*
 * Validates typed text for 16-bit signed and unsigned servo parameters. Each public check parses
 * the string into the caller's ref variable, then looks up the parameter descriptor by address and
 * compares the value with its stored minimum and maximum. A parse failure, an unknown address or
 * an out-of-range value all return false.
 */
namespace ServoLib.UI.ParamWizard
{
    using ServoLib.Device;
    using System;
    /// <summary>
    /// 参数检查
    /// </summary>
    public static class ParamCheck
    { 
        /// <summary>
        /// 检查16位整形
        /// </summary>
        public static bool Int16_Check(ParameterInfoManager piManager, string valString, uint address, ref Int16 val)
        {
            // TryParse writes val even on failure, so the caller's variable becomes 0 on bad text
            // and keeps the parsed value when only the range check fails.
            if (!Int16.TryParse(valString, out val))
            {
                return false;
            }
            if (!Int16_ParamRange_Check(piManager, address, val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查16位整形的参数值是否在参数范围内
        /// </summary>
        private static bool Int16_ParamRange_Check(ParameterInfoManager piManager, uint address, Int16 paramValue )
        {
            var pi = piManager.Get(address);
            if (pi == null)
            {
                return false;
            }

            // Only the first two bytes of each limit array are read, in the machine's byte order,
            // and both bounds are inclusive.
            var minValue = BitConverter.ToInt16(pi.MinValue, 0);
            var maxValue = BitConverter.ToInt16(pi.MaxValue, 0);
            return paramValue >= minValue && paramValue <= maxValue;
        }

        /// <summary>
        /// 检查无符号16位整形
        /// </summary>
        public static bool UInt16_Check(ParameterInfoManager piManager, string valString, uint address, ref UInt16 val)
        {
            if (!UInt16.TryParse(valString, out val))
            {
                return false;
            }
            if (!UInt16_ParamRange_Check(piManager, address, val))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查无符号16位整形的参数值是否在参数范围内
        /// </summary>
        private static bool UInt16_ParamRange_Check(ParameterInfoManager piManager, uint address, UInt16 paramValue)
        {
            var pi = piManager.Get(address);
            if (pi == null)
            {
                return false;
            }

            // With limits 0 and 500, "500" passes and "501" fails here, while "-1" already fails
            // at UInt16 parsing.
            var minValue = BitConverter.ToUInt16(pi.MinValue, 0);
            var maxValue = BitConverter.ToUInt16(pi.MaxValue, 0);
            return paramValue >= minValue && paramValue <= maxValue;
        }  
    }
}
