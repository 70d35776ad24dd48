/*
 * Reads and writes raw byte buffers on disk and builds an 8-byte timestamp used in file headers.
 * On save it keeps a .bak copy of the previous file, and on load it falls back to that copy when
 * the main file is missing. Save and Load catch every exception, record it in shared static state
 * and return false. Callers then read that state through HasException and
 * GetRecentExceptionMessage, so it reflects the most recent Save or Load by any caller.
 */
using System;
using System.IO;

namespace IXRANEX.File
{
    public static class FileHelper
    {
        public static bool HasException()
        {
            return hasException;
        }
        /// <summary>
        /// Returns the text of the last failure. A later success does not clear it, so check
        /// HasException before trusting it.
        /// </summary>
        public static string GetRecentExceptionMessage()
        {
            return theExceptionMessage;
        }

        // 以下是当前时间数据做文件头的文件标记
        public static byte[] CurrentTimeData()
        {
            // Packs local time into 8 bytes: the year as two bytes, low byte first, then month,
            // day, hour, minute and second. Only the low byte of the millisecond is kept, so 300
            // ms is stored as 44.
            byte[] buffer = new byte[8];
            DateTime dt = DateTime.Now;
            int index = 0;
            buffer[index++] = (byte)dt.Year;
            buffer[index++] = (byte)(dt.Year >> 8);
            buffer[index++] = (byte)dt.Month;
            buffer[index++] = (byte)dt.Day;
            buffer[index++] = (byte)dt.Hour;
            buffer[index++] = (byte)dt.Minute;
            buffer[index++] = (byte)dt.Second;
            buffer[index++] = (byte)dt.Millisecond;
            return buffer;
        }

        // 写二进制数据到磁盘
        public static bool Save(string fileName, byte[] fileBuffer, int fileLength)
        {
            // Reset at the start so an earlier failure does not show in this call's HasException.
            // The message field is left untouched.
            hasException = false;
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
                    // The old file is copied over any existing .bak and then deleted. If the write
                    // that follows fails, the .bak still holds the previous contents for Load to
                    // fall back on.
                    System.IO.File.Copy(fileName, fileName + ".bak", true);
                    System.IO.File.Delete(fileName);
                }

                // 创建新文件
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                writer = new BinaryWriter(stream);
                writer.Seek(0, SeekOrigin.Begin);
                // Only the first fileLength bytes of fileBuffer are written, so fileLength must
                // not exceed the buffer's length.
                writer.Write(fileBuffer, 0, fileLength);
                writer.Close();
                stream.Close();
                writer = null;
                stream = null;

                return true;
            }
            catch (System.Exception e)
            {
                hasException = true;

                if (writer != null) { writer.Close(); writer = null; }
                if (stream != null) { stream.Close(); stream = null; }

                theExceptionMessage = e.Message;
                // Exceptions derived from VMException carry their own text in VMMessage, which
                // replaces the framework message.
                Exception.VMException vme = e as Exception.VMException;
                if (vme != null) theExceptionMessage = vme.VMMessage;

                return false;
            }
        }

        // 从磁盘读二进制数据
        public static bool Load(string fileName, byte[] fileBuffer, ref int fileLength)
        {
            hasException = false;
            FileStream stream = null;
            BinaryReader reader = null;

            try
            {
                // 如果文件不存在则抛出异常，若原始文件不存在则尝试用备份文件
                string theFileToLoad = fileName;
                // A missing main file falls back to the .bak left by Save. The lost-file exception
                // still names the main file.
                if (!System.IO.File.Exists(theFileToLoad)) theFileToLoad = fileName + ".bak";
                if (!System.IO.File.Exists(theFileToLoad)) throw new Exception.VMLoadFileLostException(fileName);

                FileInfo fileInfo = new FileInfo(theFileToLoad);
                // A file longer than the caller's buffer is rejected before it is opened, so the
                // size of fileBuffer is the largest file that can be loaded.
                if (fileInfo.Length > fileBuffer.Length)
                    throw new Exception.VMLoadFileOversizeException(fileName);

                // 打开文件
                fileLength = (int)(fileInfo.Length);
                // fileLength now holds the file size. It goes back through ref to tell the caller
                // how many bytes of fileBuffer are meaningful.
                stream = new FileStream(theFileToLoad, FileMode.Open, FileAccess.Read, FileShare.None);
                reader = new BinaryReader(stream);
                reader.Read(fileBuffer, 0, fileLength);
                reader.Close();
                stream.Close();
                reader = null;
                stream = null;
                return true;
            }
            catch (System.Exception e)
            {
                hasException = true;

                if (reader != null) { reader.Close(); reader = null; }
                if (stream != null) { stream.Close(); stream = null; }

                theExceptionMessage = e.Message;
                Exception.VMException vme = e as Exception.VMException;
                if (vme != null) theExceptionMessage = vme.VMMessage;

                return false;
            }
        }

        private static bool hasException = false;
        private static string theExceptionMessage = "";
    }
}
