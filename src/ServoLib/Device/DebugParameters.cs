/*
 * Static table of ParameterInfo definitions for the debug parameters at addresses 1500 to 1512.
 * The loop classes in DebugData refer to addresses from this table.
 */
using System;

namespace ServoLib.Device
{
    /// <summary>
    /// 调试参数表
    /// </summary>
    public static class DebugParameters
    {
        /// <summary>
        /// These constants are only the bounds of the range; not every address inside has an entry,
        /// since 1508 is absent.
        /// </summary>
        public const UInt16 MinPnAddress = 1500;
        public const UInt16 MaxPnAddress = 1512;

        /// <summary>
        /// Entries are sorted by address, but because 1508 is skipped, the index is not address
        /// minus MinPnAddress after that point; for example, 1509 is at index 8, not 9. Only the
        /// 1507 entry uses 4-byte arrays. This is one shared static array, so changing it affects
        /// every reader.
        /// </summary>
        public static ParameterInfo[] Items = new ParameterInfo[]
        {
            new ParameterInfo(1500, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 3, 0 }, 1),
            new ParameterInfo(1501, 0, 1, 1, 1, 0, new byte[] { 50, 0 }, new byte[] { 1, 0 }, new byte[] { 100, 0 }, 1),
            new ParameterInfo(1502, 0, 1, 1, 1, 0, new byte[] { 64, 31 }, new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1503, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 1, 0 }, 1),
            new ParameterInfo(1504, 3, 1, 1, 1, 0, new byte[] { 200, 0 }, new byte[2], new byte[] { 184, 11 }, 1),
            new ParameterInfo(1505, 0, 1, 1, 1, 0, new byte[] { 64, 31 }, new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1506, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1507, 0, 1, 1, 1, 3, new byte[4], new byte[] { 0, 0, 0, 128 }, new byte[] { 255, 255, 255, 127 }, 1),
            new ParameterInfo(1509, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1510, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 184, 11 }, 1),
            new ParameterInfo(1511, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 112, 23 }, 1),
            new ParameterInfo(1512, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 1, 0 }, 1)
        };
    }
}
