  /*
   * Packs a set of axis sheets, each holding per-axis parameters and instruction rows, into a flat
   * byte buffer for transfer, and unpacks such a buffer back into the sheets. The layout is a
   * 16-bit axis-valid word at offset 0, two skipped bytes, one 32-byte parameter area per sheet
   * from offset 4, then one 768-byte table slot per sheet of 32-byte rows. DataToComm writes
   * parameters and rows first, then stores each sheet's row count and check words in bytes 26 to
   * 31 of its parameter area, because those check words cover bytes written earlier.
   * Master_CommToData reads back every sheet, and Slave_CommToData reads back only sheet 0.
   */
  using System;
  using System.Text;
  using ServoLib.Data;
  
  namespace ServoLib.DataConvert
  {
    /// <summary>
    /// 模块的矩阵数据-8支轴
    /// </summary>
    public static class AxesPosSheet
    {

        #region 转换函数

        #region 转换数据到通讯数据
        /// <summary>
        /// 模块运行数据转换为通讯所需要的数据
        /// </summary>
        /// <param name="data">数据对象</param>
        /// <param name="buffer">字节流数据包</param>
        /// <returns>返回Buffer消息的长度</returns>
        public static uint DataToComm(MCSheetsData data, byte[] buffer)
        {
            // Every byte starts as 0xFF, so anything skipped below goes out as 0xFF: areas of axes
            // not marked valid, null or invalid rows, reserved parameter bytes and unused row
            // space.
            FillBuffer(buffer, 0XFF);
            //方式：一个指令行一个参数的方式
            uint dataIndex = 0;
            //验证的轴信息
            ushort validWord = ValidAxesControlWord(data);
            byte[] validWordBuffer = BitConverter.GetBytes(validWord);
            // Copies the low two bytes of the valid word to offset 0; bit i set means sheet i gets
            // its parameter area written below.
            Array.Copy(validWordBuffer, 0, buffer, dataIndex, 2);
            dataIndex += 2;
            // The valid table is read back from the word just written, so it matches
            // ValidAxesControlWord; it has 16 entries, so sheetsCount must not exceed 16.
            bool[] axesValid = AxesValidTable(buffer, 0);
            dataIndex += 2;//跳过续段
            MCSheetData sheet = null;
            int sheetsCount = data.GetSheetsCnt();
            AxisParamData axisParam = null;
            for (int i = 0; i < sheetsCount; i++)
            {
                sheet = data.GetSheet(i);
                if ((axesValid[i] == true) && (sheet != null))
                {
                    axisParam = sheet.GetCommonParam();
                    AxisParam_DataToComm(axisParam, buffer, dataIndex);
                }
                // Each sheet owns a 32-byte slot whether or not it is written, so sheet i's
                // parameters always start at 4 + 32*i.
                dataIndex += 32;
            }
            // Tables follow all parameter areas and are written for every non-null sheet, valid or
            // not. Each slot is 768 bytes, room for 24 rows of 32, and with 8 sheets the tables
            // start at 4 + 8*32 = 260.
            for (int i = 0; i < sheetsCount; i++)
            {
                sheet = data.GetSheet(i);
                if (sheet != null)
                {
                    AxisInsTable_DataToComm(sheet, buffer, dataIndex);
                }
                dataIndex += 768;
            }


            //行数和校验
            int subItemOffset = 32;
            int insAreaLen = 32;
            int maxInsCnt = data.GetMaxInsCnt();
            // Table i's checksum starts at subAreaLen + i*maxInsCnt*32, which lines up with the
            // 768-byte slots written above when GetMaxInsCnt returns 24.
            int insAreaSize = maxInsCnt * insAreaLen;

            int subAreaItemLen = 32;
            int subAreaFstOfs = 0x04;//SubArea的起始偏移
            // subAreaLen is the offset of the first table: 4 header bytes plus one 32-byte area
            // per sheet.
            int subAreaLen = subAreaFstOfs + subAreaItemLen * sheetsCount;
            int subAreaOfs = subAreaFstOfs;
            int validRowCount = 0;
            ushort checkWord1 = 0;
            ushort checkWord2 = 0;
            for (int i = 0; i < sheetsCount; i++)
            {
                sheet = data.GetSheet(i);
                if (sheet != null)
                {
                    subAreaOfs = subAreaFstOfs + i * subAreaItemLen;
                    validRowCount = sheet.ValidRowCnt();
                    validWordBuffer = BitConverter.GetBytes((ushort)validRowCount);
                    // The row count goes to byte 26 (0x1A) of the sheet's parameter area, which
                    // AxisParam_DataToComm skips; AxesInsCntTable reads it back from the same
                    // spot.
                    Array.Copy(validWordBuffer, 0, buffer, subAreaOfs + 0x1A, 2);
                    //校验表格区域
                    checkWord1 = CheckWord(buffer, subAreaLen + i * insAreaSize, validRowCount * insAreaLen);
                    validWordBuffer = BitConverter.GetBytes(checkWord1);
                    Array.Copy(validWordBuffer, 0, buffer, subAreaOfs + 0x1C, 2);
                    //校验SubArea区域
                    checkWord2 = CheckWord(buffer, subAreaOfs, subItemOffset - 2);
                    validWordBuffer = BitConverter.GetBytes(checkWord2);
                    Array.Copy(validWordBuffer, 0, buffer, subAreaOfs + 0x1E, 2);
                }
            }
            // Returns 4 + sheetsCount*800, for example 6404 for 8 sheets, whatever the number of
            // valid rows.
            return dataIndex;
        }

        /// <summary>
        /// 计算模块中轴的控制字
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ushort ValidAxesControlWord(MCSheetsData data)
        {
            MCSheetData ms = null;
            ushort controlWord = 0;
            ushort validBit = 1;
            // Walks a fixed 16 sheet indices, one per bit; a null sheet or one with Valid false
            // leaves its bit clear. For example, only sheets 0 and 2 valid gives 0x0005.
            for (int i = 0; i < 16; i++)
            {
                ms = data.GetSheet(i);
                if (ms != null)
                {
                    if (ms.Valid)
                    {
                        controlWord = (ushort)((controlWord | validBit));
                    }
                }
                validBit <<= 1;
            }
            return controlWord;
        }

        /// <summary>
        /// 转换轴参数数据为通讯对象
        /// </summary>
        /// <param name="axisParam"></param>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        private static uint AxisParam_DataToComm(AxisParamData axisParam, byte[] buffer, uint dataIndex)
        {
            byte[] valueBytes = BitConverter.GetBytes(axisParam.MaxSpeed);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valueBytes = BitConverter.GetBytes(axisParam.BiasSpeed);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valueBytes = BitConverter.GetBytes(axisParam.RZSpeedHi);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valueBytes = BitConverter.GetBytes(axisParam.RZSpeedLo);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            ushort tempValue = axisParam.RzOrgCntSP;
            // RzDirection goes in bit 0 and RzOrgCntSP, shifted, in bit 1 and up; the read side
            // takes back only bits 0 and 1, so both round-trip only as 0 or 1. For example, 1 and
            // 1 give 0x0003.
            tempValue = (ushort)(axisParam.RzDirection | (tempValue << 1));
            valueBytes = BitConverter.GetBytes(tempValue);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valueBytes = BitConverter.GetBytes(axisParam.ZpCnt);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            // ZpAddress takes four bytes (offsets 12 to 15), which puts JogSpeed at offset 16 of
            // the area.
            valueBytes = BitConverter.GetBytes(axisParam.ZpAddress);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 4);
            dataIndex += 4;


            valueBytes = BitConverter.GetBytes(axisParam.JogSpeed);
            Array.Copy(valueBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            // Bytes 18 to 31 are skipped so the area totals 32 bytes. They keep the 0xFF fill,
            // except 26 to 31, which DataToComm later fills with the row count and check words.
            dataIndex += 8;    //参数保留，长度8
            dataIndex += 2;//jog模式(0:点击模式;1:按钮模式)
            dataIndex += 2;//jog速度(1-速度1;2-速度2)
            dataIndex += 2;


            // DataToComm ignores this return value and advances its own index by 32 per sheet.
            return dataIndex;
        }
        /// <summary>
        /// 转换运动轴的表格数据
        /// </summary>
        /// <param name="axisInsTable"></param>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        private static uint AxisInsTable_DataToComm(MCSheetData axisInsTable, byte[] buffer, uint dataIndex)
        {
            MCSheetRowData insData;
            int rowCount = axisInsTable.RowCnt;
            // Writes all RowCnt rows at a fixed 32-byte pitch, invalid ones included, which
            // Ins_DataToComm leaves as 0xFF; a RowCnt of 24 fills the 768-byte slot exactly.
            for (int j = 0; j < rowCount; ++j)
            {
                insData = axisInsTable.GetRow(j);
                Ins_DataToComm(insData, buffer, dataIndex);
                dataIndex += 32;//行数据区域长度
            }
            return dataIndex;
        }

        /// <summary>
        /// 转化指令行数据
        /// </summary>
        /// <param name="insData">转换的表数据并返回</param>
        /// <param name="buffer">通讯的字节流数据</param>
        /// <param name="dataIndex">开始转换的位置并返回转换后的位置</param>
        private static uint Ins_DataToComm(MCSheetRowData insData, byte[] buffer, uint dataIndex)
        {
            // A null or invalid row writes nothing, so its 32 bytes stay 0xFF from FillBuffer.
            if (insData == null) return dataIndex;
            if (!insData.Valid) return dataIndex;//一行不可用时该行数据直接跳过
            // The first word holds RunMode in the low byte (the byte cast drops higher bits),
            // StopMode at bit 8, DiTriger at bit 9, StopWaitSp at bit 10 and a mode field from bit
            // 13. For example, RunMode 112, StopMode 1 and ScaraMode 2 give 0x70 | 0x100 | 0x4000
            // = 0x4170.
            ushort val1 = (byte)insData.RunMode;
            ushort bitMode = insData.StopMode;
            val1 |= (ushort)(bitMode << 8);
            bitMode = insData.DiTriger;
            val1 |= (ushort)(bitMode << 9);
            bitMode = insData.StopWaitSp;
            val1 |= (ushort)(bitMode << 10);
            // RunMode picks the field placed from bit 13: ScaraMode for 110 to 114,
            // DeltaExecutorStartStopMode for 120 to 131, and nothing otherwise.
            if (insData.RunMode >= 110 && insData.RunMode <= 114)
            {
                bitMode = insData.ScaraMode;
                val1 |= (ushort)(bitMode << 13);
            }
            else if (insData.RunMode >= 120 && insData.RunMode <= 131)
            {
                bitMode = insData.DeltaExecutorStartStopMode;
                val1 |= (ushort)(bitMode << 13);
            }
            byte[] valBytes = BitConverter.GetBytes(val1);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valBytes = BitConverter.GetBytes(insData.AccTime);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valBytes = BitConverter.GetBytes(insData.DecTime);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;
            valBytes = BitConverter.GetBytes(insData.Target1);
            Array.Copy(valBytes, 0, buffer, dataIndex, 4);
            dataIndex += 4;

            valBytes = BitConverter.GetBytes(insData.RunSpeed1);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valBytes = BitConverter.GetBytes(insData.Target2);
            Array.Copy(valBytes, 0, buffer, dataIndex, 4);
            dataIndex += 4;
            // Bytes 16 to 19 of the row depend on RunMode: a 4-byte ScaraEndAngle (110 to 114), a
            // 4-byte DeltaEndAngle (123 to 134), a 2-byte DeltaEndAngle plus DeltaH1 (120 to 122),
            // or else RunSpeed2 plus RepeatCtrl. Each branch writes 4 bytes, so later fields keep
            // fixed offsets.
            if (insData.RunMode >= 110 && insData.RunMode <= 114)
            {
                valBytes = BitConverter.GetBytes(insData.ScaraEndAngle);
                Array.Copy(valBytes, 0, buffer, dataIndex, 4);
                dataIndex += 4;
            }
            else if (insData.RunMode >= 123 && insData.RunMode <= 134)
            {
                valBytes = BitConverter.GetBytes(insData.DeltaEndAngle);
                Array.Copy(valBytes, 0, buffer, dataIndex, 4);
                dataIndex += 4;
            }
            else if (insData.RunMode >= 120 && insData.RunMode <= 122)//并联机器人
            {
                // The short cast keeps only the low 16 bits of DeltaEndAngle.
                valBytes = BitConverter.GetBytes((short)(insData.DeltaEndAngle));
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;
                valBytes = BitConverter.GetBytes((ushort)(insData.DeltaH1));
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;
            }
            else
            {
                valBytes = BitConverter.GetBytes(insData.RunSpeed2);
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;

                valBytes = BitConverter.GetBytes(insData.RepeatCtrl);
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;
            }

            valBytes = BitConverter.GetBytes(insData.NextIns);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valBytes = BitConverter.GetBytes(insData.StopWaitTime);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            valBytes = BitConverter.GetBytes(insData.StopFlag);
            Array.Copy(valBytes, 0, buffer, dataIndex, 2);
            dataIndex += 2;

            // Byte 26 also depends on RunMode, with ranges that differ from the slot above. For
            // 110 to 115, SDO0Ctrl goes in bits 0-2 and SDO1Ctrl in bits 3-5; for 120 to 134,
            // DSO0Ctrl and DSO1Ctrl are placed the same way; other modes write StopCtrl. For
            // example, 5 and 2 give 0x15, and RunMode 115 takes the else branch at 16 but the SDO
            // branch here.
            if (insData.RunMode >= 110 && insData.RunMode <= 115)
            {
                valBytes = BitConverter.GetBytes((ushort)(((insData.SDO0Ctrl & 0x07) | ((insData.SDO1Ctrl & 0x07) << 3))));
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;
            }
            else if (insData.RunMode >= 120 && insData.RunMode <= 134)
            {
                valBytes = BitConverter.GetBytes((ushort)((insData.DSO0Ctrl & 0x07) | ((insData.DSO1Ctrl & 0x07) << 3)));
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;
            }
            else
            {
                valBytes = BitConverter.GetBytes(insData.StopCtrl);
                Array.Copy(valBytes, 0, buffer, dataIndex, 2);
                dataIndex += 2;
            }
            // Target3 fills bytes 28 to 31, so the row ends at exactly 32 bytes.
            valBytes = BitConverter.GetBytes(insData.Target3);
            Array.Copy(valBytes, 0, buffer, dataIndex, 4);
            dataIndex += 4;
            return dataIndex;
        }


        #endregion

        #region 转换通讯数据到数据

        /// <summary>
        /// 转换8轴通讯数据为模块对象数据(主轴)
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="bufferLength"></param>
        /// <param name="data"></param>
        public static void Master_CommToData(byte[] buffer, uint bufferLength, MCSheetsData data)
        {
            int dataIndex = 0;
            //轴的有效性控制字
            bool[] axesValid = AxesValidTable(buffer, dataIndex);
            dataIndex += 2;
            dataIndex += 2;//跳过续段

            MCSheetData sheet = null;
            int sheetsCount = data.GetSheetsCnt();
            AxisParamData axisParam = null;
            for (int i = 0; i < sheetsCount; i++)
            {
                sheet = data.GetSheet(i);
                if (sheet != null)
                {
                    // Each non-null sheet's Valid flag is overwritten from the received control
                    // word, so later steps see the received validity.
                    sheet.Valid = axesValid[i];
                }
                // Parameters are read only for valid sheets; an invalid sheet keeps its current
                // parameter values, but its 32-byte area is still stepped over.
                if ((axesValid[i] == true) && (sheet != null))
                {
                    axisParam = sheet.GetCommonParam();
                    AxisParam_CommToData(axisParam, buffer, dataIndex);
                }
                dataIndex += 32;
            }
            ushort sheetValidRowCount = 0;
            // Row counts come from byte 26 of each of the 16 parameter areas and are read before
            // any table is parsed.
            ushort[] axesInsCnt = AxesInsCntTable(buffer);
            for (int i = 0; i < sheetsCount; i++)
            {
                sheet = data.GetSheet(i);
                if (sheet != null)
                {
                    // An invalid sheet gets a row count of 0, so AxisInsTable_CommToData marks all
                    // its rows invalid.
                    sheetValidRowCount = sheet.Valid ? axesInsCnt[i] : (ushort)0;
                    AxisInsTable_CommToData(sheet, buffer, dataIndex, sheetValidRowCount);
                }
                dataIndex += 768;
            }

        }
        /// <summary>
        /// 转换8轴通讯数据为模块对象数据(从轴)
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="bufferLength"></param>
        /// <param name="data"></param>
        public static void Slave_CommToData(byte[] buffer, uint bufferLength, MCSheetsData data)
        {
            int dataIndex = 0;
            //轴的有效性控制字
            bool[] axesValid = AxesValidTable(buffer, dataIndex);
            dataIndex += 2;
            dataIndex += 2;//跳过续段

            int convertIndex = 0;
            // Only sheet 0 is converted; if it is null, the method returns without changing
            // anything.
            MCSheetData sheet = data.GetSheet(convertIndex);
            if (sheet == null) return;
            sheet.Valid = axesValid[convertIndex];
            if (sheet.Valid)
            {
                AxisParamData axisParam = sheet.GetCommonParam();
                AxisParam_CommToData(axisParam, buffer, dataIndex);
            }
            // The table starts right after the single parameter area, at offset 36.
            dataIndex += 32;
            ushort sheetValidRowCount = 0;
            ushort[] axesInsCnt = AxesInsCntTable(buffer);
            // The count still comes from AxesInsCntTable, so sheet 0's count is the word at 4 + 26
            // = 30, inside its one parameter area.
            sheetValidRowCount = sheet.Valid ? axesInsCnt[convertIndex] : (ushort)0;
            AxisInsTable_CommToData(sheet, buffer, dataIndex, sheetValidRowCount);

        }

        /// <summary>
        /// 轴有效性数据表
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        public static bool[] AxesValidTable(byte[] buffer, int dataIndex)
        {
            bool[] axesValid = new bool[16];
            // Bit i of the word at dataIndex becomes entry i; for example, 0x0005 gives true at 0
            // and 2 and false at the other 14 entries.
            ushort ctrlWord = BitConverter.ToUInt16(buffer, dataIndex);
            ushort bitvalid = 1;
            for (int i = 0; i < 16; ++i)
            {
                axesValid[i] = ((ctrlWord & bitvalid) == 0) ? false : true;
                bitvalid <<= 1;
            }
            return axesValid;
        }
        /// <summary>
        /// 轴表格的行数
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        private static ushort[] AxesInsCntTable(byte[] buffer)
        {
            ushort[] axesInsCnt = new ushort[16];
            int dataIndex = 0;
            for (int i = 0; i < 16; ++i)
            {
                // Entry i is the word at 4 + 32*i + 26, where DataToComm stores the row count. All
                // 16 are read, so the buffer must be at least 512 bytes even with fewer sheets, or
                // BitConverter throws.
                dataIndex = 4 + i * 32;
                axesInsCnt[i] = BitConverter.ToUInt16(buffer, dataIndex + 26);
            }
            return axesInsCnt;
        }

        /// <summary>
        /// 转换通缩数据到轴的参数
        /// </summary>
        /// <param name="axisParam"></param>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        private static int AxisParam_CommToData(AxisParamData axisParam, byte[] buffer, int dataIndex)
        {
            axisParam.MaxSpeed = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            axisParam.BiasSpeed = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            axisParam.RZSpeedHi = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            axisParam.RZSpeedLo = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;


            ushort controlWord = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;
            // Bit 0 gives the direction and bit 1 the origin flag, each reduced to 0 or 1.
            axisParam.RzDirection = (controlWord & 0x01) == 0 ? (ushort)0 : (ushort)1;
            axisParam.RzOrgCntSP = (controlWord & 0x02) == 0 ? (ushort)0 : (ushort)1;

            axisParam.ZpCnt = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            axisParam.ZpAddress = BitConverter.ToInt32(buffer, dataIndex);
            dataIndex += 4;

            axisParam.JogSpeed = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            // Skips bytes 18 to 31, which include the row count and check words; no check word is
            // verified here.
            dataIndex += 14;    //参数保留

            return dataIndex;
        }
        /// <summary>
        /// 转换通缩数据到轴的表格数据
        /// </summary>
        /// <param name="axisInsTable"></param>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        private static int AxisInsTable_CommToData(MCSheetData axisInsTable, byte[] buffer, int dataIndex, int validInsCnt)
        {
            MCSheetRowData insData;
            int rowCount = axisInsTable.RowCnt;
            // The first validInsCnt rows are parsed from consecutive 32-byte rows. The remaining
            // rows are marked invalid without reading their bytes, so rows from an earlier load
            // don't stay valid.
            for (int j = 0; j < validInsCnt; ++j)
            {
                insData = axisInsTable.GetRow(j);
                Ins_CommToData(insData, buffer, dataIndex);
                dataIndex += 32;//行数据区域长度
            }
            for (int j = validInsCnt; j < rowCount; ++j)
            {
                insData = axisInsTable.GetRow(j);
                insData.Valid = false;
                dataIndex += 32;//行数据区域长度
            }
            return dataIndex;
        }

        /// <summary>
        /// 转换通缩数据到指令行数据
        /// </summary>
        /// <param name="insData">转换的表数据并返回</param>
        /// <param name="buffer"></param>
        /// <param name="dataIndex"></param>
        /// <returns></returns>
        private static int Ins_CommToData(MCSheetRowData insData, byte[] buffer, int dataIndex)
        {
            if (insData == null) return dataIndex;
            // The first word carries RunMode in its low byte and flag bits above it, mirroring
            // Ins_DataToComm.
            ushort val1 = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            ushort theRunMode = (ushort)(val1 & 0xff);
            insData.Valid = (theRunMode >= 0 && theRunMode <= 255);
            if (insData.Valid)
            {
                insData.RunMode = theRunMode;
            }
            else
            {
                return dataIndex;
            }

            // Each flag is reduced to 0 or 1 from its own bit: 8, 9 or 10.
            insData.StopMode = (ushort)((val1 & 0x0100) == 0 ? 0 : 1);
            insData.DiTriger = (ushort)((val1 & 0x0200) == 0 ? 0 : 1);
            insData.StopWaitSp = (ushort)((val1 & 0x0400) == 0 ? 0 : 1);


            if (insData.RunMode >= 110 && insData.RunMode <= 114)
            {
                // ScaraMode takes two bits (13-14), while DeltaExecutorStartStopMode takes three
                // (13-15); for example, 0x4170 with RunMode 112 gives ScaraMode 2.
                insData.ScaraMode = (ushort)((val1 & 0x6000) >> 13);
            }
            else if (insData.RunMode >= 120 && insData.RunMode <= 131)
            {
                insData.DeltaExecutorStartStopMode = (ushort)((val1 & 0xE000) >> 13);
            }

            // RunMode 114 reads ScaraMode above and is then forced to 0. Modes 132 to 134 fall
            // outside the 120 to 131 read, so they are set to 0 here rather than keeping an
            // earlier value.
            if (insData.RunMode == 114)
            {
                insData.ScaraMode = 0;
            }
            if (insData.RunMode == 132 || insData.RunMode == 133 || insData.RunMode == 134)
            {
                insData.DeltaExecutorStartStopMode = 0;
            }
            insData.AccTime = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            insData.DecTime = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            insData.Target1 = BitConverter.ToInt32(buffer, dataIndex);
            dataIndex += 4;

            insData.RunSpeed1 = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            insData.Target2 = BitConverter.ToInt32(buffer, dataIndex);
            dataIndex += 4;

            // This is the same RunMode-dependent 4-byte slot at row offset 16 as in
            // Ins_DataToComm.
            if (insData.RunMode >= 110 && insData.RunMode <= 114)
            {
                insData.ScaraEndAngle = BitConverter.ToInt32(buffer, dataIndex);
                dataIndex += 4;
            }
            else if (insData.RunMode >= 123 && insData.RunMode <= 134)
            {
                insData.DeltaEndAngle = BitConverter.ToInt32(buffer, dataIndex);
                dataIndex += 4;
            }
            else if (insData.RunMode >= 120 && insData.RunMode <= 122)//并联机器人
            {
                // The 2-byte value is sign-extended into DeltaEndAngle, matching the short cast on
                // the write side.
                insData.DeltaEndAngle = (BitConverter.ToInt16(buffer, dataIndex));
                dataIndex += 2;
                insData.DeltaH1 = (BitConverter.ToUInt16(buffer, dataIndex));
                dataIndex += 2;
            }
            else
            {
                insData.RunSpeed2 = (short)BitConverter.ToInt16(buffer, dataIndex);
                dataIndex += 2;

                insData.RepeatCtrl = BitConverter.ToUInt16(buffer, dataIndex);
                dataIndex += 2;
            }




            insData.NextIns = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            insData.StopWaitTime = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            insData.StopFlag = BitConverter.ToUInt16(buffer, dataIndex);
            dataIndex += 2;

            if (insData.RunMode >= 110 && insData.RunMode <= 115)
            {
                // Bits 0-2 and 3-5 of the word at offset 26 are split back into the two controls;
                // for example, 0x15 gives 5 and 2.
                insData.SDO0Ctrl = (ushort)((BitConverter.ToUInt16(buffer, dataIndex) & 0x07));
                insData.SDO1Ctrl = (ushort)((BitConverter.ToUInt16(buffer, dataIndex) & 0x38) >> 3);
                dataIndex += 2;
            }
            else if (insData.RunMode >= 120 && insData.RunMode <= 134)
            {
                insData.DSO0Ctrl = (ushort)((BitConverter.ToUInt16(buffer, dataIndex) & 0x07));
                insData.DSO1Ctrl = (ushort)((BitConverter.ToUInt16(buffer, dataIndex) & 0x38) >> 3);
                dataIndex += 2;
            }
            else
            {
                insData.StopCtrl = BitConverter.ToUInt16(buffer, dataIndex);
                dataIndex += 2;
            }


            insData.Target3 = BitConverter.ToInt32(buffer, dataIndex);
            dataIndex += 4;
            return dataIndex;
        }

        #endregion

        /// <summary>
        /// 缓冲区填0xFF
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="fillVal">填充的数据</param>
        private static void FillBuffer(byte[] buffer, byte fillVal)
        {
            // Fills the whole array, not just the part DataToComm goes on to write.
            int len = buffer.Length;
            for (int i = 0; i < len; ++i)
            {
                buffer[i] = fillVal;
            }
        }

        /// <summary>
        /// 校验字计算 
        /// </summary>
        /// <param name="dataLength">对应的WORD个数</param>
        public static ushort CheckWord(byte[] buffer, int dataIndex, int dataLength)
        {
            ushort checkWord = 0;
            // dataLength is a byte count: it is halved to get whole words, and an odd last byte is
            // added on its own.
            int wordCnt = dataLength / 2;
            for (int i = 0; i < wordCnt; i++)
            {
                // The ushort sum wraps modulo 65536.
                checkWord += BitConverter.ToUInt16(buffer, dataIndex);
                dataIndex += 2;
            }
            //数据长度为奇数时,加上最后一个字节
            if ((dataLength % 2) != 0)
            {
                checkWord = (ushort)(checkWord + buffer[dataIndex]);
            }
            // Returns the two's complement of the sum, so sum + check word is 0 modulo 65536; for
            // example, words 1 and 2 sum to 3 and give 0xFFFD.
            return (ushort)(~(checkWord) + 1);
        }
        #endregion



    }
  }
