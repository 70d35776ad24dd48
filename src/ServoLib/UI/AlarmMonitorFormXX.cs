/*
 * Shows the current alarm and fifteen past alarms of one drive axis in a grid, and lets the user
 * start or stop monitoring, confirm the current alarm and clear the alarm history. LoadProject
 * must run before monitoring starts, because the start methods read the project and drive info
 * that it stores. Three workers report progress through events, and each handler posts a matching
 * _Update method to the UI thread with BeginInvoke. On each successful monitor read,
 * AlarmInfo_Show puts the shared AlarmMonitorData buffer into display order and fills the grid.
 * theErrorMessage and monitorUpdatePauseCounter carry state across the handlers of all three
 * workers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    /// <summary>    
    /// 报警监控窗口
    /// 通过接收系统层消息进行窗口界面的控制
    /// </summary>      
    public partial class AlarmMonitorFormXX : Form
    {        
        /// <summary>
        /// Stores the project, axis and drive info, then builds theData and the grid rows. The rows
        /// must be built here because Common_AlarmInfo_Show writes into rows 1 to 16, and only
        /// Common_LoadAlarmInfoGrid creates them. Both steps return early when the drive info is
        /// null, so the grid gets no rows in that case.
        /// </summary>
        public void LoadProject(ServoLib.Project.DriveProject proj, ServoLib.Data.AxisInfo axisInfo)
        {
            this.theAxisInfo = axisInfo;
            this.theDrvProj = proj;

            this.theDrvInfo = proj.DrvInfo;
            // Kept as a field, but each Start method reads DeviceSn from theDrvProj again when it
            // is called. A later change in the project's comm settings therefore reaches the next
            // worker run.
            this.theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            this.LoadData();            
            this.LoadAlarmInfoGrid();            
        }

        ////////////////////////////////////////////////////////////////////////       
        // Fields
        ////////////////////////////////////////////////////////////////////////       

        private const double TIMER_FREQ_KHZ = 117.1875;
        /// <summary>
        /// Lets VisibleChanged start monitoring only the first time the form becomes visible. After
        /// that, monitoring starts only from the Start button.
        /// </summary>
        private bool EnableAutoStartMonitor = true;

        private Data.AxisInfo theAxisInfo = null;
        private ServoLib.Project.DriveProject theDrvProj = null;
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        private uint theDbusSn = 0;

        /// <summary>
        /// Passed to the monitor worker as AlarmMonitorWorkerParameter.Data and read back by
        /// AlarmInfo_Show. Its Buffer must hold at least 192 bytes, because a 2-byte value is read
        /// at offset 190.
        /// </summary>
        private AlarmMonitorData theData = null;

        /// <summary>
        /// Only the first 152 bytes are used: the 2-byte active code, followed by 150 bytes
        /// (fifteen 10-byte records) rotated out of the source buffer.
        /// </summary>
        private byte[] theAlarmInfoBuffer1 = new byte[200];    // 原始数据缓存区     
        /// <summary>
        /// Same 152-byte layout with the fifteen records in reverse order; Common_AlarmInfo_Show
        /// parses this layout.
        /// </summary>
        private byte[] theAlarmInfoBuffer2 = new byte[200];    // 转换后的数据缓存区

        /// <summary>
        /// Alarm code per grid row, indexed by row number. Index 0 (the header) is never written,
        /// index 1 is the active alarm and indexes 2 to 16 are the history rows. The focus handler
        /// looks up codes here to show their details.
        /// </summary>
        private ushort[] theMonitorAlarmCodeItems = new ushort[100];

        private AlarmMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// Last failure text from any of the three workers. The monitor's WorkEnd puts it in front
        /// of the stopped notice, and each successful match or task step resets it to empty.
        /// </summary>
        private string theErrorMessage = "";
        /// <summary>
        /// Cycles 1, 2, 3, 0 on successful monitor reads to animate the dots after the running
        /// message.
        /// </summary>
        private int theMonitorUpdateCounter = 0;
        /// <summary>
        /// Set to 5 when a confirm or clear succeeds, so that their OK message is not overwritten
        /// at once by the running message.
        /// </summary>
        private int monitorUpdatePauseCounter = 0;

        /// <summary>
        /// The confirm and clear workers run apart from the monitor worker, and each has its own
        /// IsRunning guard.
        /// </summary>
        private AlarmConfirmWorkerX theConfirmWorker = null;
        private AlarmClearWorker theClearWorker = null;

        ////////////////////////////////////////////////////////////////////////   
        // Constructor
        ////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 构造函数
        /// </summary>
        public AlarmMonitorFormXX()
        {
            // InitializeComponent must run first, because Initialize sets the captions of
            // designer-built buttons and wires events on the form they belong to.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Creates a placeholder AlarmMonitorData, so theData is never null. Then it creates the
        /// three workers and hooks their events before any of them can run. Last, it hooks
        /// VisibleChanged for the one-time auto start and FormClosing to stop every worker.
        /// </summary>
        private void Initialize()
        {
            this.LoadUiText();

            this.theData = new AlarmMonitorData();

            this.LoadMonitorWorker();
            this.LoadConfirmWorker();
            this.LoadClearWorker();

            this.VisibleChanged += new EventHandler(AlarmMonitorFormX_VisibleChanged);            
            this.FormClosing += new FormClosingEventHandler(AlarmMonitorFormX_FormClosing);
        }

        /// <summary>
        /// Replaces the designer's fixed button captions with strings from the language manager's
        /// common table.
        /// </summary>
        private void LoadUiText()
        {
            this.button_StartMonitor.Text = GetUiText("Monitor_Start");
            this.button_StopMonitor.Text = GetUiText("Monitor_Stop");

            this.button_ConfirmAlarm.Text = GetUiText("AlarmInfo_Confirm");
            this.button_ClearHistory.Text = GetUiText("AlarmInfo_ClearHistory");
        }

        /// <summary>
        /// Runs Monitor_Run the first time the form becomes visible. The flag is cleared
        /// afterwards, so hiding and showing the form again does not restart a stopped monitor.
        /// </summary>
        private void AlarmMonitorFormX_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && EnableAutoStartMonitor)
            {
                this.Monitor_Run();
                EnableAutoStartMonitor = false;
            }
        }

        /// <summary>
        /// Stops each running worker before the form closes. Events that still come in are dropped
        /// by the IsHandleCreated and IsDisposed checks in every worker handler.
        /// </summary>
        private void AlarmMonitorFormX_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Monitor_Stop();

            this.ConfirmAlarm_Stop();
            this.ClearAlarm_Stop();
        }

        /// <summary>
        /// 载入数据
        /// </summary>        
        private void LoadData()
        {
            // Returns without changes when drive info or axis info is missing, which keeps the
            // placeholder created in Initialize.
            if (theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            // The drive feature is used only as a gate: a null result for this axis index leaves
            // theData untouched.
            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(this.theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }

            // Replaces the data object. Monitor_Run hands over whichever object is current when it
            // starts, and AlarmInfo_Show reads that same field.
            this.theData = new AlarmMonitorData();              
        }     

        /// <summary>
        /// 报警信息采集值显示
        /// </summary>
        private void AlarmInfo_Show()
        {
            // These guards return before any grid change. theData is set in Initialize, so before
            // LoadProject it is the drive-info check that applies.
            if (theData == null)
            {
                return;
            }
            if (theDrvInfo == null)
            {
                return;
            }

            // The first 2 bytes, which hold the active alarm code read by Common_AlarmInfo_Show,
            // are copied unchanged to the front of buffer1.
            byte[] buffer = theData.Buffer;
            int totalSize = 0;
            Array.Copy(buffer, 0, theAlarmInfoBuffer1, totalSize, 2);
            totalSize += 2;

            // The 2-byte value at offset 190 sets where the ring of 75 words, in bytes 2 to 151 of
            // the source, starts. BitConverter reads it in the machine's byte order.
            int currentAlarmPos = 190;
            ushort currentAlarmCode = BitConverter.ToUInt16(buffer, currentAlarmPos);
            // Only values 1201 to 1275 rotate the ring. Any other value leaves bytes 2 to 151 of
            // buffer1 as the previous call left them, which is zeros before the first valid read.
            // Together the two copies always move 150 bytes. For 1210, the first copy moves source
            // bytes 20 to 151 (132 bytes) to buffer1 offset 2, and the second moves source bytes 2
            // to 19 (18 bytes) right after them.
            if (currentAlarmCode >= 1201 && currentAlarmCode <= 1275)
            {
                // (code - 1200) * 2 is the byte offset of word number code - 1200. For 1201 this
                // is offset 2, the start of the ring, so all 150 bytes come from this first copy.
                int pos = (currentAlarmCode - 1200) * 2;
                int size = (1275 - currentAlarmCode + 1) * 2;
                Array.Copy(buffer, pos, theAlarmInfoBuffer1, totalSize, size);
                totalSize += size;

                pos = 2;
                // The wrapped part: words 1 up to code - 1201, placed after the first part. For
                // 1201 its size is 0 and nothing is copied.
                size = (currentAlarmCode - 1201) * 2;
                Array.Copy(buffer, pos, theAlarmInfoBuffer1, totalSize, size);
            }

            // The active code stays in front, and the loop below then reverses the order of the
            // fifteen 10-byte records.
            Array.Copy(theAlarmInfoBuffer1, 0, theAlarmInfoBuffer2, 0, 2);

            // Source offsets run 142, 132 … 2 while destination offsets run 2, 12 … 142. The
            // record at buffer1 offset 142 becomes the first history row, and the one at offset 2
            // becomes the last.
            int pos1 = 142;
            int pos2 = 2;
            for (int i = 0; i < 15; i++)
            {
                Array.Copy(theAlarmInfoBuffer1, pos1, theAlarmInfoBuffer2, pos2, 10);
                pos1 -= 10;
                pos2 += 10;
            }

            Common_AlarmInfo_Show(theAlarmInfoBuffer2);            
        }

        /// <summary>
        /// Parses the buffer as a 2-byte active alarm code followed by 10-byte records, each an
        /// 8-byte time count and then a 2-byte code. It writes columns 1 to 4 of each row and
        /// stores each code in theMonitorAlarmCodeItems under its row index. The number of records
        /// read follows grid_Monitor.RowsCount. That count matches the 15 history records only with
        /// the 17-row grid built by Common_LoadAlarmInfoGrid.
        /// </summary>
        private void Common_AlarmInfo_Show(byte[] buffer)
        {
            if (grid_Monitor == null)
            {
                return;
            }

            ulong alarmTime = 0;
            ushort alarmCode = 0;
            int pos = 0;
            // Row 0 is the header, so the active alarm goes in row 1. Its time column is always
            // blank because the buffer holds no time for it.
            int r = 1;

            grid_Monitor[r, 1].Value = "";
            alarmCode = BitConverter.ToUInt16(buffer, pos);
            pos += 2;

            grid_Monitor[r, 2].Value = AlarmCodeString(alarmCode);
            grid_Monitor[r, 3].Value = AlarmClassString(alarmCode);
            grid_Monitor[r, 4].Value = AlarmNoteString(alarmCode);
            theMonitorAlarmCodeItems[r] = alarmCode;

            int rLimit = grid_Monitor.RowsCount;
            r += 1;
            while (r < rLimit)
            {
                // Each record stores the time first and the code 8 bytes later. The time is shown
                // only when the code is non-zero, so an empty slot shows a blank time and the
                // no-alarm text.
                alarmCode = BitConverter.ToUInt16(buffer, pos + 8);
                grid_Monitor[r, 2].Value = AlarmCodeString(alarmCode);

                alarmTime = BitConverter.ToUInt64(buffer, pos);
                if (alarmCode == 0)
                {
                    grid_Monitor[r, 1].Value = "";
                }
                else
                {
                    grid_Monitor[r, 1].Value = AlarmTimeString(alarmTime);
                }

                grid_Monitor[r, 3].Value = AlarmClassString(alarmCode);
                grid_Monitor[r, 4].Value = AlarmNoteString(alarmCode);
                theMonitorAlarmCodeItems[r] = alarmCode;

                // Moves on one 10-byte record: row 2 reads bytes 2 to 11, and row 16 reads bytes
                // 142 to 151.
                pos = pos + 10;
                r += 1;
            }
        }

        /// <summary>
        /// Turns a count of a 117.1875 kHz timer into hours : minutes : seconds : milliseconds, and
        /// hours are not wrapped at 24. For 421875000 counts: 421875000 / 117.1875 = 3600000 ms,
        /// which is 3600 s, shown as "1 : 00 : 00 : 000".
        /// </summary>
        private string AlarmTimeString(ulong alarmTime)
        {
            // A zero time gives an empty cell rather than "0 : 00 : 00 : 000".
            if (alarmTime == 0)
            {
                return "";
            }

            // 计算时间（单位为 ms）           
            ulong mSec = (ulong)(alarmTime / TIMER_FREQ_KHZ);
            // The double quotient is truncated toward zero, so 117187 counts (999.99 ms) give 999
            // ms, shown as "0 : 00 : 00 : 999".
            uint remainSec = (uint)(mSec % 1000);
            ulong totalSec = mSec / 1000;
            ulong hour = totalSec / 3600;
            uint min = (uint)((totalSec % 3600) / 60);
            uint sec = (uint)((totalSec % 3600) % 60);
            string ret = hour.ToString() + " : " + min.ToString().PadLeft(2, '0') + " : " + sec.ToString().PadLeft(2, '0') + " : " + remainSec.ToString().PadLeft(3, '0'); 

            return ret;
        }

        /// <summary>
        /// Zero means no alarm and gives an empty cell. Any other code is written in decimal,
        /// padded to at least two digits: 5 gives "AL.05" and 1203 gives "AL.1203".
        /// </summary>
        private string AlarmCodeString(uint alarmCode)
        {
            if (alarmCode == 0)
            {
                return "";
            }
            else
            {
                return "AL." + ((uint)alarmCode).ToString().PadLeft(2, '0');
            }
        }

        /// <summary>
        /// Zero gives the localized no-alarm text, and any other code is looked up through
        /// DrvAlarmHelper. Callers pass ushort values, so the cast back to ushort loses nothing.
        /// </summary>
        private string AlarmNoteString(uint alarmCode)
        {
            if (alarmCode == 0)
            {
                return this.GetUiText("AlarmInfo_NoAlarm");
            }

            string note = DrvAlarmHelper.GetAlarmNote700((ushort)alarmCode);            
            return note;
        }

        /// <summary>
        /// Same zero rule as AlarmNoteString; for other codes the class text comes from
        /// DrvAlarmHelper.
        /// </summary>
        private string AlarmClassString(uint alarmCode)
        {
            if (alarmCode == 0)
            {
                return this.GetUiText("AlarmInfo_NoAlarm");
            }

            string cls = DrvAlarmHelper.GetAlarmClass700((ushort)alarmCode);
            return cls;
        }

        /// <summary>
        /// Builds the grid only once drive info is known, so the grid has no data rows until
        /// LoadProject supplies it.
        /// </summary>
        private void LoadAlarmInfoGrid()
        {
            if (theDrvInfo == null)
            {
                return;
            }

            this.Common_LoadAlarmInfoGrid();
        }

        /// <summary>
        /// Sets up five columns and inserts 17 fixed-height rows: a header, the active-alarm row
        /// and 15 numbered history rows, matching the 15 records Common_AlarmInfo_Show reads. Rows
        /// are inserted at rising indexes starting from 0. Only the first column gets text here;
        /// columns 1 to 4 start empty and are filled by each monitor read.
        /// </summary>
        private void Common_LoadAlarmInfoGrid()
        {
            if (grid_Monitor == null)
            {
                return;
            }

            // 参数格线的基本设定            
            int columnCount = 5;
            int height = 28;
            grid_Monitor.BorderStyle = BorderStyle.FixedSingle;
            grid_Monitor.EnableSort = false;
            // The five columns set here replace the six set in the designer.
            grid_Monitor.ColumnsCount = columnCount;
            grid_Monitor.DefaultHeight = height;
            // One fixed row keeps the header in place when the grid scrolls.
            grid_Monitor.FixedRows = 1;

            grid_Monitor.Columns[0].Width = 150;
            grid_Monitor.Columns[1].Width = 150;
            grid_Monitor.Columns[2].Width = 150;
            grid_Monitor.Columns[3].Width = 100;
            grid_Monitor.Columns[4].Width = 400;

            // The selection border is made zero width, multi-select is turned off, and the focus
            // colour is set to the normal selection colour, so a focused row looks the same as a
            // selected one. FocusRowEntered drives the detail text under the grid.
            SourceGrid.Selection.SelectionBase selection = grid_Monitor.Selection as SourceGrid.Selection.SelectionBase;
            if (selection != null)
            {
                DevAge.Drawing.RectangleBorder border = selection.Border;
                border.SetWidth(0);
                selection.EnableMultiSelection = false;
                selection.Border = border;
                selection.FocusBackColor = selection.BackColor;
                selection.FocusRowEntered += new SourceGrid.RowEventHandler(grid_Monitor_Selection_FocusRowEntered);
            }

            // All five header cells share this one view, so a change to it changes every header.
            DevAge.Drawing.VisualElements.ColumnHeader background = new DevAge.Drawing.VisualElements.ColumnHeader();
            background.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader head = new SourceGrid.Cells.Views.ColumnHeader();
            head.Background = background;
            head.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            head.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            head.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            // 参数栏位
            int row = -1;
            int pos = 0;
            string value = "";            

            row++;            
            grid_Monitor.Rows.Insert(row);
            grid_Monitor.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            // The header row is 3 pixels taller than the 28-pixel data rows, and AutoSizeMode None
            // keeps these heights fixed.
            grid_Monitor.Rows[row].Height = height + 3;

            pos = 0;  // 栏位位置       
            value = this.GetUiText("AlarmInfo_Name");
            grid_Monitor[row, pos] = new SourceGrid.Cells.ColumnHeader(value);
            grid_Monitor[row, pos].View = head;

            pos = 1;
            value = this.GetUiText("AlarmInfo_TimeStamp");
            grid_Monitor[row, pos] = new SourceGrid.Cells.ColumnHeader(value);
            grid_Monitor[row, pos].View = head;

            pos = 2;
            value = this.GetUiText("AlarmInfo_AlarmCode");
            grid_Monitor[row, pos] = new SourceGrid.Cells.ColumnHeader(value );
            grid_Monitor[row, pos].View = head;

            pos = 3;
            value = this.GetUiText("AlarmInfo_AlarmClass");
            grid_Monitor[row, pos] = new SourceGrid.Cells.ColumnHeader(value);
            grid_Monitor[row, pos].View = head;

            pos = 4;
            value = this.GetUiText("AlarmInfo_Note");
            grid_Monitor[row, pos] = new SourceGrid.Cells.ColumnHeader(value);
            grid_Monitor[row, pos].View = head;
            
            // "Active Alarm" 栏位
            row++;
            grid_Monitor.Rows.Insert(row);
            grid_Monitor.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            string value_1 = this.GetUiText("AlarmInfo_ActiveAlarm");
            pos = 0;
            grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_1);

            string value_2 = "";
            pos = 1;
            grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_2);

            string value_3 = "";
            pos = 2;
            grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_3);

            string value_4 = "";
            pos = 3;
            grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_4);

            string value_5 = "";
            pos = 4;
            grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_5);

            // 插入 "Alarm Track" 栏位            
            int rLimit = 15;
            for (int r = 0; r < rLimit; r++)
            {
                row++;
                grid_Monitor.Rows.Insert(row);
                grid_Monitor.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                // Labels read as the history text plus a two-digit number, from 01 to 15.
                value_1 = this.GetUiText("AlarmInfo_HistoryAlarm") + " " + (r + 1).ToString().PadLeft(2, '0');
                pos = 0;
                grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_1);

                value_2 = "";
                pos = 1;
                grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_2);

                value_3 = "";
                pos = 2;
                grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_3);

                value_4 = "";
                pos = 3;
                grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_4);

                value_5 = "";
                pos = 4;
                grid_Monitor[row, pos] = new SourceGrid.Cells.Cell(value_5);
            }                       
        }

        /// <summary>
        /// Maps the focused grid row to the code stored for it and shows that code's detail text.
        /// The bounds check uses the array length of 100, not the row count. Rows with no stored
        /// code look up code 0; this includes the header and every row before the first read.
        /// </summary>
        private void grid_Monitor_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            if (e.Row < 0 || e.Row >= this.theMonitorAlarmCodeItems.Length)
            {
                return;
            }

            ushort code = this.theMonitorAlarmCodeItems[e.Row];
            string strInfo = DrvAlarmHelper.GetAlarmInfo700(code);
            this.ShowAlarmInfo(strInfo);
        }

        /// <summary>
        /// Always clears first, so a row with no detail text leaves the pane empty instead of
        /// showing the previous row's text.
        /// </summary>
        private void ShowAlarmInfo(string alrmInfo)
        {
            this.richTextBox_AlarmInfo.Clear();
            if (!String.IsNullOrWhiteSpace(alrmInfo))
            {               
                this.richTextBox_AlarmInfo.AppendText(alrmInfo);
            }
        } 

        ////////////////////////////////////////////////////////////////////////   
        // Monitor command
        ////////////////////////////////////////////////////////////////////////
          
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

        //-----------------------------------------------------//

        private void Monitor_Run()
        {
            // The IsRunning guard makes a second start do nothing, whether it comes from the Start
            // button or from the first VisibleChanged.
            if (theMonitorWorker.IsRunning)
            {
                return;
            }

            // theDrvProj must already be set by LoadProject here. The active comm server is
            // fetched again for each run.
            AlarmMonitorWorkerParameter arg = new AlarmMonitorWorkerParameter();
            arg.DrvInfo = this.theDrvInfo;
            arg.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            arg.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // The axis is attached to the shared data object rather than to the parameter. The
            // confirm and clear parameters instead carry AxisInfoObject themselves.
            this.theData.AxisInfoObject = this.theAxisInfo;
            arg.Data = this.theData;

            // Passes 100 as the worker's cycle value; AlarmMonitorWorker defines its unit.
            arg.MonitorCycle = 100;
            theMonitorWorker.Run(arg);
        }

        private void Monitor_Stop()
        {
            if (theMonitorWorker.IsRunning)
            {
                theMonitorWorker.Stop();
            }
        }


        /// <summary>
        /// Hooks all eight monitor-worker events. Each handler only hands its event args to a
        /// matching _Update method on the UI thread.
        /// </summary>
        private void LoadMonitorWorker()
        {
            theMonitorWorker = new AlarmMonitorWorker();
            theMonitorWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_WorkStart);
            theMonitorWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_WorkEnd);
            theMonitorWorker.MatchDriveInfoStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_MatchDriveInfoStart);
            theMonitorWorker.MatchDriveInfoEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_MatchDriveInfoEnd);

            theMonitorWorker.TaskStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_TaskStart);
            theMonitorWorker.TaskEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_TaskEnd);
            theMonitorWorker.CommErrorRetry += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_CommErrorRetry);
            theMonitorWorker.HasException += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theMonitorWorker_HasException);
        }        

        //-----------------------------------------------------//  

        private void theMonitorWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a created window handle, so events that come before the handle
            // exists or after the form is disposed are dropped. The same check opens every worker
            // event handler.
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            // BeginInvoke returns at once. The _Update method runs later on the UI thread and gets
            // the event args through the object array.
            this.BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), new object[] { e });
        }

        /// <summary>
        /// Switches the buttons to the running state, clears the stored row codes and restarts the
        /// dot and pause counters. Then it resets the status bar to the grey normal style.
        /// </summary>
        private void Monitor_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.MonitorStart_Update();
            this.theMonitorUpdateCounter = 0;
            this.monitorUpdatePauseCounter = 0;         

            string message = this.GetUiText("");
            this.Status_ShowNormalMessage(message);
        }        

        //-----------------------------------------------------//        

        private void theMonitorWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), new object[] { e });
        }

        /// <summary>
        /// Builds the stop notice from the last stored error, so a run that ended after a failure
        /// shows that failure before " &gt;&gt; " and the stopped text. When theErrorMessage is
        /// empty, the notice starts with " &gt;&gt; ".
        /// </summary>
        private void Monitor_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.MonitorStop_Update();

            string message = theErrorMessage + " >> " + this.GetUiText("AlarmInfo_MonitorStopped");
            this.Status_ShowWarningMessage(message);
        }

        //-----------------------------------------------------//          

        private void theMonitorWorker_MatchDriveInfoStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), new object[] { e });
        }

        private void Monitor_MatchDriveInfoStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(message);
        }

        //-----------------------------------------------------//

        private void theMonitorWorker_MatchDriveInfoEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), new object[] { e });
        }

        /// <summary>
        /// Status 10000 is treated as a successful drive-info match. Any other status is turned
        /// into its localized text, shown in orange and kept as the last error.
        /// </summary>
        private void Monitor_MatchDriveInfoEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000)
            {
                string message_NG = this.GetCommStatusString(e.TheCommStatus);
                this.Status_ShowWarningMessage(message_NG);
                theErrorMessage = message_NG;
            }
            else
            {
                string message_OK = this.GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(message_OK);
                theErrorMessage = "";
            }
        }

        //-----------------------------------------------------//   

        private void theMonitorWorker_TaskStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), new object[] { e });
        }

        private void Monitor_TaskStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
        }

        //-----------------------------------------------------// 

        private void theMonitorWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), new object[] { e });
        }

        /// <summary>
        /// Only task 1 with result 1 counts as a successful read. Any other task or result leaves
        /// the grid and the status bar unchanged.
        /// </summary>
        private void Monitor_TaskEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                //這不可能發生
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    // The grid is refreshed on every successful read, even while the status line
                    // is held for a confirm or clear message.
                    this.AlarmInfo_Show();

                    string message = this.GetUiText("Comm_MonitorIsRunning");
                    // The counter goes 1, 2, 3 and wraps to 0 on the fourth read, so the dots grow
                    // by one group per read and vanish every fourth read.
                    theMonitorUpdateCounter++;

                    if (theMonitorUpdateCounter > 3)
                    {
                        theMonitorUpdateCounter = 0;
                    }

                    if (theMonitorUpdateCounter == 1)
                    {
                        message += " ...";
                    }
                    else if (theMonitorUpdateCounter == 2)
                    {
                        message += " ... ...";
                    }
                    else if (theMonitorUpdateCounter == 3)
                    {
                        message += " ... ... ...";
                    }

                    // After a confirm or clear sets 5, reads one to four only count down from 5 to
                    // 1 and keep that OK message. The fifth read reaches 0 and shows the running
                    // text again.
                    if (monitorUpdatePauseCounter > 0)
                    {
                        monitorUpdatePauseCounter--;
                    }

                    if (monitorUpdatePauseCounter == 0)
                    {
                        this.Status_ShowOKMessage(message);
                    }

                    // A successful read clears any stored error, so a later stop shows no old
                    // failure.
                    theErrorMessage = "";
                }
            }            
        }

        //-----------------------------------------------------//   

        private void theMonitorWorker_CommErrorRetry(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), new object[] { e });
        }

        /// <summary>
        /// Shows the retry position in full-width brackets, for example (2/3) for try 2 of 3. It
        /// stores the retry text, without the numbers, as the last error.
        /// </summary>
        private void Monitor_CommErrorRetry_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText("Comm_ErrorOccurRetry") + "（" + 
                             e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(message);

            theErrorMessage = this.GetUiText("Comm_ErrorOccurRetry");
        }

        //-----------------------------------------------------//

        private void theMonitorWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Monitor_HasException_Update), new object[] { e });
        }

        /// <summary>
        /// Puts the monitor buttons back in the stopped state at once and shows the message of the
        /// exception carried in the event args in red.
        /// </summary>
        private void Monitor_HasException_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {            
            this.MonitorStop_Update();

            string message = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(message);

            theErrorMessage = message;
        }

        ////////////////////////////////////////////////////////////////////////   
        // Confirm alarm command
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 报警确认开始
        /// </summary>
        private void ConfirmAlarm_Start()
        {
            // Guards only against its own worker running. While either a confirm or a clear runs,
            // CommStart_Update disables both buttons.
            if (theConfirmWorker.IsRunning)
            {
                return;
            }

            // Same parameter shape as a monitor run, except that the axis is passed directly and
            // no shared data object is given.
            AlarmConfirmWorkerParameter arg = new AlarmConfirmWorkerParameter();
            arg.DrvInfo = this.theDrvInfo;
            arg.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            arg.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            arg.AxisInfoObject = this.theAxisInfo;
            theConfirmWorker.Run(arg);
        }
        /// <summary>
        /// 报警确认结束
        /// </summary>
        private void ConfirmAlarm_Stop()
        {
            if (theConfirmWorker.IsRunning)
            {
                theConfirmWorker.Stop();
            }
        }

        /// <summary>
        /// 載入報警資訊確認工作器。
        /// </summary>
        private void LoadConfirmWorker()
        {
            // Its handlers mirror the monitor ones, but they toggle the confirm and clear buttons
            // instead of the monitor buttons.
            theConfirmWorker = new AlarmConfirmWorkerX();

            theConfirmWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_WorkStart);
            theConfirmWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_WorkEnd);
            theConfirmWorker.MatchDriveInfoStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_MatchDriveInfoStart);
            theConfirmWorker.MatchDriveInfoEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_MatchDriveInfoEnd);

            theConfirmWorker.TaskStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_TaskStart);
            theConfirmWorker.TaskEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_TaskEnd);
            theConfirmWorker.CommErrorRetry += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_CommErrorRetry);
            theConfirmWorker.HasException += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theConfirmWorker_HasException);            
        }
      

        //-----------------------------------------------------//      

        private void theConfirmWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_WorkStart_Update), new object[] { e });
        }

        /// <summary>
        /// Disables both command buttons, so neither confirm nor clear can be started from the form
        /// until a WorkEnd handler enables them again.
        /// </summary>
        private void Confirm_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.CommStart_Update();            

            string message = this.GetUiText("AlarmInfo_WriteConfirmCmd");            
            this.Status_ShowNormalMessage(message);
        }

        //-----------------------------------------------------//

        private void theConfirmWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_WorkEnd_Update), new object[] { e });
        }

        /// <summary>
        /// Re-enables both command buttons when a confirm run ends.
        /// </summary>
        private void Confirm_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.CommEnd_Update();
        }

        //-----------------------------------------------------// 

        private void theConfirmWorker_MatchDriveInfoStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_MatchDriveInfoStart_Update), new object[] { e });
        }

        private void Confirm_MatchDriveInfoStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(message);
        }

        //-----------------------------------------------------//

        private void theConfirmWorker_MatchDriveInfoEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_MatchDriveInfoEnd_Update), new object[] { e });
        }

        /// <summary>
        /// Same status 10000 rule as the monitor's match handler.
        /// </summary>
        private void Confirm_MatchDriveInfoEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000)
            {
                string message_NG = this.GetCommStatusString(e.TheCommStatus);
                this.Status_ShowWarningMessage(message_NG);
                theErrorMessage = message_NG;
            }
            else
            {
                string message_OK = this.GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(message_OK);
                theErrorMessage = "";
            }
        }

        //-----------------------------------------------------//   

        private void theConfirmWorker_TaskStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_TaskStart_Update), new object[] { e });
        }

        private void Confirm_TaskStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
        }

        //-----------------------------------------------------// 

        private void theConfirmWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_TaskEnd_Update), new object[] { e });
        }

        private void Confirm_TaskEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                //這不可能發生
                return;
            }

            if (e.Task.ID == 1)
            {
                // 檢查結果
                if (e.Task.Result == 1)
                {
                    string message = this.GetUiText("AlarmInfo_WriteConfirmCmdOK");
                    this.Status_ShowOKMessage(message);

                    // A value of 5 keeps this OK message on the status bar through the next four
                    // monitor reads.
                    this.monitorUpdatePauseCounter = 5;
                    theErrorMessage = "";
                }
            }
        }

        //-----------------------------------------------------//  

        private void theConfirmWorker_CommErrorRetry(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_CommErrorRetry_Update), new object[] { e });
        }

        /// <summary>
        /// Stores the general error text as the last error, not the retry text that the monitor
        /// handler stores.
        /// </summary>
        private void Confirm_CommErrorRetry_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText("Comm_ErrorOccurRetry") + "（" +
                e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(message);

            theErrorMessage = this.GetUiText("Comm_ErrorOccur");
        }

        //-----------------------------------------------------//

        private void theConfirmWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Confirm_HasException_Update), new object[] { e });
        }

        /// <summary>
        /// Resets the monitor buttons, not the confirm and clear buttons. Those come back only
        /// through Confirm_WorkEnd_Update.
        /// </summary>
        private void Confirm_HasException_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.MonitorStop_Update();

            string message = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(message);

            theErrorMessage = message;
        }

        ////////////////////////////////////////////////////////////////////////   
        // Clear alarm command
        /////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 清除历史报警启动
        /// </summary>
        private void ClearAlarm_Start()
        {
            // Same shape as ConfirmAlarm_Start, using its own worker and IsRunning guard.
            if (theClearWorker.IsRunning)
            {
                return;
            }

            AlarmClearWorkerParameter arg = new AlarmClearWorkerParameter();
            arg.DrvInfo = this.theDrvInfo;
            arg.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            arg.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            arg.AxisInfoObject = this.theAxisInfo;
            theClearWorker.Run(arg);
        }

        /// <summary>
        /// 清除历史报警停止
        /// </summary>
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

            theClearWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_WorkStart);
            theClearWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_WorkEnd);
            theClearWorker.MatchDriveInfoStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_MatchDriveInfoStart);
            theClearWorker.MatchDriveInfoEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_MatchDriveInfoEnd);

            theClearWorker.TaskStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_TaskStart);
            theClearWorker.TaskEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_TaskEnd);
            theClearWorker.CommErrorRetry += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_CommErrorRetry);
            theClearWorker.HasException += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theClearWorker_HasException);
        }        

        //-----------------------------------------------------//       

        private void theClearWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_WorkStart_Update), new object[] { e });
        }

        /// <summary>
        /// Locks the buttons in the same way as a confirm run and shows the clear-command text.
        /// </summary>
        private void Clear_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.CommStart_Update();           

            string message = this.GetUiText("AlarmInfo_WriteClearCmd");            
            this.Status_ShowNormalMessage(message);
        }        

        //-----------------------------------------------------//        

        private void theClearWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_WorkEnd_Update), new object[] { e });
        }

        private void Clear_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            this.CommEnd_Update();
        }        

        //-----------------------------------------------------//          

        private void theClearWorker_MatchDriveInfoStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_MatchDriveInfoStart_Update), new object[] { e });
        }

        private void Clear_MatchDriveInfoStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(message);
        }

        //-----------------------------------------------------//

        private void theClearWorker_MatchDriveInfoEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_MatchDriveInfoEnd_Update), new object[] { e });
        }

        private void Clear_MatchDriveInfoEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000)
            {
                string message_NG = this.GetCommStatusString(e.TheCommStatus);
                this.Status_ShowWarningMessage(message_NG);
                theErrorMessage = message_NG;
            }
            else
            {
                string message_OK = this.GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(message_OK);
                theErrorMessage = "";
            }
        }

        //-----------------------------------------------------//   

        private void theClearWorker_TaskStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_TaskStart_Update), new object[] { e });
        }

        private void Clear_TaskStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
        }

        //-----------------------------------------------------//   

        private void theClearWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_TaskEnd_Update), new object[] { e });
        }

        private void Clear_TaskEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                //這不可能發生
                return;
            }

            if (e.Task.ID == 1)
            {
                // 檢查結果
                if (e.Task.Result == 1)
                {
                    string message = this.GetUiText("AlarmInfo_WriteClearCmdOK");
                    this.Status_ShowOKMessage(message);

                    // Same pause as a successful confirm: four more monitor reads keep this
                    // message.
                    this.monitorUpdatePauseCounter = 5;
                    theErrorMessage = "";
                }
            }
        }

        //-----------------------------------------------------// 

        private void theClearWorker_CommErrorRetry(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_CommErrorRetry_Update), new object[] { e });
        }

        private void Clear_CommErrorRetry_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string message = this.GetUiText("Comm_ErrorOccurRetry") + "（" +
                e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(message);

            // As in the confirm handler, the general error text is kept as the last error.
            theErrorMessage = this.GetUiText("Comm_ErrorOccur");
        }

        //-----------------------------------------------------//

        private void theClearWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (!(this.IsHandleCreated && !this.IsDisposed))
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(Clear_HasException_Update), new object[] { e });
        }

        private void Clear_HasException_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Resets the monitor buttons only; the confirm and clear buttons come back through
            // Clear_WorkEnd_Update.
            this.MonitorStop_Update();

            string message = this.GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            this.Status_ShowErrorMessage(message);

            theErrorMessage = message;            
        } 

        //////////////////////////////////////////////////////////////////////// 
        // 
        ////////////////////////////////////////////////////////////////////////        

        private void MonitorStart_Update()
        {
            this.button_StartMonitor.Enabled = false;
            this.button_StopMonitor.Enabled = true;            
            // Clears all 100 row codes, so a row focused before the first read shows code 0's
            // detail instead of a code from an earlier run.
            System.Array.Clear(theMonitorAlarmCodeItems, 0, theMonitorAlarmCodeItems.Length);
        }

        /// <summary>
        /// Leaves the grid as it is, so the values of the last read stay visible after a stop.
        /// </summary>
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
        /// Matches every _Update method, so BeginInvoke can call each one with a single
        /// DrvCommWorkerEventArgs.
        /// </summary>
        private delegate void AsyncMethod(DeviceComm.Drive.DrvCommWorkerEventArgs e);
        //////////////////////////////////////////////////////////////////////// 
        // Status message show interface
        //////////////////////////////////////////////////////////////////////// 

        /// <summary>
        /// 在狀態列上顯示綠色的訊息。
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            // Each status method passes the message to ProgressPane.ShowInfo with a background
            // colour and a text colour; this one uses dark green on white.
            this.theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        /// <summary>
        /// 在狀態列上顯示紅色的訊息。
        /// </summary>
        public void Status_ShowErrorMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        /// <summary>
        /// 在狀態列上顯示橙色的訊息。
        /// </summary>
        public void Status_ShowWarningMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /// <summary>
        /// 在狀態列上顯示灰底黑字的訊息。
        /// </summary>
        public void Status_ShowNormalMessage(string message)
        {
            this.theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);            
        }     
       
        //////////////////////////////////////////////////////////////////////// 

        private string GetUiText(string stringName)
        {
            // Looks up a localized string by name in the language manager's common table.
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        private string GetParamString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetParamString(stringName);
        }

        /// <summary>
        /// Maps the numeric comm status to a string name through CommStatusText, then localizes
        /// that name with GetUiText.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            string stringName = ServoLib.UI.Utility.CommStatusText.Get(commStatus);
            string message = this.GetUiText(stringName);
            return message;
        }         
    }
}
