/*
 * Builds the command lists that move axis position sheets between device parameter numbers (Pn)
 * and a byte buffer, in one version for a master axis and one for a slave axis. Each command takes
 * three entries of cmd_list: entry index*3+1 holds the starting Pn and entry index*3+2 the length
 * in bytes (two bytes per Pn). Every method returns how many commands it wrote. The download
 * methods first have AxesPosSheet.DataToComm lay the sheets out in a 32 KB scratch buffer, then
 * copy the parts to be sent into data, in the same order and with the same lengths as their
 * commands. The upload methods only list commands that cover the whole areas.
 */
using System;
using ServoLib.Data;
using IXRANEX.ProductInfo;

namespace ServoLib.DataConvert
{
    public static class AxesPosSheetComm 
    {
        public static uint Master_MCSheet_Download(MCSheetsData srcData, byte[] data, UInt32[] cmd_list)
        {
            Byte[] axesPosSheetData = new Byte[32 * 1024];

            AxesPosSheet.DataToComm(srcData, axesPosSheetData);

            UInt32 cmdIndex = 0;

            // 坐标有效表
            cmd_list[cmdIndex * 3 + 1] = AxesValidPn;
            // Length 2 bytes, because the validity table is the single Pn 898.
            cmd_list[cmdIndex * 3 + 2] = 2;
            cmdIndex++;

            // 坐标参数表
            UInt32 srcOffset = 0;
            UInt32 desOffset = 0;

            // The validity word is the first two bytes of the scratch buffer, and it goes to the
            // first two bytes of data to match the first command.
            Array.Copy(axesPosSheetData, srcOffset, data, desOffset, 2);
            desOffset += 2;

            #region 坐标参数表

            // The parameter table is sent in full 64-Pn commands: 256 / 64 gives 4 commands of 128
            // bytes each, at Pn 1600, 1664, 1728 and 1792. 256 divides evenly, so this version
            // needs no remainder command.
            uint thisCmdLen = MaxPn*2;
            UInt32 thisAddr = AxesParamPn;
            UInt32 thisPtCnt = AxesParamPnCnt / MaxPn;

            for (UInt32 i = 0; i < thisPtCnt; i++)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = thisCmdLen;
                cmdIndex++;

                thisAddr += MaxPn;
            }

            // 已偏移 4
            srcOffset = 4;
            // Bytes 2 and 3 of the scratch buffer are not sent. The parameter table starts at byte
            // 4 and is 512 bytes long, and it lands at data offset 2, which brings desOffset to
            // 514.
            Array.Copy(axesPosSheetData, srcOffset, data, desOffset, AxesParamPnCnt * 2);
            desOffset += AxesParamPnCnt*2;

            #endregion

            #region 坐标指令表

            thisAddr = AxesInsPn;

            // 已偏移 4 + AxesParamPnCnt * 2;
            srcOffset = 4 + AxesParamPnCnt * 2;

            // Each instruction row is 32 bytes, which is 16 Pn. This matches the insCnt * 16 in
            // GetAxisInsDownloadCmdList.
            const uint axeInsLength = 32;
            UInt32 axeMaxInsCnt = (UInt32)srcData.GetMaxInsCnt();
            // Every sheet owns a fixed slot of maxInsCnt rows, both in the scratch buffer and in
            // the Pn space, whatever its valid row count.
            UInt32 MCSheetMaxInsLength = axeInsLength * axeMaxInsCnt;

            uint sheetInsLength = 0;
            UInt32 validInsCnt = 0;

            int sheetCnt = srcData.GetSheetsCnt();
            // Only each sheet's valid rows get commands and are copied, packed one after another
            // in data. The source offset and the Pn address still advance by the full slot, so a
            // null sheet or unused rows leave later sheets at their fixed positions. For example,
            // 5 valid rows give 80 Pn: one 128-byte command plus one 32-byte command, and 160
            // bytes are copied.
            for (int i = 0; i < sheetCnt; i++)
            {
                MCSheetData sheetData = srcData.GetSheet(i);
                if (null != sheetData)
                {
                    validInsCnt = (UInt32)sheetData.ValidRowCnt();
                    cmdIndex = GetAxisInsDownloadCmdList(cmd_list, cmdIndex, thisAddr, validInsCnt);

                    sheetInsLength = validInsCnt * axeInsLength;

                    Array.Copy(axesPosSheetData, srcOffset, data, desOffset, sheetInsLength);
                    desOffset += sheetInsLength;
                }

                srcOffset += MCSheetMaxInsLength;
                thisAddr += 16 * axeMaxInsCnt;
            }

