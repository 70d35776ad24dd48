/*
 * Holds two in-memory data models. OscilloscopeData sizes its sample parameters, view parameters
 * and sample buffers from a channel count and a per-channel data count, both fixed once in its
 * constructor. MCSheetData is a table of row records plus one shared AxisParamData. It keeps the
 * rows flagged Valid packed together at the front of its list, with reset (invalid) rows behind
 * them. Insert, delete and move operations reorder or recycle existing row objects and never
 * change the list length. ValidRowCnt, Rows_Insert and Rows_Delete all rely on that front-packed
 * layout.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.Data
{
    /// <summary>
    /// 示波器数据类
    /// </summary>
    public class OscilloscopeData
    {
        /// <summary>
        /// Both limits stay 0 until Initialize runs from the constructor; they have no setters, so
        /// they are effectively constants of 8 and 8192 afterwards.
        /// </summary>
        private uint maxChannelsCount = 0;
        private uint maxChannelDataCount = 0;

        /// <summary>
        /// Created once in Initialize and exposed only through getters, so callers always get the
        /// same instances and change their contents rather than replacing them.
        /// </summary>
        private OscSampleParam nextSampleParam;
        private OscViewParam viewParam;
        private OscSampleData sampleData;

        /// <summary>
        /// 构造函数
        /// </summary>
        public OscilloscopeData()
        {
            Initialize();
        }

        /// <summary>
        /// 最大通道数量
        /// </summary>
        public uint MaxChannelsCount
        {
            get
            {
                return this.maxChannelsCount;
            }
        }

        /// <summary>
        /// 通道最大数据数量
        /// </summary>
        public uint MaxChannelDataCount
        {
            get
            {
                return this.maxChannelDataCount;
            }
        }

        /// <summary>
        /// 下一次采样时的参数
        /// </summary>
        public OscSampleParam NextSampleParam
        {
            get
            {
                return this.nextSampleParam;
            }
        }

        /// <summary>
        /// 测波器视图参数
        /// </summary>
        public OscViewParam ViewParam
        {
            get
            {
                return this.viewParam;
            }
        }


        /// <summary>
        /// 测波器采样数据
        /// </summary>
        public OscSampleData SampleData
        {
            get
            {
                return this.sampleData;
            }
        }

        /// <summary>
        /// 数据的初始化
        /// </summary>
        private void Initialize()
        {
            this.maxChannelsCount = 8;
            this.maxChannelDataCount = 8192;

            // The limits must be assigned before these constructors run, because each object is
            // sized from them; the sample buffer gets 8 channels of 8192 entries.
            this.nextSampleParam = new OscSampleParam(this.maxChannelsCount);
            this.viewParam = new OscViewParam(this.maxChannelsCount);
            this.sampleData = new OscSampleData(this.maxChannelsCount, this.maxChannelDataCount);
        }
    }

    /// <summary>
    /// 多点定位表的数据存储
    /// </summary>
    public class MCSheetData
    {
        private AxisParamData commonParam;
        private bool valid = false;
        private int rowsCnt = 0;
        /// <summary>
        /// Filled with exactly rowsCnt rows by Initialize; later operations remove and re-add the
        /// same number of rows, so its length stays rowsCnt.
        /// </summary>
        private List<MCSheetRowData> rowsData = new List<MCSheetRowData>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="rowCnt">行数</param>
        public MCSheetData(int rowCnt)
        {
            this.rowsCnt = rowCnt;
            Initialize();
        }

        /// <summary>
        /// 数据是否有效
        /// </summary>
        public bool Valid
        {
            // A table-wide flag kept separately from the per-row Valid flags; nothing in this
            // class reads or changes it.
            get
            {
                return valid;
            }
            set
            {
                valid = value;
            }
        }

        /// <summary>
        /// 获得公共参数
        /// </summary>
        /// <returns>公共参数</returns>
        public AxisParamData GetCommonParam()
        {
            return commonParam;
        }

        /// <summary>
        /// 总行数
        /// </summary>
        public int RowCnt
        {
            get
            {
                return rowsCnt;
            }
        }

        /// <summary>
        /// 已经编辑的总行数(编辑的位置比较靠前)
        /// </summary>
        /// <returns></returns>
        public int ValidRowCnt()
        {
            // Counts only the leading run of valid rows, so a valid row placed after the first
            // invalid one is not included.
            return InvalidRows_StartIndex();
        }

        /// <summary>
        /// 获得某一行数据
        /// </summary>
        /// <param name="index">行索引</param>
        /// <returns>行数据</returns>
        public MCSheetRowData GetRow(int index)
        {
            // Bounded by rowsCnt rather than by the list's Count; the two agree because no
            // operation changes the list length.
            if (index < 0 || index >= rowsCnt)
            {
                return null;
            }
            return rowsData[index];
        }

        /// <summary>
        /// 获得行数据
        /// </summary>
        /// <returns>行数据</returns>
        public MCSheetRowData[] GetRows()
        {
            // Returns a new array, but the elements are the same row objects the table holds, so
            // edits through them change the table.
            return rowsData.ToArray();
        }

        /// <summary>
        /// 检查连续多行的数据是否有效
        /// </summary>
        /// <param name="index">开始行索引</param>
        /// <param name="cnt">行数</param>
        /// <returns></returns>
        private bool RowsIsValid(int index, int cnt)
        {
            if (cnt < 1)
            {
                return false;
            }

            // The last row of the block is index + cnt - 1; for example, index 3 and cnt 2 cover
            // rows 3 and 4, which must be below rowsCnt.
            if (index < 0 || (index + cnt - 1) >= rowsCnt)
            {
                return false;
            }

            bool valid = true;
            for (int i = 0; i < cnt; i++)
            {
                if (!rowsData[index + i].Valid)
                {
                    valid = false;
                    break;
                }
            }

            return valid;
        }

        /// <summary>
        /// 查找无效数据的开始索引
        /// </summary>
        /// <returns></returns>
        public int InvalidRows_StartIndex()
        {
            int index = 0;
            // Stops at the first invalid row, so the result is both that row's index and the
            // number of valid rows ahead of it; it returns rowsCnt when every row is valid.
            while (index < rowsCnt)
            {
                if (!rowsData[index].Valid)
                {
                    break;
                }
                index++;
            }

            return index;
        }

        /// <summary>
        /// 行数据上移
        /// </summary>
        /// <param name="index">行索引</param>
        /// <param name="cnt">行数</param>
        /// <returns>true成功,false失败</returns>
        public bool Rows_MoveUp(int index, int cnt)
        {
            // Row 0 has no row above it to swap with.
            if (index < 1)
            {
                return false;
            }

            if (!RowsIsValid(index, cnt))
            {
                return false;
            }

            // The row just above the block is taken out and reinserted after it, so the whole
            // block rises by one. With index 3 and cnt 2, row 2 is removed, old rows 3 and 4 slide
            // to 2 and 3, and old row 2 goes in at 4.
            index--;    //将自己和自己的上一行
            MCSheetRowData rowData = this.rowsData[index];
            rowsData.RemoveAt(index);

            int rowDataIndex = index + cnt;
            // After the removal the list is one shorter, so an insert position equal to Count
            // means the block ended at the last row; the row is appended instead.
            if (rowDataIndex == rowsData.Count)
            {
                rowsData.Add(rowData);
            }
            else
            {
                rowsData.Insert(index + cnt, rowData);      //向前偏移一位
            }

            return true;
        }

        /// <summary>
        /// 行数据下移
        /// </summary>
        /// <param name="index">行索引</param>
        /// <param name="cnt">行数</param>
        /// <returns>true成功,false失败</returns>
        public bool Rows_MoveDown(int index, int cnt)
        {
            // The row just below the block must exist, because that row is moved above the block.
            if ((index + cnt) >= rowsCnt)
            {
                return false;
            }

            // Checks cnt + 1 rows, so the row below the block must be valid too; a block is never
            // swapped with a reset row.
            if (!RowsIsValid(index, cnt + 1))
            {
                return false;
            }

            // With index 2 and cnt 2, row 4 is removed and reinserted at 2, so old rows 2 and 3
            // move to 3 and 4.
            int rowDataIndex = index + cnt;
            MCSheetRowData rowData = rowsData[rowDataIndex];
            rowsData.RemoveAt(rowDataIndex);
            rowsData.Insert(index, rowData);        //向后偏移一位

            return true;
        }

        /// <summary>
        /// 插入空行 
        /// </summary>
        /// <remarks>只能插入到无效的行位置处</remarks>
        /// <param name="index">插入位置</param>
        /// <param name="cnt">行数</param>
        /// <param name="runMode">指令类型</param>
        public void Rows_Insert(int index, int cnt, ushort runMode)
        {
            // New rows take the place of reset rows at the start of the invalid region, so there
            // must be at least cnt of them.
            int validRowsCnt = InvalidRows_StartIndex(); //无效点开始索引=有效行总数
            if (validRowsCnt < 0 || (validRowsCnt + cnt) > rowsCnt)
            {
                return;     //超出无效区域的范围
            }

            // The position must lie strictly inside the valid block; an index equal to the valid
            // count is rejected, so this method cannot append after the last valid row.
            if (index >= validRowsCnt)  //只能插入到无效的行位置处
            {
                return;
            }

            //构造插入数据
            MCSheetRowData[] insertRowsData = new MCSheetRowData[cnt];
            for (int i = 0; i < cnt; i++)
            {
                insertRowsData[i] = CreateDefaultRowData(runMode);
            }

            // Removing cnt reset rows before inserting cnt new ones keeps the list at rowsCnt.
            // With 10 rows, 4 valid, index 1 and cnt 2, rows 4 and 5 are dropped, and the two new
            // rows land at 1 and 2, leaving 6 valid rows.
            rowsData.RemoveRange(validRowsCnt, cnt);  //移除与插入数据数量相同的无效行数据
            rowsData.InsertRange(index, insertRowsData);    //将待插入数据插入
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="index">起始行</param>
        /// <param name="cnt">需要删除的行数</param>
        /// <returns>true成功,false失败</returns>
        public bool Rows_Delete(int index, int cnt)
        {
            if (index < 0)
            {
                return false;
            }

            int startIndex = index;
            int actualDelCnt = 0;

            // Only counts valid rows inside the range, which is cut off at rowsCnt, so deleting
            // past the valid block removes just the valid part. With 6 valid rows, index 4 and cnt
            // 5 give a count of 2.
            for (int i = 0; i < cnt; i++)
            {
                if (index >= rowsCnt)
                {
                    break;
                }

                if (rowsData[index].Valid)  //实际删除有效行的行数
                {
                    actualDelCnt++;
                }

                index++;
            }

            // The removed rows are the first actualDelCnt rows from startIndex; because valid rows
            // are packed at the front, these are the same valid rows counted above.
            MCSheetRowData[] delRowsData = new MCSheetRowData[actualDelCnt];

            index = startIndex;
            //初始化删除的行数据
            for (int i = 0; i < actualDelCnt; i++)
            {
                delRowsData[i] = rowsData[index++];

                // Reset in place before the move; the table's list still holds these same objects,
                // so they reach the tail already invalid.
                Initialize(delRowsData[i]);
            }

            //从队列中删除无效的数据(主要将删除的有效行移动到无效行区)
            rowsData.RemoveRange(startIndex, actualDelCnt);
            //复制被删除的数据(用队列的末尾)
            rowsData.AddRange(delRowsData);
            return true;
        }

        /// <summary>
        /// 清空已经编辑的行数据内容
        /// </summary>
        public void ClearIns()
        {
            // Resets every row, so all of them become invalid and ValidRowCnt drops to 0; the
            // common parameters are left as they are.
            foreach (MCSheetRowData rowsData in this.rowsData)
            {
                Initialize(rowsData);
            }
        }


        /// <summary>
        /// 数据的初始化
        /// </summary>
        private void Initialize()
        {
            commonParam = new AxisParamData();
            Initialize(commonParam);

            MCSheetRowData rowData;
            // Every row starts invalid, so a new table has no edited rows; a count of 0 or less
            // leaves the list empty.
            for (int i = 0; i < rowsCnt; i++)
            {
                rowData = new MCSheetRowData();
                Initialize(rowData);
                rowsData.Add(rowData);
            }
        }


        /// <summary>
        /// 公共数据的初始化
        /// </summary>
        /// <param name="param">公共数据</param>
        private void Initialize(AxisParamData param)
        {
            // Default common axis settings, used only when the table is constructed.
            param.BiasSpeed = 100;
            param.MaxSpeed = 3000;
            param.JogSpeed = 200;
            param.RZSpeedHi = 200;
            param.RZSpeedLo = 100;
            param.ZpCnt = 1;
            param.ZpAddress = 0;
            param.RzDirection = 0;
            param.RzOrgCntSP = 0;
            param.PulseCntPerRotation = 10000;
        }
        /// <summary>
        /// 行数据的初始化
        /// </summary>
        /// <param name="rowData">行数据内容</param>
        private void Initialize(MCSheetRowData rowData)
        {
            // Valid is cleared here, which is how delete and clear turn rows back into unused
            // slots.
            rowData.Valid = false;
            rowData.RunMode = 0;
            rowData.StopMode = 1;
            rowData.AccTime = 200;
            rowData.DecTime = 200;
            rowData.RunSpeed1 = 100;
            rowData.Target1 = 0;
            rowData.RunSpeed2 = 100;
            rowData.Target2 = 0;
            rowData.Target3 = 0;
            rowData.RepeatCtrl = 0;
            // NextIns, StopFlag and StopCtrl default to 0xffff, while the other fields default to
            // zero or small fixed values.
            rowData.NextIns = 0xffff;
            rowData.DiTriger = 0;
            rowData.StopWaitSp = 0;
            rowData.StopWaitTime = 0;
            rowData.StopFlag = 0xffff;
            rowData.StopCtrl = 0xffff;
            rowData.SDO0Ctrl = 0;
            rowData.SDO1Ctrl = 0;
            rowData.ScaraMode = 0;
            rowData.ScaraEndAngle = 0;
            rowData.DeltaH1 = 0;
            rowData.DSO0Ctrl = 0;
            rowData.DSO1Ctrl = 0;
            rowData.DeltaEndAngle = 0;
        }

        /// <summary>
        /// 创建缺省的行数据
        /// </summary>
        /// <param name="runMode">运动类型</param>
        /// <returns>行数据</returns>
        private MCSheetRowData CreateDefaultRowData(ushort runMode)
        {
            MCSheetRowData rowData = new MCSheetRowData();
            Initialize(rowData);
            // The mode and the Valid flag are set after the reset, since Initialize would
            // overwrite both.
            rowData.RunMode = runMode;
            rowData.Valid = true;
            return rowData;
        }        
    }

}
