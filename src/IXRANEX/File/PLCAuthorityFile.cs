/*
 * Stores a PLC access setup in an encrypted file with a fixed layout. The setup is an
 * upload-forbidden flag plus an administrator and two users, each with a password and permissions.
 * Save builds a plaintext body after a 512-byte header. EncryptFileBody_GenerateFileHead then
 * encrypts the body with a fresh key and IV, fills the header including that key and IV, and
 * stamps a CRC over everything after byte 4; FileHelper writes the result. Load reads through
 * FileHelper, and ParseFileHead_DecryptFileBody checks the CRC and identity text, decrypts, and
 * checks the body CRC before the fields are read back.
 */
using System;

namespace IXRANEX.File
{
    public static class PLCAuthorityFile
    {
        // 文件头
        private const string IdentifyName = "# ZENTATO PLC Authority File #";
        /// <summary>
        /// Encoding.Default turns the identity text into the bytes stored at header offset 32. The
        /// same conversion produces the bytes compared on load.
        /// </summary>
        public static byte[] GetIdentifyCode()
        {
            return System.Text.Encoding.Default.GetBytes(IdentifyName);
        }
        public static bool CheckIdentifyCode(byte[] idCodeToCheck)
        {
            byte[] myIdCode = GetIdentifyCode();
            // Only the first myIdCode.Length bytes are compared, so the zero padding after the
            // text in the 32-byte slot is ignored. An array shorter than the text fails at once.
            if (idCodeToCheck.Length < myIdCode.Length) return false;

            bool returnValue = true;
            int iMax = myIdCode.Length;
            for (int i = 0; i < iMax; i++)
            {
                if (myIdCode[i] != idCodeToCheck[i])
                {
                    returnValue = false;
                    break;
                }
            }
            return returnValue;
        }

        private static void EncryptFileBody_GenerateFileHead(byte[] fileBuffer, int fileLength, int fileHeadLength)
        {
            // 加密文件体
            int startAt = fileHeadLength;
            int length = fileLength - fileHeadLength;
            // The body CRC is taken over the plaintext before encryption. On load it is checked
            // against the decrypted body.
            uint body_CRC32 = MathHelper.CRC32.Calculate(fileBuffer, startAt, length);
            byte[] key = new byte[16];
            byte[] iv = new byte[16];
            // A new key and IV are drawn for every save and written into the header, so saving the
            // same setup twice gives different ciphertext.
            Common.FileCryptor.GetRadomKeyIV(key, iv);
            Common.FileCryptor.Encrypt(fileBuffer, startAt, length, cryptBuffer, 0, key, iv);
            // Encrypt writes into the shared cryptBuffer, and exactly length bytes are copied back
            // over the body, so the file length does not change.
            Array.Copy(cryptBuffer, 0, fileBuffer, startAt, length);

            // 生成文件头
            int index = 0;
            int head_CRC32_index = index;
            index += 4; // CRC32编码
            // Bytes 4 to 31 are skipped and keep whatever GetRadomNumber put there when the buffer
            // was prepared.
            index += 28; // 随机数
            byte[] theIdentifyCode = GetIdentifyCode(); // 文件头标识ID
            // The 32-byte identity slot is zeroed before the shorter identity text is copied in.
            Array.Clear(fileBuffer, index, 32);
            Array.Copy(theIdentifyCode, 0, fileBuffer, index, theIdentifyCode.Length);
            index += 32;
            byte[] fileVersion = new byte[] { 0x01, 0x00, 0x00, 0x00 };
            Array.Copy(fileVersion, 0, fileBuffer, index, fileVersion.Length);
            index += 4;
            byte[] fileTime = FileHelper.CurrentTimeData();
            Array.Copy(fileTime, 0, fileBuffer, index, fileTime.Length);
            // CurrentTimeData supplies 8 bytes, but the slot is 16 wide. The loader likewise
            // copies out 8 bytes and steps over 16.
            index += 16;
            Array.Copy(BitConverter.GetBytes(body_CRC32), 0, fileBuffer, index, 4); // 文件体的CRC32编码
            index += 4;
            index += 28; // 预留
            Array.Copy(BitConverter.GetBytes(startAt), 0, fileBuffer, index, 4); // 加密文件偏移位置
            index += 4;
            Array.Copy(BitConverter.GetBytes(length), 0, fileBuffer, index, 4); // 加密文件数据长度
            index += 4;
            Array.Copy(key, 0, fileBuffer, index, key.Length); // 加密密钥
            index += 16;
            Array.Copy(iv, 0, fileBuffer, index, iv.Length); // 加密初始向量
            index += 16;
            // The fields end at offset 156, and 356 reserved bytes bring the header to exactly
            // 512, matching fileHeadLength. The header CRC is written after this point because it
            // covers every header field from offset 4 plus the encrypted body.
            index += 356; // 预留

            // 生成CRC32编码
            Array.Copy(BitConverter.GetBytes(MathHelper.CRC32.Calculate(fileBuffer, 4, fileHeadLength + length - 4)), 0, fileBuffer, head_CRC32_index, 4);
        }

