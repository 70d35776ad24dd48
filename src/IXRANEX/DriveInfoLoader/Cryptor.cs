/*
 * Encrypts and decrypts byte ranges with 128-bit Rijndael in CBC mode, using one key and IV held
 * in the instance, and fills buffers with random bytes from the system generator. The public block
 * methods forward to private Encrypt and Decrypt, which build a new cipher and transform on each
 * call and run a single TransformBlock, so CBC chaining never carries over from one call to the
 * next.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace IXRANEX.DriveInfoLoader
{
    public class Cryptor
    {
        /// <summary>
        /// Sizes are in bits: 128 bits is 16 bytes, matching the 16-byte key and IV arrays below.
        /// </summary>
        private const int theRijndaelBlockSize = 128;
        /// <summary>
        /// Feedback size only affects feedback modes such as CFB, so it has no effect under CBC.
        /// </summary>
        private const int theRijndaelFeedbackSize = 128;
        private const int theRijndaelKeySize = 128;

        private const CipherMode theRijndaelCipherMode = CipherMode.CBC;
        private const PaddingMode theRijndaelPaddingMode = PaddingMode.Zeros;

        private RNGCryptoServiceProvider theRNGCryptoServiceProvider;
        private Byte[]  FileBlock_RijndaelIV = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private Byte[]  FileBlock_RijndaelKey = new Byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        public Cryptor()
        {
            theRNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();
        }

        /// <summary>
        /// Overwrites every byte of the caller's array, for its whole length.
        /// </summary>
        public void GetRadomNumber(Byte[] radom)
        {
            theRNGCryptoServiceProvider.GetBytes(radom);
        }


        /// <summary>
        /// Because each call restarts from the same IV, a block encrypted here can later be
        /// decrypted on its own, without its neighbours.
        /// </summary>
        public int EncryptFileBlock(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset)
        {
            return Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }

        public int DecryptFileBlock(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset)
        {
            return Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }



        private int Encrypt(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset, Byte[] key, Byte[] iv)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.BlockSize = theRijndaelBlockSize;
            rijndaelCipher.FeedbackSize = theRijndaelFeedbackSize;
            rijndaelCipher.KeySize = theRijndaelKeySize;

            rijndaelCipher.Mode = theRijndaelCipherMode;
            rijndaelCipher.Padding = theRijndaelPaddingMode;

            ICryptoTransform transform = rijndaelCipher.CreateEncryptor(key, iv);
            // TransformBlock applies no padding, so inLength must be a whole number of 16-byte
            // blocks. It returns the number of bytes written to outBuffer at outOffset.
            return transform.TransformBlock(inBuffer, inOffset, inLength, outBuffer, outOffset);
        }

        private int Decrypt(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset, Byte[] key, Byte[] iv)
        {
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            rijndaelCipher.BlockSize = theRijndaelBlockSize;
            rijndaelCipher.FeedbackSize = theRijndaelFeedbackSize;
            rijndaelCipher.KeySize = theRijndaelKeySize;

            rijndaelCipher.Mode = theRijndaelCipherMode;
            rijndaelCipher.Padding = theRijndaelPaddingMode;

            ICryptoTransform transform = rijndaelCipher.CreateDecryptor(key, iv);
            // As in Encrypt, inLength must be a multiple of 16 bytes.
            return transform.TransformBlock(inBuffer, inOffset, inLength, outBuffer, outOffset);
        }
    }
}
