/*
 * Reads and writes motor parameter files (.mtr) as one fixed-layout binary image built in an
 * 8192-byte FileBuffer. Save fills the buffer with random bytes and lays down a 1024-byte header,
 * a block index and one motor-data block. It encrypts that block with the block key, stores a
 * CRC32 of everything after the first four bytes, then encrypts the whole image with the file key.
 * Load undoes these steps in reverse order, checks the header fields and decodes the block whose
 * type matches the MotorFileData. Stored parameter indexes are offsets from pnAddrBase, so the
 * same base must be passed to Save and Load.
 */
using System;
using System.IO;
using IXRANEX.Exception;

namespace IXRANEX.MotorFile
{
    /// <summary>
    /// Holds no per-call state: each Save and Load builds its own FileBuffer, and only FileID and
    /// FileVersion are shared.
    /// </summary>
    public static class MotorFile
    {
        /// <summary>
        /// .mtr
        /// </summary>
        private const string FileExtension = ".mtr";

        /// <summary>
        /// 判断指定的文件，是否是电机文件
        /// </summary>
        public static bool IsMotorFile(string fileFullName)
        {
            // A null or empty name returns false before Path.GetExtension is called.
            if (string.IsNullOrEmpty(fileFullName))
            {
                return false;
            }

            // string.Equals is ordinal and case-sensitive, so "a.MTR" gives false, and "a.mtr.bak"
            // gives ".bak" and also false.
            return string.Equals(Path.GetExtension(fileFullName), FileExtension);
        }

