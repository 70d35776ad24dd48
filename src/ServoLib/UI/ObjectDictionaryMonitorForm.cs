/*
 * Monitors object dictionary entries of a drive and shows their live values in a grid. Entries are
 * added through ObjectDictionaryListForm, which works on the same ObjectDictionaryData, and they
 * are deleted and reordered here. Starting builds a worker parameter from the attached project and
 * runs ObjectDictionaryMonitorWorker with a 100 ms cycle. The worker's events are passed to the UI
 * thread, where they switch the buttons, write status lines into the progress pane and refresh the
 * value column. Attach must come before start, and closing the form stops the worker.
 * theErrorMessage carries the last error into the stop message.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.UI.Utility;
using DeviceComm;
using DeviceComm.Drive;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    //
    // 对象字典监视窗口
    //
    public partial class ObjectDictionaryMonitorForm : Form
    {
        /// <summary>
        /// The three fields are set by Attach and stay null before it; Monitor_Run and the add
        /// button return early in that case.
        /// </summary>
        AxisInfo theAxisInfo = null; // 当前轴
        DriveProject theDrvProj = null; // 当前驱动器项目
        DriveInfo theDrvInfo = null; // 当前驱动器信息

        /// <summary>
        /// The items to monitor, chosen in ObjectDictionaryListForm. The worker builds its reads
        /// from them when it starts, so the list is changed only while monitoring is stopped.
        /// </summary>
        ObjectDictionaryData theOdData = new ObjectDictionaryData();
        /// <summary>
        /// Created once by LoadMonitorWorker during construction, so it is not null after the
        /// constructor.
        /// </summary>
        ObjectDictionaryMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// Last error text, cleared on a successful drive match or read. WorkEnd puts it in front
        /// of the stop text, for example "exception text：msg &gt;&gt; stopped text".
        /// </summary>
        string theErrorMessage = "";

        public ObjectDictionaryMonitorForm()
        {
            InitializeComponent();

            Initialize();
        }

        public void Attach(DriveProject proj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvProj = proj;
            // proj is dereferenced here, so a null project throws NullReferenceException.
            theDrvInfo = proj.DrvInfo;
        }

        void Initialize()
        {
            LoadUiText();
            LoadMonitorGrid();
            LoadMonitorWorker();

            // Closing the form stops the worker, so it does not keep polling the drive after the
            // window is gone.
            FormClosing += ObjectDictionaryMonitorForm_FormClosing;
        }

        void LoadUiText()
        {
            button_StartMonitor.Text = GetUiText("OD_StartMonitor");
            button_StopMonitor.Text = GetUiText("OD_StopMonitor");
            button_AddItem.Text = GetUiText("OD_AddItem");
            button_DeleteItem.Text = GetUiText("OD_DeleteItem");
            button_UpItem.Text = GetUiText("OD_UpItem");
            button_DownItem.Text = GetUiText("OD_DownItem");
        }

        void ObjectDictionaryMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Monitor_Stop();
        }

        /// <summary>
        /// Header in row 0 and one row for each of the MaxMonitorCount places; item i is in row
        /// i + 1 and the rows past the last item stay blank.
        /// </summary>
        void LoadMonitorGrid()
        {
            grid_Monitor.BorderStyle = BorderStyle.FixedSingle;
            grid_Monitor.EnableSort = false;
            // Six columns, matching the six header keys below; changing one requires changing the
            // other.
            grid_Monitor.ColumnsCount = 6;
            grid_Monitor.DefaultHeight = 28;
            grid_Monitor.SelectionMode = SourceGrid.GridSelectionMode.Row;
            grid_Monitor.Columns[0].Width = 50;
            grid_Monitor.Columns[1].Width = 70;
            grid_Monitor.Columns[2].Width = 70;
            grid_Monitor.Columns[3].Width = 260;
            grid_Monitor.Columns[4].Width = 110;
            grid_Monitor.Columns[5].Width = 160;

            DevAge.Drawing.VisualElements.ColumnHeader ch = new DevAge.Drawing.VisualElements.ColumnHeader();
            // Alpha 32 of 255 gives a faint translucent gray header background.
            ch.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader chView = new SourceGrid.Cells.Views.ColumnHeader();
            chView.Background = ch;
            chView.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            chView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            grid_Monitor.Rows.Insert(0);
            grid_Monitor.Rows[0].AutoSizeMode = SourceGrid.AutoSizeMode.None;
            string[] headers = { "OD_RowIdx", "OD_Index", "OD_SubIdx", "OD_ParamName", "OD_DataType", "OD_CurrentValue" };
            for (int col = 0; col < headers.Length; col++)
            {
                grid_Monitor[0, col] = new SourceGrid.Cells.ColumnHeader(GetUiText(headers[col]));
                grid_Monitor[0, col].View = chView;
            }

            // The grid gets a fixed set of rows up front and never grows. With MaxMonitorCount 10
            // it has rows 0 to 10.
            for (int row = 1; row <= theOdData.MaxMonitorCount; row++)
            {
                grid_Monitor.Rows.Insert(row);
                grid_Monitor.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                for (int col = 0; col < headers.Length; col++)
                {
                    grid_Monitor[row, col] = new SourceGrid.Cells.Cell("");
                }
            }
        }

        /// <summary>
        /// Rewrites every row from the item list.
        /// </summary>
        void MonitorGrid_ShowItems()
        {
            // Rows past the last item are cleared. With 3 items and 10 places, rows 1–3 are filled
            // and 4–10 blanked, so the row of a deleted last item is wiped.
            for (int i = 0; i < theOdData.MaxMonitorCount; i++)
            {
                MonitorODItem item = (i < theOdData.items.Count) ? theOdData.items[i] : null;
                int row = i + 1;
                // Column 0 shows the grid row number, which is the list index plus one.
                grid_Monitor[row, 0].Value = (item == null) ? "" : row.ToString();
                grid_Monitor[row, 1].Value = (item == null) ? "" : ObjectDictionaryHelper.Index_Decimal(item.ParamIndex);
                grid_Monitor[row, 2].Value = (item == null) ? "" : ObjectDictionaryHelper.SubIndex_Decimal(item.ParamSubIndex);
                grid_Monitor[row, 3].Value = (item == null) ? "" : item.ParamName;
                grid_Monitor[row, 4].Value = (item == null) ? "" : ObjectDictionaryHelper.DataTypeString(item.ParamDataType);
                grid_Monitor[row, 5].Value = (item == null) ? "" : MonitorItem_ValueText(item);
            }
            // Repaints the grid once after all the cells have changed.
            grid_Monitor.Invalidate();
        }

        /// <summary>
        /// Rewrites only the value column; it runs after each successful read, while the item list
        /// cannot change.
        /// </summary>
        void Monitor_ShowValues()
        {
            for (int i = 0; i < theOdData.items.Count && i < theOdData.MaxMonitorCount; i++)
            {
                grid_Monitor[i + 1, 5].Value = MonitorItem_ValueText(theOdData.items[i]);
            }
            grid_Monitor.Invalidate();
        }

        /// <summary>
        /// Decimal text of the value read, by the object dictionary type code; the string type
        /// is shown as its ASCII characters. Nothing read yet gives "".
        /// </summary>
        string MonitorItem_ValueText(MonitorODItem item)
        {
            byte[] buffer = item.ParamCurrentBuffer;
            if (buffer == null)
            {
                // The buffer stays null until the worker has read the item.
                return "";
            }

            switch (item.ParamDataType)
            {
                // Each case needs the buffer to hold at least as many bytes as its type.
                // BitConverter uses the machine's byte order, so on a little-endian machine the
                // bytes 0x34 0x12 read as UInt16 give 4660.
                case ObjectDictionaryDataType.UNSIGNED8: return buffer[0].ToString();
                case ObjectDictionaryDataType.UNSIGNED16: return BitConverter.ToUInt16(buffer, 0).ToString();
                case ObjectDictionaryDataType.UNSIGNED32: return BitConverter.ToUInt32(buffer, 0).ToString();
                // The cast reinterprets the byte as signed, so 0xFF shows as -1.
                case ObjectDictionaryDataType.INTEGER8: return ((sbyte)buffer[0]).ToString();
                case ObjectDictionaryDataType.INTEGER16: return BitConverter.ToInt16(buffer, 0).ToString();
                case ObjectDictionaryDataType.INTEGER32: return BitConverter.ToInt32(buffer, 0).ToString();
                // Only the first four bytes are decoded and trailing NULs are trimmed, so "AB\0\0"
                // shows as "AB"; the buffer needs at least four bytes.
                case ObjectDictionaryDataType.STRING: return Encoding.ASCII.GetString(buffer, 0, 4).TrimEnd('\0');
                default: return "---";
            }
        }

        /// <summary>
        /// Index in the item list of the focused row, or -1 when no item row is focused.
        /// </summary>
        int SelectedItemIndex()
        {
            // Row 0 is the header, so focusing the header gives -1. A blank row past the last item
            // also gives -1.
            int index = grid_Monitor.Selection.ActivePosition.Row - 1;
            return (index >= 0 && index < theOdData.items.Count) ? index : -1;
        }

        void button_StartMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Run();
        }

        void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        void button_AddItem_Click(object sender, EventArgs e)
        {
            if (theDrvInfo == null)
            {
                return;
            }
            // The list form gets the same theOdData; it raises AddMonitorItem so the grid is
            // redrawn while the modal dialog is still open.
            ObjectDictionaryListForm form = new ObjectDictionaryListForm();
            form.StartPosition = FormStartPosition.CenterParent;
            form.AddMonitorItem += new EventHandler(ListForm_AddMonitorItem);
            form.Attach(theOdData, theDrvInfo);
            form.ShowDialog(this);
        }

        void ListForm_AddMonitorItem(object sender, EventArgs e)
        {
            MonitorGrid_ShowItems();
        }

        void button_DeleteItem_Click(object sender, EventArgs e)
        {
            int index = SelectedItemIndex();
            if (index < 0)
            {
                Status_ShowWarningMessage(GetUiText("OD_NotSelectedParam"));
                return;
            }
            // Deletes by item reference and then redraws, which blanks the row that is freed at
            // the end.
            theOdData.Delete(theOdData.items[index]);
            MonitorGrid_ShowItems();
        }

        void button_UpItem_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(-1);
        }

        void button_DownItem_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(1);
        }

        /// <summary>
        /// Step -1 moves the item up and +1 moves it down. At an edge the move is skipped without a
        /// message: index 0 with step -1 gives other -1.
        /// </summary>
        void MoveSelectedItem(int step)
        {
            int index = SelectedItemIndex();
            if (index < 0)
            {
                Status_ShowWarningMessage(GetUiText("OD_NotSelectedParam"));
                return;
            }
            int other = index + step;
            if (other < 0 || other >= theOdData.items.Count)
            {
                return;
            }
            theOdData.Swap(theOdData.items[index], theOdData.items[other]);
            MonitorGrid_ShowItems();
            // Focus follows the moved item to its new row, so repeated clicks keep moving the same
            // item.
            grid_Monitor.Selection.FocusRow(other + 1);
        }

        /// <summary>
        /// Disabled by WorkStart and re-enabled by WorkEnd, so the list cannot be edited while the
        /// worker reads it.
        /// </summary>
        void EditButtons_Update(bool enabled)
        {
            button_AddItem.Enabled = enabled;
            button_DeleteItem.Enabled = enabled;
            button_UpItem.Enabled = enabled;
            button_DownItem.Enabled = enabled;
        }

        void Monitor_Run()
        {
            // A second start while running is ignored, as is a start before Attach.
            if (theMonitorWorker.IsRunning == true || theDrvProj == null)
            {
                return;
            }
            if (theOdData.items.Count == 0)
            {
                Status_ShowWarningMessage(GetUiText("OD_ODListIsNotExistParam"));
                return;
            }

            ObjectDictionaryWorkerParameter param = new ObjectDictionaryWorkerParameter();
            param.DrvInfo = theDrvInfo;
            // The serial comes from the project's comm settings, and the comm server is whichever
            // is active at the moment of this start.
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.OdData = theOdData;
            param.MonitorCycle = 100; // ms

            // The buttons are not changed here; that happens when the worker raises WorkStart.
            theMonitorWorker.Run(param);
        }

        void Monitor_Stop()
        {
            // A no-op when idle, so closing a form that is not monitoring does nothing.
            if (theMonitorWorker.IsRunning == true)
            {
                theMonitorWorker.Stop();
            }
        }

        void LoadMonitorWorker()
        {
            theMonitorWorker = new ObjectDictionaryMonitorWorker();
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
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            // BeginInvoke queues the update and returns, so the worker thread does not wait for
            // the UI thread.
            BeginInvoke(method, new object[] { e });
        }

        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_WorkStart_Update, e);
        }

        void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Only stop is enabled while running; start and all edit buttons are locked.
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;
            EditButtons_Update(false);
            Status_ShowNormalMessage(GetUiText("OD_MonitorIsRunning"));
        }

        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_WorkEnd_Update, e);
        }

        void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
            EditButtons_Update(true);
            // The last error is always put in front of the stop text; with no error the line
            // starts with " >> ".
            Status_ShowWarningMessage(theErrorMessage + " >> " + GetUiText("OD_MonitorStopped"));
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
            // Any status other than 10000 is shown as a warning and kept as the last error; 10000
            // clears the last error.
            if (e.TheCommStatus != 10000)
            {
                theErrorMessage = GetUiText(CommStatusText.Get(e.TheCommStatus));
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

        void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only a task with ID 1 and Result 1 refreshes the values; every other task end is
            // ignored.
            if (e.Task == null || e.Task.ID != 1 || e.Task.Result != 1)
            {
                return;
            }
            Monitor_ShowValues();
            Status_ShowOKMessage(GetUiText("OD_MonitorIsRunning"));
            theErrorMessage = "";
        }

        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_CommErrorRetry_Update, e);
        }

        void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows the attempt count, for example "（2/3） ...", with full-width parentheses around
            // it.
            Status_ShowWarningMessage(GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...");
            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            Invoke_Update(Monitor_HasException_Update, e);
        }

        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The exception's message is appended, and the line is shown in red.
            theErrorMessage = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(theErrorMessage);
        }

        // 状态显示线===============================================================

        public void Status_ShowOKMessage(string message)
        {
            // Each status helper writes into the progress pane with its own pair of colors: green
            // and white, red and white, orange and white, or light gray and black.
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

        // The form's texts and the comm status texts are in the LanguageX library.
        string GetUiText(string stringName)
        {
            return LanguageX.LanguageManager.GetCommonString(stringName);
        }
    }
}
