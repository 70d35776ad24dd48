/*
 * Named UInt32 status-code constants, NA being zero and the others distinct values from 10000 to
 * 13000, so callers can compare by name.
 */
using System;

namespace ServoLib.Comm
{
    public static class CommStatus
    {
        public const UInt32 NA = 0;
        public const UInt32 DATA_OK = 10000;
        public const UInt32 CMD_OK = 10100;
        public const UInt32 CMD_ERR = 10200;
        public const UInt32 CMD_TIMEOUT = 10300;
        public const UInt32 PHY_ERR = 11000;
        public const UInt32 DEV_MATCH_ERR = 13000;
    }
}