        #region 保存
        /// <summary>
        /// Writes data to fileFullName, creating missing directories and keeping the previous file
        /// as a .bak copy; any failure is thrown as VMSaveMotorFileFailException.
        /// </summary>
        public static void Save(string fileFullName, MotorFileData data, UInt16 pnAddrBase)
        {
            FileStream theFileStream = null;
            BinaryWriter theBinaryWriter = null;

            try
            {
                //<建立目录>
                var theDirectory = Path.GetDirectoryName(fileFullName);

                // A bare file name has an empty directory part, so no directory is created for it.
                if (!string.IsNullOrEmpty(theDirectory) && !Directory.Exists(theDirectory))
                {
                    Directory.CreateDirectory(theDirectory);
                }
                //</建立目录>

                //<存储文件备份>
                if (System.IO.File.Exists(fileFullName))
                {
                    // The old file is copied over any earlier .bak and then deleted so that
                    // FileMode.CreateNew below doesn't fail. If a later step throws, the previous
                    // content survives only in the .bak copy.
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    System.IO.File.Delete(fileFullName);
                }
                //</存储文件备份>

                //1.生成数据
                var theFileBuffer = new FileBuffer();

                // The whole image is built in memory before the file is opened, so a layout error
                // such as buffer overflow throws before a new file exists.
                Save_GenerateFileBuffer(theFileBuffer, data, pnAddrBase);

                //2.写入文件
                theFileStream = new FileStream(fileFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                theBinaryWriter = new BinaryWriter(theFileStream);

                // Only the DataByteSize bytes of the image are written; the rest of the 8192-byte
                // array is ignored.
                theBinaryWriter.Write(theFileBuffer.Data, 0, theFileBuffer.DataByteSize);

                // On success the writer and stream are closed here. The catch block closes them
                // only when an exception was thrown.
                theBinaryWriter.Close();
                theFileStream.Close();
            }
            catch (System.Exception ex)
            {
                // Closes whichever of the writer and stream were opened before the failure; either
                // may still be null.
                if (theBinaryWriter != null)
                {
                    theBinaryWriter.Close();
                }

                if (theFileStream != null)
                {
                    theFileStream.Close();
                }

                var message = ex.Message;

                // A VMException supplies its VMMessage text. Every failure, VM exceptions
                // included, is rethrown as the save-fail type carrying only that message.
                var ei = ex as VMException;
                if (ei != null)
                {
                    message = ei.VMMessage;
                }

                throw new VMSaveMotorFileFailException(message);
            }
        }

        /// <summary>
        /// 生成文件数据
        /// </summary>
        private static void Save_GenerateFileBuffer(FileBuffer fileBuffer, MotorFileData data, UInt16 pnAddrBase)
        {
            int theDataIndex = 0;

            int theFileSize = 0;
            int theStartFileBlockIndex = 0;

            //File Data
            byte[] theBuffer = fileBuffer.Data;

            // The whole 8192 bytes start as random data, so every reserved gap and every parameter
            // padding byte in the written file is random. Only the ID and time fields are
            // explicitly zeroed before they are filled.
            MotorFileCryptor.FillRadomNumber(theBuffer);

            theDataIndex = 0;

            //File Head
            theDataIndex = Save_GenerateFileBuffer_FileHead(theBuffer, theDataIndex);

            //File Block Index
            theStartFileBlockIndex = theDataIndex;

            //文件块索引数量
            var theBIIC = 1;
            // The header always ends at 1024, so the block index starts there: a count (here 1),
            // an entry size, then 24 reserved bytes.
            Array.Copy(BitConverter.GetBytes(theBIIC), 0, theBuffer, theDataIndex, 4);
            theDataIndex += 4;

            //文件块索引每条数据长度
            var theBIIS = 16;
            // Each index entry is 16 bytes: block type, absolute start offset, byte length and 4
            // reserved bytes. LoadBlockIndexInfo reads the first 12 and skips entrySize - 12.
            Array.Copy(BitConverter.GetBytes(theBIIS), 0, theBuffer, theDataIndex, 4);
            theDataIndex += 4;

            //保留
            theDataIndex += 24;

            //第一块数据，文件块索引 - 块类型
            var theBlockInfoIndex = theDataIndex;
            // Entry space is reserved now and filled after the block is built, because its start
            // and size are known only then. 1024 + 4 + 4 + 24 = 1056 is the entry offset, and the
            // block starts at 1056 + 16 = 1072.
            theDataIndex += theBIIS * theBIIC;

            //Block--MotorData
            var theBlock_MD_StartIndex = theDataIndex; //数据块起始地址

            // The callee writes and then encrypts the block in place, so the bytes from
            // theBlock_MD_StartIndex on are already ciphertext when the CRC is taken.
            theDataIndex = Save_GenerateFileBlock_MotorData(theBuffer,
                                                            theDataIndex,
                                                            data, pnAddrBase);

            // Example with 3 parameters: 64-byte block header + 64 bytes of fixed fields + 3 × 32
            // = 224.
            var theBlock_MD_Size = theDataIndex - theBlock_MD_StartIndex; //数据块字节长度

            //写入：文件块索引数据
            Array.Copy(BitConverter.GetBytes(data.BlockType),
                       0,
                       theBuffer,
                       theBlockInfoIndex, 4);
            theBlockInfoIndex += 4;

            // Start and size written here are absolute offsets in the plain image; the loader
            // jumps straight to the start offset after outer decryption.
            Array.Copy(BitConverter.GetBytes(theBlock_MD_StartIndex),
                       0,
                       theBuffer,
                       theBlockInfoIndex, 4);
            theBlockInfoIndex += 4;

            Array.Copy(BitConverter.GetBytes(theBlock_MD_Size),
                       0,
                       theBuffer,
                       theBlockInfoIndex, 4);
            theBlockInfoIndex += 4;

            //预留
            theBlockInfoIndex += 4;

            //Update File and Block Length
            theFileSize = theDataIndex; //文件总数据长度

            //Write FileSize
            Array.Copy(BitConverter.GetBytes(theFileSize),
                       0,
                       theBuffer,
                       4, 4);

            //Write File Block Index Info
            Array.Copy(BitConverter.GetBytes(theStartFileBlockIndex),
                       0,
                       theBuffer,
                       8, 4);
            // Besides offset 8, the block-index start is also written to the reserved header slot
            // at 416, and the index-plus-block length to the slot at 420. With 3 parameters that
            // length is 1296 - 1024 = 272.
            Array.Copy(BitConverter.GetBytes(theStartFileBlockIndex),
                       0,
                       theBuffer,
                       416, 4);
            Array.Copy(BitConverter.GetBytes(theDataIndex - theStartFileBlockIndex),
                       0,
                       theBuffer,
                       420, 4);

            //Summary CRC
            Array.Copy(BitConverter.GetBytes(MathHelper.CRC32.Calculate(theBuffer, 4, theFileSize - 4)),
                       0,
                       theBuffer, 0, 4);

            //Encrypt FIle
            var temp = new byte[theFileSize];
            // Order matters: block encryption, then a CRC over bytes 4..end (offset 0 holds the
            // CRC itself), then outer encryption. Load decrypts the image, checks the CRC and only
            // then decrypts the block.
            MotorFileCryptor.EncryptFile(theBuffer, 0, theFileSize, temp, 0);
            // Copies the ciphertext back so that FileBuffer.Data holds exactly what Save writes to
            // disk.
            Array.Copy(temp, theBuffer, theFileSize);

            // Example: 1072 + 224 = 1296 bytes for 3 parameters. At most 218 parameters fit the
            // 8192-byte buffer (1200 + 218 × 32 = 8176); one more makes Array.Copy throw, and Save
            // reports that as a save failure.
            fileBuffer.DataByteSize = theFileSize;
        }

        /// <summary>
        /// 生成文件头段数据，文件头段固定长度1024字节
        /// </summary>
        /// <param name="buffer">数据缓冲区</param>
        /// <param name="dataIndex">数据索引</param>
        /// <returns>写入数据完毕，数据索引</returns>
        private static int Save_GenerateFileBuffer_FileHead(byte[] buffer, int dataIndex)
        {
            //头段长度
            const int theLength = 1024;

            //文件长度
            dataIndex += 4;

            //索引：文件块索引起始位置
            dataIndex += 4;

            //索引：文件头块索引总数量
            dataIndex += 4;

            //保留字段
            dataIndex += 20;

            //文件头ID
            var theID = FileID;
            // The slots at 0, 4 and 8 were only skipped here. Save_GenerateFileBuffer later fills
            // them with the CRC, the file size and the block-index start. The ID goes at offset
            // 32.
            var theIDBytes = System.Text.UTF8Encoding.UTF8.GetBytes(theID);
            // Zeroing the 32-byte field pads a short ID with '\0', which the loader trims before
            // comparing.
            Array.Clear(buffer, dataIndex, 32);
            Array.Copy(theIDBytes, 0, buffer, dataIndex, theIDBytes.Length);
            dataIndex += 32;

            //文件版本
            var theVersion = FileVersion;
            // The four version bytes sit at offset 64 and are compared byte for byte on load.
            Array.Copy(theVersion, 0, buffer, dataIndex, theVersion.Length);
            dataIndex += 4;

            //保留
            dataIndex += 28;

            //文件块加密方法
            var theInt32 = (UInt32)257;
            // The block-encryption method code sits at offset 96; the loader rejects any value
            // other than 257.
            var theBytes = BitConverter.GetBytes(theInt32);
            Array.Copy(theBytes, 0, buffer, dataIndex, 4);
            dataIndex += 4;

            //文件块算法密钥
            var theRijndaelKey = new byte[16];
            var theRijndaelIV = new byte[16];
            // The block key is copied to offset 100 and the block IV to offset 128. They are
            // written in the clear here and covered only by the outer file encryption.
            MotorFileCryptor.GetFileBlockCryptInfo(theRijndaelKey, theRijndaelIV);

            Array.Copy(theRijndaelKey, 0, buffer, dataIndex, theRijndaelKey.Length);
            dataIndex += 16;

            //保留
            dataIndex += 12;

            //文件块算法初始向量
            Array.Copy(theRijndaelIV, 0, buffer, dataIndex, theRijndaelIV.Length);
            dataIndex += 16;

            //保留
            dataIndex += 16;

            //保留
            dataIndex += 128;

            //文件创建时间
            var theDateTime = DateTime.Now.ToString();
            // The local time is formatted with the current culture, ASCII-encoded and placed in
            // the 32-byte field at offset 288.
            var theStringBytes = System.Text.Encoding.ASCII.GetBytes(theDateTime);
            Array.Clear(buffer, dataIndex, 32);
            Array.Copy(theStringBytes, 0, buffer, dataIndex, theStringBytes.Length);
            dataIndex += 32;

            //保留
            dataIndex += 96;

            //保留
            dataIndex += 4;

            //保留
            dataIndex += 4;

            //保留
            dataIndex += theLength - dataIndex;

            // The final reserved step moves dataIndex from 424 to theLength, so the returned index
            // is 1024 when the call starts at 0.
            return dataIndex;
        }
        #endregion

        #region 加载
        /// <summary>
        /// 加载文件数据
        /// </summary>
        /// <param name="fileFullName">文件全名</param>
        /// <param name="data">数据</param>
        public static void Load(string fileFullName, MotorFileData data, UInt16 pnAddrBase)
        {
            // Load reads and decodes fileFullName into data. Any failure is rethrown as
            // VMLoadMotorFileFailException, including the specific VM exceptions raised inside.
            FileStream theFileStream = null;
            BinaryReader theBinaryReader = null;

            try
            {
                //<检查文件>
                if (!System.IO.File.Exists(fileFullName))
                {
                    // A missing file raises VMLoadFileLostException, which the catch block below
                    // wraps into the load-fail exception.
                    throw new VMLoadFileLostException(fileFullName);
                }

                var theFileBuffer = new FileBuffer();

                var theFileInfo = new FileInfo(fileFullName);
                // Files longer than the 8192-byte buffer are rejected before anything is read.
                if (theFileInfo.Length > theFileBuffer.Data.Length)
                {
                    throw new VMLoadFileOversizeException(fileFullName);
                }
                // The cast is exact because the length is at most 8192 at this point.
                var theReadSize = (Int32)theFileInfo.Length;
                //</检查文件>

                //1.读出数据
                theFileStream = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                theBinaryReader = new BinaryReader(theFileStream);

                // DataByteSize takes the count that Read actually returns, and the size check in
                // Load_ParseFileBuffer compares against that count.
                theFileBuffer.DataByteSize = theBinaryReader.Read(theFileBuffer.Data, 0, theReadSize);

                theBinaryReader.Close();
                theFileStream.Close();

                //2.解析数据
                Load_ParseFileBuffer(theFileBuffer, data, pnAddrBase);
            }
            catch (System.Exception ex)
            {
                if (theBinaryReader != null)
                {
                    theBinaryReader.Close();
                }

                if (theFileStream != null)
                {
                    theFileStream.Close();
                }

                var message = ex.Message;

                // As in Save, only the message text (VMMessage for VM exceptions) is carried into
                // the rethrown exception.
                var ei = ex as VMException;
                if (ei != null)
                {
                    message = ei.VMMessage;
                }

                throw new VMLoadMotorFileFailException(message);
            }
        }

        private static void Load_ParseFileBuffer(FileBuffer fileBuffer, MotorFileData data, UInt16 pnAddrBase)
        {
            int theDataIndex = 0;

            //解密文件数据
            var theFileSize = fileBuffer.DataByteSize;

            var theBuffer = new byte[theFileSize];
            // The outer file key decrypts exactly the bytes read into a new array. All later
            // offsets are positions in this plain image.
            MotorFileCryptor.DecryptFile(fileBuffer.Data, 0, theFileSize,
                                         theBuffer, 0);

            uint theInt32;

            //校验码
            theDataIndex = 0;
            // The stored CRC at offset 0 is checked against a CRC over bytes 4..end, matching how
            // Save computed it.
            var theFileCRC = BitConverter.ToUInt32(theBuffer, theDataIndex);
            theDataIndex += 4; //计算校验码，可以不验证头部长度域

            var theCheckCRC = MathHelper.CRC32.Calculate(theBuffer, 4, theFileSize - 4);
            if (theCheckCRC != theFileCRC)
            {
                throw new VMLoadFileCheckErrorException();
            }

            //文件长度域
            var theFileSize2 = BitConverter.ToInt32(theBuffer, theDataIndex);
            theDataIndex += 4;

            // The size field at offset 4 must equal the number of bytes read, so a truncated file
            // or one with extra bytes fails here.
            if (theFileSize2 != theFileSize)
            {
                throw new VMLoadFileCheckErrorException();
            }

            //索引：文件块索引起始位置
            var theIndex1 = BitConverter.ToInt32(theBuffer, theDataIndex);
            // theIndex1 is the block-index start from offset 8. Save writes 1024 there, and the
            // later reserved step jumps to it.
            theDataIndex += 4;

            //保留
            theDataIndex += 20;

            //文件ID
            var theID = System.Text.UTF8Encoding.UTF8.GetString(theBuffer, theDataIndex, 32);
            theDataIndex += 32;
            // GetString over 32 bytes is checked for empty before the '\0' padding is trimmed.
            if (string.IsNullOrEmpty(theID))
            {
                throw new VMLoadFileCheckErrorException();
            }
            // Only '\0' padding is stripped; any other trailing bytes make the comparison with
            // FileID fail.
            theID = theID.Trim('\0');

            if (!FileID.Equals(theID))
            {
                throw new VMLoadFileCheckErrorException();
            }

            //文件版本
            var theVersion = new byte[4];
            Array.Copy(theBuffer, theDataIndex, theVersion, 0, 4);
            theDataIndex += 4;
            // All four version bytes must match FileVersion exactly.
            if (theVersion[0] != FileVersion[0] ||
                theVersion[1] != FileVersion[1] ||
                theVersion[2] != FileVersion[2] ||
                theVersion[3] != FileVersion[3])
            {
                throw new VMLoadFileCheckErrorException();
            }

            //保留：文件头描述信息
            theDataIndex += 28;

            //文件块加密方法，1.RijndaelManaged
            theInt32 = BitConverter.ToUInt32(theBuffer, theDataIndex);
            theDataIndex += 4;

            if (theInt32 != 257)
            {
                throw new VMLoadFileCheckErrorException();
            }

            //文件块算法密钥
            var theRijndaelKey = new byte[16];
            var theRijndaelIV = new byte[16];
            Array.Copy(theBuffer, theDataIndex, theRijndaelKey, 0, theRijndaelKey.Length);
            theDataIndex += 16;

            //保留
            theDataIndex += 12;

            //文件块算法初始向量
            Array.Copy(theBuffer, theDataIndex, theRijndaelIV, 0, theRijndaelIV.Length);
            theDataIndex += 16;

            //保留
            theDataIndex += 16;

            //保留
            theDataIndex += 128;

            //文件创建时间
            var theDateTime = System.Text.Encoding.UTF8.GetString(theBuffer, theDataIndex, 32);
            theDataIndex += 32;

            if (string.IsNullOrEmpty(theDateTime))
            {
                throw new VMLoadFileCheckErrorException();
            }

            //保留
            theDataIndex += 96;

            //保留
            theDataIndex += 4;

            //保留
            theDataIndex += 4;

            //保留
            theDataIndex += theIndex1 - theDataIndex;


            //文件块长度域
            var theFileBlocksCount = BitConverter.ToInt32(theBuffer, theDataIndex);
            // The block index must declare exactly one block with 16-byte entries; any other
            // values are rejected.
            theDataIndex += 4;

            if (theFileBlocksCount != 1)
            {
                throw new VMLoadFileCheckErrorException();
            }

            var theFileBlockIndexSize = BitConverter.ToInt32(theBuffer, theDataIndex);
            theDataIndex += 4;

            if (theFileBlockIndexSize != 16)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // Skips the 24 reserved bytes, leaving theDataIndex at the first index entry.
            theDataIndex += 24;

            //解析块索引信息
            //块索引数量x3，块类型、块起始位置、块长度
            var theBlockIndexInfo = new int[theFileBlocksCount * 3];
            // Each entry becomes a triple in theBlockIndexInfo: [type, start, size] at positions
            // i*3, i*3+1 and i*3+2.
            theDataIndex = LoadBlockIndexInfo(theBlockIndexInfo,
                                              theFileBlocksCount,
                                              theFileBlockIndexSize,
                                              theBuffer,
                                              theDataIndex);

            int theBlockType;
            int theBlockIndex;
            int theBlockSize;

            for (int i = 0; i < theFileBlocksCount; i++)
            {
                theBlockType = theBlockIndexInfo[(i * 3) + 0];
                theBlockIndex = theBlockIndexInfo[(i * 3) + 1];
                theBlockSize = theBlockIndexInfo[(i * 3) + 2];
                // The block start is an absolute offset in the decrypted image, so parsing jumps
                // there directly.
                theDataIndex = theBlockIndex;

                // Blocks whose type differs from data.BlockType are skipped, and the parser's
                // returned index is discarded.
                if (theBlockType == data.BlockType)
                {
                    Load_ParseFileBlock_MotorData(theBuffer, theDataIndex,
                                                  theBlockSize,
                                                  data, pnAddrBase);
                }
            }
        }

        /// <summary>
        /// 解析文件块索引信息
        /// </summary>
        /// <param name="blockIndexInfo">文件块索引参数</param>
        /// <param name="blockIndexItemsCount">文件块索引数量</param>
        /// <param name="blockIndexItemSize">文件块索引，每项长度</param>
        /// <param name="data">数据</param>
        /// <param name="dataIndex">数据索引</param>
        /// <returns>解析数据后，数据索引</returns>
        private static int LoadBlockIndexInfo(int[] blockIndexInfo,
                                              int blockIndexItemsCount, int blockIndexItemSize,
                                              byte[] data, int dataIndex)
        {
            // Fills blockIndexInfo with one [type, start, size] triple per entry and returns the
            // offset just past the last entry.
            for (int i = 0; i < blockIndexItemsCount; i++)
            {
                //块类型
                blockIndexInfo[(i * 3) + 0] = BitConverter.ToInt32(data, dataIndex);
                dataIndex += 4;

                //块起始地址
                blockIndexInfo[(i * 3) + 1] = BitConverter.ToInt32(data, dataIndex);
                dataIndex += 4;

                //块长度
                blockIndexInfo[(i * 3) + 2] = BitConverter.ToInt32(data, dataIndex);
                dataIndex += 4;

                // Skips the rest of each entry; with 16-byte entries that is the 4 reserved bytes.
                dataIndex += blockIndexItemSize - 12;
            }

            return dataIndex;
        }
        #endregion
        #region Block.MotorData
        /// <summary>
        /// 生成电机数据块，到数据缓冲区
        /// </summary>
        /// <returns>生成后数据索引</returns>
        public static int Save_GenerateFileBlock_MotorData(
            byte[] buffer, int dataIndex,
            MotorFileData data, UInt16 pnAddrBase)
        {
            //暂存，起始数据索引
            var theStartDataIndex = dataIndex;

            // Layout: type at 0 and version at 32, each followed by 28 reserved bytes. The
            // version-1 payload starts at offset 64.
            int theDataSize = 0;

            //块类型
            Array.Copy(BitConverter.GetBytes(data.BlockType),
                       0,
                       buffer, dataIndex, 4);
            dataIndex += 4;

            //块保留
            dataIndex += 28;

            //块版本
            Array.Copy(BitConverter.GetBytes(data.Version),
                       0,
                       buffer, dataIndex, 4);
            dataIndex += 4;

            //块保留
            dataIndex += 28;


            ////1.Version
            if (data.Version == 1)
            {
                //伺服运行角度PN基地址
                Array.Copy(BitConverter.GetBytes(data.Pn1327), 0,
                           buffer, dataIndex, 2);
                // The five UInt16 values occupy offsets 64 to 73. Offsets 74 to 95 are reserved,
                // and the parameter count sits at 96.
                dataIndex += 2;

                //出厂预留参数PN基地址，电机厂模定义
                Array.Copy(BitConverter.GetBytes(data.Pn1330), 0,
                           buffer, dataIndex, 2);
                dataIndex += 2;

                //电机性能优化，厂模预留参数1
                Array.Copy(BitConverter.GetBytes(data.Pn1333), 0,
                           buffer, dataIndex, 2);
                dataIndex += 2;

                //电机性能优化，厂模预留参数1
                Array.Copy(BitConverter.GetBytes(data.Pn1334), 0,
                           buffer, dataIndex, 2);
                dataIndex += 2;

                //电机性能优化，厂模预留参数1
                Array.Copy(BitConverter.GetBytes(data.Pn1335), 0,
                           buffer, dataIndex, 2);
                dataIndex += 2;

                //保留废弃
                dataIndex += 22;

                ////参数数量
                var theParamCount = data.ParamCount;

                Array.Copy(BitConverter.GetBytes(theParamCount), 0,
                           buffer, dataIndex, 4);
                dataIndex += 4;

                // After 28 more reserved bytes the parameter records start at block offset 128,
                // each taking exactly 32 bytes.
                dataIndex += 28;

                ////写入参数信息
                var theIDs = data.GetParamIDs();
                MotorFileParam theParam = null;
                UInt32 theID = 0;
                // Records follow the order of GetParamIDs, which is the dictionary's enumeration
                // order, not a sorted order.
                for (int i = 0; i < theParamCount; i++)
                {
                    theID = theIDs[i];
                    theParam = data.GetParam(theID);

                    if (theParam != null)
                    {
                        // The index is stored relative to pnAddrBase, and the UInt16 cast wraps
                        // modulo 65536. Example: Index 2005 with base 2000 is stored as 5.
                        Array.Copy(BitConverter.GetBytes((UInt16)(theParam.Index - pnAddrBase)), 0,
                                   buffer, dataIndex, 2);
                        dataIndex += 2;

                        Array.Copy(BitConverter.GetBytes(theParam.SubIndex), 0,
                                   buffer, dataIndex, 2);
                        dataIndex += 2;

                        Array.Copy(BitConverter.GetBytes(theParam.BitMask), 0,
                                   buffer, dataIndex, 2);
                        dataIndex += 2;

                        Array.Copy(BitConverter.GetBytes(theParam.BitOffset), 0,
                                   buffer, dataIndex, 2);
                        dataIndex += 2;

                        Array.Copy(BitConverter.GetBytes(theParam.DataByteSize), 0,
                                   buffer, dataIndex, 2);
                        dataIndex += 2;

                        // DataByteSize must be at most 22, the length of DataBuffer, or Array.Copy
                        // throws.
                        Array.Copy(theParam.DataBuffer, 0,
                                   buffer, dataIndex, theParam.DataByteSize);
                        dataIndex += theParam.DataByteSize;

                        // Pads each record to 32 bytes. Example: DataByteSize 4 gives 10 + 4 = 14
                        // bytes written, then 18 bytes skipped.
                        dataIndex += (32 - (10 + theParam.DataByteSize));
                    }
                    else
                    {
                        dataIndex += 32;
                    }
                }
            }

            //加密块数据
            theDataSize = dataIndex - theStartDataIndex;
            var theEncryptBuffer = new byte[theDataSize];
            // The block is encrypted in place. Its size is 64 for a version other than 1, or 128 +
            // 32 × N for version 1, so it is always a multiple of 16.
            MotorFileCryptor.EncryptFileBlock(buffer, theStartDataIndex,
                                              theDataSize,
                                              theEncryptBuffer, 0);

            Array.Copy(theEncryptBuffer, 0, buffer,
                       theStartDataIndex, theDataSize);

            // Returns the absolute end offset, which the caller uses to compute the block size.
            return dataIndex;
        }

        /// <summary>
        /// 解析电机数据块
        /// </summary>
        public static int Load_ParseFileBlock_MotorData(
            byte[] buffer, int dataIndex, int blockSize,
            MotorFileData data, UInt16 pnAddrBase)
        {
            //解密段
            var theEncryptBuffer = new byte[blockSize];

            // The encrypted block is read from its absolute offset in the file image, and the
            // decrypted copy is parsed from offset 0.
            MotorFileCryptor.DecryptFileBlock(buffer, dataIndex, blockSize,
                                              theEncryptBuffer, 0);

            //Variant
            uint theInt32;

            //实际数据起始位置
            dataIndex = 0;

            //块类型
            theInt32 = BitConverter.ToUInt32(theEncryptBuffer, dataIndex);
            dataIndex += 4;

            //块保留
            dataIndex += 28;

            // The block header's type must match data.BlockType, the same type used to select this
            // block from the index.
            if (theInt32 != data.BlockType)
            {
                throw new VMLoadFileCheckErrorException();
            }

            //块版本
            data.Version = BitConverter.ToUInt32(theEncryptBuffer, dataIndex);
            // data.Version is overwritten from the file before the check; a value other than 1
            // then throws below with the new version already stored.
            dataIndex += 4;

            //块保留
            dataIndex += 28;


            ////1.Version
            if (data.Version == 1)
            {
                data.Pn1327 = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                dataIndex += 2;

                data.Pn1330 = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                dataIndex += 2;

                data.Pn1333 = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                dataIndex += 2;

                data.Pn1334 = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                dataIndex += 2;

                data.Pn1335 = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                dataIndex += 2;

                //保留废弃
                dataIndex += 22;

                ////参数数量
                var theParamCount = BitConverter.ToInt32(theEncryptBuffer, dataIndex);
                // The record count comes from the file, not from the parameters registered in
                // data.
                dataIndex += 4;

                dataIndex += 28;

                ////读取参数信息
                UInt16 theParamIndex = 0;
                UInt16 theParamSubIndex = 0;
                UInt32 theParamID = 0;
                MotorFileParam theParam = null;
                for (int i = 0; i < theParamCount; i++)
                {
                    theParamIndex = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                    dataIndex += 2;

                    theParamSubIndex = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                    dataIndex += 2;

                    // Rebuilds the absolute ID the same way MotorFileParam.ID does. Example:
                    // stored 5 with base 2000 and SubIndex 3 gives (5 + 2000) × 100 + 3 = 200503.
                    theParamID = ((UInt32)theParamIndex + pnAddrBase) * 100 + theParamSubIndex;
                    // Only parameters already registered in data receive values; this loop never
                    // adds a parameter.
                    theParam = data.GetParam(theParamID);

                    if (theParam != null)
                    {
                        theParam.BitMask = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                        dataIndex += 2;

                        theParam.BitOffset = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                        dataIndex += 2;

                        theParam.DataByteSize = BitConverter.ToUInt16(theEncryptBuffer, dataIndex);
                        dataIndex += 2;

                        // A stored DataByteSize above 22 makes Array.Copy throw, because
                        // DataBuffer holds 22 bytes.
                        Array.Copy(theEncryptBuffer, dataIndex,
                                   theParam.DataBuffer, 0, theParam.DataByteSize);
                        dataIndex += theParam.DataByteSize;

                        dataIndex += (32 - (10 + theParam.DataByteSize));
                    }
                    else
                    {
                        dataIndex += 28;
                    }
                }
            }
            else
            {
                throw new VMLoadFileCheckErrorException();
            }

            // The returned index is relative to the decrypted block copy, not to the file image.
            return dataIndex;
        }
        #endregion

        #region 文件数据存储与加载 - Define
        /// <summary>
        /// 文件ID
        /// </summary>
        private static string FileID = "#LORVEBEX_MOTOR_FILE#";

        /// <summary>
        /// Written into the header at offset 64 and required byte for byte on load.
        /// </summary>
        private static byte[] FileVersion = new byte[]
                                                 {
                                                     1,
                                                     0,
                                                     0,
                                                     0
                                                 };

        #endregion
    }

