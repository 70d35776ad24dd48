/*
 * Writes one oscilloscope capture, with its sampling, trigger and channel settings, to a CSV file,
 * and reads such a file back into the same data object. Export builds one string per row in
 * memory. Row 0 holds headers, rows 1..N hold a time column and one column per channel, and the
 * settings are appended as label/value pairs to the right of those same rows, starting again at
 * row 0. CsvFile quotes, writes, reads and splits the rows. Import then reads channel names from
 * row 0, each setting from the last cell of its fixed row, and samples from the channel columns.
 * Both directions rely on the same fixed row positions, so the two layouts have to change
 * together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo;



namespace DriveOscilloscope.File
{
    /// <summary>
    /// Every cell built by CreateCsvLine ends in a comma, and ParseCsvLine adds no empty token
    /// after a trailing comma, so the last real value of a row is the last element of its parsed
    /// array.
    /// </summary>
    public static class CsvFile
    {
        /// <summary>
        /// Writes each string in data as one line and replaces any existing file. Load reads with
        /// the same Encoding.Default, which keeps writing and reading symmetric.
        /// </summary>
        public static void Save(string fileName, List<string> data)
        {
            // sw starts as null so that the finally block closes it only if the constructor
            // succeeded; the writer is closed even when a write throws.
            StreamWriter sw = null;
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                sw = new StreamWriter(fileName, false, Encoding.Default);
                int num = data.Count;
                for (int i = 0; i < num; i++)
                {
                    sw.WriteLine(data[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        // 组合一行Csv缓冲（srcValue删除回车换行）
        public static string CreateCsvLine(string srcValue)
        {
            // Formats one cell together with its trailing separator. Null or empty input gives
            // just "," which is an empty cell. Embedded quotes are doubled, then the value is
            // wrapped in quotes if it has a comma or a quote. For example a,"b" becomes "a,""b""",
            // with the separator after it.
            if (string.IsNullOrEmpty(srcValue))
            {
                return ",";
            }

            if (srcValue.Contains("\""))
            {
                srcValue = srcValue.Replace("\"", "\"\"");
            }

            // This check runs after the doubling, so any value that had a quote is wrapped. The
            // wrapping is what AddCsvToken later strips and unescapes.
            if (srcValue.Contains(",") || srcValue.Contains("\""))
            {
                srcValue = "\"" + srcValue + "\"";
            }

            return srcValue + ",";
        }

        //-------------------------------------------------------------------------

        public static void Load(string fileName, List<string[]> data)
        {
            // Appends one string array per line to data, which is not cleared first. tokens is a
            // scratch list reused for every line; ParseCsvLine returns a fresh array through
            // ToArray, so clearing tokens for the next line does not change rows already added. An
            // empty line adds an empty array.
            List<string> tokens = new List<string>();
            StreamReader sr = null;
            try
            {
                string line = null;
                sr = new StreamReader(fileName, Encoding.Default);
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    if (line != null)
                    {
                        tokens.Clear();
                        string[] csvLine = ParseCsvLine(line, tokens);
                        data.Add(csvLine);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

        // 分析一行Csv缓冲
        private static string[] ParseCsvLine(string csvLine, List<string> tokens)
        {
            // Splits on commas that lie outside quotes, judged by whether the count of quote
            // characters seen so far is even. Trace for "a,b",c, : the first quote makes the count
            // 1, so the next comma is kept. The closing quote makes it 2, so the following comma
            // ends the token "a,b", which AddCsvToken strips to a,b. c ends at the last comma, and
            // the empty remainder adds nothing. A doubled quote adds 2 and keeps the parity.
            var tokenBuffer = new StringBuilder();
            int quoted = 0;
            char c = '\0';
            int num = csvLine.Length;
            for (int i = 0; i < num; i++)
            {
                c = csvLine[i];
                if (c == ',')
                {
                    // An even count means the scan is outside a quoted field, so this comma is a
                    // separator and is not copied into the token.
                    if ((quoted % 2) == 0)
                    {
                        AddCsvToken(tokens, tokenBuffer);
                        tokenBuffer.Length = 0;

                        continue;
                    }
                }

                // Quote characters are counted and also kept in the buffer; AddCsvToken removes
                // the enclosing pair and unescapes the doubled ones.
                if (c == '"')
                {
                    quoted++;
                }

                tokenBuffer.Append(c);
            }

            // A line that does not end in a comma yields its last cell here. A line ending in a
            // comma leaves the buffer empty, so no trailing empty token is added, while an empty
            // cell between two commas does produce a "" token.
            if (tokenBuffer.Length > 0)
            {
                AddCsvToken(tokens, tokenBuffer);
                tokenBuffer.Length = 0;
            }

            return tokens.ToArray();
        }

        /// <summary>
        /// Turns a raw buffered cell into its value. It drops one leading quote and, separately,
        /// one trailing quote, then collapses each doubled quote into one. For "x""y" the steps
        /// give x""y and then x"y. The buffer is left modified, and the caller resets its length
        /// afterwards.
        /// </summary>
        private static void AddCsvToken(List<string> tokens, StringBuilder tokenBuffer)
        {
            // token starts with a quote and end with a quote? strip them
            if ((tokenBuffer.Length > 0) && (tokenBuffer[0] == '\"'))
            {
                tokenBuffer.Remove(0, 1);
            }

            if ((tokenBuffer.Length > 0) && (tokenBuffer[tokenBuffer.Length - 1] == '\"'))
            {
                tokenBuffer.Remove(tokenBuffer.Length - 1, 1);
            }

            var tokenStr = tokenBuffer.ToString();
            tokens.Add(tokenStr.Replace("\"\"", "\""));
        }
    }

    public static class DriveTrigerOscFile
    {
        //--------------------------
        // Export Option
        //--------------------------
        public static void ExportCsv_Save(string fileFullName, DriveOscilloscope.Data.DriveOscData data)
        {
            // All rows are built in memory before anything is written. A failure while building
            // therefore leaves an existing file untouched; CsvFile.Save then deletes and rewrites
            // the target.
            List<string> fileBuffer = new List<string>();
            // 创建Csv文件缓冲
            ExportCsv_CreateFileBuffer(fileBuffer, data);

            // 写入Csv缓冲到文件
            CsvFile.Save(fileFullName, fileBuffer);
        }

        // 通道数据 Csv 文件：创建 Csv 文件缓冲
        private static void ExportCsv_CreateFileBuffer(List<string> fileBuffer, DriveOscilloscope.Data.DriveOscData data)
        {
            // Fills fileBuffer with 1 + SamplePtCount rows: column 0 is time, then one column per
            // channel, then setting pairs appended to rows from 0 onward. With m =
            // MaxChannelsCount, the settings reach row 29 + 2m, so SamplePtCount must be at least
            // 29 + 2m (37 for m = 4). Otherwise indexing past the end of the list throws.
            DriveOscilloscope.Data.DriveOscSampleSetup sampleSetup = data.OscSetup_Data.SampleSetup;
            DriveOscilloscope.Data.DriveOscTrigerSetup trigerSetup = data.OscSetup_Data.TrigerSetup;
            DriveOscilloscope.Data.DriveOscChannelsSetup chsSetup = data.OscSetup_Data.ChannelsSetup;
            DriveOscilloscope.Data.DriveOscSampleData sampleData = data.OscSampleData;

            // 添加标题行（时间、通道名）
            string text = CsvFile.CreateCsvLine(GetUiText("OSC_File_Time"));
            // Row 0 starts as the time header; channel names and the file label are concatenated
            // onto it later.
            fileBuffer.Add(text);

            // Time axis: without a read control cycle, each row's time is its sample index. With
            // one, the time is index × ControlCycleRead, for example 62.5 × 3 = 187.5 for sample
            // 3. Import does not read this column back.
            float cycleScale = 1.0f;
            if (sampleSetup.ControlCycleReadOK)
            {
                cycleScale = sampleSetup.ControlCycleRead;
            }
            // Sample r goes on row r + 1, because row 0 is the header.
            int ptCount = sampleSetup.SamplePtCount;
            // 添加时间数据
            for (int rowIndex = 0; rowIndex < ptCount; rowIndex++)
            {
                float xv = cycleScale * rowIndex;
                // ToString uses the current culture, so the decimal separator may be a comma;
                // CreateCsvLine then quotes the cell so it stays one field.
                text = xv.ToString();
                text = CsvFile.CreateCsvLine(text);
                fileBuffer.Add(text);
            }

            // 添加通道标题和通道数据
            DriveOscilloscope.Data.DriveOscChParamManager oscChParamManager = data.ChParamManager;
            DriveOscilloscope.Data.DriveOscChParam oscChParam = null;
            // Only the active group's channel data is exported.
            DriveOscilloscope.Data.DriveOscChDataGroup activeGroup = sampleData.GetActiveGroup();
            DriveOscilloscope.Data.DriveOscChannel drivOscChannel = null;
            DriveOscilloscope.Data.DriveOscChData oscChData = null;

            // Import reads channel index n from column n + 1, so the column order this loop
            // produces is what import relies on. If the channel setup or its data is null, no
            // column is added for that channel.
            int chCount = sampleSetup.ChannelsCount;
            int colIndex = 0;
            for (colIndex = 0; colIndex < chCount; colIndex++)
            {
                drivOscChannel = chsSetup.GetChannel(colIndex);
                oscChData = activeGroup.GetChData(colIndex);
                if ((drivOscChannel != null) && (oscChData != null))
                {
                    // The header cell is the parameter's display Text. Import maps that text back
                    // to a DataSourceId with GetChParamByText, so it must match between export and
                    // import.
                    oscChParam = oscChParamManager.GetChParamByU32Id(drivOscChannel.DataSourceId);
                    if (oscChParam != null)
                    {
                        // Data Source Name
                        text = oscChParam.Text;
                        text = CsvFile.CreateCsvLine(text);
                        fileBuffer[0] += text;
                    }
                    else
                    {
                        // For an unknown parameter, an empty header cell is written in place of a
                        // name.
                        text = ",";
                        fileBuffer[0] += text;
                    }

                    // With no samples or no parameter, the channel's column is written as empty
                    // cells.
                    if ((oscChData.SamplePtCount == 0) || (oscChParam == null))
                    {
                        // 通道数据
                        for (int j = 0; j < ptCount; j++)
                        {
                            fileBuffer[j + 1] += ",";
                        }
                    }
                    else
                    {
                        // 通道数据
                        for (int j = 0; j < ptCount; j++)
                        {
                            // Types 1, 2 and 3 are written from the integer view of each point,
                            // and type 0 from the float view. The same split is used in
                            // Export_TrigerValueString and on import.
                            if ((oscChParam.DataType == 1) || (oscChParam.DataType == 2) || (oscChParam.DataType == 3))
                            {
                                int i32Value = oscChData.SamplePoints[j].I32Value;
                                text = i32Value.ToString();
                                text = CsvFile.CreateCsvLine(text);
                                fileBuffer[j + 1] += text;
                            }
                            else if (oscChParam.DataType == 0)
                            {
                                float f32Value = oscChData.SamplePoints[j].F32Value;
                                text = f32Value.ToString();
                                text = CsvFile.CreateCsvLine(text);
                                fileBuffer[j + 1] += text;
                            }
                        }
                    }
                }
            }

            // Channels from ChannelsCount up to MaxChannelsCount get only a header name and empty
            // data cells, so row 0 still names them and import can restore their DataSourceId.
            // colIndex continues from where the first loop stopped.
            for (int colIndex2 = sampleSetup.MaxChannelsCount; colIndex < colIndex2; colIndex++)
            {
                drivOscChannel = chsSetup.GetChannel(colIndex);
                oscChData = activeGroup.GetChData(colIndex);
                if ((drivOscChannel != null) && (oscChData != null))
                {
                    oscChParam = oscChParamManager.GetChParamByU32Id(drivOscChannel.DataSourceId);
                    if (oscChParam != null)
                    {
                        // Data Source Name
                        text = oscChParam.Text;
                        text = CsvFile.CreateCsvLine(text);
                        fileBuffer[0] += text;
                    }
                    else
                    {
                        // 无用数据（分隔符）
                        text = ",";
                        fileBuffer[0] += text;
                    }

                    // 通道数据
                    for (int rowIndex = 0; rowIndex < ptCount; rowIndex++)
                    {
                        fileBuffer[rowIndex + 1] += ",";
                    }
                }
            }


            // 添加文件头文本
            int rowIndex4 = 0;
            // The settings block starts here, at row 0, right after the channel columns. Each
            // value sits on a fixed row that import reads back by the same row number, from the
            // last cell of that row.
            text = GetUiText("OSC_File_File") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            text = GetUiText("OSC_File_ScopeData");
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // 添加文件版本行
            rowIndex4++;
            text = GetUiText("OSC_File_Version") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Format version, written in the last cell of row 1; import uses it to decide whether
            // the extra 1.1 and 1.2 rows are present.
            text = "1.2";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // 添加文件创建时间行
            rowIndex4++;
            text = GetUiText("OSC_File_CreateTime") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Local time, formatted with the current culture's short date and time pattern; import
            // skips this row.
            DateTime utcNow = DateTime.Now;
            text = utcNow.ToString("g");
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            // Together with the next increment, this leaves row 3 without a setting.
            rowIndex4++;

            // 添加函数采样设置
            rowIndex4++;
            text = GetUiText("OSC_File_ChannelsCount") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Row 4: import accepts this value only within 1..MaxChannelsCount.
            int channelsCount = sampleSetup.ChannelsCount;
            text = channelsCount.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_SampleCycle") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            int sampleCycle = sampleSetup.SampleCycle;
            text = sampleCycle.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            // 添加触发器设置
            text = GetUiText("OSC_File_TriggerType") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // The trigger type is written as the helper's display item and turned back into a
            // value with TrigerTypeItemValue on import.
            text = DriveOscilloscope.Data.DriveOscHelper.TrigerTypeItem(trigerSetup.TrigerType);
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_TriggerValue") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Row 7: the trigger level, decoded from TrigerChValue using the trigger channel's
            // data type.
            text = Export_TrigerValueString(data);
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;


            text = GetUiText("OSC_File_TriggerChannel") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Row 8: the localized channel label followed by the 1-based channel number. Import
            // parses it with GetTrigerChannelNo and requires it to be within 1..ChannelsCount.
            text = GetUiText("OSC_File_Channel") + trigerSetup.TrigerChannelNo.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_TriggerCondition") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            text = DriveOscilloscope.Data.DriveOscHelper.TrigerConditionItem(trigerSetup.TrigerCondition);
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_TriggerDelay") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Row 10: import accepts only 5..95 here.
            ushort trigerDelay = trigerSetup.TrigerDelay;
            text = trigerDelay.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;


            // 添加触发器索引
            rowIndex4++;
            text = GetUiText("OSC_File_TriggerPtIdx") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            int trigerPtIndex = sampleData.TrigerPtIndex;
            text = trigerPtIndex.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            // 添加通道设置（比例和位移）
            string chText = GetUiText("OSC_File_Channel");
            string chOffSetText = GetUiText("OSC_File_Offset");
            string chYScaleText = GetUiText("OSC_File_Scale");
            // Scale rows: channel k (1-based) goes on row 13 + k, for example rows 14 to 17 when m
            // = 4. Each value gets a /DIV suffix, which import strips as the last four characters.
            int maxChannelsCount = sampleSetup.MaxChannelsCount;
            int colIndex4 = 0;
            for (; colIndex4 < maxChannelsCount; colIndex4++)
            {
                rowIndex4++;
                text = chText + (colIndex4 + 1).ToString() + chYScaleText + ":";
                text = CsvFile.CreateCsvLine(text);
                fileBuffer[rowIndex4] += text;

                drivOscChannel = chsSetup.GetChannel(colIndex4);
                if (drivOscChannel != null)
                {
                    float yScale = drivOscChannel.YScale;
                    text = yScale.ToString() + "/DIV";
                    text = CsvFile.CreateCsvLine(text);
                    fileBuffer[rowIndex4] += text;
                }
                else
                {
                    // Import accepts an empty scale cell only if GetChannel also returns null for
                    // this index when the file is loaded.
                    fileBuffer[rowIndex4] += ",";
                }
            }

            // One gap row, then the offset rows 15 + m to 14 + 2m (19 to 22 when m = 4).
            rowIndex4++;
            for (colIndex4 = 0; colIndex4 < maxChannelsCount; colIndex4++)
            {
                rowIndex4++;
                text = chText + (colIndex4 + 1).ToString() + chOffSetText + ":";
                text = CsvFile.CreateCsvLine(text);
                fileBuffer[rowIndex4] += text;

                drivOscChannel = chsSetup.GetChannel(colIndex4);
                if (drivOscChannel != null)
                {
                    int yOffset = drivOscChannel.YOffset;
                    text = yOffset.ToString();
                    text = CsvFile.CreateCsvLine(text);
                    fileBuffer[rowIndex4] += text;
                }
                else
                {
                    fileBuffer[rowIndex4] += ",";
                }
            }

            // 添加自动调节标志
            rowIndex4++;
            rowIndex4++;
            text = GetUiText("OSC_File_AutoAdjust") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            text = "FALSE";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;


            // 添加机种名称
            rowIndex4++;
            rowIndex4++;
            text = GetUiText("OSC_File_Model") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            if (data.DrvInfoRead.DrvInfo != null)
            {
                text = data.DrvInfoRead.DrvInfo.InternalModel;
            }
            else
            {
                // With no drive info the cell is a lone comma. CreateCsvLine quotes it, and import
                // reads it back as the one-character text ",".
                text = ",";
            }

            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            // Sample 相关参数,	
            text = GetUiText("OSC_File_TimeMode") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Import keeps this value only when it parses as 0 or 1.
            int sampleTimeSetMode = sampleSetup.SampleTimeSetMode;  //0, 1		
            text = sampleTimeSetMode.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_SampleCycleTime") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            float sampleCycleTime = sampleSetup.SampleCycleTime;
            text = sampleCycleTime.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            // 添加触发器参数地址和值 
            text = GetUiText("OSC_File_TriggerPn") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            ushort trigerPnAddr = trigerSetup.TrigerPnAddr;
            text = trigerPnAddr.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_TriggerPnDataType") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            int trigerPnDataType = trigerSetup.TrigerPnDataType;
            text = trigerPnDataType.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_TriggerPnValue") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // The parameter value is decoded from TrigerPnValue by data type: type 0 as an
            // unsigned 16-bit value from the first two bytes, type 1 as a signed 32-bit value from
            // the first four, and any other type as a quoted comma.
            if (0 == trigerSetup.TrigerPnDataType)
            {
                text = BitConverter.ToUInt16(trigerSetup.TrigerPnValue, 0).ToString();
            }
            else if (1 == trigerSetup.TrigerPnDataType)
            {
                text = BitConverter.ToInt32(trigerSetup.TrigerPnValue, 0).ToString();
            }
            else
            {
                text = ",";
            }
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = GetUiText("OSC_File_DiDoTriggerValue") + ":";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // Trigger bit written as 1 or 0; import sets TrigerBitValue to true only for 1.
            if (trigerSetup.TrigerBitValue)
            {
                text = "1";
            }
            else
            {
                text = "0";
            }
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;
            // The second increment leaves a gap row; the next label/value row (26 + 2m) is not
            // read on import.
            rowIndex4++;


            text = "Lorvebex:";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // This value comes from a resource string, not from the capture.
            text = IXRANEX.OEMManager.OEMResourceManager.GetString("ServoVersion");
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            // Another gap, then the two version 1.2 rows at 28 + 2m and 29 + 2m: whether the
            // control cycle was read, and its value.
            rowIndex4++;

            text = "ControlCycleReadOK:";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            text = sampleSetup.ControlCycleReadOK ? "TRUE" : "FALSE";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
            rowIndex4++;

            text = "ControlCycle:";
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;

            // The control cycle is written even when ControlCycleReadOK is false, and import
            // stores the parsed value in either case.
            cycleScale = sampleSetup.ControlCycleRead;
            text = cycleScale.ToString();
            text = CsvFile.CreateCsvLine(text);
            fileBuffer[rowIndex4] += text;
        }

        // 导出文件的触发器 
        private static String Export_TrigerValueString(DriveOscilloscope.Data.DriveOscData data)
        {
            // Formats the trigger level for row 7. TrigerChannelNo is 1-based, so channel 1 maps
            // to index 0. The first four bytes of TrigerChValue are read as Int32 for data types 1
            // to 3 or as Single for type 0. A missing channel, a missing parameter or any other
            // type gives "0".
            DriveOscilloscope.Data.DriveOscChParamManager chParamManager = data.ChParamManager;
            DriveOscilloscope.Data.DriveOscTrigerSetup trigerSetup = data.OscSetup_Data.TrigerSetup;
            DriveOscilloscope.Data.DriveOscChannelsSetup chsSetup = data.OscSetup_Data.ChannelsSetup;

            string str = "0";

            int chIndex = (int)(trigerSetup.TrigerChannelNo - 1);
            DriveOscilloscope.Data.DriveOscChannel chSetup = chsSetup.GetChannel(chIndex);
            if (chSetup != null)
            {
                DriveOscilloscope.Data.DriveOscChParam chParam = chParamManager.GetChParamByU32Id(chSetup.DataSourceId);
                if (chParam != null)
                {
                    // I32
                    if ((chParam.DataType == 1)
                        || (chParam.DataType == 2)
                        || (chParam.DataType == 3))
                    {
                        str = BitConverter.ToInt32(trigerSetup.TrigerChValue, 0).ToString();
                    }
                    // F32
                    else if (chParam.DataType == 0)
                    {
                        str = BitConverter.ToSingle(trigerSetup.TrigerChValue, 0).ToString();
                    }
                }
            }

            return str;
        }

        //--------------------------
        // Import Option
        //--------------------------
        // 导入 Csv 文件
        public static bool ImportCsv_Load(string fileFullName, DriveOscilloscope.Data.DriveOscData data)
        {
            // Reads the whole file into memory and then parses it into data. Returns false when a
            // checked value is invalid; a file that cannot be read, or has too few rows or cells,
            // throws instead. Settings applied before a failing check stay changed in data.
            List<string[]> fileBuffer = new List<string[]>();
            CsvFile.Load(fileFullName, fileBuffer);
            return ImportCsv_ParseFileBuffer(fileBuffer, data);
        }

        // 通道数据 Csv 文件：分析 Csv 文件缓冲
        private static bool ImportCsv_ParseFileBuffer(List<string[]> fileBuffer, DriveOscilloscope.Data.DriveOscData data)
        {
            // Walks the fixed row layout written by ExportCsv_CreateFileBuffer, then loads samples
            // into the active channel group. The order matters: channel DataSourceIds from row 0
            // must be set before the trigger value and the sample columns are decoded, because
            // both choose integer or float parsing from the channel's parameter type.
            // TrigerChannelNo must also be set before Import_ParseTrigerChValue runs.
            DriveOscilloscope.Data.DriveInfoRead drvInfoRead = data.DrvInfoRead;
            DriveOscilloscope.Data.DriveOscChParamManager dataSourceManager = data.ChParamManager;
            DriveOscilloscope.Data.DriveOscSampleSetup sampleSetup = data.OscSetup_Data.SampleSetup;
            DriveOscilloscope.Data.DriveOscTrigerSetup trigerSetup = data.OscSetup_Data.TrigerSetup;
            DriveOscilloscope.Data.DriveOscChannelsSetup chsSetup = data.OscSetup_Data.ChannelsSetup;
            DriveOscilloscope.Data.DriveOscSampleData sampleData = data.OscSampleData;

            int rowIndex = 0;

            int maxChCount = sampleSetup.MaxChannelsCount;

            string strValue = "";

            DriveOscilloscope.Data.DriveOscChannel chSetup = null;
            DriveOscilloscope.Data.DriveOscChParam chParam = null;

            // 第 0 行为通道名称
            for (int chIndex = 0; chIndex < maxChCount; chIndex++)
            {
                // Row 0, column chIndex + 1, holds the channel's parameter Text, so row 0 needs at
                // least MaxChannelsCount + 1 cells. A name that matches no parameter leaves that
                // channel's current DataSourceId in place.
                chSetup = chsSetup.GetChannel(chIndex);
                strValue = fileBuffer[rowIndex][chIndex + 1];
                chParam = dataSourceManager.GetChParamByText(strValue);
                if ((chSetup != null) && (chParam != null))
                {
                    // 读取 通道ID
                    chSetup.DataSourceId = chParam.U32ID;
                }
            }
            rowIndex = 0;


            // 第 1 行为文件版本
            rowIndex++;
            // The last cell of row 1 is the format version, compared further down to decide which
            // extra rows exist.
            int colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strScopeData = fileBuffer[rowIndex][colIndex];


            // 第 2 行为文件创建时间，不读取
            rowIndex++;

            // 第 3 行为空行（分隔行）
            rowIndex++;

            // 第 4 行为ChannelsCount
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strChannelsCount = fileBuffer[rowIndex][colIndex];
            ushort channelsCount = 0;
            if (!ushort.TryParse(strChannelsCount, out channelsCount))
            {
                return false;
            }
            // ChannelsCount must be within 1..MaxChannelsCount. UpdateSamplePtCount runs right
            // after, and the SamplePtCount it leaves is used below for SampleCycleTotal, the
            // trigger index check and the number of sample rows read.
            if ((channelsCount < 1) || (channelsCount > maxChCount))
            {
                return false;
            }
            sampleSetup.ChannelsCount = (int)(channelsCount);
            sampleSetup.UpdateSamplePtCount(); 

            // 第 5 行为SampleCycle
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strSampleCycle = fileBuffer[rowIndex][colIndex];
            UInt16 sampleCycle = 0;
            if (!ushort.TryParse(strSampleCycle, out sampleCycle))
            {
                return false;
            }
            // Mode 0 is set here in all cases; files of version 1.1 or later may set it again from
            // their own row. The total is points × cycle, for example 1000 × 2 = 2000.
            sampleSetup.SampleTimeSetMode = 0;
            sampleSetup.SampleCycle = (int)(sampleCycle);
            sampleSetup.SampleCycleTotal = sampleSetup.SamplePtCount * sampleSetup.SampleCycle;

            // 第 6 行为 TrigerType
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strTrigerType = fileBuffer[rowIndex][colIndex];
            trigerSetup.TrigerType = (int)Data.DriveOscHelper.TrigerTypeItemValue(strTrigerType);

            // 第 7 行为 TrigerValue
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            // Kept as text until the trigger channel is known, because its parse type depends on
            // that channel.
            string strTrigerValue = fileBuffer[rowIndex][colIndex];

            // 第 8 行为 TrigerChannelNo
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            int trigerChannelNo = Data.DriveOscHelper.GetTrigerChannelNo(fileBuffer[rowIndex][colIndex]);
            // Channel numbers are 1-based, so any number above the channel count read from row 4
            // is rejected.
            if ((trigerChannelNo < 1) || (trigerChannelNo > channelsCount))
            {
                return false;
            }
            trigerSetup.TrigerChannelNo = trigerChannelNo;

            if (false == Import_ParseTrigerChValue(data, strTrigerValue))
            {
                return false;
            }

            // 第 9 行为 TrigerCondition
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strTrigerCondition = fileBuffer[rowIndex][colIndex];
            trigerSetup.TrigerCondition = Data.DriveOscHelper.TrigerConditionItemValue(strTrigerCondition);

            // 第 10 行为 TrigerDelay 
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strTrigerDelay = fileBuffer[rowIndex][colIndex];
            UInt16 uInt16trigerDelay = 0;
            if (!ushort.TryParse(strTrigerDelay, out uInt16trigerDelay))
            {
                return false;
            }
            // The delay must lie within 5..95 inclusive.
            if ((uInt16trigerDelay < 5) || (uInt16trigerDelay > 95))
            {
                return false;
            }
            trigerSetup.TrigerDelay = uInt16trigerDelay;

            // 第 11 行为空行（分隔行）
            rowIndex++;

            // 第 12 行为 TrigerPtIndex
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strTrigerPtIndex = fileBuffer[rowIndex][colIndex];
            short shortTrigerPtIndex = 0;
            // Only an upper bound is checked: the index must be below SamplePtCount.
            if (short.TryParse(strTrigerPtIndex, out shortTrigerPtIndex))
            {
                // 正确
                if (shortTrigerPtIndex >= (sampleSetup.SamplePtCount))
                {
                    return false;
                }
                sampleData.TrigerPtIndex = (int)(shortTrigerPtIndex);
            }
            else
            {
                return false;
            }


            // 从第 14 行起为通道设置 YScale 和 YOffset
            rowIndex++;
            string strYScale = "";
            float yScale = 1.0F;
            for (int chIndex = 0; chIndex < maxChCount; chIndex++)
            {
                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                strYScale = fileBuffer[rowIndex][colIndex];
                chSetup = chsSetup.GetChannel(chIndex);

                if (chSetup != null)
                {
                    // A present channel needs a cell of at least five characters: a number plus
                    // the four-character /DIV suffix, so 0.5/DIV gives 0.5. A number that does not
                    // parse falls back to 1.0, but anything below 1e-11, including zero and
                    // negatives, fails the import.
                    if (string.IsNullOrWhiteSpace(strYScale))
                    {
                        return false;
                    }

                    if (strYScale.Length < 5)
                    {
                        return false;
                    }
                    strYScale = strYScale.Substring(0, strYScale.Length - 4);
                    if (false == float.TryParse(strYScale, out yScale))
                    {
                        yScale = 1.0F;
                    }

                    if ((yScale < 1e-11f))
                    {
                        return false;
                    }
                    chSetup.YScale = yScale;
                }
            }

            // Skips the gap row, so offsets start at row 15 + MaxChannelsCount.
            rowIndex++;
            string strYOffset = "";
            int yOffset = 0;
            for (int chIndex = 0; chIndex < maxChCount; chIndex++)
            {
                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                strYOffset = fileBuffer[rowIndex][colIndex];
                chSetup = chsSetup.GetChannel(chIndex);

                if (chSetup != null)
                {
                    // The offset must parse as an int for every channel whose setup exists.
                    if (!int.TryParse(strYOffset, out yOffset))
                    {
                        return false;
                    }

                    chSetup.YOffset = yOffset;
                }
            }


            // 自动调节标志（不使用）
            rowIndex++;
            rowIndex++;
            colIndex = (int)(fileBuffer[rowIndex].Length - 1);
            string strAutoAdjust = fileBuffer[rowIndex][colIndex];


            // In the version 1.1 and 1.2 rows each value is optional. A cell that fails to parse,
            // or falls outside its allowed values, leaves the current setting unchanged.
            if ((strScopeData == "1.1") || (strScopeData == "1.2"))
            {
                // 版本 1.1 起增加的相关参数
                rowIndex++;
                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string strModel = fileBuffer[rowIndex][colIndex];
                // The drive info is replaced only when the model text resolves to an entry.
                IXRANEX.ProductInfo.Drive.DriveInfo driveInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(strModel);
                if (driveInfo != null)
                {
                    data.DrvInfoRead.DrvInfo = driveInfo;
                }

                // sampleSetup Sample 相关参数 
                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_sampleTimeSetMode = fileBuffer[rowIndex][colIndex];
                int int_sampleTimeSetMode = 0;
                if (int.TryParse(str_sampleTimeSetMode, out int_sampleTimeSetMode))
                {
                    if (int_sampleTimeSetMode == 0)
                    {
                        sampleSetup.SampleTimeSetMode = 0;
                    }
                    else if (int_sampleTimeSetMode == 1)
                    {
                        sampleSetup.SampleTimeSetMode = 1;
                    }
                }

                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_sampleCycleTime = fileBuffer[rowIndex][colIndex];
                float fl_sampleCycleTime = 0;
                if (float.TryParse(str_sampleCycleTime, out fl_sampleCycleTime))
                {
                    sampleSetup.SampleCycleTime = fl_sampleCycleTime;
                }

                // 添加触发器参数地址和值
                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_trigerPnAddr = fileBuffer[rowIndex][colIndex];
                UInt16 ui16_trigerPnAddr = 0;
                if (UInt16.TryParse(str_trigerPnAddr, out ui16_trigerPnAddr))
                {
                    trigerSetup.TrigerPnAddr = ui16_trigerPnAddr;
                }

                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_trigerPnDataType = fileBuffer[rowIndex][colIndex];
                int int_trigerPnDataType = 0;
                if (int.TryParse(str_trigerPnDataType, out int_trigerPnDataType))
                {
                    if (int_trigerPnDataType == 0)
                    {
                        trigerSetup.TrigerPnDataType = 0;
                    }
                    else if (int_trigerPnDataType == 1)
                    {
                        trigerSetup.TrigerPnDataType = 1;
                    }
                }

                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_trigerPnValue = fileBuffer[rowIndex][colIndex];


                // The value bytes are copied into the start of TrigerPnValue according to the data
                // type now in effect, which is the previous type if the type cell did not parse.
                if (trigerSetup.TrigerPnDataType == 0)
                {
                    UInt16 ui16_trigerPnValue = 0;
                    if (UInt16.TryParse(str_trigerPnValue, out ui16_trigerPnValue))
                    {
                        Array.Copy(BitConverter.GetBytes(ui16_trigerPnValue), trigerSetup.TrigerPnValue, sizeof(UInt16));
                    }
                }
                else if (trigerSetup.TrigerPnDataType == 1)
                {
                    Int32 int_trigerPnValue = 0;

                    if (Int32.TryParse(str_trigerPnValue, out int_trigerPnValue))
                    {
                        Array.Copy(BitConverter.GetBytes(int_trigerPnValue), trigerSetup.TrigerPnValue, sizeof(Int32));
                    }
                }


                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_trigerBitValue = fileBuffer[rowIndex][colIndex];
                Int32 int_trigerBitValue = 0;
                if (int.TryParse(str_trigerBitValue, out int_trigerBitValue))
                {
                    // Only 1 sets the bit to true; any other number sets it to false.
                    trigerSetup.TrigerBitValue = (int_trigerBitValue == 1) ? true : false;
                }
            }


            // Version 1.2 only: skips the unread row and the gap rows to reach ControlCycleReadOK
            // at row 28 + 2m.
            if (strScopeData == "1.2")
            {
                //控制周期相关
                rowIndex++;
                rowIndex++;
                rowIndex++;
                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string str_controlCycleReadOK = fileBuffer[rowIndex][colIndex];
                // Only the exact text TRUE sets the flag. The control cycle falls back to 1.0 when
                // its cell does not parse.
                sampleSetup.ControlCycleReadOK = str_controlCycleReadOK == "TRUE" ? true : false;

                rowIndex++;
                colIndex = (int)(fileBuffer[rowIndex].Length - 1);
                string controlCycleRead = fileBuffer[rowIndex][colIndex];
                float controlCycleReadValue = 0;
                if (float.TryParse(controlCycleRead, out controlCycleReadValue))
                {
                    sampleSetup.ControlCycleRead = controlCycleReadValue;
                }
                else
                {
                    sampleSetup.ControlCycleRead = 1.0F;
                }
            }
            else
            {
                // Files below 1.2 carry no control cycle, so the setting resets to the unscaled
                // default, under which export's time column equals the sample index.
                sampleSetup.ControlCycleReadOK = false;
                sampleSetup.ControlCycleRead = 1.0F;
            }

            // 下面读取活动组的数据
            DriveOscilloscope.Data.DriveOscChDataGroup activeGroup = sampleData.GetActiveGroup();
            // Samples go into the active group only; without one the import fails after all the
            // settings above have been applied.
            if (activeGroup == null)
            {
                return false;
            }

            int minValue = 0;
            int maxValue = 0;
            int i_minValue = 0;
            int i_maxValue = 0;

            float fMinValue = 0.0F;
            float fMaxValue = 0.0F;
            int pointCount = sampleSetup.SamplePtCount;
            string strValue2 = "";
            int value2 = 0;
            float fValue2 = 0.0F;
            DriveOscilloscope.Data.DriveOscChData chData = null;
            // Only channels below ChannelsCount are loaded. Each needs a setup, a data object and
            // a known parameter; otherwise its buffers are left as they were.
            for (int chIndex = 0; chIndex < channelsCount; chIndex++)
            {
                chSetup = chsSetup.GetChannel(chIndex);
                chData = activeGroup.GetChData(chIndex);
                if ((chSetup != null) && (chData != null))
                {
                    // 读取数据类型 
                    chParam = dataSourceManager.GetChParamByU32Id(chSetup.DataSourceId);
                    if (chParam != null)
                    {
                        // A channel with a resolved parameter is enabled even if some of its cells
                        // fail to parse.
                        chSetup.Enabled = true;

                        minValue = 0;
                        maxValue = 0;
                        i_minValue = 0;
                        i_maxValue = 0;

                        fMinValue = 0.0F;
                        fMaxValue = 0.0F;

                        // 清除通道原缓冲
                        for (int pointIndex = 0; pointIndex < pointCount; pointIndex++)
                        {
                            // Resets the index and X of each point; X is 1-based, so point 0 gets
                            // X = 1.
                            chData.SamplePoints[pointIndex].SamplePtIdx = pointIndex;
                            chData.SamplePoints[pointIndex].X = pointIndex + 1;
                        }

                        // 读取的数据从 rowIndex = 1 起
                        rowIndex = 1;
                        // Sample rows start at row 1, one row per point, and this channel's values
                        // are in column chIndex + 1. Column 0, the time, is ignored. Each of these
                        // rows must have that column.
                        for (int pointIndex = 0; pointIndex < pointCount; pointIndex++)
                        {
                            strValue2 = fileBuffer[rowIndex][chIndex + 1];
                            if ((chParam.DataType == 1)
                                    || (chParam.DataType == 2)
                                    || (chParam.DataType == 3))
                            {
                                // For integer types the value is stored in I32Value and as four
                                // bytes, in machine byte order, in Buffer.
                                if (int.TryParse(strValue2, out value2))
                                {
                                    chData.SamplePoints[pointIndex].I32Value = value2;
                                    Array.Copy(BitConverter.GetBytes(value2), chData.SamplePoints[pointIndex].Buffer, sizeof(Int32));
                                    // Point 0 seeds the minimum and maximum. Later points replace
                                    // them only when strictly smaller or larger, so ties keep the
                                    // earliest index. For 3, -1, 7 the result is a minimum of -1
                                    // at index 1 and a maximum of 7 at index 2.
                                    if (pointIndex == 0)
                                    {
                                        minValue = value2;
                                        i_minValue = pointIndex;
                                        i_maxValue = pointIndex;
                                        maxValue = value2;
                                    }
                                    if (value2 < minValue)
                                    {
                                        minValue = value2;
                                        i_minValue = pointIndex;
                                    }
                                    if (value2 > maxValue)
                                    {
                                        maxValue = value2;
                                        i_maxValue = pointIndex;
                                    }
                                }
                            }
                            else if (chParam.DataType == 0)
                            {
                                // Type 0 follows the same pattern, storing the Single's four bytes
                                // in Buffer. A cell that fails to parse leaves that point's
                                // previous values and is not counted in the minimum or maximum.
                                if (float.TryParse(strValue2, out fValue2))
                                {
                                    chData.SamplePoints[pointIndex].F32Value = fValue2;
                                    Array.Copy(BitConverter.GetBytes(fValue2), chData.SamplePoints[pointIndex].Buffer, sizeof(Int32));
                                    if (pointIndex == 0)
                                    {
                                        fMinValue = fValue2;
                                        i_minValue = pointIndex;
                                        i_maxValue = pointIndex;
                                        fMaxValue = fValue2;
                                    }
                                    if (fValue2 < fMinValue)
                                    {
                                        fMinValue = fValue2;
                                        i_minValue = pointIndex;
                                    }
                                    if (fValue2 > fMaxValue)
                                    {
                                        fMaxValue = fValue2;
                                        i_maxValue = pointIndex;
                                    }
                                }
                            }
                            rowIndex++;
                        }
                        // The minimum and maximum are taken from the integer trackers for types 1
                        // to 3 and from the float trackers for type 0.
                        chData.SamplePtCount = pointCount;
                        chData.SamplePtIdx_MinYValue = i_minValue;
                        chData.SamplePtIdx_MaxYValue = i_maxValue;
                        if ((chParam.DataType == 1)
                                || (chParam.DataType == 2)
                                || (chParam.DataType == 3))
                        {
                            chData.MinYValue = minValue;
                            chData.MaxYValue = maxValue;
                        }
                        else if (chParam.DataType == 0)
                        {
                            chData.MinYValue = fMinValue;
                            chData.MaxYValue = fMaxValue;
                        }
                    }
                }
            }
            // 复位此次不采样的通道数据
            for (int chIndex = channelsCount; chIndex < maxChCount; chIndex++)
            {
                // Channels from ChannelsCount up to MaxChannelsCount are disabled and set to zero
                // sample points.
                chSetup = chsSetup.GetChannel(chIndex);
                chData = activeGroup.GetChData(chIndex);
                if ((chSetup != null) && (chData != null))
                {
                    chSetup.Enabled = false;
                    chData.SamplePtCount = 0;
                }
            }

            // The summary is written last, after every check has passed; ChannelsCountAct comes
            // from the setup's GetActualChannelsCount.
            sampleData.ChannelsCountSet = (int)channelsCount;
            sampleData.ChannelsCountAct = sampleSetup.GetActualChannelsCount();
            sampleData.TrigerPtIndex = (int)shortTrigerPtIndex;
            sampleData.SamplePtCount = sampleSetup.SamplePtCount;

            return true;
        }

        /// <summary>
        /// Parses the row 7 trigger level into the first four bytes of TrigerChValue, as Int32 for
        /// types 1 to 3 or as Single for type 0. Returns false when the channel or parameter is
        /// missing or the text does not parse. Any other data type leaves TrigerChValue unchanged
        /// and returns true.
        /// </summary>
        private static bool Import_ParseTrigerChValue(DriveOscilloscope.Data.DriveOscData oscData, string valueText)
        {
            DriveOscilloscope.Data.DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscilloscope.Data.DriveOscSampleSetup sampleSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscilloscope.Data.DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Data.TrigerSetup;
            DriveOscilloscope.Data.DriveOscChannelsSetup chsSetup = oscData.OscSetup_Data.ChannelsSetup;

            int chIndex = (int)(trigerSetup.TrigerChannelNo - 1);
            // The parameter is looked up by the trigger channel's DataSourceId, as in export, so
            // the data type used here matches the one used when the file was written.
            DriveOscilloscope.Data.DriveOscChannel chSetup = chsSetup.GetChannel(chIndex);
            DriveOscilloscope.Data.DriveOscChParam chParam = (chSetup != null) ? chParamManager.GetChParamByU32Id(chSetup.DataSourceId) : null;
            if (chParam == null)
            {
                return false;
            }

            if ((chParam.DataType == 1)
                || (chParam.DataType == 2)
                || (chParam.DataType == 3))
            {
                int intValue = 0;
                if (!int.TryParse(valueText, out intValue))
                {
                    return false;
                }

                // Writes four bytes in machine byte order, the layout that
                // Export_TrigerValueString reads back with BitConverter.
                Array.Copy(BitConverter.GetBytes(intValue), trigerSetup.TrigerChValue, 4);
            }
            else if (chParam.DataType == 0)
            {
                float value2 = 0.0F;
                if (!float.TryParse(valueText, out value2))
                {
                    return false;
                }

                Array.Copy(BitConverter.GetBytes(value2), trigerSetup.TrigerChValue, 4);
            }

            return true;
        }




        /// <summary>
        /// Looks up a localized label. Export's labels therefore follow the current language, while
        /// import finds settings by their row position, not by label text.
        /// </summary>
        private static string GetUiText(string name)
        {
            return Language.LanguageManager.GetString(name);
        }

    }
}
