/*
 * Numeric codes naming a motor parameter's value type, from 16- and 32-bit integers to float and
 * ASCII string.
 */
using System;

namespace IXRANEX.MotorLib
{
    public static class MotorParamDataType
    {
        public const UInt16 NA = 0;

        public const UInt16 UNS16 = 1;

        public const UInt16 UNS32 = 2;

        public const UInt16 INT16 = 3;

        public const UInt16 INT32 = 4;

        public const UInt16 FLOAT = 5;

        public const UInt16 ASCII_STRING = 10;
    }

}
