/*
 * Writes a drive oscilloscope capture held in DriveOscData to CSV and reads such a file back.
 * Export builds all rows in memory: row 0 holds the time and channel headers, and each later row
 * holds a time and one cell per channel. Setup values and a channel parameter dictionary are
 * appended to the right of the first rows at fixed positions. Import first finds that dictionary
 * to rebuild parameters and bind channels by header text. It then reads setup values by row
 * position, gated by the version, then fills sample points and their min and max, writing into the
 * passed object as it goes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using DriveOscilloscope.DataX;
using DriveOscilloscope.Language;

using IXRANEX.OEMManager;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;


namespace DriveOscilloscope.FileX
{
    /// <summary>
    /// 功能：伺服触发式示波文件的保存和加载系列函数
    /// 版本：1.0
    /// 日期：2016.07.25
    /// </summary>
    public static class DriveTrigerOscFile
    {
        //
        // 导出到CSV文件
        //
        
        public static void ExportCsv_Save(string fileFullName, DriveOscData data)
        {
            // The whole file is assembled as one string per row before CsvFile.Save runs, so
            // nothing is handed to the file until the buffer is complete. An exception while
            // building the buffer means Save is never called.
            List<string> fileBuffer = new List<string>();

            ExportCsv_CreateFileBuffer(fileBuffer, data);

            CsvFile.Save(fileFullName, fileBuffer);
        }

        // private function
        private static void ExportCsv_CreateFileBuffer(List<string> fileBuffer, DriveOscData data)
        {
            // 1.创建表数据
            DriveOscSampleSetup sampleSetupData = data.OscSetup_Data.SampleSetup;
            // The buffer is indexed by row: index 0 is the header, index n+1 holds sample point n,
            // and every later block appends cells to rows that already exist. Setup, trigger and
            // channel settings come from OscSetup_Data, while captured values and the trigger
            // point come from OscSampleData.
            DriveOscTrigerSetup trigerSetup = data.OscSetup_Data.TrigerSetup;
            DriveOscChannelsSetup chnsSetup = data.OscSetup_Data.ChannelsSetup;
            DriveOscSampleData sampleData = data.OscSampleData;

            // 1.1>时间
            string buf = CsvFile.CreateCsvLine(GetUiText("OSC_File_Time"));
            // Row 0 starts with the time header. The channel names and the first info labels are
            // concatenated onto it later.
            fileBuffer.Add(buf);

            // 采样周期
            float sampleCycle = 1;
            // When the drive's control cycle was not read, the time column falls back to a cycle
            // of 1, so each time written equals its point index.
            if(sampleSetupData.ControlCycleReadOK)
            {
                sampleCycle = sampleSetupData.ControlCycleRead;
            }

            // 采样点数
            int samplePtCount = sampleSetupData.SamplePtCount;

            // 时间数据
            int samplePtNo = 0;
            // Each sample point adds one row holding its time. With ControlCycleRead 0.5, point 4
            // becomes the row at index 5 with time 2. These rows must exist before the channel
            // loops below append to fileBuffer[samplePtNo + 1].
            for (samplePtNo = 0; samplePtNo < samplePtCount; samplePtNo++)
            {
                // 时间数据
                float timeMs = sampleCycle * samplePtNo;

                buf = timeMs.ToString();
                buf = CsvFile.CreateCsvLine(buf);
                fileBuffer.Add(buf);
            }

            // 1.2>通道
            DriveOscChParamManager chParamManager = data.ChParamManager;
            DriveOscChParam chParam = null;

            // Values come from the currently active data group, which is the same group the
            // importer fills.
            DriveOscChDataGroup chDataGroup = sampleData.GetActiveGroup();
            DriveOscChannel channel = null;
            DriveOscChData chData = null;

            // 导出输出的通道数>=示波设置的通道数
            ushort channelsCount = (ushort)sampleSetupData.ChannelsCount;

            // 1.2.1>视波设置的通道
            ushort channelNo = 0;
            // Channels below ChannelsCount get a header and their values. A slot whose channel or
            // data object is missing adds no cell at all, so any later channel columns sit one
            // place further left in every row.
            for (channelNo = 0; channelNo < channelsCount; channelNo++)
            {
                channel = chnsSetup.GetChannel(channelNo);
                chData = chDataGroup.GetChData(channelNo);
                if (channel != null && chData != null)
                {
                    // 通道名
                    chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);
                    // The parameter is looked up by the channel's DataSourceId. Its Text becomes
                    // the header the importer later uses to match the channel against the
                    // dictionary. Without a parameter, a bare separator stands in for the name.
                    if (chParam != null)
                    {
                        buf = chParam.Text;
                        buf = CsvFile.CreateCsvLine(buf);
                        fileBuffer[0] += buf;
                    }
                    else
                    {
                        buf = ",";
                        fileBuffer[0] += buf;
                    }

                    // 通道数据
                    if (chData.SamplePtCount == 0 || chParam == null)  // 通道的数据点数为0或无通道参数的情况
                    {
                        // Each sample row still gets one empty cell for this channel, keeping
                        // every row's columns in line with the header.
                        for (samplePtNo = 0; samplePtNo < samplePtCount; samplePtNo++)
                        {
                            fileBuffer[samplePtNo + 1] += ",";
                        }
                    }
                    else // 通道数据点数正常情况
                    {
                        // Once the channel's own count is nonzero, points are read up to the
                        // setup's SamplePtCount rather than the channel's own count. The type then
                        // decides which view of the sample point is printed.
                        for (samplePtNo = 0; samplePtNo < samplePtCount; samplePtNo++)
                        {
                            // DataType 1, 11, 12, 3 and 5 are printed as signed 32-bit, 0 as
                            // float, and 2, 4 and 6 as unsigned 32-bit. Any other type appends
                            // nothing for that point. The same grouping is used for the trigger
                            // value and on import.
                            if (chParam.DataType == 1
                                || chParam.DataType == 11
                                || chParam.DataType == 12
                                || chParam.DataType == 3
                                || chParam.DataType == 5)
                            {
                                int val = chData.SamplePoints[samplePtNo].I32Value;

                                buf = val.ToString();
                                buf = CsvFile.CreateCsvLine(buf);

                                fileBuffer[samplePtNo + 1] += buf;
                            }
                            else if (chParam.DataType == 0)
                            {
                                float val = chData.SamplePoints[samplePtNo].F32Value;

                                buf = val.ToString();
                                buf = CsvFile.CreateCsvLine(buf);

                                fileBuffer[samplePtNo + 1] += buf;
                            }
                            else if (chParam.DataType == 2
                                || chParam.DataType == 4
                                || chParam.DataType == 6)
                            {
                                buf = chData.SamplePoints[samplePtNo].UI32Value.ToString();
                                buf = CsvFile.CreateCsvLine(buf);

                                fileBuffer[samplePtNo + 1] += buf;
                            }
                        }
                    }
                }
            }

            // 1.2.2>MaxChannelCount+
            int maxChannelsCount = sampleSetupData.MaxChannelsCount;
            // channelNo continues from ChannelsCount, so the slots up to MaxChannelsCount get a
            // header but only empty value cells. Each such slot that has a channel and data object
            // thus carries a named column, which the importer's name binding reads for all slots.
            for ( ; channelNo < maxChannelsCount; channelNo++)
            {
                channel = chnsSetup.GetChannel(channelNo);
                chData = chDataGroup.GetChData(channelNo);
                if (channel != null && chData != null)
                {
                    // 通道名
                    chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);
                    if (chParam != null)
                    {
                        buf = chParam.Text;
                        buf = CsvFile.CreateCsvLine(buf);
                        fileBuffer[0] += buf;
                    }
                    else
                    {
                        buf = ",";
                        fileBuffer[0] += buf;
                    }

                    // 设置通道数据
                    for (samplePtNo = 0; samplePtNo < samplePtCount; samplePtNo++)
                    {
                        fileBuffer[samplePtNo + 1] += ",";
                    }
                }
            }

            // 1.3>文件信息
            int line = 0;

            // 内容
            buf = GetUiText("OSC_File_File") + ":";
            // From here the setup block is appended to rows 0, 1, 2 and onward, to the right of
            // the channel columns. The labels come from GetUiText and follow the UI language. The
            // importer does not read these labels; it finds each value by its row position as the
            // last cell of that row.
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            buf = GetUiText("OSC_File_ScopeData");
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 版本
            buf = GetUiText("OSC_File_Version") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // The format version. The importer reads the model and trigger Pn block only for "1.1"
            // and "1.2", and the control cycle block only for "1.2".
            buf = "1.2";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 文件创建的时间
            buf = GetUiText("OSC_File_CreateTime") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // The creation time is the local time of the export.
            DateTime time = DateTime.Now;
            // The creation time uses the current culture's short format and is skipped on import.
            buf = time.ToString("g");
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.1>空行
            line++;

            // 2.2>通道数：
            // 标题
            buf = GetUiText("OSC_File_ChannelsCount") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            int csvChOut = sampleSetupData.ChannelsCount;
            // On import this must parse as a UInt16 from 1 to MaxChannelsCount, and the sample
            // count is recomputed from it.
            buf = csvChOut.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.3>采样周期
            // 标题
            buf = GetUiText("OSC_File_SampleCycle") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            int caycle = sampleSetupData.SampleCycle;
            // SampleCycle must parse as a UInt16 on import. There it is multiplied by the sample
            // count to give SampleCycleTotal.
            buf = caycle.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.4>触发类型
            // 标题
            buf = GetUiText("OSC_File_TriggerType") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            buf = DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            // The trigger type is written as the helper's display text and converted back with
            // TrigerTypeItemValue, so both directions rely on that text mapping.
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.5>触发值
            // 标题
            buf = GetUiText("OSC_File_TriggerValue") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            buf = Export_TrigerValueString(data);
            // The trigger level is stored as raw bytes and printed according to the trigger
            // channel's data type by Export_TrigerValueString.
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.6>触发通道
            // 标题
            buf = GetUiText("OSC_File_TriggerChannel") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            buf = GetUiText("OSC_File_Channel") + trigerSetup.TrigerChannelNo;
            // This is the localized channel label plus the 1-based channel number. The importer
            // turns it back into a number with GetTrigerChannelNo and requires it to be one of the
            // sampled channels.
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.7>触发条件
            // 标题
            buf = GetUiText("OSC_File_TriggerCondition") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            buf = DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
            // Written as helper text and read back with TrigerConditionItemValue.
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.8>触发延迟
            // 标题
            buf = GetUiText("OSC_File_TriggerDelay") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            ushort delay = trigerSetup.TrigerDelay;
            // The importer rejects delays outside 5 to 95.
            buf = delay.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.9>触发点索引  
            line++;
            // 标题
            buf = GetUiText("OSC_File_TriggerPtIdx") + ":";
            // Row 11 gets no cells from this block, so the trigger point index sits on row 12. The
            // importer skips the same row.
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // 数据
            int trigerPtIndex = sampleData.TrigerPtIndex;
            // The importer requires this index to be below the sample count it recomputes from the
            // channel count.
            buf = trigerPtIndex.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.10> 
            string strChanne = GetUiText("OSC_File_Channel");
            string strScale = GetUiText("OSC_File_Scale");
            string strOffset = GetUiText("OSC_File_Offset");

            // One scale row is written per channel slot up to MaxChannelsCount, starting at row
            // 14. With 4 slots they are rows 14 to 17, and the label numbers channels from 1.
            for (channelNo = 0; channelNo < maxChannelsCount; channelNo++)
            {
                // 标题
                line++;
                buf = strChanne + (channelNo + 1) + strScale + ":";
                buf = CsvFile.CreateCsvLine(buf);
                fileBuffer[line] += buf;

                // 数据
                channel = chnsSetup.GetChannel(channelNo);
                if (channel != null)
                {
                    float scaleY = channel.YScale;
                    // The importer strips exactly the four characters of "/DIV" and parses the
                    // rest. "0.5/DIV" reads back as 0.5.
                    buf = scaleY.ToString() + "/DIV";
                    buf = CsvFile.CreateCsvLine(buf);
                    fileBuffer[line] += buf;
                }
                else
                {
                    // A missing channel leaves a bare separator. The importer checks a scale row
                    // only when that slot's channel exists.
                    buf = ",";
                    fileBuffer[line] += buf;
                }
            }

            // One blank row separates the blocks. With 4 channels the offsets fill rows 19 to 22.
            line++;
            for (channelNo = 0; channelNo < maxChannelsCount; channelNo++)
            {
                // 标题
                line++;
                buf = strChanne + (channelNo + 1) + strOffset + ":";
                buf = CsvFile.CreateCsvLine(buf);
                fileBuffer[line] += buf;

                // 数据
                channel = chnsSetup.GetChannel(channelNo);
                // Offsets are written as integers. On import, every existing channel's offset must
                // parse as an int.
                if (channel != null)
                {
                    int offset = channel.YOffset;
                    buf = offset.ToString();
                    buf = CsvFile.CreateCsvLine(buf);
                    fileBuffer[line] += buf;
                }
                else
                {
                    buf = ",";
                    fileBuffer[line] += buf;
                }
            }
            line++;

            // 2.12>
            // 空行
            line++;
            // 自适应
            buf = GetUiText("OSC_File_AutoAdjust") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            // AutoAdjust is always written as FALSE. The importer reads it but does not apply it.
            buf = "FALSE";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.13>
            // 空行
            line++;
            // 型号
            buf = GetUiText("OSC_File_Model") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            // InternalModel is the text the importer passes to DriveInfoService.GetDriveInfo to
            // restore the drive info.
            if (data.DrvInfoRead.DrvInfo != null)
            {
                buf = data.DrvInfoRead.DrvInfo.InternalModel;
            }
            else
            {
                buf = ",";
            }
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.14> 1.1 type version
            // 采样时间单位 ini
            buf = GetUiText("OSC_File_TimeMode") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // This is the sample time mode; only 0 and 1 are taken back on import.
            int caycleTime = sampleSetupData.SampleTimeSetMode;
            buf = caycleTime.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 采样时间 ini
            buf = GetUiText("OSC_File_SampleCycleTime") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // float.ToString without a culture uses the current culture, as does the importer's
            // float.TryParse. A decimal separator therefore reads back as written only under the
            // same culture.
            float caycletime = sampleSetupData.SampleCycleTime;
            buf = caycletime.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 触发参数 Pn
            buf = GetUiText("OSC_File_TriggerPn") + ":";    // 触发PN
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // With 4 channel slots, rows 29 to 32 hold the Pn address, Pn data type, Pn value and
            // DiDo bit. All four are read back only for version 1.1 and 1.2 files.
            ushort pnAddr = trigerSetup.TrigerPnAddr;
            buf = pnAddr.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 触发参数 Pn
            buf = GetUiText("OSC_File_TriggerPnDataType") + ":";    // 触发PN
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            int dataType = trigerSetup.TrigerPnDataType;
            buf = dataType.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 触发参数 Pn
            buf = GetUiText("OSC_File_TriggerPnValue") + ":";    // 触发PN
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // The Pn trigger value is stored as raw bytes. Type 0 is 2 bytes unsigned and type 1
            // is 4 bytes signed, in BitConverter's host byte order. Any other type is written
            // empty.
            if (trigerSetup.TrigerPnDataType == 0)
            {
                buf = System.BitConverter.ToUInt16(trigerSetup.TrigerPnValue, 0).ToString();
            }
            else if (trigerSetup.TrigerPnDataType == 1)
            {
                buf = System.BitConverter.ToInt32(trigerSetup.TrigerPnValue, 0).ToString();
            }
            else
            {
                buf = ",";
            }
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 触发DiDo位值
            buf = GetUiText("OSC_File_DiDoTriggerValue") + ":";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // The bit is written as 1 or 0. The importer treats 1 as true and any other integer as
            // false.
            if (trigerSetup.TrigerBitValue == true)
            {
                buf = "1";
            }
            else
            {
                buf = "0";
            }
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 2.15> 1.2 type version
            // 空行
            line++;

            // Eservo版本
            buf = "Lorvebex:";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // This is the version text from OEMResourceManager. The importer steps over this row
            // without reading it.
            buf = OEMResourceManager.GetString("ServoVersion");
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 空行
            line++;

            buf = "ControlCycleReadOK:";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // The flag is written as exact uppercase TRUE or FALSE, because the importer compares
            // with "TRUE" case-sensitively.
            buf = (sampleSetupData.ControlCycleReadOK == true) ? "TRUE" : "FALSE";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            buf = "ControlCycle:";
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;

            // ControlCycleRead is written whether or not the read flag is set. The importer takes
            // the number back separately from the flag and uses 1 when it does not parse.
            buf = sampleSetupData.ControlCycleRead.ToString();
            buf = CsvFile.CreateCsvLine(buf);
            fileBuffer[line] += buf;
            line++;

            // 空行
            line++;

            // The parameter dictionary takes one row per channel slot, starting at row 39 with 4
            // slots. The value cell is OdIdx~OdSubIdx~DataType~Text; for example, index 8,
            // subindex 2, type 0 and text A give 8~2~0~A. Because these cells are appended to
            // existing sample rows, a capture with 4 slots needs at least 42 sample points for
            // rows 39 to 42 to exist.
            for (channelNo = 0; channelNo < maxChannelsCount; )
            {
                channel = chnsSetup.GetChannel(channelNo);
                chData = chDataGroup.GetChData(channelNo);
                if (channel != null && chData != null)
                {
                    // 通道数据
                    chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);

                    if (chParam != null)
                    {
                        // The label repeats the header text followed by a colon. The importer
                        // searches for the first channel's header plus a colon to find where this
                        // block starts.
                        buf = chParam.Text + ":";
                        buf = CsvFile.CreateCsvLine(buf);
                        fileBuffer[line] += buf;

                        // 通道类型
                        buf = chParam.OdIdx.ToString() + "~"
                            + chParam.OdSubIdx.ToString() + "~"
                            + chParam.DataType.ToString() + "~"
                            + chParam.Text;
                        buf = CsvFile.CreateCsvLine(buf);
                        fileBuffer[line] += buf;
                    }
                    else
                    {
                        buf = ",";
                        fileBuffer[line] += buf;
                    }
                }

                // The row advances even for a channel that writes nothing, so the dictionary keeps
                // one row per channel slot.
                channelNo++;
                line++;
            }
        }

        // 获取触发值
        private static string Export_TrigerValueString(DriveOscData data)
        {
            // Decodes the first 4 bytes of TrigerChValue in BitConverter's host byte order, using
            // the trigger channel's data type. The result stays "0" when the channel or its
            // parameter is missing, or when the type is outside the three groups.
            DriveOscChParamManager chParamManager = data.ChParamManager;

            DriveOscTrigerSetup trigerSetup = data.OscSetup_Data.TrigerSetup;
            DriveOscChannelsSetup channelsSetup = data.OscSetup_Data.ChannelsSetup;

            // 触发值
            string trigerValue = "0";

            // TrigerChannelNo is 1-based, while GetChannel takes a 0-based index.
            int trigerChannelNo = trigerSetup.TrigerChannelNo - 1;
            DriveOscChannel channel = channelsSetup.GetChannel(trigerChannelNo);
            if (channel != null)
            {
                DriveOscChParam chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);
                if (chParam != null)
                {
                    if(chParam.DataType == 1
                        || chParam.DataType == 11
                        || chParam.DataType == 12
                        || chParam.DataType == 3
                        || chParam.DataType == 5)
                    {
                        trigerValue = System.BitConverter.ToInt32(trigerSetup.TrigerChValue, 0).ToString();
                    }
                    else if (chParam.DataType == 0)
                    {
                        trigerValue = System.BitConverter.ToSingle(trigerSetup.TrigerChValue, 0).ToString();
                    }
                    else if (chParam.DataType == 2
                        || chParam.DataType == 4
                        || chParam.DataType == 6)
                    {
                        trigerValue = System.BitConverter.ToUInt32(trigerSetup.TrigerChValue, 0).ToString();
                    }
                }
            }

            return trigerValue;
        }


        //
        // 从CSV文件导入
        //
        
        public static bool ImportCsv_Load(string fileFullName, DriveOscData data)
        {
            // 1.csv文件
            List<string[]> fileBuffer = new List<string[]>();
            // CsvFile.Load fills one string array per row. Parsing writes straight into the passed
            // data, so a false result can leave some settings, such as the channel count, already
            // changed.
            CsvFile.Load(fileFullName, fileBuffer);

            // 2.解析文件数据
            return ImportCsv_ParseFileBuffer(fileBuffer, data);
        }

        // private
        private static bool ImportCsv_ParseFileBuffer(List<string[]> fileBuffer, DriveOscData data)
        {
            // Runs in a fixed order: dictionary search, channel binding by header text, setup rows
            // from the version row to AutoAdjust, version-gated blocks, then sample values. Each
            // setup value is the last cell of its row, and the row positions mirror the export.
            DriveInfoRead drvInfoData = data.DrvInfoRead;
            DriveOscChParamManager chParamManager = data.ChParamManager;

            DriveOscSampleSetup sampleSetupData = data.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup trigerSetup = data.OscSetup_Data.TrigerSetup;
            DriveOscChannelsSetup chnsSetup = data.OscSetup_Data.ChannelsSetup;
            DriveOscSampleData sampleData = data.OscSampleData;

            // 搜索数据
            int line = 0;
            string str = "";
            DriveOscChannel channel = null;
            DriveOscChParam chParam = null;

            // 1.1>正常的数据类型
            int maxChannelsCount = sampleSetupData.MaxChannelsCount;
            int chNo = 0;
            int col = 0;
            int row = 0;    // row:1+

            // 早期类型通道
            int errorCount = 0;

            // 非法数据模式
            string key = fileBuffer[0][1];
            // The key is the header cell of the first channel column. Starting at row 0, each
            // row's label cell is compared with the key plus a colon, which is how the export
            // labels that channel's dictionary row.
            while (key != null)
            {
                // 最后一列
                col = fileBuffer[row].Length - 2;
                // Rows shorter than row 0 cannot hold a dictionary label and count as a miss. Two
                // misses in a row end the search, as does a found dictionary (errorCount -1).
                if (col < fileBuffer[0].Length - 2)
                {
                    errorCount++;
                }
                else
                {
                    // The label is the second-to-last cell and the value the last one, the same
                    // pair the export appends to each setup row.
                    str = fileBuffer[row][col];
                    errorCount = 0;

                    if ((key + ":").Equals(str))
                    {
                        // Reads consecutive rows as dictionary entries, one per channel. It stops
                        // at the first entry that does not split into 4 '~' parts.
                        for (; chNo < maxChannelsCount; chNo++)
                        {
                            // 搜索数据
                            str = fileBuffer[row][col + 1];
                            if(str != null)
                            {
                                string[] strs = str.Split('~');
                                if (strs.Length != 4)
                                {
                                    break;
                                }
                                // Each entry becomes OdIdx, OdSubIdx, DataType and Text.
                                // Convert.ToUInt32 and Convert.ToInt32 throw on non-numeric text,
                                // so a damaged entry raises an exception instead of making the
                                // method return false.
                                chParamManager.AddItem(Convert.ToUInt32(strs[0]), Convert.ToUInt32(strs[1]), Convert.ToInt32(strs[2]), strs[3]);
                            }

                            // row moves with chNo, so entry chNo is read from the row chNo rows
                            // below the match.
                            row++;
                        }

                        // 数据字典设置完成，退出搜索
                        errorCount = -1;
                    }
                }

                // Moves on after a miss. After a found dictionary, the row already points past the
                // entries read, and the loop ends just below.
                row++;

                // 容错退出
                if (errorCount >= 2 || errorCount == -1)
                {
                    break;
                }
            }

            // Channels are bound to dictionary entries by the header text in row 0. Column chNo +
            // 1 is used because column 0 is the time.
            for (chNo = 0; chNo < maxChannelsCount; chNo++)
            {
                // 1.1>通道
                channel = chnsSetup.GetChannel(chNo);

                // 通道名
                str = fileBuffer[line][chNo + 1];

                // 通道可用数据搜索
                chParam = chParamManager.GetChParamByText(str);
                if (channel != null && chParam != null)
                {
                    // DataSourceId is set to the U32ID of the dictionary entry whose text matches
                    // the header. A header with no match leaves that channel's DataSourceId as it
                    // was.
                    channel.DataSourceId = chParam.U32ID;
                }
            }

            line = 0;
            // 文件版本
            line++;
            // Row 1: the version string decides which optional blocks are read further down.
            col = fileBuffer[line].Length - 1;
            // The version is kept as text and compared with "1.1" and "1.2" further down. Any
            // other value skips both optional blocks.
            string fileVer = fileBuffer[line][col];

            // 创建时间
            line++;

            // 空行
            line++;

            // 1.2>采样的通道数量
            line++;

            // 采样数
            col = fileBuffer[line].Length - 1;
            // Row 4 holds the channel count. A value that does not parse as UInt16 ends the import
            // with false.
            str = fileBuffer[line][col];
            ushort chsCountOut = 0;
            if(!UInt16.TryParse(str, out chsCountOut))
            {
                return false;
            }

            // A channel count of 0, or one above the hardware maximum, rejects the file.
            if(chsCountOut < 1 || chsCountOut > maxChannelsCount)
            {
                return false;
            }
            sampleSetupData.ChannelsCount = chsCountOut;
            // SamplePtCount is recomputed from the new channel count before the cycle total below
            // uses it.
            sampleSetupData.UpdateSamplePtCount();

            // 1.3>采样周期
            line++;
            col = fileBuffer[line].Length - 1;
            str = fileBuffer[line][col];
            ushort sampleCycle = 0;
            if(!UInt16.TryParse(str, out sampleCycle))
            {
                return false;
            }

            // Mode 0 is set here for every file. Version 1.1 and 1.2 files may replace it from
            // their own row later.
            sampleSetupData.SampleTimeSetMode = 0;
            sampleSetupData.SampleCycle = sampleCycle;
            // For example, 1000 points at a cycle of 2 give a SampleCycleTotal of 2000.
            sampleSetupData.SampleCycleTotal = sampleSetupData.SamplePtCount * sampleSetupData.SampleCycle;

            // 1.4 trigerType
            line++;
            col = fileBuffer[line].Length - 1;
            str = fileBuffer[line][col];
            // The text is mapped back with TrigerTypeItemValue and cast to int.
            trigerSetup.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(str);

            // 1.5 trigerValue
            line++;
            col = fileBuffer[line].Length - 1;
            // The trigger value text is kept until the trigger channel is known, because its
            // meaning depends on that channel's data type.
            string trigerText = fileBuffer[line][col];
            
            // 1.6 trigerChannel
            line++;
            col = fileBuffer[line].Length - 1;
            int chID = DriveOscHelper.GetTrigerChannelNo(fileBuffer[line][col]);
            // The trigger channel must be one of the channels that were sampled, numbered from 1.
            if (chID < 1 || chID > chsCountOut)
            {
                return false;
            }
            // The channel number is stored before the trigger value is parsed, because
            // Import_ParseTrigerChValue reads TrigerChannelNo to pick the channel and its data
            // type.
            trigerSetup.TrigerChannelNo = chID;

            // Trig value
            if (!Import_ParseTrigerChValue(data, trigerText))
            {
                return false;
            }

            // 1.7 trigerCondition
            line++;
            col = fileBuffer[line].Length - 1;
            str = fileBuffer[line][col];
            // The text is mapped back with TrigerConditionItemValue, the inverse of the helper
            // text the export writes.
            trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(str);

            // 1.8 TrigerDelay
            line++;
            col = fileBuffer[line].Length - 1;
            str = fileBuffer[line][col];
            ushort delay = 0;
            if (!UInt16.TryParse(str, out delay))
            {
                return false;
            }

            // Trigger delays outside 5 to 95 reject the file.
            if (delay < 5 || delay > 95)
            {
                return false;
            }
            trigerSetup.TrigerDelay = delay;

            // 1.9 TrigerIdx
            line++;
            // --
            line++;
            // The trigger point index is read as a signed 16-bit value. Text that does not parse
            // rejects the file.
            col = fileBuffer[line].Length - 1;
            str = fileBuffer[line][col];
            short ptIdx = 0;
            if (Int16.TryParse(str, out ptIdx))
            {
                // The trigger point index must lie below the sample count that was just
                // recomputed.
                if (ptIdx >= sampleSetupData.SamplePtCount)
                {
                    return false;
                }
                sampleData.TrigerPtIndex = ptIdx;
            }
            else
            {
                return false;
            }

            // 1.x channel scale
            line++;
            str = "";
            float scale = 1;

            // Scale rows are read for every slot up to MaxChannelsCount, so the row position
            // matches the export even when a slot has no channel. Such rows are not checked.
            for (chNo = 0; chNo < maxChannelsCount; chNo++)
            {
                // 标题
                line++;
                col = fileBuffer[line].Length - 1;
                // channel-i scale
                str = fileBuffer[line][col];

                // 数据
                channel = chnsSetup.GetChannel(chNo);
                if (channel != null)
                {
                    if (String.IsNullOrWhiteSpace(str))
                    {
                        return false;
                    }
                    else
                    {
                        // The scale text must end in "/DIV" and hold at least one character before
                        // it, which needs 5 or more characters. Text that does not parse falls
                        // back to 1.
                        if(str.Length < 5)
                        {
                            return false;
                        }
                        else
                        {
                            str = str.Substring(0, str.Length - 4);
                            if (!float.TryParse(str, out scale))
                            {
                                scale = 1;
                            }
                        }
                    }

                    // 放大比例 最小有效值
                    if (scale < 0.00000000001f)
                    {
                        return false;
                    }

                    // Text that parses to zero or a negative number has already rejected the file
                    // above. The fallback of 1 passes that check.
                    channel.YScale = scale;
                }
            }

            // 1.x channel offset
            // 空行
            line++;
            str = "";
            int offset = 0;

            // Offsets follow one blank row, mirroring the export. Each existing channel needs an
            // int here, or the import returns false.
            for (chNo = 0; chNo < maxChannelsCount; chNo++)
            {
                // 标题
                line++;
                col = fileBuffer[line].Length - 1;
                // channel-i offset
                str = fileBuffer[line][col];

                // 数据
                channel = chnsSetup.GetChannel(chNo);
                if (channel != null)
                {
                    if (!int.TryParse(str, out offset))
                    {
                        return false;
                    }
                    channel.YOffset = offset;
                }
            }

            // 空行
            line++;

            // AutoAdjust
            line++;
            col = fileBuffer[line].Length - 1;
            string autoAdjust = fileBuffer[line][col];

            // Version "1.0" files stop at AutoAdjust, so the model, sample time and Pn fields keep
            // their current values.
            if (fileVer == "1.1" || fileVer == "1.2")
            {
                // 空行
                line++;

                // Model Type
                line++;
                col = fileBuffer[line].Length - 1;
                string modelT = fileBuffer[line][col];
                // An unknown model leaves the current drive info unchanged.
                IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = DriveInfoService.GetDriveInfo(modelT);
                if (drvInfo != null)
                {
                    data.DrvInfoRead.DrvInfo = drvInfo;
                }

                line++;
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                int caycleTime = 0;
                if (int.TryParse(str, out caycleTime))
                {
                    // Only modes 0 and 1 are accepted. Any other value keeps the mode of 0 set
                    // above.
                    if (caycleTime == 0)
                    {
                        sampleSetupData.SampleTimeSetMode = 0;
                    }
                    else if (caycleTime == 1)
                    {
                        sampleSetupData.SampleTimeSetMode = 1;
                    }
                }

                line++;
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                float cycletime = 0;
                // A cycle time that does not parse keeps the current SampleCycleTime.
                if (float.TryParse(str, out cycletime))
                {
                    sampleSetupData.SampleCycleTime = cycletime;
                }

                // 1.22 Pn Addr
                line++;
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                ushort pnAddr = 0;
                // An address that does not parse keeps the current TrigerPnAddr.
                if (UInt16.TryParse(str, out pnAddr))
                {
                    trigerSetup.TrigerPnAddr = pnAddr;
                }

                // 1.23 Pn DataType
                line++;
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                int pnDataType = 0;
                // Only 0 and 1 are applied. Any other number, or text that does not parse, keeps
                // the previous Pn data type, and that type then decides how the next row is read.
                if (int.TryParse(str, out pnDataType))
                {
                    if (pnDataType == 0)
                    {
                        trigerSetup.TrigerPnDataType = 0;
                    }
                    else if (pnDataType == 1)
                    {
                        trigerSetup.TrigerPnDataType = 1;
                    }
                }

                // 1.24 Pn TrigerValue
                line++;
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                // The byte count copied follows the Pn data type that is now set: 2 bytes for type
                // 0 and 4 bytes for type 1.
                if (trigerSetup.TrigerPnDataType == 0)
                {
                    ushort triPnValue = 0;
                    if (UInt16.TryParse(str, out triPnValue))
                    {
                        // Only the first 2 bytes are overwritten, so bytes 2 and 3 of
                        // TrigerPnValue keep their earlier content. The export's ToUInt16 reads
                        // back just those first 2 bytes.
                        Array.Copy(BitConverter.GetBytes(triPnValue), trigerSetup.TrigerPnValue, 2);
                    }
                }
                else if (trigerSetup.TrigerPnDataType == 1)
                {
                    int triPnValue = 0;
                    if (Int32.TryParse(str, out triPnValue))
                    {
                        // All 4 bytes are replaced, in the layout the export's ToInt32 reads.
                        Array.Copy(BitConverter.GetBytes(triPnValue), trigerSetup.TrigerPnValue, 4);
                    }
                }

                // 1.25 TrigerDiDoBit
                line++;
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                int trigeBitVal = 0;
                // Text that does not parse keeps the current TrigerBitValue.
                if (int.TryParse(str, out trigeBitVal))
                {
                    trigerSetup.TrigerBitValue = trigeBitVal == 1 ? true : false;
                }
            }

            // 1.1 type version

            if (fileVer == "1.2")
            {
                // Skips the blank row, the Lorvebex row and the second blank row, landing on
                // ControlCycleReadOK.
                line += 4;
                // 1.2.1
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                // Only exact uppercase TRUE sets the flag. Any other text, including true in lower
                // case, clears it.
                sampleSetupData.ControlCycleReadOK = str == "TRUE" ? true : false;

                line += 1;
                // 1.2.2
                col = fileBuffer[line].Length - 1;
                str = fileBuffer[line][col];
                float cTime = 0;
                if (float.TryParse(str, out cTime))
                {
                    sampleSetupData.ControlCycleRead = cTime;
                }
                else
                {
                    sampleSetupData.ControlCycleRead = 1;
                }
            }
            else
            {
                // Older files carry no control cycle. A cycle of 1 makes the exported time column
                // equal the sample index.
                sampleSetupData.ControlCycleReadOK = false;
                sampleSetupData.ControlCycleRead = 1;
            }

            // 1.26 backup
            // Channel-1
            DriveOscChDataGroup chDataGroup = sampleData.GetActiveGroup();
            // Without an active group no sample values can be stored. The import then fails after
            // the setup values above were already written.
            if (chDataGroup == null)
            {
                return false;
            }

            // i=0 >> init values
            int minYSampPtIdx = 0;
            // The int, float and unsigned branches each keep their own min and max, while the pair
            // of point indexes is shared. All of them are reset for each channel below.
            int maxYSampPtIdx = 0;
            int minU32YIdx = 0;
            int maxU32Yidx = 0;
            float minF32Y = 0;
            float maxF32Y = 0;
            uint minU32Y = 0;
            uint maxU32Y = 0;

            int row_i = 0;
            int col_i = 0;

            int currIdx = 0;
            int sampPtCount = sampleSetupData.SamplePtCount;

            string strY = "";

            int int32_x = 0;
            float float_y = 0;
            uint uint32_y = 0;

            DriveOscChData chData = null;

            // Import Chdatas' Point
            for (chNo = 0; chNo < chsCountOut; chNo++)
            {
                // Only channels up to the file's channel count receive values. The remaining slots
                // are handled in the loop after this one.
                channel = chnsSetup.GetChannel(chNo);
                chData = chDataGroup.GetChData(chNo);
                if (channel != null && chData != null)
                {
                    // ChName>ChParam
                    chParam = chParamManager.GetChParamByU32Id(channel.DataSourceId);
                    
                    // A sampled channel without a parameter is neither enabled nor filled, so it
                    // keeps its previous points and count.
                    if (chParam != null)
                    {
                        // 通道使能
                        channel.Enabled = true;

                        // < 7 min/max
                        minYSampPtIdx = 0;
                        maxYSampPtIdx = 0;

                        minU32YIdx = 0;
                        maxU32Yidx = 0;

                        minF32Y = 0f;
                        maxF32Y = 0f;

                        minU32Y = 0;
                        maxU32Y = 0;

                        currIdx = 0;
                        // sampPtCount is reread from the setup, where UpdateSamplePtCount set it
                        // from the file's channel count.
                        sampPtCount = sampleSetupData.SamplePtCount;

                        // 重新初始化
                        for (currIdx = 0; currIdx < sampPtCount; currIdx++)
                        {
                            // Every point's index and X are reset first. X is 1-based, so point 0
                            // gets X 1 and point 9 gets X 10.
                            chData.SamplePoints[currIdx].SamplePtIdx = currIdx;
                            chData.SamplePoints[currIdx].X = (float)(currIdx + 1);
                        }

                        // Row 0 is the header, so point col_i is read from row col_i + 1, in
                        // column chNo + 1, the column the export wrote for channel chNo.
                        row_i = 1;
                        for (col_i = 0; col_i < sampPtCount; col_i++)
                        {
                            strY = fileBuffer[row_i][chNo + 1];

                            // int32 & uint32 & float
                            if (chParam.DataType == 1
                                || chParam.DataType == 11
                                || chParam.DataType == 12
                                || chParam.DataType == 3
                                || chParam.DataType == 5)
                            {
                                // A cell that does not parse leaves that point's value and buffer
                                // unchanged and is not counted for min/max.
                                if(int.TryParse(strY, out int32_x))
                                {
                                    chData.SamplePoints[col_i].I32Value = int32_x;
                                    // The 4-byte buffer mirrors the typed value in BitConverter's
                                    // host byte order.
                                    Array.Copy(BitConverter.GetBytes(int32_x), chData.SamplePoints[col_i].Buffer, 4);

                                    // Min and max are seeded from the first point only when that
                                    // point parses.
                                    if (col_i == 0)
                                    {
                                        minU32YIdx = int32_x;
                                        minYSampPtIdx = col_i;
                                        maxU32Yidx = int32_x;
                                        maxYSampPtIdx = col_i;
                                    }

                                    // 迭代
                                    if (int32_x < minU32YIdx)
                                    {
                                        // For values 3, -2 and 8, the first point seeds both
                                        // bounds at 3. Then -2 at index 1 becomes the min and 8 at
                                        // index 2 the max.
                                        minU32YIdx = int32_x;
                                        minYSampPtIdx = col_i;
                                    }
                                    if (int32_x > maxU32Yidx)
                                    {
                                        maxU32Yidx = int32_x;
                                        maxYSampPtIdx = col_i;
                                    }
                                }
                            }
                            else if (chParam.DataType == 0)
                            {
                                if (float.TryParse(strY, out float_y))
                                {
                                    chData.SamplePoints[col_i].F32Value = float_y;
                                    Array.Copy(BitConverter.GetBytes(float_y), chData.SamplePoints[col_i].Buffer, 4);

                                    // The float bounds are seeded and updated the same way as in
                                    // the int branch.
                                    if (col_i == 0)
                                    {
                                        minF32Y = float_y;
                                        minYSampPtIdx = col_i;
                                        maxF32Y = float_y;
                                        maxYSampPtIdx = col_i;
                                    }

                                    // 迭代
                                    if (float_y < minF32Y)
                                    {
                                        minF32Y = float_y;
                                        minYSampPtIdx = col_i;
                                    }
                                    if (float_y > maxF32Y)
                                    {
                                        maxF32Y = float_y;
                                        maxYSampPtIdx = col_i;
                                    }
                                }
                            }
                            else if (chParam.DataType == 2
                                || chParam.DataType == 4
                                || chParam.DataType == 6)
                            {
                                if (uint.TryParse(strY, out uint32_y))
                                {
                                    chData.SamplePoints[col_i].UI32Value = uint32_y;
                                    Array.Copy(BitConverter.GetBytes(uint32_y), chData.SamplePoints[col_i].Buffer, 4);

                                    // Unsigned values keep their own bounds, so a value above
                                    // Int32.MaxValue compares as a large number rather than a
                                    // negative one.
                                    if (col_i == 0)
                                    {
                                        minU32Y = uint32_y;
                                        minYSampPtIdx = col_i;
                                        maxU32Y = uint32_y;
                                        maxYSampPtIdx = col_i;
                                    }

                                    // 迭代
                                    if (uint32_y < minU32Y)
                                    {
                                        minU32Y = uint32_y;
                                        minYSampPtIdx = col_i;
                                    }
                                    if (uint32_y > maxU32Y)
                                    {
                                        maxU32Y = uint32_y;
                                        maxYSampPtIdx = col_i;
                                    }
                                }
                            }

                            row_i++;
                        }
                        // Every sampled channel is marked as holding the full SamplePtCount
                        // points, including cells that did not parse.
                        chData.SamplePtCount = sampPtCount;

                        // set samples min..max
                        // min/max minYsampIdx maxYsampIdx etc.
                        chData.SamplePtIdx_MinYValue = minYSampPtIdx;
                        chData.SamplePtIdx_MaxYValue = maxYSampPtIdx;

                        // The stored bounds come from the tracker of the channel's type group. For
                        // a type outside the groups, the indexes stay 0 and MinYValue and
                        // MaxYValue are left as they were.
                        if (chParam.DataType == 1
                                || chParam.DataType == 11
                                || chParam.DataType == 12
                                || chParam.DataType == 3
                                || chParam.DataType == 5)
                        {
                            chData.MinYValue = minU32YIdx;
                            chData.MaxYValue = maxU32Yidx;
                        }
                        else if (chParam.DataType == 0)
                        {
                            chData.MinYValue = minF32Y;
                            chData.MaxYValue = maxF32Y;
                        }
                        else if (chParam.DataType == 2
                                || chParam.DataType == 4
                                || chParam.DataType == 6)
                        {
                            chData.MinYValue = minU32Y;
                            chData.MaxYValue = maxU32Y;
                        }
                    }
                }
            }

            // 结尾
            for (; chNo < maxChannelsCount; chNo++)
            {
                // Slots from the file's channel count up to MaxChannelsCount are disabled and set
                // to zero points, so they report no data after the import.
                channel = chnsSetup.GetChannel(chNo);
                chData = chDataGroup.GetChData(chNo);
                if (channel != null && chData != null)
                {
                    channel.Enabled = false;
                    chData.SamplePtCount = 0;
                }
            }

            // Import trigerSampleData's Config
            // 1.26 CsvChannel
            sampleData.ChannelsCountSet = chsCountOut;
            // The set count comes from the file, while the actual count comes from
            // GetActualChannelsCount.
            sampleData.ChannelsCountAct = sampleSetupData.GetActualChannelsCount();

            // 1.27 CsvTrigerIdx
            sampleData.TrigerPtIndex = ptIdx;

            // 1.28 CsvSampleCount
            sampleData.SamplePtCount = sampleSetupData.SamplePtCount;

            // Reaching this point means every required field parsed. The sample data now carries
            // the file's channel count, trigger index and point count.
            return true;
        }

        // 导入触发值
        private static bool Import_ParseTrigerChValue(DriveOscData oscData, string valueText)
        {
            // Parses the trigger level text by the trigger channel's data type and stores its 4
            // bytes in TrigerChValue in BitConverter's host order, the layout
            // Export_TrigerValueString reads. Returns false when the channel or its parameter is
            // missing, or when the text does not parse for that type.
            DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscSampleSetup sampleSetupData = oscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Data.TrigerSetup;
            DriveOscChannelsSetup channelsSetup = oscData.OscSetup_Data.ChannelsSetup;

            // 触发值
            int trigerChannelNo = trigerSetup.TrigerChannelNo - 1;
            // The parameter is looked up through the channel's DataSourceId, as in export.
            DriveOscChannel channel = channelsSetup.GetChannel(trigerChannelNo);
            DriveOscChParam chParam = (channel != null) ? chParamManager.GetChParamByU32Id(channel.DataSourceId) : null;
            if (chParam == null)
            {
                return false;
            }

            if (chParam.DataType == 1
                || chParam.DataType == 11
                || chParam.DataType == 12
                || chParam.DataType == 3
                || chParam.DataType == 5)
            {
                int trigerValue = 0;
                if (!Int32.TryParse(valueText, out trigerValue))
                {
                    return false;
                }
                Array.Copy(BitConverter.GetBytes(trigerValue), trigerSetup.TrigerChValue, 4);
            }
            else if (chParam.DataType == 0)
            {
                float trigerValue = 0;
                if (!float.TryParse(valueText, out trigerValue))
                {
                    return false;
                }
                Array.Copy(BitConverter.GetBytes(trigerValue), trigerSetup.TrigerChValue, 4);
            }
            else if (chParam.DataType == 2
                || chParam.DataType == 4
                || chParam.DataType == 6)
            {
                uint trigerValue = 0;
                if (!UInt32.TryParse(valueText, out trigerValue))
                {
                    return false;
                }
                Array.Copy(BitConverter.GetBytes(trigerValue), trigerSetup.TrigerChValue, 4);
            }

            // A data type outside the three groups accepts any text and leaves TrigerChValue
            // unchanged.
            return true;
        }


        private static string GetUiText(string name)
        {
            // Labels are looked up through LanguageManager, so exported label text depends on the
            // active language.
            return LanguageManager.GetString(name);
        }
    }
}
