/*
 * Writes and reads one binary record holding a bus configuration. The record starts with a head
 * whose single parameter is 5, then a 32-byte header, then one fixed-size slot per node (the
 * master first, then each slave). When the header flag is 0x1234, one fixed-size UTF-16 alias
 * block per node follows, in the same order. GenerateHead and IsDbusConfigDataRecord build and
 * recognise the head through the base class. GenerateData and ParseData lay out or walk the body
 * and hand each node slot to GenerateDbusNodeConfigData or ParseDbusNodeConfigData. The write side
 * fixes slot and alias sizes at 32 and 128 bytes, while the read side takes both sizes from the
 * header it finds.
 */
using System;
using System.Text;

namespace ServoLib.File
{
    #region DbusConfigRecord
    /// <summary>
    /// Dbus配置的记录，非驱动器本身的索引号。
    /// </summary>
    public class DbusConfigRecord : DataRecordBase
    {
        /// <summary>
        /// Writes the record head with the single head parameter 5 and returns what
        /// CreateRecordHead returns; IsDbusConfigDataRecord checks for the same value.
        /// </summary>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            uint[] lengthOfHeadParameters = { 5 };
            return CreateRecordHead(fileBuffer, dataIndex, lengthOfHeadParameters);
        }

        /// <summary>
        /// Parses one head parameter at dataIndex and accepts the record only if it equals 5, the
        /// value GenerateHead writes.
        /// </summary>
        public bool IsDbusConfigDataRecord(byte[] fileBuffer, int dataIndex)
        {
            uint[] parameters = new uint[1];
            ParseRecordHead(fileBuffer, dataIndex, parameters);

            int recordIndex = 0;
            if (parameters[recordIndex] != 5)
                return false;

            return true;
        }

        /// <summary>
        /// Writes the body at dataIndex and returns the index just past it. The header holds the
        /// node count (slaves plus one, 4 bytes), the slot size (4), the flag (2) and the alias
        /// size (2), then skips 20 bytes; the node slots and alias blocks follow. Example:
        /// MaxSlaveCount 3 gives a count of 4 and 32 + 4×32 + 4×128 = 672 bytes, which the buffer
        /// must already have room for.
        /// </summary>
        public int GenerateData(byte[] data, int dataIndex, ServoLib.Data.DbusConfigData dbusCfgData)
        {
            uint slaveCount = (uint)dbusCfgData.MaxSlaveCount;
            // Slot size written to the header; the node fields fill 26 bytes of it, and the index
            // always advances by the full slot.
            int nodeLength = 32;

            byte[] lengthBytes = BitConverter.GetBytes(slaveCount + 1);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 4;

            lengthBytes = BitConverter.GetBytes(nodeLength);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 4;

            // ParseData reads the alias blocks only when this flag equals 0x1234.
            UInt16 strFlag = 0x1234;
            lengthBytes = BitConverter.GetBytes(strFlag);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            // A 128-byte block holds up to 64 UTF-16 code units.
            UInt16 strLength = 128;    //单位: 字节
            lengthBytes = BitConverter.GetBytes(strLength);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            // These 20 header bytes are not written, so they keep whatever the buffer already
            // held; ParseData skips the same 20.
            dataIndex += 20;

            ServoLib.Data.DbusNodeInfo dbusNodeInfo = dbusCfgData.GetMaster();
            GenerateDbusNodeConfigData(data, dataIndex, dbusNodeInfo);
            dataIndex += nodeLength;

            // A slave for which GetSlave returns null still takes a slot, so later slots keep
            // their positions and the count in the header stays consistent.
            for (int iNode = 0; iNode < slaveCount; iNode++)
            {
                dbusNodeInfo = dbusCfgData.GetSlave(iNode);
                if (dbusNodeInfo != null)
                {
                    GenerateDbusNodeConfigData(data, dataIndex, dbusNodeInfo);
                }
                dataIndex += nodeLength;
            }

            dbusNodeInfo = dbusCfgData.GetMaster();
            // A null or empty alias writes nothing, leaving the block as the buffer held it;
            // ParseData strips NUL characters, so a zeroed block reads back as an empty string.
            if (!string.IsNullOrEmpty(dbusNodeInfo.AxisAlias))
            {
                byte[] nameBytes = Encoding.Unicode.GetBytes(dbusNodeInfo.AxisAlias);
                Array.Copy(nameBytes, 0, data, dataIndex, nameBytes.Length);
            }

            dataIndex += strLength;

            for (int iNode = 0; iNode < slaveCount; iNode++)
            {
                dbusNodeInfo = dbusCfgData.GetSlave(iNode);
                if (dbusNodeInfo != null)
                {
                    if (!string.IsNullOrEmpty(dbusNodeInfo.AxisAlias))
                    {
                        byte[] nameBytes = Encoding.Unicode.GetBytes(dbusNodeInfo.AxisAlias);
                        Array.Copy(nameBytes, 0, data, dataIndex, nameBytes.Length);
                    }
                }
                dataIndex += strLength;
            }

            return dataIndex;
        }

