/*
 * Saves and loads project files made of a 512-byte header followed by the data block. Saving
 * computes a CRC32 of the plain data and passes the buffer to Crypt.Encypt. It then builds a
 * header holding that CRC, the key and IV arrays, an identify code and its own CRC, and writes
 * header and data. Loading reads the header and data and parses the header, which throws on a bad
 * header CRC or identify code. It then decrypts with the key and IV from the header and compares
 * the data CRC. The Ex variants also store or recover a device ID in the header's first reserved
 * area and use different format markers. Errors are thrown with localized messages from GetString.
 */
using System;
using System.Text;
using System.IO;
using ServoLib.Language;
using IXRANEX.MathHelper;

namespace ServoLib.File
{
    public static class ServoFileHelper
    {
        #region 辨认码操作

        /// <summary>
        /// Encoded with Encoding.Default, whose code page depends on the platform; the encoded
        /// bytes must fit the 32-byte slot the header reserves for them.
        /// </summary>
        private const string IdentifyName = "# Ralvitra Servo Project File #";

        public static byte[] GetIdentifyCode()
        {
            return Encoding.Default.GetBytes(IdentifyName);
        }

        /// <summary>
        /// Compares only the first idCode.Length bytes, so trailing bytes in the 32-byte slot are
        /// ignored; a shorter input returns false without comparing.
        /// </summary>
        public static bool CheckIdentifyCode(byte[] idCodeToCheck)
        {
            byte[] idCode = GetIdentifyCode();
            if (idCodeToCheck.Length < idCode.Length)
                return false;

            bool bIdenticaled = true;
            int idCount = idCode.Length;
            for (int i = 0; i < idCount; ++i)
            {
                if (idCode[i] != idCodeToCheck[i])
                {
                    bIdenticaled = false;
                    break;
                }
            }
            return bIdenticaled;
        }
        #endregion

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName">目的文件名</param>
        /// <param name="data">源缓冲区</param>
        /// <param name="dataLength">源缓冲区中数据长度</param>
        public static void Save(string fileName, byte[] data, int dataLength)
        {
            // The existing file is deleted first so that OpenOrCreate below starts from an empty
            // file; otherwise bytes past the new end of a longer old file would remain.
            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }

                string dirPath = Path.GetDirectoryName(fileName);
                // Missing parent folders are created; a bare file name has no directory part and
                // skips this.
                if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // head buffer.
                uint crc32 = CRC32.Calculate(data, 0, (uint)dataLength);
                // The key and IV arrays are 8 bytes each and are copied into the header, where
                // Load reads them back for decryption.
                byte[] cryptKey = new byte[8];
                byte[] cryptIV = new byte[8];
                // Runs after the CRC above, so the stored CRC describes the unencrypted data that
                // Load gets back from Crypt.Decrypt.
                Crypt.Encypt(data, dataLength, cryptKey, cryptIV);
                byte[] headBuffer = new byte[1024];
                // Only the first 512 bytes of the 1024-byte buffer are filled; the returned count
                // is 512.
                int headDataUsedLength = GenerateHead(headBuffer, cryptKey, cryptIV, crc32, (uint)dataLength);

                fs = new FileStream(fileName, FileMode.OpenOrCreate);
                bw = new BinaryWriter(fs);
                bw.Flush();
                bw.Seek(0, SeekOrigin.Begin);
                // The header goes first, then the first dataLength bytes of data, so the file is
                // 512 + dataLength bytes long.
                bw.Write(headBuffer, 0, headDataUsedLength);
                bw.Write(data, 0, dataLength);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                // Closed in finally so the file handle is released even when a step above throws.
                if (bw != null) bw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// Same steps as Save, but the header comes from GenerateHeadEx, which also stores
        /// deviceInternalID.
        /// </summary>
        public static void SaveEx(string fileName, byte[] data, int dataLength, uint deviceInternalID)
        {
            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }

