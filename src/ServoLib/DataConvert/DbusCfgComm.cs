/*
 * Builds the DBUS node configuration written to a drive, together with the single command that
 * carries it. The master methods set bit 0 for the master itself, and bits 1 to 15 for slaves 0 to
 * 14 when the slave exists and is marked valid. The slave methods describe only the drive itself,
 * in bit 0. The three flag words are stored through BitConverter in machine byte order: ECam flags
 * at bytes 0–1, valid flags at 2–3 and basic flags at 4–5, six bytes in all, matching the command
 * length.
 */
using System;
using System.Text;
using ServoLib.Data;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.DataConvert
{
    public static class DbusCfgComm 
    {
        #region
        /// <summary>
        /// Example: with slaves 0 and 2 valid, bits 0, 1 and 3 are set, giving 0x000B. A null or
        /// invalid slave leaves its bit clear.
        /// </summary>
        public static UInt16 Master_GetDBUSAxisConfig(DbusConfigData sysCfgData)
        {
            UInt16 result = 0;
            UInt16 mask = 0x0001;

            result |= mask;
            mask <<= 1;

            int j = 0;
            DbusNodeInfo slaveData;
            for (int i = 1; i < 16; i++)
            {
                slaveData = sysCfgData.GetSlave(j++);
                if (null != slaveData)
                {
                    if (slaveData.Valid)
                    {
                        result |= mask;
                    }
                }
                mask <<= 1;
            }

            return result;
        }

        /// <summary>
        /// Writes the command into cmdList first. data must hold at least 6 bytes.
        /// </summary>
        public static void Master_GetDBUSCfg(DbusConfigData dbusCfgData, UInt32[] cmdList, Byte[] data)
        {
            Master_GetDBUSCfgCmd(cmdList);

            UInt16 allValidBitFlag = 0;
            UInt16 basicModelBitFlag = 0;
            UInt16 advModelBitFlag = 0;

            UInt16 mask = 0x0001;

            allValidBitFlag |= mask;
            mask <<= 1;

            int j = 0;
            DbusNodeInfo slaveData;
            for (int i = 1; i < 16; i++)
            {
                slaveData = dbusCfgData.GetSlave(j++);
                if (null != slaveData)
                {
                    if (slaveData.Valid)
                    {
                        allValidBitFlag |= mask;

                        // If the drive lookup finds nothing, the valid bit stays set but the basic
                        // and ECam bits stay clear. A drive can set both the basic bit and the
                        // ECam bit.
                        DriveInfo drvInfo = DriveInfoService.GetDriveInfo(slaveData.DriveInternalID);
                        if (null != drvInfo)
                        {
                            if (drvInfo.IsBasicDrive())
                            {
                                basicModelBitFlag |= mask;
                            }

                            if (drvInfo.IsEcamDrive())
                            {
                                advModelBitFlag |= mask;
                            }
                        }
                    }
                }
                mask <<= 1;
            }

            const int byteCnt = 2;
            Byte[] dataBytes = BitConverter.GetBytes(advModelBitFlag);
            Array.Copy(dataBytes, 0, data, 0, byteCnt);
            dataBytes = BitConverter.GetBytes(allValidBitFlag);
            Array.Copy(dataBytes, 0, data, byteCnt, byteCnt);
            dataBytes = BitConverter.GetBytes(basicModelBitFlag);
            Array.Copy(dataBytes, 0, data, byteCnt * 2, byteCnt);
        }

        public static UInt32 Master_GetDBUSCfgCmd(UInt32[] cmdList)
        {
            return GetDBUSCfgCmd(cmdList);
        }

        #endregion

        #region

        /// <summary>
        /// A slave reports only itself, in bit 0.
        /// </summary>
        public static UInt16 Slave_GetDBUSAxisConfig()
        {
            return 1;
        }

        /// <summary>
        /// The valid flag is fixed at 1 and the basic flag stays 0. Only the ECam bit depends on
        /// the drive of the node returned by GetMaster.
        /// </summary>
        public static void Slave_GetDBUSCfg(DbusConfigData sysCfgData, UInt32[] cmdList, Byte[] data)
        {
            Slave_GetDBUSCfgCmd(cmdList);

            UInt16 allValidBitFlag = 1;
            UInt16 basicModelBitFlag = 0;
            UInt16 ecamModelBitFlag = 0;

            DbusNodeInfo slaveData = sysCfgData.GetMaster();
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo(slaveData.DriveInternalID);
            if (null != drvInfo)
            {
                if (drvInfo.IsEcamDrive())
                {
                    ecamModelBitFlag |= 0x0001;
                }   
            }

            const int byteCnt = 2;
            Byte[] dataBytes = BitConverter.GetBytes(ecamModelBitFlag);
            Array.Copy(dataBytes, 0, data, 0, byteCnt);
            dataBytes = BitConverter.GetBytes(allValidBitFlag);
            Array.Copy(dataBytes, 0, data, byteCnt, byteCnt);
            dataBytes = BitConverter.GetBytes(basicModelBitFlag);
            Array.Copy(dataBytes, 0, data, byteCnt * 2, byteCnt);
        }

        public static UInt32 Slave_GetDBUSCfgCmd(UInt32[] cmdList)
        {
            return GetDBUSCfgCmd(cmdList);
        }

        #endregion

        #region

        /// <summary>
        /// Fills one command: first slot 0, start Pn 895, length 6 bytes, so it covers Pn 895 to
        /// 897 and holds the three flag words. Returns 1 as the command count.
        /// </summary>
        private static UInt32 GetDBUSCfgCmd(UInt32[] cmdList)
        {
            cmdList[0] = 0;
            cmdList[1] = 895;
            cmdList[2] = 0x6;

            return 1;
        }

        #endregion
    }
}