        private static void ParseFileHead_DecryptFileBody(string fileName, byte[] fileBuffer, int fileLength, int fileHeadLength)
        {
            int index = 0;
            uint head_CRC32 = BitConverter.ToUInt32(fileBuffer, index); index += 4; // CRC32编码
            // The CRC over bytes 4 to fileLength - 1 is checked before decryption, matching what
            // the writer stamped at offset 0.
            if (MathHelper.CRC32.Calculate(fileBuffer, 4, fileLength - 4) != head_CRC32)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            index += 28; // 随机数
            byte[] idCodeToCheck = new byte[32]; // 文件头标识ID
            Array.Copy(fileBuffer, index, idCodeToCheck, 0, idCodeToCheck.Length);
            index += 32;
            if (!CheckIdentifyCode(idCodeToCheck))
                throw new Exception.VMLoadFileCheckErrorException(fileName);
            byte[] fileVersion = new byte[4]; // 文件版本
            Array.Copy(fileBuffer, index, fileVersion, 0, fileVersion.Length);
            index += 4;
            byte[] fileTime = new byte[8]; // 文件时间
            Array.Copy(fileBuffer, index, fileTime, 0, fileTime.Length);
            index += 16;
            uint body_CRC32 = BitConverter.ToUInt32(fileBuffer, index); index += 4; // 文件体的CRC32编码
            index += 28; // 预留
            // The stored body offset and length are skipped. Decryption uses fileHeadLength and
            // fileLength instead.
            index += 4; // 加密文件偏移位置
            index += 4; // 加密文件数据长度
            byte[] key = new byte[16]; // 加密密钥
            byte[] iv = new byte[16]; // 加密初始向量
            Array.Copy(fileBuffer, index, key, 0, key.Length);
            index += 16;
            Array.Copy(fileBuffer, index, iv, 0, iv.Length);
            index += 16;
            index += 356; // 预留

            // 解密文件体
            int cryptStartAt = fileHeadLength;
            int cryptLength = fileLength - fileHeadLength;
            Common.FileCryptor.Decrypt(fileBuffer, cryptStartAt, cryptLength, cryptBuffer, 0, key, iv);
            Array.Copy(cryptBuffer, 0, fileBuffer, cryptStartAt, cryptLength);
            // A wrong key or IV, or a corrupted body, shows up here as a mismatch with the
            // plaintext CRC taken at save time.
            if (MathHelper.CRC32.Calculate(fileBuffer, cryptStartAt, cryptLength) != body_CRC32)
                throw new Exception.VMLoadFileCheckErrorException(fileName);
        }