                string dirPath = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                // head buffer.
                uint crc32 = CRC32.Calculate(data, 0, (uint)dataLength);
                byte[] cryptKey = new byte[8];
                byte[] cryptIV = new byte[8];
                Crypt.Encypt(data, dataLength, cryptKey, cryptIV);
                byte[] headBuffer = new byte[1024];
                int headDataUsedLength = GenerateHeadEx(headBuffer, cryptKey, cryptIV, crc32, (uint)dataLength, deviceInternalID);

                fs = new FileStream(fileName, FileMode.OpenOrCreate);
                bw = new BinaryWriter(fs);
                bw.Flush();
                bw.Seek(0, SeekOrigin.Begin);
                bw.Write(headBuffer, 0, headDataUsedLength);
                bw.Write(data, 0, dataLength);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (bw != null) bw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        public static int Load(string fileName, byte[] data)
        {
            // Only 512 bytes are read as header, although the buffer holds 1024, matching the
            // header size the writers produce.
            int headBuffLength = 512;
            byte[] headBuff = new byte[1024];

            int dataLength = 0;

            FileStream fs = null;
            BinaryReader br = null;

            try
            {
                // OpenOrCreate creates an empty file when none exists, rather than throwing
                // FileNotFoundException.
                fs = new FileStream(fileName, FileMode.OpenOrCreate);
                br = new BinaryReader(fs);

                headBuffLength = br.Read(headBuff, 0, headBuffLength);
                // Requests the whole file length, so data must be at least as long as the file or
                // Read throws. The count actually read, the bytes after the header, becomes
                // dataLength.
                dataLength = br.Read(data, 0, (int)(fs.Length));

                byte[] cryptKey = new byte[8];
                byte[] cryptIV = new byte[8];
                uint dataCrc32 = 0;
                // ParseHead throws when the header CRC or identify code fails, so decryption never
                // runs on an unrecognised file; its outputs supply the key, IV and expected data
                // CRC.
                ParseHead(headBuff, cryptKey, cryptIV, out dataCrc32);
                Crypt.Decrypt(data, dataLength, cryptKey, cryptIV);
                // Throws when the CRC of the decrypted bytes differs from the one stored at save
                // time.
                CheckLoadData(data, (uint)dataLength, dataCrc32);

            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (br != null) br.Close();
                if (fs != null) fs.Close();
            }

            return dataLength;
        }

        /// <summary>
        /// Same as Load, but the header is parsed by ParseHeadEx, which also fills
        /// deviceInternalID_Buffer; that buffer needs at least 8 bytes.
        /// </summary>
        public static int LoadEx(string fileName, byte[] data, byte[] deviceInternalID_Buffer)
        {
            int headBuffLength = 512;
            byte[] headBuff = new byte[1024];

            int dataLength = 0;

            FileStream fs = null;
            BinaryReader br = null;

            try
            {
                fs = new FileStream(fileName, FileMode.OpenOrCreate);
                br = new BinaryReader(fs);

                headBuffLength = br.Read(headBuff, 0, headBuffLength);
                dataLength = br.Read(data, 0, (int)(fs.Length));

                byte[] cryptKey = new byte[8];
                byte[] cryptIV = new byte[8];
                uint dataCrc32 = 0;
                ParseHeadEx(headBuff, cryptKey, cryptIV, out dataCrc32, deviceInternalID_Buffer);
                Crypt.Decrypt(data, dataLength, cryptKey, cryptIV);
                CheckLoadData(data, (uint)dataLength, dataCrc32);

            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (br != null) br.Close();
                if (fs != null) fs.Close();
            }

            return dataLength;
        }

        #region 文件头处理

