/*
 * Serializes position-table sheets into a file buffer and reads them back, tagging the record head
 * with block ID 6. GenerateData lays out a 32-byte table header (sheet count, index-entry size,
 * reserved), then one 32-byte index entry per sheet, then each sheet's body at the offset that
 * entry records. ParseData walks the same layout and follows each entry's stored offset and row
 * count. Each sheet body is a 44-byte common-parameter block followed by 48-byte rows, and some
 * row fields change meaning with RunMode. Writer and reader must keep identical field order and
 * widths, because nothing in the data marks where fields begin or end.
 */
namespace ServoLib.File
{
    using System;
    using ServoLib.Data;

    #region PosSheetRecord类定义

    /// <summary>
    /// Inherits CreateRecordHead and ParseRecordHead from DataRecordBase for the head area and adds
    /// no fields of its own, so each call works on the buffer and objects passed in.
    /// </summary>
    public class PosSheetRecord : DataRecordBase
    {
        /// <summary>
        /// 填充Head区数据
        /// </summary>
        public int GenerateHead(byte[] fileBuffer, int dataIndex)
        {
            // The single head parameter is the block ID, and IsPosSheetDataRecord tests for the
            // same value 6, so the two must change together; the return value is whatever
            // CreateRecordHead gives back.
            uint[] recordParam = { 6 }; // 6为位置表数据块ID
            return CreateRecordHead(fileBuffer, dataIndex, recordParam);
        }

        /// <summary>
        /// 是否为位置表数据记录
        /// </summary>
        public bool IsPosSheetDataRecord(byte[] fileBuffer, int dataIndex)
        {
            // A one-element array receives only the first head parameter parsed by
            // ParseRecordHead, and that word alone decides the result.
            uint[] recordParam = new uint[1];
            ParseRecordHead(fileBuffer, dataIndex, recordParam);
            return  (recordParam[0] == 6);
        }

        /// <summary>
        /// 填充数据区
        /// </summary>
        public int GenerateData(byte[] data, int dataIndex, MCSheetsData sheetsData)
        {
            // The sheet count goes first as a 4-byte uint. Like every multi-byte value in this
            // record, it is in BitConverter's host byte order.
            uint sheetCnt = (uint)sheetsData.GetSheetsCnt();
            uint newSheetCnt = sheetCnt;
            byte[] temp = BitConverter.GetBytes(newSheetCnt);
            Array.Copy(temp, 0, data, dataIndex, 4);
            dataIndex += 4;

            // Each index entry is 32 bytes: five 4-byte words (index, row count, row size, body
            // offset, valid flag) plus 12 reserved bytes. This headSize tells the reader that
            // entry size.
            uint headSize = 32;
            temp = BitConverter.GetBytes(headSize);
            Array.Copy(temp, 0, data, dataIndex, 4);
            dataIndex += 4;

            // 24 reserved bytes are skipped without writing, which makes the table header 32
            // bytes; ParseData skips the same 24.
            dataIndex += 24;

            // 略过索引表的空间
            int indexStart = dataIndex;
            // The index area is reserved now but filled inside the loop, because each entry needs
            // a body offset that is only known after earlier sheets are written. With 3 sheets, 96
            // bytes are reserved and the first body starts 128 bytes after the count word.
            dataIndex += (int)(headSize * newSheetCnt);

            // 48 equals the bytes written per row (20 fixed, 4 mode-dependent, 12 fixed, 4 for
            // Target3, 2 and 2 for the mode words, 4 reserved). Change both if a row field changes
            // width.
            uint itemSize = 48;
            for (int i = 0; i < sheetCnt; i++)
            {
                MCSheetData sheet = sheetsData.GetSheet(i);

                temp = BitConverter.GetBytes((uint)i);
                Array.Copy(temp, 0, data, indexStart, 4);
                indexStart += 4;

                temp = BitConverter.GetBytes((uint)sheet.RowCnt);
                Array.Copy(temp, 0, data, indexStart, 4);
                indexStart += 4;

                temp = BitConverter.GetBytes(itemSize);
                Array.Copy(temp, 0, data, indexStart, 4);
                indexStart += 4;

                // Stores the absolute position in data where this sheet's body begins. ParseData
                // uses it directly as an index into the buffer, so it is not relative to this
                // record.
                temp = BitConverter.GetBytes((uint)dataIndex);
                Array.Copy(temp, 0, data, indexStart, 4);
                indexStart += 4;

                // The sheet valid flag is written as a 4-byte 1 or 0; the reader treats any
                // nonzero value as true.
                temp = BitConverter.GetBytes(sheet.Valid ? 1 : 0);
                Array.Copy(temp, 0, data, indexStart, 4);
                indexStart += 4;

                indexStart += 12; // 12个字节保留

                // Writes the body at the current end and continues from where it stops, so bodies
                // follow one another in sheet order.
                dataIndex = GenerateData(data, dataIndex, sheet);
            }

            return dataIndex;
        }

