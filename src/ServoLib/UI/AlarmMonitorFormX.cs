/*
 * A Windows Forms panel that polls one drive axis for its alarm state through a monitor worker. It
 * shows the active alarm and fifteen timestamped history entries in a SourceGrid, and a text pane
 * gives details for the focused row. Two more workers send one-shot confirm-alarm and
 * clear-history commands. LoadProject must run before any worker starts, because it supplies the
 * project, drive info and axis that every worker parameter is built from; the first time the form
 * becomes visible, the monitor starts on its own. Worker events are posted onto the UI thread with
 * BeginInvoke, where they toggle buttons, update the status pane and write a shared error text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevAge.Drawing;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;

using DeviceComm;
using DeviceComm.Drive;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;


using ServoLib.Data;
using ServoLib.UI.Utility;
using ServoLib.Project;
using ServoLib.UI;

namespace ServoLib.UI
{
    public class AlarmMonitorFormX : Form
    {
        /// <summary>
        /// Raw timestamp units per millisecond (117187.5 / 1000 = 117.1875); AlarmTimeString
        /// divides a timestamp by this to get milliseconds.
        /// </summary>
        private const double TIMER_FREQ_KHZ = 117187.5 / 1000;

        /// <summary>
        /// Stores the axis, project and drive info, then resets the shared data object and builds
        /// the grid. Monitor_Run, ConfirmAlarm_Start and ClearAlarm_Start all dereference
        /// theDrvProj, so this must run before any of them, including the auto-start on first show.
        /// </summary>
        public void LoadProject(DriveProject proj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;

            theDrvProj = proj;
            theDrvInfo = proj.DrvInfo;
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // LoadData and LoadAlarmInfoGrid both return early when the drive info is null,
            // leaving the data object created in Initialize and an empty grid.
            LoadData();
            // Builds the 17 rows (header, active alarm, fifteen history rows) that
            // Common_AlarmInfo_Show later fills by row index.
            LoadAlarmInfoGrid();
        }

        #region 字段

        /// <summary>
        /// One-shot flag: the first time the form becomes visible, monitoring starts and this flag
        /// is cleared, so later hide/show cycles leave monitoring to the buttons.
        /// </summary>
        private bool EnableAutoStartMonitor = true;

        private AxisInfo theAxisInfo = null;
        private DriveProject theDrvProj = null;
        private DriveInfo theDrvInfo = null;
        private UInt32 theDbusSn = 0;

        /// <summary>
        /// Shared with the monitor worker: Monitor_Run hands this object over as param.Data, and
        /// AlarmInfo_Show reads its Buffer after each successful poll.
        /// </summary>
        private AlarmMonitorData theData = null;

        // 报警历史记录1
        private byte[] theAlarmInfoBuffer1 = new byte[200];
        // 报警历史记录2
        private byte[] theAlarmInfoBuffer2 = new byte[200];
        // 报警代码
        private UInt16[] theMonitorAlarmCodeItems = new UInt16[100];

        /// <summary>
        /// Created once in Initialize; its IsRunning flag makes Monitor_Run and Monitor_Stop return
        /// without effect when there is nothing to do.
        /// </summary>
        private AlarmMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// Last communication problem reported by any of the three workers. Successful matches and
        /// tasks clear it, and Monitor_WorkEnd_Update uses it as the prefix of the stopped message.
        /// </summary>
        private string theErrorMessage = "";

        /// <summary>
        /// Steps 1, 2, 3, 0 on each successful poll to animate the dots after the running message.
        /// </summary>
        private int theMonitorUpdateCounter = 0;
        /// <summary>
        /// Set to 5 when a confirm or clear succeeds. Each successful poll counts it down, and the
        /// running message is withheld until it reaches 0, so the command result stays on screen.
        /// </summary>
        private int monitorUpdatePauseCounter = 0;

        private AlarmConfirmWorkerX theConfirmWorker = null;

        private AlarmClearWorker theClearWorker = null;

        #endregion

        #region 构造

        public AlarmMonitorFormX()
        {
            // InitializeComponent must come first, because LoadUiText and the worker setup below
            // use the controls it creates.
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();

            // Gives theData a value before LoadProject runs; LoadData may replace it.
            theData = new AlarmMonitorData();

            // 监视器
            LoadMonitorWorker();
            // 报警确认
            LoadConfirmWorker();
            // 报警清除
            LoadClearWorker();

            // The three workers exist before these handlers are hooked, so both handlers can use
            // the worker fields without null checks.
            this.VisibleChanged += AlarmMonitorFormX_VisibleChanged;
            this.FormClosing += AlarmMonitorFormX_FormClosing;
        }

        private void LoadUiText()
        {
            // Replaces the designer's fixed button captions with strings from the language table.
            this.button_StartMonitor.Text = GetUiText("Monitor_Start");
            this.button_StopMonitor.Text = GetUiText("Monitor_Stop");

            this.button_ConfirmAlarm.Text = GetUiText("AlarmInfo_Confirm");
            this.button_ClearHistory.Text = GetUiText("AlarmInfo_ClearHistory");
        }

        #endregion

        #region 窗体事件

        private void AlarmMonitorFormX_VisibleChanged(object sender, EventArgs e)
        {
            // Only the first transition to visible auto-starts; Monitor_Run itself returns early
            // if a run is already in progress.
            if (this.Visible)
            {
                // 是否自动启动监视
                if (EnableAutoStartMonitor)
                {
                    this.Monitor_Run();

                    EnableAutoStartMonitor = false;
                }
            }
        }

        private void AlarmMonitorFormX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops each of the three workers that still reports IsRunning.
            this.Monitor_Stop();
            this.ConfirmAlarm_Stop();
            this.ClearAlarm_Stop();
        }

        #endregion

        #region 加载数据

        private void LoadData()
        {
            // The feature lookup needs both the drive info and the axis. Without them, or if no
            // feature is found, the existing data object is kept.
            if (theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature driveFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (driveFeature == null)
            {
                return;
            }

            // Replaces the shared data object; the driveFeature value only decides whether this
            // happens.
            theData = new AlarmMonitorData();
        }

        #endregion

        #region 显示

        // 后16个报警保存着最近的历史记录，从1200的位置开始保存，可以从1200开始向后读取16个记录，读到1275后向前读取

        private void AlarmInfo_Show()
        {
            // Needs theData.Buffer to hold at least 192 bytes, because a position word is read at
            // offset 190. Buffer word k stands for position 1200 + k, so positions 1201..1275 form
            // a 75-word ring at bytes 2..151. That ring holds fifteen 10-byte records.
            if (theData == null)
            {
                return;
            }

            if (theDrvInfo == null)
            {
                return;
            }

            byte[] buffer = theData.Buffer;

            // 先复制当前报警代码及当前设定
            int destIndex = 0;
            // Bytes 0..1, the current alarm code, are copied to the front unchanged.
            Array.Copy(buffer, 0, theAlarmInfoBuffer1, destIndex, 2);

            destIndex += 2;

            int destIndex2 = 190;       // 报警号保存的偏移量

            // Position in the ring where the rotation starts, read by BitConverter in the host's
            // byte order.
            UInt16 alarmCodeLast = BitConverter.ToUInt16(buffer, destIndex2);

            // 后16个报警保存着最近的历史记录，从1200的位置开始保存，可以从1200开始向后读取16个记录，读到1275后向前读取

            if (alarmCodeLast >= 1201 && alarmCodeLast <= 1275)
            {
                // Rotates the ring so it starts at alarmCodeLast. With 1210, the first copy moves
                // bytes 20..151 (132 bytes) to offsets 2..133, and the second moves bytes 2..19
                // (18 bytes) to 134..151, giving 150 bytes in all. With 1201, the second copy has
                // length 0.
                int stratIndex = (alarmCodeLast - 1200) * 2;
                int length = (1275 - alarmCodeLast + 1) * 2;

                Array.Copy(buffer, stratIndex, theAlarmInfoBuffer1, destIndex, length);
                destIndex += length;

                stratIndex = 2;
                length = (alarmCodeLast - 1201) * 2;

                Array.Copy(buffer, stratIndex, theAlarmInfoBuffer1, destIndex, length);
            }

            // When the position word is outside 1201..1275, nothing is copied past byte 1. Bytes 2
            // onward of theAlarmInfoBuffer1 then still hold what an earlier call left, or zeros on
            // the first call.
            Array.Copy(theAlarmInfoBuffer1, 0, theAlarmInfoBuffer2, 0, 2);

            int index1 = 142;
            int index2 = 2;

            // Reverses the record order. Record 14 of buffer1 (bytes 142..151) becomes record 0 of
            // buffer2 at bytes 2..11, and record 0 (bytes 2..11) ends at 142..151, so the record
            // just before the ring's start position is shown first.
            for (int i = 0; i < 15; i++)
            {
                Array.Copy(theAlarmInfoBuffer1, index1, theAlarmInfoBuffer2, index2, 10);

                index1 -= 10;
                index2 += 10;
            }

            // buffer2 now holds the active code at bytes 0..1 and fifteen records at bytes 2..151,
            // the layout Common_AlarmInfo_Show expects.
            Common_AlarmInfo_Show(theAlarmInfoBuffer2);
        }

        /// <summary>
        /// 客户自定义面板通用
        /// </summary>
        /// <param name="buffer"></param>
        private void Common_AlarmInfo_Show(byte[] buffer)
        {
            if (grid_Monitor == null)
            {
                return;
            }

            // Expects the active code in bytes 0..1, then one 10-byte record per history row: an
            // 8-byte timestamp followed by a 2-byte code. Row 1 gets the active alarm with an
            // empty time. Rows 2 up to RowsCount-1 take records in order, so the 17-row grid reads
            // bytes 2..151 of the 200-byte buffer.
            UInt64 dValue = 0;
            UInt16 wValue = 0;

            int index = 0;
            int rowIndex;

            // 最近发生的报警
            rowIndex = 1;

            grid_Monitor[rowIndex, 1].Value = "";

            wValue = BitConverter.ToUInt16(buffer, index);
            index += 2;

            grid_Monitor[rowIndex, 2].Value = AlarmCodeString(wValue);
            grid_Monitor[rowIndex, 3].Value = AlarmNoteString(wValue);

            // Codes are stored by grid row so a focused row can look up its alarm details. The
            // array has 100 entries, far more than the 17 rows used.
            theMonitorAlarmCodeItems[rowIndex] = wValue;

            // 历史报警
            int rowCount = grid_Monitor.RowsCount;
            rowIndex += 1;

            for (int i = rowIndex; i < rowCount; i++)
            {
                // The code follows the 8-byte timestamp. A zero code blanks the time cell even
                // when the timestamp bytes are nonzero, and the note shows the no-alarm text.
                wValue = BitConverter.ToUInt16(buffer, index + 8);
                grid_Monitor[i, 2].Value = AlarmCodeString(wValue);

                dValue = BitConverter.ToUInt64(buffer, index);

                if (wValue == 0)
                {
                    grid_Monitor[i, 1].Value = "";
                }
                else
                {
                    grid_Monitor[i, 1].Value = AlarmTimeString(dValue);
                }

                grid_Monitor[i, 3].Value = AlarmNoteString(wValue);

                theMonitorAlarmCodeItems[i] = wValue;

                // Advances to the next 10-byte record.
                index += 10;
            }
        }

        private string AlarmTimeString(UInt64 alarmTime)
        {
            if (alarmTime == 0)
            {
                return "";
            }

            // Example: 117187500 / 117.1875 = 1000000 ms, which gives ms 0, 1000 s, and the text
            // "0 : 16 : 40 : 000". Hours are not wrapped at 24.
            UInt64 time1 = (UInt64)(alarmTime / TIMER_FREQ_KHZ);

            UInt32 ms = (UInt32)(time1 % 1000);

            UInt64 time2 = time1 / 1000;

            UInt64 hour = (UInt64)(time2 / 3600);
            UInt32 minute = (UInt32)((time2 % 3600) / 60);
            UInt32 second = (UInt32)((time2 % 3600) % 60);

            string timeText = hour.ToString() + " : "
                + minute.ToString().PadLeft(2, '0') + " : "
                + second.ToString().PadLeft(2, '0') + " : "
                + ms.ToString().PadLeft(3, '0');

            return timeText;
        }

        private string AlarmCodeString(UInt32 alarmCode)
        {
            if (alarmCode == 0)
            {
                return "";
            }

            // Pads to two digits: 5 becomes "AL.05", while 123 stays "AL.123".
            return "AL." + alarmCode.ToString().PadLeft(2, '0');
        }

        private string AlarmNoteString(UInt32 alarmCode)
        {
            // Code 0 shows the language table's no-alarm text. Any other code goes to
            // DrvAlarmHelper.GetAlarmNote700, narrowed to 16 bits.
            if (alarmCode == 0)
            {
                return GetUiText("AlarmInfo_NoAlarm");
            }
            else
            {
                return DrvAlarmHelper.GetAlarmNote700((UInt16)alarmCode);
            }
        }

        #endregion

        #region 故障报警

        private void LoadAlarmInfoGrid()
        {
            // Without drive info the grid is left empty, and Common_AlarmInfo_Show then finds only
            // the designer's rows.
            if (theDrvInfo == null)
            {
                return;
            }

            Common_LoadAlarmInfoGrid();
        }

        private void Common_LoadAlarmInfoGrid()
        {
            if (grid_Monitor == null)
            {
                return;
            }

            // Four columns (label, time stamp, code, note); this overrides the designer's
            // six-column setting.
            Int32 columnCount = 4;
            Int32 rowHeight = 28;

            grid_Monitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grid_Monitor.EnableSort = false;

            grid_Monitor.ColumnsCount = columnCount;
            grid_Monitor.DefaultHeight = rowHeight;
            // Keeps row 0 fixed as the header.
            grid_Monitor.FixedRows = 1;

            grid_Monitor.Columns[0].Width = 150;
            grid_Monitor.Columns[1].Width = 150;
            grid_Monitor.Columns[2].Width = 150;
            grid_Monitor.Columns[3].Width = 400;

            // 禁止选择
            SourceGrid.Selection.SelectionBase selection = grid_Monitor.Selection as SourceGrid.Selection.SelectionBase;
            
            // A zero-width border and a focus colour equal to the normal back colour hide the
            // selection highlight. Focusing a row still raises FocusRowEntered, which fills the
            // detail pane.
            if (selection != null)
            {
                RectangleBorder brd = selection.Border;
                brd.SetWidth(0);

                selection.EnableMultiSelection = false;
                selection.Border = brd;
                selection.FocusBackColor = selection.BackColor;

                selection.FocusRowEntered += grid_Monitor_Selection_FocusRowEntered;
            }

            // 标题行样式
            DevAge.Drawing.VisualElements.ColumnHeader elementHeader = new DevAge.Drawing.VisualElements.ColumnHeader();
            // The header background is gray at alpha 32, a light translucent tint.
            elementHeader.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader viewHeader = new SourceGrid.Cells.Views.ColumnHeader();
            viewHeader.Background = elementHeader;
            viewHeader.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            viewHeader.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            viewHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            // Starts at -1 so the first increment gives row 0 for the header.
            int rowIndex = -1;
            int colIndex = 0;
            string text = "";

            // 标题
            rowIndex++;
            grid_Monitor.Rows.Insert(rowIndex);
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // The header row is 3 pixels taller than the data rows, with auto-sizing off so the
            // height sticks.
            grid_Monitor.Rows[rowIndex].Height = rowHeight + 3;

            colIndex = 0;
            text = GetUiText("AlarmInfo_Name");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(text);
            grid_Monitor[rowIndex, colIndex].View = viewHeader;

            colIndex = 1;
            text = GetUiText("AlarmInfo_TimeStamp");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(text);
            grid_Monitor[rowIndex, colIndex].View = viewHeader;

            colIndex = 2;
            text = GetUiText("AlarmInfo_AlarmCode");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(text);
            grid_Monitor[rowIndex, colIndex].View = viewHeader;

            colIndex = 3;
            text = GetUiText("AlarmInfo_Note");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(text);
            grid_Monitor[rowIndex, colIndex].View = viewHeader;
            
            // 第一个报警
            rowIndex++;
            // Row 1 holds the active alarm. Its label is fixed, and Common_AlarmInfo_Show fills
            // the other three cells.
            grid_Monitor.Rows.Insert(rowIndex);
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            text = GetUiText("AlarmInfo_ActiveAlarm");
            colIndex = 0;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

            text = "";
            colIndex = 1;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

            text = "";
            colIndex = 2;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

            text = "";
            colIndex = 3;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

            // 第二个到第十六个报警
            int rLast = 15 + rowIndex;

            // r runs 1..15 while rowIndex runs 2..16. History labels are numbered 01..15, and the
            // grid ends with 17 rows, matching the fifteen records decoded per poll.
            for (int r = rowIndex; r < rLast; r++)
            {
                rowIndex++;
                grid_Monitor.Rows.Insert(rowIndex);
                grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                // PadLeft gives two-digit suffixes, for example "01" for r = 1.
                text = GetUiText("AlarmInfo_HistoryAlarm") + " " + r.ToString().PadLeft(2, '0');
                colIndex = 0;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                text = "";
                colIndex = 1;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                text = "";
                colIndex = 2;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                text = "";
                colIndex = 3;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);
            }
        }

        /// <summary>
        /// 显示报警详情
        /// </summary>
        private void grid_Monitor_Selection_FocusRowEntered(object sender, RowEventArgs e)
        {
            // The row index is also the index into theMonitorAlarmCodeItems, and rows outside the
            // array are ignored. The header row and rows not yet filled map to code 0, because row
            // 0 is never written and MonitorStart_Update clears the array.
            if (e.Row < 0 || e.Row >= this.theMonitorAlarmCodeItems.Length)
            {
                return;
            }

            UInt16 alarmCode = this.theMonitorAlarmCodeItems[e.Row];
            string AlrmInfo = DrvAlarmHelper.GetAlarmInfo700(alarmCode);
            this.ShowAlarmInfo(AlrmInfo);
        }

        private void ShowAlarmInfo(string alrmInfo)
        {
            // Clears first, so a blank or whitespace-only detail leaves the pane empty instead of
            // showing the previous alarm's text.
            this.richTextBox_AlarmInfo.Clear();

            if (!string.IsNullOrWhiteSpace(alrmInfo))
            {
                this.richTextBox_AlarmInfo.AppendText(alrmInfo);
            }
        }

        #endregion

        #region 事件处理

        private void button_StartMonitor_Click(object sender, EventArgs e)
        {
            this.Monitor_Run();
        }

        private void button_StopMonitor_Click(object sender, EventArgs e)
        {
            this.Monitor_Stop();
        }

        private void button_ConfirmAlarm_Click(object sender, EventArgs e)
        {
            this.ConfirmAlarm_Start();
        }

        private void button_ClearHistory_Click(object sender, EventArgs e)
        {
            this.ClearAlarm_Start();
        }

        #endregion


        #region 报警

        private void Monitor_Run()
        {
            // Ignores the request while a run is in progress, which also covers the auto-start
            // after a manual start.
            if (theMonitorWorker.IsRunning)
            {
                return;
            }

            AlarmMonitorWorkerParameter param = new AlarmMonitorWorkerParameter();

            param.DrvInfo = theDrvInfo;
            // Uses whichever communication server is active at the time of the call.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // theData carries the axis to the worker and is the same object AlarmInfo_Show later
            // reads.
            theData.AxisInfoObject = theAxisInfo;
            param.Data = theData;

            param.MonitorCycle = 100;

            theMonitorWorker.Run(param);
        }

        private void Monitor_Stop()
        {
            if (theMonitorWorker.IsRunning)
            {
                theMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// Every handler hooked here has the same shape. It checks that the form has a live handle,
        /// then uses BeginInvoke to post the matching _Update method with the event args.
        /// Control.BeginInvoke throws when no handle exists, and posting keeps all control access
        /// on the UI thread.
        /// </summary>
        private void LoadMonitorWorker()
        {
            theMonitorWorker = new AlarmMonitorWorker();

            theMonitorWorker.WorkStart += theMonitorWorker_WorkStart;
            theMonitorWorker.WorkEnd += theMonitorWorker_WorkEnd;
            theMonitorWorker.MatchDriveInfoStart += theMonitorWorker_MatchDriveInfoStart;
            theMonitorWorker.MatchDriveInfoEnd += theMonitorWorker_MatchDriveInfoEnd;
            theMonitorWorker.TaskStart += theMonitorWorker_TaskStart;
            theMonitorWorker.TaskEnd += theMonitorWorker_TaskEnd;
            theMonitorWorker.CommErrorRetry += theMonitorWorker_CommErrorRetry;
            theMonitorWorker.HasException += theMonitorWorker_HasException;
        }

        private void theMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke queues the update and returns at once, so the raising code does not wait
            // for the UI work.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), new object[] { e });
            }
        }

        private void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Disables Start, enables Stop, and zeroes the per-row code table so no earlier codes
            // reach the detail pane.
            this.MonitorStart_Update();

            // Restarts the dot animation and drops any pending pause left by a confirm or clear.
            theMonitorUpdateCounter = 0;
            monitorUpdatePauseCounter = 0;

            string text = GetUiText("");
            this.Status_ShowNormalMessage(text);
        }

        private void theMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), new object[] { e });
            }
        }

        private void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.MonitorStop_Update();

            // theErrorMessage holds the last problem from any worker, or is empty after a clean
            // run, in which case the text starts with " >> ".
            string text = this.theErrorMessage + " >> " + GetUiText("AlarmInfo_MonitorStopped");
            this.Status_ShowWarningMessage(text);
        }

        private void theMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(text);
        }

        private void theMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 10000 is the status this code treats as a successful match. Any other value is
            // turned into language text by GetCommStatusString and kept as the error message.
            if (e.TheCommStatus != 10000)
            {
                string commStatus = GetCommStatusString(e.TheCommStatus);
                this.Status_ShowWarningMessage(commStatus);

                theErrorMessage = commStatus;
            }
            else
            {
                string text = GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(text);

                theErrorMessage = "";
            }
        }

        private void theMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), new object[] { e });
            }
        }

        private void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), new object[] { e });
            }
        }

        private void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only task ID 1 with Result 1 is handled; other tasks and failed results leave the
            // grid and status untouched.
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)// 任务成功
                {
                    // Redraws the grid from theData.Buffer on every successful poll.
                    this.AlarmInfo_Show();

                    string text = GetUiText("Comm_MonitorIsRunning");

                    // The counter goes 1, 2, 3, then wraps to 0, appending one, two, three or no
                    // dot groups in turn.
                    theMonitorUpdateCounter += 1;
                    if (theMonitorUpdateCounter > 3)
                    {
                        theMonitorUpdateCounter = 0;
                    }

                    if (theMonitorUpdateCounter == 1)
                    {
                        text += " ...";
                    }
                    else if (theMonitorUpdateCounter == 2)
                    {
                        text += " ... ...";
                    }
                    else if (theMonitorUpdateCounter == 3)
                    {
                        text += " ... ... ...";
                    }

                    // After a confirm or clear sets the pause to 5, polls take it to 4, 3, 2 and 1
                    // without touching the status. The fifth poll reaches 0 and shows the running
                    // text again.
                    if (monitorUpdatePauseCounter > 0)
                    {
                        monitorUpdatePauseCounter--;
                    }

                    if (monitorUpdatePauseCounter == 0)
                    {
                        this.Status_ShowOKMessage(text);
                    }

                    theErrorMessage = "";
                }
            }
        }

        private void theMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // TryIndex/TryCount shows which retry this is, for example "(2/3)".
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(text);

            // Only the bare retry text is kept for the stop message, without the counts.
            theErrorMessage = GetUiText("Comm_ErrorOccurRetry");
        }

        private void theMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Monitor_HasException_Update), new object[] { e });
            }
        }

        private void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Re-enables Start and disables Stop, then shows the exception's message and keeps it
            // for the stop text.
            this.MonitorStop_Update();

            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(text);

            theErrorMessage = text;
        }

        #endregion

        #region 确认当前报警

        private void ConfirmAlarm_Start()
        {
            // Ignores the request while a confirm is already in progress.
            if (this.theConfirmWorker.IsRunning)
            {
                return;
            }

            AlarmConfirmWorkerParameter param = new AlarmConfirmWorkerParameter();

            param.DrvInfo = theDrvInfo;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // The confirm worker gets the axis directly rather than through a data object.
            param.AxisInfoObject = theAxisInfo;

            this.theConfirmWorker.Run(param);
        }

        private void ConfirmAlarm_Stop()
        {
            if (theConfirmWorker.IsRunning)
            {
                theConfirmWorker.Stop();
            }
        }

        private void LoadConfirmWorker()
        {
            theConfirmWorker = new AlarmConfirmWorkerX();

            theConfirmWorker.WorkStart += theConfirmWorker_WorkStart;
            theConfirmWorker.WorkEnd += theConfirmWorker_WorkEnd;
            theConfirmWorker.MatchDriveInfoStart += theConfirmWorker_MatchDriveInfoStart;
            theConfirmWorker.MatchDriveInfoEnd += theConfirmWorker_MatchDriveInfoEnd;
            theConfirmWorker.TaskStart += theConfirmWorker_TaskStart;
            theConfirmWorker.TaskEnd += theConfirmWorker_TaskEnd;
            theConfirmWorker.CommErrorRetry += theConfirmWorker_CommErrorRetry;
            theConfirmWorker.HasException += theConfirmWorker_HasException;
        }

        private void theConfirmWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_WorkStart_Update), new object[] { e });
            }
        }

        private void Confirm_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Disables both command buttons until WorkEnd, so neither command can be started from
            // the buttons while one is being sent.
            this.CommStart_Update();

            string text = GetUiText("AlarmInfo_WriteConfirmCmd");
            this.Status_ShowNormalMessage(text);
        }

        private void theConfirmWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_WorkEnd_Update), new object[] { e });
            }
        }

        private void Confirm_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Re-enables both command buttons on WorkEnd.
            this.CommEnd_Update();
        }

        private void theConfirmWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void Confirm_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(text);
        }

        private void theConfirmWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void Confirm_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Same match handling as the monitor's handler, writing the same shared
            // theErrorMessage.
            if (e.TheCommStatus != 10000)
            {
                string commStatus = GetCommStatusString(e.TheCommStatus);
                this.Status_ShowWarningMessage(commStatus);

                theErrorMessage = commStatus;
            }
            else
            {
                string text = GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(text);

                theErrorMessage = "";
            }
        }

        private void theConfirmWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_TaskStart_Update), new object[] { e });
            }
        }

        private void Confirm_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theConfirmWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_TaskEnd_Update), new object[] { e });
            }
        }

        private void Confirm_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)// 任务成功
                {
                    string text = GetUiText("AlarmInfo_WriteConfirmCmdOK");
                    this.Status_ShowOKMessage(text);

                    // Holds off the monitor's running text for the next polls so this result stays
                    // visible; Monitor_TaskEnd_Update counts it down.
                    monitorUpdatePauseCounter = 5;
                    theErrorMessage = "";
                }
            }
        }

        private void theConfirmWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void Confirm_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(text);

            // Stores the plain error text, while the monitor's retry handler stores the retry
            // text.
            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        private void theConfirmWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Confirm_HasException_Update), new object[] { e });
            }
        }

        private void Confirm_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Resets the monitor's Start and Stop buttons. The command buttons are re-enabled only
            // by Confirm_WorkEnd_Update.
            this.MonitorStop_Update();

            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(text);

            theErrorMessage = text;
        }

        #endregion

        #region 清除报警历史

        private void ClearAlarm_Start()
        {
            // Ignores the request while a clear is already in progress.
            if (theClearWorker.IsRunning)
            {
                return;
            }

            AlarmClearWorkerParameter param = new AlarmClearWorkerParameter();

            param.DrvInfo = theDrvInfo;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // The clear worker gets the axis directly, like the confirm worker.
            param.AxisInfoObject = theAxisInfo;

            theClearWorker.Run(param);
        }

        private void ClearAlarm_Stop()
        {
            if (theClearWorker.IsRunning)
            {
                theClearWorker.Stop();
            }
        }

        private void LoadClearWorker()
        {
            theClearWorker = new AlarmClearWorker();

            theClearWorker.WorkStart += theClearWorker_WorkStart;
            theClearWorker.WorkEnd += theClearWorker_WorkEnd;
            theClearWorker.MatchDriveInfoStart += theClearWorker_MatchDriveInfoStart;
            theClearWorker.MatchDriveInfoEnd += theClearWorker_MatchDriveInfoEnd;
            theClearWorker.TaskStart += theClearWorker_TaskStart;
            theClearWorker.TaskEnd += theClearWorker_TaskEnd;
            theClearWorker.CommErrorRetry += theClearWorker_CommErrorRetry;
            theClearWorker.HasException += theClearWorker_HasException;
        }

        private void theClearWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_WorkStart_Update), new object[] { e });
            }
        }

        private void Clear_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Shares CommStart_Update with the confirm worker, so both command buttons stay
            // disabled while the clear is sent.
            this.CommStart_Update();

            string text = GetUiText("AlarmInfo_WriteClearCmd");
            this.Status_ShowNormalMessage(text);
        }

        private void theClearWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_WorkEnd_Update), new object[] { e });
            }
        }

        private void Clear_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.CommEnd_Update();
        }

        private void theClearWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void Clear_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(text);
        }

        private void theClearWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void Clear_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Same match handling as the monitor and confirm handlers, writing the shared
            // theErrorMessage.
            if (e.TheCommStatus != 10000)
            {
                string commStatus = GetCommStatusString(e.TheCommStatus);
                this.Status_ShowWarningMessage(commStatus);

                theErrorMessage = commStatus;
            }
            else
            {
                string text = GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(text);

                theErrorMessage = "";
            }
        }

        private void theClearWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_TaskStart_Update), new object[] { e });
            }
        }

        private void Clear_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theClearWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_TaskEnd_Update), new object[] { e });
            }
        }

        private void Clear_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)// 任务成功
                {
                    string text = GetUiText("AlarmInfo_WriteClearCmdOK");
                    this.Status_ShowOKMessage(text);

                    // Same pause as after a confirm: the next four successful polls leave this
                    // message on screen.
                    monitorUpdatePauseCounter = 5;
                    theErrorMessage = "";
                }
            }
        }

        private void theClearWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void Clear_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(text);

            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        private void theClearWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Clear_HasException_Update), new object[] { e });
            }
        }

        private void Clear_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Like the confirm handler, this resets the Start and Stop buttons;
            // Clear_WorkEnd_Update restores the command buttons.
            this.MonitorStop_Update();

            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(text);

            theErrorMessage = text;
        }

        #endregion

        #region 具体方法

        private void MonitorStart_Update()
        {
            this.button_StartMonitor.Enabled = false;
            this.button_StopMonitor.Enabled = true;

            // From here until the first poll fills the table, a focused row shows the details for
            // code 0.
            Array.Clear(this.theMonitorAlarmCodeItems, 0, this.theMonitorAlarmCodeItems.Length);
        }

        private void MonitorStop_Update()
        {
            this.button_StartMonitor.Enabled = true;
            this.button_StopMonitor.Enabled = false;
        }

        private void CommStart_Update()
        {
            this.button_ConfirmAlarm.Enabled = false;
            this.button_ClearHistory.Enabled = false;
        }

        private void CommEnd_Update()
        {
            this.button_ConfirmAlarm.Enabled = true;
            this.button_ClearHistory.Enabled = true;
        }


        /// <summary>
        /// The four status helpers differ only in colours: green for success, red for errors,
        /// orange for warnings, and light gray with black text for neutral messages.
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        public void Status_ShowErrorMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        public void Status_ShowWarningMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        public void Status_ShowNormalMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }


        /// <summary>
        /// Looks up a UI string by key in the language manager's common table.
        /// </summary>
        private string GetUiText(string stringName)
        {
            return Language.LanguageManager.GetCommonString(stringName);
        }

        private string GetParamString(string stringName)
        {
            return Language.LanguageManager.GetParamString(stringName);
        }

        /// <summary>
        /// Maps a numeric status to a language key through CommStatusText, then translates that
        /// key.
        /// </summary>
        private string GetCommStatusString(UInt32 commStatus)
        {
            string commStatusStr = CommStatusText.Get(commStatus);
            return Language.LanguageManager.GetCommonString(commStatusStr);
        }


        #endregion

        /// <summary>
        /// Signature shared by every _Update method, so each can be posted with BeginInvoke along
        /// with its event args.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private SourceGrid.Grid grid_Monitor;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_ConfirmAlarm;
        private System.Windows.Forms.Button button_ClearHistory;
        private System.Windows.Forms.Button button_StartMonitor;
        private System.Windows.Forms.Button button_StopMonitor;
        private ProgressPane theProgressBar;
        private System.Windows.Forms.SplitContainer splitContainer_Alarm;
        private System.Windows.Forms.RichTextBox richTextBox_AlarmInfo;

        /// <summary>
        /// Disposes the designer components. The workers are stopped in FormClosing, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-row, two-column table. A 180-pixel button panel sits on the left, and a
        /// horizontal split container on the right holds the grid above the read-only detail pane.
        /// Panel2 is fixed, so the detail pane keeps its height when the form resizes. The progress
        /// pane spans both columns in a 36-pixel bottom row. LoadUiText replaces the button
        /// captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_ConfirmAlarm = new System.Windows.Forms.Button();
            this.button_ClearHistory = new System.Windows.Forms.Button();
            this.button_StartMonitor = new System.Windows.Forms.Button();
            this.button_StopMonitor = new System.Windows.Forms.Button();
            this.theProgressBar = new ProgressPane();
            this.splitContainer_Alarm = new System.Windows.Forms.SplitContainer();
            this.grid_Monitor = new SourceGrid.Grid();
            this.richTextBox_AlarmInfo = new System.Windows.Forms.RichTextBox();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Alarm)).BeginInit();
            this.splitContainer_Alarm.Panel1.SuspendLayout();
            this.splitContainer_Alarm.Panel2.SuspendLayout();
            this.splitContainer_Alarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Controls.Add(this.splitContainer_Alarm, 1, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(784, 561);
            this.tlp_Client.TabIndex = 4;
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_ConfirmAlarm);
            this.panel_Operation.Controls.Add(this.button_ClearHistory);
            this.panel_Operation.Controls.Add(this.button_StartMonitor);
            this.panel_Operation.Controls.Add(this.button_StopMonitor);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 520);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_ConfirmAlarm
            // 
            this.button_ConfirmAlarm.Location = new System.Drawing.Point(14, 120);
            this.button_ConfirmAlarm.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ConfirmAlarm.Name = "button_ConfirmAlarm";
            this.button_ConfirmAlarm.Size = new System.Drawing.Size(140, 29);
            this.button_ConfirmAlarm.TabIndex = 2;
            this.button_ConfirmAlarm.Text = "确认当前报警";
            this.button_ConfirmAlarm.UseVisualStyleBackColor = true;
            this.button_ConfirmAlarm.Click += new System.EventHandler(this.button_ConfirmAlarm_Click);
            // 
            // button_ClearHistory
            // 
            this.button_ClearHistory.Location = new System.Drawing.Point(14, 160);
            this.button_ClearHistory.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_ClearHistory.Name = "button_ClearHistory";
            this.button_ClearHistory.Size = new System.Drawing.Size(140, 29);
            this.button_ClearHistory.TabIndex = 3;
            this.button_ClearHistory.Text = "清除报警历史";
            this.button_ClearHistory.UseVisualStyleBackColor = true;
            this.button_ClearHistory.Click += new System.EventHandler(this.button_ClearHistory_Click);
            // 
            // button_StartMonitor
            // 
            this.button_StartMonitor.Location = new System.Drawing.Point(14, 20);
            this.button_StartMonitor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_StartMonitor.Name = "button_StartMonitor";
            this.button_StartMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_StartMonitor.TabIndex = 0;
            this.button_StartMonitor.Text = "启动监视";
            this.button_StartMonitor.UseVisualStyleBackColor = true;
            this.button_StartMonitor.Click += new System.EventHandler(this.button_StartMonitor_Click);
            // 
            // button_StopMonitor
            // 
            this.button_StopMonitor.Location = new System.Drawing.Point(14, 60);
            this.button_StopMonitor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_StopMonitor.Name = "button_StopMonitor";
            this.button_StopMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_StopMonitor.TabIndex = 1;
            this.button_StopMonitor.Text = "停止监视";
            this.button_StopMonitor.UseVisualStyleBackColor = true;
            this.button_StopMonitor.Click += new System.EventHandler(this.button_StopMonitor_Click);
            // 
            // theProgressBar
            // 
            this.theProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.SetColumnSpan(this.theProgressBar, 2);
            this.theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theProgressBar.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theProgressBar.Location = new System.Drawing.Point(3, 528);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new System.Drawing.Size(778, 33);
            this.theProgressBar.TabIndex = 5;
            // 
            // splitContainer_Alarm
            // 
            this.splitContainer_Alarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_Alarm.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_Alarm.Location = new System.Drawing.Point(183, 3);
            this.splitContainer_Alarm.Name = "splitContainer_Alarm";
            this.splitContainer_Alarm.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer_Alarm.Panel1.Controls.Add(this.grid_Monitor);
            this.splitContainer_Alarm.Panel2.Controls.Add(this.richTextBox_AlarmInfo);
            this.splitContainer_Alarm.Size = new System.Drawing.Size(598, 519);
            this.splitContainer_Alarm.SplitterDistance = 300;
            this.splitContainer_Alarm.TabIndex = 6;
            // 
            // grid_Monitor
            // 
            this.grid_Monitor.ColumnsCount = 6;
            this.grid_Monitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Monitor.EnableSort = false;
            this.grid_Monitor.Location = new System.Drawing.Point(0, 0);
            this.grid_Monitor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.grid_Monitor.Name = "grid_Monitor";
            this.grid_Monitor.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Monitor.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid_Monitor.Size = new System.Drawing.Size(598, 300);
            this.grid_Monitor.TabIndex = 3;
            this.grid_Monitor.TabStop = true;
            this.grid_Monitor.ToolTipText = "";
            // 
            // richTextBox_AlarmInfo
            // 
            this.richTextBox_AlarmInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_AlarmInfo.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_AlarmInfo.Name = "richTextBox_AlarmInfo";
            this.richTextBox_AlarmInfo.ReadOnly = true;
            this.richTextBox_AlarmInfo.Size = new System.Drawing.Size(598, 215);
            this.richTextBox_AlarmInfo.TabIndex = 0;
            this.richTextBox_AlarmInfo.Text = "";
            // 
            // AlarmMonitorFormX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "AlarmMonitorFormX";
            this.Text = "AlarmMonitorFormX";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.splitContainer_Alarm.Panel1.ResumeLayout(false);
            this.splitContainer_Alarm.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Alarm)).EndInit();
            this.splitContainer_Alarm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
