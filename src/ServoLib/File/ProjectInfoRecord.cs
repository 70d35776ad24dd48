/*
 * Writes and reads the project-information record, head ID 2. Name, text, drive series and
 * internal model go as UTF-8 in fixed 32-byte slots, then PlcID in a fifth 32-byte slot, 160 bytes
 * in all. GenerateData and ParseData must walk the slots in the same order.
 */
namespace ServoLib.File
{
    using System;
    using System.Text;
    using ServoLib.Data;

    #region ProjectInfoRecord类定义

    public class ProjectInfoRecord : DataRecordBase
    {
        /// <summary>
        /// 填充Head区数据
        /// </summary>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            // IsProjectInfoRecord tests for the same ID 2, so the two must change together.
            uint[] recordParam = { 2 }; // 2为项目信息数据块ID
            return CreateRecordHead(fileBuffer, dataIndex, recordParam);
        }

        /// <summary>
        /// 是否为项目信息数据记录
        /// </summary>
        public bool IsProjectInfoRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] recordParam = new uint[1];
            ParseRecordHead(fileBuffer, dataIndex, recordParam);
            return (recordParam[0] == 2);
        }

        /// <summary>
        /// 填充数据区
        /// </summary>
        public int GenerateData(byte[] data, int dataIndex, DriveProjectProperty prjProperty)
        {
            int recordLen = 32;
            byte[] temp = Encoding.UTF8.GetBytes(prjProperty.Name);
            // Text longer than 32 bytes is cut to its first 32. Shorter text leaves the rest of
            // the slot as the buffer already held it, and the reader strips NUL characters from
            // the decoded slot.
            Array.Copy(temp, 0, data, dataIndex, temp.Length > recordLen ? recordLen : temp.Length);
            dataIndex += recordLen;

            temp = Encoding.UTF8.GetBytes(prjProperty.Text);
            Array.Copy(temp, 0, data, dataIndex, temp.Length > recordLen ? recordLen : temp.Length);
            dataIndex += recordLen;

            temp = Encoding.UTF8.GetBytes(prjProperty.DriveSeries);
            Array.Copy(temp, 0, data, dataIndex, temp.Length > recordLen ? recordLen : temp.Length);
            dataIndex += recordLen;

            temp = Encoding.UTF8.GetBytes(prjProperty.InternalModel);
            Array.Copy(temp, 0, data, dataIndex, temp.Length > recordLen ? recordLen : temp.Length);
            dataIndex += recordLen;

            // Only PlcID's converted bytes are copied, yet the index still moves a full 32 bytes,
            // so PlcID sits at the start of its slot.
            temp = BitConverter.GetBytes(prjProperty.PlcID);
            Array.Copy(temp, 0, data, dataIndex, temp.Length);
            dataIndex += recordLen;

            return dataIndex;
        }

        /// <summary>
        /// 解析记录数据
        /// </summary>
        public int ParseData(byte[] data, int dataIndex, DriveProjectProperty prjProperty)
        {
            int recordLen = 32;
            // Decodes all 32 bytes of the slot whatever they contain, then removes the NUL
            // padding.
            string str = Encoding.UTF8.GetString(data, dataIndex, recordLen);
            prjProperty.Name = this.UTF8_FormatString(str);
            dataIndex += recordLen;

            str = Encoding.UTF8.GetString(data, dataIndex, recordLen);
            prjProperty.Text = this.UTF8_FormatString(str);
            dataIndex += recordLen;

            str = Encoding.UTF8.GetString(data, dataIndex, recordLen);
            prjProperty.DriveSeries = this.UTF8_FormatString(str);
            dataIndex += recordLen;

            str = Encoding.UTF8.GetString(data, dataIndex, recordLen);
            prjProperty.InternalModel = this.UTF8_FormatString(str);
            dataIndex += recordLen;

            // Reads PlcID from the start of its slot and skips the rest of the 32 bytes.
            prjProperty.PlcID = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += recordLen;
            
            return dataIndex;
        }

        private string UTF8_FormatString(string text)
        {
            // Removes every NUL character, not only trailing ones, so a zero-padded slot holding
            // "Axis" yields "Axis".
            return text.Replace("\0", "");
        }
    }

    #endregion
}