        /// <summary>
        /// Writes one sheet body at dataIndex and returns the index just past it: the common axis
        /// parameters first, then rows 0 to RowCnt-1.
        /// </summary>
        private int GenerateData(byte[] data, int dataIndex, MCSheetData sheetData)
        {
            byte[] temp;
            // The common block holds seven 2-byte values, ZpAddress as 4 bytes and JogSpeed as 2,
            // for 20 bytes in all. Only the stated 2 or 4 bytes of each converted value are
            // copied.
            AxisParamData commParam = sheetData.GetCommonParam();

            temp = BitConverter.GetBytes(commParam.MaxSpeed);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.BiasSpeed);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.RZSpeedHi);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.RZSpeedLo);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.RzDirection);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.RzOrgCntSP);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.ZpCnt);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;
            temp = BitConverter.GetBytes(commParam.ZpAddress);
            Array.Copy(temp, 0, data, dataIndex, 4);
            dataIndex += 4;
            temp = BitConverter.GetBytes(commParam.JogSpeed);
            Array.Copy(temp, 0, data, dataIndex, 2);
            dataIndex += 2;

            // 24 unwritten reserved bytes bring the common block to 44 bytes before the first row.
            dataIndex += 24;

            int cnt = sheetData.RowCnt;
            MCSheetRowData row;
            for (int k = 0; k < cnt; k++)
            {
                row = sheetData.GetRow(k);

                // The row valid flag is a 2-byte 1 or 0, unlike the 4-byte sheet flag in the
                // index.
                temp = BitConverter.GetBytes((ushort)(row.Valid ? 1 : 0));
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.RunMode);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.StopMode);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.AccTime);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.DecTime);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.Target1);
                Array.Copy(temp, 0, data, dataIndex, 4);
                dataIndex += 4;
                temp = BitConverter.GetBytes(row.RunSpeed1);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.Target2);
                Array.Copy(temp, 0, data, dataIndex, 4);
                dataIndex += 4;
                // This 4-byte slot depends on RunMode: 110–114 holds ScaraEndAngle, 123–134 a
                // 32-bit DeltaEndAngle, 120–122 a 16-bit DeltaEndAngle plus DeltaH1, and any other
                // mode RunSpeed2 plus RepeatCtrl. For example, RunMode 121 takes the 16-bit pair
                // and 100 takes the speed pair; every branch writes 4 bytes, so the row stays 48
                // bytes.
                if (row.RunMode >= 110 && row.RunMode <= 114)
                {
                    temp = BitConverter.GetBytes(row.ScaraEndAngle);
                    Array.Copy(temp, 0, data, dataIndex, 4);
                    dataIndex += 4;
                }
                else if (row.RunMode >= 123 && row.RunMode <= 134)
                {
                    temp = BitConverter.GetBytes(row.DeltaEndAngle);
                    Array.Copy(temp, 0, data, dataIndex, 4);
                    dataIndex += 4;
                }
                else if (row.RunMode >= 120 && row.RunMode <= 122)
                {
                    // The casts keep only the low 16 bits of DeltaEndAngle and DeltaH1 for this
                    // range.
                    temp = BitConverter.GetBytes((short)row.DeltaEndAngle);
                    Array.Copy(temp, 0, data, dataIndex, 2);
                    dataIndex += 2;
                    temp = BitConverter.GetBytes((ushort)row.DeltaH1);
                    Array.Copy(temp, 0, data, dataIndex, 2);
                    dataIndex += 2;
                }
                else
                {
                    temp = BitConverter.GetBytes(row.RunSpeed2);
                    Array.Copy(temp, 0, data, dataIndex, 2);
                    dataIndex += 2;
                    temp = BitConverter.GetBytes(row.RepeatCtrl);
                    Array.Copy(temp, 0, data, dataIndex, 2);
                    dataIndex += 2;
                }
                temp = BitConverter.GetBytes(row.NextIns);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.DiTriger);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.StopWaitSp);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.StopWaitTime);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.StopFlag);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.StopCtrl);
                Array.Copy(temp, 0, data, dataIndex, 2);
                dataIndex += 2;
                temp = BitConverter.GetBytes(row.Target3);
                Array.Copy(temp, 0, data, dataIndex, 4);
                dataIndex += 4;

                // Output-control word: for 110–115, SDO0Ctrl fills bits 0–2 and SDO1Ctrl bits 3–5,
                // and for 120–134 the DSO pair is packed the same way. For example, SDO0Ctrl 5 and
                // SDO1Ctrl 2 pack to 5 | 16 = 21; higher bits of each value are masked off. In
                // other modes the slot is skipped without writing.
                if (row.RunMode >= 110 && row.RunMode <= 115)
                {
                    temp = BitConverter.GetBytes((ushort)((row.SDO0Ctrl & 0x07) | ((row.SDO1Ctrl & 0x07) << 3)));
                    Array.Copy(temp, 0, data, dataIndex, 2);
                }
                else if (row.RunMode >= 120 && row.RunMode <= 134)
                {
                    temp = BitConverter.GetBytes((ushort)((row.DSO0Ctrl & 0x07) | ((row.DSO1Ctrl & 0x07) << 3)));
                    Array.Copy(temp, 0, data, dataIndex, 2);                    
                }                
                dataIndex += 2;

                // Mode word: ScaraMode for 110–114 and DeltaExecutorStartStopMode for 120–131.
                // These ranges are narrower than the output-control ones, so modes 115 and 132–134
                // leave this slot unwritten.
                if (row.RunMode >= 110 && row.RunMode <= 114)
                {
                    temp = BitConverter.GetBytes(row.ScaraMode);
                    Array.Copy(temp, 0, data, dataIndex, 2);
                }
                else if (row.RunMode >= 120 && row.RunMode <= 131)
                {
                    temp = BitConverter.GetBytes(row.DeltaExecutorStartStopMode);
                    Array.Copy(temp, 0, data, dataIndex, 2);
                }
                dataIndex += 2;

                // 4 reserved bytes close the 48-byte row.
                dataIndex += 4;
            }

            return dataIndex;
        }

        /// <summary>
        /// 解析记录数据
        /// </summary>
        public int ParseData(byte[] data, int dataIndex, MCSheetsData sheetsData)
        {
            // Reads the table header written by GenerateData. The headSize read from the data sets
            // how far dataIndex jumps past the index area.
            uint sheetCnt = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;
            uint headSize = BitConverter.ToUInt32(data, dataIndex);
            dataIndex += 4;

            dataIndex += 24;

            // The bounds check uses 64-bit arithmetic so a large count cannot wrap. A header
            // claiming 3 sheets needs at least 96 index bytes; if they would run past data.Length,
            // ArgumentOutOfRangeException is thrown before any sheet is touched.
            ulong indexSize = (ulong)Math.Max(headSize, 32u) * sheetCnt;
            if ((ulong)dataIndex + indexSize > (ulong)data.Length)
            {
                throw new ArgumentOutOfRangeException("data");
            }

            int indexStart = dataIndex;
            dataIndex += (int)(headSize * sheetCnt);

            // Of the four words read per entry, only [1] (row count) and [3] (body offset) are
            // used; [0] and [2] are read just to advance.
            uint[] indexParam = new uint[4];
            for(int i = 0; i < sheetCnt; i++)
            {
                // Sheets are matched by loop position i, not by the stored index word, and a null
                // sheet is skipped.
                MCSheetData sheet = sheetsData.GetSheet(i);
                if (sheet == null)
                {
                    continue;
                }
                indexParam[0] = BitConverter.ToUInt32(data, indexStart);
                indexStart += 4;
                indexParam[1] = BitConverter.ToUInt32(data, indexStart);
                indexStart += 4;
                indexParam[2] = BitConverter.ToUInt32(data, indexStart);
                indexStart += 4;
                indexParam[3] = BitConverter.ToUInt32(data, indexStart);
                indexStart += 4;
                // Any nonzero flag word counts as valid.
                sheet.Valid = BitConverter.ToUInt32(data, indexStart) == 0 ? false : true;
                indexStart += 4;
                indexStart += 12;

                // Jumps to the stored absolute body offset instead of reading sequentially, so the
                // value returned is the end of the last parsed sheet's body.
                dataIndex = ParseData(data, (int)indexParam[3], (int)indexParam[1], sheet);
            }

            return dataIndex;
        }
        /// <summary>
        /// Fills sheetData's common parameters and rows from the body at dataIndex, using the
        /// writer's widths and order. Returns the index just past the last row read.
        /// </summary>
        private int ParseData(byte[] data, int dataIndex, int rowCnt, MCSheetData sheetData)
        {
            AxisParamData commParam = sheetData.GetCommonParam();
            commParam.MaxSpeed = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.BiasSpeed = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.RZSpeedHi = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.RZSpeedLo = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.RzDirection = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.RzOrgCntSP = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.ZpCnt = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;
            commParam.ZpAddress = BitConverter.ToInt32(data, dataIndex);
            dataIndex += 4;
            commParam.JogSpeed = BitConverter.ToUInt16(data, dataIndex);
            dataIndex += 2;

            // Skips the same 24 reserved bytes, which puts the first row at body offset 44.
            dataIndex += 24;

            int cnt = sheetData.RowCnt;
            // Reads no more rows than both the file stores and the sheet holds. For example, 10
            // stored rows into a 6-row sheet reads 6, and the other 4 are never visited.
            if (cnt > rowCnt)
            {
                cnt = rowCnt;
            }

            MCSheetRowData row;
            for (int k = 0; k < cnt; k++)
            {
                row = sheetData.GetRow(k);

                row.Valid = BitConverter.ToUInt16(data, dataIndex) == 0 ? false : true;
                dataIndex += 2;
                // RunMode is read before the variable slots because it decides how those slots are
                // read.
                row.RunMode = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.StopMode = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.AccTime = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.DecTime = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.Target1 = BitConverter.ToInt32(data, dataIndex);
                dataIndex += 4;
                row.RunSpeed1 = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.Target2 = BitConverter.ToInt32(data, dataIndex);
                dataIndex += 4;
                if (row.RunMode >= 110 && row.RunMode <= 114)
                {
                    row.ScaraEndAngle = BitConverter.ToInt32(data, dataIndex);
                    dataIndex += 4;
                }
                else if (row.RunMode >= 123 && row.RunMode <= 134)
                {
                    row.DeltaEndAngle = BitConverter.ToInt32(data, dataIndex);
                    dataIndex += 4;
                }
                else if (row.RunMode >= 120 && row.RunMode <= 122)
                {
                    // The signed 16-bit value is widened, so a negative angle keeps its sign.
                    row.DeltaEndAngle = BitConverter.ToInt16(data, dataIndex);
                    dataIndex += 2;
                    row.DeltaH1 = BitConverter.ToUInt16(data, dataIndex);
                    dataIndex += 2;
                }
                else
                {
                    row.RunSpeed2 = BitConverter.ToInt16(data, dataIndex);
                    dataIndex += 2;
                    row.RepeatCtrl = BitConverter.ToUInt16(data, dataIndex);
                    dataIndex += 2;
                }
                row.NextIns = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.DiTriger = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.StopWaitSp = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.StopWaitTime = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.StopFlag = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.StopCtrl = BitConverter.ToUInt16(data, dataIndex);
                dataIndex += 2;
                row.Target3 = BitConverter.ToInt32(data, dataIndex);
                dataIndex += 4;

                if (row.RunMode >= 110 && row.RunMode <= 115)
                {
                    // Unpacks the two 3-bit fields: a stored 21 gives 21 & 7 = 5 and (21 & 0x38)
                    // >> 3 = 2. In other modes the row's existing values are left unchanged.
                    row.SDO0Ctrl = (ushort)(BitConverter.ToUInt16(data, dataIndex) & 0x07);
                    row.SDO1Ctrl = (ushort)((BitConverter.ToUInt16(data, dataIndex) & 0x38) >> 3);
                }
                else if (row.RunMode >= 120 && row.RunMode <= 134)
                {
                    row.DSO0Ctrl = (ushort)(BitConverter.ToUInt16(data, dataIndex) & 0x07);
                    row.DSO1Ctrl = (ushort)((BitConverter.ToUInt16(data, dataIndex) & 0x38) >> 3);
                }
                dataIndex += 2;

                // Uses the same RunMode ranges as the writer. Other modes leave both mode
                // properties untouched but still skip the 2 bytes.
                if (row.RunMode >= 110 && row.RunMode <= 114)
                {
                    row.ScaraMode = BitConverter.ToUInt16(data, dataIndex);
                }
                else if (row.RunMode >= 120 && row.RunMode <= 131)
                {
                    row.DeltaExecutorStartStopMode = BitConverter.ToUInt16(data, dataIndex);
                }
                dataIndex += 2;

                // Skipping the 4 reserved bytes puts the next row 48 bytes after this one.
                dataIndex += 4;
            }

            return dataIndex;
        }
    }

    #endregion
}
