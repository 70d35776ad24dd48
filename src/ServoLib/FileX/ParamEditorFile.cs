/*
 * Reads and writes the .ped parameter file in a new and a legacy layout. Save builds the whole
 * file in one 1 MiB buffer: a 1024-byte plaintext header, an index of four 32-byte entries, and
 * four blocks (drive and axis identity, vendor parameter values, custom parameter definitions,
 * custom parameter values). It takes a CRC32 over bytes 4 onward, encrypts everything after the
 * header, then stores the CRC in bytes 0..3. Load checks ID, size, version and CRC, then
 * re-initializes the ParamEditorDataX from the stored drive identity. Load_CheckLegacy picks the
 * format, and Load_Legacy parses the older one. Public methods rethrow any failure as one
 * file-fail exception.
 */
using System;
using System.Text;
using System.IO;
using VME = IXRANEX.Exception;
using SrvLib = ServoLib;
using SrvFile = ServoLib.File;

namespace ServoLib.FileX
{
    // 新的文件格式
    // Lorvebex 1000 系列参数文件
    public class ParamEditorFile
    {
        // 文件头
        // 将 Lorvebex 软件版本号也写入文件中
        static byte[] theLorvebexVersion = new byte[] { 1, 9, 9, 0 };
        // 参数保存成文件格式的版本式样
        static byte[] theFileVersion = new byte[] { 1, 0, 0, 1 };

        /// <summary>
        /// Written into the 16-byte app-name slot at header offset 72, zero-padded; Load reads that
        /// slot back without comparing it.
        /// </summary>
        const string theAppName = "lorvebex";                        // 文件标识字符串
        const string theFileExtension = ".ped";                    // 文件完整文件名扩展名
        /// <summary>
        /// ASCII ID written at header offset 32 inside a zero-cleared 32-byte slot. MatchFileID
        /// compares only as many bytes as this string has, so the padding behind it is never
        /// checked. The same 32 bytes are what ServoFileHelper.CheckIdentifyCode tests for legacy
        /// files, which is how the two formats are told apart.
        /// </summary>
        const string theFileID = "# Lorvebex Parameters File #";   // 文件标识字符串，这是老版的（适用于未加密和加密的文件）

        /// <summary>
        /// Sets both the capacity Save can build into and the largest file any Load accepts; files
        /// under 512 bytes are refused too. A saved file takes 2496 + 32·V + 1056·C bytes for V
        /// vendor and C custom parameters, so V = 100 and C = 2 give 7808 bytes, and a file larger
        /// than 1048576 bytes cannot be built in this buffer.
        /// </summary>
        const int theBufferSize = 1048576;         // 文件读写使用的内存缓冲区大小, 1024 KByte

        // 读写文件块的类型
        const uint FileBlockType_DriveInfo = 0x00001100;
        /// <summary>
        /// Each block type code appears twice in a saved file: in its 32-byte index entry and again
        /// as the first 4 bytes of the block itself. Load dispatches on the index value, then
        /// rejects a block whose own leading code differs.
        /// </summary>
        const uint FileBlockType_VendorParametersData = 0x00001101;
        const uint FileBlockType_CustomParametersInfo = 0x00001102;
        const uint FileBlockType_CustomParametersData = 0x00001103;

        // 将标识字符串写进文件头（适用于新版文件的处理）
        static void GetFileID(byte[] buffer)
        {
            // Copies the ASCII ID to the start of buffer and leaves the rest of buffer untouched;
            // buffer must hold at least the ID's bytes, otherwise Array.Copy throws.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(theFileID);
            if (data.Length > data.Length)
            {
                return;
            }
            Array.Copy(data, buffer, data.Length);
        }

