/*
 * Range-checks a value against the minimum and maximum stored for a parameter address, with one
 * overload per integer width and signedness. Each overload looks up the parameter and reads both
 * bounds from the start of its MinValue and MaxValue byte arrays, in the overload's own type. It
 * accepts the value only if it lies inclusively between the bounds. An unknown address returns
 * false.
 */
using System;

using ServoLib.Device;
using System.Windows.Forms;

namespace ServoLib.UI.ECam
{
    public static class ECamParamCheck
    {
        public static bool Check(ParameterInfoManager piManager, uint address, Int16 valueToCheck)
        {
            ParameterInfo pInfo = piManager.Get(address);
            if (pInfo == null)
                return false;
            // Reads only the leading 2 bytes, in the machine's byte order. For example, min -10
            // and max 10 accept -10 and 10 but reject 11.
            Int16 minValue = BitConverter.ToInt16(pInfo.MinValue, 0);
            Int16 maxValue = BitConverter.ToInt16(pInfo.MaxValue, 0);
            if (valueToCheck < minValue || valueToCheck > maxValue)
                return false;
            else
                return true;
        }

        public static bool Check(ParameterInfoManager piManager, uint address, UInt16 valueToCheck)
        {
            ParameterInfo pInfo = piManager.Get(address);
            if (pInfo == null)
                return false;
            // The same bytes are read as unsigned here, so a bound that means -1 as Int16 becomes
            // 65535. The compile-time type of the argument picks which reading applies.
            UInt16 minValue = BitConverter.ToUInt16(pInfo.MinValue, 0);
            UInt16 maxValue = BitConverter.ToUInt16(pInfo.MaxValue, 0);
            if (valueToCheck < minValue || valueToCheck > maxValue)
                return false;
            else
                return true;
        }
        public static bool Check(ParameterInfoManager piManager, uint address, Int32 valueToCheck)
        {
            ParameterInfo pInfo = piManager.Get(address);
            if (pInfo == null)
                return false;
            // BitConverter throws if either bound array holds fewer than 4 bytes.
            Int32 minValue = BitConverter.ToInt32(pInfo.MinValue, 0);
            Int32 maxValue = BitConverter.ToInt32(pInfo.MaxValue, 0);
            if (valueToCheck < minValue || valueToCheck > maxValue)
                return false;
            else
                return true;
        }

        public static bool Check(ParameterInfoManager piManager, uint address, UInt32 valueToCheck)
        {
            ParameterInfo pInfo = piManager.Get(address);
            if (pInfo == null)
                return false;
            // Unsigned 32-bit reading; a value and bound near the top of the range compare
            // correctly only here, not through the Int32 overload.
            UInt32 minValue = BitConverter.ToUInt32(pInfo.MinValue, 0);
            UInt32 maxValue = BitConverter.ToUInt32(pInfo.MaxValue, 0);
            if (valueToCheck < minValue || valueToCheck > maxValue)
                return false;
            else
                return true;
        }
    }

}
