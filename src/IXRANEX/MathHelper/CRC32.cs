using System;

namespace IXRANEX.MathHelper
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, polynomial 0xEDB88320 reflected, init and final xor 0xFFFFFFFF)
    /// </summary>
    public static class CRC32
    {
        private static readonly UInt32[] theTable = CreateTable();

        private static UInt32[] CreateTable()
        {
            var table = new UInt32[256];

            for (UInt32 i = 0; i < 256; i++)
            {
                var crc = i;

                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }

                table[i] = crc;
            }

            return table;
        }

        /// <summary>
        /// 计算 buffer[offset, offset + length) 的CRC32 (Int64: the callers pass int and uint alike)
        /// </summary>
        public static UInt32 Calculate(Byte[] buffer, Int64 offset, Int64 length)
        {
            UInt32 crc = 0xFFFFFFFF;

            for (var i = offset; i < offset + length; i++)
            {
                crc = theTable[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
            }

            return crc ^ 0xFFFFFFFF;
        }
    }
}
