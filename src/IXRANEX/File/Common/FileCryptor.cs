/*
 * Provides one shared random generator and Rijndael in CBC mode with a 128-bit block and a 128-bit
 * key. It offers random fill, random 16-byte key and IV generation, and encrypt or decrypt over a
 * byte range in a single call. It also holds numeric record type codes. Callers get a key and IV
 * from GetRadomKeyIV, encrypt with them, and must give Decrypt the very same pair to get the
 * plaintext back.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace IXRANEX.File.Common
{
    public static class FileCryptor
    {
        private const Int32 theRijndaelBlockSize = 128;
        private const Int32 theRijndaelFeedbackSize = 128;
        private const Int32 theRijndaelKeySize = 128;

        private const CipherMode theRijndaelCipherMode = CipherMode.CBC;
        private const PaddingMode theRijndaelPaddingMode = PaddingMode.Zeros;

        /// <summary>
        /// Created once in the static constructor and used by every random method, so all random
        /// bytes come from this single instance.
        /// </summary>
        private static RNGCryptoServiceProvider theRNGCryptoServiceProvider;

        static FileCryptor()
        {
            theRNGCryptoServiceProvider = new RNGCryptoServiceProvider();
        }

        public static void GetRadomNumber(Byte[] radom)
        {
            theRNGCryptoServiceProvider.GetBytes(radom);
        }

        /// <summary>
        /// Fills key first and then iv in place with random bytes. Returns false and leaves both
        /// untouched when either is null or not exactly 16 bytes, the size the 128-bit key and
        /// block settings need.
        /// </summary>
        public static Boolean GetRadomKeyIV(Byte[] key, Byte[] iv)
        {
            if (key == null || iv == null)
            {
                return false;
            }

            if (key.Length != 16 || iv.Length != 16)
            {
                return false;
            }


            theRNGCryptoServiceProvider.GetBytes(key);
            theRNGCryptoServiceProvider.GetBytes(iv);

            return true;
        }

        /// <summary>
        /// Builds a new Rijndael instance on each call with the fixed settings and encrypts
        /// inLength bytes from inBuffer at inOffset into outBuffer at outOffset, returning the
        /// count written. Only TransformBlock is called, so the input is handled as whole 16-byte
        /// blocks and no padding block is added; for example, 256 bytes in gives 256 bytes out.
        /// </summary>
        public static Int32 Encrypt(
            Byte[] inBuffer,
            Int32 inOffset,
            Int32 inLength,
            Byte[] outBuffer,
            Int32 outOffset,
            Byte[] key,
            Byte[] iv
            )
        {
            RijndaelManaged rijndaelManaged = new RijndaelManaged();

            rijndaelManaged.BlockSize = theRijndaelBlockSize;
            rijndaelManaged.FeedbackSize = theRijndaelFeedbackSize;
            rijndaelManaged.KeySize = theRijndaelKeySize;
            rijndaelManaged.Mode = theRijndaelCipherMode;
            rijndaelManaged.Padding = theRijndaelPaddingMode;

            ICryptoTransform cryptoTransform = rijndaelManaged.CreateEncryptor(key, iv);

            return cryptoTransform.TransformBlock(
                    inBuffer,
                    inOffset,
                    inLength,
                    outBuffer,
                    outOffset);
        }

        /// <summary>
        /// Uses the same settings as Encrypt. key and iv must be the pair used to encrypt;
        /// otherwise the output is wrong bytes rather than an error, so a separate check such as a
        /// CRC is what catches it.
        /// </summary>
        public static Int32 Decrypt(
            Byte[] inBuffer,
            Int32 inOffset,
            Int32 inLength,
            Byte[] outBuffer,
            Int32 outOffset,
            Byte[] key,
            Byte[] iv
            )
        {
            RijndaelManaged rijndaelManaged = new RijndaelManaged();

            rijndaelManaged.BlockSize = theRijndaelBlockSize;
            rijndaelManaged.FeedbackSize = theRijndaelFeedbackSize;
            rijndaelManaged.KeySize = theRijndaelKeySize;
            rijndaelManaged.Mode = theRijndaelCipherMode;
            rijndaelManaged.Padding = theRijndaelPaddingMode;

            ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor(key, iv);

            return cryptoTransform.TransformBlock(
                    inBuffer,
                    inOffset,
                    inLength,
                    outBuffer,
                    outOffset);
        }
    }

    public static class FileRecordType
    {
        public const UInt32 NA = 0x0000;

        public const UInt32 RecordIndexList = 0x0100;
        public const UInt32 ScaraPointList = 0x0101;
        public const UInt32 ScaraInsList = 0x0102;
        public const UInt32 ScaraInsDITrigerList = 0x0103;
        public const UInt32 ScaraUCSList = 0x0104;
        public const UInt32 ScaraTCSList = 0x0105;
        public const UInt32 ScaraPalletList = 0x0106;

        public const UInt32 ScaraDriverParameters = 0x0107;
        public const UInt32 ScaraBodyParameters = 0x0108;
        public const UInt32 ScaraCalibrationParameters = 0x0109;

        public const UInt32 PLCAuthoritySetup = 0x201;
    }
}
