/*
 * Persists a drive catalog held by a DriveInfoManager to a directory and rebuilds it from there.
 * Save writes two kinds of file for each drive ID that has a non-null DriveInfo: one encrypted
 * binary parameter file, and five line-based text files (units, plus names and notes in two
 * language variants). It then writes one fixed-size encrypted index file describing the drives.
 * Load runs in reverse: the index is read first and adds DriveInfo objects to the manager, and
 * only then are each drive's files read into its PnInfoMgr. Both binary formats start with a CRC32
 * at offset 0, an ID string at 16 and a 4-byte version at 48. All binary encryption, decryption
 * and buffer prefill go through one shared static Cryptor.
 */
using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.Exception;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace IXRANEX.DriveInfoLoader
{
    public static class DriveInfoFileHelper
    {
        /// <summary>
        /// One instance shared by every static method. The static constructor creates it, so it
        /// exists before any Save or Load call runs.
        /// </summary>
        private static Cryptor theCryptor = null;

        /// <summary>
        /// Matches a text-file header line: "Pn" followed by one or more digits and nothing else,
        /// e.g. "Pn0005". Any line of exactly that shape, even inside an entry's text, starts a new
        /// entry when loading.
        /// </summary>
        private const string PnAddressRegxPattern = "^Pn[0-9]+$";
        /// <summary>
        /// These ID strings are written at offset 16 of their binary file and compared on load.
        /// Each must fit the 32 bytes reserved before the version field.
        /// </summary>
        private const string theIndexFileID = "#ZENTATO_DRIVE_INFO_INDEX_FILE#"; 
        private const string theDriveInfoFileID = "#ZENTATO_DRIVE_INFO_FILE#";
        /// <summary>
        /// Written at offset 48 of both binary files. CheckFileVersion demands an exact 4-byte
        /// match, so a file with any other version fails to load.
        /// </summary>
        private static byte[] theFileVersion = new byte[] { 1, 0, 0, 2 };

        /// <summary>
        /// Block type codes stored in a parameter file's block table. SavePnInfoFile writes
        /// fileBlockType_PnInfo, and LoadPnInfo rejects any block with a different type.
        /// </summary>
        private const int fileBlockType_PnInfo = 10;
        private const int fileBlockType_PnNameInfo = 20;
        private const int fileBlockType_PnNoteInfo = 30;
        
        static DriveInfoFileHelper()
        {
            theCryptor = new Cryptor();
        }

        /// <summary>
        /// The index is "ii.vidx". Per-drive names use the drive's decimal internal ID: ID 7 gives
        /// "7.vmsi", "7_0.vmu", "7_1.vm_chs", "7_2.vm_chs", "7_1.vm_eng" and "7_2.vm_eng".
        /// </summary>
        public static string GetIndexFileName(string filePath)
        {
            return Path.Combine(filePath, "ii.vidx");
        }

        public static string GetPnInfoFileName(string filePath, string fileName)
        {
            return Path.Combine(filePath, fileName + ".vmsi");
        }

        public static string GetPnUnitFileName(string filePath, string fileName)
        {
            return Path.Combine(filePath, fileName + "_0.vmu");
        }

        public static string GetPnNameFileNameCHS(string filePath, string fileName)
        {
            return Path.Combine(filePath, fileName + "_1.vm_chs");
        }

        public static string GetPnNoteFileNameCHS(string filePath, string fileName)
        {
            return Path.Combine(filePath, fileName + "_2.vm_chs");
        }

        public static string GetPnNameFileNameENG(string filePath, string fileName)
        {
            return Path.Combine(filePath, fileName + "_1.vm_eng");
        }

        public static string GetPnNoteFileNameENG(string filePath, string fileName)
        {
            return Path.Combine(filePath, fileName + "_2.vm_eng");
        }

        public static void Save(string filePath, DriveInfoManager driveInfoMgr)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }

                string fileName = "";
                DriveInfo driveInfo = null;
                uint[] allDriveIDs = driveInfoMgr.GetDriveInternalIDs();
                // i caches the ID count while j walks the IDs. The decimal ID string becomes the
                // base file name, which Load rebuilds the same way.
                for (int i = allDriveIDs.Length, j = 0; j < i; j++)
                {
                    driveInfo = driveInfoMgr.GetDriveInfo(allDriveIDs[j]);
                    if (driveInfo == null)
                    {
                        continue;
                    }
                    fileName = allDriveIDs[j].ToString();
                    SavePnInfoFile(filePath, fileName, driveInfo.PnInfoMgr);
                }

                // The index is written after all parameter files. An exception while writing any
                // drive's files therefore leaves the previous index file in place.
                SaveIndexInfoFile(filePath, driveInfoMgr);
            }
            catch (System.Exception ex)
            {
                // Any failure is rethrown as VMSaveServoInfoFileException. For a VMException the
                // VMMessage text is used instead of Message.
                string message = ex.Message;
                if (ex is VMException)
                {
                    VMException vex = ex as VMException;

                    if (vex != null)
                    {
                        message = vex.VMMessage;
                    }
                }

                throw new VMSaveServoInfoFileException(message);
            }
        }

        /// <summary>
        /// Index layout in a 131072-byte (512 * 256) buffer: CRC32 at 0, ID at 16, version at 48,
        /// int32 drive count at 64, then 256-byte drive records from offset 128. That leaves room
        /// for 511 records, since (131072 - 128) / 256 = 511.5.
        /// </summary>
        private static void SaveIndexInfoFile(string filePath, DriveInfoManager driveInfoMgr)
        {
            uint theFileSize = 512 * 256;
            int theIndex = 0;
            byte[] data = new byte[theFileSize];

            // The whole buffer is passed to the Cryptor before any field is written. Bytes never
            // overwritten (bytes 4 to 15, reserved gaps, space after the last record) keep
            // whatever this call left there, and the checksum covers them too.
            theCryptor.GetRadomNumber(data);

            // Offsets advance by fixed slot sizes, not by the bytes actually copied: 16 for the
            // ID, +32 gives the version at 48, +16 gives the count at 64, +64 gives the first
            // record at 128.
            theIndex += 16;
            byte[] array = Encoding.UTF8.GetBytes(theIndexFileID);
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 32;
            array = theFileVersion;
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 16;
            uint[] allDriveIDs = driveInfoMgr.GetDriveInternalIDs();
            int count = allDriveIDs.Length;
            array = BitConverter.GetBytes(count);
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 64;
            DriveInfo dInfo = null;
            byte[] arrayTemp = null;

            for(int i = 0; i < count; i++)
            {
                dInfo = driveInfoMgr.GetDriveInfo(allDriveIDs[i]);

                // Each record is 256 bytes: InternalID 4, then InternalModel, DrvSeries,
                // VisibleModel and BusType at 32 each, FirmwareVersion 8, six 2-byte values read
                // back as UInt16, and 8 + 96 reserved bytes.
                array = BitConverter.GetBytes(dInfo.InternalID);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 4;

                // Each text slot is zeroed, then filled with ASCII bytes truncated to the slot
                // length. A 40-character model keeps its first 32 bytes; a 10-character one leaves
                // 22 zero bytes that the loader trims. Encoding.ASCII turns non-ASCII characters
                // into '?'.
                arrayTemp = Encoding.ASCII.GetBytes(dInfo.InternalModel);
                Array.Clear(data, theIndex, 32);

                if (arrayTemp.Length <= 32)
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, arrayTemp.Length);
                }
                else
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, 32);
                }
                theIndex += 32;

                arrayTemp = Encoding.ASCII.GetBytes(dInfo.DrvSeries);
                Array.Clear(data, theIndex, 32);
                if (arrayTemp.Length <= 32)
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, arrayTemp.Length);
                }
                else
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, 32);
                }
                theIndex += 32;

                arrayTemp = Encoding.ASCII.GetBytes(dInfo.VisibleModel);
                Array.Clear(data, theIndex, 32);
                if (arrayTemp.Length <= 32)
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, arrayTemp.Length);
                }
                else
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, 32);
                }
                theIndex += 32;

                arrayTemp = Encoding.ASCII.GetBytes(dInfo.BusType);
                Array.Clear(data, theIndex, 32);
                if (arrayTemp.Length <= 32)
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, arrayTemp.Length);
                }
                else
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, 32);
                }
                theIndex += 32;

                // The firmware version gets an 8-byte slot with the same zero-and-truncate rule.
                arrayTemp = Encoding.ASCII.GetBytes(dInfo.FirmwareVersion);
                Array.Clear(data, theIndex, 8);
                if (arrayTemp.Length <= 8)
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, arrayTemp.Length);
                }
                else
                {
                    Array.Copy(arrayTemp, 0, data, theIndex, 8);
                }
                theIndex += 8;

                array = BitConverter.GetBytes(dInfo.D8078);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 2;

                array = BitConverter.GetBytes(dInfo.Pn1327);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 2;

                array = BitConverter.GetBytes(dInfo.Pn1330);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 2;

                array = BitConverter.GetBytes(dInfo.Pn1333);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 2;

                array = BitConverter.GetBytes(dInfo.Pn1334);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 2;

                array = BitConverter.GetBytes(dInfo.Pn1335);
                Array.Copy(array, 0, data, theIndex, array.Length);
                theIndex += 2;

                // Skips the two reserved areas so the record stride stays 256 bytes.
                // LoadIndexInfoFile skips the same amounts.
                theIndex += 8;

                theIndex += 96;
            }

            // The checksum covers byte 16 to the end, so it must be computed after every field is
            // placed. It is stored in the first 4 bytes, which lie outside its own range.
            array = BitConverter.GetBytes(IXRANEX.MathHelper.CRC32.Calculate(data, 16, theFileSize - 16));
            Array.Copy(array, 0, data, 0, array.Length);

            byte[] dataEncrypt = new byte[theFileSize];
            // The entire buffer is encrypted into an equal-size array and written. FileMode.Create
            // replaces any existing index.
            theCryptor.EncryptFileBlock(data, 0, data.Length, dataEncrypt, 0);

            BinaryWriter br = new BinaryWriter(new FileStream(GetIndexFileName(filePath), FileMode.Create, FileAccess.Write, FileShare.None));
            br.Write(dataEncrypt, 0, dataEncrypt.Length);
            br.Close();
        }

        /// <summary>
        /// Parameter file layout: header as in the index, then 960 reserved bytes from 64. At 1024
        /// come the block count, an int holding 16, and 8 reserved bytes. A 16-byte table entry per
        /// block (type, offset, size, 4 reserved) follows, then block data. With one block the
        /// table sits at 1040 and the block at 1056. A null address list returns before anything,
        /// including the text files, is written.
        /// </summary>
        private static void SavePnInfoFile(string filePath, string fileName, PnInfoManager pnInfoMgr)
        {
            ushort[] allPnAddrS = pnInfoMgr.GetPnAddressList();
            if (allPnAddrS == null)
            {
                return;
            }

            int pnCount = allPnAddrS.Length;
            int theIndex = 0;
            // An 8 MiB working buffer; only the first theFileSize bytes are encrypted. With
            // records starting at 1184, it holds up to 65526 records of 128 bytes.
            byte[] data = new byte[8 * 1024 * 1024];

            theCryptor.GetRadomNumber(data);

            theIndex += 16;
            byte[] array = Encoding.UTF8.GetBytes(theDriveInfoFileID);
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 32;
            array = theFileVersion;
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 16;
            theIndex += 8 * 120;

            int fileBlockCount = 1;
            array = BitConverter.GetBytes(fileBlockCount);
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 4;
            array = BitConverter.GetBytes(16);
            Array.Copy(array, 0, data, theIndex, array.Length);

            theIndex += 4;
            theIndex += 8;

            // dataIndex stays on the table entry while theIndex moves to the block start. The
            // offset stored there is absolute (1056), and LoadPnInfo uses it as is.
            int dataIndex = theIndex;
            theIndex += 16 * fileBlockCount;
            array = BitConverter.GetBytes(fileBlockType_PnInfo);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(theIndex);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            int tsIndex = 0;
            // The block begins with an int32 count inside a 128-byte header. One 128-byte record
            // follows per address in list order, including addresses whose GetPnInfo is null.
            array = BitConverter.GetBytes(pnCount);
            Array.Copy(array, 0, data, theIndex, array.Length);
            theIndex += 128;
            tsIndex += 128;

            PnInfo pnInfo = null;
            for (int i = 0; i < pnCount; i++)
            {
                pnInfo = pnInfoMgr.GetPnInfo(allPnAddrS[i]);
                SavePnInfo(data, theIndex, pnInfo);

                theIndex += 128;
                tsIndex += 128;
            }

            // The size field is filled in only after the loop, once the size is known. tsIndex is
            // 128 for the header plus 128 per record, so 3 addresses give 512.
            array = BitConverter.GetBytes(tsIndex);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            dataIndex += 4;

            // Rounds the file length up to a multiple of 16. With one block, 1056 + 128 + 128·n is
            // already aligned (n = 3 gives 1568 = 98·16), so this adds padding only if the layout
            // changes.
            if (theIndex % 16 != 0)
            {
                theIndex += 16 - (theIndex % 16);
            }

            int theFileSize = theIndex;

            array = BitConverter.GetBytes(IXRANEX.MathHelper.CRC32.Calculate(data, 16, (uint)(theFileSize - 16)));
            Array.Copy(array, 0, data, 0, array.Length);

            byte[] dataEncrypt = new byte[theFileSize];

            // The file receives the byte count EncryptFileBlock returns, not theFileSize.
            int count = theCryptor.EncryptFileBlock(data, 0, theFileSize, dataEncrypt, 0);

            BinaryWriter bw = new BinaryWriter(new FileStream(GetPnInfoFileName(filePath, fileName), FileMode.Create, FileAccess.Write, FileShare.None));
            bw.Write(dataEncrypt, 0, count);
            bw.Close();

            // The five text files follow the binary file. LoadPnInfoFile reads them in the same
            // order and throws if any one is missing.
            SavePnTextInfoToFile(GetPnUnitFileName(filePath, fileName), pnInfoMgr.ThePnUnitInfo);
            SavePnTextInfoToFile(GetPnNameFileNameCHS(filePath, fileName), pnInfoMgr.ThePnNameInfoCHS);
            SavePnTextInfoToFile(GetPnNoteFileNameCHS(filePath, fileName), pnInfoMgr.ThePnNoteInfoCHS);
            SavePnTextInfoToFile(GetPnNameFileNameENG(filePath, fileName), pnInfoMgr.ThePnNameInfoENG);
            SavePnTextInfoToFile(GetPnNoteFileNameENG(filePath, fileName), pnInfoMgr.ThePnNoteInfoENG);
        }

        /// <summary>
        /// Fills one 128-byte record slot. The valid flag, Group, Enable, EnableBatchDownload,
        /// Address, Name, Note and DataType take 4-byte slots. DefaultValue, MinValue and MaxValue
        /// take 8-byte slots. EffectiveTime, P, S and T take 4-byte slots, so 72 bytes are used. A
        /// bool from BitConverter is one byte, so the rest of its slot keeps the prefill. These
        /// offsets must stay in step with LoadPnInfo(PnInfo, byte[], int).
        /// </summary>
        private static void SavePnInfo(byte[] data, int dataIndex, PnInfo pnInfo)
        {
            byte[] array = null;
            // For a missing entry only a false flag is written. The loader reads the flag and
            // skips the slot.
            if (pnInfo == null)
            {
                array = BitConverter.GetBytes((bool)false);
                Array.Copy(array, 0, data, dataIndex, array.Length);
                return;
            }

            array = BitConverter.GetBytes((bool)true);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.Group);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.Enable);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.EnableBatchDownload);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.Address);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.Name);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.Note);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.DataType);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            // The value arrays are copied at their own length into 8-byte slots. The reader copies
            // as many bytes as the target PnInfo's arrays hold.
            array = pnInfo.DefaultValue;
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 8;
            array = pnInfo.MinValue;
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 8;
            array = pnInfo.MaxValue;
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 8;
            array = BitConverter.GetBytes(pnInfo.EffectiveTime);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.P);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.S);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
            array = BitConverter.GetBytes(pnInfo.T);
            Array.Copy(array, 0, data, dataIndex, array.Length);

            dataIndex += 4;
        }

        /// <summary>
        /// Each address produces three lines: a header of "Pn" plus the address zero-padded to at
        /// least 4 digits (5 → "Pn0005", 12345 → "Pn12345"), the text, and an empty line.
        /// FileMode.Create replaces any existing file, and StreamWriter uses its default UTF-8
        /// encoding.
        /// </summary>
        private static void SavePnTextInfoToFile(string fileName, PnTextInfo pnTextInfo)
        {
            StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None));

            uint[] allPnAddress = pnTextInfo.GetPnAddressList();
            int pnCount = allPnAddress.Length;
            string arrayStr = "";
            string pnInfoStr = "";
            for (int i = 0; i < pnCount; i++)
            {
                arrayStr = "Pn" + allPnAddress[i].ToString().PadLeft(4, '0');
                sw.WriteLine(arrayStr);

                pnInfoStr = pnTextInfo.Get(allPnAddress[i]);
                sw.WriteLine(pnInfoStr);

                sw.WriteLine();
            }

            sw.Close();
        }

        /// <summary>
        /// The directory must exist, contain at least one file and contain the index; otherwise
        /// VMServoInfoFileLostException is raised and wrapped below. The index is loaded first
        /// because it fills driveInfoMgr. The ID list is then taken from the manager, so drives it
        /// already held before the call are also looked up on disk.
        /// </summary>
        public static void Load(string filePath, DriveInfoManager driveInfoMgr)
        {
            try
            {
                if (!Directory.Exists(filePath))
                {
                    throw new VMServoInfoFileLostException();
                }

                DirectoryInfo dInfo = new DirectoryInfo(filePath);
                FileInfo[] fileList = dInfo.GetFiles();
                if (fileList == null)
                {
                    throw new VMServoInfoFileLostException();
                }
                if(fileList.Length == 0)
                {
                    throw new VMServoInfoFileLostException();
                }

                string theIndexFileName = GetIndexFileName(filePath);
                if (!System.IO.File.Exists(theIndexFileName))
                {
                    throw new VMServoInfoFileLostException();
                }

                LoadIndexInfoFile(theIndexFileName, driveInfoMgr);

                uint[] allDriveIDs = driveInfoMgr.GetDriveInternalIDs();
                if (allDriveIDs == null)
                {
                    throw new VMLoadServoInfoFileCheckException();
                }

                string fileName = "";
                DriveInfo driveInfo = null;
                for (int i = allDriveIDs.Length, j = 0; j < i; j++)
                {
                    driveInfo = driveInfoMgr.GetDriveInfo(allDriveIDs[j]);
                    if (driveInfo == null)
                    {
                        continue;
                    }
                    fileName = allDriveIDs[j].ToString();
                    LoadPnInfoFile(filePath, fileName, driveInfo.PnInfoMgr);
                }
            }
            catch (System.Exception ex)
            {
                // Wraps failures the same way as Save, but as VMLoadServoInfoFileException.
                string message = ex.Message;
                if (ex is VMException)
                {
                    VMException vex = ex as VMException;

                    if (vex != null)
                    {
                        message = vex.VMMessage;
                    }
                }

                throw new VMLoadServoInfoFileException(message);
            }
        }

        /// <summary>
        /// The file must be at least 131072 bytes, and only that many bytes are read. Loading
        /// decrypts, verifies the CRC32 over bytes 16 onward, the ID and the version, then reads
        /// count records of 256 bytes from offset 128. Each record becomes a new DriveInfo passed
        /// to AddDriverInfo.
        /// </summary>
        public static void LoadIndexInfoFile(string fileName, DriveInfoManager driveInfoMgr)
        {
            int theFileSize = 512 * 256;
            int theIndex = 0;
            byte[] dataEncrypt = new byte[theFileSize];

            FileInfo tempFInfo = new FileInfo(fileName);
            if (tempFInfo.Length < theFileSize)
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None));
            br.Read(dataEncrypt, 0, theFileSize);
            br.Close();

            byte[] data = new byte[theFileSize];
            theCryptor.DecryptFileBlock(dataEncrypt, 0, theFileSize, data, 0);

            uint crc32Value = BitConverter.ToUInt32(data, 0);
            uint crc32Value2 = IXRANEX.MathHelper.CRC32.Calculate(data, 16, (uint)(theFileSize - 16));

            if (crc32Value != crc32Value2)
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            theIndex += 16;
            // The ID is compared over its character count, decoded as ASCII although it was saved
            // as UTF-8. For an ASCII-only ID both give the same bytes.
            byte[] array = new byte[theIndexFileID.Length];
            Array.Copy(data, theIndex, array, 0, array.Length);
            theIndex += 32;
            if (!Encoding.ASCII.GetString(array, 0, array.Length).Equals(theIndexFileID))
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            byte[] fileVersion = new byte[4];
            Array.Copy(data, theIndex, fileVersion, 0, fileVersion.Length);
            
            theIndex += 16;
            if (!CheckFileVersion(fileVersion, theFileVersion))
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            int count = BitConverter.ToInt32(data, theIndex);
            theIndex += 64;

            string tempStr = "";
            DriveInfo dInfo = null;
            for (int i = 0; i < count; i++)
            {
                dInfo = new DriveInfo();

                dInfo.InternalID = BitConverter.ToUInt32(data, theIndex);
                theIndex += 4;

                tempStr = Encoding.ASCII.GetString(data, theIndex, 32);
                // Trim('\0') strips the zero padding written by the save side.
                dInfo.InternalModel = tempStr.Trim(new char[]{'\0'});
                theIndex += 32;

                tempStr = Encoding.ASCII.GetString(data, theIndex, 32);
                dInfo.DrvSeries = tempStr.Trim(new char[] { '\0' });
                theIndex += 32;

                tempStr = Encoding.ASCII.GetString(data, theIndex, 32);
                dInfo.VisibleModel = tempStr.Trim(new char[] { '\0' });
                theIndex += 32;

                tempStr = Encoding.ASCII.GetString(data, theIndex, 32);
                dInfo.BusType = tempStr.Trim(new char[] { '\0' });
                theIndex += 32;

                tempStr = Encoding.ASCII.GetString(data, theIndex, 8);
                dInfo.FirmwareVersion = tempStr.Trim(new char[] { '\0' });
                theIndex += 8;

                dInfo.D8078 = BitConverter.ToUInt16(data, theIndex);
                theIndex += 2;

                dInfo.Pn1327 = BitConverter.ToUInt16(data, theIndex);
                theIndex += 2;

                dInfo.Pn1330 = BitConverter.ToUInt16(data, theIndex);
                theIndex += 2;

                dInfo.Pn1333 = BitConverter.ToUInt16(data, theIndex);
                theIndex += 2;

                dInfo.Pn1334 = BitConverter.ToUInt16(data, theIndex);
                theIndex += 2;

                dInfo.Pn1335 = BitConverter.ToUInt16(data, theIndex);
                theIndex += 2;

                // Skips the reserved 8 + 96 bytes so the stride matches SaveIndexInfoFile's 256.
                theIndex += 8;

                theIndex += 96;

                driveInfoMgr.AddDriverInfo(dInfo);
            }
        }

        /// <summary>
        /// Returns true only when both arrays are non-null, of equal length and equal byte for
        /// byte. For example, {1,0,0,2} against {1,0,0,1} fails at index 3.
        /// </summary>
        public static bool CheckFileVersion(byte[] fileVersionA, byte[] fileVersionB)
        {
            if (fileVersionA == null || fileVersionB == null)
            {
                return false;
            }
            if (fileVersionA.Length != fileVersionB.Length)
            {
                return false;
            }

            bool same = true;
            for (int i = 0; i < fileVersionA.Length; i++)
            {
                if (fileVersionA[i] != fileVersionB[i])
                {
                    same = false;
                    break;
                }
            }

            return same;
        }

        /// <summary>
        /// A missing .vmsi file raises VMServoInfoFileLostException. The whole file is read into a
        /// 2 MiB buffer, so it must not exceed 2,097,152 bytes, which in the single-block layout
        /// means 16374 records. Only the bytes actually read are decrypted and checked.
        /// </summary>
        private static void LoadPnInfoFile(string filePath, string fileName, PnInfoManager pnInfoMgr)
        {
            string pnInfoFileName = GetPnInfoFileName(filePath, fileName);
            if (!System.IO.File.Exists(pnInfoFileName))
            {
                throw new VMServoInfoFileLostException();
            }

            byte[] dataEncrypted = new byte[2 * 1024 * 1024];

            BinaryReader br = new BinaryReader(new FileStream(pnInfoFileName, FileMode.Open, FileAccess.Read, FileShare.None));

            FileInfo file = new FileInfo(pnInfoFileName);
            int count = br.Read(dataEncrypted, 0, (int)file.Length);

            br.Close();

            byte[] data = new byte[count];
            theCryptor.DecryptFileBlock(dataEncrypted, 0, count, data, 0);

            int theIndex = 0;
            uint crc32Value = BitConverter.ToUInt32(data, 0);
            theIndex += 16;

            // The checksum runs from byte 16 to the end of what was read, so it includes the
            // alignment padding the save side checksummed.
            uint crc32Value2 = IXRANEX.MathHelper.CRC32.Calculate(data, (uint)theIndex, (uint)(count - theIndex));
            if (crc32Value != crc32Value2)
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            byte[] array = new byte[theDriveInfoFileID.Length];
            Array.Copy(data, theIndex, array, 0, array.Length);
            theIndex += 32;
            if (!Encoding.UTF8.GetString(array, 0, array.Length).Equals(theDriveInfoFileID))
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            byte[] fileVersion = new byte[4];
            Array.Copy(data, theIndex, fileVersion, 0, fileVersion.Length);

            theIndex += 16;
            if (!CheckFileVersion(fileVersion, theFileVersion))
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            // Skips the 960 reserved header bytes to reach the block count at 1024.
            theIndex += 8 * 120;

            int fileBlockCount = BitConverter.ToInt32(data, theIndex);
            theIndex += 4;

            int fileBlockIndex = BitConverter.ToInt32(data, theIndex);
            theIndex += 4;

            theIndex += 8;

            // fileBlock stores three ints per block (type, offset, size); the fourth int of each
            // 16-byte entry is skipped. The whole table is read before any block is loaded.
            int[] fileBlock = new int[fileBlockCount * 3];
            for (int i = 0; i < fileBlockCount; i++)
            {
                fileBlock[i * 3] = BitConverter.ToInt32(data, theIndex);
                theIndex += 4;

                fileBlock[i * 3 + 1] = BitConverter.ToInt32(data, theIndex);
                theIndex += 4;

                fileBlock[i * 3 + 2] = BitConverter.ToInt32(data, theIndex);
                theIndex += 4;

                theIndex += 4;
            }

            for (int i = 0; i < fileBlockCount; i++)
            {
                LoadPnInfo(pnInfoMgr, data, fileBlock[i * 3], fileBlock[i * 3 + 1], fileBlock[i * 3 + 2]);
            }

            // Text files load in the same order Save writes them, and a missing one throws
            // VMLoadServoInfoFileCheckException.
            string pnFileName = GetPnUnitFileName(filePath, fileName);
            LoadPnTextInfoFile(pnInfoMgr.ThePnUnitInfo, pnFileName);

            pnFileName = GetPnNameFileNameCHS(filePath, fileName);
            LoadPnTextInfoFile(pnInfoMgr.ThePnNameInfoCHS, pnFileName);

            pnFileName = GetPnNoteFileNameCHS(filePath, fileName);
            LoadPnTextInfoFile(pnInfoMgr.ThePnNoteInfoCHS, pnFileName);

            pnFileName = GetPnNameFileNameENG(filePath, fileName);
            LoadPnTextInfoFile(pnInfoMgr.ThePnNameInfoENG, pnFileName);

            pnFileName = GetPnNoteFileNameENG(filePath, fileName);
            LoadPnTextInfoFile(pnInfoMgr.ThePnNoteInfoENG, pnFileName);
        }

        /// <summary>
        /// Throws for any block type other than fileBlockType_PnInfo. Reads the count at the block
        /// offset, then walks records from offset + 128 in 128-byte steps. Records with a false
        /// flag are not added, but the stride still advances past them.
        /// </summary>
        private static void LoadPnInfo(PnInfoManager pnInfoMgr, byte[] data, int fileBlockType, int dataIndex, int fileBlockSize)
        {
            if (fileBlockType != fileBlockType_PnInfo)
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            int pnCount = BitConverter.ToInt32(data, dataIndex);
            dataIndex += 128;

            PnInfo pnInfo = null;
            for (int i = 0; i < pnCount; i++)
            {
                pnInfo = new PnInfo();

                if (LoadPnInfo(pnInfo, data, dataIndex))
                {
                    pnInfoMgr.AddPnInfo(pnInfo);
                }

                dataIndex += 128;
            }
        }

        /// <summary>
        /// The flag is read from the slot's first byte. The remaining fields use the same offsets
        /// as SavePnInfo, and Address is read as UInt16 from its 4-byte slot. The value arrays are
        /// filled in place, so their existing length decides how many bytes are taken.
        /// </summary>
        private static bool LoadPnInfo(PnInfo pnInfo, byte[] data, int dataIndex)
        {
            bool bValid = BitConverter.ToBoolean(data, dataIndex);
            dataIndex += 4;
            if (!bValid)
            {
                return false;
            }

            pnInfo.Group = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;
            pnInfo.Enable = BitConverter.ToBoolean(data, dataIndex);
            dataIndex += 4;
            pnInfo.EnableBatchDownload = BitConverter.ToBoolean(data, dataIndex);
            dataIndex += 4;
            pnInfo.Address = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 4; 
            pnInfo.Name = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;
            pnInfo.Note = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;
            pnInfo.DataType = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;
            Array.Copy(data, dataIndex, pnInfo.DefaultValue, 0, pnInfo.DefaultValue.Length);
            dataIndex += 8;
            Array.Copy(data, dataIndex, pnInfo.MinValue, 0, pnInfo.MinValue.Length);
            dataIndex += 8;
            Array.Copy(data, dataIndex, pnInfo.MaxValue, 0, pnInfo.MaxValue.Length);
            dataIndex += 8;
            pnInfo.EffectiveTime = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;
            pnInfo.P = BitConverter.ToBoolean(data, dataIndex);
            dataIndex += 4;
            pnInfo.S = BitConverter.ToBoolean(data, dataIndex);
            dataIndex += 4;
            pnInfo.T = BitConverter.ToBoolean(data, dataIndex);
            dataIndex += 4;

            return true;
        }

        private static void LoadPnTextInfoFile(PnTextInfo pnTextInfo, string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                throw new VMLoadServoInfoFileCheckException();
            }

            StreamReader sr = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None));

            string lineContent = "";
            string pnAddress = "";
            string infoContent = "";

            // Skips every line before the first header, leaving that header in lineContent.
            while (!sr.EndOfStream)
            {
                lineContent = sr.ReadLine();
                if (Regex.IsMatch(lineContent, PnAddressRegxPattern) && lineContent.Length > 2)
                {
                    break;
                }
            }

            // Each pass takes the address digits from the current header ("Pn0005" → "0005"). The
            // inner loop then collects the following lines, each prefixed with "\n", until the
            // next header, which stays in lineContent for the next pass.
            while (!sr.EndOfStream)
            {
                if (Regex.IsMatch(lineContent, PnAddressRegxPattern) && lineContent.Length > 2)
                {
                    pnAddress = lineContent.Substring(2, lineContent.Length - 2);
                }

                while (!sr.EndOfStream)
                {
                    lineContent = sr.ReadLine();
                    if (!Regex.IsMatch(lineContent, PnAddressRegxPattern))
                    {
                        infoContent += "\n" + lineContent;
                    }
                    else
                    {
                        // Trim drops the leading "\n" and the blank separator line, so "\nrpm\n"
                        // becomes "rpm". Newlines inside a multi-line text are kept.
                        infoContent = infoContent.Trim();
                        LoadPnTextInfo(pnTextInfo, pnAddress, infoContent);

                        pnAddress = "";
                        infoContent = "";

                        break;
                    }
                }
            }

            // Stores the last entry, which has no following header. If the final header was
            // reached at end of stream, pnAddress was reset to "" and this call adds nothing.
            if (sr.EndOfStream)
            {
                infoContent = infoContent.Trim();
                LoadPnTextInfo(pnTextInfo, pnAddress, infoContent);
            }

            sr.Close();
        }

        /// <summary>
        /// Skips entries whose address does not parse as a uint or whose text is empty. So an entry
        /// saved with empty text is not restored, while "0005" parses to 5.
        /// </summary>
        private static void LoadPnTextInfo(PnTextInfo pnTextInfo, string addrString, string text)
        {
            uint address = 0;
            if (!uint.TryParse(addrString, out address))
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            pnTextInfo.Add(address, text);
        }
    }
}