    /// <summary>
    /// Fixed 8192-byte work area shared by Save and Load. It caps both the size of the generated
    /// image and the size of a file that can be loaded.
    /// </summary>
    public class FileBuffer
    {
        private byte[] data = new byte[8192];

        private int dataByteSize = 0;

        public byte[] Data
        {
            get { return data; }
        }

        /// <summary>
        /// The number of meaningful bytes at the start of Data. It is set by
        /// Save_GenerateFileBuffer or by the Read in Load.
        /// </summary>
        public int DataByteSize
        {
            get { return dataByteSize; }
            set { dataByteSize = value; }
        }
    }

    /// <summary>
    /// Holds two key/IV pairs: one for the whole file image and one for the motor-data block. Every
    /// encrypt and decrypt call delegates to MathHelper.AESCryptor with one of these pairs.
    /// </summary>
    public static class MotorFileCryptor
    {
        /// <summary>
        /// One shared static generator is used by every call to FillRadomNumber.
        /// </summary>
        private static System.Security.Cryptography.RNGCryptoServiceProvider
            theRNGCryptoServiceProvider = new System.Security.Cryptography.RNGCryptoServiceProvider();

        private static byte[] File_RijndaelIV = new byte[]
                                                    {
                                                        24,
                                                        201,
                                                        69,
                                                        160,
                                                        217,
                                                        19,
                                                        64,
                                                        238,
                                                        172,
                                                        204,
                                                        47,
                                                        238,
                                                        239,
                                                        125,
                                                        212,
                                                        175
                                                    };

