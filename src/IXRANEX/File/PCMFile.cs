/*
 * Saves and loads a PCMData parameter set as a binary file made of a 512-byte header and a body
 * with one 4-byte slot per parameter key. GenerateFileBuffer lays out the body in a buffer and
 * then has FileLegacy.GenerateHead fill in the header. ParseFileBuffer checks the header CRC,
 * magic word and version, decodes and checksums the body, then copies values back into the
 * PCMData. Save and Load wrap these two with directory creation, the same .bak backup and fallback
 * as FileHelper, and capture of any exception into a static message, returning false on failure.
 */
using System;
using System.IO;
using IXRANEX.PCMData;

namespace IXRANEX.File
{
    public static class PCMFile
    {
        // 文件头
        private const uint FileMagicWord = 0x21280619;
        /// <summary>
        /// Load rejects any file whose version field differs from this value. Files written with a
        /// different value therefore stop loading if it changes.
        /// </summary>
        private const uint FileVersion = 10000;
        /// <summary>
        /// Length of the header. The body, and every offset that GenerateFileBuffer writes, starts
        /// here.
        /// </summary>
        private const int FileBodyOffset = 512;
        private const uint FileDataType = 0;


        /// <summary>
        /// Holds the text of the last failure from Save or Load. A success does not reset it.
        /// </summary>
        private static string theExceptionMessage = "";
        public static string GetRecentExceptionMessage()
        {
            return theExceptionMessage;
        }

        // 写二进制数据到磁盘
        public static bool Save(string fileName, PCMData.PCMData data)
        {
            FileStream stream = null;
            BinaryWriter writer = null;

            try
            {
                // 确保路径存在
                string directory = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory)) Directory.CreateDirectory(directory);

                // 如果已有文件存在，则先备份，并删除可能存在的锁
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Copy(fileName, fileName + ".bak", true);
                    System.IO.File.Delete(fileName);
                }

                // 产生缓冲
                byte[] theBuffer = new byte[1024 * 1024];
                // The generated layout ends at byte 131,772 (traced in GenerateFileBuffer), well
                // inside the 1 MB buffer.
                int theLength = GenerateFileBuffer(theBuffer, data);

                // 写文件
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                writer = new BinaryWriter(stream);
                writer.Seek(0, SeekOrigin.Begin);
                writer.Write(theBuffer, 0, theLength);
                writer.Close();
                stream.Close();
                writer = null;
                stream = null;