            #endregion

            // The count is 5 (one validity command and four parameter commands) plus the
            // instruction commands of every non-null sheet.
            return cmdIndex;
        }

        /// <summary>
        /// Lists reads of the validity word, the check word at Pn 899, all 256 parameter Pn and all
        /// 6144 instruction Pn, valid rows or not. That makes 1 + 1 + 4 + 96 = 102 commands, so
        /// cmd_list needs at least 306 entries.
        /// </summary>
        public static uint Master_MCSheet_Upload(uint[] cmd_list)
        {
            UInt32 cmdIndex = 0;

            // 坐标有效表
            cmd_list[cmdIndex * 3 + 1] = AxesValidPn;
            cmd_list[cmdIndex * 3 + 2] = 2;
            cmdIndex++;

            // 检验字
            cmd_list[cmdIndex * 3 + 1] = CheckWordPn;
            cmd_list[cmdIndex * 3 + 2] = 2;
            cmdIndex++;

            // 坐标参数
            UInt32 srcLength = MaxPn * 2;

            UInt32 thisAddr = AxesParamPn;
            UInt32 pnCnt = AxesParamPnCnt / MaxPn;

            for (UInt32 i = 0; i < pnCnt; i++)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = srcLength;
                cmdIndex++;

                thisAddr += MaxPn;
            }

            // 坐标指令
            thisAddr = AxesInsPn;
            // 6144 / 64 = 96 commands of 128 bytes, starting at Pn 1856, which is 1600 + 256,
            // directly after the parameter area.
            pnCnt = AxesInsPnCnt / MaxPn;

            for (UInt32 i = 0; i < pnCnt; i++)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = srcLength;
                cmdIndex++;

