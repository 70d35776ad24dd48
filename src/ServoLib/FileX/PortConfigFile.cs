/*
 * Reads and writes a binary file that records a drive axis's terminal port function codes for DI,
 * DO, VDI, VDO and AI ports. Save builds the whole image in a 1 MiB FileBuffer in one pass: a
 * 1024-byte header, an index header with six 32-byte entries, then one block per type, each
 * written by its own Save_CreateFileBlock_* method, which returns the offset after the block. Once
 * the total size is known, the header fields for length and range are filled in, a CRC32 is taken
 * over everything after the first four bytes, and every byte from offset 1024 on is passed through
 * FileCryptor.EncryptFile. Load reverses this. It checks the header, decrypts from 1024, checks
 * the CRC and reads the index. It parses the DriveInfo block to find the drive and axis, then
 * parses each I/O block against that drive's own feature description, passing each stored two-byte
 * code to PortConfigData.SetPortFuncCode.
 */
using System;
using System.IO;
using System.Text;

using IXRANEX.Exception;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.Device;

using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.FileX
{
    /// <summary>
    /// 驱动器端子配置参数文件类。
    /// @note 
    /// 1、当前版本对应Eservo 1.9.9.0版本。
    /// 2、当扩展文件时，请保持向下兼容的性质，
    /// 注解一定要完全，明确注明版本号，以及修改时间、修改原因和修改人。
    /// 3、当重大修改时，请新建一个备份文件。
    /// 
    /// @note 文件格式：
    /// 	1.端子配置参数文件头；
    /// 	2.驱动器信息文件块；
    /// 	3.端子配置块。
    /// 
    /// 一、	端子配置参数文件头	1024byte
    /// 	     Byte4	CRC32校验值；
    /// 	     Byte4	文件长度；
    /// 	     Byte4	文件头固定长度1024；
    /// 	     Byte20	保留；
    /// 32byte	     Byte32	文件ID；
    /// 4byte	     Byte4	文件版本；
    /// 4byte	     Byte4	Eservo版本；
    /// 16byte	     Byte16	文件生成者；
    /// 	     Byte8	保留；
    /// 	     Byte4	文件块标志，0x0101；
    /// 	     Byte16	文件加密密码；
    /// 	     Byte12	保留；
    /// 	     Byte16	文件初始化向量；
    /// 	     Byte144	保留；
    /// 	     Byte32	文件创建时间；
    /// 	     Byte96	保留；
    /// 	     Byte4	加密块在文件中的起始位置；
    /// 	     Byte4	加密块的字节数；
    /// 	     Byte600	保留；
    /// 
    /// 二、端子配置块的配置
    /// 	1、端子配置块索引(枚举块的类型)			32+32*N	N为配置块的个数。
    /// 		Byte4	配置块的个数；
    /// 		Byte4	索引项的大小，32；
    /// 		Byte24	保留；
    /// 	每个索引项：
    /// 		Byte4	块类型；
    /// 		  D0  (0x1100)：DriveInfo描述块；
    /// 		  D8  (0x1201)：DI配置块；
    /// 		  D9  (0x1202)：DO配置块；
    /// 		  D15 (0x1301)：VDI配置块；
    /// 		  D16 (0x1302)：VDO配置块；
    /// 		  D17 (0x1401)：AI配置块
    /// 		Byte4	块在文件中的位置；
    /// 		Byte4	块的字节数；
    /// 		Byte20	保留；
    /// 	2、端子配置块
    /// 	块头（共32byte）
    /// 		Byte4	块类型；
    /// 		Byte28	保留；
    /// 	块内容
    ///      D0  ：DriveInfo描述块（共1024byte）
    /// 		Byte4	块类型；
    /// 		Byte28	保留；
    ///      D0		Byte4	驱动器信息块固定为1000；
    ///      D0		Byte28	保留；
    ///      D0		Byte4	保留；
    ///      D0		Byte2	1327对应的产品ID；
    ///      D0		Byte4	保留；
    ///      D0		Byte2	1330对应的产品ID；
    ///      D0		Byte4	保留；
    ///      D0		Byte2	1333对应的产品ID；
    ///      D0		Byte2	1334对应的产品ID；
    ///      D0		Byte2	1335对应的产品ID；
    ///      D0		Byte10	保留；
    ///      D0		Byte8	真实硬件的信息项目名"AxisInfo"
    ///      D0		Byte4	真实硬件的信息项目上的驱动器的轴号索引；
    ///      D0		Byte2	真实硬件的信息项目上的驱动器的控制地址；
    ///      D0		Byte18	保留；
    ///      D0	896Byte	保留；
    ///      
    ///      D8：DI配置块
    /// 		Byte4	块类型；
    /// 		Byte28	保留；
    ///      D8	块内容
    ///      D8		Byte4	本通道DI是否使能；
    ///      D8		Byte4	配置块的类型；为1                                                              1           1
    ///      D8		Byte4	配置块的DI个数；为7                                                           7           22
    ///      D8		Byte4	配置块的单个DI所占的字节数；为128                                            128         128
    ///      D8		Byte4	DI的极性是否使能；为1                                                         1           1
    ///      D8		Byte4	PLCX是否使能；为1                                                              1            0
    ///      D8		Byte8	保留
    ///      D8	DI的极性配置	内容为32byte
    ///      D8		Byte2	DI的极性句柄的PnAddr相对PnAddr_Base的偏移量；
    ///      D8		Byte2	DI的极性句柄的PnAddr的主控值；
    ///      D8		Byte28	保留；
    ///      D8	DI的配置	内容为128byte
    ///      D8		Byte2	PFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D8		Byte2	PFunc的PnAddr的主控值；
    ///      D8		Byte2	SFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D8		Byte2	SFunc的PnAddr的主控值；
    ///      D8		Byte2	TFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D8		Byte2	TFunc的PnAddr的主控值；
    ///      D8		Byte2	PLCx的PnAddr相对PnAddr_Base的偏移量；
    ///      D8		Byte2	PLCx的PnAddr的主控值；
    ///      D8		Byte16	保留;
    ///      D8		Byte96	保留；
    ///      
    ///      D9：DO配置块
    /// 		Byte4	块类型；
    /// 		Byte28	保留；
    ///      D9	块内容
    ///      D9		Byte4	本通道DO是否使能；
    ///      D9		Byte4	配置块的类型；为1                                                             1            1
    ///      D9		Byte4	配置块的DO个数；为3                                                           3            12
    ///      D9		Byte4	配置块的单个DO所占的字节数；为128                                            128          128
    ///      D9		Byte4	DO的极性是否使能；为1                                                         1             0
    ///      D9		Byte4	PLCy是否使能；为1                                                             1             0
    ///      D9		Byte8	保留；
    ///      D9	DO的极性配置	内容为32byte
    ///      D9		Byte2	DO的极性句柄的PnAddr相对PnAddr_Base的偏移量；
    ///      D9		Byte2	DO的极性句柄的PnAddr的主控值；
    ///      D9		Byte28	保留；
    ///      D9	DO的配置	内容为128byte
    ///      D9		Byte2	PFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D9		Byte2	PFunc的PnAddr的主控值；
    ///      D9		Byte2	SFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D9		Byte2	SFunc的PnAddr的主控值；
    ///      D9		Byte2	TFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D9		Byte2	TFunc的PnAddr的主控值；
    ///      D9		Byte2	PLCy的PnAddr相对PnAddr_Base的偏移量；
    ///      D9		Byte2	PLCy的PnAddr的主控值；
    ///      D9		Byte16	保留;
    ///      D9		Byte96	保留；
    ///      
    ///      D15：VDI配置块
    /// 		Byte4	块类型；
    /// 		Byte28	保留；
    ///      D15	块内容
    ///      D15		Byte4	本通道VDI是否使能；
    ///      D15		Byte4	配置块的类型；为1                                                                    1
    ///      D15		Byte4	配置块的VDI个数；为1                                                                  1
    ///      D15		Byte4	配置块的单个VDI所占的字节数；为128                                               128
    ///      D15		Byte4	VDI的极性是否使能；为1                                                              0
    ///      D15		Byte12	保留；
    ///      D15	VDI的极性配置	内容为32byte
    ///      D15		Byte2	VDI的极性句柄的PnAddr相对PnAddr_Base的偏移量；
    ///      D15		Byte2	VDI的极性句柄的PnAddr的主控值；
    ///      D15		Byte28	保留；
    ///      D15	VDI的配置	内容为128byte
    ///      D15		Byte2	Func的PnAddr相对PnAddr_Base的偏移量；
    ///      D15		Byte2	Func_BitMask；
    ///      D15		Byte2	Func_BitOffset；
    ///      D15		Byte2	Func的PnAddr的主控值；
    ///      D15		Byte24	保留；
    ///      D15		Byte96	保留；
    ///      
    ///      D16：VDO配置块
    /// 		Byte4	块类型；
    /// 		Byte28	保留；
    ///      D16	块内容
    ///      D16		Byte4	本通道VDO是否使能；
    ///      D16		Byte4	配置块的类型；为1                                                                    1
    ///      D16		Byte4	配置块的VDO个数；为2                                                                  1
    ///      D16		Byte4	配置块的单个VDO所占的字节数；为128                                               128
    ///      D16		Byte4	VDO的极性是否使能；为1                                                             0
    ///      D16		Byte12	保留；
    ///      D16	VDO的极性配置	内容为32byte
    ///      D16		Byte2	VDO的极性句柄的PnAddr相对PnAddr_Base的偏移量；
    ///      D16		Byte2	VDO的极性句柄的PnAddr的主控值；
    ///      D16		Byte28	保留；
    ///      D16	VDO的配置	内容为128byte
    ///      D16		Byte2	Func的PnAddr相对PnAddr_Base的偏移量；
    ///      D16		Byte2	Func_BitMask；
    ///      D16		Byte2	Func_BitOffset；
    ///      D16		Byte2	Func的PnAddr的主控值；
    ///      D16		Byte24	保留；
    ///      D16		Byte96	保留；
    ///      
    ///      D17: AI配置块
    ///      D17    Byte4	块类型；
    ///      D17    Byte28	保留；
    ///      D17	块内容
    ///      D17    Byte4    本通道AI是否使能；
    ///      D17    Byte4    配置块的类型；为1                                                          1
    ///      D17    Byte4    配置块的AI个数；为3                                                       1
    ///      D17    Byte4    配置块的单个AI所占的字节数；为128                                     128
    ///      D17    Byte16   保留；
    ///      D17    Byte32   保留；
    ///      D17    AI的配置  内容为128byte
    ///      D17    Byte2   AIFunc句柄的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   AIFunc的PnAddr的主控值；
    ///      D17    Byte2   PFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   PFunc的PnAddr的主控值；
    ///      D17    Byte2   SFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   SFunc的PnAddr的主控值；
    ///      D17    Byte2   TFunc的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   TFunc的PnAddr的主控值；
    ///      D17    Byte2   AIFilter的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   AIFilter的PnAddr的主控值；
    ///      D17    Byte2   AIBias的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   AIBias的PnAddr的主控值；
    ///      D17    Byte2   AIDeadZone的PnAddr相对PnAddr_Base的偏移量；
    ///      D17    Byte2   AIDeadZone的PnAddr的主控值；
    ///      D17    Byte4   保留；
    ///      D17    Byte96  保留；
    ///      
    /// </summary>
    public static class PortConfigFile
    {
        /// <summary>
        /// Written into the 16-byte creator field of the header by Save_CreateFileHead. Its 8 ASCII
        /// bytes fit, so the name is copied whole and the remaining 8 bytes of the field stay zero.
        /// Load reads the creator field past without comparing it to this value.
        /// </summary>
        private const string theAppName = "lorvebex";
        /// <summary>
        /// Includes the leading dot, because IsLegalFile compares it directly with
        /// Path.GetExtension, which returns the extension together with its dot. GetFileExtension
        /// hands out the same string, so both stay in step.
        /// </summary>
        private const string theFileExtension = ".port";

        /// <summary>
        /// 1.0.0.0
        /// </summary>
        private static byte[] theFileVersion = new byte[] { 0x01, 0x00, 0x00, 0x00 };
        /// <summary>
        /// 1.9.9.0
        /// </summary>
        private static byte[] theLorvebexVersion = new byte[] { 0x01, 0x09, 0x09, 0x00 };

        /// <summary>
        /// “参数文件”的文件头标志。
        /// </summary>
        private const string theFileID = "# Lorvebex Port Config File #";

        /// <summary>
        /// One MiB, 1024 * 1024 = 1048576 bytes, used in both directions. Save builds the entire
        /// image in a FileBuffer of this size, so the header, index and every block must fit inside
        /// it. Load rejects any file longer than this before reading it.
        /// </summary>
        private const int theBufferSize = 1024 * 1024;

        // 块类型定义[文件类型4，块类型12]
        private const int FileBlockType_DriveInfo = (1 << 12) | 0x0100;             //0x1100
        /// <summary>
        /// Each type packs a 4-bit file kind in bits 12-15 and a 12-bit block kind below it. For
        /// example, (1 &lt;&lt; 12) | 0x0200 | 0x0001 = 0x1000 + 0x0200 + 0x0001 = 0x1201. The same
        /// value is written both into the index entry and into the first four bytes of the block,
        /// and Load checks both, so a value cannot change without making older files unreadable.
        /// </summary>
        private const int FileBlockType_DiConfigData = (1 << 12) | 0x0200 | 0x0001;    //0x1201
        private const int FileBlockType_DoConfigData = (1 << 12) | 0x0200 | 0x0002;    //0x1202
        private const int FileBlockType_VdiConfigData = (1 << 12) | 0x0300 | 0x0001;   //0x1301
        private const int FileBlockType_VdoConfigData = (1 << 12) | 0x0300 | 0x0002;   //0x1302
        private const int FileBlockType_AiConfigData = (1 << 12) | 0x0400 | 0x0001;    //0x1401

        //---------------------------------------------------------
        /// <summary>
        /// 将<see cref="theFileID"/>缓存写入<paramref name="buffer"/>。
        /// </summary>
        private static void GetFileID(byte[] buffer)
        {
            // Copies the ASCII bytes of theFileID to the start of buffer when they fit. A buffer
            // shorter than the ID is left untouched, and bytes after the ID are not cleared, so
            // any zero padding is up to the caller.
            byte[] b = Encoding.ASCII.GetBytes(theFileID);
            if (b.Length <= buffer.Length)
            {
                Array.Copy(b, buffer, b.Length);
            }
        }
        /// <summary>
        /// 判断文件ID是否有效。
        /// </summary>
        private static bool MatchFileID(byte[] fileID_ToCheck)
        {
            // Compares only the first b.Length bytes, the ASCII length of theFileID, with the
            // candidate. The remaining bytes of a 32-byte field, which Save zero-fills, are not
            // examined. A candidate shorter than the ID fails immediately.
            byte[] b = Encoding.ASCII.GetBytes(theFileID);
            if (fileID_ToCheck.Length < b.Length)
            {
                return false;
            }

            bool result = true;
            // Stops at the first differing byte. Because result starts as true, an exact prefix
            // match falls through and returns true.
            for (int i = 0; i < b.Length; i++)
            {
                if (b[i] != fileID_ToCheck[i])
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 获取文件扩展名。
        /// </summary>
        public static string GetFileExtension()
        {
            // Returns the same constant that IsLegalFile compares against.
            return theFileExtension;
        }
        /// <summary>
        /// 判断<paramref name="fileFullName"/>的扩展名是否为参数文件的扩展名。
        /// </summary>
        public static bool IsLegalFile(string fileFullName)
        {
            // Null or empty names are rejected before Path.GetExtension is called.
            if (string.IsNullOrEmpty(fileFullName))
            {
                return false;
            }
            string extendName = Path.GetExtension(fileFullName);
            // string.Equals on two strings is an ordinal, case-sensitive comparison. So "a.port"
            // passes, while "a.PORT" or "a.port.bak" fail. Only the name is checked here, never
            // the content.
            return string.Equals(extendName, theFileExtension);
        }

        //---------------------------------------------------------
        #region 保存
        
        /// <summary>
        /// 按<see cref="PortConfigFile"/>的文件格式创建并保存参数文件。
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="drvInfo_Proj"></param>
        /// <param name="axisInfo_Proj"></param>
        /// <param name="data_Proj"></param>
        public static void Save(string fileFullName, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Writes the file in three steps. First it makes sure the directory exists. Then it
            // moves any existing file aside as fileFullName + ".bak". Finally it builds the whole
            // image in memory with Save_CreateFileBuffer and writes it with a single call. Every
            // exception from these steps is rethrown as VMSavePortConfigFileFailException,
            // carrying VMMessage when the cause is a VMException and Message otherwise.
            FileStream fileStream = null;
            BinaryWriter binaryStream = null;
            try
            {
                string dirPath = Path.GetDirectoryName(fileFullName);
                // Path.GetDirectoryName gives null or an empty string for a bare file name. The
                // check skips directory creation in that case, and the file is created relative to
                // the current directory.
                if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }

                if (System.IO.File.Exists(fileFullName))
                {
                    // The old file is copied to ".bak", overwriting any earlier backup, and then
                    // deleted, so the FileMode.CreateNew open below does not hit an existing file.
                    // This happens before the image is built, so if a later step throws, the
                    // previous content survives only in the .bak copy.
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    System.IO.File.Delete(fileFullName);
                }

                // Each call allocates a fresh 1 MiB buffer. Save_CreateFileBuffer fills it and
                // sets DataByteSize to the real file length, and only that many bytes are written.
                FileBuffer fileBuffer = new FileBuffer(theBufferSize);
                Save_CreateFileBuffer(fileBuffer, drvInfo_Proj, axisInfo_Proj, data_Proj);

                // FileShare.None keeps other handles off the file while it is written. CreateNew
                // throws if a file with this name exists again at this point, and that exception
                // is wrapped like any other.
                fileStream = new FileStream(fileFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                binaryStream = new BinaryWriter(fileStream);
                // Writes only the first DataByteSize bytes; the rest of the 1 MiB buffer never
                // reaches the disk.
                binaryStream.Write(fileBuffer.Data, 0, fileBuffer.DataByteSize);
                binaryStream.Close();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                // Whatever was opened before the failure is closed here, because the try block
                // closes its streams only on the success path and there is no using or finally.
                if (binaryStream != null)
                {
                    binaryStream.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }

                // Keeps the domain message of a VMException and the plain Message of any other
                // exception. Everything is then rethrown as one exception type, so callers need to
                // catch only VMSavePortConfigFileFailException.
                string mesg = ex.Message;
                VMException t = ex as VMException;
                if (t != null)
                {
                    mesg = t.VMMessage;
                }
                throw new VMSavePortConfigFileFailException(mesg);
            }
        }

        /// <summary>
        /// 将<paramref name="axisInfo_Proj"/>和<paramref name="data_Proj"/>中的信息写入<paramref name="fileBuffer"/>中。
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="axisInfo_Proj"></param>
        /// <param name="data_Proj"></param>
        /// <remarks>线程安全</remarks>
        private static void Save_CreateFileBuffer(FileBuffer fileBuffer, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Builds the complete image in fileBuffer.Data in a fixed order: header (0..1024),
            // index header and six entries (1024..1248), then the DriveInfo, DI, DO, VDI, VDO and
            // AI blocks back to back. Each block writer returns the offset after its block; that
            // offset becomes the next block's start and gives the size recorded in the index. The
            // file length, range fields, CRC and encryption are applied only after the last block,
            // because each depends on the final size.
            int dataIdx = 0;
            byte[] data = fileBuffer.Data;
            // The whole buffer is prefilled before anything is written. Every reserved byte that
            // the writers skip over, rather than clear, therefore keeps whatever
            // FileCryptor.FillRadomNumber left there. Load never interprets those bytes, but the
            // CRC covers them.
            FileCryptor.FillRadomNumber(data);
            
            dataIdx = 0;
            // The header writer always returns 1024. So dataIdx, blockEncryptIdx and
            // indexInfoStartIdx all equal 1024 here. The index and every block lie in the
            // encrypted range; only the header is written as plain bytes.
            dataIdx = Save_CreateFileHead(data, dataIdx); //1024
            int blockEncryptIdx = dataIdx;
            // Marks where the encrypted range begins; the byte count stored at header offset 420
            // is measured from here.
            int indexInfoStartIdx = dataIdx;

            //加密块索引
            /***************/
            //计算块数量并写入data
            int fileBlockCount = 6;
            // The count is fixed at six, one per block written below. Adding or removing a block
            // means changing this number, the index space reserved below and the sequence of block
            // writes together; otherwise the index and the blocks disagree.
            byte[] bytes = BitConverter.GetBytes(fileBlockCount);
            Array.Copy(bytes, 0, data, dataIdx, 4);
            dataIdx += 4;

            //计算每个索引块的大小
            int indexInfoSize = 32;
            // Every index entry is 32 bytes: type, start and size of 4 bytes each, plus 20
            // reserved bytes. Load rejects any other entry size.
            bytes = BitConverter.GetBytes(indexInfoSize);
            Array.Copy(bytes, 0, data, dataIdx, 4);
            dataIdx += 4;

            // Skips the 24 reserved bytes of the 32-byte index header. indexInfoEndIdx then points
            // at the first entry (offset 1056) and serves as the write cursor for entries,
            // advancing 32 bytes per block.
            dataIdx += 24;
            int indexInfoEndIdx = dataIdx;
            
            // Reserves room for all six entries before any block is written: 32 * 6 = 192 bytes,
            // so the first block starts at 1024 + 32 + 192 = 1248. Each entry is filled in only
            // after its block has been written and its start and size are known.
            dataIdx += indexInfoSize * fileBlockCount;
            

            //驱动器信息块
            int fileBlockStartIdx;
            int fileBlockSize;
            // Records the block start before calling the writer; the start and the writer's return
            // value together give the block size for the entry.
            fileBlockStartIdx = dataIdx;
            // The DriveInfo block always comes out at exactly 1024 bytes. Starting at 1248, it
            // ends at 2272, which becomes the DI block's start.
            dataIdx = Save_CreateFileBlock_DriveInfo(data, dataIdx, drvInfo_Proj, axisInfo_Proj);
            fileBlockSize= dataIdx - fileBlockStartIdx;
            // Stored as uint. BitConverter.GetBytes gives the same four bytes as for an int of the
            // same value, which is how Load_ParseFileBlock_IndexInfo reads the type back with
            // ToInt32.
            uint fileBlockType = FileBlockType_DriveInfo;
            bytes = BitConverter.GetBytes(fileBlockType);
            // Entry layout: type at +0, block start at +4 as an absolute file offset, block size
            // at +8, then 20 reserved bytes. Load uses the stored start directly as an index into
            // the decrypted buffer.
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockStartIdx);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockSize);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            // Skipping the reserved tail moves the cursor to the next entry. Without it, the next
            // entry would overlap this one, and Load, which steps by the stored entry size, would
            // read the wrong fields.
            indexInfoEndIdx += 20;

            //DI块
            fileBlockStartIdx = dataIdx;
            // The DI writer uses the drive and axis to look up the DriveFeature and the base
            // address, and uses data_Proj for each function code. Its size varies: 64 bytes when
            // DI is disabled, otherwise 96 + 128 per DI. For example, 7 DIs give 96 + 896 = 992
            // bytes.
            dataIdx = Save_CreateFileBlock_DiConfigData(data, dataIdx, drvInfo_Proj, axisInfo_Proj, data_Proj);
            fileBlockSize = dataIdx - fileBlockStartIdx;
            fileBlockType = FileBlockType_DiConfigData;
            bytes = BitConverter.GetBytes(fileBlockType);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockStartIdx);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockSize);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            indexInfoEndIdx += 20;

            //DO块
            fileBlockStartIdx = dataIdx;
            // The DO block follows the DI rules: 64 bytes when DO is disabled, otherwise 96 + 128
            // per DO. For example, 3 DOs give 96 + 384 = 480 bytes.
            dataIdx = Save_CreateFileBlock_DoConfigData(data, dataIdx, drvInfo_Proj, axisInfo_Proj, data_Proj);
            fileBlockSize = dataIdx - fileBlockStartIdx;
            fileBlockType = FileBlockType_DoConfigData;
            bytes = BitConverter.GetBytes(fileBlockType);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockStartIdx);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockSize);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            indexInfoEndIdx += 20;

            //VDI块
            fileBlockStartIdx = dataIdx;
            // The VDI block is 64 bytes when VDI is disabled, otherwise 96 + 128 per VDI slot.
            dataIdx = Save_CreateFileBlock_VdiConfigData(data, dataIdx, drvInfo_Proj, axisInfo_Proj, data_Proj);
            fileBlockSize = dataIdx - fileBlockStartIdx;
            fileBlockType = FileBlockType_VdiConfigData;
            bytes = BitConverter.GetBytes(fileBlockType);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockStartIdx);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockSize);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            indexInfoEndIdx += 20;

            //VDO块
            fileBlockStartIdx = dataIdx;
            // The VDO block uses the same sizing rule as VDI: 64 bytes when disabled, otherwise 96
            // + 128 per slot.
            dataIdx = Save_CreateFileBlock_VdoConfigData(data, dataIdx, drvInfo_Proj, axisInfo_Proj, data_Proj);
            fileBlockSize = dataIdx - fileBlockStartIdx;
            fileBlockType = FileBlockType_VdoConfigData;
            bytes = BitConverter.GetBytes(fileBlockType);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockStartIdx);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockSize);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            indexInfoEndIdx += 20;

            //AI块
            fileBlockStartIdx = dataIdx;
            // The AI block is 64 bytes when AI is disabled, otherwise 96 + 128 per AI. It is the
            // last block, so dataIdx after it is the total file length.
            dataIdx = Save_CreateFileBlock_AiConfigData(data, dataIdx, drvInfo_Proj, axisInfo_Proj, data_Proj);
            fileBlockSize = dataIdx - fileBlockStartIdx;
            fileBlockType = FileBlockType_AiConfigData;
            bytes = BitConverter.GetBytes(fileBlockType);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockStartIdx);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            bytes = BitConverter.GetBytes(fileBlockSize);
            Array.Copy(bytes, 0, data, indexInfoEndIdx, 4);
            indexInfoEndIdx += 4;
            indexInfoEndIdx += 20;

            /***************/
            //计算文件总字节数指出到"文件总字节长度"字段
            int totalFileByteSize = dataIdx;
            // The blocks follow each other with no gaps from offset 0, so the end of the last
            // block is the file length. Load requires this stored value to equal the number of
            // bytes it actually read from disk.
            bytes = BitConverter.GetBytes(totalFileByteSize);
            // Offset 4 is the file-length field. It must be filled before the CRC is taken,
            // because the CRC covers it.
            Array.Copy(bytes, 0, data, 4, 4);
            
            //文件头长度写入文件头
            bytes = BitConverter.GetBytes(blockEncryptIdx);
            // Offset 8 is the header-length field. blockEncryptIdx is 1024 here, the only value
            // Load accepts.
            Array.Copy(bytes, 0, data, 8, 4);
            
            //加密块起始位置写入文件头
            bytes = BitConverter.GetBytes(blockEncryptIdx);
            // Offsets 416 and 420 follow from the header layout. The header holds 32 bytes for
            // CRC, length, header length and reserved, 32 for the ID, 4 + 4 for the versions, 16
            // for the creator, 8 reserved, 4 for the flag, 16 for the key, 12 reserved, 16 for the
            // IV, 144 reserved, 32 for the time and 96 reserved. These add up to 416. The two
            // fields hold the start and byte count of the encrypted range.
            Array.Copy(bytes, 0, data, 416, 4);
            
            //计算加密字节数
            int blockDecryptCount = dataIdx - indexInfoStartIdx;
            // The encrypted range runs from 1024 to the end. For example, a 5000-byte file stores
            // 5000 - 1024 = 3976 here.
            bytes = BitConverter.GetBytes(blockDecryptCount);
            Array.Copy(bytes, 0, data, 420, 4);
            
            //计算文件长度CRC32检验
            uint crc32 = IXRANEX.MathHelper.CRC32.Calculate(data, 4, totalFileByteSize - 4);
            // The CRC covers bytes 4 to the end of the plain image, including the header fields
            // just written and all blocks before encryption. Load recomputes it after decrypting,
            // so both sides work on plain data. Taking it after encryption, or before the fields
            // at 4, 8, 416 and 420 are set, would make every load fail the CRC check.
            bytes = BitConverter.GetBytes(crc32);
            Array.Copy(bytes, 0, data, 0, 4);
            
            //加密数据块(提供原文和目标)
            byte[] data_Encrypted = new byte[totalFileByteSize];
            // FileCryptor.EncryptFile writes everything from 1024 to the end into a separate array
            // starting at index 0, and the result is copied back over the same range. The header
            // stays as written, because Load checks its length, ID, version, flag and time fields
            // before decrypting.
            FileCryptor.EncryptFile(data, blockEncryptIdx, totalFileByteSize - blockEncryptIdx, data_Encrypted, 0);
            Array.Copy(data_Encrypted, 0, data, blockEncryptIdx, totalFileByteSize - blockEncryptIdx);

            // Tells Save how many bytes of the 1 MiB buffer to write.
            fileBuffer.DataByteSize = totalFileByteSize;
        }

        /// <summary>
        /// 在<paramref name="buffer"/>中从偏移值<paramref name="dataIdx"/>起创建<see cref="PortConfigFile"/>的文件头块。
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIdx"></param>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        /// <remarks>线程安全</remarks>
        private static int Save_CreateFileHead(byte[] buffer, int dataIdx)
        {
            // Writes the fixed 1024-byte header from dataIdx, which is 0 in practice. It fills
            // only the ID, the two version stamps, the creator name, the 0x0101 flag, the key and
            // IV fields and the creation time. The CRC, file length, header length and the two
            // range fields are skipped here; Save_CreateFileBuffer fills them once the sizes are
            // known. All other reserved bytes keep their prefilled content.
            int fileHeadSize = 1024;
            //CRC32校验值
            dataIdx += 4;
            //文件长度
            dataIdx += 4;
            //文件头长度
            dataIdx += 4;
            //保留
            dataIdx += 20;

            //文件标志
            string fileSign = theFileID;
            // The 32-byte ID field is cleared before the ASCII ID is copied in, so the bytes after
            // the ID are zero rather than prefilled. MatchFileID on load looks only at the ID's
            // own length.
            Byte[] byteBuff = Encoding.ASCII.GetBytes(fileSign);
            Array.Clear(buffer, dataIdx, 32);
            Array.Copy(byteBuff, 0, buffer, dataIdx, byteBuff.Length);
            dataIdx += 32;

            //文件版本
            Array.Copy(theFileVersion, 0, buffer, dataIdx, theFileVersion.Length);
            dataIdx += 4;

            //Eservo版本
            Array.Copy(theLorvebexVersion, 0, buffer, dataIdx, theLorvebexVersion.Length);
            // The second version stamp is written here, but Load only reads past it without
            // checking.
            dataIdx += 4;

            //创造者标识
            int fileCreatorSignByteSize = 16;
            // Cleared before copying, so a name shorter than 16 bytes is followed by zeros instead
            // of prefilled bytes.
            Array.Clear(buffer, dataIdx, fileCreatorSignByteSize);
            byteBuff = Encoding.ASCII.GetBytes(theAppName);
            if (byteBuff != null)
            {
                // Names longer than 16 bytes are cut to 16. The current 8-byte name takes the
                // first branch.
                if (byteBuff.Length <= fileCreatorSignByteSize)
                {
                    Array.Copy(byteBuff, 0, buffer, dataIdx, byteBuff.Length);
                }
                else
                {
                    Array.Copy(byteBuff, 0, buffer, dataIdx, fileCreatorSignByteSize);
                }
            }
            dataIdx += fileCreatorSignByteSize;

            //保留    
            dataIdx += 8;

            //块数量
            uint fileBlockCount = 0x0101;
            // The value stored is the fixed flag 0x0101, despite the variable's name. Load throws
            // unless it reads exactly this value.
            byteBuff = BitConverter.GetBytes(fileBlockCount);
            Array.Copy(byteBuff, 0, buffer, dataIdx, 4);
            dataIdx += 4;

            //加密块密码
            byte[] blockCryptInfo_Key = new byte[16];
            byte[] blockCryptInfo_IV = new byte[16];
            // GetFileBlockCryptInfo fills two 16-byte arrays, which are copied into the header:
            // the key at offset 100 (after the flag at 96) and the IV at 128 (after 12 reserved
            // bytes). Load reads both back from the same offsets.
            FileCryptor.GetFileBlockCryptInfo(blockCryptInfo_Key, blockCryptInfo_IV);
            Array.Copy(blockCryptInfo_Key, 0, buffer, dataIdx, blockCryptInfo_Key.Length);
            dataIdx += 16;

            //保留
            dataIdx += 12;

            //加密块初始化向量
            Array.Copy(blockCryptInfo_IV, 0, buffer, dataIdx, blockCryptInfo_IV.Length);
            dataIdx += 16;

            //保留；
            dataIdx += 16;

            //保留
            dataIdx += 128;

            //文件创建时间文本描述
            string descSign = System.DateTime.Now.ToString();
            // DateTime.Now.ToString() uses the current culture, so its text varies between
            // machines, and ASCII encoding turns any non-ASCII character into '?'. Load only
            // requires that this field is not empty once trailing zeros are removed.
            byteBuff = Encoding.ASCII.GetBytes(descSign);
            Array.Clear(buffer, dataIdx, 32);
            Array.Copy(byteBuff, 0, buffer, dataIdx, byteBuff.Length);
            // The time field sits at 288..320. Skipping 96 reserved bytes reaches 416, where the
            // range start and byte count are later stored by Save_CreateFileBuffer.
            dataIdx += 32;
            //保留
            dataIdx += 96;
            //加密块的起始位置
            dataIdx += 4;
            //加密块的字节数
            dataIdx += 4;
            //填充数据块剩余的数据域
            dataIdx += fileHeadSize - dataIdx;

            // The statement dataIdx += fileHeadSize - dataIdx sets dataIdx to exactly 1024
            // whatever it was before. The return value is therefore always 1024, and the header
            // size does not depend on how much of it the fields above use.
            return dataIdx;
        }
        /// <summary>
        /// 在<paramref name="buffer"/>中，从偏移值<paramref name="dataIdx"/>起创建<see cref="FileBlockType_DriveInfo"/>类型的文件块。
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIdx"></param>
        /// <param name="drvInfo_Proj"></param>
        /// <param name="axisInfo_Proj"></param>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        private static int Save_CreateFileBlock_DriveInfo(byte[] buffer, int dataIdx, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj)
        {
            // Writes the 1024-byte drive description block. It has a 32-byte block header and a
            // 32-byte sub-header holding 1000, then five two-byte drive identifiers with gaps
            // between them. After these come the "AxisInfo" marker, the axis index and the base
            // address, and reserved bytes fill the block to its end. Load_ParseFileBlock_DriveInfo
            // reads the same offsets, and Load passes the five identifiers to
            // DriveInfoService.GetDriveInfo to find the drive description.
            int sign_dataIdx = dataIdx;

            int startIdx_dataIdx = dataIdx;
            uint blockType = FileBlockType_DriveInfo;
            byte[] bytes = BitConverter.GetBytes(blockType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            // 1000 is the sub-type Load requires; any other value makes Load reject the file.
            uint dataType = 1000;
            bytes = BitConverter.GetBytes(dataType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            // Four bytes of gap, written as two skips of 2, put Pn1327 at offset 68 of the block.
            // The parser skips the same four bytes.
            startIdx_dataIdx += 2; //保留
            startIdx_dataIdx += 2;

            //J1_Pn1327
            bytes = BitConverter.GetBytes(drvInfo_Proj.Pn1327);
            // Only the first two bytes of the GetBytes result are copied, the same width that Load
            // reads back with ToUInt16.
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);			
            startIdx_dataIdx += 2;

            startIdx_dataIdx += 2;
            startIdx_dataIdx += 2;

            //J1_Pn1330
            bytes = BitConverter.GetBytes(drvInfo_Proj.Pn1330);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2); 			
            startIdx_dataIdx += 2;

            startIdx_dataIdx += 2;
            startIdx_dataIdx += 2;

            //J1_Pn1333
            bytes = BitConverter.GetBytes(drvInfo_Proj.Pn1333);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);		
            startIdx_dataIdx += 2;
            //J2_Pn1334
            bytes = BitConverter.GetBytes(drvInfo_Proj.Pn1334);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);		
            startIdx_dataIdx += 2;
            //J3_Pn1335
            bytes = BitConverter.GetBytes(drvInfo_Proj.Pn1335);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);			
            startIdx_dataIdx += 2;

            // After Pn1335 the cursor is at 86. The 10 reserved bytes bring it to 96, where the
            // marker starts.
            startIdx_dataIdx += 10; //保留

            //用于辨识真实硬件信息的项目
            string memberSign = "AxisInfo";
            // The marker tells Load that axis data follows. Load compares all 8 ASCII bytes with
            // "AxisInfo"; on any difference it skips the axis fields and keeps a default AxisInfo.
            bytes = Encoding.ASCII.GetBytes(memberSign);
            if (bytes != null)
            {
                // Copies exactly 8 bytes, the marker's length. A marker of any other length would
                // need this count and the parser changed together.
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 8);
            }
            startIdx_dataIdx += 8;
            //填充索引
            bytes = BitConverter.GetBytes(axisInfo_Proj.AxisIndex);
            // The axis index is written as 4 bytes at 104 and the base address as 2 bytes at 108.
            // Every port address in the later blocks is stored relative to this base.
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //填充地址
            bytes = BitConverter.GetBytes(axisInfo_Proj.PnAddrBase);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
            startIdx_dataIdx += 2;

            startIdx_dataIdx += 2; //保留

            startIdx_dataIdx += 16;//保留

            // 2 + 16 + 896 reserved bytes bring the block from 110 to exactly 1024. These bytes
            // are skipped, not cleared, so they keep their prefilled content.
            startIdx_dataIdx += 896; //保留

            // Returns dataIdx + 1024. Save_CreateFileBuffer records the difference as the block
            // size in the index.
            return startIdx_dataIdx;
        }
        /// <summary>
        /// 在<paramref name="buffer"/>中，从偏移值<paramref name="dataIdx"/>起创建<see cref="FileBlockType_DiConfigData"/>类型的文件块。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataIdx"></param>
        /// <param name="drvInfo_Proj"></param>
        /// <param name="axisInfo_Proj"></param>
        /// <param name="data_Proj"></param>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        /// <remarks>线程安全</remarks>
        private static int Save_CreateFileBlock_DiConfigData(byte[] buffer, int dataIdx, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Writes the DI block from the drive's own feature description for this axis. The
            // enable flag, count, polarity flag and PLC flag all come from
            // drvFeature.IoCfg.DiConfig; data_Proj supplies only the two-byte code stored for each
            // address. The layout is a 32-byte header, 32 bytes of settings, a 32-byte polarity
            // record, then one 128-byte slot per DI. Load rebuilds the same drvFeature and rejects
            // a file whose flags, count or addresses differ.
            DriveFeature drvFeature = drvInfo_Proj.GetDriveFeature(axisInfo_Proj.AxisIndex);
            // Addresses are stored as 16-bit offsets from this base. For example, base 0x2000 and
            // PFunc address 0x2105 store 0x0105, and Load adds the base back and compares with
            // 0x2105. An address below the base wraps in the ushort cast, and Load's int sum then
            // no longer matches, so Save and Load agree only for addresses at or above the base.
            ushort pnAddrBase = axisInfo_Proj.PnAddrBase;
            ushort pnAddr_Offset = 0;
            int blockSign_dataIdx = dataIdx;
            int startIdx_dataIdx = dataIdx;
            uint blockType = FileBlockType_DiConfigData;
            byte[] bytes = BitConverter.GetBytes(blockType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            //DIConfiguration信息
            int diCount = 0;
            DriveDIConfig diConfig = null;
            bool polarityEnabled = false;
            bool plcXEnabled = false;   // Di_PlcX
            // When DI is disabled, the count stays 0, both flags stay false and diConfig stays
            // null. The block is then only the 64-byte header and settings.
            bool diEnabled = drvFeature.IoCfg.DiEnabled;
            if (diEnabled)
            {
                diConfig = drvFeature.IoCfg.DiConfig;
                diCount = diConfig.DiCount;
                polarityEnabled = diConfig.DiPolarityEnabled;
                plcXEnabled = diConfig.PlcXEnabled; // Di_PlcX
            }

            //本Di通道是否使能
            int tempInt = diEnabled ? 1 : 0;
            // Booleans are written as a 4-byte 1 or 0. Load treats only 1 as true.
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的类型；为1
            uint dataType = 1;
            bytes = BitConverter.GetBytes(dataType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的Di个数
            bytes = BitConverter.GetBytes(diCount);
            // The count is written as a 4-byte int. Load must find the same count in the drive
            // description or it rejects the file.
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的单个Di所占的字节数；为128
            int tempUint = 128;
            // The slot size 128 is written into the file and also used as the loop step below, so
            // each DI slot spans exactly 128 bytes even when fewer are written. Load rejects any
            // other slot size.
            bytes = BitConverter.GetBytes(tempUint);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //Di的极性是否使能；
            tempInt = polarityEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //PLCx是否使能；
            tempInt = plcXEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            // The settings are 4 * 6 = 24 bytes plus 8 reserved, so the block is 64 bytes long at
            // this point.
            startIdx_dataIdx += 8; //保留

            //本驱动器没有配置Di信息时，写文件结束
            if (!diEnabled)
            {
                // Returning here leaves a 64-byte block with no polarity record and no slots,
                // which is the layout Load expects for a disabled DI.
                return startIdx_dataIdx;
            }

            //Di的极性配置信息
            if (polarityEnabled)
            {
                //极性句柄的PnAddr相对PnAddr_Base的偏移量				
                pnAddr_Offset = (ushort)(diConfig.DiPolarityPnAddr - pnAddrBase);
                // The polarity record is a 2-byte offset, a 2-byte code and 28 reserved bytes.
                // When polarity is off, the same 32 bytes are skipped, so the slots always start
                // 96 bytes into the block.
                bytes = BitConverter.GetBytes(pnAddr_Offset);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
               startIdx_dataIdx += 2;
                //极性句柄的PnAddr的主控值；
                bytes = data_Proj.GetPortFuncCode(diConfig.DiPolarityPnAddr);
                // The first two bytes of the array from GetPortFuncCode are stored. Load later
                // passes these same two bytes to SetPortFuncCode for the same address.
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                startIdx_dataIdx += 28; //保留
            }
            else
            {
                startIdx_dataIdx += 32; //保留   
            }

            //配置块的单个Di配置，Di配置从Di1开始
            DriveDIInfo diInfo = null;
            ushort tempUshort = 0;
            int diInfoStartIdx = 0;
            // Slot i holds DI number i + 1. Each pass writes from the slot start and always
            // advances 128 bytes, so a slot whose GetDiInfo result is null keeps only prefilled
            // bytes while later slots stay aligned.
            for (int i = 0; i < diCount; i++)
            {
                // A separate cursor for the inside of the slot, so the fixed 128-byte step below
                // does not depend on how much was written.
                diInfoStartIdx = startIdx_dataIdx;

                diInfo = diConfig.GetDiInfo(i);

                //Func的PnAddr相对PnAddr_Base的偏移量；
                //Func的PnAddr的主控值；
                if (diInfo != null)
                {
                    // The P, S and T function addresses take 4 bytes each, an offset followed by a
                    // code, filling slot bytes 0..12.
                    pnAddr_Offset = (ushort)(diInfo.PFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(diInfo.PFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    pnAddr_Offset = (ushort)(diInfo.SFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(diInfo.SFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    pnAddr_Offset = (ushort)(diInfo.TFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(diInfo.TFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;

                    // With PLC on, slot bytes 12..16 hold the offset and code of the address that
                    // GetPlcXPnAddr returns for index i. With PLC off, the same 4 bytes are
                    // skipped, so the reserved part starts at 16 either way.
                    if (plcXEnabled)
                    {
                        // Di_PlcX相关
                        tempUshort = diConfig.GetPlcXPnAddr(i);
                        pnAddr_Offset = (ushort)(tempUshort - pnAddrBase);
                        bytes = BitConverter.GetBytes(pnAddr_Offset);
                        Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                        diInfoStartIdx += 2;

                        bytes = data_Proj.GetPortFuncCode(tempUshort);
                        Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                        diInfoStartIdx += 2;
                    }
                    else
                    {
                        diInfoStartIdx += 4; //DiConfig.PlcX相关不存在
                    }

                    // 16 reserved bytes are skipped and the next 96 are zeroed, ending exactly at
                    // slot start + 128.
                    diInfoStartIdx += 16;
                    Array.Clear(buffer, diInfoStartIdx, 96);
                    diInfoStartIdx += 96;
                }

                // Advancing by tempUint (128) rather than by the inner cursor keeps the step
                // fixed, even when diInfo is null and nothing was written.
                startIdx_dataIdx += tempUint;
            }

            // Returns the end of the block: 64 when DI is disabled, otherwise 96 + 128 * diCount.
            return startIdx_dataIdx;
        }
        /// <summary>
        /// 在<paramref name="buffer"/>中，从偏移值<paramref name="dataIdx"/>起创建<see cref="FileBlockType_DoConfigData"/>类型的文件块。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataIdx"></param>
        /// <param name="drvInfo_Proj"></param>
        /// <param name="axisInfo_Proj"></param>
        /// <param name="data_Proj"></param>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        /// <remarks>线程安全</remarks>
        private static int Save_CreateFileBlock_DoConfigData(byte[] buffer, int dataIdx, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Writes the DO block with the same layout and rules as the DI block, taking its data
            // from drvFeature.IoCfg.DoConfig. The sixth settings word is the PLC-Y flag. When that
            // flag is set, slot bytes 12..16 hold the address from GetPlcYPnAddr for each index.
            // Load_ParseFileBlock_DoConfigData rejects the file if any of these values differ from
            // the drive description.
            DriveFeature drvFeature = drvInfo_Proj.GetDriveFeature(axisInfo_Proj.AxisIndex);
            ushort pnAddrBase = axisInfo_Proj.PnAddrBase;
            ushort pnAddr_Offset = 0;
            int blockSign_dataIdx = dataIdx;
            int startIdx_dataIdx = dataIdx;
            uint blockType = FileBlockType_DoConfigData;
            byte[] bytes = BitConverter.GetBytes(blockType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            //信息
            int doCount = 0;
            DriveDOConfig doConfig = null;
            bool polarityEnabled = false;
            bool plcYEnabled = false;   // Do_PlcY
            // When DO is disabled, doConfig stays null and the count and flags stay at 0/false, so
            // only the 64-byte header and settings are written.
            bool doEnabled = drvFeature.IoCfg.DoEnabled;
            if (doEnabled)
            {
                doConfig = drvFeature.IoCfg.DoConfig;
                doCount = doConfig.DoCount;
                polarityEnabled = doConfig.DoPolarityEnabled;
                plcYEnabled = doConfig.PlcYEnabled; // Do_PlcY
            }

            //本Do通道是否使能
            int tempInt = doEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的类型；为1
            uint dataType = 1;
            bytes = BitConverter.GetBytes(dataType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的Do个数
            bytes = BitConverter.GetBytes(doCount);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的单个Do所占的字节数；为128
            int tempUint = 128;
            bytes = BitConverter.GetBytes(tempUint);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //Do的极性是否使能；
            tempInt = polarityEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //PlcY是否使能；
            tempInt = plcYEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            // After six 4-byte settings words and 8 reserved bytes, the block is 64 bytes long.
            startIdx_dataIdx += 8; //保留

            //本驱动器没有配置Do信息时，写文件结束
            if (!doEnabled)
            {
                // A disabled DO ends the block after 64 bytes with no polarity record, which is
                // what the loader expects.
                return startIdx_dataIdx;
            }

            //Do的极性配置信息
            if (polarityEnabled)
            {
                //极性句柄的PnAddr相对PnAddr_Base的偏移量				
                pnAddr_Offset = (ushort)(doConfig.DoPolarityPnAddr - pnAddrBase);
                // Offset from the base, as in the DI block. The loader re-adds the base and
                // compares the result with DoPolarityPnAddr.
                bytes = BitConverter.GetBytes(pnAddr_Offset);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                //极性句柄的PnAddr的主控值；
                bytes = data_Proj.GetPortFuncCode(doConfig.DoPolarityPnAddr);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                startIdx_dataIdx += 28; //保留
            }
            else
            {
                // Skipping the full 32 bytes keeps the first slot at block offset 96 whether or
                // not polarity is enabled.
                startIdx_dataIdx += 32; //保留
            }

            //配置块的单个Do配置，Do配置从Do1开始
            DriveDOInfo doInfo = null;
            ushort tempUshort = 0;
            int doInfoStartIdx = 0;
            // Slot i holds DO number i + 1. A null GetDoInfo leaves the slot unwritten, but the
            // step is still 128.
            for (int i = 0; i < doCount; i++)
            {
                doInfoStartIdx = startIdx_dataIdx;

                doInfo = doConfig.GetDoInfo(i);

                //Func的PnAddr相对PnAddr_Base的偏移量；
                //Func的PnAddr的主控值；
                if (doInfo != null)
                {
                    pnAddr_Offset = (ushort)(doInfo.PFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(doInfo.PFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    pnAddr_Offset = (ushort)(doInfo.SFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(doInfo.SFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    pnAddr_Offset = (ushort)(doInfo.TFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(doInfo.TFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;

                    // The PLC-Y pair fills slot bytes 12..16. When it is off, those 4 bytes are
                    // skipped so the reserved area starts at the same place.
                    if (plcYEnabled)
                    {
                        // Do_PlcY相关
                        tempUshort = doConfig.GetPlcYPnAddr(i);
                        pnAddr_Offset = (ushort)(tempUshort - pnAddrBase);
                        bytes = BitConverter.GetBytes(pnAddr_Offset);
                        Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                        doInfoStartIdx += 2;

                        bytes = data_Proj.GetPortFuncCode(tempUshort);
                        Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                        doInfoStartIdx += 2;
                    }
                    else
                    {
                        doInfoStartIdx += 4; //Do_PlcY相关不存在
                    }

                    //保留
                    doInfoStartIdx += 16;

                    // Zeroes the last 96 bytes, ending the slot at exactly 128 bytes.
                    Array.Clear(buffer, doInfoStartIdx, 96);
                    doInfoStartIdx += 96;
                }

                // The fixed step keeps every slot at block offset 96 + 128 * i.
                startIdx_dataIdx += tempUint;
            }

            // Returns the end of the block: 64 when DO is disabled, otherwise 96 + 128 * doCount.
            return startIdx_dataIdx;
        }
        /// <summary>
        /// 在<paramref name="buffer"/>中，从偏移值<paramref name="dataIdx"/>起创建<see cref="FileBlockType_VdiConfigData"/>类型的文件块。
        /// </summary>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        private static int Save_CreateFileBlock_VdiConfigData(byte[] buffer, int dataIdx, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Writes the VDI block. Its settings are the enable, type, count, slot size and
            // polarity words with no PLC word, and 12 reserved bytes bring them to 64. Data comes
            // from drvFeature.IoCfg.VdiConfig, which has the same DriveDIConfig type as the DI
            // settings. Each slot stores a single function address with its bit mask and bit
            // offset, rather than P, S and T addresses.
            DriveFeature drvFeature = drvInfo_Proj.GetDriveFeature(axisInfo_Proj.AxisIndex);
            ushort pnAddrBase = axisInfo_Proj.PnAddrBase;
            ushort pnAddr_Offset = 0;
            int blockSign_dataIdx = dataIdx;
            int startIdx_dataIdx = dataIdx;
            uint blockType = FileBlockType_VdiConfigData;
            byte[] bytes = BitConverter.GetBytes(blockType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            //DIConfiguration信息
            int diCount = 0;
            DriveDIConfig diConfig = null;
            bool polarityEnabled = false;
            // When VDI is disabled, diConfig stays null and only 64 bytes are written.
            bool vdiEnabled = drvFeature.IoCfg.VdiEnabled;
            if (vdiEnabled)
            {
                diConfig = drvFeature.IoCfg.VdiConfig;
                diCount = diConfig.DiCount;
                polarityEnabled = diConfig.DiPolarityEnabled;
            }

            //本Vdi通道是否使能
            int tempInt = vdiEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的类型；为1
            uint dataType = 1;
            bytes = BitConverter.GetBytes(dataType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的Vdi个数
            bytes = BitConverter.GetBytes(diCount);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的单个Vdi所占的字节数；为128
            int tempUint = 128;
            bytes = BitConverter.GetBytes(tempUint);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //Vdi的极性是否使能；
            tempInt = polarityEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            // Five 4-byte words plus 12 reserved bytes equal the 32 bytes that the DI block fills
            // with six words plus 8 reserved, so both blocks keep the same 64-byte settings area.
            startIdx_dataIdx += 12; //保留

            //本驱动器没有配置Vdi信息时，写文件结束
            if (!vdiEnabled)
            {
                // A disabled VDI ends the block here with no polarity record and no slots.
                return startIdx_dataIdx;
            }

            //Vdi的极性配置信息
            if (polarityEnabled)
            {
                //极性句柄的PnAddr相对PnAddr_Base的偏移量				
                pnAddr_Offset = (ushort)(diConfig.DiPolarityPnAddr - pnAddrBase);
                bytes = BitConverter.GetBytes(pnAddr_Offset);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                //极性句柄的PnAddr的主控值；
                bytes = data_Proj.GetPortFuncCode(diConfig.DiPolarityPnAddr);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                startIdx_dataIdx += 28; //保留
            }
            else
            {
                // Skipping 32 bytes when polarity is off keeps the first slot at block offset 96.
                startIdx_dataIdx += 32; //保留   
            }

            //配置块的单个Vdi配置，Vdi配置从Vdi1开始
            DriveDIInfo diInfo = null;
            int diInfoStartIdx = 0;
            // Slot i holds VDI number i + 1. Each slot advances 128 bytes whether or not GetDiInfo
            // returns an entry.
            for (int i = 0; i < diCount; i++)
            {
                diInfoStartIdx = startIdx_dataIdx;

                diInfo = diConfig.GetDiInfo(i);

                //Func的PnAddr相对PnAddr_Base的偏移量；
                //Func_BitMask;
                //Func_BitOffset;
                //Func的PnAddr的主控值；
                if (diInfo != null)
                {
                    // The first 8 slot bytes are the offset, the bit mask, the bit offset and the
                    // code, 2 bytes each.
                    pnAddr_Offset = (ushort)(diInfo.FuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    // The mask and bit offset are stored as the drive description gives them. The
                    // loader compares both with its own drive description and does not import
                    // them.
                    bytes = BitConverter.GetBytes(diInfo.FuncBitMask);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    bytes = BitConverter.GetBytes(diInfo.FuncBitOffset);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;
                    // Only the function address has a stored code; the mask and bit offset
                    // describe which bits of that address belong to this VDI.
                    bytes = data_Proj.GetPortFuncCode(diInfo.FuncPnAddr);
                    Array.Copy(bytes, 0, buffer, diInfoStartIdx, 2);
                    diInfoStartIdx += 2;


                    // Skips 16 bytes and then zeroes 96 bytes. The fixed 128-byte step below
                    // decides where the next slot begins.
                    diInfoStartIdx += 16;
                    Array.Clear(buffer, diInfoStartIdx, 96);
                    diInfoStartIdx += 96;
                }

                // The next slot starts 128 bytes after this one, regardless of how far the inner
                // cursor moved.
                startIdx_dataIdx += tempUint;
            }

            return startIdx_dataIdx;
        }
        /// <summary>
        /// 在<paramref name="buffer"/>中，从偏移值<paramref name="dataIdx"/>起创建<see cref="FileBlockType_VdoConfigData"/>类型的文件块。
        /// </summary>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        private static int Save_CreateFileBlock_VdoConfigData(byte[] buffer, int dataIdx, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Writes the VDO block. It follows the VDI layout, with data from
            // drvFeature.IoCfg.VdoConfig of type DriveDOConfig. Each slot holds the function
            // address offset, bit mask, bit offset and code. The loader compares the offset, mask
            // and bit offset with the drive description and imports only the code.
            DriveFeature drvFeature = drvInfo_Proj.GetDriveFeature(axisInfo_Proj.AxisIndex);
            ushort pnAddrBase = axisInfo_Proj.PnAddrBase;
            ushort pnAddr_Offset = 0;
            int blockSign_dataIdx = dataIdx;
            int startIdx_dataIdx = dataIdx;
            uint blockType = FileBlockType_VdoConfigData;
            byte[] bytes = BitConverter.GetBytes(blockType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            //信息
            int doCount = 0;
            DriveDOConfig doConfig = null;
            bool polarityEnabled = false;
            // When VDO is disabled, doConfig stays null and the block ends after 64 bytes.
            bool vdoEnabled = drvFeature.IoCfg.VdoEnabled;
            if (vdoEnabled)
            {
                doConfig = drvFeature.IoCfg.VdoConfig;
                doCount = doConfig.DoCount;
                polarityEnabled = doConfig.DoPolarityEnabled;
            }

            //本Vdo通道是否使能
            int tempInt = vdoEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的类型；为1
            uint dataType = 1;
            bytes = BitConverter.GetBytes(dataType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的Vdo个数
            bytes = BitConverter.GetBytes(doCount);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的单个Vdo所占的字节数；为128
            int tempUint = 128;
            bytes = BitConverter.GetBytes(tempUint);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //Vdo的极性是否使能；
            tempInt = polarityEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            // Five 4-byte words plus 12 reserved bytes keep the settings area at 32 bytes, the
            // same as the VDI block.
            startIdx_dataIdx += 12; //保留

            //本驱动器没有配置Vdo信息时，写文件结束
            if (!vdoEnabled)
            {
                return startIdx_dataIdx;
            }

            //Vdo的极性配置信息
            if (polarityEnabled)
            {
                //极性句柄的PnAddr相对PnAddr_Base的偏移量				
                pnAddr_Offset = (ushort)(doConfig.DoPolarityPnAddr - pnAddrBase);
                bytes = BitConverter.GetBytes(pnAddr_Offset);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                //极性句柄的PnAddr的主控值；
                bytes = data_Proj.GetPortFuncCode(doConfig.DoPolarityPnAddr);
                Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 2);
                startIdx_dataIdx += 2;
                startIdx_dataIdx += 28; //保留
            }
            else
            {
                startIdx_dataIdx += 32; //保留
            }

            //配置块的单个Vdo配置，Vdo配置从Vdo1开始
            DriveDOInfo doInfo = null;
            int doInfoStartIdx = 0;
            for (int i = 0; i < doCount; i++)
            {
                doInfoStartIdx = startIdx_dataIdx;

                doInfo = doConfig.GetDoInfo(i);

                //Func的PnAddr相对PnAddr_Base的偏移量；
                //Func_BitMask；
                //Func_BitOffset；
                //Func的PnAddr的主控值；
                if (doInfo != null)
                {
                    // As in VDI, the first 8 slot bytes are offset, mask, bit offset and code.
                    pnAddr_Offset = (ushort)(doInfo.FuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    bytes = BitConverter.GetBytes(doInfo.FuncBitMask);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    bytes = BitConverter.GetBytes(doInfo.FuncBitOffset);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(doInfo.FuncPnAddr);
                    Array.Copy(bytes, 0, buffer, doInfoStartIdx, 2);
                    doInfoStartIdx += 2;


                    // Skips 16 bytes and zeroes the following 96. The slot step below is fixed at
                    // 128.
                    doInfoStartIdx += 16;
                    Array.Clear(buffer, doInfoStartIdx, 96);
                    doInfoStartIdx += 96;
                }

                // A fixed 128-byte step per slot; slots whose GetDoInfo result is null keep only
                // prefilled bytes.
                startIdx_dataIdx += tempUint;
            }

            // Returns the end of the block: 64 when VDO is disabled, otherwise 96 + 128 * doCount.
            return startIdx_dataIdx;
        }
        /// <summary>
        /// 在<paramref name="buffer"/>中，从偏移值<paramref name="dataIdx"/>起创建<see cref="FileBlockType_AiConfigData"/>类型的文件块。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="dataIdx"></param>
        /// <param name="drvInfo_Proj"></param>
        /// <param name="axisInfo_Proj"></param>
        /// <param name="data_Proj"></param>
        /// <returns>返回文件头块写入之后的偏移值。</returns>
        /// <remarks>线程安全</remarks>
        private static int Save_CreateFileBlock_AiConfigData(byte[] buffer, int dataIdx, DriveInfo drvInfo_Proj, AxisInfo axisInfo_Proj, PortConfigData data_Proj)
        {
            // Writes the AI block from drvFeature.IoCfg.AiConfig. There is no polarity or PLC
            // flag. The settings are enable, type, count and slot size (16 bytes) plus 16 reserved
            // bytes. Only when AI is enabled do 32 further reserved bytes follow before the
            // 128-byte slots. Each slot stores seven address/code pairs: AI function, P, S, T,
            // filter, bias and dead zone.
            DriveFeature drvFeature = drvInfo_Proj.GetDriveFeature(axisInfo_Proj.AxisIndex);
            ushort pnAddrBase = axisInfo_Proj.PnAddrBase;
            ushort pnAddr_Offset = 0;
            int blockSign_dataIdx = dataIdx;
            int startIdx_dataIdx = dataIdx;
            uint blockType = FileBlockType_AiConfigData;
            byte[] bytes = BitConverter.GetBytes(blockType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            startIdx_dataIdx += 28;

            //Ai信息
            int aiCount = 0;
            DriveAIConfig aiConfig = null;
            // When AI is disabled, aiConfig stays null and aiCount stays 0.
            bool aiEnabled = drvFeature.IoCfg.AiEnabled;
            if (aiEnabled)
            {
                aiConfig = drvFeature.IoCfg.AiConfig;
                aiCount = aiConfig.AiCount;
            }

            //本Ai通道是否使能
            int tempInt = aiEnabled ? 1 : 0;
            bytes = BitConverter.GetBytes(tempInt);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的类型；为1
            uint dataType = 1;
            bytes = BitConverter.GetBytes(dataType);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的Ai个数
            bytes = BitConverter.GetBytes(aiCount);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            //配置块的单个Ai所占的字节数；为128
            int tempUint = 128;
            bytes = BitConverter.GetBytes(tempUint);
            Array.Copy(bytes, 0, buffer, startIdx_dataIdx, 4);
            startIdx_dataIdx += 4;
            // Four words plus 16 reserved bytes bring the block to 64 bytes, the point where a
            // disabled block ends.
            startIdx_dataIdx += 16; //保留

            //本驱动器没有配置Ai信息时，写文件结束
            if (!aiEnabled)
            {
                // A disabled AI block is 64 bytes with no reserved area and no slots. The loader
                // returns at the same offset in that case.
                return startIdx_dataIdx;
            }

            //有保留未使用，若要添加新功能，则从此段起添加，
            startIdx_dataIdx += 32;

            //配置块的单个Ai配置，Ai配置从Ai1开始
            DriveAIInfo aiInfo = null;
            // The 32 reserved bytes skipped just above take the place of the polarity record of
            // the other blocks, so the slots also start at block offset 96 here.
            int aiInfoStartIdx = 0;
            // Slot i holds AI number i + 1. A null GetAiInfo leaves the slot unwritten, but the
            // step is still 128 bytes.
            for (int i = 0; i < aiCount; i++)
            {
                aiInfoStartIdx = startIdx_dataIdx;

                aiInfo = aiConfig.GetAiInfo(i);

                //Func的PnAddr相对PnAddr_Base的偏移量；
                //Func的PnAddr的主控值；
                if (aiInfo != null)
                {
                    // Each of the seven pairs is a 2-byte offset from the base followed by the
                    // 2-byte code from GetPortFuncCode, 4 bytes per pair.
                    pnAddr_Offset = (ushort)(aiInfo.AiFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.AiFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    pnAddr_Offset = (ushort)(aiInfo.PFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.PFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    pnAddr_Offset = (ushort)(aiInfo.SFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.SFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    pnAddr_Offset = (ushort)(aiInfo.TFuncPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.TFuncPnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    pnAddr_Offset = (ushort)(aiInfo.AiFilterPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.AiFilterPnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    pnAddr_Offset = (ushort)(aiInfo.AiBiasPnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.AiBiasPnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    pnAddr_Offset = (ushort)(aiInfo.AiDeadZonePnAddr - pnAddrBase);
                    bytes = BitConverter.GetBytes(pnAddr_Offset);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;
                    bytes = data_Proj.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);
                    Array.Copy(bytes, 0, buffer, aiInfoStartIdx, 2);
                    aiInfoStartIdx += 2;

                    // The seven pairs use 28 bytes. 4 reserved bytes bring the slot to 32, and
                    // zeroing 96 more fills it to 128.
                    aiInfoStartIdx += 4;

                    Array.Clear(buffer, aiInfoStartIdx, 96);
                    aiInfoStartIdx += 96;
                }

                // A fixed 128-byte step keeps slot i at block offset 96 + 128 * i.
                startIdx_dataIdx += tempUint;
            }

            // Returns the end of the block: 64 when AI is disabled, otherwise 96 + 128 * aiCount.
            // This is also the file length, since AI is the last block.
            return startIdx_dataIdx;
        }
        #endregion
        //---------------------------------------------------------

        #region 加载
        /// <summary>
        /// 从文件<paramref name="fileFullName"/>加载参数，并用<paramref name="data_Import"/>对象保存加载的内容。
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <param name="data_Import"></param>
        public static void Load(string fileFullName, PortConfigData data_Import)
        {
            // Checks that the file exists and is between 512 bytes and 1 MiB, reads it into a
            // FileBuffer, checks the ID at offset 32 and then parses it. fileFullName is recorded
            // only when parsing succeeds. Every failure, including the checks inside the parser,
            // is rethrown as VMLoadPortConfigFileFailException with VMMessage or Message.
            FileStream fileStream = null;
            BinaryReader binaryStream = null;

            try
            {
                if (!System.IO.File.Exists(fileFullName))
                {
                    throw new VMLoadFileLostException(fileFullName);
                }

                FileBuffer fileBuffer = new FileBuffer(theBufferSize);
                FileInfo fileInfo = new FileInfo(fileFullName);
                // A file shorter than 512 bytes gets the same oversize exception as one longer
                // than the 1 MiB buffer.
                if (fileInfo.Length > fileBuffer.Data.Length || fileInfo.Length < 512)
                {
                    throw new VMLoadFileOversizeException(fileFullName);
                }
                // The cast to int cannot overflow, because the length was just limited to the 1
                // MiB buffer.
                int datSize = (int)fileInfo.Length;

                // FileShare.None blocks other writers while the bytes are read.
                fileStream = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                binaryStream = new BinaryReader(fileStream);
                // DataByteSize is set to the count that Read returns. Load_ParseFileBuffer
                // compares it with the stored file length, so a read that returns fewer bytes is
                // rejected there.
                fileBuffer.DataByteSize = binaryStream.Read(fileBuffer.Data, 0, datSize);
                binaryStream.Close();
                fileStream.Close();

                byte[] signBuffer = new byte[32];
                // Offset 32 is where the header writer puts the ID. It is checked here on the raw
                // bytes before any parsing, and again inside Load_ParseFileBuffer.
                Array.Copy(fileBuffer.Data, 32, signBuffer, 0, 32);
                if (MatchFileID(signBuffer))
                {
                    Load_ParseFileBuffer(fileBuffer, data_Import);

                    // Set only after parsing succeeds. A file that fails partway leaves
                    // FileFullName unchanged, but Initialize and some SetPortFuncCode calls may
                    // already have run on data_Import.
                    data_Import.FileFullName = fileFullName;
                }
                else
                {
                    // A wrong ID gives VMLoadFileCheckErrorException, which the catch below wraps
                    // like any other failure.
                    throw new VMLoadFileCheckErrorException(fileFullName);
                }
            }
            catch (Exception ex)
            {
                if (binaryStream != null)
                {
                    binaryStream.Close();
                }
                if (fileStream != null)
                {
                    fileStream.Close();
                }

                // The same wrapping as in Save, so callers catch a single load exception type.
                string mesg = ex.Message;
                VMException t = ex as VMException;
                if (t != null)
                {
                    mesg = t.VMMessage;
                }
                throw new VMLoadPortConfigFileFailException(mesg);
            }
        }

        /// <summary>
        /// 从<paramref name="fileBuffer"/>中加载数据到<paramref name="data_Import"/>中。
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="data_Import"></param>
        /// <remarks>线程安全</remarks>
        private static void Load_ParseFileBuffer(FileBuffer fileBuffer, PortConfigData data_Import)
        {
            // Reads the header in the order Save_CreateFileHead wrote it and rejects the file at
            // the first field that does not match. It decrypts everything after 1024 in place,
            // checks the CRC over the plain data and reads the index. It then makes two passes
            // over the index: the first finds the DriveInfo block to learn the drive and axis, and
            // the second parses the I/O blocks against that drive. Every check failure throws
            // VMLoadFileCheckErrorException.
            int dataIdx = 0;
            byte[] data = fileBuffer.Data;

            // The stored CRC is read first but checked only after decryption, because Save
            // computed it over the plain image.
            uint crc32_Old = BitConverter.ToUInt32(data, dataIdx);
            dataIdx += 4;
            int dataByteSize = BitConverter.ToInt32(data, dataIdx);
            dataIdx += 4;
            // The length field must equal the byte count read from disk, so a truncated or
            // extended file fails here.
            if (dataByteSize != fileBuffer.DataByteSize)
            {
                throw new VMLoadFileCheckErrorException();
            }
            int fileHeadSize = BitConverter.ToInt32(data, dataIdx);
            dataIdx += 4;
            // Only 1024 is accepted. The decryption range and the rest of this parser also take
            // fileHeadSize as the header end.
            if (fileHeadSize != 1024)
            {
                throw new VMLoadFileCheckErrorException();
            }
            // Skips 20 reserved bytes so that the ID field starts at 32.
            dataIdx += 20;

            byte[] fileIDBytes = new byte[32];
            Array.Copy(data, dataIdx, fileIDBytes, 0, 32);
            dataIdx += 32;
            // The ID is checked a second time, now as part of the strict field-by-field walk
            // through the header.
            if (!MatchFileID(fileIDBytes))
            {
                throw new VMLoadFileCheckErrorException();
            }

            byte[] version = new byte[4];
            Array.Copy(data, dataIdx, version, 0, 4);
            dataIdx += 4;
            // Only the first three version bytes are compared, so 1.0.0.x files load whatever the
            // last byte is. The read moves past all four bytes.
            if (!(version[0] == theFileVersion[0] && version[1] == theFileVersion[1] && version[2] == theFileVersion[2]))
            {
                throw new VMLoadFileCheckErrorException();
            }
            // The second version stamp and the creator name are copied out but not checked.
            byte[] lorvebex = new byte[4];
            Array.Copy(data, dataIdx, lorvebex, 0, 4);
            dataIdx += 4;
            byte[] creator = new byte[16];
            Array.Copy(data, dataIdx, creator, 0, 16);
            dataIdx += 16;
            dataIdx += 8;

            uint fileBlockCount = BitConverter.ToUInt32(data, dataIdx);
            dataIdx += 4;
            // The flag must be exactly 0x0101, the value Save_CreateFileHead writes.
            if (fileBlockCount != 0x0101)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // The key is read from offset 100 and the IV from 128, the offsets where Save put
            // them.
            byte[] blockCryptInfo_Key = new byte[16];
            byte[] blockCryptInfo_IV = new byte[16];
            Array.Copy(data, dataIdx, blockCryptInfo_Key, 0, blockCryptInfo_Key.Length);
            dataIdx += 16;
            dataIdx += 12;
            Array.Copy(data, dataIdx, blockCryptInfo_IV, 0, blockCryptInfo_IV.Length);
            dataIdx += 16;
            dataIdx += 16;
            dataIdx += 128;
            // The 32 bytes at 288 are decoded as ASCII, and the trailing zeros left by Array.Clear
            // on save are trimmed. A field with no characters left is rejected.
            string fileCreateTime = Encoding.ASCII.GetString(data, dataIdx, 32);
            fileCreateTime = fileCreateTime.TrimEnd('\0');
            dataIdx += 32;
            if (string.IsNullOrEmpty(fileCreateTime))
            {
                throw new VMLoadFileCheckErrorException();
            }
            dataIdx += 96;
            int drvInfoBlock_StartIdx = BitConverter.ToInt32(data, dataIdx);
            dataIdx += 4;
            int drvInfoBlock_DataByteSize = BitConverter.ToInt32(data, dataIdx);
            dataIdx += 4;
            // Sets dataIdx to exactly 1024, the start of the index header, whatever the header
            // walk above reached.
            dataIdx += fileHeadSize - dataIdx;

            // The decrypted output goes into a separate array at the same offsets and is copied
            // back, so data holds the plain image from 1024 on, laid out as it was before
            // encryption.
            byte[] blockCryptBytes = new byte[dataByteSize];
            FileCryptor.DecryptFile(data, fileHeadSize, dataByteSize - fileHeadSize, blockCryptBytes, fileHeadSize);
            Array.Copy(blockCryptBytes, fileHeadSize, data, fileHeadSize, dataByteSize - fileHeadSize);

            //crc32的计算不包含crc32字段，是crc32后面的所有数据
            uint crc32_New = IXRANEX.MathHelper.CRC32.Calculate(data, 4, dataByteSize - 4);
            // The CRC over bytes 4 to the end of the plain image must match. Any change to the
            // header or any block, including reserved bytes, fails here.
            if (crc32_New != crc32_Old)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // The index header starts at 1024 and holds the entry count, then the entry size, then
            // 24 reserved bytes.
            int indexInfoItemsCount = BitConverter.ToInt32(data, dataIdx);
            dataIdx += 4;
            // A count below 1 is rejected. The count sizes the entry array below: three ints per
            // entry.
            if (indexInfoItemsCount < 1)
            {
                throw new VMLoadFileCheckErrorException();
            }

            int indexInfoItemSize = BitConverter.ToInt32(data, dataIdx);
            dataIdx += 4;
            // Only 32-byte entries are accepted, the size Save writes.
            if (indexInfoItemSize != 32)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // Skips the 24 reserved bytes so that the first entry starts at 1056.
            dataIdx += 24;

            // A flat array: entry i stores its type at i*3, its start at i*3+1 and its size at
            // i*3+2.
            int[] blockIdxInfoArray = new int[indexInfoItemsCount * 3];
            dataIdx = Load_ParseFileBlock_IndexInfo(blockIdxInfoArray, indexInfoItemsCount, indexInfoItemSize, data, dataIdx);


            // These objects are filled only if a DriveInfo block is found. Otherwise they keep
            // their constructed values, and the lookup below runs with those values.
            DriveIdInfo drvIdInfo = new DriveIdInfo();
            AxisInfo axisInfo = new AxisInfo();

            int type;
            int startIdx;
            int blockSize;
            // First pass: only the first DriveInfo entry is parsed, and then the loop stops. The
            // block is located through the index, not by its position in the file.
            for (int i = 0; i < indexInfoItemsCount; i++)
            {
                type = blockIdxInfoArray[i * 3 + 0];
                startIdx = blockIdxInfoArray[i * 3 + 1];
                blockSize = blockIdxInfoArray[i * 3 + 2];

                if (type == FileBlockType_DriveInfo)
                {
                    dataIdx = startIdx;
                    Load_ParseFileBlock_DriveInfo(data, dataIdx, blockSize, drvIdInfo, axisInfo);

                    break;
                }
            }

            // The five identifiers select a drive description. If DriveInfoService returns none,
            // loading stops with a check error.
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo(drvIdInfo.Pn1327, drvIdInfo.Pn1330, drvIdInfo.Pn1333, drvIdInfo.Pn1334, drvIdInfo.Pn1335);
            if (drvInfo == null)
            {
                throw new VMLoadFileCheckErrorException();
            }

            // The drive description found from the file is handed to data_Import before Initialize
            // runs.
            data_Import.DriveInfo_LoadFromFile = drvInfo;

            // A new ParameterInfoManager is built from the drive's PnInfoMgr and passed to
            // Initialize together with the feature.
            ParameterInfoManager pnInfoMgr = new ParameterInfoManager(drvInfo.PnInfoMgr);
            // The axis index read from the file selects the feature. If the drive has none for
            // that index, the file is rejected.
            DriveFeature drvFeature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFeature == null)
            {
                throw new VMLoadFileCheckErrorException();
            }
            // Initialize runs before the second pass, so every SetPortFuncCode call below goes to
            // an object already initialized for this drive feature.
            data_Import.Initialize(drvFeature, pnInfoMgr);

            data_Import.AxisInfoObject = axisInfo;

            // Second pass: each entry is dispatched by type. DriveInfo entries and unknown types
            // are skipped, so blocks may be listed in any order and extra block types are ignored.
            for (int i = 0; i < indexInfoItemsCount; i++)
            {
                type = blockIdxInfoArray[i * 3 + 0];
                startIdx = blockIdxInfoArray[i * 3 + 1];
                blockSize = blockIdxInfoArray[i * 3 + 2];

                // Each block is parsed from its own start offset, so gaps or a different block
                // order in the file do not matter. Each parser re-checks the type at the block
                // start.
                dataIdx = startIdx;

                if (type == FileBlockType_DiConfigData)
                {
                    dataIdx = Load_ParseFileBlock_DiConfigData(data, dataIdx, blockSize, drvInfo, axisInfo, data_Import);
                }
                else if (type == FileBlockType_DoConfigData)
                {
                    dataIdx = Load_ParseFileBlock_DoConfigData(data, dataIdx, blockSize, drvInfo, axisInfo, data_Import);
                }
                else if (type == FileBlockType_VdiConfigData)
                {
                    dataIdx = Load_ParseFileBlock_VdiConfigData(data, dataIdx, blockSize, drvInfo, axisInfo, data_Import);
                }
                else if (type == FileBlockType_VdoConfigData)
                {
                    dataIdx = Load_ParseFileBlock_VdoConfigData(data, dataIdx, blockSize, drvInfo, axisInfo, data_Import);
                }
                else if (type == FileBlockType_AiConfigData)
                {
                    dataIdx = Load_ParseFileBlock_AiConfigData(data, dataIdx, blockSize, drvInfo, axisInfo, data_Import);
                }
            }
        }
        /// <summary>
        /// Reads blockIdxItemsCount entries starting at dataIdx. For each entry it keeps the type,
        /// start and size, and skips the rest (blockIdxItemSize - 12 = 20 bytes for 32-byte
        /// entries). It returns the offset after the last entry, for example 1056 + 6 * 32 = 1248
        /// for six entries.
        /// </summary>
        private static int Load_ParseFileBlock_IndexInfo(int[] blockIdxInfo, int blockIdxItemsCount, int blockIdxItemSize, byte[] data, int dataIdx)
        {
            for (int i = 0; i < blockIdxItemsCount; i++)
            {
                blockIdxInfo[i * 3 + 0] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                blockIdxInfo[i * 3 + 1] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;
                blockIdxInfo[i * 3 + 2] = BitConverter.ToInt32(data, dataIdx);
                dataIdx += 4;

                dataIdx += (blockIdxItemSize - 12);
            }

            return dataIdx;
        }
        /// <summary>
        /// Parses the 1024-byte drive description block. It throws if the block type is not
        /// DriveInfo or the sub-type is not 1000. It stores the five identifiers into
        /// drvIdInfo_Import and, when the marker matches, the axis index and base into
        /// axisInfo_Import. Both marker branches end at block start + 1024.
        /// </summary>
        private static int Load_ParseFileBlock_DriveInfo(byte[] buffer, int dataIdx, int dataSize, DriveIdInfo drvIdInfo_Import, AxisInfo axisInfo_Import)
        {
            int startIdx_dataIdx = dataIdx;
            int sign_dataIdx = dataIdx;

            // The type at the block start must match the type that led here through the index.
            uint blockType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (blockType != FileBlockType_DriveInfo)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 28;

            // The sub-type is read here and checked below; only 1000 is accepted.
            uint dataType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            sign_dataIdx += 28;

            if (dataType == 1000)
            {
                sign_dataIdx += 2;
                sign_dataIdx += 2;

                // After skipping the 4-byte gap, the identifiers are read at block offsets 68, 74,
                // 80, 82 and 84, the offsets where Save wrote them.
                drvIdInfo_Import.Pn1327 = BitConverter.ToUInt16(buffer, sign_dataIdx);
                sign_dataIdx += 2;
                sign_dataIdx += 2;
                sign_dataIdx += 2;

                drvIdInfo_Import.Pn1330 = BitConverter.ToUInt16(buffer, sign_dataIdx);
                sign_dataIdx += 2;
                sign_dataIdx += 2;
                sign_dataIdx += 2;

                drvIdInfo_Import.Pn1333 = BitConverter.ToUInt16(buffer, sign_dataIdx);
                sign_dataIdx += 2;

                drvIdInfo_Import.Pn1334 = BitConverter.ToUInt16(buffer, sign_dataIdx);
                sign_dataIdx += 2;

                drvIdInfo_Import.Pn1335 = BitConverter.ToUInt16(buffer, sign_dataIdx);
                sign_dataIdx += 2;
                sign_dataIdx += 10;

                byte[] bytes = new byte[8];
                Array.Copy(buffer, sign_dataIdx, bytes, 0, 8);
                sign_dataIdx += 8;
                // Decodes all 8 bytes, so the comparison below includes any byte that is not part
                // of the marker text.
                string memberSign = Encoding.ASCII.GetString(bytes);
                // An exact, case-sensitive match is required. On a mismatch, axisInfo_Import keeps
                // its constructed values, and Load then chooses the feature by that default
                // AxisIndex.
                if (memberSign == "AxisInfo")
                {
                    axisInfo_Import.AxisIndex = BitConverter.ToInt32(buffer, sign_dataIdx);
                    sign_dataIdx += 4;
                    axisInfo_Import.PnAddrBase = BitConverter.ToUInt16(buffer, sign_dataIdx);
                    sign_dataIdx += 2;
                    sign_dataIdx += 2;

                    sign_dataIdx += 16;
                }
                else
                {
                    // 24 = 4 + 2 + 2 + 16, so both branches reach block offset 128.
                    sign_dataIdx += 24;
                }

                // The final 896 reserved bytes bring the offset to block start + 1024, matching
                // what Save wrote.
                sign_dataIdx += 896;

            }
            else
            {
                // Any sub-type other than 1000 is rejected.
                throw new VMLoadFileCheckErrorException();
            }

            return sign_dataIdx;
        }
        /// <summary>
        /// Mirrors the DI writer. It rebuilds the expected flags, count and addresses from the
        /// drive feature, compares each stored field with them and imports only the two-byte codes
        /// through SetPortFuncCode. A block is accepted only if it was saved for a drive whose DI
        /// description matches this one exactly.
        /// </summary>
        private static int Load_ParseFileBlock_DiConfigData(byte[] buffer, int dataIdx, int dataSize, DriveInfo drvInfo_Import, AxisInfo axisInfo_Import, PortConfigData data_Import)
        {
            // The expected values come from the drive found through the DriveInfo block, not from
            // data_Import.
            DriveFeature drvFeature = drvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            ushort pnAddrBase = axisInfo_Import.PnAddrBase;
            int startIdx_dataIdx = dataIdx;
            int sign_dataIdx = dataIdx;
            uint blockType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (blockType != FileBlockType_DiConfigData)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 28;

            //DIConfiguration信息
            int diCount = 0;
            DriveDIConfig diConfig = null;
            bool polarityEnabled = false;
            bool plcXEnabled = false;   // Di_PlcX
            // When DI is disabled, the expected count is 0 and both expected flags are false.
            bool diEnabled = drvFeature.IoCfg.DiEnabled;
            if (diEnabled)
            {
                diConfig = drvFeature.IoCfg.DiConfig;
                diCount = diConfig.DiCount;
                polarityEnabled = diConfig.DiPolarityEnabled;
                plcXEnabled = diConfig.PlcXEnabled; // Di_PlcX
            }

            //本Di通道是否使能
            int tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            // Only a stored 1 means enabled; 0 or any other value means disabled, matching Save's
            // 1/0.
            bool tempBool = (tempInt == 1) ? true : false;
            if (diEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的类型；为1
            uint dataType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            //配置块的Di个数
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            // The stored count must match the drive description exactly, since the slots are
            // indexed with the drive's own DI entries.
            if (diCount != tempInt)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的单个Di所占的字节数；为128
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            // The slot size must be 128, because the loop below steps by a fixed 128.
            if (tempInt != 128)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //Di的极性是否使能；
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            tempBool = (tempInt == 1) ? true : false;
            // A polarity flag that disagrees with the drive would put the slots at the wrong
            // place, so it is rejected.
            if (polarityEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //PLCx是否使能；
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            tempBool = (tempInt == 1) ? true : false;
            // The PLC-X flag decides whether slot bytes 12..16 hold a pair, so it must agree with
            // the drive.
            if (plcXEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 8; //保留

            //本驱动器没有配置Di信息时，读文件结束
            if (!diEnabled)
            {
                // A disabled DI block ends after 64 bytes and nothing is imported. The type word
                // is not checked in this case.
                return sign_dataIdx;
            }

            //Di的极性配置信息
            if (dataType == 1)
            {
                // dataByteMirror is a single two-byte array reused for every code passed to
                // SetPortFuncCode in this block.
                ushort pnAddr_Offset = 0;
                byte[] dataByteMirror = new byte[2];

                //极性句柄的PnAddr相对PnAddr_Base的偏移量
                if (polarityEnabled)
                {
                    // The polarity record starts at block offset 64, right after the settings.
                    pnAddr_Offset = BitConverter.ToUInt16(buffer, sign_dataIdx);
                    sign_dataIdx += 2;
                    // ushort + ushort is computed as int, so the sum cannot wrap. For example,
                    // offset 0x0105 + base 0x2000 = 0x2105 matches the address 0x2105. A stored
                    // 0xFFFF with base 0x2000 gives 0x11FFF, which no 16-bit address equals.
                    if (pnAddr_Offset + pnAddrBase != diConfig.DiPolarityPnAddr)
                    {
                        throw new VMLoadFileCheckErrorException();
                    }
                    //极性句柄的PnAddr的主控值；
                    Array.Copy(buffer, sign_dataIdx, dataByteMirror, 0, 2);
                    sign_dataIdx += 2;
                    // The two stored bytes are passed on as they are, for the address taken from
                    // the drive description.
                    data_Import.SetPortFuncCode(diConfig.DiPolarityPnAddr, dataByteMirror);

                    sign_dataIdx += 28; //保留
                }
                else
                {
                    // Skipping 32 bytes puts the first slot at block offset 96, the same as the
                    // writer.
                    sign_dataIdx += 32; //保留
                }

                //配置块的单个Di配置
                //Di配置从Di1开始
                DriveDIInfo diInfo = null;
                ushort pnAddr_PlcX = 0;
                int diInfoStartIdx = 0;
                byte[] reservedBytes = new byte[96];
                // Each slot is read from its start and the cursor advances 128. A null GetDiInfo
                // skips the slot, mirroring the writer.
                for (int i = 0; i < diCount; i++)
                {
                    diInfoStartIdx = sign_dataIdx;
                    diInfo = diConfig.GetDiInfo(i);
                    if (diInfo != null)
                    {
                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                        //Func的PnAddr的主控值(低位在前，高位在后)；
                        diInfoStartIdx += 2;
                        // Each pair is checked before its code is imported. A mismatch later in
                        // the block throws after earlier codes have already been set on
                        // data_Import.
                        if (pnAddr_Offset + pnAddrBase != diInfo.PFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, diInfoStartIdx, dataByteMirror, 0, 2);
                        diInfoStartIdx += 2;
                        // The S and T pairs below follow the same check-then-import order at slot
                        // offsets 4 and 8.
                        data_Import.SetPortFuncCode(diInfo.PFuncPnAddr, dataByteMirror);

                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        //Func的PnAddr的主控值；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                        diInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != diInfo.SFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, diInfoStartIdx, dataByteMirror, 0, 2);
                        diInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(diInfo.SFuncPnAddr, dataByteMirror);

                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        //Func的PnAddr的主控值；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                        diInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != diInfo.TFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, diInfoStartIdx, dataByteMirror, 0, 2);
                        diInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(diInfo.TFuncPnAddr, dataByteMirror);

                        // Di_PlcX相关
                        if (plcXEnabled)
                        {
                            //DiConfig.PlcX相关的PnAddr相对PnAddr_Base的偏移量；
                            pnAddr_Offset = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                            diInfoStartIdx += 2;

                            // The expected PLC-X address comes from the drive description for
                            // index i; the stored offset only has to agree with it.
                            pnAddr_PlcX = diConfig.GetPlcXPnAddr(i);
                            if (pnAddr_PlcX != (pnAddr_Offset + pnAddrBase))
                            {
                                throw new VMLoadFileCheckErrorException();
                            }
                            //DiConfig.PlcX相关的PnAddr的主控值；

                            Array.Copy(buffer, diInfoStartIdx, dataByteMirror, 0, 2);
                            diInfoStartIdx += 2;
                            data_Import.SetPortFuncCode(pnAddr_PlcX, dataByteMirror);
                        }
                        else
                        {
                            //DiConfig.PlcX相关的不存在
                            diInfoStartIdx += 4;
                        }

                        //保留
                        diInfoStartIdx += 16;
                        // The reserved tail is read but neither checked nor imported.
                        Array.Copy(buffer, diInfoStartIdx, reservedBytes, 0, 96);
                        diInfoStartIdx += 96;
                    }

                    // A fixed 128-byte step, the same slot size the writer uses.
                    sign_dataIdx += 128; //定长数据偏移量
                }
            }
            else
            {
                // An enabled DI block must have type word 1; any other type is rejected.
                throw new VMLoadFileCheckErrorException();
            }



            // Returns the end of the block: 64 when DI is disabled, otherwise 96 + 128 * diCount.
            return sign_dataIdx;
        }//end of function
        /// <summary>
        /// Parses the DO block with the same rules as the DI parser, using the drive's DoConfig and
        /// the PLC-Y flag. Every stored address must match the drive description, and only the
        /// two-byte codes are imported.
        /// </summary>
        private static int Load_ParseFileBlock_DoConfigData(byte[] buffer, int dataIdx, int dataSize, DriveInfo drvInfo_Import, AxisInfo axisInfo_Import, PortConfigData data_Import)
        {
            // The expected DO values come from the drive and axis found in the DriveInfo block.
            DriveFeature drvFeature = drvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            ushort pnAddrBase = axisInfo_Import.PnAddrBase;
            int startIdx_dataIdx = dataIdx;
            int sign_dataIdx = dataIdx;
            uint blockType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (blockType != FileBlockType_DoConfigData)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 28;

            //DO信息
            int doCount = 0;
            DriveDOConfig doConfig = null;
            bool polarityEnabled = false;
            bool plcYEnabled = false;   // Do_PlcY
            // When DO is disabled, the expected count is 0 and both expected flags are false.
            bool doEnabled = drvFeature.IoCfg.DoEnabled;
            if (doEnabled)
            {
                doConfig = drvFeature.IoCfg.DoConfig;
                doCount = doConfig.DoCount;
                polarityEnabled = doConfig.DoPolarityEnabled;
                plcYEnabled = doConfig.PlcYEnabled; // Do_PlcY
            }

            //本Do通道是否使能
            int tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            bool tempBool = (tempInt == 1) ? true : false;
            if (doEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的类型；为1
            uint dataType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            //配置块的Do个数
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            // The stored count must equal the drive's DoCount, since slot i is checked against
            // GetDoInfo(i).
            if (doCount != tempInt)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的单个Do所占的字节数；为128
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (tempInt != 128)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //Do的极性是否使能；
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            tempBool = (tempInt == 1) ? true : false;
            if (polarityEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //PlcY是否使能；
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            tempBool = (tempInt == 1) ? true : false;
            if (plcYEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 8; //保留

            //本驱动器没有配置Do信息时，读文件结束
            if (!doEnabled)
            {
                // A disabled DO ends after 64 bytes without checking the type word or importing
                // any code.
                return sign_dataIdx;
            }

            //Do的极性配置信息
            if (dataType == 1)
            {
                // One two-byte array is reused for every code passed to SetPortFuncCode in this
                // block.
                ushort pnAddr_Offset = 0;
                byte[] dataByteMirror = new byte[2];

                //Do的极性配置信息
                if (polarityEnabled)
                {
                    pnAddr_Offset = BitConverter.ToUInt16(buffer, sign_dataIdx);
                    sign_dataIdx += 2;
                    // The sum is computed as int, so an offset that wrapped on save cannot match a
                    // 16-bit address.
                    if (pnAddr_Offset + pnAddrBase != doConfig.DoPolarityPnAddr)
                    {
                        throw new VMLoadFileCheckErrorException();
                    }

                    Array.Copy(buffer, sign_dataIdx, dataByteMirror, 0, 2);
                    sign_dataIdx += 2;
                    data_Import.SetPortFuncCode(doConfig.DoPolarityPnAddr, dataByteMirror);

                    sign_dataIdx += 28; //保留
                }
                else
                {
                    sign_dataIdx += 32; //保留
                }

                //配置块的单个Do配置
                //Do配置从Do1开始
                DriveDOInfo doInfo = null;
                ushort pnAddr_PlcY = 0;
                int doInfoStartIdx = 0;
                byte[] reservedBytes = new byte[96];
                // Slot i is read at block offset 96 + 128 * i. Null entries are skipped without
                // any check.
                for (int i = 0; i < doCount; i++)
                {
                    doInfoStartIdx = sign_dataIdx;
                    doInfo = doConfig.GetDoInfo(i);
                    if (doInfo != null)
                    {
                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                        //Func的PnAddr的主控值(低位在前，高位在后)；
                        doInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != doInfo.PFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, doInfoStartIdx, dataByteMirror, 0, 2);
                        doInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(doInfo.PFuncPnAddr, dataByteMirror);

                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        //Func的PnAddr的主控值；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                        doInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != doInfo.SFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, doInfoStartIdx, dataByteMirror, 0, 2);
                        doInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(doInfo.SFuncPnAddr, dataByteMirror);

                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        //Func的PnAddr的主控值；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                        doInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != doInfo.TFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, doInfoStartIdx, dataByteMirror, 0, 2);
                        doInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(doInfo.TFuncPnAddr, dataByteMirror);

                        // Do_PlcY相关
                        if (plcYEnabled)
                        {
                            //DoConfig.PlcY相关的PnAddr相对PnAddr_Base的偏移量；
                            pnAddr_Offset = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                            doInfoStartIdx += 2;

                            // The expected PLC-Y address for index i comes from the drive
                            // description.
                            pnAddr_PlcY = doConfig.GetPlcYPnAddr(i);
                            if (pnAddr_PlcY != (pnAddr_Offset + pnAddrBase))
                            {
                                throw new VMLoadFileCheckErrorException();
                            }
                            //DoConfig.PlcY相关的PnAddr的主控值；
                            Array.Copy(buffer, doInfoStartIdx, dataByteMirror, 0, 2);
                            doInfoStartIdx += 2;
                            data_Import.SetPortFuncCode(pnAddr_PlcY, dataByteMirror);
                        }
                        else
                        {
                            //DoConfig.PlcY相关的不存在
                            doInfoStartIdx += 4;
                        }

                        //预留
                        doInfoStartIdx += 16;
                        // The reserved tail is read past without any check.
                        Array.Copy(buffer, doInfoStartIdx, reservedBytes, 0, 96);
                        doInfoStartIdx += 96;
                    }

                    // Advances to the next slot by the fixed 128 bytes.
                    sign_dataIdx += 128; //定长数据偏移量
                }
            }
            else
            {
                // An enabled DO block must have type word 1.
                throw new VMLoadFileCheckErrorException();
            }

            return sign_dataIdx;
        }//end of function

        /// <summary>
        /// Parses the VDI block. It checks the enable flag, count, slot size and polarity flag
        /// against the drive's VdiConfig. In each slot it also compares the stored bit mask and bit
        /// offset with the drive's values. Only the polarity code and one function code per slot
        /// are imported.
        /// </summary>
        private static int Load_ParseFileBlock_VdiConfigData(byte[] buffer, int dataIdx, int dataSize, DriveInfo drvInfo_Import, AxisInfo axisInfo_Import, PortConfigData data_Import)
        {
            DriveFeature drvFeature = drvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            ushort pnAddrBase = axisInfo_Import.PnAddrBase;
            int startIdx_dataIdx = dataIdx;
            int sign_dataIdx = dataIdx;
            uint blockType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (blockType != FileBlockType_VdiConfigData)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 28;

            //DIConfiguration信息
            int diCount = 0;
            DriveDIConfig diConfig = null;
            bool polarityEnabled = false;
            // When VDI is disabled, the expected count is 0 and polarity is false.
            bool vdiEnabled = drvFeature.IoCfg.VdiEnabled;
            if (vdiEnabled)
            {
                diConfig = drvFeature.IoCfg.VdiConfig;
                diCount = diConfig.DiCount;
                polarityEnabled = diConfig.DiPolarityEnabled;
            }

            //本Vdi通道是否使能
            int tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            bool tempBool = (tempInt == 1) ? true : false;
            if (vdiEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的类型；为1
            uint dataType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            //配置块的Vdi个数
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (diCount != tempInt)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的单个Vdi所占的字节数；为128
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (tempInt != 128)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //Vdi的极性是否使能；
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            tempBool = (tempInt == 1) ? true : false;
            if (polarityEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            // Five 4-byte words plus 12 reserved bytes bring the block to 64, matching the VDI
            // writer.
            sign_dataIdx += 12; //保留

            //本驱动器没有配置Vdi信息时，读文件结束
            if (!vdiEnabled)
            {
                // A disabled VDI ends after 64 bytes without checking the type word.
                return sign_dataIdx;
            }

            //Vdi的极性配置信息
            if (dataType == 1)
            {
                // funcBitMask and funcBitOffset are read only to be compared; they are never
                // imported.
                ushort pnAddr_Offset = 0;
                ushort funcBitMask = 0;
                ushort funcBitOffset = 0;
                byte[] dataByteMirror = new byte[2];

                if (polarityEnabled)
                {
                    //极性句柄的PnAddr相对PnAddr_Base的偏移量                            
                    pnAddr_Offset = BitConverter.ToUInt16(buffer, sign_dataIdx);
                    sign_dataIdx += 2;
                    // The polarity offset is checked the same way as in the DI block.
                    if (pnAddr_Offset + pnAddrBase != diConfig.DiPolarityPnAddr)
                    {
                        throw new VMLoadFileCheckErrorException();
                    }

                    Array.Copy(buffer, sign_dataIdx, dataByteMirror, 0, 2);
                    sign_dataIdx += 2;
                    data_Import.SetPortFuncCode(diConfig.DiPolarityPnAddr, dataByteMirror);


                    sign_dataIdx += 28; //保留
                }
                else
                {
                    sign_dataIdx += 32; //保留
                }

                //配置块的单个Vdi配置
                //Vdi配置从Vdi1开始
                DriveDIInfo diInfo = null;
                int diInfoStartIdx = 0;
                byte[] reservedBytes = new byte[96];
                // A fixed 128-byte step per slot. Null entries from GetDiInfo are skipped.
                for (int i = 0; i < diCount; i++)
                {
                    diInfoStartIdx = sign_dataIdx;
                    diInfo = diConfig.GetDiInfo(i);
                    if (diInfo != null)
                    {
                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                        diInfoStartIdx += 2;
                        // The offset at slot byte 0 must point to the drive's function address.
                        if (pnAddr_Offset + pnAddrBase != diInfo.FuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func_BitMask
                        funcBitMask = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                        diInfoStartIdx += 2;
                        // The mask at slot byte 2 and the bit offset at byte 4 must equal the
                        // drive's own values exactly; otherwise the file belongs to a different
                        // bit layout.
                        if (funcBitMask != diInfo.FuncBitMask)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func_BitOffset
                        funcBitOffset = BitConverter.ToUInt16(buffer, diInfoStartIdx);
                        diInfoStartIdx += 2;
                        if (funcBitOffset != diInfo.FuncBitOffset)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func的PnAddr的主控值(低位在前，高位在后)；
                        Array.Copy(buffer, diInfoStartIdx, dataByteMirror, 0, 2);
                        diInfoStartIdx += 2;
                        // The code at slot byte 6 is imported for the function address.
                        data_Import.SetPortFuncCode(diInfo.FuncPnAddr, dataByteMirror);

                        // After the 8 used bytes, 24 bytes are skipped and 96 are read, reaching
                        // slot offset 128.
                        diInfoStartIdx += 24;
                        Array.Copy(buffer, diInfoStartIdx, reservedBytes, 0, 96);
                        diInfoStartIdx += 96;
                    }

                    // Moves to the next slot by the fixed 128 bytes.
                    sign_dataIdx += 128; //定长数据偏移量
                }
            }
            else
            {
                throw new VMLoadFileCheckErrorException();
            }

            return sign_dataIdx;
        }//end of function
        /// <summary>
        /// Parses the VDO block with the same checks as the VDI parser, against the drive's
        /// VdoConfig. Each slot's offset, mask and bit offset must match the drive description, and
        /// only the function code is imported.
        /// </summary>
        private static int Load_ParseFileBlock_VdoConfigData(byte[] buffer, int dataIdx, int dataSize, DriveInfo drvInfo_Import, AxisInfo axisInfo_Import, PortConfigData data_Import)
        {
            DriveFeature drvFeature = drvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            ushort pnAddrBase = axisInfo_Import.PnAddrBase;
            int startIdx_dataIdx = dataIdx;
            int sign_dataIdx = dataIdx;
            uint blockType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (blockType != FileBlockType_VdoConfigData)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 28;

            //DO信息
            int doCount = 0;
            DriveDOConfig doConfig = null;
            bool polarityEnabled = false;
            // When VDO is disabled, the expected count is 0 and polarity is false.
            bool vdoEnabled = drvFeature.IoCfg.VdoEnabled;
            if (vdoEnabled)
            {
                doConfig = drvFeature.IoCfg.VdoConfig;
                doCount = doConfig.DoCount;
                polarityEnabled = doConfig.DoPolarityEnabled;
            }

            //本Vdo通道是否使能
            int tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            bool tempBool = (tempInt == 1) ? true : false;
            if (vdoEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的类型；为1
            uint dataType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            //配置块的Vdo个数
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (doCount != tempInt)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的单个Vdo所占的字节数；为128
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (tempInt != 128)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //Vdo的极性是否使能；
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            tempBool = (tempInt == 1) ? true : false;
            if (polarityEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            // The settings area ends at block offset 64.
            sign_dataIdx += 12; //保留

            //本驱动器没有配置Vdo信息时，读文件结束
            if (!vdoEnabled)
            {
                return sign_dataIdx;
            }

            //Vdo的极性配置信息
            if (dataType == 1)
            {
                // The mask and bit offset variables are used only for comparison.
                ushort pnAddr_Offset = 0;
                ushort funcBitMask = 0;
                ushort funcBitOffset = 0;
                byte[] dataByteMirror = new byte[2];

                //Vdo的极性配置信息
                if (polarityEnabled)
                {
                    pnAddr_Offset = BitConverter.ToUInt16(buffer, sign_dataIdx);
                    sign_dataIdx += 2;
                    if (pnAddr_Offset + pnAddrBase != doConfig.DoPolarityPnAddr)
                    {
                        throw new VMLoadFileCheckErrorException();
                    }

                    Array.Copy(buffer, sign_dataIdx, dataByteMirror, 0, 2);
                    sign_dataIdx += 2;
                    data_Import.SetPortFuncCode(doConfig.DoPolarityPnAddr, dataByteMirror);

                    sign_dataIdx += 28; //保留
                }
                else
                {
                    sign_dataIdx += 32; //保留
                }

                //配置块的单个Vdo配置
                //Vdo配置从Vdo1开始
                DriveDOInfo doInfo = null;
                int doInfoStartIdx = 0;
                byte[] reservedBytes = new byte[96];
                for (int i = 0; i < doCount; i++)
                {
                    doInfoStartIdx = sign_dataIdx;
                    doInfo = doConfig.GetDoInfo(i);
                    if (doInfo != null)
                    {
                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                        doInfoStartIdx += 2;
                        // Slot byte 0 must give the drive's function address once the base is
                        // added back.
                        if (pnAddr_Offset + pnAddrBase != doInfo.FuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func_BitMask
                        funcBitMask = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                        doInfoStartIdx += 2;
                        // The mask and the bit offset must both equal the drive description.
                        if (funcBitMask != doInfo.FuncBitMask)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func_BitOffset
                        funcBitOffset = BitConverter.ToUInt16(buffer, doInfoStartIdx);
                        doInfoStartIdx += 2;
                        if (funcBitOffset != doInfo.FuncBitOffset)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func的PnAddr的主控值(低位在前，高位在后)；
                        Array.Copy(buffer, doInfoStartIdx, dataByteMirror, 0, 2);
                        doInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(doInfo.FuncPnAddr, dataByteMirror);

                        // Skips 24 bytes and reads 96, which ends at slot offset 128.
                        doInfoStartIdx += 24;
                        Array.Copy(buffer, doInfoStartIdx, reservedBytes, 0, 96);
                        doInfoStartIdx += 96;
                    }

                    // A fixed 128-byte step to the next slot.
                    sign_dataIdx += 128; //定长数据偏移量
                }
            }
            else
            {
                throw new VMLoadFileCheckErrorException();
            }

            return sign_dataIdx;
        }//end of function
        /// <summary>
        /// Parses the AI block. It checks the enable flag, count and slot size against the drive's
        /// AiConfig. Then, for each slot, it checks seven address offsets (AI function, P, S, T,
        /// filter, bias, dead zone) and imports their codes. There is no polarity or PLC flag; the
        /// 32 reserved bytes after the settings are skipped as the writer skipped them.
        /// </summary>
        private static int Load_ParseFileBlock_AiConfigData(byte[] buffer, int dataIdx, int dataSize, DriveInfo drvInfo_Import, AxisInfo axisInfo_Import, PortConfigData data_Import)
        {
            DriveFeature drvFeature = drvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            ushort pnAddrBase = axisInfo_Import.PnAddrBase;
            int startIdx_dataIdx = dataIdx;
            int sign_dataIdx = dataIdx;
            uint blockType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (blockType != FileBlockType_AiConfigData)
            {
                throw new VMLoadFileCheckErrorException();
            }
            sign_dataIdx += 28;

            //Ai信息
            int aiCount = 0;
            DriveAIConfig aiConfig = null;
            // When AI is disabled, the expected count is 0 and aiConfig stays null.
            bool aiEnabled = drvFeature.IoCfg.AiEnabled;
            if (aiEnabled)
            {
                aiConfig = drvFeature.IoCfg.AiConfig;
                aiCount = aiConfig.AiCount;
            }

            //本Ai通道是否使能
            int tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            bool tempBool = (tempInt == 1) ? true : false;
            if (aiEnabled != tempBool)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的类型；为1
            uint dataType = BitConverter.ToUInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            //配置块的Ai个数
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (aiCount != tempInt)
            {
                throw new VMLoadFileCheckErrorException();
            }
            //配置块的单个Ai所占的字节数；为128
            tempInt = BitConverter.ToInt32(buffer, sign_dataIdx);
            sign_dataIdx += 4;
            if (tempInt != 128)
            {
                throw new VMLoadFileCheckErrorException();
            }
            // Four words plus 16 reserved bytes bring the block to 64.
            sign_dataIdx += 16; //保留

            //本驱动器没有配置Ai信息时，读文件结束
            if (!aiEnabled)
            {
                // A disabled AI block ends after 64 bytes, the same point where the writer
                // stopped.
                return sign_dataIdx;
            }

            //有保留未使用，若要添加新功能，则从此段起添加，
            if (dataType == 1)
            {
                // For an enabled block, type word 1 is required; one two-byte array is reused for
                // all codes.
                ushort pnAddr_Offset = 0;
                byte[] dataByteMirror = new byte[2];
                byte[] reservedBytes = new byte[96];
                // The 32 reserved bytes put the first slot at block offset 96, as in the other I/O
                // blocks.
                sign_dataIdx += 32;


                //配置块的单个Ai配置
                //Ai配置从Ai1开始
                DriveAIInfo aiInfo = null;
                int aiInfoStartIdx = 0;
                // Slot i is read at block offset 96 + 128 * i. A null GetAiInfo skips the slot.
                for (int i = 0; i < aiCount; i++)
                {
                    aiInfoStartIdx = sign_dataIdx;
                    aiInfo = aiConfig.GetAiInfo(i);

                    if (aiInfo != null)
                    {
                        //Func的PnAddr相对PnAddr_Base的偏移量；
                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        // Each of the seven pairs is checked and then imported. A later mismatch
                        // leaves the earlier codes already set.
                        if (pnAddr_Offset + pnAddrBase != aiInfo.AiFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        //Func的PnAddr的主控值(低位在前，高位在后)；
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        // The remaining six pairs follow at slot offsets 4, 8, 12, 16, 20 and 24
                        // in the writer's order.
                        data_Import.SetPortFuncCode(aiInfo.AiFuncPnAddr, dataByteMirror);

                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != aiInfo.PFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(aiInfo.PFuncPnAddr, dataByteMirror);

                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != aiInfo.SFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(aiInfo.SFuncPnAddr, dataByteMirror);

                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != aiInfo.TFuncPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(aiInfo.TFuncPnAddr, dataByteMirror);

                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != aiInfo.AiFilterPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(aiInfo.AiFilterPnAddr, dataByteMirror);

                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != aiInfo.AiBiasPnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(aiInfo.AiBiasPnAddr, dataByteMirror);

                        pnAddr_Offset = BitConverter.ToUInt16(buffer, aiInfoStartIdx);
                        aiInfoStartIdx += 2;
                        if (pnAddr_Offset + pnAddrBase != aiInfo.AiDeadZonePnAddr)
                        {
                            throw new VMLoadFileCheckErrorException();
                        }
                        Array.Copy(buffer, aiInfoStartIdx, dataByteMirror, 0, 2);
                        aiInfoStartIdx += 2;
                        data_Import.SetPortFuncCode(aiInfo.AiDeadZonePnAddr, dataByteMirror);

                        // The pairs use 28 bytes. 4 reserved bytes and the 96 read next bring the
                        // slot to 128.
                        aiInfoStartIdx += 4;
                        Array.Copy(buffer, aiInfoStartIdx, reservedBytes, 0, 96);
                        aiInfoStartIdx += 96;
                    }
                    // Moves to the next slot by the fixed 128 bytes.
                    sign_dataIdx += 128; //定长数据偏移量
                }
            }
            else
            {
                // An enabled AI block must have type word 1.
                throw new VMLoadFileCheckErrorException();
            }

            // Returns the end of the block: 64 when AI is disabled, otherwise 96 + 128 * aiCount.
            return sign_dataIdx;
        }
        #endregion
    }
}