                return true;
            }
            catch (System.Exception e)
            {
                if (writer != null) { writer.Close(); writer = null; }
                if (stream != null) { stream.Close(); stream = null; }

                theExceptionMessage = e.Message;
                Exception.VMException vme = e as Exception.VMException;
                if (vme != null) theExceptionMessage = vme.VMMessage;

                return false;
            }
        }

        // 从磁盘读二进制数据
        public static bool Load(string fileName, PCMData.PCMData data)
        {
            FileStream stream = null;
            BinaryReader reader = null;

            try
            {
                // 如果文件不存在则抛出异常，若原始文件不存在则尝试用备份文件
                string theFileToLoad = fileName;
                // Same fallback as FileHelper.Load: the .bak is tried when the main file is
                // missing.
                if (!System.IO.File.Exists(theFileToLoad)) theFileToLoad = fileName + ".bak";
                if (!System.IO.File.Exists(theFileToLoad)) throw new Exception.VMLoadFileLostException(fileName);

                // 产生缓冲
                byte[] theBuffer = new byte[1024 * 1024];
                FileInfo theFileInfo = new FileInfo(theFileToLoad);
                int theLength = (int)(theFileInfo.Length);
                // Files larger than the 1 MB buffer are rejected before anything is read.
                if (theFileInfo.Length > theBuffer.Length) throw new Exception.VMLoadFileOversizeException(fileName);

                // 读文件
                stream = new FileStream(theFileToLoad, FileMode.Open, FileAccess.Read, FileShare.None);
                reader = new BinaryReader(stream);
                // Parsing uses the byte count that Read actually returned, not the size reported
                // by FileInfo.
                theLength = reader.Read(theBuffer, 0, theLength);
                reader.Close();
                stream.Close();
                reader = null;
                stream = null;

                // 解析
                ParseFileBuffer(theFileToLoad, theBuffer, theLength, data);

                return true;
            }
            catch (System.Exception e)
            {
                if (reader != null) { reader.Close(); reader = null; }
                if (stream != null) { stream.Close(); stream = null; }

                theExceptionMessage = e.Message;
                Exception.VMException vme = e as Exception.VMException;
                if (vme != null) theExceptionMessage = vme.VMMessage;

                return false;
            }
        }

        // 产生文件缓冲
        public static int GenerateFileBuffer(byte[] buffer, PCMData.PCMData data)
        {
            // 预跳一个文件头长度
            int index = FileBodyOffset;
            // The first 64 body bytes are skipped; ParseFileBuffer reads them as object name and
            // object ID. The data ID then lands at offset 576.
            index += 32;
            index += 32;
            {
                uint dataId = data.GetID();
                FileLegacy.U32ToBytes(buffer, index, dataId); index += 4;
            }
            index += 60; // 保留数据块

            {
                // A count of 1 is stored at offset 640. ParseFileBuffer reads this value and
                // discards it.
                uint count = 1;
                FileLegacy.U32ToBytes(buffer, index, count); index += 4;
            }
            index += 28;

            uint startIndex = 0;
            FileLegacy.U32ToBytes(buffer, index, startIndex); index += 4;
            // Every key from 0 to 32766 gets a slot. The fixed fields end at 512 + 192 = 704, and
            // 32767 × 4 = 131,068 bytes of slots bring the returned index to 131,772.
            uint parameterCount = 32767;
            FileLegacy.U32ToBytes(buffer, index, parameterCount); index += 4;
            uint unitSize = 4;
            FileLegacy.U32ToBytes(buffer, index, unitSize); index += 4;
            index += 20;

            // 写据数据
            PCMParameter item = null;
            ushort key = (ushort)startIndex;
            int unitLength = (int)unitSize;
            for (int id = 0; id < parameterCount; id++)
            {
                item = data.GetParameter(key++);
                // Only the first 2 bytes of item.Buffer go into each 4-byte slot. Keys with no
                // parameter leave their slot as it already was in buffer, but the index still
                // advances.
                if (item != null) { Array.Copy(item.Buffer, 0, buffer, index, 2); }
                index += unitLength;
            }

            // GenerateHead receives the body's offset and final length, so it runs only after the
            // body is complete.
            FileLegacy.GenerateHead(
                buffer, FileBodyOffset, index - FileBodyOffset,
                FileMagicWord, FileVersion, FileDataType);
            return index;
        }

        // 解析文件缓冲
        public static void ParseFileBuffer(string fileName, byte[] buffer, int length, PCMData.PCMData data)
        {
            // 检查文件长度
            if (length < FileBodyOffset)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            // 检查文件头1
            uint index = 0;
            // The header CRC stored at offset 0 covers the remaining 508 header bytes, offsets 4
            // to 511.
            uint headCheckCode = FileLegacy.BytesToU32(buffer, index); index += 4;
            uint calcCheckCode = MathHelper.CRC32.Calculate(buffer, 4, 508);
            if (headCheckCode != calcCheckCode)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            // 检查文件头2
            uint checkMagicWord = FileLegacy.BytesToU32(buffer, index); index += 4;
            if (checkMagicWord != FileMagicWord)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            // 检查文件头3
            uint checkVersion = FileLegacy.BytesToU32(buffer, index); index += 4;
            if (checkVersion != FileVersion)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            // 读出编码
            byte coding = buffer[index + 6]; index += 8;
            // The coding byte came from offset 18 (index 12 plus 6), and index has moved on to 20.
            index += 32; // 数据源版本
            index += 4; // 保留
            // After the 36 bytes of skips, the checksum, table offset, table size and item count
            // sit at offsets 56, 60, 64 and 68.
            uint checkSum = FileLegacy.BytesToU32(buffer, index); index += 4;
            uint offsetTable = FileLegacy.BytesToU32(buffer, index); index += 4;
            uint sizeTable = FileLegacy.BytesToU32(buffer, index); index += 4;
            uint numTableItem = FileLegacy.BytesToU32(buffer, index); index += 4;
            // Body parsing starts at the table offset taken from the header, not at
            // FileBodyOffset.
            index = offsetTable;

            // 解码
            FileLegacy.Decode(buffer, offsetTable, sizeTable, coding);

            // 校验数据
            if (length < offsetTable + sizeTable)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            // 检查文件头4
            uint calcSum = MathHelper.CRC32.Calculate(buffer, (int)offsetTable, (int)sizeTable);
            // Decode has already run, so the body checksum is compared over the decoded bytes.
            if (checkSum != calcSum)
                throw new Exception.VMLoadFileCheckErrorException(fileName);

            // From here the layout matches GenerateFileBuffer field by field. The fields before
            // the table are skipped or read and discarded.
            index += 32; // 数据对象名称
            index += 32; // 数据对象ID
            FileLegacy.BytesToU32(buffer, index); index += 4; // 遥测类型
            index += 60; // 保留数据块

            FileLegacy.BytesToU32(buffer, index); index += 4;
            index += 28;

            // 读据数据表
            uint parameterStartIndex = FileLegacy.BytesToU32(buffer, index); index += 4;
            uint parameterCount = FileLegacy.BytesToU32(buffer, index); index += 4;
            uint unitLength = FileLegacy.BytesToU32(buffer, index); index += 4;
            index += 20;

            // 读取数据
            PCMParameter item = null;
            // Start key, slot count and slot width all come from the file. Each slot gives its
            // first 2 bytes to the matching parameter. Keys with no parameter are skipped, but
            // their slot is still stepped over.
            ushort key = (ushort)parameterStartIndex;
            for (int id = 0; id < parameterCount; id++)
            {
                item = data.GetParameter(key++);
                if (item != null) { Array.Copy(buffer, index, item.Buffer, 0, 2); }
                index += unitLength;
            }
        }
    }
}
