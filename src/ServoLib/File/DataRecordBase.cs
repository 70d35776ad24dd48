/*
 * Packs and parses the 32-byte record head used by the derived record classes. Only its first 4
 * bytes are used, holding info[0] in the machine's byte order, and the other 28 are skipped
 * untouched. Both methods return dataIndex plus 32.
 */
using System;
using System.Text;

namespace ServoLib.File
{
    /// <summary>
    /// 记录头的基类
    /// </summary>
    public class DataRecordBase
    {
        #region 记录头的打包和解包
        /// <summary>
        /// 生成记录头
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <param name="dataIndex"></param>
        /// <param name="info"></param>
        /// <returns>下一段数据的数据序号</returns>
        public int CreateRecordHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int ptr = 0;
            byte[] tempbuffer = BitConverter.GetBytes(info[ptr++]);
            Array.Copy(tempbuffer, 0, fileBuffer, dataIndex, tempbuffer.Length);
            dataIndex += 4;
            // Entries of info after the first are ignored, yet the head still occupies 32 bytes.
            dataIndex += (32 - 4);
            return dataIndex;
        }

        public int ParseRecordHead(byte[] fileBuffer, int dataIndex, uint[] info)
        {
            int ptr = 0;
            info[ptr++] = BitConverter.ToUInt32(fileBuffer, dataIndex);
            dataIndex += 4;
            dataIndex += (32 - 4);
            return dataIndex;
        }
        #endregion
    }
}