        /// <summary>
        /// 生成（当前的）数据块文件头， 共512字节
        /// 	数据块头结构
        ///         4		数据块头自校验
        ///         28		保留
        ///         32		辨认码
        ///         4		数据格式版本
        ///         16		生成时间
        ///         4		数据块CRC32
        ///         28		保留
        ///         4		文件头大小
        ///         4		数据大小
        ///         16		加密key
        ///         16		加密IV
        ///         356		保留
        /// </summary>
        private static int GenerateHead(byte[] headBuffer, byte[] cryptKey, byte[] cryptIV, uint dataCrc32, uint dataLength)
        {
            // Field offsets are header CRC 0, identify code 32, format 64, time 68, data CRC 84,
            // header length 116, data length 120, key 124 and IV 140; the reserved tail runs to
            // 512.
            int dataUse = 0;

            int crcStartPos = dataUse;
            dataUse += 4;

            // Bytes 4 to 31 are skipped unwritten; GenerateHeadEx places its extra fields in this
            // range.
            dataUse += 12;
            dataUse += 16;

            byte[] dataNameBuffer = GetIdentifyCode();
            System.Array.Copy(dataNameBuffer, 0, headBuffer, dataUse, dataNameBuffer.Length);
            dataUse += 32;

            // Format marker of the plain header; GenerateHeadEx writes its own marker at the same
            // offset.
            byte[] dataFormatBuffer = new byte[4] { 1, 0, 0, 1 };
            System.Array.Copy(dataFormatBuffer, 0, headBuffer, dataUse, dataFormatBuffer.Length);
            dataUse += 4;

            byte[] currentTimeBuffer = CurrentTimeData();
            System.Array.Copy(currentTimeBuffer, 0, headBuffer, dataUse, currentTimeBuffer.Length);
            // CurrentTimeData returns 8 bytes, so the other 8 bytes of the 16-byte slot stay
            // untouched.
            dataUse += 16;

            byte[] crc32Buffer = BitConverter.GetBytes(dataCrc32);
            System.Array.Copy(crc32Buffer, 0, headBuffer, dataUse, crc32Buffer.Length);
            dataUse += 4;

            dataUse += 28;
            uint headLength = 512;
            byte[] headLengthBuffer = BitConverter.GetBytes(headLength);
            System.Array.Copy(headLengthBuffer, 0, headBuffer, dataUse, headLengthBuffer.Length);
            dataUse += 4;

            byte[] dataLengthBuffer = BitConverter.GetBytes(dataLength);
            System.Array.Copy(dataLengthBuffer, 0, headBuffer, dataUse, dataLengthBuffer.Length);
            dataUse += 4;

            // The key and IV arrays are 8 bytes each, but each slot advances 16, leaving 8
            // unwritten bytes after each.
            System.Array.Copy(cryptKey, 0, headBuffer, dataUse, cryptKey.Length);
            dataUse += 16;
            System.Array.Copy(cryptIV, 0, headBuffer, dataUse, cryptIV.Length);
            dataUse += 16;
            dataUse += 356;

            // The header CRC covers bytes 4 to 511 and is written last into bytes 0 to 3, since
            // any field written after it would invalidate it; ParseHead checks the same 508 bytes.
            uint crc32 = CRC32.Calculate(headBuffer, 4, headLength - 4);
            byte[] crc32To = BitConverter.GetBytes(crc32);
            System.Array.Copy(crc32To, 0, headBuffer, crcStartPos, 4);

            return dataUse;
        }

