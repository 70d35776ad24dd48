/*
 * Writes a list of strings to a text file, one per line in UTF-8, after copying any existing file
 * to a ".bak" beside it and deleting the original. Any failure along the way is reported as a
 * VMSaveDeviceInfoFileFailException carrying the underlying message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using IXRANEX.Exception;

namespace ServoLib.FileX
{
    #region -----< Device info 를 파일에 기록하는 클래스 >-----
    public static class DeviceInfoFile
    {
        public static void Save(string fileFullName, List<string> data)
        {
            // A null or empty list returns without creating, backing up or replacing anything on
            // disk.
            if (data == null || data.Count == 0)
                return;

            StreamWriter writer = null;
            try
            {
                string dir = Path.GetDirectoryName(fileFullName);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    Directory.CreateDirectory(dir);

                if (System.IO.File.Exists(fileFullName))
                {
                    // The copy runs before the delete so the previous content survives; an
                    // existing .bak is overwritten, so only one prior version is kept.
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    System.IO.File.Delete(fileFullName);
                }

                writer = new StreamWriter(fileFullName, false, Encoding.UTF8);
                int dataCount = data.Count;
                string strData = null;
                for (int i = 0; i < dataCount; i++)
                {
                    strData = data[i];
                    writer.WriteLine(strData);
                }
                writer.Close();
            }
            catch (System.Exception ex)
            {
                if (writer != null)
                    writer.Close();

                string errStr = ex.Message;
                // A VMException supplies its VMMessage text in place of Message.
                if (ex is VMException)
                    errStr = ((VMException)ex).VMMessage;
                throw new VMSaveDeviceInfoFileFailException(errStr);
            }
        }
    }
    #endregion -----< Device info 를 파일에 기록하는 클래스 >-----
}
