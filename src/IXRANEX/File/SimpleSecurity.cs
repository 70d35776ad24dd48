/*
 * Saves and loads authority flags and passwords as a 512-byte header followed by an encrypted
 * body. Saving fills a buffer with random bytes and lays out the body: calibration info, a record
 * directory and the 128-byte authority record. It then takes the body CRC32, encrypts the body
 * with a new random key and IV, and writes the header last, whose leading CRC32 covers everything
 * after it. Loading runs these steps backwards: file CRC, identify code, decryption with the key
 * and IV stored in the header, body CRC, then the record found through the directory offset.
 */
using System;
using System.Text;
using IXRANEX.Exception;
using IXRANEX.MathHelper;
using IXRANEX.File.Common;
using IXRANEX.Security;
using IXRANEX.File;

namespace IXRANEX.File
{
    public static class SimpleSecurity
    {
        /// <summary>
        /// 1 MB scratch space for cipher output, shared by save and load. Each copies its result
        /// back into the file buffer right after the transform, so nothing left in it is used
        /// later.
        /// </summary>
        private static Byte[] cryptBuffer = new Byte[1 << 20];

        private const string IdentifyName = "# ZENTATO Security File #";

        public static Byte[] GetIdentifyCode()
        {
            return Encoding.Default.GetBytes(IdentifyName);
        }