        private static int GenerateHeadEx(byte[] headBuffer, byte[] cryptKey, byte[] cryptIV, uint dataCrc32, uint dataLength, uint deviceInternalID)
        {
            // From offset 32 on, the layout is the same as GenerateHead. Bytes 16 to 23 also carry
            // a four-byte marker and deviceInternalID, which ParseHeadEx copies out together as 8
            // bytes.
            int dataUse = 0;

            int crcStartPos = dataUse;
            dataUse += 4;

            dataUse += 12;

            byte[] dataFormatBuffer = new byte[4] { 1, 1, 1, 1 };
            System.Array.Copy(dataFormatBuffer, 0, headBuffer, dataUse, 4);
            dataUse += 4;

            byte[] deviceConnectionBuffer = BitConverter.GetBytes(deviceInternalID);
            System.Array.Copy(deviceConnectionBuffer, 0, headBuffer, dataUse, 4);
            dataUse += 4;

            dataUse += 8;

            byte[] dataNameBuffer = GetIdentifyCode();
            System.Array.Copy(dataNameBuffer, 0, headBuffer, dataUse, dataNameBuffer.Length);
            dataUse += 32;

            // This format marker at offset 64 differs from the one GenerateHead writes.
            byte[] dataFormatBuffer2 = new byte[4] { 1, 0, 0, 9 };
            System.Array.Copy(dataFormatBuffer2, 0, headBuffer, dataUse, dataFormatBuffer2.Length);
            dataUse += 4;

            byte[] currentTimeBuffer = CurrentTimeData();
            System.Array.Copy(currentTimeBuffer, 0, headBuffer, dataUse, currentTimeBuffer.Length);
            dataUse += 16;

            byte[] crc32Buffer = BitConverter.GetBytes(dataCrc32);
            System.Array.Copy(crc32Buffer, 0, headBuffer, dataUse, crc32Buffer.Length);
            dataUse += 4;

            dataUse += 28;
            uint headLength = 512;
            byte[] headLengthBuffer = BitConverter.GetBytes(headLength);
            System.Array.Copy(headLengthBuffer, 0, headBuffer, dataUse, headLengthBuffer.Length);
            dataUse += 4;

            byte[] dataLengthBuffer = BitConverter.GetBytes(dataLength);
            System.Array.Copy(dataLengthBuffer, 0, headBuffer, dataUse, dataLengthBuffer.Length);
            dataUse += 4;

            System.Array.Copy(cryptKey, 0, headBuffer, dataUse, cryptKey.Length);
            dataUse += 16;
            System.Array.Copy(cryptIV, 0, headBuffer, dataUse, cryptIV.Length);
            dataUse += 16;
            dataUse += 356;

            uint crc32 = CRC32.Calculate(headBuffer, 4, headLength - 4);
            byte[] crc32To = BitConverter.GetBytes(crc32);
            System.Array.Copy(crc32To, 0, headBuffer, crcStartPos, 4);

            return dataUse;
        }

        private static byte[] CurrentTimeData()
        {
            // The year is stored low byte first in two bytes; every other field is cast to one
            // byte, so milliseconds above 255 wrap, e.g. 300 ms is stored as 44.
            byte[] timeData = new byte[8];
            DateTime dateTime = DateTime.Now;
            int index = 0;
            timeData[index++] = (byte)dateTime.Year;
            timeData[index++] = (byte)(dateTime.Year >> 8);
            timeData[index++] = (byte)dateTime.Month;
            timeData[index++] = (byte)dateTime.Day;
            timeData[index++] = (byte)dateTime.Hour;
            timeData[index++] = (byte)dateTime.Minute;
            timeData[index++] = (byte)dateTime.Second;
            timeData[index++] = (byte)dateTime.Millisecond;

            return timeData;
        }

        /// <summary>
        /// 解析文件头
        /// </summary>
        private static int ParseHead(byte[] headBuffer, byte[] cryptKey, byte[] cryptIV, out uint dataCrc32)
        {
            // Reads the offsets GenerateHead writes. Bytes 4 to 31 are skipped, so headers from
            // GenerateHeadEx, which differ only there, parse too.
            int dataUse = 0;

            uint headCrc32 = BitConverter.ToUInt32(headBuffer, 0);
            dataUse += 4;

            uint crcCount = 508;
            // Checked before any other field is used; a mismatch throws with the localized
            // FileCheckError text.
            uint checkHeadCrc32 = CRC32.Calculate(headBuffer, (uint)dataUse, crcCount);
            if (headCrc32 != checkHeadCrc32)
            {
                string headCrcCheckError = ServoFileHelper.GetString("FileCheckError");
                throw new Exception(headCrcCheckError);
            }

            dataUse += 28;

            byte[] dataName = new byte[32];
            System.Array.Copy(headBuffer, dataUse, dataName, 0, dataName.Length);
            dataUse += 32;
            // A wrong identify code throws with FileNotIdentified, a different message from a CRC
            // failure.
            bool bNameChecked = CheckIdentifyCode(dataName);
            if (!bNameChecked)
            {
                string headNotAuth = ServoFileHelper.GetString("FileNotIdentified");
                throw new Exception(headNotAuth);
            }

            byte[] dataFormat = new byte[4];
            System.Array.Copy(headBuffer, dataUse, dataFormat, 0, dataFormat.Length);
            dataUse += 4;            

            byte[] fileBuffTime = new byte[8];
            System.Array.Copy(headBuffer, dataUse, fileBuffTime, 0, fileBuffTime.Length);
            // Advances over the full 16-byte time slot to reach the data CRC at offset 84.
            dataUse += 16;
            dataCrc32 = BitConverter.ToUInt32(headBuffer, dataUse);
            dataUse += 4;

            // Skips the reserved bytes, header length and data length to reach the key at offset
            // 124; Load takes the data length from the bytes it read instead.
            dataUse += 28;
            dataUse += 4;
            dataUse += 4;
            // Copies as many bytes as the caller's key and IV arrays hold, 8 each when called from
            // Load.
            System.Array.Copy(headBuffer, dataUse, cryptKey, 0, cryptKey.Length);
            dataUse += 16;
            System.Array.Copy(headBuffer, dataUse, cryptIV, 0, cryptIV.Length);
            dataUse += 16;
            dataUse += 356;
            return dataUse;
        }