                thisAddr += MaxPn;
            }

            return cmdIndex;
        }

        public static Boolean Master_CheckData(byte[] buffer, uint bufferLength)
        {
            Boolean result = true;

            return result;
        }

        #region 从轴

        /// <summary>
        /// Follows the master download, but uses the 16-Pn slave parameter table and only sheet
        /// index 0.
        /// </summary>
        public static uint Slave_MCSheet_Download(MCSheetsData srcData, Byte[] data, UInt32[] cmd_list)
        {
            Byte[] axesPosSheetData = new byte[32 * 1024];

            AxesPosSheet.DataToComm(srcData, axesPosSheetData);

            UInt32 cmdIndex = 0;

            // 坐标有效表
            cmd_list[cmdIndex * 3 + 1] = AxesValidPn;
            cmd_list[cmdIndex * 3 + 2] = 2;
            cmdIndex++;

            // 坐标参数表
            UInt32 srcOffset = 0;
            UInt32 desOffset = 0;

            Array.Copy(axesPosSheetData, srcOffset, data, desOffset, 2);
            desOffset += 2;

            #region 坐标参数表

            uint thisCmdLen = MaxPn * 2;
            UInt32 thisAddr = AxesParamPn;
            // 16 / 64 is 0, so the loop writes nothing, and the remainder branch emits the single
            // parameter command: Pn 1600 with 16 * 2 = 32 bytes.
            UInt32 thisPtCnt = AxisParamPnCnt / MaxPn;

            for (UInt32 i = 0; i < thisPtCnt; i++)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = thisCmdLen;
                cmdIndex++;

                thisAddr += MaxPn;
            }

            UInt32 restCnt = AxisParamPnCnt % MaxPn;
            if (0 != restCnt)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = restCnt * 2;
                cmdIndex++;
            }

            // 已偏移 4
            srcOffset = 4;
            Array.Copy(axesPosSheetData, srcOffset, data, desOffset, AxesParamPnCnt * 2);
            desOffset += AxisParamPnCnt * 2;

            #endregion

            #region 坐标指令表

            // The scratch buffer keeps the master layout, so instructions still begin at byte 516
            // and at Pn 1856.
            thisAddr = AxesInsPn;

            // 已偏移 4 + AxesParamPnCnt * 2;
            srcOffset = 4 + AxesParamPnCnt * 2;

            const uint axeInsLength = 32;

            int sheetCnt = 0;
            // If sheet 0 is null, no instruction commands are added and the method returns 2.
            MCSheetData sheetData = srcData.GetSheet(sheetCnt);
            if (null != sheetData)
            {
                UInt32 validInsCnt = (UInt32)sheetData.ValidRowCnt();
                cmdIndex = GetAxisInsDownloadCmdList(cmd_list, cmdIndex, thisAddr, validInsCnt);

                UInt32 sheetInsLength = validInsCnt * axeInsLength;
                Array.Copy(axesPosSheetData, srcOffset, data, desOffset, sheetInsLength);
                desOffset += sheetInsLength;
            }
 
            #endregion

            return cmdIndex;
        }

        /// <summary>
        /// Returns 9 commands: validity, check word, one 32-byte command for the 16 parameter Pn,
        /// and 384 / 64 = 6 instruction commands of 128 bytes, which cover 24 rows of 16 Pn.
        /// </summary>
        public static uint Slave_MCSheet_Upload(uint[] cmd_list)
        {
            UInt32 cmdIndex = 0;

            // 坐标有效表
            cmd_list[cmdIndex * 3 + 1] = AxesValidPn;
            cmd_list[cmdIndex * 3 + 2] = 2;
            cmdIndex++;

            // 检验字
            cmd_list[cmdIndex * 3 + 1] = CheckWordPn;
            cmd_list[cmdIndex * 3 + 2] = 2;
            cmdIndex++;

            // 坐标参数底表
            UInt32 srcLength = MaxPn * 2;

            UInt32 thisAddr = AxesParamPn;
            UInt32 pnCnt = AxisParamPnCnt / MaxPn;

            for (UInt32 i = 0; i < pnCnt; i++)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = srcLength;
                cmdIndex++;

                thisAddr += MaxPn;
            }

            UInt32 restCnt = AxisParamPnCnt % MaxPn;
            if (0 != restCnt)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = restCnt * 2;
                cmdIndex++;
            }

            // 坐标指令
            thisAddr = AxesInsPn;
            pnCnt = AxisInsPnCnt / MaxPn;

            for (UInt32 i = 0; i < pnCnt; i++)
            {
                cmd_list[cmdIndex * 3 + 1] = thisAddr;
                cmd_list[cmdIndex * 3 + 2] = srcLength;
                cmdIndex++;

                thisAddr += MaxPn;
            }

            return cmdIndex;
        }

        public static Boolean Slave_CheckData(byte[] buffer, uint bufferLength)
        {
            int offset = 0;
            Boolean[] validTable = AxesPosSheet.AxesValidTable(buffer, offset);

            int index = 0;
            if (false == validTable[index])
            {
                return true;
            }

            return true;
        }

        #endregion 从轴

        #region

        /// <summary>
        /// Appends commands for insCnt rows starting at address and returns the next free command
        /// index. The rows become insCnt * 16 Pn, which are split into full 64-Pn commands of 128
        /// bytes plus one shorter command for the remainder. Zero rows add nothing. For example, 10
        /// rows give 160 Pn: two full commands and one 32-Pn, 64-byte command.
        /// </summary>
        private static UInt32 GetAxisInsDownloadCmdList(uint[] cmdList, UInt32 cmdIndex, UInt32 address, UInt32 insCnt)
        {
            UInt32 valueCnt = insCnt * 16;
            UInt32 length = MaxPn * 2;

            UInt32 pnCnt = valueCnt / MaxPn;
            
            for (UInt32 i = 0; i < pnCnt; i++)
            {
                cmdList[cmdIndex * 3 + 1] = address;
                cmdList[cmdIndex * 3 + 2] = length;
                cmdIndex++;

                address += MaxPn;
            }

            UInt32 restCnt = valueCnt % MaxPn;
            if (0 != restCnt)
            {
                cmdList[cmdIndex * 3 + 1] = address;
                cmdList[cmdIndex * 3 + 2] = restCnt*2;
                cmdIndex++;
            }

            return cmdIndex;
        }

        #endregion

        #region 存储器定义

        /// <summary>
        /// The largest number of Pn a single command carries. Lengths in cmd_list are always Pn * 2
        /// bytes.
        /// </summary>
        private static UInt32 MaxPn = 64;
        private static UInt32 AxesValidPn = 898;
        private static UInt32 CheckWordPn = 899;

        /// <summary>
        /// The master parameter area spans Pn 1600 to 1855, and its instruction area begins right
        /// after it at 1856. The Axis... counts are the smaller slave sizes.
        /// </summary>
        private static UInt32 AxesParamPn = 1600;
        private static UInt32 AxesParamPnCnt = 256;
        private static UInt32 AxisParamPnCnt = 16;
        private static UInt32 AxesInsPn = 1856;
        /// <summary>
        /// 6144 Pn hold 384 instruction rows of 16 Pn each. The slave's 384 Pn hold 24 rows.
        /// </summary>
        private static UInt32 AxesInsPnCnt = 6144;
        private static UInt32 AxisInsPnCnt = 384;

        #endregion
    }
}
