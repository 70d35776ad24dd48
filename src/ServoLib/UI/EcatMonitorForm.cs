/*
 * Shows a live table of EtherCAT monitor items for one drive axis and runs three background
 * workers that talk to the drive. LoadProject stores the project, drive info and axis, then builds
 * the table rows from the axis's monitor configuration. The monitor worker fills the shared
 * EcatMonitorData object on a 100 ms cycle, and each completed monitor task makes Monitor_Show
 * decode the raw buffer into the table's value column. Every worker event is passed to the UI
 * thread with BeginInvoke before any control is touched, and status text goes to the progress pane
 * along the bottom. Monitoring starts the first time the form becomes visible, and closing the
 * form stops all three workers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.UI.Utility;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Language;
using SourceGrid.Cells;
using SourceGrid.Selection;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using System.Drawing;
using DevAge.Drawing;
using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    //
    // EtherCat监视窗口
    //
    public partial class EcatMonitorForm : Form
    {
        /// <summary>
        /// Must be called before anything is shown: Monitor_Show and LoadMonitorGrid return early
        /// while the drive info or axis is null, and the Run methods read the device serial number
        /// through the project stored here.
        /// </summary>
        public void LoadProject(DriveProject proj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvProj = proj;
            theDrvInfo = proj.DrvInfo;
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // The grid rows are built once, here, from the axis configuration; Monitor_Show later
            // writes into them by row position, so the layout created there and the indexing in
            // Monitor_Show must stay in step.
            LoadMonitorGrid();
        }

        /// <summary>
        /// Null until LoadProject runs; the display methods check for that before use.
        /// </summary>
        AxisInfo theAxisInfo = null; // 当前轴
        DriveProject theDrvProj = null; // 当前驱动器项目
        DriveInfo theDrvInfo = null; // 当前驱动器信息

        /// <summary>
        /// Copied from the project's communication settings in LoadProject; the worker parameters
        /// read the serial number from the project again each time a worker is started.
        /// </summary>
        uint theDbusSn = 0; // 设备序列号

        // 监视
        EcatMonitorData theMonitorData = null;
        
        /// <summary>
        /// Lets only the first VisibleChanged that shows the form start monitoring; cleared
        /// afterwards, so hiding and showing the form again does not restart it.
        /// </summary>
        bool EnableAutoStartMonitor = true;
        /// <summary>
        /// Created once in Initialize and reused for every start and stop; the IsRunning checks in
        /// Monitor_Run and Monitor_Stop keep repeated requests from starting or stopping it twice.
        /// </summary>
        EcatMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// Last problem reported by the monitor worker's events; Monitor_WorkEnd_Update puts it in
        /// front of the stopped status text, and a successful drive-info match or monitor task
        /// clears it.
        /// </summary>
        string theErrorMessage = "";
        /// <summary>
        /// Cycles from 0 to 3 on each completed monitor task to animate the dots after the running
        /// status text; set back to 0 when the worker starts.
        /// </summary>
        int theMonitorUpdateCounter = 0;

        /// <summary>
        /// Worker started by the EtherCAT monitor on button; its parameters carry no monitor data
        /// and no cycle.
        /// </summary>
        EcatMonitorOnWorker theEcatMonitorOnWorker = null;

        /// <summary>
        /// Worker started by the EtherCAT monitor off button, set up the same way as the on worker.
        /// </summary>
        EcatMonitorOffWorker theEcatMonitorOffWorker = null;



        public EcatMonitorForm()
        {
            // The designer controls must exist before Initialize, because LoadUiText sets button
            // text and the worker handlers use the buttons and the progress pane.
            InitializeComponent();

            Initialize();
        }

        void Initialize()
        {
            LoadUiText();

            // The one data object shared by the monitor worker, which fills it, and Monitor_Show,
            // which reads it; it is created only here and passed in on every Monitor_Run, so both
            // sides see the same instance.
            theMonitorData = new EcatMonitorData();

            // Workers are created and their events subscribed once, before any button can start
            // them.
            LoadMonitorWorker();
            LoadEcatMonitorOnWorker();
            LoadEcatMonitorOffWorker();

            // VisibleChanged triggers the automatic first start and FormClosing stops the workers.
            VisibleChanged += EcatMonitorForm_VisibleChanged;
            FormClosing += EcatMonitorForm_FormClosing;
        }

        void LoadUiText()
        {
            // Replaces the designer's fixed button text with strings from the language manager, so
            // the buttons follow the current language.
            button_StartMonitor.Text = GetUiText("Monitor_Start");
            button_StopMonitor.Text = GetUiText("Monitor_Stop");
            button_EcatMonitorOn.Text = GetUiText("EcatMonitor_On");
            button_EcatMonitorOff.Text = GetUiText("EcatMonitor_Off");
        }

        void EcatMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hiding as well as on showing, so only a change to visible
            // counts.
            if (Visible)
            {
                if (EnableAutoStartMonitor == true)
                {
                    Monitor_Run();

                    // Cleared after the first attempt whether or not the worker actually started,
                    // for example when it was already running.
                    EnableAutoStartMonitor = false;
                }
            }
        }

        void EcatMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each Stop helper checks IsRunning first, so closing with idle workers does nothing;
            // events that arrive after disposal are dropped by the IsDisposed checks in the
            // handlers.
            Monitor_Stop();
            EcatMonitorOn_Stop();
            EcatMonitorOff_Stop();
        }

        // 开始监视
        void button_StartMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Run();
        }

        // 停止监视
        void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        // EtherCAT监视开
        void button_EcatMonitorOn_Click(object sender, EventArgs e)
        {
            // This button is enabled only while monitoring runs, through MonitorStart_Update.
            EcatMonitorOn_Run();
        }

        // EtherCAT监视关
        void button_EcatMonitorOff_Click(object sender, EventArgs e)
        {
            EcatMonitorOff_Run();
        }

        /// <summary>
        /// 刷新EtherCAT监视表格
        /// </summary>
        void Monitor_Show()
        {
            // 判断驱动器信息是否可用
            if (theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }
            // Refreshes the value column from theMonitorData after each completed monitor task. It
            // returns without change when the drive info, axis, feature, configuration or data is
            // missing, or when EtherCAT monitoring is disabled for the axis, which matches the
            // checks LoadMonitorGrid makes before it builds any rows.
            DriveFeature df = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (df == null)
            {
                return;
            }

            // 获取EtherCAT监视配置
            EcatMonitorConfig cfg = df.EcatMonitorCfg;
            if (cfg == null)
            {
                return;
            }
            if (theMonitorData == null)
            {
                return;
            }
            if (df.EcatMonitorEnabled == false)
            {
                return;
            }


            // 显示报警号和报警状态
            if (cfg.GetMonitorItem(0) == null)
            {
                // Row 1 has no value cell when config item 0 is missing.
            }
            else if (theDrvInfo.IsRxPlatformSeries())
            {
                // Row 1 holds configuration item 0; its value comes from a separate field of the
                // data object rather than from the buffer: Pn35 on the Rx platform series, Pn38
                // otherwise.
                grid_Monitor[1, 3].Value = theMonitorData.Pn35.ToString();
            }
            else
            {
                grid_Monitor[1, 3].Value = theMonitorData.Pn38.ToString();
            }

            // 获监视区数据
            byte[] buffer = theMonitorData.Buffer;

            // 显示文本, 从Pn1050开始
            EcatMonitorItemInfo itemInfo = null;
            // Scratch area reused for every item; its eight bytes fit four parameters of two bytes
            // each, and only PnCount*2 bytes are overwritten for each item.
            byte[] ms = new byte[8]; // 2PnSize * 4PnCount 
            int startIndex = 0;

            // Used as the row index, with column 3 as the value column; it starts at 2 so item i
            // lands in row i+1, the row LoadMonitorGrid created for it (row 0 is the header, row 1
            // is item 0).
            int DataColumn = 2;

            // Starts at 1 because item 0 was already shown above from its separate field.
            for (int i = 1; i < cfg.MonitorItemsCount; i++)
            {
                itemInfo = cfg.GetMonitorItem(i);
                if (itemInfo != null)
                {
                    // The buffer holds two bytes per parameter beginning at Pn1050, so an item at
                    // Pn1053 starts at byte (1053-1050)*2 = 6, and with PnCount 2 bytes 6 to 9 are
                    // copied into ms.
                    startIndex = (itemInfo.PnAddr - 1050) * 2;

                    Array.Copy(buffer, startIndex, ms, 0, itemInfo.PnCount * 2);

                    string vs = MonitorItem_ValueText(ms, itemInfo);

                    // Only the Value of the existing cell changes; the cell itself was created
                    // empty by LoadMonitorGrid.
                    grid_Monitor[DataColumn, 3].Value = vs;
                }

                // Incremented even for a missing item, so later items stay on their own rows.
                DataColumn++;
            }
        }

        // 单个监视变量的值的文本
        string MonitorItem_ValueText(byte[] buffer, EcatMonitorItemInfo itemInfo)
        {
            // Decodes the start of the scratch buffer by the item's data type code: 10 and 11 are
            // 16-bit, 20 and 21 are 32-bit, 22 is 64-bit and 30 is a float shown with three
            // decimals. Only the unsigned 16-bit type uses the view format; the others print in
            // decimal, and an unknown code gives "-?-". BitConverter reads in the machine's byte
            // order.
            if (itemInfo.DataType == 10) // I16
            {
                Int16 v16 = BitConverter.ToInt16(buffer, 0);
                return v16.ToString();
            }
            else if (itemInfo.DataType == 11) // U16
            {
                UInt16 u16 = BitConverter.ToUInt16(buffer, 0);
                return MonitorItem_NumberValueText(u16, itemInfo);
            }
            else if (itemInfo.DataType == 20) // I32
            {
                Int32 v32 = BitConverter.ToInt32(buffer, 0);
                return v32.ToString();
            }
            else if (itemInfo.DataType == 21) // U32
            {
                UInt32 u32 = BitConverter.ToUInt32(buffer, 0);
                return u32.ToString();
            }
            else if (itemInfo.DataType == 22) // U64
            {
                UInt64 u64 = BitConverter.ToUInt64(buffer, 0);
                return u64.ToString();
            }
            else if (itemInfo.DataType == 30) // F32
            {
                float fv = BitConverter.ToSingle(buffer, 0);
                return fv.ToString("F3");
            }
            else
            {
                return "-?-";
            }
        }

        /// <summary>
        /// Formats an unsigned 16-bit value by view format code: 10 decimal, 31 binary, 21 hex; any
        /// other code gives "-?-".
        /// </summary>
        string MonitorItem_NumberValueText(UInt16 u16, EcatMonitorItemInfo itemInfo)
        {
            if (itemInfo.ViewFormat == 10) // 十进制
            {
                return u16.ToString();
            }
            else if (itemInfo.ViewFormat == 31) // 二进制
            {
                string bs = Convert.ToString((Int32)u16, 2); // 二进制
                // Padding to 16 digits lets the four fixed Substring calls split the value into
                // nibbles, e.g. 165 becomes "0000 0000 1010 0101 b".
                bs = bs.PadLeft(16, '0');

                StringBuilder sb = new StringBuilder();
                sb.Append(bs.Substring(0, 4));
                sb.Append(" ");
                sb.Append(bs.Substring(4, 4));
                sb.Append(" ");
                sb.Append(bs.Substring(8, 4));
                sb.Append(" ");
                sb.Append(bs.Substring(12, 4));
                sb.Append(" b");
                return sb.ToString();
            }
            else if (itemInfo.ViewFormat == 21) // 十六进制
            {
                string hs = Convert.ToString((Int32)u16, 16); // 十六进制
                // For example 165 gives "a5", padded to "00a5", then "00A5h"; ToUpper changes only
                // the letters.
                hs = hs.PadLeft(4, '0').ToUpper() + "h";
                return hs;
            }
            else
            {
                return "-?-";
            }
        }

        /// <summary>
        /// 加载EtherCAT监视表格
        /// </summary>
        void LoadMonitorGrid()
        {
            // 判断驱动器信息是否可用
            if (theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }
            // Builds header row 0 and one row per configuration item, the layout Monitor_Show
            // writes into. With no drive info, axis, feature or configuration, or with monitoring
            // disabled, it returns and leaves the grid as the designer made it.
            DriveFeature df = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (df == null)
            {
                return;
            }

            // Here the enabled flag is checked before the configuration is read; Monitor_Show
            // checks them the other way round, and both end at the same return.
            if (df.EcatMonitorEnabled == false)
            {
                return;
            }

            // 获取EtherCAT监视配置
            EcatMonitorConfig cfg = df.EcatMonitorCfg;
            if (cfg == null)
            {
                return;
            }


            // 表格参数
            const int ColumnCount = 5; // 列数
            const int RowHeight = 28; // 行高


            // 设置表格参数
            grid_Monitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grid_Monitor.EnableSort = false;
            // Five columns replace the six set in the designer: index, subindex, parameter
            // address, value and note.
            grid_Monitor.ColumnsCount = ColumnCount;
            grid_Monitor.DefaultHeight = RowHeight;
            grid_Monitor.Columns[0].Width = 60;
            grid_Monitor.Columns[1].Width = 60;
            grid_Monitor.Columns[2].Width = 70;
            grid_Monitor.Columns[3].Width = 180;
            grid_Monitor.Columns[4].Width = 400;

            // 表头样式
            DevAge.Drawing.VisualElements.ColumnHeader ch = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 gives a faint gray header background.
            ch.BackColor = Color.FromArgb(32, Color.Gray);
            SourceGrid.Cells.Views.ColumnHeader chView = new SourceGrid.Cells.Views.ColumnHeader();
            chView.Background = ch;
            chView.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            chView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            chView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            // 没有选中边框
            if (grid_Monitor.Selection is SourceGrid.Selection.SelectionBase sb)
            {
                // The border is read, set to zero width and assigned back, and the focus color is
                // set to the normal background, so a selected cell shows neither a frame nor a
                // highlight.
                var b1 = sb.Border;
                b1.SetWidth(0);
                sb.Border = b1;
                sb.FocusBackColor = sb.BackColor;
            }

            // Starts at -1 so the first increment puts the header at row 0.
            int rowIndex = -1;
            int columnIndex = 0;
            string valueText = "";

            // 创建表格表头
            rowIndex++;
            grid_Monitor.Rows.Insert(rowIndex);
            // With auto-size off, each row keeps the 28-pixel default height.
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            columnIndex = 0;
            valueText = GetUiText("EcatMonitor_Index");
            grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.ColumnHeader(valueText);
            grid_Monitor[rowIndex, columnIndex].View = chView;

            columnIndex = 1;
            valueText = GetUiText("EcatMonitor_SubIndex");
            grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.ColumnHeader(valueText);
            grid_Monitor[rowIndex, columnIndex].View = chView;

            columnIndex = 2;
            valueText = GetUiText("EcatMonitor_PnAddr");
            grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.ColumnHeader(valueText);
            grid_Monitor[rowIndex, columnIndex].View = chView;

            columnIndex = 3;
            valueText = GetUiText("EcatMonitor_ActiveValue");
            grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.ColumnHeader(valueText);
            grid_Monitor[rowIndex, columnIndex].View = chView;

            columnIndex = 4;
            valueText = GetUiText("EcatMonitor_Note");
            grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.ColumnHeader(valueText);
            grid_Monitor[rowIndex, columnIndex].View = chView;



            // 创建表格项
            EcatMonitorItemInfo itemInfo = null;
            string contentText = "";

            // A row is inserted for every item, null ones included, which get no cells; this keeps
            // item i at row i+1, which Monitor_Show relies on.
            for (int i = 0; i < cfg.MonitorItemsCount; i++)
            {
                rowIndex++;
                grid_Monitor.Rows.Insert(rowIndex);
                grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                itemInfo = cfg.GetMonitorItem(i);
                if (itemInfo != null)
                {
                    // 第1列：对象索引
                    columnIndex = 0;
                    // Index and subindex come from the CoE object dictionary lookup of the
                    // parameter address.
                    contentText = CoEObjIndexString(itemInfo.PnAddr);
                    grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.Cell(contentText);

                    // 第2列：对象子索引
                    columnIndex = 1;
                    contentText = CoEObjSubIndexString(itemInfo.PnAddr);
                    grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.Cell(contentText);

                    // 第3列：参数地址
                    columnIndex = 2;
                    // Zero-padded to four digits, e.g. 35 gives "Pn0035"; PadLeft never shortens
                    // longer addresses.
                    contentText = "Pn" + itemInfo.PnAddr.ToString().PadLeft(4, '0');
                    grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.Cell(contentText);

                    // 第4列：数值
                    columnIndex = 3;
                    // Left empty here; Monitor_Show sets its Value on each refresh.
                    grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.Cell("");

                    // 第5列：备注
                    columnIndex = 4;
                    contentText = itemInfo.Note;
                    grid_Monitor[rowIndex, columnIndex] = new SourceGrid.Cells.Cell(contentText);
                }
            }
        }

        /// <summary>
        /// Shows the object index as at least four uppercase hex digits plus "h", e.g. 8197 gives
        /// "2005h".
        /// </summary>
        string CoEObjIndexString(UInt16 pnAddr)
        {
            UInt16 objIndex = CoeObjDictManager.ObjIndex(pnAddr);

            string hs = Convert.ToString((Int32)objIndex, 16); // 十六进制
            return hs.PadLeft(4, '0').ToUpper() + "h";
        }

        /// <summary>
        /// Shows the subindex as at least two hex digits plus "h", e.g. 10 gives "0Ah"; a value
        /// over 255 shows more digits, since PadLeft never cuts.
        /// </summary>
        string CoEObjSubIndexString(UInt16 pnAddr)
        {
            UInt16 objSubIndex = CoeObjDictManager.ObjSubIndex(pnAddr);

            string hs = Convert.ToString((Int32)objSubIndex, 16); // 十六进制
            return hs.PadLeft(2, '0').ToUpper() + "h";
        }

        // 启动监视工作者
        void Monitor_Run()
        {
            // Ignores the call while already running, so the automatic start and the start button
            // cannot run the worker twice.
            if (theMonitorWorker.IsRunning == true)
            {
                return;
            }

            // 工作者参数设置
            EcatMonitorWorkerParameter param = new EcatMonitorWorkerParameter();
            param.DrvInfo = theDrvInfo;
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            // The same object Monitor_Show reads, so results the worker writes reach the grid
            // without copying.
            param.Data = theMonitorData;
            // Polling period in milliseconds.
            param.MonitorCycle = 100; // ms

            // 启动监视工作者
            theMonitorWorker.Run(param);
        }

        // 停止监视工作者
        void Monitor_Stop()
        {
            // Buttons and status are not changed here; they follow the worker's WorkEnd or
            // HasException events.
            if (theMonitorWorker.IsRunning == true)
            {
                theMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// Each worker event gets a short handler that forwards it to a matching _Update method on
        /// the UI thread.
        /// </summary>
        void LoadMonitorWorker()
        {
            theMonitorWorker = new EcatMonitorWorker();
            theMonitorWorker.WorkStart += TheMonitorWorker_WorkStart;
            theMonitorWorker.WorkEnd += TheMonitorWorker_WorkEnd;
            theMonitorWorker.MatchDriveInfoStart += TheMonitorWorker_MatchDriveInfoStart;
            theMonitorWorker.MatchDriveInfoEnd += TheMonitorWorker_MatchDriveInfoEnd;
            theMonitorWorker.TaskStart += TheMonitorWorker_TaskStart;
            theMonitorWorker.TaskEnd += TheMonitorWorker_TaskEnd;
            theMonitorWorker.CommErrorRetry += TheMonitorWorker_CommErrorRetry;
            theMonitorWorker.HasException += TheMonitorWorker_HasException;
        }

        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle and a form that is not disposed, so events that
            // arrive before the form is shown or after it is closed are dropped. BeginInvoke
            // returns at once, so the worker does not wait for the UI update.
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), new object[] { e });
        }
        // 监视开始
        void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStart_Update();

            // Restarts the dot animation for the new run.
            theMonitorUpdateCounter = 0;

            string text = GetUiText("Comm_MonitorIsRunning") + "...";
            Status_ShowNormalMessage(text);
        }

        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), new object[] { e });
        }
        // 监视停止
        void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStop_Update();

            // Puts the last stored problem, such as a retry or exception text, in front; after a
            // clean run it is empty and the text begins with " >> ".
            string text = theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！";
            Status_ShowWarningMessage(text);
        }

        private void TheMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), new object[] { e });
        }

        void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            Status_ShowWarningMessage(text);
        }

        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), new object[] { e });
        }

        void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Status 10000 means normal communication; any other code is turned into text and kept
            // in theErrorMessage, so the stop message can repeat it.
            if (e.TheCommStatus != 10000) // 通讯正常
            {
                string s = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(s);
                theErrorMessage = s;
            }
            else
            {
                string s = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(s);
                theErrorMessage = "";
            }
        }

        private void TheMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), new object[] { e });
        }

        void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), new object[] { e });
        }

        void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // Only task ID 1 with result 1 refreshes the grid; other tasks and results change
            // nothing here.
            if (e.Task.ID == 1) // 监视任务
            {
                if (e.Task.Result == 1) // 任务完成
                {
                    // EcatMonitor表格数据刷新
                    Monitor_Show();

                    string text = GetUiText("Comm_MonitorIsRunning");
                    // The counter goes 0, 1, 2, 3, then back to 0, where no dots are added, so the
                    // text cycles through none, one, two and three groups of dots; a counter of 3
                    // wraps to 0 and shows the bare text.
                    theMonitorUpdateCounter = (theMonitorUpdateCounter >= 3) ? 0 : theMonitorUpdateCounter + 1; // 滚动横线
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
                    Status_ShowOKMessage(text);

                    // A successful cycle clears any earlier error, so a later stop does not report
                    // an old one.
                    theErrorMessage = "";
                }
            }
        }

        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), new object[] { e });
        }

        void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // On the second of three tries this shows "（2/3） ...", with full-width brackets
            // matching the Chinese text.
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningMessage(text);
            // Stores a general error message without the retry count, for use in the stop text.
            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        // 有异常
        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(Monitor_HasException_Update), new object[] { e });
        }

        // 有异常
        void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Puts the buttons back into the stopped state right away, before any WorkEnd event.
            MonitorStop_Update();

            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(text);
            theErrorMessage = text;
        }


        /// <summary>
        /// The EtherCAT on and off buttons can only be used while monitoring runs; the designer
        /// starts them disabled and MonitorStop_Update disables them again.
        /// </summary>
        void MonitorStart_Update()
        {
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;

            button_EcatMonitorOn.Enabled = true;
            button_EcatMonitorOff.Enabled = true;
        }

        void MonitorStop_Update()
        {
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;

            button_EcatMonitorOn.Enabled = false;
            button_EcatMonitorOff.Enabled = false;
        }

        void EcatMonitorOn_Run()
        {
            // Same guard as Monitor_Run against starting a running worker again.
            if (theEcatMonitorOnWorker.IsRunning == true)
            {
                return;
            }

            // 工作者参数设置
            EcatMonitorWorkerParameter param = new EcatMonitorWorkerParameter();
            // Uses the monitor worker's parameter type but sets no Data and no MonitorCycle.
            param.DrvInfo = theDrvInfo;
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // 启动EcatMonitorOn工作者
            theEcatMonitorOnWorker.Run(param);
        }

        void EcatMonitorOn_Stop()
        {
            // Called on closing; does nothing when the worker is idle.
            if (theEcatMonitorOnWorker.IsRunning == true)
            {
                theEcatMonitorOnWorker.Stop();
            }
        }

        /// <summary>
        /// These handlers use the same guard and BeginInvoke pattern as those of the monitor
        /// worker.
        /// </summary>
        void LoadEcatMonitorOnWorker()
        {
            theEcatMonitorOnWorker = new EcatMonitorOnWorker();
            theEcatMonitorOnWorker.WorkStart += TheEcatMonitorOnWorker_WorkStart;
            theEcatMonitorOnWorker.WorkEnd += TheEcatMonitorOnWorker_WorkEnd;
            theEcatMonitorOnWorker.MatchDriveInfoStart += TheEcatMonitorOnWorker_MatchDriveInfoStart;
            theEcatMonitorOnWorker.MatchDriveInfoEnd += TheEcatMonitorOnWorker_MatchDriveInfoEnd;
            theEcatMonitorOnWorker.TaskStart += TheEcatMonitorOnWorker_TaskStart;
            theEcatMonitorOnWorker.TaskEnd += TheEcatMonitorOnWorker_TaskEnd;
            theEcatMonitorOnWorker.CommErrorRetry += TheEcatMonitorOnWorker_CommErrorRetry;
            theEcatMonitorOnWorker.HasException += TheEcatMonitorOnWorker_HasException;
        }

        private void TheEcatMonitorOnWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_WorkStart_Update), new object[] { e });
        }

        void EcatMonitorOn_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOnWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_WorkEnd_Update), new object[] { e });
        }

        void EcatMonitorOn_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOnWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_MatchDriveInfoStart_Update), new object[] { e });
        }

        void EcatMonitorOn_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void TheEcatMonitorOnWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_MatchDriveInfoEnd_Update), new object[] { e });
        }

        void EcatMonitorOn_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOnWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_TaskStart_Update), new object[] { e });
        }

        void EcatMonitorOn_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void TheEcatMonitorOnWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_TaskEnd_Update), new object[] { e });
        }

        void EcatMonitorOn_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOnWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_CommErrorRetry_Update), new object[] { e });
        }

        void EcatMonitorOn_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
        }

        // 有异常
        private void TheEcatMonitorOnWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOn_HasException_Update), new object[] { e });
        }

        void EcatMonitorOn_HasException_Update(DrvCommWorkerEventArgs e)
        {
        }

        void EcatMonitorOff_Run()
        {
            // Mirrors EcatMonitorOn_Run for the off worker, with the same parameters.
            if (theEcatMonitorOffWorker.IsRunning == true)
            {
                return;
            }

            // 工作者参数设置
            EcatMonitorWorkerParameter param = new EcatMonitorWorkerParameter();
            param.DrvInfo = theDrvInfo;
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // 启动EcatMonitorOff工作者
            theEcatMonitorOffWorker.Run(param);
        }

        void EcatMonitorOff_Stop()
        {
            // Called on closing; does nothing when the worker is idle.
            if (theEcatMonitorOffWorker.IsRunning == true)
            {
                theEcatMonitorOffWorker.Stop();
            }
        }

        void LoadEcatMonitorOffWorker()
        {
            // Wired the same way as the on worker, with the same guard and BeginInvoke handlers.
            theEcatMonitorOffWorker = new EcatMonitorOffWorker();
            theEcatMonitorOffWorker.WorkStart += TheEcatMonitorOffWorker_WorkStart;
            theEcatMonitorOffWorker.WorkEnd += TheEcatMonitorOffWorker_WorkEnd;
            theEcatMonitorOffWorker.MatchDriveInfoStart += TheEcatMonitorOffWorker_MatchDriveInfoStart;
            theEcatMonitorOffWorker.MatchDriveInfoEnd += TheEcatMonitorOffWorker_MatchDriveInfoEnd;
            theEcatMonitorOffWorker.TaskStart += TheEcatMonitorOffWorker_TaskStart;
            theEcatMonitorOffWorker.TaskEnd += TheEcatMonitorOffWorker_TaskEnd;
            theEcatMonitorOffWorker.CommErrorRetry += TheEcatMonitorOffWorker_CommErrorRetry;
            theEcatMonitorOffWorker.HasException += TheEcatMonitorOffWorker_HasException;
        }

        private void TheEcatMonitorOffWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_WorkStart_Update), new object[] { e });
        }

        void EcatMonitorOff_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOffWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_WorkEnd_Update), new object[] { e });
        }

        void EcatMonitorOff_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOffWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_MatchDriveInfoStart_Update), new object[] { e });
        }

        void EcatMonitorOff_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void TheEcatMonitorOffWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_MatchDriveInfoEnd_Update), new object[] { e });
        }

        void EcatMonitorOff_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOffWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_TaskStart_Update), new object[] { e });
        }

        void EcatMonitorOff_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void TheEcatMonitorOffWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_TaskEnd_Update), new object[] { e });
        }

        void EcatMonitorOff_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheEcatMonitorOffWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_CommErrorRetry_Update), new object[] { e });
        }

        void EcatMonitorOff_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
        }

        // 有异常
        private void TheEcatMonitorOffWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated == false || IsDisposed == true)
            {
                return;
            }
            BeginInvoke(new AsyncMethod(EcatMonitorOff_HasException_Update), new object[] { e });
        }

        void EcatMonitorOff_HasException_Update(DrvCommWorkerEventArgs e)
        {
        }

        // 状态显示线===============================================================

        // 状态显示线：正常显示
        public void Status_ShowOKMessage(string message)
        {
            // Colors encode severity: green for success, red for errors, orange for warnings and
            // light gray with black text for plain messages. Every caller in this form reaches
            // these methods through BeginInvoke, so they run on the UI thread.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        // 状态显示线：错误显示
        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        // 状态显示线：警告显示
        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        // 状态显示线：一般显示
        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        // 获取界面公共字符串
        string GetUiText(string stringName)
        {
            // Common UI strings are looked up by key, so all visible text follows the current
            // language.
            return LanguageManager.GetCommonString(stringName);
        }

        // 获取参数表的参数名字符串
        string GetParamString(string stringName)
        {
            // Parameter names are looked up by key in the parameter string table, not in the
            // common one.
            return LanguageManager.GetParamString(stringName);
        }

        // 获取通讯状态字符串
        string GetCommStatusString(UInt32 commStatus)
        {
            // Two-step lookup: CommStatusText turns the numeric status into a string key, which
            // the language manager then translates.
            string stringName = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