        private static byte[] File_RijndaelKey = new byte[16];

        private static byte[] FileBlock_RijndaelIV = new byte[]
                                                         {
                                                             53,
                                                             70,
                                                             213,
                                                             66,
                                                             151,
                                                             225,
                                                             75,
                                                             132,
                                                             149,
                                                             114,
                                                             105,
                                                             243,
                                                             149,
                                                             40,
                                                             57,
                                                             179
                                                         };

        private static byte[] FileBlock_RijndaelKey = new byte[16];

        public static void FillRadomNumber(byte[] radom)
        {
            // Fills the entire array given, so in Save all 8192 buffer bytes are overwritten.
            theRNGCryptoServiceProvider.GetBytes(radom);
        }

        public static int EncryptFile(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return MathHelper.AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey,
                                                 File_RijndaelIV);
        }

        public static int DecryptFile(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return MathHelper.AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, File_RijndaelKey,
                                                 File_RijndaelIV);
        }

        /// <summary>
        /// Copies the block key and IV only into arrays at least as long as the stored ones;
        /// shorter arrays are left unchanged without any error.
        /// </summary>
        public static void GetFileBlockCryptInfo(byte[] key, byte[] iv)
        {
            if (key.Length >= FileBlock_RijndaelKey.Length)
            {
                Array.Copy(FileBlock_RijndaelKey, key, FileBlock_RijndaelKey.Length);
            }

            if (iv.Length >= FileBlock_RijndaelIV.Length)
            {
                Array.Copy(FileBlock_RijndaelIV, iv, FileBlock_RijndaelIV.Length);
            }
        }

        public static int EncryptFileBlock(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return MathHelper.AESCryptor.Encrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey,
                                                 FileBlock_RijndaelIV);
        }

        public static int DecryptFileBlock(byte[] inBuffer, int inOffset, int inLength, byte[] outBuffer, int outOffset)
        {
            return MathHelper.AESCryptor.Decrypt(inBuffer, inOffset, inLength, outBuffer, outOffset, FileBlock_RijndaelKey,
                                                 FileBlock_RijndaelIV);
        }

    }
}
