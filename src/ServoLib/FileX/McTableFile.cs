/*
 * Reads and writes the binary motion-table file. Save lays out a 1024-byte header, then a data
 * segment holding a block index, a drive-info block and a table of 64-byte instruction records,
 * all built in one 256 KB buffer. After the layout is done, Save stores the file size and a CRC32
 * of bytes 4 onward, then encrypts everything after the header through FileCryptor before writing.
 * Load reverses this: it checks size and file ID, decrypts the data segment in place, verifies the
 * CRC, then walks the block index and hands each known tag to its parser. Save and Load each wrap
 * any failure in their own VM exception.
 */
using System;
using System.Text;
using IXRANEX.MathHelper;
using IXRANEX.Exception;
using IXRANEX.ProductInfo.Drive;
using System.IO;
using ServoLib.DataX;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.FileX
{
    /// <summary>
    /// Offsets are tracked by hand as an Int32 cursor that each Save_ and Load_ helper takes and
    /// returns advanced, so every field width must match between a writer and its reader.
    /// </summary>
    public static class McTableFile
    {
        /// <summary>
        /// Both arrays are copied byte for byte into 4-byte header slots, at offsets 68 and 64;
        /// Load rejects a file unless all four file-version bytes equal theFileVersion.
        /// </summary>
        private static byte[] theLorvebexVersion = { 1, 9, 9, 0 };
        private static byte[] theFileVersion = { 1, 0, 0, 0 };

        private const string theFileExtension = ".emc";
        /// <summary>
        /// Encodes to 25 ASCII bytes placed at header offset 32 in a 32-byte field whose tail is
        /// zeroed on save; only those 25 bytes are compared on load.
        /// </summary>
        private const string theFileID = "# Lorvebex McTable File #";
        /// <summary>
        /// Sets both the working buffer size and the largest file Load accepts (262144 bytes); with
        /// the fixed layout the records start at byte 2240, so at most (262144 - 2240) / 64 = 4061
        /// records fit.
        /// </summary>
        private const Int32 theBufferSize = 1024 * 256; // 默认 256 KB ****

        /// <summary>
        /// Copies the ID bytes to the start of buffer only when the buffer can hold them; a shorter
        /// buffer is left untouched.
        /// </summary>
        private static void GetFileID(byte[] buffer)
        {
            byte[] idArray = Encoding.ASCII.GetBytes(theFileID);
            if (idArray.Length <= buffer.Length)
                Array.Copy(idArray, buffer, idArray.Length);
        }

        /// <summary>
        /// Compares the leading ID bytes one by one and stops at the first difference; bytes past
        /// the ID length, such as the zeroed tail of the 32-byte field, are ignored, and a shorter
        /// array fails outright.
        /// </summary>
        private static bool MatchFileID(byte[] fileID_ToCheck)
        {
            byte[] idArray = Encoding.ASCII.GetBytes(theFileID);
            if (fileID_ToCheck.Length < idArray.Length)
                return false;

            Boolean match = true;
            for (Int32 i = 0; i < idArray.Length; i++)
            {
                if (idArray[i] != fileID_ToCheck[i])
                {
                    match = false;
                    break;
                }
            }
            return match;
        }

        public static string GetFileExtension()
        {
            return theFileExtension;
        }

        /// <summary>
        /// Checks only the extension with an ordinal, case-sensitive comparison, so "a.emc" passes
        /// while "a.EMC" or a name with no extension fails; the file content is not read.
        /// </summary>
        public static Boolean IsLegalFile(string fileFullName)
        {
            if (string.IsNullOrEmpty(fileFullName))
                return false;
            string fileExt = Path.GetExtension(fileFullName);
            return string.Equals(fileExt, theFileExtension);
        }

        /// <summary>
        /// Builds the whole image in memory first, then writes it in one call; on any failure the
        /// streams are closed and the error is rethrown as VMSaveParametersFileFailException,
        /// carrying VMMessage when the cause is a VMException.
        /// </summary>
        public static void Save(string fileFullName, DriveInfo drvInfo, McTableData data)
        {
            FileStream file = null;
            BinaryWriter BW = null;

            try
            {
                string folder = Path.GetDirectoryName(fileFullName);
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                // The earlier file is copied to name.bak, replacing any older backup, and then
                // deleted so that FileMode.CreateNew below can create it; since the delete happens
                // before the buffer is built, a later failure leaves the previous content only in
                // the .bak copy.
                if (System.IO.File.Exists(fileFullName))
                {
                    //文件已存在，则创建备份文件并删除源文件
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    System.IO.File.Delete(fileFullName);
                }

                FileBuffer fileBuffer = new FileBuffer(theBufferSize); // 创建缓冲指定的字节数
                Save_CreateFileBuffer(fileBuffer, drvInfo, data);

                // Only DataByteSize bytes are written, not the full 256 KB buffer.
                file = new FileStream(fileFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                BW = new BinaryWriter(file);
                BW.Write(fileBuffer.Data, 0, fileBuffer.DataByteSize);

                BW.Close();
                file.Close();
            }
            catch (Exception ex)
            {
                if (BW != null)
                    BW.Close();
                if (file != null)
                    file.Close();

                string errMsg = ex.Message;
                VMException fileEx = ex as VMException;
                if (fileEx != null)
                    errMsg = fileEx.VMMessage;

                throw new VMSaveParametersFileFailException(errMsg);
            }

            return;
        }

        /// <summary>
        /// Lays out the image in a fixed order: header, index header, index table, drive block and
        /// table block. It then back-fills the index entries, the size, the segment fields and the
        /// CRC, and encrypts last. The CRC has to be taken before encryption because Load checks it
        /// only after decrypting. Example with 16 records: the header ends at 1024, the index table
        /// spans 1056 to 1152, the drive block spans 1152 to 2176, and the table block ends at 2240
        /// + 16 * 64 = 3264, which becomes fileSize.
        /// </summary>
        private static void Save_CreateFileBuffer(FileBuffer fileBuffer, DriveInfo drvInfo, McTableData data)
        {
            Int32 i;

            byte[] buffer = fileBuffer.Data;
            // Every byte the layout skips keeps this random fill, so reserved fields, unfilled
            // index space and padding differ between saves; only fields cleared with Array.Clear
            // are zero.
            FileCryptor.FillRadomNumber(buffer);

            i = 0;
            i = Save_CreateFileHead(buffer, i);
            Int32 i1_dataSegStart = i;
            // Both start markers equal the header size, 1024; i1 becomes the header-size field and
            // the start of the encrypted range, and i2 is the base for the segment length.
            Int32 i2_dataSegStart = i;

            // The index header holds the entry count, the entry size and 24 reserved bytes,
            // followed by space for three 32-byte entries.
            Int32 fileInfoBlockCount = 3;
            Int32 fileInfoItemSize = 32;
            byte[] dbuffer = BitConverter.GetBytes(fileInfoBlockCount);
            Array.Copy(dbuffer, 0, buffer, i, 4);
            i += 4;
            dbuffer = BitConverter.GetBytes(fileInfoItemSize);
            Array.Copy(dbuffer, 0, buffer, i, 4);
            i += 4;
            i += 24;
            // dendam marks the next index entry to back-fill; each entry is tag, offset and size
            // as Int32 followed by 20 skipped bytes, 32 in total, matching what
            // Load_ParseFileBlock_IndexInfo reads.
            Int32 dendam = i;
            i += fileInfoItemSize * fileInfoBlockCount;

            // 기존 파일 정보구조
            uint drvInfoTag = 4352;
            Int32 drvBlockDataOffset;
            Int32 drvBlockDataSize;
            // The block offset and size come from the cursor before and after the block writer
            // runs, so the entry follows any change in block layout; the drive block currently
            // takes 1024 bytes.
            drvBlockDataOffset = i;
            i = Save_CreateFileBlock_DriveInfo(buffer, i, drvInfo);
            drvBlockDataSize = i - drvBlockDataOffset;
            dbuffer = BitConverter.GetBytes(drvInfoTag); // *Tag
            Array.Copy(dbuffer, 0, buffer, dendam, 4);
            dendam += 4;
            dbuffer = BitConverter.GetBytes(drvBlockDataOffset);
            Array.Copy(dbuffer, 0, buffer, dendam, 4);
            dendam += 4;
            dbuffer = BitConverter.GetBytes(drvBlockDataSize);
            Array.Copy(dbuffer, 0, buffer, dendam, 4);
            dendam += 4;
            dendam += 20;

            // McTable 파일 정보구조
            uint RMC_Tag = 39169;
            Int32 RMC_DataOffeet;
            Int32 RMC_dataSize;
            RMC_DataOffeet = i;
            // Same pattern for the table block, whose size is 64 plus 64 per record written.
            i = Save_CreateFileBlock_McTable(buffer, i, data);
            RMC_dataSize = i - RMC_DataOffeet;
            dbuffer = BitConverter.GetBytes(RMC_Tag); // *Tag
            Array.Copy(dbuffer, 0, buffer, dendam, 4);
            dendam += 4;
            dbuffer = BitConverter.GetBytes(RMC_DataOffeet);
            Array.Copy(dbuffer, 0, buffer, dendam, 4);
            dendam += 4;
            dbuffer = BitConverter.GetBytes(RMC_dataSize);
            Array.Copy(dbuffer, 0, buffer, dendam, 4);
            dendam += 4;
            dendam += 20;

            // The cursor now sits at the end of the last block, so it equals the total file
            // length.
            Int32 fileSize = i;

            dbuffer = BitConverter.GetBytes(fileSize);
            Array.Copy(dbuffer, 0, buffer, 4, 4);

            // Offset 8 is the header-size slot, so it receives 1024; offsets 416 and 420 are the
            // ParameterOffset and ProgramOffset slots, filled with the data-segment start and its
            // length (fileSize - 1024).
            dbuffer = BitConverter.GetBytes(i1_dataSegStart);
            Array.Copy(dbuffer, 0, buffer, 8, 4);

            dbuffer = BitConverter.GetBytes(i1_dataSegStart);
            Array.Copy(dbuffer, 0, buffer, 416, 4);

            Int32 segSize = i - i2_dataSegStart;
            dbuffer = BitConverter.GetBytes(segSize);
            Array.Copy(dbuffer, 0, buffer, 420, 4);

            // The checksum covers bytes 4 through fileSize - 1, everything except itself, taken
            // over plaintext; it is stored at offset 0 last so no later write changes the covered
            // bytes.
            UInt32 sum = CRC32.Calculate(buffer, 4, fileSize - 4);
            dbuffer = BitConverter.GetBytes(sum);
            Array.Copy(dbuffer, 0, buffer, 0, 4);

            byte[] tempBuffer = new Byte[fileSize];
            // Encrypts only the data segment; the header, including the key and IV slots, stays as
            // written. The cipher output lands at the start of tempBuffer and is copied back over
            // the same range using the input length, so the encrypted range must keep its size.
            FileCryptor.EncryptFile(buffer, i1_dataSegStart, fileSize - i1_dataSegStart, tempBuffer, 0);
            Array.Copy(tempBuffer, 0, buffer, i1_dataSegStart, fileSize - i1_dataSegStart);

            // Tells Save how many bytes of the 256 KB buffer to write.
            fileBuffer.DataByteSize = fileSize;
        }

        /// <summary>
        /// Fills the fixed 1024-byte header starting at dataIdx, which is 0 here. The checksum,
        /// size and offset slots are only skipped and get back-filled by Save_CreateFileBuffer.
        /// Field offsets: ID 32, file version 64, Lorvebex version 68, chip ID 96, key 100, IV 128,
        /// date 288, and the two offset slots 416 and 420.
        /// </summary>
        private static Int32 Save_CreateFileHead(byte[] buffer, Int32 dataIdx)
        {
            Int32 fileHeadSize = 1024;

            // File Info
            dataIdx += 4; // FileCheckSum : UINT32
            dataIdx += 4; // FileSizeByte : UINT32
            dataIdx += 4; // FileHeadSizeByte : UINT32
            dataIdx += 20; // (Reserved)

            // File Identifier (ASCII String) : [32]
            string idString = theFileID;
            byte[] idBuffer = Encoding.ASCII.GetBytes(idString);
            Array.Clear(buffer, dataIdx, 32);
            Array.Copy(idBuffer, 0, buffer, dataIdx, idBuffer.Length);
            dataIdx += 32;

            // File Version : UINT32
            byte[] verBuffer = theFileVersion;
            Array.Copy(verBuffer, 0, buffer, dataIdx, verBuffer.Length);
            dataIdx += 4;

            // Lorvebex Version : UINT32
            Array.Copy(theLorvebexVersion, 0, buffer, dataIdx, theLorvebexVersion.Length);
            dataIdx += 4;

            // Org_File Info : UINT64[3]
            dataIdx += 24;

            // Flash Chip ID : UINT32
            UInt32 chipID = 0x0101;
            idBuffer = BitConverter.GetBytes(chipID);
            Array.Copy(idBuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            // File Enc Info : Byte [32]
            Byte[] fileEncKey = new Byte[16];
            Byte[] fileEncIV = new Byte[16];
            // The key goes to offset 100 and the IV to 128, with 12 reserved bytes between them;
            // Load reads both back from the same positions.
            FileCryptor.GetFileBlockCryptInfo(fileEncKey, fileEncIV);
            Array.Copy(fileEncKey, 0, buffer, dataIdx, fileEncKey.Length);
            dataIdx += 16;

            dataIdx += 12; // 예약공간

            Array.Copy(fileEncIV, 0, buffer, dataIdx, fileEncIV.Length);
            dataIdx += 16;

            dataIdx += 16; // (Reserved)
            dataIdx += (32 * 4); // BlockData : UINT32[32x4]

            // DateTime : ASCII-String(32)
            string dateTimeString = DateTime.Now.ToString();
            // The field is cleared first, so the unused tail of the 32-byte date slot is zero
            // rather than random.
            idBuffer = Encoding.ASCII.GetBytes(dateTimeString);
            Array.Clear(buffer, dataIdx, 32);
            Array.Copy(idBuffer, 0, buffer, dataIdx, idBuffer.Length);
            dataIdx += 32;

            dataIdx += 96; // (Reserved)

            dataIdx += 4; // ParameterOffset : UINT32
            dataIdx += 4; // ProgramOffset : UINT32

            // Pads the cursor to exactly 1024 when starting from 0: after the fields above it
            // stands at 424, so 600 is added.
            dataIdx += (fileHeadSize - dataIdx); // 1024보다 작을 수도 있으므로

            return dataIdx;
        }

        /// <summary>
        /// Writes a fixed 1024-byte block: a 32-byte block info with tag 4352 (0x1100), a 32-byte
        /// body info with tag 1000, then a 960-byte body in which only five 16-bit values are
        /// placed. Load_ParseFileBlock_DriveInfo steps over the same offsets.
        /// </summary>
        private static Int32 Save_CreateFileBlock_DriveInfo(byte[] buffer, Int32 dataIdx, DriveInfo drvInfo)
        {
            Int32 blockStart = dataIdx;

            // BlockInfo : 32-Byte
            UInt32 drvInfoBlockTag = 4352;
            byte[] dbuffer = BitConverter.GetBytes(drvInfoBlockTag);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4; // Tag : UINT32
            dataIdx += (4 * 7);

            // BodyInfo : 32-Byte
            UInt32 drvDataTag = 1000;
            dbuffer = BitConverter.GetBytes(drvDataTag);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            dataIdx += 28;

            // BodyData
            dataIdx += 2;
            dataIdx += 2;
            // Only the first two bytes of each BitConverter result are kept, the low-order bytes
            // on a little-endian machine; the values sit at body offsets 4, 10, 16, 18 and 20, and
            // the skipped slots keep random fill.
            dbuffer = BitConverter.GetBytes(drvInfo.Pn1327);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 2);
            dataIdx += 2;
            dataIdx += 2;
            dataIdx += 2;
            dbuffer = BitConverter.GetBytes(drvInfo.Pn1330);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 2);
            dataIdx += 2;
            dataIdx += 2;
            dataIdx += 2;
            dbuffer = BitConverter.GetBytes(drvInfo.Pn1333);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 2);
            dataIdx += 2;
            dbuffer = BitConverter.GetBytes(drvInfo.Pn1334);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 2);
            dataIdx += 2;
            dbuffer = BitConverter.GetBytes(drvInfo.Pn1335);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 2);
            dataIdx += 2;
            // The trailing 10 + 928 bytes bring the body to 960 bytes.
            dataIdx += 10;
            dataIdx += 928;

            return dataIdx;
        }

        /// <summary>
        /// Writes a 32-byte block info tagged 39169 (0x9901) and a 32-byte body info with tag
        /// 36864, the record count and the record size, then one 64-byte record per non-null row
        /// from data.GetIns; returns the cursor after the last record.
        /// </summary>
        public static Int32 Save_CreateFileBlock_McTable(byte[] buffer, Int32 dataIdx, McTableData data)
        {
            Int32 blockStart = dataIdx;

            // BlockInfo: 32 Byte
            UInt32 layerTag = 39169;
            byte[] dbuffer = BitConverter.GetBytes(layerTag); // Tag
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4);
            dataIdx += 4;
            dataIdx += (4 * 7);

            // BodyInfo : 32 byte
            Int32 defaultMcId = 1;
            dbuffer = BitConverter.GetBytes(defaultMcId);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4); // N00
            dataIdx += 4;
            Int32 insRecSize = 32;
            dbuffer = BitConverter.GetBytes(defaultMcId);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4); // N01
            dataIdx += 4;
            dataIdx += 24; // N02 ~ N07

            UInt32 bodyTag = 36864; // id
            dbuffer = BitConverter.GetBytes(bodyTag);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4); // N08
            dataIdx += 4;

            // MaxInsCount is stored as the record count, and the loop below runs over the same
            // range.
            Int32 insCount = data.MaxInsCount;
            dbuffer = BitConverter.GetBytes(insCount);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4); // n09
            dataIdx += 4;

            Int32 insSize = 64;
            dbuffer = BitConverter.GetBytes(insSize);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4); // n10
            dataIdx += 4;

            Int32 insOffset = 64 + (insRecSize * defaultMcId);
            dbuffer = BitConverter.GetBytes(insSize);
            Array.Copy(dbuffer, 0, buffer, dataIdx, 4); // n11
            dataIdx += 4;

            dataIdx += (4 * 4); // N12 ~ N15

            // Body Array
            McTableIns rowData = null;
            // A null row writes nothing and does not advance the cursor, so the records that are
            // written are packed with no gaps.
            for (Int32 rowIdx = 0; rowIdx < insCount; rowIdx++)
            {
                rowData = data.GetIns(rowIdx);
                if (rowData != null)
                {
                    Save_CreateFileBlock_McTableIns(buffer, dataIdx, rowData);
                    dataIdx += insSize;
                }
            }

            return dataIdx;
        }

        /// <summary>
        /// Writes one 64-byte record: the target position as Int32, then velocity,
        /// acceleration/deceleration time and finish delay as UInt16, a 16-bit control word and 52
        /// zero bytes. It returns the advanced cursor, though the caller steps by insSize itself.
        /// </summary>
        private static Int32 Save_CreateFileBlock_McTableIns(byte[] fileData, Int32 dataIdx, McTableIns insData)
        {
            Int32 i;
            byte[] dbuffer;

            i = insData.TargetPosition;
            dbuffer = BitConverter.GetBytes(i);
            Array.Copy(dbuffer, 0, fileData, dataIdx, 4);
            dataIdx += 4;

            UInt16 tv = insData.TargetVelocity;
            dbuffer = BitConverter.GetBytes(tv);
            Array.Copy(dbuffer, 0, fileData, dataIdx, 2);
            dataIdx += 2;

            UInt16 td = insData.AccDecTime;
            dbuffer = BitConverter.GetBytes(td);
            Array.Copy(dbuffer, 0, fileData, dataIdx, 2);
            dataIdx += 2;

            UInt16 fd = insData.FinishDelay;
            dbuffer = BitConverter.GetBytes(fd);
            Array.Copy(dbuffer, 0, fileData, dataIdx, 2);
            dataIdx += 2;

            // Control word bits: bit 0 is set when Enable is 0 (inverted); bits 1, 2 and 3 carry
            // Mode, FinishOption and JumpOption when each equals 1; bits 4 to 7 hold JumpIdx; bit
            // 8 is ContinuousOption; bit 9 is InterruptOption; bits 10 to 15 hold RepeatCount. A
            // flag with any value other than 1 leaves its bit clear.
            UInt16 ictrl = 0;
            if (insData.Enable == 0)
                ictrl |= 0x01;
            if (insData.Mode == 1)
                ictrl |= 0x02;
            if (insData.FinishOption == 1)
                ictrl |= 0x04;
            if (insData.JumpOption == 1)
                ictrl |= 0x08;
            // Only the low 4 bits of JumpIdx survive; for example JumpIdx 17 is stored as 1.
            ictrl |= (UInt16)((insData.JumpIdx & 0x0F) << 4);
            if (insData.ContinuousOption == 1)
                ictrl |= 0x0100;
            if (insData.InterruptOption == 1)
                ictrl |= 0x0200;
            // RepeatCount keeps its low 6 bits, so 0 to 63, and 64 is stored as 0. Example: Enable
            // 1, Mode 1, JumpIdx 5, RepeatCount 3 gives 0x02 | 0x50 | 0x0C00 = 0x0C52.
            ictrl |= (UInt16)((insData.RepeatCount & 0x3F) << 10);

            dbuffer = BitConverter.GetBytes(ictrl);
            Array.Copy(dbuffer, 0, fileData, dataIdx, 2);
            dataIdx += 2;

            // The 52-byte tail is zeroed rather than left with random fill.
            Array.Clear(fileData, dataIdx, 52);
            dataIdx += 52;

            return dataIdx;
        }

        /// <summary>
        /// Reads the file into a 256 KB buffer and checks the plaintext ID at offset 32 before any
        /// parsing. Every failure, including a missing or wrongly sized file, is wrapped in
        /// VMLoadParametersFileFailException, with the inner VMMessage when there is one.
        /// </summary>
        public static void Load(string fileFullName, DriveInfo drvInfo, McTableData data)
        {
            FileStream file = null;
            BinaryReader BR = null;

            try
            {
                if (!System.IO.File.Exists(fileFullName))
                    throw new VMLoadFileLostException(fileFullName);

                FileBuffer fileBuf = new FileBuffer(theBufferSize);

                FileInfo fileInfo = new FileInfo(fileFullName);
                // Files under 512 bytes or over 262144 bytes are rejected before reading; both
                // cases use the oversize exception.
                if (fileInfo.Length > fileBuf.Data.Length || fileInfo.Length < 512)
                    throw new VMLoadFileOversizeException(fileFullName);

                Int32 fileLength = (Int32)fileInfo.Length;

                file = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                BR = new BinaryReader(file);
                // The number of bytes actually read becomes DataByteSize, which
                // Load_ParseFileBuffer compares with the size stored in the header.
                fileBuf.DataByteSize = BR.Read(fileBuf.Data, 0, fileLength);
                BR.Close();
                file.Close();

                byte[] idBuffer = new byte[32];
                // The ID is checked on header bytes that Save leaves unencrypted, so no decryption
                // is needed yet.
                Array.Copy(fileBuf.Data, 32, idBuffer, 0, 32);
                if (MatchFileID(idBuffer))
                {
                    Load_ParseFileBuffer(fileBuf, drvInfo, data);
                }
                else
                {
                    throw new VMLoadFileCheckErrorException(fileFullName);
                }
            }
            catch (Exception ex)
            {
                if (BR != null)
                    BR.Close();
                if (file != null)
                    file.Close();

                string errMsg = ex.Message;
                VMException fileEx = ex as VMException;
                if (fileEx != null)
                    errMsg = fileEx.VMMessage;

                throw new VMLoadParametersFileFailException(errMsg);
            }
        }

        /// <summary>
        /// Validates the plaintext header field by field, decrypts the data segment in place, then
        /// checks the CRC before reading anything inside the segment. Each check throws
        /// VMLoadFileCheckErrorException, which Load turns into its fail exception.
        /// </summary>
        private static void Load_ParseFileBuffer(FileBuffer fileBuffer, DriveInfo drvInfo, McTableData data)
        {
            Int32 i = 0;

            byte[] fileData = fileBuffer.Data;
            UInt32 dchk = BitConverter.ToUInt32(fileData, i);
            i += 4;

            Int32 dsize = BitConverter.ToInt32(fileData, i);
            i += 4;
            // The stored size must equal the bytes read, so a truncated or extended file fails
            // here.
            if (dsize != fileBuffer.DataByteSize)
                throw new VMLoadFileCheckErrorException();

            Int32 hsize = BitConverter.ToInt32(fileData, i);
            i += 4;
            // Only a 1024-byte header is accepted, which also fixes where decryption starts.
            if (hsize != 1024)
                throw new VMLoadFileCheckErrorException();

            i += 20;

            byte[] idBuffer = new byte[32];
            Array.Copy(fileData, i, idBuffer, 0, 32);
            i += 32;
            if (!MatchFileID(idBuffer))
                throw new VMLoadFileCheckErrorException();

            byte[] verBuffer = new byte[4];
            Array.Copy(fileData, i, verBuffer, 0, 4);
            i += 4;
            // All four version bytes must match theFileVersion exactly.
            if (!(verBuffer[0] == theFileVersion[0] && verBuffer[1] == theFileVersion[1] &&
                verBuffer[2] == theFileVersion[2]) || !(verBuffer[3] == theFileVersion[3]))
                throw new VMLoadFileCheckErrorException();

            byte[] evrBuffer = new byte[4];
            Array.Copy(fileData, i, evrBuffer, 0, 4);
            i += 4;

            i += 24;

            UInt32 chipID = BitConverter.ToUInt32(fileData, i);
            i += 4;
            // Must equal the 0x0101 chip ID that Save writes at header offset 96.
            if (chipID != 0x0101)
                throw new VMLoadFileCheckErrorException();

            byte[] fileEncKey = new Byte[16];
            byte[] fileEncIV = new Byte[16];
            Array.Copy(fileData, i, fileEncKey, 0, fileEncKey.Length);
            i += 16;
            i += 12; // 예약공간
            Array.Copy(fileData, i, fileEncIV, 0, fileEncIV.Length);
            i += 16;

            i += 16;
            i += 128;

            string dt = Encoding.ASCII.GetString(fileData, i, 32);
            i += 32;
            if (string.IsNullOrEmpty(dt))
                throw new VMLoadFileCheckErrorException();

            i += 96;

            Int32 paraOfs = BitConverter.ToInt32(fileData, i);
            i += 4;
            Int32 prgOfs = BitConverter.ToInt32(fileData, i);
            i += 4;

            // Moves the cursor from 424 to 1024, the start of the data segment.
            i += (hsize - i); // 1024보다 작을 수도 있으므로

            byte[] temp = new byte[dsize];
            // Decrypts bytes hsize to dsize - 1 into the same positions of temp and copies them
            // back, restoring the plaintext that Save checksummed.
            FileCryptor.DecryptFile(fileData, hsize, dsize - hsize, temp, hsize);
            Array.Copy(temp, hsize, fileData, hsize, dsize - hsize);

            // Same range as in Save: bytes 4 onward, leaving out the stored checksum itself.
            UInt32 chk = CRC32.Calculate(fileData, 4, dsize - 4);
            if (chk != dchk)
                throw new VMLoadFileCheckErrorException();

            Int32 blockCount = BitConverter.ToInt32(fileData, i);
            i += 4;
            if (blockCount < 1)
                throw new VMLoadFileCheckErrorException();

            Int32 fileInfoItemSize = BitConverter.ToInt32(fileData, i);
            i += 4;
            if (fileInfoItemSize != 32)
                throw new VMLoadFileCheckErrorException();

            i += 24;
            // With the cursor at 1056, this caps the entry count at what fits before dsize; for a
            // 3264-byte file the limit is (3264 - 1056) / 32 = 69.
            if (blockCount > (dsize - i) / fileInfoItemSize)
                throw new VMLoadFileCheckErrorException();

            // Three Int32 values per entry: tag, offset and size.
            Int32[] fileInfoValues = new Int32[blockCount * 3];
            i = Load_ParseFileBlock_IndexInfo(fileInfoValues, blockCount, fileInfoItemSize, fileData, i);

            Int32 bTag = 0;
            Int32 bOffset = 0;
            Int32 bSize = 0;
            // Blocks are handled in index order, and each parser starts at the offset from its own
            // entry rather than where the previous block ended; entries with other tags are
            // ignored.
            for (Int32 n = 0; n < blockCount; n++)
            {
                bTag = fileInfoValues[n * 3 + 0];
                bOffset = fileInfoValues[n * 3 + 1];
                bSize = fileInfoValues[n * 3 + 2];
                // The offset of a block that is parsed is checked against the file size before it
                // is used (Save lists three index entries but fills two; the third holds random
                // fill). The block parsers then read fixed-size records from that point.
                if ((bTag == 0x1100 || bTag == 0x9901) && (bOffset < 0 || bOffset > dsize))
                    throw new VMLoadFileCheckErrorException();
                i = bOffset;
                if (bTag == 0x1100)//4352
                    i = Load_ParseFileBlock_DriveInfo(fileData, i, drvInfo);
                if (bTag == 0x9901) // 39169
                    i = Load_ParseFileBlock_McTable(fileData, i, data);
            }

            return;
        }

        /// <summary>
        /// Reads tag, offset and size from the start of each entry and skips the remaining
        /// blockIdxItemSize - 12 bytes (20 for the 32-byte entries Load requires); returns the
        /// cursor after the table.
        /// </summary>
        private static Int32 Load_ParseFileBlock_IndexInfo(Int32[] blockIdxInfo, Int32 blockIdxItemsCount, Int32 blockIdxItemSize, byte[] data, Int32 dataIdx)
        {
            for (Int32 n = 0; n < blockIdxItemsCount; n++)
            {
                blockIdxInfo[n * 3 + 0] = BitConverter.ToInt32(data, dataIdx); // TAG
                dataIdx += 4;
                blockIdxInfo[n * 3 + 1] = BitConverter.ToInt32(data, dataIdx); // Offset
                dataIdx += 4;
                blockIdxInfo[n * 3 + 2] = BitConverter.ToInt32(data, dataIdx); // SizeByte
                dataIdx += 4;
                dataIdx += (blockIdxItemSize - 12);
            }

            return dataIdx;
        }

        /// <summary>
        /// Checks block tag 0x1100 and body tag 1000, then moves over the same fixed layout that
        /// Save_CreateFileBlock_DriveInfo writes and returns blockStart + 1024; any other body tag
        /// throws.
        /// </summary>
        private static Int32 Load_ParseFileBlock_DriveInfo(byte[] buffer, Int32 dataIdx, DriveInfo drvInfo)
        {
            Int32 blockStart = dataIdx;

            // BlockInfo: 32 Byte
            UInt32 drvInfoBlockTag = BitConverter.ToUInt32(buffer, dataIdx); // Tag
            dataIdx += 4;
            if (drvInfoBlockTag != 0x1100)//4352
                throw new VMLoadFileCheckErrorException();

            dataIdx += (4 * 7);

            // BodyInfo : 32 byte
            UInt32 drvInfoBodyTag = BitConverter.ToUInt32(buffer, dataIdx); // id
            dataIdx += 4;
            dataIdx += 28; // N01 ~ N07

            // Body
            if (drvInfoBodyTag == 1000)
            {
                dataIdx += 2;
                dataIdx += 2;
                UInt16 n1327 = BitConverter.ToUInt16(buffer, dataIdx);
                dataIdx += 2;
                dataIdx += 2;
                dataIdx += 2;
                UInt16 n1330 = BitConverter.ToUInt16(buffer, dataIdx);
                dataIdx += 2;
                dataIdx += 2;
                dataIdx += 2;
                UInt16 n1333 = BitConverter.ToUInt16(buffer, dataIdx);
                dataIdx += 2;
                UInt16 n1334 = BitConverter.ToUInt16(buffer, dataIdx);
                dataIdx += 2;
                UInt16 n1335 = BitConverter.ToUInt16(buffer, dataIdx);
                dataIdx += 2;
                dataIdx += 10;
                dataIdx += 928;
            }
            else
                throw new VMLoadFileCheckErrorException();

            return dataIdx;
        }

        /// <summary>
        /// Checks block tag 39169 and body tag 36864, requires 64-byte records and bounds the
        /// record count, then decodes records into the rows that data.GetIns returns.
        /// </summary>
        public static Int32 Load_ParseFileBlock_McTable(byte[] buffer, Int32 dataIdx, McTableData data)
        {
            Int32 blockStart = dataIdx;

            // BlockInfo: 32 Byte
            UInt32 layerTag = BitConverter.ToUInt32(buffer, dataIdx); // Tag
            dataIdx += 4;
            if (layerTag != 39169)
                throw new VMLoadFileCheckErrorException();

            dataIdx += 28;

            // BodyInfo : 32 byte
            Int32 defaultMcId = BitConverter.ToInt32(buffer, dataIdx); ; // N00
            dataIdx += 4;
            Int32 insRecSize = BitConverter.ToInt32(buffer, dataIdx); ; // N01
            dataIdx += 4;
            dataIdx += 24; // N02 ~ N07

            UInt32 bodyTag = BitConverter.ToUInt32(buffer, dataIdx); // N08, id
            dataIdx += 4;

            Int32 insCount = BitConverter.ToInt32(buffer, dataIdx); // n09
            dataIdx += 4;
            Int32 insSize = BitConverter.ToInt32(buffer, dataIdx);; // n10
            dataIdx += 4;
            if (insSize != 64)
                throw new VMLoadFileCheckErrorException();
            // Rejects negative counts and limits insCount to the number of 64-byte records that
            // fit between this point and the end of the whole 256 KB buffer.
            if (insCount < 0 || insCount > (buffer.Length - dataIdx) / insSize)
                throw new VMLoadFileCheckErrorException();

            Int32 insOffset = BitConverter.ToInt32(buffer, dataIdx);; // n11
            dataIdx += 4;

            dataIdx += (4 * 4); // N12 ~ N15

            // Body Array
            if (bodyTag == 36864)
            {
                McTableIns insData = null;
                for (Int32 rowIdx = 0; rowIdx < insCount; rowIdx++)
                {
                    insData = data.GetIns(rowIdx);
                    if (insData != null)
                    {
                        Load_ParseFileBlock_McTableIns(buffer, dataIdx, insData);
                    }
                    // The cursor advances for every row, including rows for which GetIns returns
                    // null, so such a record is passed over and later records stay on their own
                    // rows.
                    dataIdx += insSize;
                }
            }
            else
                throw new VMLoadFileCheckErrorException();

            return dataIdx;
        }

        /// <summary>
        /// Decodes one 64-byte record into insData, the reverse of Save_CreateFileBlock_McTableIns;
        /// the trailing 52 bytes are skipped unread.
        /// </summary>
        private static Int32 Load_ParseFileBlock_McTableIns(byte[] fileData, Int32 dataIdx, McTableIns insData)
        {
            insData.TargetPosition = BitConverter.ToInt32(fileData, dataIdx);
            dataIdx += 4;
            insData.TargetVelocity = BitConverter.ToUInt16(fileData, dataIdx);
            // A stored velocity of 0 or above 6000 is replaced by 1; for example 7000 loads as 1,
            // while 6000 loads unchanged.
            if (insData.TargetVelocity == 0 || insData.TargetVelocity > 6000)
                insData.TargetVelocity = 1;

            dataIdx += 2;
            insData.AccDecTime = BitConverter.ToUInt16(fileData, dataIdx);
            dataIdx += 2;

            insData.FinishDelay = BitConverter.ToUInt16(fileData, dataIdx);
            dataIdx += 2;

            UInt16 ictrl = BitConverter.ToUInt16(fileData, dataIdx);
            dataIdx += 2;

            // Bit 0 is inverted back: set means Enable 0 and clear means Enable 1, so any saved
            // Enable other than 0 comes back as 1.
            if (((ictrl >> 0) & 0x01) == 1)
                insData.Enable = 0;
            else
                insData.Enable = 1;
            if (((ictrl >> 1) & 0x01) == 1)
                insData.Mode = 1;
            else
                insData.Mode = 0;
            if (((ictrl >> 2) & 0x01) == 1)
                insData.FinishOption = 1;
            else
                insData.FinishOption = 0;
            if (((ictrl >> 3) & 0x01) == 1)
                insData.JumpOption = 1;
            else
                insData.JumpOption = 0;
            insData.JumpIdx = (UInt16)((ictrl >> 4) & 0x0F);
            if (((ictrl >> 8) & 0x01) == 1)
                insData.ContinuousOption = 1;
            else
                insData.ContinuousOption = 0;
            if (((ictrl >> 9) & 0x01) == 1)
                insData.InterruptOption = 1;
            else
                insData.InterruptOption = 0;
            // Bits 10 to 15 give RepeatCount 0 to 63; 0x0C52 decodes to JumpIdx 5 and RepeatCount
            // 3.
            insData.RepeatCount = (UInt16)((ictrl >> 10) & 0x3F);

            dataIdx += 52;

            return dataIdx;
        }
    }
}
