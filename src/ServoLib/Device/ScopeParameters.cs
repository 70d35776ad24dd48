/*
 * Static table of ParameterInfo definitions for the oscilloscope parameters at addresses 1400 to
 * 1418, in the same form as the debug parameter table.
 */
using System;

namespace ServoLib.Device
{
    /// <summary>
    /// 示波器参数表
    /// </summary>
    public static class ScopeParameters
    {
        /// <summary>
        /// These constants are only the bounds of the range; 1401 has no entry, so a lookup must
        /// not assume one entry per address.
        /// </summary>
        public const UInt16 MinPnAddress = 1400;
        public const UInt16 MaxPnAddress = 1418;

        /// <summary>
        /// Entries are sorted by address. The first entry, 1400, is the only one with 4-byte
        /// arrays; the rest use 2-byte arrays. Because 1401 is skipped, every later entry sits one
        /// index below its offset: 1402 is at index 1, while 1402 minus MinPnAddress is 2. This is
        /// one shared static array, so changing it affects every reader.
        /// </summary>
        public static ParameterInfo[] Items = new ParameterInfo[]
        {
            new ParameterInfo(1400, 0, 1, 1, 1, 1, new byte[4], new byte[4], new byte[] { 255, 255, 255, 255 }, 1),
            new ParameterInfo(1402, 0, 1, 1, 1, 0, new byte[] { 1, 0 }, new byte[] { 1, 0 }, new byte[] { 8, 0 }, 1),
            new ParameterInfo(1403, 0, 1, 1, 1, 0, new byte[] { 2, 0 }, new byte[2], new byte[] { 2, 0 }, 1),
            new ParameterInfo(1404, 0, 1, 1, 1, 0, new byte[] { 50, 0 }, new byte[] { 5, 0 }, new byte[] { 95, 0 }, 1),
            new ParameterInfo(1405, 3, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 63 }, 1),
            new ParameterInfo(1406, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 2, 0 }, 1),
            new ParameterInfo(1407, 0, 1, 1, 1, 0, new byte[] { 1, 0 }, new byte[] { 1, 0 }, new byte[] { 64, 31 }, 1),
            new ParameterInfo(1408, 0, 1, 1, 1, 0, new byte[] { 1, 0 }, new byte[] { 1, 0 }, new byte[] { 8, 0 }, 1),
            new ParameterInfo(1409, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1410, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1411, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1412, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1413, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1414, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1415, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1416, 0, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 255, 255 }, 1),
            new ParameterInfo(1417, 2, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 3, 0 }, 1),
            new ParameterInfo(1418, 3, 1, 1, 1, 0, new byte[2], new byte[2], new byte[] { 1, 0 }, 1)
        };
    }
}