        // 以下是保存和读取PLC授权的函数
        public static bool Save(string fileName, Security.PLCAuthoritySetup data)
        {
            // The generated file is 928 bytes (traced in GeneratePLCAuthoritySetupFileBuffer), so
            // 8192 leaves ample room.
            byte[] buffer = new byte[8192];
            int fileLength = GeneratePLCAuthoritySetupFileBuffer(buffer, data);
            return FileHelper.Save(fileName, buffer, fileLength);
        }
        private static int GeneratePLCAuthoritySetupFileBuffer(byte[] fileBuffer, Security.PLCAuthoritySetup data)
        {
            // The whole buffer is filled through GetRadomNumber before any field is written. Every
            // skipped or reserved gap, header bytes 4 to 31 included, keeps that content.
            IXRANEX.File.Common.FileCryptor.GetRadomNumber(fileBuffer);
            int unitSize;
            int unitCount;

            // 第一个段：段头
            int index = 0;
            int fileHeadLength = 512;
            // The table segment starts at 512 with tag 256 and size 96. A one-entry table of
            // 32-byte units follows at 544, and the entry itself sits at 576.
            index += fileHeadLength;

            // 第二个段：标记数据块表段
            Array.Copy(BitConverter.GetBytes((uint)256), 0, fileBuffer, index, 4);
            index += 4;
            Array.Copy(BitConverter.GetBytes(96), 0, fileBuffer, index, 4);
            index += 4;
            index += 24;
            // 数据块表
            unitCount = 1;
            Array.Copy(BitConverter.GetBytes(unitCount), 0, fileBuffer, index, 4);
            index += 4;
            unitSize = 32;
            Array.Copy(BitConverter.GetBytes(unitSize), 0, fileBuffer, index, 4);
            index += 4;
            index += 24;
            // 数据块1
            int dataIndex = index;
            // std is where the record starts: 576 + 1 × 32 = 608.
            int std = dataIndex + unitCount * unitSize;

            // 第三个段：分项数据段
            // 数据块1
            dataIndex = GeneratePLCAuthoritySetupFileBuffer_Record(fileBuffer, std, data);
            // The record is written first because its table entry at 576 needs the record's end
            // offset. The entry holds tag 513, record offset 608 and record length secondData -
            // 608, which comes to 320.
            int secondData = dataIndex;

            // 写数据块1
            Array.Copy(BitConverter.GetBytes((uint)513), 0, fileBuffer, index, 4);
            index += 4;
            Array.Copy(BitConverter.GetBytes(std), 0, fileBuffer, index, 4);
            index += 4;
            Array.Copy(BitConverter.GetBytes(secondData - std), 0, fileBuffer, index, 4);
            index += 4;
            index += 20;

            // 封装文件
            int fileLength = secondData;
            // With one record the file ends at 928. Bytes 512 to 927 (416 bytes) are encrypted as
            // the body.
            EncryptFileBody_GenerateFileHead(fileBuffer, fileLength, fileHeadLength);
            return fileLength;
        }
        private static int GeneratePLCAuthoritySetupFileBuffer_Record(byte[] fileBuffer, int dataIndex, Security.PLCAuthoritySetup data)
        {
            // 生成PLC授权数据段
            int unitCount = 4;
            int unitSize = 64;
            Array.Copy(BitConverter.GetBytes((uint)513), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            // The record declares its size as 64 + 64 × 4 = 320. That matches the writes that
            // follow: a 64-byte header, 4 + 60 bytes for the flag and 3 × 64 bytes for the users.
            Array.Copy(BitConverter.GetBytes(64 + unitSize * unitCount), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            dataIndex += 24;
            Array.Copy(BitConverter.GetBytes(unitCount), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(unitSize), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            dataIndex += 24;

            // 先写授权字段
            Array.Copy(BitConverter.GetBytes(data.UploadForbidden ? (uint)1 : (uint)0), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            dataIndex += 60;
            // 管理员
            Security.PLCUser user = data.GetAdministrator();
            // The users are written in a fixed order, administrator then A then B, and the parser
            // reads them back in that same order.
            dataIndex = GenerateFileBuffer_UserSetup(fileBuffer, dataIndex, user);
            // 用户A
            user = data.GetUserA();
            dataIndex = GenerateFileBuffer_UserSetup(fileBuffer, dataIndex, user);
            // 用户B
            user = data.GetUserB();
            dataIndex = GenerateFileBuffer_UserSetup(fileBuffer, dataIndex, user);

            return dataIndex;
        }
        private static int GenerateFileBuffer_UserSetup(byte[] fileBuffer, int dataIndex, Security.PLCUser user)
        {
            // Each user takes exactly 64 bytes: a 4-byte enable flag, an 8-byte password, three
            // 4-byte permission flags and 40 reserved bytes.
            Array.Copy(BitConverter.GetBytes(user.Enable ? (uint)1 : (uint)0), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            char[] pass = user.GetPassword();
            // Only the first 8 password characters are stored, each truncated to its low byte. The
            // array from GetPassword must therefore hold at least 8 entries.
            for (int i = 0; i < 8; i++) { fileBuffer[dataIndex++] = (byte)pass[i]; }
            Array.Copy(BitConverter.GetBytes(user.UploadPermitted ? (uint)1 : (uint)0), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(user.DownloadPermitted ? (uint)1 : (uint)0), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            Array.Copy(BitConverter.GetBytes(user.ModifyTimePermitted ? (uint)1 : (uint)0), 0, fileBuffer, dataIndex, 4);
            dataIndex += 4;
            dataIndex += 40;
            return dataIndex;
        }
        public static bool Load(string fileName, Security.PLCAuthoritySetup data)
        {
            byte[] buffer = new byte[8192];
            int fileLength = buffer.Length;
            // A read failure comes back as false. A failed check during parsing instead throws
            // VMLoadFileCheckErrorException out of this method.
            if (!FileHelper.Load(fileName, buffer, ref fileLength))
                return false;
            ParsePLCAuthoritySetupFileBuffer(fileName, buffer, fileLength, data);
            return true;
        }
        private static void ParsePLCAuthoritySetupFileBuffer(string fileName, byte[] fileBuffer, int fileLength, Security.PLCAuthoritySetup data)
        {
            // 数据是否已加密，若是则进行解密
            int fileHeadLength = 512;
            // Decryption happens in place, so every read below sees plaintext.
            ParseFileHead_DecryptFileBody(fileName, fileBuffer, fileLength, fileHeadLength);

            // 第一个段：段头
            int dataIndex = 0;
            // firstSegHead
            dataIndex += fileHeadLength;

            // 第二个段：标记数据块表段
            // tagTableSegHead
            BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            // tageTableDataBlockHeadSize
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 24;
            // 数据块表
            // tageTableDataBlockHead
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            // tageTableDataBlockSize
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 24;
            // 数据块1
            BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            // After these reads dataIndex is 608, the record offset the writer always uses. The
            // offset stored in the table entry is not consulted.
            dataIndex += 20;

            // 第三个段：分项数据段
            dataIndex = ParsePLCAuthoritySetupFileBuffer_Record(fileBuffer, dataIndex, data);
        }
        private static int ParsePLCAuthoritySetupFileBuffer_Record(byte[] fileBuffer, int dataIndex, Security.PLCAuthoritySetup data)
        {
            // 标记头
            BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 24;
            // 数据块头
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            BitConverter.ToInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += 24;
            // 实数据段
            uint temp = BitConverter.ToUInt32(fileBuffer, dataIndex);
            // Only a stored value of exactly 1 means true; any other value reads as false. The
            // user flags follow the same rule.
            data.UploadForbidden = temp == 1 ? true : false;
            dataIndex += 4;
            dataIndex += 60;
            // 管理员
            Security.PLCUser administrator = data.GetAdministrator();
            dataIndex = ParseFileBuffer_UserSetup(fileBuffer, dataIndex, administrator);
            // 用户A
            Security.PLCUser user = data.GetUserA();
            dataIndex = ParseFileBuffer_UserSetup(fileBuffer, dataIndex, user);
            // 用户B
            user = data.GetUserB();
            dataIndex = ParseFileBuffer_UserSetup(fileBuffer, dataIndex, user);
            // 密码启用标记沿用管理员的启用标记
            data.EnablePassword = administrator.Enable;
            return dataIndex;
        }
        private static int ParseFileBuffer_UserSetup(byte[] fileBuffer, int dataIndex, Security.PLCUser user)
        {
            uint enable = BitConverter.ToUInt32(fileBuffer, dataIndex); user.Enable = enable == 1 ? true : false;
            dataIndex += 4;
            // The 8 bytes are written into the array that GetPassword returns, each byte widened
            // back to a char.
            char[] pass = user.GetPassword();
            for (int i = 0; i < 8; i++) { pass[i] = (char)fileBuffer[dataIndex++]; }
            uint upload = BitConverter.ToUInt32(fileBuffer, dataIndex); user.UploadPermitted = upload == 1 ? true : false;
            dataIndex += 4;
            uint download = BitConverter.ToUInt32(fileBuffer, dataIndex); user.DownloadPermitted = download == 1 ? true : false;
            dataIndex += 4;
            uint modify = BitConverter.ToUInt32(fileBuffer, dataIndex); user.ModifyTimePermitted = modify == 1 ? true : false;
            dataIndex += 4;
            dataIndex += 40;
            return dataIndex;
        }

        /// <summary>
        /// Scratch output for both encryption and decryption, shared by every call. The body must
        /// fit in its 1 MB.
        /// </summary>
        static byte[] cryptBuffer = new byte[1024 * 1024];
    }
}
