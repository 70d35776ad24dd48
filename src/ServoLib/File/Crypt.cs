/*
 * Encrypts and decrypts a byte buffer in place with DES in CBC mode and zero padding. Encypt does
 * not use the incoming key and iv contents: it generates a fresh key and IV, encrypts, then
 * overwrites the caller's key and iv arrays with copies scrambled by Encode. Decrypt unscrambles
 * copies of those arrays with Decode and uses them, so the caller must keep the key and iv
 * produced by Encypt alongside the data.
 */
using System;
using System.Security.Cryptography;

/**
 * DES加密
 */
namespace ServoLib.File
{
    public static class Crypt
    {
        public static void Encypt(byte[] data, int length, byte[] key, byte[] iv)
        {
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
            descsp.KeySize = 64;
            descsp.BlockSize = 64;
            descsp.FeedbackSize = 64;
            descsp.Mode = System.Security.Cryptography.CipherMode.CBC;
            descsp.Padding = System.Security.Cryptography.PaddingMode.Zeros;

            descsp.GenerateKey();
            byte[] newKey = descsp.Key;

            descsp.GenerateIV();
            byte[] newIV = descsp.IV;
            byte[] outputBuffer = new byte[length];
            ICryptoTransform sw = descsp.CreateEncryptor(newKey, newIV);
            // Only the returned byte count is copied back, so data past that count is left
            // unchanged; TransformBlock handles whole 8-byte blocks.
            int encLength = sw.TransformBlock(data, 0, length, outputBuffer, 0);

            Array.Copy(outputBuffer, data, encLength);

            // key and iv receive at most the 8 generated bytes; an array longer than 8 makes
            // Array.Copy throw.
            Array.Copy(newKey, key, key.Length);
            Encode(key);
            Array.Copy(newIV, iv, iv.Length);
            Encode(iv);
        }

        private static void Encode(byte[] data)
        {
            int length = data.Length;
            for (int i = 0; i < length; ++i)
            {
                // Each step inverts the byte at i, swaps its two nibbles (the cast keeps only the
                // low 8 bits of the shift), then reverses the whole array, e.g. 0x12 becomes 0xED
                // and then 0xDE.
                data[i] = (byte)(data[i] ^ 0xFF);
                data[i] = (byte)((data[i] >> 4) | (data[i] << 4));
                Array.Reverse(data);
            }
        }

        public static void Decrypt(byte[] data, int length, byte[] key, byte[] iv)
        {
            byte[] newKey = new byte[key.Length];
            Array.Copy(key, newKey, key.Length);

            Decode(newKey);
            byte[] newIV = new byte[iv.Length];
            Array.Copy(iv, newIV, iv.Length);
            Decode(newIV);

            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();
            descsp.KeySize = 64;
            descsp.BlockSize = 64;
            descsp.FeedbackSize = 64;
            descsp.Mode = System.Security.Cryptography.CipherMode.CBC;
            descsp.Padding = System.Security.Cryptography.PaddingMode.Zeros;

            byte[] outputBuffer = new byte[length];
            ICryptoTransform sw = descsp.CreateDecryptor(newKey, newIV);
            int decLength = sw.TransformBlock(data, 0, length, outputBuffer, 0);

            Array.Copy(outputBuffer, data, decLength);
        }

        private static void Decode(byte[] data)
        {
            int length = data.Length;
            for (int i = 0; i < length; ++i)
            {
                Array.Reverse(data);
                data[i] = (byte)((data[i] >> 4) | (data[i] << 4));
                data[i] = (byte)(data[i] ^ 0xFF);
            }
        }
    }
}