        /// <summary>
        /// Compares only the first identifyCode.Length bytes, so extra bytes in idCodeToCheck, such
        /// as the zero fill of the 32-byte header field, are ignored. A shorter array fails at
        /// once.
        /// </summary>
        public static Boolean CheckIdentifyCode(Byte[] idCodeToCheck)
        {
            Byte[] identifyCode = GetIdentifyCode();

            if (idCodeToCheck.Length < identifyCode.Length)
            {
                return false;
            }

            Boolean ret = true;
            for (Int32 i = identifyCode.Length, x = 0; x < i; x++)
            {
                if (identifyCode[x] != idCodeToCheck[x])
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds the file image in a new 512 KB buffer and saves only its first length bytes, 768
        /// with the current layout. The result of FileHelper.Save is passed through unchanged.
        /// </summary>
        public static Boolean SaveSecurityFile(String fileName, SimpleAuthority authorityObject)
        {
            Byte[] fileBuffer = new Byte[512 << 10];

            Int32 length = GenerateSecurityFileBuffer(fileBuffer, authorityObject);

            return FileHelper.Save(fileName, fileBuffer, length);
        }

        /// <summary>
        /// length goes in as the buffer capacity and is then used as the valid data length for
        /// parsing. A false from FileHelper.Load returns false, but a failed check during parsing
        /// surfaces as VMLoadFileCheckErrorException, since this method otherwise returns true.
        /// </summary>
        public static Boolean LoadSecurityFile(String fileName, SimpleAuthority authorityObject)
        {
            Byte[] fileBuffer = new Byte[512 << 10];

            Int32 length = fileBuffer.Length;

            Boolean success = FileHelper.Load(fileName, fileBuffer, ref length);

            if (success == false)
            {
                return false;
            }

            ParseSecurityFileBuffer(fileName, fileBuffer, length, authorityObject);

            return true;

        }

        #region 组帧/解帧算法

        /// <summary>
        /// 从安全对象里, 产生安全文件的二进制数据。
        /// 文件头512字节, 之后是校准记录区、记录目录区和权限记录区
        /// </summary>
        /// <param name="fileBuffer">二进制文件缓冲区</param>
        /// <param name="authorityObject">权限对象</param>
        /// <returns>二进制文件缓冲区里有效的数据长度</returns>
        private static Int32 GenerateSecurityFileBuffer(
            Byte[] fileBuffer,
            SimpleAuthority authorityObject
            )
        {
            // Layout traced with the current constants: header 0..511, calibration info 512..543,
            // directory info 544..575, two directory entries 576..639, and the authority record
            // 640..767. The method therefore returns 768 and encrypts 256 bytes.
            Int32 index = 0;

            // 填充随机数
            FileCryptor.GetRadomNumber(fileBuffer);

            // index 移到文件头尾部,512字节
            Int32 headLength = 512;
            
            index += headLength;


            // 校准记录数量及大小等信息,32字节
            //  头尾的随机数据后面马上是校准记录区的第一项 - 记录个数
            Array.Copy(BitConverter.GetBytes((UInt32)Convert.ToUInt32(256)), 0, fileBuffer, index, 4);
            index += 4;

            // 头尾的随机数据后面马上是校准记录区的第二项 - 每个校准记录的大小
            Array.Copy(BitConverter.GetBytes((UInt32)Convert.ToUInt32(128)), 0, fileBuffer, index, 4);
            index += 4;

            // index 移到未知数据区, 24字节
            index += 4 + 20; // 暂时未使用


            // 记录目录区: 目录项个数
            Int32 authorityCount = 2;
            Array.Copy(BitConverter.GetBytes(authorityCount), 0, fileBuffer, index, 4);
            index += 4;

            // 每个目录项的大小
            Int32 directorySize = 32;
            Array.Copy(BitConverter.GetBytes(directorySize), 0, fileBuffer, index, 4);
            index += 4;

            // index 移到未知数据区, 24字节
            index += 4 + 20; // 暂时未使用

            // 先别管记录目录区的内容...
            Int32 dataIndex1 = index;


            // 然后是记录区的内容
            Int32 recordIndex = index + authorityCount * directorySize;     // 先后关系不可换, 以记录区起始的index为准

            // recordIndex = 576 + 2 * 32 = 640, and dataIndex2 comes back as 640 + 128 = 768. Only
            // the first of the two reserved directory entries is written below; the second keeps
            // its random bytes.
            Int32 dataIndex2 = GenerateAuthorityRecord(
                    fileBuffer, 
                    recordIndex, 
                    authorityObject);
            

            // 存入记录目录区
            {
                // 权限记录号:1
                Array.Copy(BitConverter.GetBytes((UInt32)0x101), 0, fileBuffer, dataIndex1, 4);
                dataIndex1 += 4;

                // 权限记录区偏移位置
                Array.Copy(BitConverter.GetBytes(recordIndex), 0, fileBuffer, dataIndex1, 4);
                // The offset is absolute within the file (640 here). ParseSecurityFileBuffer reads
                // it from this exact place, offset 580, to find the record.
                dataIndex1 += 4;
                // 权限记录区长度
                Array.Copy(BitConverter.GetBytes((Int32)(dataIndex2 - recordIndex)), 0, fileBuffer, dataIndex1, 4);
                // Record length is 768 - 640 = 128.
                dataIndex1 += 4;
                // 为以后扩展, 目录区后边定义20byte的空区
                dataIndex1 += 4 + 16;
            }

            // 定义加密使用的长度
            Int32 sizeEncrypt = dataIndex2;
            // 文件头之后的数据全部加密, 这是加密数据长度及加密的开始位置
            Int32 offsetEncrypt = headLength;
            // lengthEncrypt = 768 - 512 = 256, a whole number of 16-byte blocks, as the block-wise
            // Encrypt needs.
            Int32 lengthEncrypt = sizeEncrypt - headLength;

            // 计算文件体（未加密）的crc32
            UInt32 crc32 = CRC32.Calculate(
                fileBuffer,
                offsetEncrypt,
                lengthEncrypt
                );
            

            // 保存前要加密数据，加密使用随机key+随机iv
            Byte[] cryptKey = new Byte[16];
            Byte[] cryptIV  = new Byte[16];

            // The return value is ignored; both arrays are 16 bytes, so the fill always happens. A
            // new pair on each save means two saves of the same data give different bytes on disk.
            FileCryptor.GetRadomKeyIV(cryptKey, cryptIV);

            FileCryptor.Encrypt(
                fileBuffer,
                offsetEncrypt,
                lengthEncrypt,
                cryptBuffer,
                0,
                cryptKey,
                cryptIV
            );

            // The ciphertext overwrites the plaintext body. This must happen before
            // GenerateFileHead, whose leading CRC32 is taken over the encrypted body.
            Array.Copy(cryptBuffer, 0, fileBuffer, offsetEncrypt, lengthEncrypt);
            
            // 产生文件头
            GenerateFileHead(
                fileBuffer,
                cryptKey,
                cryptIV,
                crc32,
                offsetEncrypt,
                lengthEncrypt
                );

            

            return dataIndex2;
        }

        /// <summary>
        /// 解析二进制缓冲区中的数据, 读出权限记录
        /// </summary>
        /// <param name="fileBuffer">二进制文件缓冲区</param>
        /// <param name="fileLength">二进制文件缓冲区中有效的数据长度</param>
        private static void ParseSecurityFileBuffer(
            String fileName, 
            Byte[] fileBuffer, 
            Int32 fileLength,
            SimpleAuthority authorityObject)
        {
            // Header fields are read at fixed offsets that must match GenerateFileHead: CRC 0,
            // identify code 32, version 64, time 68, body CRC 84, body offset 116, length 120, key
            // 124 and IV 140. The header ends at 512.
            Int32 dataIndex = 0;

            Int32 headLength = 512;


            // ✔ index移动到文件头linecrc32（4bytes）
            UInt32 fileCrc32 = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;


            // ✔ 对文件头下文件剩余的部分计算crc32，与文件头下文件crc32记录值做比较
            UInt32 crc32 = CRC32.Calculate(fileBuffer, 4, fileLength - 4);

            // Checked on the raw, still encrypted bytes 4..fileLength-1, the same span
            // GenerateFileHead covered, so a change to the header or the ciphertext is caught
            // before decryption.
            if (crc32 != fileCrc32)
            {
                // 1-验证文件头记录的文件CRC32(4bytes)
                throw new VMLoadFileCheckErrorException(fileName);
            }


            // ✔ index移动到identify code（32 bytes）
            dataIndex += 28; // 2-跳过文件头除identify code外所有数据   


            // ✔ 与identify code（32 bytes）比较
            Byte[] idCode = new Byte[32];

            Array.Copy(fileBuffer, dataIndex, idCode, 0, idCode.Length);

            dataIndex += 32;// 3-验证identify code

            if (CheckIdentifyCode(idCode) == false)
            {
                throw new VMLoadFileCheckErrorException(fileName);
            }


            // ✔ index移动到版本号（4bytes）
            Byte[] versionCode = new Byte[4];
            Array.Copy(fileBuffer, dataIndex, versionCode, 0, versionCode.Length);
            dataIndex += 4;// 4-读取文件的version code

            // ✔ index移动到保存时间（8bytes）
            Byte[] saveTime = new Byte[4 * 2];
            Array.Copy(fileBuffer, dataIndex, saveTime, 0, saveTime.Length);
            // Only 8 bytes are copied, but the field is 16 bytes wide, matching the 16-byte step
            // in GenerateFileHead.
            dataIndex += 16;// 5-读取文件的SaveTime，只用于文件信息显示目的

            // ✔ body crc32
            UInt32 bodyCrc32 = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4; // 6-读取含文件头的body CRC32并保存起来

            // Skips 28 reserved bytes to reach 116. The stored offset and length at 116 and 120
            // are stepped over, because the body is taken as everything after the 512-byte header.
            dataIndex += 28; // 7-跳过body区除body-Offest与body-Length外所有数据       


            // ✔ body offest
            dataIndex += 4; // 8-跳过body区Offset

            // ✔ body length
            dataIndex += 4;// 9-跳过body区Length
            
            
            
            // ✔ body key and body iv
            Byte[] cryptKey = new Byte[16];
            Byte[] cryptIV  = new Byte[16];

            Array.Copy(fileBuffer, dataIndex, cryptKey, 0, cryptKey.Length);
            dataIndex += 16;

            Array.Copy(fileBuffer, dataIndex, cryptIV, 0, cryptIV.Length);
            dataIndex += 16; // 10-读取含文件头的body区key-iv并保存起来


            // 124 + 16 + 16 + 356 = 512, so dataIndex now sits at the body start, where the
            // directory walk below continues.
            dataIndex += 356; // 11-跳过ct-fixed区data area       

            // ✔ body区是文件头之后的全部数据
            Int32 bodyOffset = headLength;
            // Taken from the file length rather than the stored length field; for a 768-byte file
            // this is 256.
            Int32 bodyLength = fileLength - headLength;

            // ✔ 对body区数据进行解密运算
            FileCryptor.Decrypt(
                fileBuffer,
                bodyOffset,
                bodyLength,
                cryptBuffer,
                0,
                cryptKey,
                cryptIV
            );
            // The plaintext overwrites the ciphertext in place. A wrong key or IV gives no error
            // here and is caught only by the body CRC below.
            Array.Copy(cryptBuffer, 0, fileBuffer, bodyOffset, bodyLength);

            // ✔ 对body区解密结果计算出crc
            UInt32 calculatedCrc32 = CRC32.Calculate(
                fileBuffer,
                bodyOffset,
                bodyLength
                );

            // Compared with the CRC that GenerateSecurityFileBuffer took before encrypting, so a
            // match means decryption reproduced the original body.
            if (calculatedCrc32 != bodyCrc32)
            {
                // 12-验证body区crc
                throw new VMLoadFileCheckErrorException(fileName);
            }


            // ✔ index移动到body区内容部分
            // 13-跳过校准记录数量

            dataIndex += 4;

            // 14-跳过校准记录大小

            dataIndex += 4;

            // 512 + 4 + 4 + 24 = 544, the start of the directory info.
            dataIndex += 24;


            // 15-跳过目录项个数
            dataIndex += 4;

            // 目录项大小
            dataIndex += 4;

            // 16-跳过一个24byte的空区
            dataIndex += 24;


            // 权限记录号

            dataIndex += 4;

            // 权限记录

            Int32 authorityOffset = BitConverter.ToInt32(fileBuffer, dataIndex);

            // Skipping the entry count, entry size, 24 reserved bytes and the record number lands
            // on 580, where the first entry's offset (640) is read. Neither the record number nor
            // the second entry is looked at.
            ParseAuthorityRecord(
                fileBuffer,
                authorityOffset,
                authorityObject
            );


        }

        /// <summary>
        /// 产生权限记录 - 128 byte: 全局标志, 管理员, 用户一, 用户二
        /// </summary>
        /// <param name="fileBuffer">二进制缓冲区</param>
        /// <param name="dataIndex">开始地址</param>
        /// <param name="authorityObject">权限对象</param>
        private static Int32 GenerateAuthorityRecord(
            Byte[] fileBuffer, 
            Int32 dataIndex,  
            SimpleAuthority authorityObject
            )
        {
            //写入权限 & 上传功能禁用标志
            Array.Copy(new[] {
                   authorityObject.EnableAuthority ? (Byte)1 : (Byte)0, 
                   authorityObject.UploadForbidden ? (Byte)1 : (Byte)0
                }, 0, fileBuffer, dataIndex, 2);
            dataIndex += 2;
            // The 30 pad bytes are skipped, not written, so they keep the random fill from
            // GenerateSecurityFileBuffer; each pad below works the same way.
            dataIndex += 30;

            //写入管理员账户信息
            fileBuffer[dataIndex] = authorityObject.AdminAuthority.EnableUser ? (Byte)1 : (Byte)0;
            dataIndex += 1;

            // A password is stored only when it has exactly 8 characters; otherwise the field
            // stays 8 zero bytes. If encoding gives more than 8 bytes, only the first 8 are
            // copied.
            Byte[] id = new Byte[8];
            if (authorityObject.AdminAuthority.Passwd.Length == 8)
            {
                id = Encoding.Default.GetBytes(authorityObject.AdminAuthority.Passwd);
            }
            Array.Copy(id, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;
            dataIndex += 23;


            //写入用户一账户信息
            fileBuffer[dataIndex] = authorityObject.User1Authority.EnableUser ? (Byte)1 : (Byte)0;
            dataIndex += 1;

            // Same 8-character rule as the admin password.
            Byte[] pw1 = new Byte[8];
            if (authorityObject.User1Authority.Passwd.Length == 8)
            {
                pw1 = Encoding.Default.GetBytes(authorityObject.User1Authority.Passwd);
            }
            Array.Copy(pw1, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;


            // Nine access flags in fixed order. ParseAuthorityRecord reads them back by index 0..8
            // in the same order, so both lists must change together.
            Array.Copy(new[] {
                   authorityObject.User1Authority.OpenProjectAccess ? (Byte)1 : (Byte)0, 
                   authorityObject.User1Authority.UploadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.DownloadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.ProgramReadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.ProgramWriteAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.ElemReadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.ElemWriteAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.ModifySysTimeAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User1Authority.ModifyPLCAuthority ? (Byte)1 : (Byte)0,
                }, 0, fileBuffer, dataIndex, 9);
            dataIndex += 9;
            dataIndex += 14;


            //写入用户二账户信息
            fileBuffer[dataIndex] = authorityObject.User2Authority.EnableUser ? (Byte)1 : (Byte)0;
            dataIndex += 1;

            // Same 8-character rule as the admin password.
            Byte[] pw2 = new Byte[8];
            if (authorityObject.User2Authority.Passwd.Length == 8)
            {
                pw2 = Encoding.Default.GetBytes(authorityObject.User2Authority.Passwd);
            }
            Array.Copy(pw2, 0, fileBuffer, dataIndex, 8);
            dataIndex += 8;


            Array.Copy(new[] {
                   authorityObject.User2Authority.OpenProjectAccess ? (Byte)1 : (Byte)0, 
                   authorityObject.User2Authority.UploadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.DownloadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.ProgramReadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.ProgramWriteAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.ElemReadAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.ElemWriteAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.ModifySysTimeAccess ? (Byte)1 : (Byte)0,
                   authorityObject.User2Authority.ModifyPLCAuthority ? (Byte)1 : (Byte)0,
                }, 0, fileBuffer, dataIndex, 9);
            dataIndex += 9;
            // dataIndex is now the start + 128, the value returned.
            dataIndex += 14;

            /* 总共 128byte
             * enable 1
             * load   1
             * pad    30           = 32
             * 
             * ADMIN
             * enable 1
             * passw  8
             * pad    23           = 32
             * 
             * USER1
             * enable 1
             * passw  8
             * opj    1 
             * upl    1 
             * dwn    1 
             * prg1   1 
             * prg2   1 
             * ele1   1 
             * ele2   1 
             * modr   1 
             * plc    1
             * pad    14           = 32
             * 
             * USER2
             * enable 1
             * passw  8
             * opj    1 
             * upl    1 
             * dwn    1 
             * prg1   1 
             * prg2   1 
             * ele1   1 
             * ele2   1 
             * modr   1 
             * plc    1
             * pad    14           = 32
             * 
             */

            return dataIndex;
        }


        /// <summary>
        /// 解析权限记录
        /// </summary>
        /// <param name="fileBuffer">二进制缓冲区</param>
        /// <param name="dataIndex">开始地址</param>
        /// <param name="authorityObject">权限对象</param>
        private static Int32 ParseAuthorityRecord(
            Byte[] fileBuffer, 
            Int32 dataIndex,
            SimpleAuthority authorityObject)
        {
            // 读取权限 & 上传功能禁用标志
            authorityObject.EnableAuthority = ((fileBuffer[dataIndex] << 0) & 0x00FF) == 1;
            // The flag just read is true only for the byte value 1. The shift by 0 and the 0x00FF
            // mask leave the byte unchanged, so 0, 2 or a random value all read false; the same
            // holds for each flag below.
            dataIndex += 1;

            authorityObject.UploadForbidden = ((fileBuffer[dataIndex] << 0) & 0x00FF) == 1;
            dataIndex += 1;

            dataIndex += 30;


            // 读取管理员账户记录
            authorityObject.AdminAuthority.EnableUser = ((fileBuffer[dataIndex] << 0) & 0x00FF) == 1;
            dataIndex += 1;

            Byte[] id1 = new Byte[8];
            Array.Copy(fileBuffer, dataIndex, id1, 0, 8);
            // Decodes all 8 bytes, so a password saved as zeros comes back as eight NUL
            // characters, not an empty string. Passwd and ConfirmPasswd both get this value.
            String adpwd = Encoding.Default.GetString(fileBuffer, dataIndex, 8);
            authorityObject.AdminAuthority.Passwd = adpwd;
            authorityObject.AdminAuthority.ConfirmPasswd = adpwd;
            dataIndex += 8;
            dataIndex += 23;


            // 读取用户一账户记录
            authorityObject.User1Authority.EnableUser = ((fileBuffer[dataIndex] << 0) & 0x00FF) == 1;
            dataIndex += 1;

            String pwd1 = Encoding.Default.GetString(fileBuffer, dataIndex, 8);
            authorityObject.User1Authority.Passwd = pwd1;
            authorityObject.User1Authority.ConfirmPasswd = pwd1;

            dataIndex += 8;
            
            Byte[] access1 = new Byte[9];
            // Indexes 0..8 follow the order in which GenerateAuthorityRecord wrote the flags.
            Array.Copy(fileBuffer, dataIndex, access1, 0, 9);
            authorityObject.User1Authority.OpenProjectAccess = ((access1[0] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.UploadAccess = ((access1[1] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.DownloadAccess = ((access1[2] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.ProgramReadAccess = ((access1[3] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.ProgramWriteAccess = ((access1[4] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.ElemReadAccess = ((access1[5] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.ElemWriteAccess = ((access1[6] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.ModifySysTimeAccess = ((access1[7] << 0) & 0x00FF) == 1;
            authorityObject.User1Authority.ModifyPLCAuthority = ((access1[8] << 0) & 0x00FF) == 1;
            dataIndex += 9;
            dataIndex += 14;


            // 读取用户二账户记录
            authorityObject.User2Authority.EnableUser = ((fileBuffer[dataIndex] << 0) & 0x00FF) == 1;
            dataIndex += 1;

            String pwd2 = Encoding.Default.GetString(fileBuffer, dataIndex, 8);
            authorityObject.User2Authority.Passwd = pwd2;
            authorityObject.User2Authority.ConfirmPasswd = pwd2;
            dataIndex += 8;

            Byte[] access2 = new Byte[9];
            Array.Copy(fileBuffer, dataIndex, access2, 0, 9);
            authorityObject.User2Authority.OpenProjectAccess = ((access2[0] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.UploadAccess = ((access2[1] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.DownloadAccess = ((access2[2] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.ProgramReadAccess = ((access2[3] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.ProgramWriteAccess = ((access2[4] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.ElemReadAccess = ((access2[5] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.ElemWriteAccess = ((access2[6] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.ModifySysTimeAccess = ((access2[7] << 0) & 0x00FF) == 1;
            authorityObject.User2Authority.ModifyPLCAuthority = ((access2[8] << 0) & 0x00FF) == 1;
            dataIndex += 9;
            dataIndex += 14;


            // Returns the start + 128, mirroring GenerateAuthorityRecord.
            return dataIndex;
        }

        #endregion

        #region 文件头生成/解析

        /// <summary>
        /// Writes the 512-byte header in place and must run after the body is encrypted. Fields:
        /// reserved 4..31, identify code 32..63, version 64..67, save time 68..83, body CRC 84..87,
        /// reserved 88..115, body offset 116, body length 120, key 124..139, IV 140..155 and
        /// reserved 156..511. Its last step stores at offset 0 a CRC32 over everything that
        /// follows.
        /// </summary>
        private static void GenerateFileHead(
            Byte[] fileBuffer,
            Byte[] cryptKey,
            Byte[] cryptIV,
            UInt32 fileBodyCrc32,
            Int32 fileBodyOffset,
            Int32 fileBodyLength)
        {
            Int32 dataIndex = 0;

            Int32 crc32Index = dataIndex;

            dataIndex += 4;

            // skip reserved area
            dataIndex += 28;


            Byte[] identifyCode = SimpleSecurity.GetIdentifyCode();

            // Zeroes the 32-byte field first, because the buffer holds random bytes and the
            // identify code may be shorter than 32. CheckIdentifyCode reads only the prefix.
            Array.Clear(fileBuffer, dataIndex, 32);

            Array.Copy(
                identifyCode,
                0,
                fileBuffer,
                dataIndex,
                identifyCode.Length);
            dataIndex += 32;


            Byte[] versionCode = new Byte[] { 
                1, 0, 0, 0
            };

            // ParseSecurityFileBuffer reads these version bytes back at offset 64.
            Array.Copy(versionCode, 0, fileBuffer, dataIndex, versionCode.Length);

            dataIndex += 4;

            Byte[] currTimeData = FileHelper.CurrentTimeData();

            Array.Copy(currTimeData, 0, fileBuffer, dataIndex, currTimeData.Length);

            // Steps a fixed 16 bytes whatever the length of the time data, so the later offsets
            // stay fixed.
            dataIndex += 16;

            Byte[] crc32Data = BitConverter.GetBytes(fileBodyCrc32);

            Array.Copy(crc32Data, 0, fileBuffer, dataIndex, crc32Data.Length);

            dataIndex += 4;

            // Reserved bytes 88..115 keep their random fill.
            dataIndex += 28;

            Byte[] bodyOffest = BitConverter.GetBytes(fileBodyOffset);

            Array.Copy(bodyOffest, 0, fileBuffer, dataIndex, bodyOffest.Length);

            dataIndex += 4;


            Byte[] bodyLength = BitConverter.GetBytes(fileBodyLength);

            Array.Copy(bodyLength, 0, fileBuffer, dataIndex, bodyLength.Length);

            dataIndex += 4;


            Array.Copy(cryptKey, 0, fileBuffer, dataIndex, cryptKey.Length);

            dataIndex += 16;

            Array.Copy(cryptIV, 0, fileBuffer, dataIndex, cryptIV.Length);

            dataIndex += 16;

            // 156 + 356 = 512, the end of the header.
            dataIndex += 356;

            Int32 headLength = 512;

            // Must come after every other header write, because the CRC covers them; with a
            // 256-byte body it spans bytes 4..767, the same span the loader checks.
            Array.Copy(
                BitConverter.GetBytes(
                    CRC32.Calculate(fileBuffer, 4, headLength + fileBodyLength - 4)
                    ),
                0,
                fileBuffer,
                crc32Index,
                4);
            
        }

        #endregion
    }
}