        private static int ParseHeadEx(byte[] headBuffer, byte[] cryptKey, byte[] cryptIV, out uint dataCrc32, byte[] deviceInternalID_Buffer)
        {
            int dataUse = 0;

            uint headCrc32 = BitConverter.ToUInt32(headBuffer, 0);
            dataUse += 4;

            uint crcCount = 508;
            uint checkHeadCrc32 = CRC32.Calculate(headBuffer, (uint)dataUse, crcCount);
            if (headCrc32 != checkHeadCrc32)
            {
                string headCrcCheckError = ServoFileHelper.GetString("FileCheckError");
                throw new Exception(headCrcCheckError);
            }

            // Copies bytes 16 to 23, the marker and device ID written by GenerateHeadEx, into the
            // first 8 bytes of deviceInternalID_Buffer.
            dataUse += 12;
            System.Array.Copy(headBuffer, dataUse, deviceInternalID_Buffer, 0, 4);
            dataUse += 4;
            System.Array.Copy(headBuffer, dataUse, deviceInternalID_Buffer, 4, 4);
            dataUse += 4;
            dataUse += 8;

            byte[] dataName = new byte[32];
            System.Array.Copy(headBuffer, dataUse, dataName, 0, dataName.Length);
            dataUse += 32;
            bool bNameChecked = CheckIdentifyCode(dataName);
            if (!bNameChecked)
            {
                string headNotAuth = ServoFileHelper.GetString("FileNotIdentified");
                throw new Exception(headNotAuth);
            }

            byte[] dataFormat = new byte[4];
            System.Array.Copy(headBuffer, dataUse, dataFormat, 0, dataFormat.Length);
            dataUse += 4;

            byte[] fileBuffTime = new byte[8];
            System.Array.Copy(headBuffer, dataUse, fileBuffTime, 0, fileBuffTime.Length);
            dataUse += 16;
            dataCrc32 = BitConverter.ToUInt32(headBuffer, dataUse);
            dataUse += 4;

            dataUse += 28;
            dataUse += 4;
            dataUse += 4;
            System.Array.Copy(headBuffer, dataUse, cryptKey, 0, cryptKey.Length);
            dataUse += 16;
            System.Array.Copy(headBuffer, dataUse, cryptIV, 0, cryptIV.Length);
            dataUse += 16;
            dataUse += 356;
            return dataUse;
        }

        private static void CheckLoadData(byte[] data, uint dataLength, uint dataCrc32ToChk)
        {
            // dataLength is the count read from the file, so any bytes after the saved data change
            // the CRC and fail the check.
            uint curCrc32 = CRC32.Calculate(data, 0, dataLength);
            if (dataCrc32ToChk != curCrc32)
            {
                string fileCheckError = ServoFileHelper.GetString("FileCheckError");
                throw new System.Exception(fileCheckError);
            }
        }
        #endregion

        public static string GetString(string stringName)
        {
            // Messages come from LanguageManager's common strings, so exceptions thrown here carry
            // localized text.
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
