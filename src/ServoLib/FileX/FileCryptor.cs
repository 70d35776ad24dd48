/*
 * Routes encryption and decryption through AESCryptor with one of two fixed key/IV pairs held in
 * static fields, one pair for whole files and one for file blocks, so data must be decrypted by
 * the method matching the one that encrypted it. It also hands out random bytes from one shared
 * generator and can copy the block pair out to callers.
 */
using System;
using System.Security.Cryptography;
using IXRANEX.MathHelper;

namespace ServoLib.FileX
{
    #region -----< FileCryptor 클래스 >-----
    public static class FileCryptor
    {
        //++++++++++++++++++++++++++++++///
        #region File Crypt
        private static RNGCryptoServiceProvider theRNGCryptoServiceProvider =
                                                    new RNGCryptoServiceProvider();

        private static Byte[] File_RijndaelIV =
            {
            0x15, 0xCE, 0x90, 0xDB, 0xDD, 0x20, 0x42, 0xE0,
            0xAC, 0xA9, 0xDC, 0xCA, 0xB5, 0xC1, 0xB9, 0xF7
             };
        private static Byte[] File_RijndaelKey =
            {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
             };

        /// <summary>
        /// Fills every element of the given array with cryptographically strong random bytes; the
        /// array's length sets how many are produced.
        /// </summary>
        public static void FillRadomNumber(Byte[] radom)
        {
            theRNGCryptoServiceProvider.GetBytes(radom);
        }

        /// <summary>
        /// Passes buffers, offsets and length unchanged to AESCryptor with the file key and IV and
        /// returns its int result.
        /// </summary>
        public static int EncryptFile(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey, File_RijndaelIV);
        }
        public static int DecryptFile(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey, File_RijndaelIV);
        }
        #endregion
        //++++++++++++++++++++++++++++++///
        #region File Block Crypt
        private static Byte[] FileBlock_RijndaelIV =
            {
            0xC6, 0xFA, 0xDE, 0xAD, 0xD2, 0xAF, 0x4A, 0x05,
            0xAE, 0x5C, 0xA9, 0xD4, 0x44, 0x67, 0xBE, 0x49 
             };
        private static Byte[] FileBlock_RijndaelKey =
            {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 
             };

        /// <summary>
        /// Copies the block key and IV into the caller's arrays only when each is at least as long
        /// as the stored one; a longer array gets the bytes at its start with the rest unchanged,
        /// and a shorter one is left untouched with no error. Example: a 32-byte key array receives
        /// 16 bytes in positions 0 to 15.
        /// </summary>
        public static void GetFileBlockCryptInfo(Byte[] key, Byte[] iv)
        {
            if (key.Length >= FileBlock_RijndaelKey.Length)
                Array.Copy(FileBlock_RijndaelKey, key, FileBlock_RijndaelKey.Length);
            if (iv.Length >= FileBlock_RijndaelIV.Length)
                Array.Copy(FileBlock_RijndaelIV, iv, FileBlock_RijndaelIV.Length);
        }
        public static int EncryptFileBlock(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }
        public static int DecryptFileBlock(Byte[] inBuffer, int inOffset, int inLength, Byte[] outBuffer, int outOffset)
        {
            return AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey, FileBlock_RijndaelIV);
        }
        #endregion
        //++++++++++++++++++++++++++++++///
    }
    #endregion -----< FileCryptor 클래스 >-----
    //++++++++++++++++++++++++++++++///
}