        /// <summary>
        /// Writes one node's fields in this order: valid flag as 1 or 0 (2 bytes), DbusSn (4),
        /// PlcID (4), four DriveInfoPn values (2 each), DriveType (4) and DriveInternalID (4). That
        /// is 26 bytes in all, in the byte order BitConverter uses on this machine. It returns
        /// nothing; the caller moves on by the slot size.
        /// </summary>
        public void GenerateDbusNodeConfigData(byte[] data, int dataIndex, ServoLib.Data.DbusNodeInfo dbusNodeInfo)
        {
            byte[] lengthBytes = BitConverter.GetBytes(dbusNodeInfo.Valid ? (UInt16)1 : (UInt16)0);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DbusSn);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 4;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.PlcID);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 4;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DriveInfoPn[0]);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DriveInfoPn[1]);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DriveInfoPn[2]);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DriveInfoPn[3]);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 2;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DriveType);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 4;

            lengthBytes = BitConverter.GetBytes(dbusNodeInfo.DriveInternalID);
            Array.Copy(lengthBytes, 0, data, dataIndex, lengthBytes.Length);
            dataIndex += 4;
        }

        /// <summary>
        /// 从文件缓冲区中读取Dbus配置记录的数据内容，并写入数据对象中。
        /// 返回解析完Dbus配置记录的数据内容后的数组索引位置。
        /// </summary>
        /// <param name="fileVersion">文件版本</param>
        /// <param name="data">源数据缓冲区</param>
        /// <param name="dataIndex">解析数据的起始索引位置</param>
        /// <param name="dbusCfgData">Dbus配置的数据对象</param>
        /// <returns>解析完Dbus配置记录的数据内容后的数组索引位置</returns>
        public int ParseData(string fileVersion, 
                        byte[] data, int dataIndex, 
                        ServoLib.Data.DbusConfigData dbusCfgData)
        {
            // A count of 0 is rejected because the master slot always exists and slaveCount is the
            // count minus one; the unsigned subtraction would otherwise wrap to 4294967295.
            uint nodeCount = BitConverter.ToUInt32(data, dataIndex);
            if (nodeCount == 0)
                throw new ArgumentOutOfRangeException("data");
            uint slaveCount = nodeCount - 1;
            dataIndex += 4;

            // The slot size comes from the file, not the constant 32, so slots are stepped by
            // whatever size the writer recorded.
            int nodeLength = (int)BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;

            UInt16 strFlag = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            UInt16 strLength = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            dataIndex += 20;

            // Both checks multiply in long so that a large count or size cannot overflow. Together
            // they ensure every slot, and with the flag every alias block, lies inside the buffer
            // before any field is read. Example: with the header at index 0, a count of 4 and slot
            // size 32 need 160 bytes, and alias blocks of 128 raise that to 672.
            if (nodeLength <= 0 || (long)dataIndex + (long)nodeCount * (long)nodeLength > data.Length)
                throw new ArgumentOutOfRangeException("data");

            if (strFlag == 0x1234 &&
                (long)dataIndex + (long)nodeCount * (long)nodeLength + (long)nodeCount * (long)strLength > data.Length)
                throw new ArgumentOutOfRangeException("data");

            ServoLib.Data.DbusNodeInfo dbusNodeInfo = dbusCfgData.GetMaster();
            ParseDbusNodeConfigData(fileVersion, data, dataIndex, dbusNodeInfo);
            dataIndex += nodeLength;

            // A null slave skips parsing but still advances the index, matching the layout
            // GenerateData writes.
            for (int iNode = 0; iNode < slaveCount; iNode++)
            {
                dbusNodeInfo = dbusCfgData.GetSlave(iNode);
                if (dbusNodeInfo != null)
                {
                    ParseDbusNodeConfigData(fileVersion, data, dataIndex, dbusNodeInfo);
                }
                dataIndex += nodeLength;
            }

            string axisAlias = "";
            // Without the 0x1234 flag the aliases are left untouched, and the returned index stops
            // after the last node slot.
            if (strFlag == 0x1234)
            {
                dbusNodeInfo = dbusCfgData.GetMaster();
                // Decodes strLength bytes as UTF-16 and strips the NUL padding, so a 128-byte
                // block holding a 5-character alias yields just those 5 characters.
                axisAlias = System.Text.Encoding.Unicode.GetString(data, dataIndex, strLength);
                dbusNodeInfo.AxisAlias = UTF8_FormatString(axisAlias);
                dataIndex += strLength;

                for (int iNode = 0; iNode < slaveCount; iNode++)
                {
                    dbusNodeInfo = dbusCfgData.GetSlave(iNode);
                    if (dbusNodeInfo != null)
                    {
                        axisAlias = System.Text.Encoding.Unicode.GetString(data, dataIndex, strLength);
                        dbusNodeInfo.AxisAlias = UTF8_FormatString(axisAlias);
                    }
                    dataIndex += strLength;
                }
            }

            return dataIndex;
        }

        /// <summary>
        /// Fills dbusNodeInfo from one slot, reading fields in the order GenerateDbusNodeConfigData
        /// writes them; Valid is true only when the stored value is exactly 1.
        /// </summary>
        public void ParseDbusNodeConfigData(string fileVersion, byte[] data, int dataIndex, ServoLib.Data.DbusNodeInfo dbusNodeInfo)
        {
            dbusNodeInfo.Valid = BitConverter.ToUInt16(data, dataIndex) == 1 ? true : false;
            dataIndex += 2;

            dbusNodeInfo.DbusSn = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;

            dbusNodeInfo.PlcID = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;

            dbusNodeInfo.DriveInfoPn[0] = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            dbusNodeInfo.DriveInfoPn[1] = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            dbusNodeInfo.DriveInfoPn[2] = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            dbusNodeInfo.DriveInfoPn[3] = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            float fileVersionValue = 0;
            // An empty or unparsable version leaves 0, which takes the oldest path below. The text
            // is compared as a number, so "1.10" counts as 1.1, below 1.6.
            float.TryParse(fileVersion, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fileVersionValue);

            // DriveType is read only for version 1.6 or later and DriveInternalID only from 2.0.
            // The index advances past both fields either way, so the slot layout stays fixed.
            if (fileVersionValue >= 1.6f)
            {
                dbusNodeInfo.DriveType = BitConverter.ToUInt32(data, dataIndex);
            }
            dataIndex += 4;

            if (fileVersionValue >= 2.0f)
            {
                dbusNodeInfo.DriveInternalID = BitConverter.ToUInt32(data, dataIndex);
            }
            dataIndex += 4;

            IXRANEX.ProductInfo.Drive.DriveInfo info;
            // The drive catalogue is searched by the key the file version provides: DriveInfoPn[0]
            // below 1.6, DriveType truncated to 16 bits below 2.0, otherwise DriveInternalID.
            if (fileVersionValue < 1.6f)
            {
                info = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoByPn1327(dbusNodeInfo.DriveInfoPn[0]);
            }
            else if (fileVersionValue < 2.0f)
            {
                info = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoByType((UInt16)dbusNodeInfo.DriveType);
            }
            else
            {
                info = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(dbusNodeInfo.DriveInternalID);
            }

            // On a match, the catalogue values replace those read from the file, including PlcID
            // and the DriveInfoPn entries, with entries 1 and 2 set to 0; with no match, the
            // file's values stay.
            if (info != null)
            {
                dbusNodeInfo.DriveInternalID = info.InternalID;
                dbusNodeInfo.DriveInternalModel = info.InternalModel;
                dbusNodeInfo.PlcID = (uint)info.PlcID;
                dbusNodeInfo.DriveID = info.GetDriveID();
                dbusNodeInfo.DriveType = info.GetDriveType();
                dbusNodeInfo.DriveInfoPn[0] = info.Pn1327;
                dbusNodeInfo.DriveInfoPn[1] = 0;
                dbusNodeInfo.DriveInfoPn[2] = 0;
                dbusNodeInfo.DriveInfoPn[3] = info.Pn1330;
            }
        }

        /// <summary>
        /// Removes every NUL character, not only trailing ones.
        /// </summary>
        private string UTF8_FormatString(string text)
        {
            return text.Replace("\0", "");
        }
    }
    #endregion DbusConfigRecord

}
