/*
 * Packs and unpacks a communication-settings record: a 32-byte head holding record type 3, then
 * five 32-byte slots for device number, physical port type, protocol type, serial port name and
 * baud rate. GenerateHead and GenerateData are called in that order on the same buffer, each
 * returning the index where the next block starts. ParseData reads the slots back in the same
 * order once the head has been consumed, and the head handling comes from DataRecordBase.
 */
using ServoLib.DataX;
using PortComm.Serial;
using System.Text;
using System;

namespace ServoLib.File
{
    public class CommParamsRecord : DataRecordBase
    {
        #region 通讯参数的打包
        /// <summary>
        /// 生成记录头
        /// </summary>
        /// <param name="fileBuffer">文件缓冲区</param>
        /// <param name="dataIndex">数据序号</param>
        /// <returns></returns>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            // Only this first element is written by CreateRecordHead, which advances dataIndex by
            // 32, e.g. 0 becomes 32.
            uint[] recordHead = new uint[] { 3 };
            return CreateRecordHead(fileBuffer, dataIndex, recordHead);
        }

        public bool IsCommParamsRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] recordType = new uint[1];
            ParseRecordHead(fileBuffer, dataIndex, recordType);
            return recordType[0] == 3;
        }

        /// <summary>
        /// 生成通讯参数记录
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dataIndex">数据序号</param>
        /// <param name="commParams">参数类</param>
        /// <returns></returns>
        public int GenerateData(byte[] data, int dataIndex, CommSettings commParams)
        {
            // Every field takes a full 32-byte slot whatever its size, so the body is always 160
            // bytes and dataIndex moves by 160, e.g. 32 to 192; slot bytes not written keep
            // whatever the buffer already held.
            int length = 32;
            byte[] buffer = BitConverter.GetBytes(commParams.DeviceSn);
            Array.Copy(buffer, 0, data, dataIndex, buffer.Length);
            dataIndex += length;

            buffer = BitConverter.GetBytes(commParams.PhyPortType);
            Array.Copy(buffer, 0, data, dataIndex, buffer.Length);
            dataIndex += length;

            buffer = BitConverter.GetBytes(commParams.ProtocolType);
            Array.Copy(buffer, 0, data, dataIndex, buffer.Length);
            dataIndex += length;

            SerialCommSettings comm = commParams.GetSerialCommSettings();

            // The UTF-8 bytes are cut at 32, so a longer name is stored truncated; a shorter one
            // relies on the rest of the slot being zero so ParseData can trim it.
            byte[] buf = System.Text.Encoding.UTF8.GetBytes(comm.PortName);
            Array.Copy(buf, 0, data, dataIndex, buf.Length > length ? length : buf.Length);
            dataIndex += length;

            buf = System.Text.Encoding.UTF8.GetBytes(comm.Baudrate);
            Array.Copy(buf, 0, data, dataIndex, buf.Length > length ? length : buf.Length);
            dataIndex += length;
            return dataIndex;
        }
        #endregion

        #region 通讯参数的解包
        /// <summary>
        /// 解析通讯参数的记录数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dataIndex">数据序号</param>
        /// <param name="commParams"></param>
        /// <returns>下一段数据的数据序号</returns>
        public int ParseData(byte[] data, int dataIndex, CommSettings commParams)
        {
            int length = 32;
            commParams.DeviceSn = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += length;
            commParams.PhyPortType = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += length;
            commParams.ProtocolType = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += length;

            SerialCommSettings comm = commParams.GetSerialCommSettings();

            // The whole 32-byte slot is decoded; trailing zero bytes become NUL characters that
            // UTF8_FormatString removes, so "COM3" padded with 28 zeros reads back as "COM3".
            string buf = System.Text.Encoding.UTF8.GetString(data, dataIndex, length);
            comm.PortName = UTF8_FormatString(buf);
            dataIndex += length;

            buf = System.Text.Encoding.UTF8.GetString(data, dataIndex, length);
            comm.Baudrate = UTF8_FormatString(buf);
            dataIndex += length;

            return dataIndex;
        }

        private string UTF8_FormatString(string text)
        {
            return text.Replace("\0", "");
        }
        #endregion
    }
}