        // 比较文件头的标识字符串是否合法（适用于新版文件的处理）
        static bool MatchFileID(byte[] fileID_ToCheck)
        {
            // Re-encodes the ID on each call and compares byte by byte. An input shorter than the
            // ID is rejected outright. A longer input matches as soon as its leading bytes agree,
            // so the 32-byte slot the loaders pass in matches whatever follows the ID.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(theFileID);
            if (fileID_ToCheck.Length < data.Length)
            {
                return false;
            }

            bool ret = true;
            for (int i = 0; i < data.Length; ++i)
            {
                if (data[i] != fileID_ToCheck[i])
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        } // end of MatchFileID

        // 比较文件头的标识字符串是否合法（适用于老版文件的处理）
        static bool MatchFileID_Legacy(byte[] fileID_ToCheck)
        {
            // Legacy recognition rests entirely on ServoFileHelper.CheckIdentifyCode, applied to
            // the same 32 bytes from offset 32.
            return SrvFile.ServoFileHelper.CheckIdentifyCode(fileID_ToCheck);
        } // end of MatchFileID_Legacy

        // 返回文件完整文件名的扩展名字符串
        public static string GetFileExtension()
        {
            return theFileExtension;
        } // end of GetFileExtension

        // 检查文件完整文件名的扩展名是否正确
        public static bool IsLegalFile(string fileFullName)
        {
            // Null or empty names are rejected before Path.GetExtension is reached.
            if (string.IsNullOrEmpty(fileFullName))
            {
                return false;
            }

            string strFileExtension = Path.GetExtension(fileFullName);

            // Path.GetExtension keeps the leading dot and string.Equals is ordinal, so "a.ped"
            // passes while "a.PED" and "a.ped.bak" do not. Only the name is examined, not the
            // file's content or whether it exists.
            return string.Equals(strFileExtension, theFileExtension);
        } // end of IsLegalFile

        #region Saving Method

        /*
         * 保存数据到参数文件
        *   当文件已存在时，会先使用原文件备份
        */
        public static void Save(string fileFullName,
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Proj,
            SrvLib.Data.AxisInfo axisInfo_Proj, SrvLib.DataX.ParamEditorDataX data_Proj)
        {
            FileStream fileStream = null;
            BinaryWriter binWriter = null;
            try
            {
                // 如果文件命名中的路径不存在，则先创建新的路径 
                string dirName = Path.GetDirectoryName(fileFullName);
                // A bare file name gives an empty directory name. Directory.Exists returns false
                // for it and Directory.CreateDirectory throws, which surfaces as
                // VMSaveParametersFileFailException.
                if (!Directory.Exists(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }

                // 避免文件中的旧内容被非完全重写时，遗留下没用的信息
                // 已存在的先备份再删除掉
                if (System.IO.File.Exists(fileFullName))
                {
                    // The existing file is copied to name + ".bak", replacing any older backup,
                    // and then deleted. This lets FileMode.CreateNew below succeed and leaves no
                    // old bytes past the new length. The buffer is built only after this step, so
                    // an exception while building leaves just the .bak copy on disk.
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    System.IO.File.Delete(fileFullName);
                }

                // 创建文件内容
                FileBuffer fileBuffer = new FileBuffer(theBufferSize);
                // The complete file image, with CRC and encryption, is produced in memory before
                // the file is opened, so the stream receives a single write of DataByteSize bytes.
                Save_CreateFileBuffer(fileBuffer, drvInfo_Proj, axisInfo_Proj, data_Proj);

                // 打开写入文件
                fileStream = new FileStream(fileFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                binWriter = new BinaryWriter(fileStream);

                // 写入文件
                binWriter.Write(fileBuffer.Data, 0, fileBuffer.DataByteSize);
                binWriter.Close();
                fileStream.Close();
            }
            catch (Exception e)
            {
                // The writer and stream are closed here as well because the try has no finally
                // block; they are still null when the failure came before the stream was opened.
                if (binWriter != null) { binWriter.Close(); }
                if (fileStream != null) { fileStream.Close(); }

                // Every exception, including ones from the data objects, becomes
                // VMSaveParametersFileFailException. A VMException contributes its VMMessage
                // instead of the plain Message, so the caller sees the inner reason.
                string reason = e.Message;
                IXRANEX.Exception.VMException vme = e as IXRANEX.Exception.VMException;
                if (vme != null)
                {
                    reason = vme.VMMessage;
                }

                throw new VME.VMSaveParametersFileFailException(reason);
            }

        } // end of Save

        // 建立将要写入的文件内容
        private static void Save_CreateFileBuffer(FileBuffer fileBuffer,
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Proj,
            SrvLib.Data.AxisInfo axisInfo_Proj, SrvLib.DataX.ParamEditorDataX data_Proj)
        {
            int idx = 0, idx_CryptBegin, idx_CryptEnd, idx_FileSize;

            byte[] buffer = fileBuffer.Data;
            // FileCryptor.FillRadomNumber pre-fills the whole buffer, so every reserved or skipped
            // byte in the header, index and blocks keeps whatever it placed there. Only fields
            // that are explicitly cleared (ID, app name, date, custom strings) are zeroed.
            FileCryptor.FillRadomNumber(buffer);

            // 填写文件头部
            idx = 0;
            // The header always ends at 1024. That makes idx_CryptBegin 1024: it is the start of
            // the encrypted region and the value later stored at offsets 8 and 416.
            idx = Save_CreateFileHead(buffer, idx);
            idx_CryptBegin = idx;
                        
            // 
            // 文件块项目个数 和 索引块项目的大小 
            int fileBlocksItemsCount = 4;
            // Index preamble at offset 1024: entry count 4, entry size 0x20, then 24 reserved
            // bytes. Load requires a count of at least 1 and an entry size of exactly 32.
            byte[] val = BitConverter.GetBytes(fileBlocksItemsCount);
            System.Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            int idxBlocksItemSize = 0x20;
            val = BitConverter.GetBytes(idxBlocksItemSize);
            System.Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            idx += 24;  // 保留

            // 索引块
            int idxBlocksBase = idx;            // 记录索引块基地址
            // The 4 × 32 = 128-byte index is skipped now and back-filled once each block's offset
            // and length are known. The first block therefore starts at 1024 + 32 + 128 = 1184.
            idx += idxBlocksItemSize * fileBlocksItemsCount;  // 跳过索引块内容

            //
            // 快1 的内容
            int fileBlock1_Base = idx;
            // Each block writer returns the next free offset, so a block's length is the
            // difference. The drive block is always 1024 bytes and occupies 1184..2207.
            idx = Save_CreateFileBlock_DriveInfo(buffer, idx, drvInfo_Proj, axisInfo_Proj);
            int fileBlock1_ItemSize = idx - fileBlock1_Base;

            // 快1 的索引块内容
            int idx_Block1_Info = idxBlocksBase;
            // Index entry layout: type, absolute start offset in the file, length in bytes, 20
            // reserved bytes. Entry n sits at idxBlocksBase + n·0x20, and Load uses the start
            // offset directly as an index into the decrypted buffer.
            val = BitConverter.GetBytes(FileBlockType_DriveInfo);
            Array.Copy(val, 0, buffer, idx_Block1_Info, 4);
            idx_Block1_Info += 4;
            val = BitConverter.GetBytes(fileBlock1_Base);
            Array.Copy(val, 0, buffer, idx_Block1_Info, 4);
            idx_Block1_Info += 4;
            val = BitConverter.GetBytes(fileBlock1_ItemSize);
            Array.Copy(val, 0, buffer, idx_Block1_Info, 4);
            idx_Block1_Info += 4;
            idx_Block1_Info += 20;

            //
            // 快2 的内容
            int fileBlock2_Base = idx;
            // The vendor block starts where the drive block ended (2208) and is 96 + 32·N bytes
            // for N parameters, because every item gets a 32-byte slot whether or not a value was
            // written into it.
            idx = Save_CreateFileBlock_VendorParameters(buffer, idx, data_Proj, axisInfo_Proj, drvInfo_Proj);
            int fileBlock2_ItemSize = idx - fileBlock2_Base;

            // 快2 的索引块内容
            int idx_Block2_Info = idxBlocksBase + 0x20;
            val = BitConverter.GetBytes(FileBlockType_VendorParametersData);
            Array.Copy(val, 0, buffer, idx_Block2_Info, 4);
            idx_Block2_Info += 4;
            val = BitConverter.GetBytes(fileBlock2_Base);
            Array.Copy(val, 0, buffer, idx_Block2_Info, 4);
            idx_Block2_Info += 4;
            val = BitConverter.GetBytes(fileBlock2_ItemSize);
            Array.Copy(val, 0, buffer, idx_Block2_Info, 4);
            idx_Block2_Info += 4;
            idx_Block2_Info += 20;

            //
            // 快3 的内容
            int fileBlock3_Base = idx;
            // Custom definitions use 1024-byte items, so this block is 96 + 1024·C bytes.
            idx = Save_CreateFileBlock_CustomParametersInfo(buffer, idx, data_Proj, axisInfo_Proj);
            int fileBlock3_ItemSize = idx - fileBlock3_Base;

            // 快3 的索引块内容
            int idx_Block3_Info = idxBlocksBase + 0x40;
            val = BitConverter.GetBytes(FileBlockType_CustomParametersInfo);
            Array.Copy(val, 0, buffer, idx_Block3_Info, 4);
            idx_Block3_Info += 4;
            val = BitConverter.GetBytes(fileBlock3_Base);
            Array.Copy(val, 0, buffer, idx_Block3_Info, 4);
            idx_Block3_Info += 4;
            val = BitConverter.GetBytes(fileBlock3_ItemSize);
            Array.Copy(val, 0, buffer, idx_Block3_Info, 4);
            idx_Block3_Info += 4;
            idx_Block3_Info += 20;

            //
            // 快4 的内容
            int fileBlock4_Base = idx;
            // Custom values follow with 32-byte items, in the same sorted order as the
            // definitions, for 96 + 32·C bytes.
            idx = Save_CreateFileBlock_CustomParameters(buffer, idx, data_Proj, axisInfo_Proj);
            int fileBlock4_ItemSize = idx - fileBlock4_Base;

            // 快4 的索引块内容
            int idx_Block4_Info = idxBlocksBase + 0x60;
            val = BitConverter.GetBytes(FileBlockType_CustomParametersData);
            Array.Copy(val, 0, buffer, idx_Block4_Info, 4);
            idx_Block4_Info += 4;
            val = BitConverter.GetBytes(fileBlock4_Base);
            Array.Copy(val, 0, buffer, idx_Block4_Info, 4);
            idx_Block4_Info += 4;
            val = BitConverter.GetBytes(fileBlock4_ItemSize);
            Array.Copy(val, 0, buffer, idx_Block4_Info, 4);
            idx_Block4_Info += 4;
            idx_Block4_Info += 20;

            // 这里表示的是文件的最大大小
            idx_FileSize = idx;
            // The end of the last block is the total file length, stored at offset 4. Load refuses
            // a file whose read length differs from it.
            val = BitConverter.GetBytes(idx_FileSize);
            Array.Copy(val, 0, buffer, 4, 4);

            // 文件索引块的开始地址
            val = BitConverter.GetBytes(idx_CryptBegin);
            // Offset 8 receives 1024, the header size; Load requires exactly 1024 there.
            Array.Copy(val, 0, buffer, 8, 4);

            // 文件块数据开始地址
            val = BitConverter.GetBytes(idx_CryptBegin);
            // Offsets 416 and 420 get the encrypted-region start and its length. For V = 100 and C
            // = 2 these are 1024 and 7808 − 1024 = 6784. Load takes the index count and entry size
            // from the preamble at 1024 instead.
            Array.Copy(val, 0, buffer, 416, 4);

            // 这里表示的是加密的文件部分的大小
            int XXX_Size = idx - idx_CryptBegin;
            val = BitConverter.GetBytes(XXX_Size);
            Array.Copy(val, 0, buffer, 420, 4);

            // The CRC32 covers bytes 4 to the end in plaintext, before encryption and excluding
            // its own slot. Load decrypts first and then recomputes over the same range, so these
            // two orders must match.
            uint crc32 = IXRANEX.MathHelper.CRC32.Calculate(buffer, 4, idx_FileSize - 4);

            // 块加密
            idx_CryptEnd = idx_FileSize;
            byte[] encryptedData = new byte[idx_FileSize];
            // Only bytes from 1024 to the end are encrypted, into a scratch array at offset 0, and
            // then copied back over the plaintext. The header stays readable so Load can check the
            // ID and sizes before decrypting.
            FileCryptor.EncryptFile(buffer, idx_CryptBegin, idx_CryptEnd - idx_CryptBegin, encryptedData, 0);
            Array.Copy(encryptedData, 0, buffer, idx_CryptBegin, idx_CryptEnd - idx_CryptBegin);

            // 写入 CRC32
            val = BitConverter.GetBytes(crc32);
            // The CRC goes into bytes 0..3 last and in plaintext, because those bytes lie outside
            // both the checksum and the encrypted range.
            Array.Copy(val, 0, buffer, 0, 4);

            // DataByteSize tells Save how many bytes of the 1 MiB buffer to write.
            fileBuffer.DataByteSize = idx_FileSize;

        } // end of Save_CreateFileBuffer

        // 建立文件头，返回文件头结束地址
        // 文件头使用1024字节（暂定）
        private static int Save_CreateFileHead(byte[] buffer, int dataIdx)
        {
            // Header layout by offset: 0 CRC, 4 file size, 8 header size, 12..31 reserved, 32 ID,
            // 64 file version, 68 app version, 72 app name, 88 reserved, 96 mark, 100 index key,
            // 116 reserved, 128 data key, 144..287 reserved, 288 date, 320 reserved, 416 and 420
            // sizes, 424..1023 reserved. The first 32 bytes are only skipped here;
            // Save_CreateFileBuffer fills them later.
            int fileHeadSize = 1024;    // 文件头大小

            // 保留  4 Bytes
            dataIdx += 4;
            // 保留  4 Bytes
            dataIdx += 4;
            // 保留  4 Bytes
            dataIdx += 4;
            // 保留  20 Bytes
            dataIdx += 20;

            // 写文件标识字符串  32 Bytes
            string fileIDString = theFileID;
            byte[] data = System.Text.Encoding.ASCII.GetBytes(fileIDString);
            // The 32-byte slot is cleared before the copy, so the ID is followed by zeros rather
            // than the pre-fill.
            System.Array.Clear(buffer, dataIdx, 32);
            Array.Copy(data, 0, buffer, dataIdx, data.Length);
            dataIdx += 32;

            // 将文件格式版本号和 lorvebex 的版本号写入文件
            byte[] tmp_theFileVersion = theFileVersion;
            // Each version takes exactly 4 bytes. Load compares only the first three file-version
            // bytes, so changing the last byte keeps existing files loadable, while changing any
            // of the others makes them fail with a check error.
            Array.Copy(tmp_theFileVersion, 0, buffer, dataIdx, tmp_theFileVersion.Length);
            dataIdx += 4;
            Array.Copy(theLorvebexVersion, 0, buffer, dataIdx, theLorvebexVersion.Length);
            dataIdx += 4;

            data = System.Text.Encoding.ASCII.GetBytes(theAppName);
            if (data != null)
            {
                // Names of up to 16 bytes are zero-padded, and longer ones are cut to 16 with no
                // terminator; the 8-byte app name takes the padded branch.
                if (data.Length <= 16)
                {
                    System.Array.Clear(buffer, dataIdx, 16);
                    Array.Copy(data, 0, buffer, dataIdx, data.Length);
                }
                else
                {
                    Array.Copy(data, 0, buffer, dataIdx, 16);
                }
            }
            dataIdx += 16;

            // 保留  8 Bytes
            dataIdx += 8;
            // 标记  4 Bytes
            uint tmp_val = 0x0101;
            // Mark 0x0101 at offset 96; Load rejects any other value.
            data = BitConverter.GetBytes(tmp_val);
            Array.Copy(data, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // 每个块的加密情况
            byte[] crypt_16_keyIndex = new byte[16], crypt_16_keyData = new byte[16];
            // FileCryptor.GetFileBlockCryptInfo supplies the two 16-byte values stored at offsets
            // 100 and 128.
            FileCryptor.GetFileBlockCryptInfo(crypt_16_keyIndex, crypt_16_keyData);

            // 加密块的索引的key  16 Bytes
            Array.Copy(crypt_16_keyIndex, 0, buffer, dataIdx, crypt_16_keyIndex.Length);
            dataIdx += 16;
            // 保留  12 Bytes
            dataIdx += 12;
            // 加密块的数据的key  16 Bytes
            Array.Copy(crypt_16_keyData, 0, buffer, dataIdx, crypt_16_keyData.Length);
            dataIdx += 16;

            // 保留  16 Bytes
            dataIdx += 16;
            // 保留  128 Bytes
            dataIdx += 128;

            // 写文件创建日期 32 Bytes
            string dateTimeString = System.DateTime.Now.ToString();
            // The creation time is local time in the current culture's default format,
            // ASCII-encoded into a cleared 32-byte slot. Load only requires it to be non-empty
            // after trailing zeros are trimmed, and never parses it as a date.
            data = System.Text.Encoding.ASCII.GetBytes(dateTimeString);
            System.Array.Clear(buffer, dataIdx, 32);
            Array.Copy(data, 0, buffer, dataIdx, data.Length);
            dataIdx += 32;

            // 保留  96 Bytes
            dataIdx += 96;

            // 文件块索引信息的大小 4 Bytes
            dataIdx += 4;
            // 文件块项目的大小 4 Bytes
            dataIdx += 4;
            // 保留至文件头结束
            dataIdx += fileHeadSize - dataIdx;

            // The last step pads to fileHeadSize, so this always returns 1024 whatever dataIdx was
            // passed in.
            return dataIdx;

        } // end of Save_CreateFileHead

        // 建立驱动器信息块，返回新的数据地址
        private static int Save_CreateFileBlock_DriveInfo(byte[] buffer, int dataIdx,
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Proj, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            int base_FileBlock = dataIdx;
            int idx = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            uint fileBlockType = FileBlockType_DriveInfo;
            // Block preamble: the type code, 28 skipped bytes, the detail size 1000 and another 28
            // skipped bytes, 64 bytes in all before the drive fields.
            byte[] val = BitConverter.GetBytes(fileBlockType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      28 Bytes
            idx += 28;

            //===========================
            // DriveItemInfo part
            //===========================
            uint driveItemInfoSize = 1000;
            // Load accepts the drive block only when this field is 1000.
            val = BitConverter.GetBytes(driveItemInfoSize);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      28 Bytes
            idx += 28;

            //=========================
            // DriveItemInfo part detail
            //=========================
            // HarmonicRatioMaxHigh     word    2 Bytes
            idx += 2;
            // HarmonicRatioMaxLow      word    2 Bytes
            idx += 2;

            // DriveType                word    2 Bytes
            val = BitConverter.GetBytes(drvInfo_Proj.Pn1327);
            // Only the first two bytes of each BitConverter result are stored. The five identity
            // values Pn1327, Pn1330, Pn1333, Pn1334 and Pn1335 therefore take 16-bit slots at
            // block offsets 68, 74, 80, 82 and 84. Load reads them back with ToUInt16 and passes
            // all five to DriveInfoService.GetDriveInfo.
            Array.Copy(val, 0, buffer, idx, 2);
            idx += 2;
            // SystemPlantCurrent       word    4 Bytes
            idx += 2;
            // MaxPn                    word    2 Bytes
            idx += 2;

            // UnknownX_Pn1330          word    2 Bytes
            val = BitConverter.GetBytes(drvInfo_Proj.Pn1330);
            Array.Copy(val, 0, buffer, idx, 2);
            idx += 2;
            // MaxTorque                word    4 Bytes
            idx += 2;
            // MaxSpeed                 word    2 Bytes
            idx += 2;

            // MaxCurrent               word    2 Bytes
            val = BitConverter.GetBytes(drvInfo_Proj.Pn1333);
            Array.Copy(val, 0, buffer, idx, 2);
            idx += 2;
            // unknown          word    2 Bytes
            val = BitConverter.GetBytes(drvInfo_Proj.Pn1334);
            Array.Copy(val, 0, buffer, idx, 2);
            idx += 2;
            // unknown          word    2 Bytes
            val = BitConverter.GetBytes(drvInfo_Proj.Pn1335);
            Array.Copy(val, 0, buffer, idx, 2);
            idx += 2;

            // unknown          [10]    10 Bytes
            idx += 10;

            //=========================
            // AxisInfo Part
            //=========================
            // unknown mark             [8] 8 Bytes
            string strAxisInfoMark = "AxisInfo";
            // "AxisInfo" is exactly 8 ASCII bytes and marks that axis fields follow at block
            // offset 104. Load checks for it; without it, Load skips the same 24 bytes and reads
            // no axis.
            val = System.Text.Encoding.ASCII.GetBytes(strAxisInfoMark);
            if (val != null)
            {
                Array.Copy(val, 0, buffer, idx, 8);
            }
            idx += 8;

            // index    int     4 Bytes （-1 means runway）
            val = BitConverter.GetBytes(axisInfo_Proj.AxisIndex);
            // AxisIndex takes 4 bytes and PnAddrBase takes 2 at block offset 108. This saved
            // PnAddrBase is the one Load copies into the imported AxisInfo.
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // pnAddrBase   word    2 Bytes
            val = BitConverter.GetBytes(axisInfo_Proj.PnAddrBase);
            Array.Copy(val, 0, buffer, idx, 2);
            idx += 2;
            // unknown  (Switch Index of mcu)    word    2 Bytes
            idx += 2;

            // Products info array: min item num is 2
            idx += 16;

            // unknown      896 Bytes
            idx += 896;

            // The block ends 1024 bytes after its start: 64 preamble + 32 drive fields + 8 mark +
            // 8 axis fields + 16 + 896.
            return idx;
        } // end of Save_CreateFileBlock_DriveInfo

        // 建立驱动器参数块，返回新的数据地址
        private static int Save_CreateFileBlock_VendorParameters(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamEditorDataX data, SrvLib.Data.AxisInfo axisInfo_Proj,
            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo)
        {
            int base_FileBlock = dataIdx;
            int idx = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            uint fileBlockType = FileBlockType_VendorParametersData;
            // Block preamble: the type and 28 skipped bytes, a group count of 1, a group entry
            // size of 0x20 and 24 skipped bytes, then one 32-byte group header. Items start 96
            // bytes into the block.
            byte[] val = BitConverter.GetBytes(fileBlockType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      28 Bytes
            idx += 28;

            // param group items   4 Bytes
            int groupItemsCount = 1;
            val = BitConverter.GetBytes(groupItemsCount);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown  32 Bytes
            int groupItemSize = 0x20;
            val = BitConverter.GetBytes(groupItemSize);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      24 Bytes
            idx += 24;

            //==========================
            // vendor param group info
            //==========================
            // group type       4 Bytes
            uint groupType = 0x00002000;
            // Group type 0x00002000 is the only type Load_ParseFileBlock_VendorParameters accepts.
            val = BitConverter.GetBytes(groupType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // count            4 Bytes
            int groupItemsCountTemp = (int)data.ParamCount;
            val = BitConverter.GetBytes(groupItemsCountTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // group item size  4 Bytes
            int groupItemSizeTemp = 0x20;
            // Load requires this item size to be 0x20. The next 4-byte slot is also filled with
            // this same value.
            val = BitConverter.GetBytes(groupItemSizeTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // unknown          4 Bytes
            int unknownVal = 0x40 + groupItemSize * groupItemsCount;
            val = BitConverter.GetBytes(groupItemSizeTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // unknown          16 Bytes
            idx += 16;

            //==========================
            // vendor param group detail
            //==========================
            SrvLib.DataX.ParamDataX vendorParamData = null;
            ushort pnAddrTemp = 0;
            // Items follow the order of GetPnAddrItems, and each address is looked up again with
            // GetParam. A missing parameter leaves its slot holding the pre-fill while idx still
            // advances by 32, so the count and the block length stay consistent.
            ushort[] pnAddrItems = data.GetPnAddrItems();
            int paramsCount = data.ParamCount;
            for (int which = 0; which < paramsCount; ++which)
            {
                pnAddrTemp = pnAddrItems[which];
                vendorParamData = data.GetParam(pnAddrTemp);

                if (vendorParamData != null)
                {
                    // The 620 series stores an 8-byte value in the same 32-byte item. Load applies
                    // the same series test to the DriveInfo passed to Load, so both sides must
                    // agree on the series or values are read with the wrong width.
                    if (driveInfo.Is620Series())
                    {
                        Save_CreateFileBlock_VendorParameterItem_620(buffer, idx, vendorParamData, axisInfo_Proj);
                    }
                    else
                    {
                        Save_CreateFileBlock_VendorParameterItem(buffer, idx, vendorParamData, axisInfo_Proj);
                    }
                }

                // The item writers' return value is ignored; the fixed 32-byte stride alone moves
                // idx.
                idx = idx + groupItemSizeTemp;
            }

            return idx;
        } // end of Save_CreateFileBlock_VendorParameters

        // 建立驱动器参数项目，返回新的数据地址
        private static int Save_CreateFileBlock_VendorParameterItem(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamDataX data_Proj, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            // address          4 Bytes
            byte[] val = BitConverter.GetBytes((UInt32)data_Proj.PnAddr - (UInt32)axisInfo_Proj.PnAddrBase);
            // The address is stored relative to the axis base: PnAddr 0x2005 with PnAddrBase
            // 0x2000 stores 5. The subtraction is done in UInt32, so a PnAddr below the base wraps
            // to a large value.
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // data length      4 Bytes
            val = BitConverter.GetBytes(data_Proj.ByteSize);
            // Item layout: 0 address offset, 4 ByteSize, 8 CtrlWord, 12 now value, 16 set value,
            // 20 backup value, 24..31 reserved. Each value slot takes 4 bytes from its buffer
            // regardless of ByteSize, so every buffer must hold at least 4 bytes.
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // communication rw and batch rw     4 Bytes
            val = BitConverter.GetBytes(data_Proj.CtrlWord);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // now value buffer   4 Bytes
            Array.Copy(data_Proj.NowBuffer, 0, buffer, dataIdx, 4);
            // The 4-byte loader copies its value from this offset-12 slot into SetBuffer, so after
            // a round trip the saved NowBuffer becomes the loaded set value. The set and backup
            // slots at 16 and 20 are not read back.
            dataIdx += 4;
            // set value buffer   4 Bytes
            Array.Copy(data_Proj.SetBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // bak value buffer   4 Bytes
            Array.Copy(data_Proj.BakBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // unknown  8 Bytes
            dataIdx += 8;

            // Returns dataIdx + 32, matching the stride the caller adds.
            return dataIdx;
        } // end of Save_CreateFileBlock_VendorParameterItem

        // 建立自制扩充参数定义块，返回新的数据地址
        private static int Save_CreateFileBlock_CustomParametersInfo(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamEditorDataX data_Proj, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            int base_FileBlock = dataIdx;
            int idx = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            uint fileBlockType = FileBlockType_CustomParametersInfo;
            // Same 96-byte block and group preamble as the vendor block, except that the group
            // type is 0x00003001 and the item size is 0x400.
            byte[] val = BitConverter.GetBytes(fileBlockType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      28 Bytes
            idx += 28;

            // param group items   4 Bytes
            int groupItemsCount = 1;
            val = BitConverter.GetBytes(groupItemsCount);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown  32 Bytes
            int groupItemSize = 0x20;
            val = BitConverter.GetBytes(groupItemSize);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      24 Bytes
            idx += 24;

            //==========================
            // vendor param group info
            //==========================
            // group type       4 Bytes
            uint groupType = 0x00003001;
            val = BitConverter.GetBytes(groupType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // count            4 Bytes
            int groupItemsCountTemp = data_Proj.CustomParamCount;
            val = BitConverter.GetBytes(groupItemsCountTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // group item size  4 Bytes
            int groupItemSizeTemp = 0x400;   // 1024
            // Load_ParseFileBlock_CustomParametersInfo rejects any other item size, so the
            // 1024-byte definition layout is fixed.
            val = BitConverter.GetBytes(groupItemSizeTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // unknown          4 Bytes
            int unknownVal = 0x40 + groupItemSize * groupItemsCount;
            val = BitConverter.GetBytes(groupItemSizeTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // unknown          16 Bytes
            idx += 16;

            //==========================
            // vendor param group detail
            //==========================
            SrvLib.DataX.CustomParamInfo paramInfo = null;
            ushort pnAddrTemp = 0;
            // This list must hold CustomParamCount addresses. The value block walks the same list,
            // so definitions and values appear in the same order.
            ushort[] pnAddrItems = data_Proj.GetSortedCustomPnAddrItems();  // 要求已经是以 Pn 地址正序排列的
            int paramsCount = data_Proj.CustomParamCount;
            for (int which = 0; which < paramsCount; ++which)
            {
                pnAddrTemp = pnAddrItems[which];
                // A missing definition leaves its 1024-byte slot holding the pre-fill while idx
                // still advances.
                paramInfo = data_Proj.GetCustomParamInfo(pnAddrTemp);

                if (paramInfo != null)
                {
                    Save_CreateFileBlock_CustomParameterInfoItem(buffer, idx, paramInfo, axisInfo_Proj);
                }

                idx = idx + groupItemSizeTemp;
            }

            return idx;
        } // end of Save_CreateFileBlock_CustomParametersInfo

        // 建立自制扩充参数定义项目，返回新的数据地址
        private static int Save_CreateFileBlock_CustomParameterInfoItem(byte[] buffer, int dataIdx,
            SrvLib.DataX.CustomParamInfo paramInfo, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            // address          4 Bytes
            uint addrOffset = (UInt32)paramInfo.Address - (UInt32)axisInfo_Proj.PnAddrBase;
            // Definition layout: 0 address offset from PnAddrBase, 4 data type, 8 default, 12 min,
            // 16 max (4 raw bytes each), 20 effective time, 24/28/32 the P, S and T flags as 1 or
            // 0, 36..63 reserved, 64 unit text, 128 name text, 256 note text, 768..1023 reserved.
            byte[] val = BitConverter.GetBytes(addrOffset);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // parameter data type  4 Bytes
            uint paramDataType = paramInfo.DataType;
            val = BitConverter.GetBytes(paramDataType);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // default value      4 Bytes
            Array.Copy(paramInfo.DefaultValue, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // min value          4 Bytes
            Array.Copy(paramInfo.MinValue, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // max value          4 Bytes
            Array.Copy(paramInfo.MaxValue, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // effective time     4 Bytes
            uint paramEffTime = paramInfo.EffectiveTime;
            val = BitConverter.GetBytes(paramEffTime);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // P mode     4 Bytes
            uint modeP = (paramInfo.P ? 1u : 0u);
            // Each mode flag takes 4 bytes; Load treats only the value 1 as true.
            val = BitConverter.GetBytes(modeP);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // S mode     4 Bytes
            uint modeS = (paramInfo.S ? 1u : 0u);
            val = BitConverter.GetBytes(modeS);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // T mode     4 Bytes
            uint modeT = (paramInfo.T ? 1u : 0u);
            val = BitConverter.GetBytes(modeT);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // unknown  28 Bytes
            dataIdx += 28;

            // string value text  64 Bytes
            int maxByteSize = 64;
            byte[] data = new byte[maxByteSize];
            // Strings are stored as UTF-16LE (Encoding.Unicode) in zero-cleared fixed slots, so
            // Load can trim trailing '\0'. A null or whitespace-only text leaves the slot all
            // zeros and loads back as an empty string.
            System.Array.Clear(buffer, dataIdx, maxByteSize);
            if (!string.IsNullOrWhiteSpace(paramInfo.UnitText))
            {
                data = System.Text.Encoding.Unicode.GetBytes(paramInfo.UnitText);
                if (data != null)
                {
                    // Text shorter than the slot keeps at least one zero pair after it. Text that
                    // fills or exceeds the slot is cut at the slot size, so the unit holds at most
                    // 32 UTF-16 code units; a 40-character unit keeps its first 32.
                    if (data.Length < maxByteSize)
                    {
                        Array.Copy(data, 0, buffer, dataIdx, data.Length);
                    }
                    else
                    {
                        Array.Copy(data, 0, buffer, dataIdx, maxByteSize);
                    }
                }
            }
            dataIdx += 64;

            // string label text  128 Bytes
            maxByteSize = 128;
            // The name slot is 128 bytes (64 code units) and follows the same truncation rule.
            data = new byte[maxByteSize];
            System.Array.Clear(buffer, dataIdx, maxByteSize);
            if (!string.IsNullOrWhiteSpace(paramInfo.NameText))
            {
                data = System.Text.Encoding.Unicode.GetBytes(paramInfo.NameText);
                if (data != null)
                {
                    if (data.Length < maxByteSize)
                    {
                        Array.Copy(data, 0, buffer, dataIdx, data.Length);
                    }
                    else
                    {
                        Array.Copy(data, 0, buffer, dataIdx, maxByteSize);
                    }
                }
            }
            dataIdx += 128;

            // string content text  512 Bytes
            maxByteSize = 512;
            // The note slot is 512 bytes (256 code units).
            data = new byte[maxByteSize];
            System.Array.Clear(buffer, dataIdx, maxByteSize);
            if (!string.IsNullOrWhiteSpace(paramInfo.NoteText))
            {
                data = System.Text.Encoding.Unicode.GetBytes(paramInfo.NoteText);
                if (data != null)
                {
                    if (data.Length < maxByteSize)
                    {
                        Array.Copy(data, 0, buffer, dataIdx, data.Length);
                    }
                    else
                    {
                        Array.Copy(data, 0, buffer, dataIdx, maxByteSize);
                    }
                }
            }
            dataIdx += 512;

            // unknown  256 Bytes
            dataIdx += 256;

            // Returns dataIdx + 1024, the fixed stride the block writer adds.
            return dataIdx;
        } // end of Save_CreateFileBlock_CustomParameterInfoItem

        // 建立自制扩充参数块，返回新的数据地址
        private static int Save_CreateFileBlock_CustomParameters(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamEditorDataX data_Proj, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            int base_FileBlock = dataIdx;
            int idx = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            uint fileBlockType = FileBlockType_CustomParametersData;
            // Same preamble as the vendor block, with group type 0x00003000 and 32-byte items.
            // Only the group type tells the two value blocks apart in content.
            byte[] val = BitConverter.GetBytes(fileBlockType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      28 Bytes
            idx += 28;

            // param group items   4 Bytes
            int groupItemsCount = 1;
            val = BitConverter.GetBytes(groupItemsCount);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown  32 Bytes
            int groupItemSize = 0x20;
            val = BitConverter.GetBytes(groupItemSize);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;

            // unknown      24 Bytes
            idx += 24;

            //==========================
            // vendor param group info
            //==========================
            // group type       4 Bytes
            uint groupType = 0x00003000;
            val = BitConverter.GetBytes(groupType);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // count            4 Bytes
            int groupItemsCountTemp = data_Proj.CustomParamCount;
            val = BitConverter.GetBytes(groupItemsCountTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // group item size  4 Bytes
            int groupItemSizeTemp = 0x20;
            val = BitConverter.GetBytes(groupItemSizeTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // unknown          4 Bytes
            int unknownVal = 0x40 + groupItemSize * groupItemsCount;
            val = BitConverter.GetBytes(groupItemSizeTemp);
            Array.Copy(val, 0, buffer, idx, 4);
            idx += 4;
            // unknown          16 Bytes
            idx += 16;

            //==========================
            // vendor param group detail
            //==========================
            SrvLib.DataX.ParamDataX vendorParamData = null;
            ushort pnAddrTemp = 0;
            ushort[] pnAddrItems = data_Proj.GetSortedCustomPnAddrItems();  // 要求已经是以 Pn 地址正序排列的
            int paramsCount = data_Proj.CustomParamCount;
            for (int which = 0; which < paramsCount; ++which)
            {
                pnAddrTemp = pnAddrItems[which];
                // Values come from GetCustomParam, so an address that has a definition but no
                // value object leaves its slot unwritten.
                vendorParamData = data_Proj.GetCustomParam(pnAddrTemp);

                if (vendorParamData != null)
                {
                    Save_CreateFileBlock_CustomParameterItem(buffer, idx, vendorParamData, axisInfo_Proj);
                }

                idx = idx + groupItemSizeTemp;
            }

            return idx;
        } // end of Save_CreateFileBlock_CustomParameters

        // 建立自制扩充参数项目，返回新的数据地址
        private static int Save_CreateFileBlock_CustomParameterItem(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamDataX data_Proj, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            // address          4 Bytes
            byte[] val = BitConverter.GetBytes((UInt32)data_Proj.PnAddr - (UInt32)axisInfo_Proj.PnAddrBase);
            // Same layout as the vendor item: address offset, ByteSize, CtrlWord, then now, set
            // and backup values of 4 bytes each. Load_ParseFileBlock_CustomParameterItem reads its
            // value from the offset-12 now slot.
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // data length      4 Bytes
            val = BitConverter.GetBytes(data_Proj.ByteSize);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // communication rw and batch rw     4 Bytes
            val = BitConverter.GetBytes(data_Proj.CtrlWord);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // now value buffer   4 Bytes
            Array.Copy(data_Proj.NowBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // set value buffer   4 Bytes
            Array.Copy(data_Proj.SetBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            // bak value buffer   4 Bytes
            Array.Copy(data_Proj.BakBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // unknown  8 Bytes
            dataIdx += 8;

            return dataIdx;
        } // end of Save_CreateFileBlock_CustomParameterItem
        #endregion


        #region Loading Method

        public static bool Load_CheckLegacy(string fileFullName)
        {
            FileStream fileStream = null;
            BinaryReader binReader = null;
            try
            {
                // 检查文件有效性
                if (!System.IO.File.Exists(fileFullName))
                {
                    // A missing file raises VMLoadFileLostException, which the catch below turns
                    // into VMLoadParametersFileFailException carrying its VMMessage.
                    throw new IXRANEX.Exception.VMLoadFileLostException(fileFullName);
                }

                FileBuffer fileBuffer = new FileBuffer(theBufferSize);

                FileInfo fileInfo = new FileInfo(fileFullName);
                // Files over 1 MiB and files under 512 bytes both raise
                // VMLoadFileOversizeException. The 512-byte minimum ensures the 32 bytes at offset
                // 32 exist before the ID is read.
                if (fileInfo.Length > fileBuffer.Data.Length ||
                    fileInfo.Length < 512)
                {
                    throw new IXRANEX.Exception.VMLoadFileOversizeException(fileFullName);
                }

                int bytesCount = (int)fileInfo.Length;

                // 打开文件
                fileStream = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                binReader = new BinaryReader(fileStream);

                // 数据读入内存
                fileBuffer.DataByteSize = binReader.Read(fileBuffer.Data, 0, bytesCount);
                // The count returned by one Read call becomes DataByteSize, which the new-format
                // parser later compares with the stored file size.
                binReader.Close();
                fileStream.Close();

                byte[] fileIdentifyCode = new byte[32];
                // Both formats keep their ID in bytes 32..63, so this one slice decides the
                // format.
                System.Array.Copy(fileBuffer.Data, 32, fileIdentifyCode, 0, 32);

                // The new-format ID is tested first and returns false. Only a non-matching file
                // reaches the legacy test, and a file matching neither throws.
                if (MatchFileID(fileIdentifyCode))
                {
                    return false;
                }

                if (MatchFileID_Legacy(fileIdentifyCode))
                {
                    return true;
                }

                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(fileFullName);
            }
            catch (Exception e)
            {
                if (binReader != null) { binReader.Close(); }
                if (fileStream != null) { fileStream.Close(); }

                string reason = e.Message;
                IXRANEX.Exception.VMException vme = e as IXRANEX.Exception.VMException;
                if (vme != null)
                {
                    reason = vme.VMMessage;
                }

                throw new VME.VMLoadParametersFileFailException(reason);
            }
        } // end of Load_CheckLegacy

        /*
         * 装载参数文件
         * 
         */
        // 装载新版文件
        public static void Load(string fileFullName,
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Proj, 
            SrvLib.Data.AxisInfo axisInfo_Proj, SrvLib.DataX.ParamEditorDataX data_Import)
        {
            FileStream fileStream = null;
            BinaryReader binReader = null;
            try
            {
                // 检查文件有效性
                if (!System.IO.File.Exists(fileFullName))
                {
                    throw new IXRANEX.Exception.VMLoadFileLostException(fileFullName);
                }

                FileBuffer fileBuffer = new FileBuffer(theBufferSize);

                FileInfo fileInfo = new FileInfo(fileFullName);
                if (fileInfo.Length > fileBuffer.Data.Length ||
                    fileInfo.Length < 512)
                {
                    throw new IXRANEX.Exception.VMLoadFileOversizeException(fileFullName);
                }

                int bytesCount = (int)fileInfo.Length;

                // 打开文件
                fileStream = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                binReader = new BinaryReader(fileStream);

                // 数据读入内存
                fileBuffer.DataByteSize = binReader.Read(fileBuffer.Data, 0, bytesCount);
                binReader.Close();
                fileStream.Close();

                byte[] fileIdentifyCode = new byte[32];
                System.Array.Copy(fileBuffer.Data, 32, fileIdentifyCode, 0, 32);

                // Parsing happens only when the new-format ID matches; a legacy file throws a
                // check error here, so Load_CheckLegacy is the way to choose between this method
                // and Load_Legacy.
                if (MatchFileID(fileIdentifyCode))
                {
                    // 从内存数据中解析数据
                    Load_ParseFileBuffer(fileBuffer, drvInfo_Proj, axisInfo_Proj, data_Import);
                    // These are set only after Load_ParseFileBuffer returns, so a file that fails
                    // a check leaves FileFullName as it was. data_Import may already have been
                    // re-initialized by then.
                    data_Import.IsLoadDriveInfoFromFile = true;
                    data_Import.FileFullName = fileFullName;
                }
                else
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException(fileFullName);
                }
            }
            catch (Exception e)
            {
                if (binReader != null) { binReader.Close(); }
                if (fileStream != null) { fileStream.Close(); }

                string reason = e.Message;
                IXRANEX.Exception.VMException vme = e as IXRANEX.Exception.VMException;
                if (vme != null)
                {
                    reason = vme.VMMessage;
                }

                throw new VME.VMLoadParametersFileFailException(reason);
            }

        } // end of Load

        /* 
         * 装载老版参数文件
         * 
        */
        // 驱动器信息暂时使用已解析的
        public static void Load_Legacy(string fileFullName,
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Proj, 
            SrvLib.DataX.ParamEditorDataX data_Import)
        {
            FileStream fileStream = null;
            BinaryReader binReader = null;
            try
            {
                // 检查文件有效性
                if (!System.IO.File.Exists(fileFullName))
                {
                    throw new IXRANEX.Exception.VMLoadFileLostException(fileFullName);
                }

                FileBuffer fileBuffer = new FileBuffer(theBufferSize);

                FileInfo fileInfo = new FileInfo(fileFullName);
                if (fileInfo.Length > fileBuffer.Data.Length ||
                    fileInfo.Length < 512)
                {
                    throw new IXRANEX.Exception.VMLoadFileOversizeException(fileFullName);
                }

                int bytesCount = (int)fileInfo.Length;

                // 打开文件
                fileStream = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                binReader = new BinaryReader(fileStream);

                // 数据读入内存
                fileBuffer.DataByteSize = binReader.Read(fileBuffer.Data, 0, bytesCount);
                binReader.Close();
                fileStream.Close();

                byte[] fileIdentifyCode = new byte[32];
                System.Array.Copy(fileBuffer.Data, 32, fileIdentifyCode, 0, 32);

                if (MatchFileID_Legacy(fileIdentifyCode))
                {                    
                    // 从内存数据中解析数据
                    byte[] fileVer = new byte[8];
                    // The legacy ID check uses the same 32 bytes. ServoFileHelper.LoadEx is then
                    // called with the file name, the already-filled buffer and an 8-byte fileVer
                    // array, whose two 32-bit halves are read below.
                    SrvFile.ServoFileHelper.LoadEx(fileFullName, fileBuffer.Data, fileVer);
                    // The caller's drive info is the default. It is replaced only when fileVer
                    // starts with 16843009 (0x01010101) and DriveInfoService knows the type in
                    // fileVer bytes 4..7.
                    data_Import.DriveInfo_LoadFromFile = drvInfo_Proj;
                    data_Import.IsLoadDriveInfoFromFile = false;

                    uint rn_Series = BitConverter.ToUInt32(fileVer, 0);
                    uint rn_Type = BitConverter.ToUInt32(fileVer, 4);
                    if (rn_Series == 16843009)
                    {
                        IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_New = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(rn_Type);
                        if (drvInfo_New != null)
                        {
                            data_Import.DriveInfo_LoadFromFile = drvInfo_New;
                            data_Import.IsLoadDriveInfoFromFile = true;
                        }
                    }

                    int axisIndex_Proj = 0;
                    // Initialize runs with axis index 0 and whichever drive info was chosen,
                    // before the records are parsed, so parsed values land on that drive's
                    // parameters.
                    data_Import.Initialize(data_Import.DriveInfo_LoadFromFile, axisIndex_Proj);
                    // The records are parsed from fileBuffer.Data as it stands after LoadEx.
                    Load_ParseParamEditorData_Legacy(fileBuffer.Data, data_Import);
                    data_Import.FileFullName = fileFullName;
                }
                else
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException(fileFullName);
                }
            }
            catch (Exception e)
            {
                if (binReader != null) { binReader.Close(); }
                if (fileStream != null) { fileStream.Close(); }

                string reason = e.Message;
                IXRANEX.Exception.VMException vme = e as IXRANEX.Exception.VMException;
                if (vme != null)
                {
                    reason = vme.VMMessage;
                }

                throw new VME.VMLoadParametersFileFailException(reason);
            }

        } // end of Load_Legacy

        // 解析老文本参数文件类型的数据
        private static void Load_ParseParamEditorData_Legacy(byte[] buffer,
            SrvLib.DataX.ParamEditorDataX data)
        {
            // 驱动器文件头
            SrvFile.IndexListRecord idxHead = new SrvFile.IndexListRecord();
            // 变量表文件头
            SrvFile.ParamEditorRecord imaHead = new SrvFile.ParamEditorRecord();

            int idx = 0;

            UInt32[] items_idx = new UInt32[8];
            // Four record headers are parsed in sequence, each parser returning the offset after
            // its record. The offset after the fourth is where the legacy block table begins.
            idx = idxHead.ParseRecordHead(buffer, idx, items_idx);

            UInt32[] items_list = new UInt32[8];
            idx = idxHead.ParseRecordIndexListHead(buffer, idx, items_list);

            UInt32[] items_one_idx = new UInt32[8];
            idx = idxHead.ParseRecordIndexItem(buffer, idx, items_one_idx);

            UInt32[] items_one = new UInt32[8];
            idx = imaHead.ParseRecordHead(buffer, idx, items_one);

            Load_ParseFileBlock_Legacy(buffer, idx, data);

        } // end of Load_ParseParamEditorData_Legacy

        public static int Load_ParseFileBlock_Legacy(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamEditorDataX data)
        {
            // 驱动器文件头
            UInt32 blockCount = BitConverter.ToUInt32(buffer, dataIdx);
            // Table preamble: the block count, a default base and 24 reserved bytes; the default
            // base is read past.
            dataIdx += 4;
            UInt32 idxBaseDefault = BitConverter.ToUInt32(buffer, dataIdx);
            dataIdx += 4;
            // 保留  24 Bytes
            dataIdx += 24;

            // Each table entry is 32 bytes, so the count must fit in what remains of the 1 MiB
            // buffer. The long casts keep a huge count from overflowing. The check is against the
            // buffer length, not the file length.
            if ((long)blockCount * 32 > buffer.Length - (long)dataIdx)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            UInt32[] blockInfo_Type = new UInt32[blockCount];
            UInt32[] blockInfo_Count = new UInt32[blockCount];
            UInt32[] blockInfo_ItemSize = new UInt32[blockCount];
            UInt32[] blockInfo_IdxBase = new UInt32[blockCount];
            UInt32 i = 0;
            while (i < blockCount)
            {
                // Entry layout: type, item count, item size, group offset, then 16 reserved bytes.
                blockInfo_Type[i] = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;
                blockInfo_Count[i] = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;
                blockInfo_ItemSize[i] = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;
                blockInfo_IdxBase[i] = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;
                dataIdx += 16;

                ++i;
            }

            // Group offsets are relative to the end of the table. If the table starts at T with 2
            // entries, idxBase is T + 64, and an offset of 0x100 points at T + 64 + 256.
            int idxBase = dataIdx;
            i = 0;
            while (i < blockCount)
            {
                // Only the group start is bounds-checked here; Load_ParseGroup_Legacy checks that
                // count × item size fits from that start.
                if ((long)idxBase + blockInfo_IdxBase[i] > buffer.Length)
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
                }
                dataIdx = idxBase + (int)blockInfo_IdxBase[i];
                // blockInfo_Type[i], blockInfo_Count[i], blockInfo_ItemSize[i]
                Load_ParseGroup_Legacy(buffer, dataIdx, blockInfo_Type[i], blockInfo_Count[i], (int)blockInfo_ItemSize[i], data);

                ++i;
            }

            // The returned offset is the start of the last group parsed, or the end of the table
            // when the count is 0.
            return dataIdx;
        } // end of Load_ParseFileBlock_Legacy

        // 解析参数项目组
        private static void Load_ParseGroup_Legacy(byte[] buffer, int dataIdx, UInt32 groupType, UInt32 groupSize, int paramItemSize,
            SrvLib.DataX.ParamEditorDataX data)
        {
            UInt32 addr;
            SrvLib.DataX.ParamDataX paramInfo;
            // Rejects a negative item size or start, and a group whose count × item size would run
            // past the buffer; an empty group skips the size test.
            if (paramItemSize < 0 || dataIdx < 0 ||
                (groupSize > 0 && (long)groupSize * paramItemSize > buffer.Length - (long)dataIdx))
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            byte[] unknowBytes = new byte[paramItemSize];
            for (UInt32 i = 0; i < groupSize; ++i)
            {
                // Each item is copied to a scratch array so Load_ParseParam_Legacy can use
                // item-relative offsets. The first 4 bytes are the Pn address, truncated to 16
                // bits for the lookup, and unknown addresses are skipped. An item size below 4
                // makes the address read throw, which Load_Legacy reports as a load failure.
                System.Array.Copy(buffer, dataIdx, unknowBytes, 0, paramItemSize);
                dataIdx += paramItemSize;

                addr = BitConverter.ToUInt32(unknowBytes, 0);
                paramInfo = data.GetParam((ushort)addr);

                if (paramInfo != null)
                {
                    Load_ParseParam_Legacy(unknowBytes, paramInfo);
                }
            }

        } // end of Load_ParseGroup_Legacy

        private static void Load_ParseParam_Legacy(byte[] buffer, SrvLib.DataX.ParamDataX paramData)
        {
            int idx = 0;

            // 0-3 : pn address
            UInt32 pnAddr = BitConverter.ToUInt32(buffer, idx);
            idx += 4;

            // 4-4 : ToSetMoni(1) or ToQuery(0)
            idx++;

            // 5-5 : param read/write tag
            byte paramTag = buffer[idx];
            idx++;

            // Item layout: 0..3 address, 4 a mode byte that is skipped, 5 a read/write tag. Only
            // tag 1 carries a value: byte 6 is its validity, and ByteSize bytes from offset 8 go
            // into SetBuffer. Any other tag leaves paramData untouched.
            if (paramTag == 1)
            {
                // 6-6 : setValueIsValid, 指示设定值是否合法
                // 为了保持与新版参数文件格式接近，当从文件读出数据时，理解为参数的设定与现存值完全相同
                paramData.NowValueIsValid = (buffer[idx] == 0) ? false : true;
                idx++;
                paramData.SetValueIsValid = paramData.NowValueIsValid;
                // 7-7 : 保留
                idx++;

                // 8-...: value bytes
                // 4 bytes
                System.Array.Copy(buffer, idx, paramData.SetBuffer, 0, paramData.ByteSize);
                idx += 4;
                idx += 4;
            }
            else
            {
                idx += 10;
            }

            // 16 Bytes forward
            idx += 16;

        } // end of Load_ParseParam_Legacy


        private static void Load_ParseFileBuffer(FileBuffer fileBuffer,
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Proj,
            SrvLib.Data.AxisInfo axisInfo_Proj, SrvLib.DataX.ParamEditorDataX data_Import)
        {
            int idx = 0;
            byte[] buffer = fileBuffer.Data;

            // 检查文件 CRC32 校验码是否正确
            UInt32 fileCRC32_Stored = BitConverter.ToUInt32(buffer, idx);
            idx += 4;

            // The stored CRC is kept until after decryption. The file size at offset 4 must equal
            // the number of bytes actually read, so a truncated or extended file fails here before
            // anything is decrypted.
            int fileSize = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            if (fileSize != fileBuffer.DataByteSize)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            int fileHeadSize = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // The header size at offset 8 must be 1024. It is also used below as the start of the
            // encrypted region.
            if (fileHeadSize != 1024)   // 1Kb
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            // 保留  20 Bytes
            idx += 20;

            // 检查标识字符串
            byte[] data = new byte[32];
            System.Array.Copy(buffer, idx, data, 0, 32);
            idx += 32;
            if (!MatchFileID(data))
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // 获得文件格式的版本
            byte[] vt = new byte[4];
            System.Array.Copy(buffer, idx, vt, 0, 4);
            idx += 4;
            // Only the first three file-version bytes are compared: a file stamped 1,0,0,9 loads,
            // while 1,0,1,0 is rejected.
            if (vt[0] != theFileVersion[0] || vt[1] != theFileVersion[1] ||
                vt[2] != theFileVersion[2])
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // Lorvebex 的版本  4 Bytes
            byte[] verByte_1 = new byte[4];
            // The app version and the app name are read past without being compared.
            System.Array.Copy(buffer, idx, verByte_1, 0, 4);
            idx += 4;

            // 得到 Lorvebex
            // app name 16 Bytes
            byte[] theAppNameBytes = new byte[16];
            System.Array.Copy(buffer, idx, theAppNameBytes, 0, 16);
            idx += 16;

            // 保留  8 Bytes
            idx += 8;

            //
            uint tmp_val = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            // The 0x0101 mark at offset 96 must match what Save_CreateFileHead writes.
            if (tmp_val != 0x0101)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            byte[] crypt_16_keyIndex = new byte[16];
            byte[] crypt_16_keyData = new byte[16];

            // 文件块索引信息的加密key 16 Bytes
            System.Array.Copy(buffer, idx, crypt_16_keyIndex, 0, crypt_16_keyIndex.Length);
            idx += 16;
            // 保留  12 Bytes
            idx += 12;
            // 文件块项目的加密key 16 Bytes
            System.Array.Copy(buffer, idx, crypt_16_keyData, 0, crypt_16_keyData.Length);
            idx += 16;

            // 保留  16 Bytes
            idx += 16;
            // 保留  128 Bytes
            idx += 128;

            // 读文件创建日期 32 Bytes
            string dateTimeString = System.Text.Encoding.ASCII.GetString(buffer, idx, 32);
            // A date slot that is all zeros fails this check; the text itself is never parsed as a
            // date.
            dateTimeString = dateTimeString.TrimEnd('\0');
            idx += 32;
            // 无效的数据时间格式
            if (string.IsNullOrEmpty(dateTimeString))
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // 保留  96 Bytes
            idx += 96;

            // 文件块索引信息的大小 4 Bytes
            int fileBlocksItemsCount = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // 文件块项目的大小 4 Bytes
            int idxBlocksItemSize = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // 保留至文件头结束
            idx += (fileHeadSize - idx);

            // 文件头之后的数据是加密的，需要先解密
            byte[] encryptedData = new byte[fileSize];
            // Everything from 1024 to fileSize is decrypted into a scratch array at the same
            // offset and copied back. After this, buffer holds the plaintext image Save
            // checksummed, and idx is already 1024, the start of the index preamble.
            FileCryptor.DecryptFile(buffer, fileHeadSize, fileSize - fileHeadSize, encryptedData, fileHeadSize);
            Array.Copy(encryptedData, fileHeadSize, buffer, fileHeadSize, fileSize - fileHeadSize);
            // 校验
            UInt32 fileCRC32_Recalace = IXRANEX.MathHelper.CRC32.Calculate(buffer, 4, fileSize - 4);
            // The CRC is recomputed over bytes 4..fileSize-1 of the decrypted data; a mismatch
            // rejects the file before any block is parsed.
            if (fileCRC32_Recalace != fileCRC32_Stored)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }


            // 块加密的索引处理
            // 块的个数
            int blockCryptCount = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // Index preamble at 1024: the count must be at least 1 and the entry size exactly 32,
            // followed by 24 reserved bytes.
            if (blockCryptCount < 1)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            // 块的基本大小
            int blockCryptSizeBase = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            if (blockCryptSizeBase != 32)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            // 保留 24 Bytes
            idx += 24;

            // The count is bounded by the bytes left after the preamble: a 7808-byte file allows
            // at most (7808 − 1056) / 32 = 211 entries. Dividing instead of multiplying avoids int
            // overflow for a huge count.
            if (blockCryptCount > (fileSize - idx) / blockCryptSizeBase)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // Entries are flattened into triples: [3n] type, [3n+1] start, [3n+2] length.
            int[] blockCryptInfo = new int[blockCryptCount * 3]; // (type, begin, size) * N
            idx = Load_ParseFileBlock_IndexInfo(blockCryptInfo, blockCryptCount, blockCryptSizeBase, buffer, idx);

            for (int which = 0; which < blockCryptCount; ++which)
            {
                int blockBegin = blockCryptInfo[which * 3 + 1];
                int blockSize = blockCryptInfo[which * 3 + 2];
                // Every block range must lie inside the file before any block is parsed; with
                // fileSize 7808, a block starting at 7000 may be at most 808 bytes long. Comparing
                // against fileSize − blockBegin avoids overflow of begin + size.
                if (blockBegin < 0 || blockSize < 0 || blockSize > fileSize - blockBegin)
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
                }
            }

            SrvLib.DataX.DriveIdInfo driveIdInfo = new SrvLib.DataX.DriveIdInfo();
            SrvLib.Data.AxisInfo axisInfo = new SrvLib.Data.AxisInfo();
            int blockCryptType = 0, blockCryptBegin = 0, blockCryptSize = 0;
            // First pass: only the first DriveInfo entry is parsed, because the drive identity
            // must be known before data_Import can be re-initialized. Without such an entry,
            // driveIdInfo and axisInfo keep their constructed values.
            for (int which = 0; which < blockCryptCount; ++which)
            {
                blockCryptType = blockCryptInfo[which * 3];
                blockCryptBegin = blockCryptInfo[which * 3 + 1];
                blockCryptSize = blockCryptInfo[which * 3 + 2];

                if (blockCryptType == FileBlockType_DriveInfo)
                {
                    idx = blockCryptBegin;
                    Load_ParseFileBlock_DriveInfo(buffer, idx, blockCryptSize, driveIdInfo, axisInfo);
                    break;
                }
            } // 从文件中读出的驱动器信息
            // All five identity values together select the DriveInfo; an unknown combination
            // rejects the file.
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Import = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(
                driveIdInfo.Pn1327,
                driveIdInfo.Pn1330,
                driveIdInfo.Pn1333,
                driveIdInfo.Pn1334,
                driveIdInfo.Pn1335);

            if (drvInfo_Import == null)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // Initialize with axis index 0 rebuilds the parameter set for the file's drive before
            // any values are applied. The AxisInfo read from the file then replaces the data set's
            // axis object.
            data_Import.DriveInfo_LoadFromFile = drvInfo_Import;
            int axisIndex_Proj = 0;            
            data_Import.Initialize(drvInfo_Import, axisIndex_Proj);
            data_Import.AxisInfoObject = axisInfo;  // 将轴号信息直接导入数据文件中


            // Second pass: the first custom-definition block is parsed next, because it adds the
            // custom parameters through AddCustomParam that the custom value block later finds
            // through GetCustomParam.
            for (int which = 0; which < blockCryptCount; ++which)
            {
                blockCryptType = blockCryptInfo[which * 3];
                blockCryptBegin = blockCryptInfo[which * 3 + 1];
                blockCryptSize = blockCryptInfo[which * 3 + 2];

                if (blockCryptType == FileBlockType_CustomParametersInfo)
                {
                    idx = blockCryptBegin;
                    Load_ParseFileBlock_CustomParametersInfo(buffer, idx, blockCryptSize, data_Import);
                    break;
                }
            } // 从文件中得出的自制扩充参数的定义信息


            

            // Third pass: every vendor-value and custom-value entry is applied in index order, and
            // drive and definition entries are passed over. The 620 layout test uses drvInfo_Proj,
            // the caller's drive info, not the one read from the file.
            for (int which = 0; which < blockCryptCount; ++which)
            {
                blockCryptType = blockCryptInfo[which * 3];
                blockCryptBegin = blockCryptInfo[which * 3 + 1];
                blockCryptSize = blockCryptInfo[which * 3 + 2];
                idx = blockCryptBegin;

                if (blockCryptType == FileBlockType_VendorParametersData)
                {
                    idx = Load_ParseFileBlock_VendorParameters(buffer, idx, blockCryptSize, data_Import, drvInfo_Proj);
                }
                else if (blockCryptType == FileBlockType_CustomParametersData)
                {
                    idx = Load_ParseFileBlock_CustomParameters(buffer, idx, blockCryptSize, data_Import);
                }
            } // 从文件中得出的其它数据

        } // end of Load_ParseFileBuffer

        // 解析块加密的索引
        private static int Load_ParseFileBlock_IndexInfo(int[] blockIdxInfo, int blockIdxItemsCount,
            int blockIdxItemSize, byte[] data, int dataIdx)
        {
            for (int which = 0; which < blockIdxItemsCount; ++which)
            {
                // Reads one (type, start, length) triple per entry and skips the rest of the
                // entry: with blockIdxItemSize 32, 20 bytes are skipped, so entry n begins 32·n
                // bytes after the preamble. Returns the offset after the last entry.
                blockIdxInfo[which * 3] = BitConverter.ToInt32(data, dataIdx);   // blockType
                dataIdx += 4;
                blockIdxInfo[which * 3 + 1] = BitConverter.ToInt32(data, dataIdx);   // blockBegin
                dataIdx += 4;
                blockIdxInfo[which * 3 + 2] = BitConverter.ToInt32(data, dataIdx);   // blockSize
                dataIdx += 4;
                // 保留  (item size - real block index info size) Bytes
                dataIdx += blockIdxItemSize - (3 * 4);
            }
            return dataIdx;
        }

        // 解析驱动器信息
        private static int Load_ParseFileBlock_DriveInfo(byte[] buffer, int dataIdx, int dataSize,
            SrvLib.DataX.DriveIdInfo drvIdInfo, SrvLib.Data.AxisInfo axisInfo_Import)
        {
            int idx = dataIdx;
            int end = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            UInt32 fileBlockType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            // The block's own leading type must agree with the index entry that pointed here.
            if (fileBlockType != FileBlockType_DriveInfo)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // unknown      28 Bytes
            idx += 28;

            //===========================
            // DriveItemInfo part
            //===========================
            uint driveItemInfoSize = BitConverter.ToUInt32(buffer, idx);
            // Only a detail size of 1000, the value Save writes, is understood; any other value
            // throws once the preamble has been read.
            idx += 4;
            // unknown      28 Bytes
            idx += 28;

            //=========================
            // DriveItemInfo part detail
            //=========================
            if (driveItemInfoSize == 1000)
            {
                // HarmonicRatioMaxHigh     word    2 Bytes
                idx += 2;
                // HarmonicRatioMaxLow      word    2 Bytes
                idx += 2;

                // DriveType                word    2 Bytes
                drvIdInfo.Pn1327 = BitConverter.ToUInt16(buffer, idx);
                idx += 2;
                // SystemPlantCurrent       word    4 Bytes
                idx += 2;
                // MaxPn                    word    2 Bytes
                idx += 2;

                // UnknownX_Pn1330          word    2 Bytes
                drvIdInfo.Pn1330 = BitConverter.ToUInt16(buffer, idx);
                idx += 2;
                // MaxTorque                word    4 Bytes
                idx += 2;
                // MaxSpeed                 word    2 Bytes
                idx += 2;

                // MaxCurrent               word    2 Bytes
                drvIdInfo.Pn1333 = BitConverter.ToUInt16(buffer, idx);
                idx += 2;
                // unknown          word    2 Bytes
                drvIdInfo.Pn1334 = BitConverter.ToUInt16(buffer, idx);
                idx += 2;
                // unknown          word    2 Bytes
                drvIdInfo.Pn1335 = BitConverter.ToUInt16(buffer, idx);
                idx += 2;

                // unknown          [10]    10 Bytes
                idx += 10;
                // unknown mark             [8] 8 Bytes

                byte[] strAxisInfoMark = new byte[8];
                // The 8-byte mark decides whether axis fields follow. Both branches advance 24
                // bytes, so the 896-byte tail lines up either way. Without the mark,
                // axisInfo_Import keeps its constructed values.
                System.Array.Copy(buffer, idx, strAxisInfoMark, 0, 8);
                idx += 8;
                string strAxisInfoMarkDec = System.Text.Encoding.ASCII.GetString(strAxisInfoMark);

                if (strAxisInfoMarkDec == "AxisInfo")
                {
                    // 轴号信息
                    // index    int     4   (idx pn1337)
                    axisInfo_Import.AxisIndex = BitConverter.ToInt32(buffer, idx);
                    idx += 4;
                    // pnBase   word    2 Bytes
                    axisInfo_Import.PnAddrBase = BitConverter.ToUInt16(buffer, idx);
                    idx += 2;
                    // Runway or Axis (idx Pn1338)
                    idx += 2;
                    // Products info array: min item num is 2
                    idx += 16;
                }
                else
                {
                    // ProductCode String array:
                    idx += 24;
                }

                // unknown      896 Bytes
                idx += 896;
            }
            else
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // Returns the offset 1024 bytes after the block start, matching
            // Save_CreateFileBlock_DriveInfo.
            return idx;
        } // end of Load_ParseFileBlock_DriveInfo

        // 解析驱动器参数
        private static int Load_ParseFileBlock_VendorParameters(byte[] buffer, int dataIdx, int dataSize,
            SrvLib.DataX.ParamEditorDataX data, IXRANEX.ProductInfo.Drive.DriveInfo driveInfo)
        {
            int idx = dataIdx;
            int end = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            UInt32 fileBlockType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            // Only the group header at block offset 64 is validated: the item size must be 0x20
            // and the type 0x00002000.
            if (fileBlockType != FileBlockType_VendorParametersData)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // unknown      28 Bytes
            idx += 28;

            // param group items   4 Bytes
            int groupItemsCount = BitConverter.ToInt32(buffer, idx);
            idx += 4;

            // unknown  32 Bytes
            int groupItemSize = BitConverter.ToInt32(buffer, idx);
            idx += 4;

            // unknown      24 Bytes
            idx += 24;

            //==========================
            // vendor param group info
            //==========================
            // group type       4 Bytes
            uint groupType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            // count            4 Bytes
            int groupItemsCountTemp = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // group item size  4 Bytes
            int groupItemSizeTemp = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            if (groupItemSizeTemp != 0x20)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            // unknown          4 Bytes
            int unknownVal = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // unknown          16 Bytes
            idx += 16;

            //==========================
            // vendor param group detail
            //==========================
            if (groupType == 0x00002000)
            {
                // The item count must fit in the block length minus the 96-byte preamble: a
                // 3296-byte block allows (3296 − 96) / 32 = 100 items. The block range itself was
                // already checked against the file size.
                if (groupItemsCountTemp > (dataSize - (idx - dataIdx)) / groupItemSizeTemp)
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
                }

                SrvLib.DataX.ParamDataX vendorParamData = null;
                ushort pnAddrTemp = 0;
                // 为简单起见，确保顺序是一样的
                for (int which = 0; which < groupItemsCountTemp; ++which)
                {
                    // Items are matched by their stored address rather than by position, so
                    // parameters the initialized data set lacks are skipped. The stored value is
                    // the PnAddrBase-relative offset written by Save, looked up as a 16-bit
                    // address.
                    pnAddrTemp = (ushort)BitConverter.ToUInt32(buffer, idx);
                    vendorParamData = data.GetParam(pnAddrTemp);

                    if (vendorParamData != null)
                    {
                        if (driveInfo.Is620Series())
                        {
                            Load_ParseFileBlock_VendorParameterItem_620(buffer, idx, vendorParamData);
                        }
                        else
                        {
                            Load_ParseFileBlock_VendorParameterItem(buffer, idx, vendorParamData);
                        }
                    }

                    // The item parser's return value is ignored; idx moves by the fixed 32-byte
                    // stride.
                    idx += groupItemSizeTemp;
                }
            }
            else
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            return idx;
        } // end of Load_ParseFileBlock_VendorParameters

        // 解析驱动器参数项目
        private static int Load_ParseFileBlock_VendorParameterItem(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamDataX data)
        {
            // Only writable parameters take a value from the file; read-only ones stay as
            // Initialize left them.
            if (data.EnableWrite == true)
            {
                // address          4 Bytes
                UInt32 addrTemp = (UInt32)BitConverter.ToUInt32(buffer, dataIdx);
                // The stored address, length and control word are read past, and the copy length
                // comes from the in-memory ByteSize. The value is taken from item offset 12, the
                // slot Save fills from NowBuffer, and the set value is then marked valid. A
                // ByteSize above 4 would also take bytes from the following slot.
                dataIdx += 4;

                // data length      4 Bytes
                int byteSize = BitConverter.ToInt32(buffer, dataIdx);
                dataIdx += 4;

                // communication rw and batch rw     4 Bytes
                uint ctrlWord = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                // set value buffer   4 Bytes
                System.Array.Copy(buffer, dataIdx, data.SetBuffer, 0, data.ByteSize);
                dataIdx += 4;
                data.SetValueIsValid = true;
                dataIdx += 4;
                // bak value buffer   4 Bytes
                dataIdx += 4;

                // unknown  8 Bytes
                dataIdx += 2 * 4;
            }
            else
            {
                // Both paths advance 32 bytes.
                dataIdx += 8 * 4;
            }

            return dataIdx;
        } // end of Load_ParseFileBlock_VendorParameterItem

        // 解析自制扩充参数的定义块，得出自制扩充参数的结构数据
        private static int Load_ParseFileBlock_CustomParametersInfo(byte[] buffer, int dataIdx, int dataSize,
            SrvLib.DataX.ParamEditorDataX data_Import)
        {
            int idx = dataIdx;
            int end = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            UInt32 fileBlockType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            if (fileBlockType != FileBlockType_CustomParametersInfo)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // unknown      28 Bytes
            idx += 28;

            // param group items   4 Bytes
            int groupItemsCount = BitConverter.ToInt32(buffer, idx);
            idx += 4;

            // unknown  32 Bytes
            int groupItemSize = BitConverter.ToInt32(buffer, idx);
            idx += 4;

            // unknown      24 Bytes
            idx += 24;

            //==========================
            // vendor param group info
            //==========================
            // group type       4 Bytes
            uint groupType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            // count            4 Bytes
            int groupItemsCountTemp = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // group item size  4 Bytes
            int groupItemSizeTemp = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // Only 1024-byte definitions with group type 0x00003001 are accepted.
            if (groupItemSizeTemp != 0x400)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            // unknown          4 Bytes
            int unknownVal = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // unknown          16 Bytes
            idx += 16;

            //==========================
            // vendor param group detail
            //==========================
            if (groupType == 0x00003001)        // 0x00003001
            {
                // At most (dataSize − 96) / 1024 items are allowed; a 2144-byte block allows 2.
                if (groupItemsCountTemp > (dataSize - (idx - dataIdx)) / groupItemSizeTemp)
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
                }

                SrvLib.DataX.CustomParamInfo paramInfo = null;
                SrvLib.DataX.ParamDataX paramData = null;
                // 为简单起见，确保顺序是一样的
                for (int which = 0; which < groupItemsCountTemp; ++which)
                {
                    // Each definition creates a new CustomParamInfo and a matching ParamDataX with
                    // predefined values, and both are added to data_Import in file order.
                    paramInfo = new SrvLib.DataX.CustomParamInfo();
                    Load_ParseFileBlock_CustomParameterInfoItem(buffer, idx, paramInfo);

                    paramData = new SrvLib.DataX.ParamDataX();
                    LoadCustomParamPredefineData(paramData, paramInfo);

                    data_Import.AddCustomParamInfo(paramInfo);
                    data_Import.AddCustomParam(paramData);

                    idx += groupItemSizeTemp;
                }
            }
            else
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            return idx;
        }

        // 解析自制扩充参数的定义项目，得出自制扩充参数的结构数据
        private static int Load_ParseFileBlock_CustomParameterInfoItem(byte[] buffer,
            int dataIdx, SrvLib.DataX.CustomParamInfo paramInfo)
        {
            // address          4 Bytes
            paramInfo.Address = (ushort)BitConverter.ToUInt32(buffer, dataIdx);
            // The address is truncated to 16 bits and kept as stored, that is, relative to the
            // PnAddrBase of the axis that saved it.
            dataIdx += 4;

            // custom parameter data type  4 Bytes
            paramInfo.DataType = BitConverter.ToUInt32(buffer, dataIdx);
            dataIdx += 4;

            // default value      4 Bytes
            Array.Copy(buffer, dataIdx, paramInfo.DefaultValue, 0, 4);
            dataIdx += 4;
            // min value          4 Bytes
            Array.Copy(buffer, dataIdx, paramInfo.MinValue, 0, 4);
            dataIdx += 4;
            // max value          4 Bytes
            Array.Copy(buffer, dataIdx, paramInfo.MaxValue, 0, 4);
            dataIdx += 4;

            // effective time     4 Bytes
            paramInfo.EffectiveTime = BitConverter.ToUInt32(buffer, dataIdx);
            dataIdx += 4;

            // P mode     4 Bytes
            uint modeP = BitConverter.ToUInt32(buffer, dataIdx);
            // Any flag value other than 1 reads as false.
            paramInfo.P = (modeP == 1) ? true : false;
            dataIdx += 4;
            // S mode     4 Bytes
            uint modeS = BitConverter.ToUInt32(buffer, dataIdx);
            paramInfo.S = (modeS == 1) ? true : false;
            dataIdx += 4;
            // T mode     4 Bytes
            uint modeT = BitConverter.ToUInt32(buffer, dataIdx);
            paramInfo.T = (modeT == 1) ? true : false;
            dataIdx += 4;

            // unknown  28 Bytes
            dataIdx += 28;

            // string value text  64 Bytes
            int maxByteSize = 64;
            byte[] data = new byte[maxByteSize];
            // Each text slot is decoded as UTF-16LE and trailing '\0' characters are trimmed, so a
            // slot of zeros yields an empty string. If decoding throws, the text is set to "???"
            // and the failure is rethrown as a check error, which aborts the whole load.
            System.Array.Copy(buffer, dataIdx, data, 0, maxByteSize);
            dataIdx += 64;
            try
            {
                string unitText = System.Text.Encoding.Unicode.GetString(data);
                unitText = unitText.TrimEnd('\0');
                paramInfo.UnitText = unitText;
            }
            catch (Exception e)
            {
                paramInfo.UnitText = "???";
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(e.Message);
            }

            // string label text  128 Bytes
            maxByteSize = 128;
            data = new byte[maxByteSize];
            System.Array.Copy(buffer, dataIdx, data, 0, maxByteSize);
            dataIdx += 128;
            try
            {
                string nameText = System.Text.Encoding.Unicode.GetString(data);
                nameText = nameText.TrimEnd('\0');
                paramInfo.NameText = nameText;
            }
            catch (Exception e)
            {
                paramInfo.NameText = "???";
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(e.Message);
            }

            // string content text  512 Bytes
            maxByteSize = 512;
            data = new byte[maxByteSize];
            System.Array.Copy(buffer, dataIdx, data, 0, maxByteSize);
            dataIdx += 512;
            try
            {
                string noteText = System.Text.Encoding.Unicode.GetString(data);
                noteText = noteText.TrimEnd('\0');
                paramInfo.NoteText = noteText;
            }
            catch (Exception e)
            {
                paramInfo.NoteText = "???";
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException(e.Message);
            }

            // unknown  256 Bytes
            dataIdx += 256;

            // Returns dataIdx + 1024; the block loop uses its own stride.
            return dataIdx;
        }

        private static void LoadCustomParamPredefineData(SrvLib.DataX.ParamDataX paramData,
            SrvLib.DataX.CustomParamInfo paramInfo)
        {
            paramData.PnAddr = paramInfo.Address;
            // The data type picks the value width: 0x0A and 0x0B give 2 bytes, 0x14, 0x15 and 0x1E
            // give 4, and 0x16 gives 8. Any other type keeps the default ByteSize of ParamDataX.
            if (paramInfo.DataType == 0x0B)
            {
                paramData.ByteSize = 2;
            }
            else if (paramInfo.DataType == 0x0A)
            {
                paramData.ByteSize = 2;
            }
            else if (paramInfo.DataType == 0x15)
            {
                paramData.ByteSize = 4;
            }
            else if (paramInfo.DataType == 0x14)
            {
                paramData.ByteSize = 4;
            }
            else if (paramInfo.DataType == 0x1E)
            {
                paramData.ByteSize = 4;
            }
            else if (paramInfo.DataType == 0x16)
            {
                paramData.ByteSize = 8;
            }

            // The current and backup values start as the default, and the set value starts as
            // zeros and invalid, so only the custom value block makes a set value valid. The
            // copies use ByteSize, so DefaultValue and the value buffers need at least that many
            // bytes (8 for type 0x16).
            System.Array.Copy(paramInfo.DefaultValue, 0, paramData.NowBuffer, 0, paramData.ByteSize);
            System.Array.Clear(paramData.SetBuffer, 0, paramData.ByteSize);
            System.Array.Copy(paramInfo.DefaultValue, 0, paramData.BakBuffer, 0, paramData.ByteSize);
            paramData.NowValueIsValid = true;
            paramData.SetValueIsValid = false;
            paramData.BakValueIsValid = true;
            paramData.EnableRead = true;
            paramData.EnableBatchRead = true;
            // An EffectiveTime of 0x03 makes the parameter non-writable, and
            // Load_ParseFileBlock_CustomParameterItem then skips its stored value; every other
            // value allows writes.
            paramData.EnableWrite = (paramInfo.EffectiveTime != 0x03) ? true : false;
            paramData.EnableBatchWrite = (paramInfo.EffectiveTime != 0x03) ? true : false;
        } // end of LoadCustomParamPredefineData

        // 解析自制扩充参数
        private static int Load_ParseFileBlock_CustomParameters(byte[] buffer, int dataIdx, int dataSize,
            SrvLib.DataX.ParamEditorDataX data)
        {
            int idx = dataIdx;
            int end = dataIdx;

            //================
            // fileblock info
            //================
            // block type   4 Bytes
            UInt32 fileBlockType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            if (fileBlockType != FileBlockType_CustomParametersData)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            // unknown      28 Bytes
            idx += 28;

            // param group items   4 Bytes
            int groupItemsCount = BitConverter.ToInt32(buffer, idx);
            idx += 4;

            // unknown  32 Bytes
            int groupItemSize = BitConverter.ToInt32(buffer, idx);
            idx += 4;

            // unknown      24 Bytes
            idx += 24;

            //==========================
            // vendor param group info
            //==========================
            // group type       4 Bytes
            uint groupType = BitConverter.ToUInt32(buffer, idx);
            idx += 4;
            // count            4 Bytes
            int groupItemsCountTemp = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // group item size  4 Bytes
            int groupItemSizeTemp = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // Only 32-byte items with group type 0x00003000 are accepted.
            if (groupItemSizeTemp != 0x20)
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }
            // unknown          4 Bytes
            int unknownVal = BitConverter.ToInt32(buffer, idx);
            idx += 4;
            // unknown          16 Bytes
            idx += 16;

            //==========================
            // vendor param group detail
            //==========================
            if (groupType == 0x00003000)
            {
                // At most (dataSize − 96) / 32 items are allowed.
                if (groupItemsCountTemp > (dataSize - (idx - dataIdx)) / groupItemSizeTemp)
                {
                    throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
                }

                SrvLib.DataX.ParamDataX vendorParamData = null;
                ushort pnAddrTemp = 0;
                // 为简单起见，确保顺序是一样的
                for (int which = 0; which < groupItemsCountTemp; ++which)
                {
                    // Values are matched by address against the custom parameters added from the
                    // definition block, which is why that block is parsed first; unmatched
                    // addresses are skipped.
                    pnAddrTemp = (ushort)BitConverter.ToUInt32(buffer, idx);
                    vendorParamData = data.GetCustomParam(pnAddrTemp);

                    if (vendorParamData != null)
                    {
                        Load_ParseFileBlock_CustomParameterItem(buffer, idx, vendorParamData);
                    }

                    idx += groupItemSizeTemp;
                }
            }
            else
            {
                throw new IXRANEX.Exception.VMLoadFileCheckErrorException();
            }

            return idx;
        } // end of Load_ParseFileBlock_CustomParameters

        // 解析自制扩充参数项目
        private static int Load_ParseFileBlock_CustomParameterItem(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamDataX data)
        {
            // Writable parameters take the value at item offset 12, the slot Save fills from
            // NowBuffer. Math.Min caps the copy at the 4-byte slot, so an 8-byte type gets only
            // its first 4 bytes, and the rest of SetBuffer stays as LoadCustomParamPredefineData
            // cleared it.
            if (data.EnableWrite == true)
            {
                // address          4 Bytes
                UInt32 addrTemp = (UInt32)BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                // data length      4 Bytes
                int byteSize = BitConverter.ToInt32(buffer, dataIdx);
                dataIdx += 4;

                // communication rw and batch rw     4 Bytes
                uint ctrlWord = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                // set value buffer   4 Bytes
                System.Array.Copy(buffer, dataIdx, data.SetBuffer, 0, Math.Min(data.ByteSize, 4));
                dataIdx += 4;
                data.SetValueIsValid = true;
                dataIdx += 4;
                // bak value buffer   4 Bytes
                dataIdx += 4;

                // unknown  8 Bytes
                dataIdx += 2 * 4;
            }
            else
            {
                dataIdx += 8 * 4;
            }

            return dataIdx;
        } // end of Load_ParseFileBlock_CustomParameterItem
        #endregion


        // 对 620 系列驱动器的操作
        #region Operate 620

        // 建立驱动器参数项目，返回新的数据地址
        // 使用 64 bits
        private static int Save_CreateFileBlock_VendorParameterItem_620(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamDataX data_Proj, SrvLib.Data.AxisInfo axisInfo_Proj)
        {
            // address          4 Bytes
            byte[] val = BitConverter.GetBytes((UInt32)data_Proj.PnAddr - (UInt32)axisInfo_Proj.PnAddrBase);
            // The 620 item layout is the address offset, ByteSize and CtrlWord, then an 8-byte now
            // value at offset 12 and 12 reserved bytes; NowBuffer must hold at least 8 bytes.
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // data length      4 Bytes
            val = BitConverter.GetBytes(data_Proj.ByteSize);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // communication rw and batch rw     4 Bytes
            val = BitConverter.GetBytes(data_Proj.CtrlWord);
            Array.Copy(val, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // now value buffer   8 Bytes
            Array.Copy(data_Proj.NowBuffer, 0, buffer, dataIdx, 8);
            dataIdx += 8;

            // unknown  12 Bytes
            dataIdx += 4;
            dataIdx += 4;
            dataIdx += 4;

            // Returns dataIdx + 32, the same stride as the 4-byte layout, so the block size does
            // not depend on the series.
            return dataIdx;
        } // end of Save_CreateFileBlock_VendorParameterItem_620


        // 解析驱动器参数项目
        // 使用 64 bits
        private static int Load_ParseFileBlock_VendorParameterItem_620(byte[] buffer, int dataIdx,
            SrvLib.DataX.ParamDataX data)
        {
            // Writable parameters copy ByteSize bytes from the 8-byte value at offset 12 into
            // SetBuffer and mark it valid; a ByteSize above 8 would reach into the reserved bytes.
            // Non-writable parameters are left unchanged.
            if (data.EnableWrite == true)
            {
                // address          4 Bytes
                UInt32 addrTemp = (UInt32)BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                // data length      4 Bytes
                int byteSize = BitConverter.ToInt32(buffer, dataIdx);
                dataIdx += 4;

                // communication rw and batch rw     4 Bytes
                uint ctrlWord = BitConverter.ToUInt32(buffer, dataIdx);
                dataIdx += 4;

                // set value buffer   8 Bytes
                System.Array.Copy(buffer, dataIdx, data.SetBuffer, 0, data.ByteSize);
                dataIdx += 8;
                data.SetValueIsValid = true;

                // unknown  12 Bytes
                dataIdx += 4;
                dataIdx += 4;
                dataIdx += 4;
            }
            else
            {
                dataIdx += 8 * 4;
            }

            // Both paths advance 32 bytes.
            return dataIdx;
        } // end of Load_ParseFileBlock_VendorParameterItem_620

        #endregion // end of Operate 620
    }
}
