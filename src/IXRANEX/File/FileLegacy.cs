/*
 * Builds the 512-byte header of the legacy file format in front of a body held in the same buffer,
 * and checks the body coding on load. GenerateHead writes the fields at fixed offsets and seals
 * them with a header checksum, while Decode accepts only the uncoded body.
 */
using System;

namespace IXRANEX.File
{
    /// <summary>
    /// 旧格式文件(PCM文件)的文件头和数据读写
    /// </summary>
    /// <remarks>
    /// 文件头 (512字节):
    ///   0 头校验码 CRC32(4..511)   4 MagicWord   8 版本   12 数据类型
    ///   18 编码 (0: 文件体不编码)   20 数据源版本(32)   52 保留
    ///   56 文件体CRC32   60 文件体偏移   64 文件体长度
    /// </remarks>
    public static class FileLegacy
    {
        private const int HeadLength = 512;

        /// <summary>
        /// 编码：文件体原样存放
        /// </summary>
        private const byte CodingNone = 0;

        public static void U32ToBytes(byte[] buffer, int index, uint value)
        {
            // Bytes are written in the machine's byte order, which BytesToU32 reads back the same
            // way.
            Array.Copy(BitConverter.GetBytes(value), 0, buffer, index, 4);
        }

        public static uint BytesToU32(byte[] buffer, uint index)
        {
            return BitConverter.ToUInt32(buffer, (int)index);
        }

        /// <summary>
        /// 在 buffer[0..512) 生成文件头, 文件体为 buffer[bodyOffset, bodyOffset + bodyLength)
        /// </summary>
        public static void GenerateHead(byte[] buffer, int bodyOffset, int bodyLength,
            uint magicWord, uint version, uint dataType)
        {
            // Zeroing first makes every reserved byte zero. The body should start at or after byte
            // 512, or cleared bytes would enter its CRC.
            Array.Clear(buffer, 0, HeadLength);
            U32ToBytes(buffer, 4, magicWord);
            U32ToBytes(buffer, 8, version);
            U32ToBytes(buffer, 12, dataType);
            buffer[18] = CodingNone;
            U32ToBytes(buffer, 56, MathHelper.CRC32.Calculate(buffer, bodyOffset, bodyLength));
            U32ToBytes(buffer, 60, (uint)bodyOffset);
            U32ToBytes(buffer, 64, (uint)bodyLength);
            // This goes last because the checksum covers bytes 4 to 511, including the body CRC at
            // 56.
            U32ToBytes(buffer, 0, MathHelper.CRC32.Calculate(buffer, 4, HeadLength - 4));
        }

        /// <summary>
        /// 按文件头的编码还原文件体；GenerateHead 只写不编码的文件体
        /// </summary>
        public static void Decode(byte[] buffer, uint offset, uint size, byte coding)
        {
            // Any coding other than 0 is rejected, since only the uncoded body is supported.
            if (coding != CodingNone)
                throw new Exception.VMLoadFileCheckErrorException();
        }
    }
}
