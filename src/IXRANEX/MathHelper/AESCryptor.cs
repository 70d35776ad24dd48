using System;
using System.Security.Cryptography;

namespace IXRANEX.MathHelper
{
    /// <summary>
    /// AES-128 CBC over whole 16-byte blocks: inLength must be a multiple of 16, and as many
    /// bytes come out as go in (no padding is added or removed); returns that count
    /// </summary>
    public static class AESCryptor
    {
        public static int Encrypt(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset,
                                  Byte[] key, Byte[] iv)
        {
            using (var aes = CreateAes())
            using (var transform = aes.CreateEncryptor(key, iv))
            {
                return transform.TransformBlock(inBuffer, inOffset, inLength, outBuffer, outOffset);
            }
        }

        public static int Decrypt(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset,
                                  Byte[] key, Byte[] iv)
        {
            using (var aes = CreateAes())
            using (var transform = aes.CreateDecryptor(key, iv))
            {
                return transform.TransformBlock(inBuffer, inOffset, inLength, outBuffer, outOffset);
            }
        }

        private static RijndaelManaged CreateAes()
        {
            return new RijndaelManaged
            {
                BlockSize = 128,
                KeySize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.Zeros
            };
        }
    }
}
