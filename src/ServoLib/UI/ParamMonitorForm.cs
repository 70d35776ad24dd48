/*
 * Shows live values of one drive axis's monitored parameters in a grid, with a coloured status
 * line under it. Attach supplies the project and axis and builds one grid row per configured item.
 * The form's first show starts a background worker that cycles every 100 ms over the shared
 * ParamMonitorData. Worker events are passed to the UI thread through Invoke_Update, and each
 * successful read task makes Monitor_Show decode every item's bytes from the shared buffer into
 * the value column. Attach must come before the first show, since Monitor_Run does nothing while
 * no project is attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.Language;
using ServoLib.UI.Utility;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using DeviceComm;
using DeviceComm.Drive;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    //
    // 驱动器状态监视窗口
    //
    public partial class ParamMonitorForm : Form
    {
        /// <summary>
        /// These stay null until Attach; GetMonitorConfig and Monitor_Run treat null as nothing to
        /// show or start.
        /// </summary>
        AxisInfo theAxisInfo = null; // 当前轴
        DriveProject theDrvProj = null; // 当前驱动器项目
        DriveInfo theDrvInfo = null; // 当前驱动器信息

        /// <summary>
        /// Created once in Initialize and handed to the worker as param.Data on every run;
        /// Monitor_Show decodes its Buffer on the UI thread.
        /// </summary>
        ParamMonitorData theMonitorData = null;
        ParamMonitorWorker theMonitorWorker = null;

        /// <summary>
        /// Cleared after the first show, so showing the window again does not restart a monitor
        /// the user stopped.
        /// </summary>
        bool EnableAutoStartMonitor = true;
        /// <summary>
        /// Set by the match, retry and exception handlers and cleared after a successful match or
        /// read, so the WorkEnd message can say why monitoring stopped; when empty that message
        /// starts with " &gt;&gt; ".
        /// </summary>
        string theErrorMessage = "";
        /// <summary>
        /// Counts successful reads from 0 to 3 and wraps, giving the number of dots on the running
        /// message.
        /// </summary>
        int theMonitorUpdateCounter = 0;

        // The worker reads Pn1000..1049 of the axis in one block.
        const int MonitorPnBase = 1000;

        public ParamMonitorForm()
        {
            // Must run before Initialize, because LoadUiText writes the buttons created here.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Must run before the form is first shown: the grid rows follow the axis' status monitor
        /// configuration, and the worker reads the axis given here.
        /// </summary>
        public void Attach(DriveProject proj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvProj = proj;
            theDrvInfo = proj.DrvInfo;

            // The shared data object gets the axis as well, since the worker parameter built in
            // Monitor_Run carries no axis of its own.
            theMonitorData.AxisInfoObject = axisInfo;

            LoadMonitorGrid();
        }

        void Initialize()
        {
            LoadUiText();

            theMonitorData = new ParamMonitorData();

            // The worker and all its event handlers exist before any Run, so the first run reports
            // WorkStart normally.
            LoadMonitorWorker();

            // Auto-start is tied to visibility rather than to the constructor, so Attach has a
            // chance to run first.
            VisibleChanged += ParamMonitorForm_VisibleChanged;
            FormClosing += ParamMonitorForm_FormClosing;
        }

        void LoadUiText()
        {
            button_StartMonitor.Text = GetUiText("Monitor_Start");
            button_StopMonitor.Text = GetUiText("Monitor_Stop");
        }

        void ParamMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && EnableAutoStartMonitor)
            {
                Monitor_Run();
                // Cleared even when Monitor_Run returned early, for example when the form is not
                // attached, so auto-start is tried once only.
                EnableAutoStartMonitor = false;
            }
        }

        void ParamMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping here ends worker events; any still queued are dropped by Invoke_Update once
            // the form is disposed.
            Monitor_Stop();
        }

        void button_StartMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Run();
        }

        void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        ParamMonitorConfig GetMonitorConfig()
        {
            // Null when not attached, when the axis has no drive feature, or when monitoring is
            // off; both grid methods then return and leave the grid unchanged.
            if (theDrvInfo == null || theAxisInfo == null)
            {
                return null;
            }
            DriveFeature df = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (df == null || df.ParamMonitorEnabled == false)
            {
                return null;
            }
            return df.ParamMonitorCfg;
        }

        /// <summary>
        /// 加载状态监视表格：表头在第 0 行，第 i 项在第 i + 1 行
        /// </summary>
        void LoadMonitorGrid()
        {
            ParamMonitorConfig cfg = GetMonitorConfig();
            if (cfg == null)
            {
                return;
            }

            grid_Monitor.BorderStyle = BorderStyle.FixedSingle;
            grid_Monitor.EnableSort = false;
            grid_Monitor.ColumnsCount = 5;
            grid_Monitor.DefaultHeight = 28;
            // Widths follow the header order: name, address, current value, unit, note.
            grid_Monitor.Columns[0].Width = 220;
            grid_Monitor.Columns[1].Width = 80;
            grid_Monitor.Columns[2].Width = 140;
            grid_Monitor.Columns[3].Width = 70;
            grid_Monitor.Columns[4].Width = 300;

            DevAge.Drawing.VisualElements.ColumnHeader ch = new DevAge.Drawing.VisualElements.ColumnHeader();
            // Gray at alpha 32 of 255 gives a light tint behind the header text.
            ch.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader chView = new SourceGrid.Cells.Views.ColumnHeader();
            chView.Background = ch;
            chView.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            chView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            int rowIndex = 0;
            grid_Monitor.Rows.Insert(rowIndex);
            // AutoSizeMode None keeps every row at DefaultHeight, 28.
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            string[] headers = { "ParamMonitor_Name", "ParamMonitor_PnAddr", "ParamMonitor_NowValue", "ParamMonitor_Unit", "ParamMonitor_Note" };
            for (int col = 0; col < headers.Length; col++)
            {
                grid_Monitor[rowIndex, col] = new SourceGrid.Cells.ColumnHeader(GetUiText(headers[col]));
                grid_Monitor[rowIndex, col].View = chView;
            }

            // A row is inserted for every item, even a null one, so item i stays at row i + 1.
            for (int i = 0; i < cfg.DefaultItemsCount; i++)
            {
                rowIndex++;
                grid_Monitor.Rows.Insert(rowIndex);
                grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                ParamMonitorItemInfo itemInfo = cfg.GetDefaultItem(i);
                // A null item leaves its row without cells; Monitor_Show skips the same index, so
                // it never writes into that row.
                if (itemInfo != null)
                {
                    grid_Monitor[rowIndex, 0] = new SourceGrid.Cells.Cell(itemInfo.Name);
                    grid_Monitor[rowIndex, 1] = new SourceGrid.Cells.Cell(ParamHelper.PnNameText(itemInfo.PnAddr));
                    // Starts empty and is filled by Monitor_Show after the first successful read.
                    grid_Monitor[rowIndex, 2] = new SourceGrid.Cells.Cell("");
                    grid_Monitor[rowIndex, 3] = new SourceGrid.Cells.Cell(itemInfo.Unit);
                    grid_Monitor[rowIndex, 4] = new SourceGrid.Cells.Cell(itemInfo.Note);
                }
            }
        }

        /// <summary>
        /// 刷新状态监视表格的数值列
        /// </summary>
        void Monitor_Show()
        {
            ParamMonitorConfig cfg = GetMonitorConfig();
            if (cfg == null)
            {
                return;
            }

            byte[] buffer = theMonitorData.Buffer;
            // Eight bytes hold the widest supported type, UInt64.
            byte[] value = new byte[8];
            for (int i = 0; i < cfg.DefaultItemsCount; i++)
            {
                ParamMonitorItemInfo itemInfo = cfg.GetDefaultItem(i);
                if (itemInfo == null)
                {
                    continue;
                }

                // Items of the second axis may carry the axis base in their address.
                int pnAddr = itemInfo.PnAddr;
                // Example: with PnAddrBase 2000, address 3005 is at least 3000 and becomes 1005;
                // with PnAddrBase 0 nothing is subtracted.
                if (pnAddr >= theAxisInfo.PnAddrBase + MonitorPnBase)
                {
                    pnAddr -= theAxisInfo.PnAddrBase;
                }
                // Each Pn takes two bytes, so Pn1005 with PnCount 2 starts at byte (1005 - 1000) *
                // 2 = 10 and spans bytes 10 to 13.
                int startIndex = (pnAddr - MonitorPnBase) * 2;
                int byteCount = itemInfo.PnCount * 2;

                string text = "---";
                // An address below 1000 gives a negative start, more than four Pn exceed the eight
                // bytes, and a span past BufferSize cannot be read; each of these shows "---".
                if (startIndex >= 0 && byteCount <= value.Length && startIndex + byteCount <= theMonitorData.BufferSize)
                {
                    // Clearing zero-fills the unread bytes, so an item with fewer Pn than its
                    // type's width, such as one Pn read as Int32, gets its upper bytes zero
                    // instead of bytes from an earlier item.
                    Array.Clear(value, 0, value.Length);
                    Array.Copy(buffer, startIndex, value, 0, byteCount);
                    text = MonitorItem_ValueText(value, itemInfo);
                }
                // Item i sits in row i + 1 because row 0 holds the header.
                grid_Monitor[i + 1, 2].Value = text;
            }
        }

        /// <summary>
        /// The raw value times Scale, in Format when one is given. Unknown type codes give "-?-".
        /// </summary>
        string MonitorItem_ValueText(byte[] buffer, ParamMonitorItemInfo itemInfo)
        {
            double raw;
            // BitConverter uses the platform byte order; on little-endian Windows the bytes E8 03
            // read as UInt16 give 1000, which with Scale 0.01 and Format "F2" shows as "10.00".
            switch (itemInfo.DataType)
            {
                case (uint)PnDataType.Int16: raw = BitConverter.ToInt16(buffer, 0); break;
                case (uint)PnDataType.UInt16: raw = BitConverter.ToUInt16(buffer, 0); break;
                case (uint)PnDataType.Int32: raw = BitConverter.ToInt32(buffer, 0); break;
                case (uint)PnDataType.UInt32: raw = BitConverter.ToUInt32(buffer, 0); break;
                case (uint)PnDataType.UInt64: raw = BitConverter.ToUInt64(buffer, 0); break;
                case (uint)PnDataType.Float: raw = BitConverter.ToSingle(buffer, 0); break;
                default: return "-?-";
            }

            double value = raw * itemInfo.Scale;
            // Both branches format with the current culture, so the decimal separator follows the
            // user's locale.
            return String.IsNullOrEmpty(itemInfo.Format) ? value.ToString() : value.ToString(itemInfo.Format);
        }

        void Monitor_Run()
        {
            // Returns without any message when already running or not attached.
            if (theMonitorWorker.IsRunning == true || theDrvProj == null)
            {
                return;
            }

            ParamMonitorWorkerParameter param = new ParamMonitorWorkerParameter();
            param.DrvInfo = theDrvInfo;
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            // The active comm server is looked up on every start, so a server changed between runs
            // is used by the next run.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.Data = theMonitorData;
            param.MonitorCycle = 100; // ms

            theMonitorWorker.Run(param);
        }

        void Monitor_Stop()
        {
            // With the worker idle, the stop button and form closing do nothing.
            if (theMonitorWorker.IsRunning == true)
            {
                theMonitorWorker.Stop();
            }
        }

        void LoadMonitorWorker()
        {
            theMonitorWorker = new ParamMonitorWorker();
            theMonitorWorker.WorkStart += TheMonitorWorker_WorkStart;
            theMonitorWorker.WorkEnd += TheMonitorWorker_WorkEnd;
            theMonitorWorker.MatchDriveInfoStart += TheMonitorWorker_MatchDriveInfoStart;
            theMonitorWorker.MatchDriveInfoEnd += TheMonitorWorker_MatchDriveInfoEnd;
            theMonitorWorker.TaskEnd += TheMonitorWorker_TaskEnd;
            theMonitorWorker.CommErrorRetry += TheMonitorWorker_CommErrorRetry;
            theMonitorWorker.HasException += TheMonitorWorker_HasException;
        }

        /// <summary>
        /// Worker events arrive on the worker thread and are handed to the UI thread; events
        /// before the handle exists or after disposal are dropped.
        /// </summary>
        void Invoke_Update(AsyncMethod method, DrvCommWorkerEventArgs e)
        {
            // Without a handle BeginInvoke cannot post, and after disposal the controls are gone;
            // BeginInvoke also returns at once, so the worker thread does not wait for the UI.
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(method, new object[] { e });
        }

        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_WorkStart_Update, e);
        }

        void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;
            // Restarts the dot animation for each new run.
            theMonitorUpdateCounter = 0;
            Status_ShowNormalMessage(GetUiText("Comm_MonitorIsRunning") + "...");
        }

        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_WorkEnd_Update, e);
        }

        void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
            Status_ShowWarningMessage(theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！");
        }

        private void TheMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_MatchDriveInfoStart_Update, e);
        }

        void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            Status_ShowWarningMessage(GetUiText("Comm_MatchDriveInfoStart"));
        }

        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_MatchDriveInfoEnd_Update, e);
        }

        void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 counts as a failed match; its text comes from
            // CommStatusText and is kept for the stop message.
            if (e.TheCommStatus != 10000)
            {
                theErrorMessage = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(theErrorMessage);
            }
            else
            {
                theErrorMessage = "";
                Status_ShowOKMessage(GetUiText("Comm_MatchDriveInfoOK"));
            }
        }

        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_TaskEnd_Update, e);
        }

        /// <summary>
        /// Task 1 reads the default block; only its success refreshes the grid.
        /// </summary>
        void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null || e.Task.ID != 1 || e.Task.Result != 1)
            {
                return;
            }

            Monitor_Show();

            // The counter runs 1, 2, 3, 0, 1 and so on, so the running message shows zero to three
            // " ..." suffixes as reads arrive.
            theMonitorUpdateCounter = (theMonitorUpdateCounter >= 3) ? 0 : theMonitorUpdateCounter + 1;
            string text = GetUiText("Comm_MonitorIsRunning");
            for (int i = 0; i < theMonitorUpdateCounter; i++)
            {
                text += " ...";
            }
            Status_ShowOKMessage(text);
            // A successful read clears the error, so a later stop shows no stale reason.
            theErrorMessage = "";
        }

        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_CommErrorRetry_Update, e);
        }

        void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows the attempt number out of the total, for example "（2/3）".
            Status_ShowWarningMessage(GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...");
            // Kept so that, if the retries end the run, the WorkEnd message names the
            // communication error.
            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_HasException_Update, e);
        }

        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The exception handler restores the buttons itself instead of relying on WorkEnd.
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
            theErrorMessage = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(theErrorMessage);
        }

        // 状态显示线===============================================================

        public void Status_ShowOKMessage(string message)
        {
            // Each Status_Show method differs only in its colour pair: green for success, red for
            // errors, orange for warnings and gray for plain messages.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        string GetUiText(string stringName)
        {
            // Every visible text is looked up by key in the common language strings.
            return LanguageManager.GetCommonString(stringName);
        }

        string GetCommStatusString(UInt32 commStatus)
        {
            // The status code is first mapped to a string key by CommStatusText, then localized
            // like any other text.
            return LanguageManager.GetCommonString(CommStatusText.Get(commStatus));
        }
    }
}
