/*
 * Shows a drive's active alarm and nine history alarms in a grid, and lets the user send confirm
 * and clear-history commands to the drive. LoadProject stores the drive project, replaces the
 * shared AlarmMonitorData and builds a grid whose column layout depends on whether the drive is
 * CANopen, EtherCAT or neither; each data row is tagged with an object address counting up from
 * 1200. Three workers (monitor, confirm, clear) are started by the buttons, and the monitor also
 * starts on first show. Worker events are handed to the UI thread with BeginInvoke; after each
 * successful monitor task the 16-bit codes in the shared buffer are copied into the grid and into
 * theMonitorAlarmCodeItems, which the row-focus handler reads to show detail text. theErrorMessage
 * and a pause counter, both shared by all three workers, decide which status text the progress
 * pane keeps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DeviceComm;
using DeviceComm.Drive;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using SourceGrid.Selection;

namespace ServoLib.UI
{
    public partial class AlarmMonitorForm : Form
    {
        /// <summary>
        /// The designer builds the controls first, so Initialize can relabel the buttons and hook
        /// events on controls that already exist.
        /// </summary>
        public AlarmMonitorForm()
        {
            // Creates every control and wires the four button Click handlers; it must run before
            // anything touches button_* or grid_Monitor.
            InitializeComponent();
            // Only labels the buttons, creates the workers and hooks form events here; the grid
            // stays empty until LoadProject is called.
            Initialize();
        }

        /// <summary>
        /// One-shot flag: true until the form first becomes visible, then cleared so that later
        /// hide/show cycles do not start monitoring again on their own.
        /// </summary>
        private bool EnableAutoStartMonitor = true;

        /**
         * @brief   初始化伺服对象
         * */
        private void Initialize()
        {
            // Replaces the designer's fixed Chinese button captions with strings looked up by key
            // from the language manager.
            LoadUiText();
    
            // Placeholder data object, so theData is never null before a project is loaded;
            // LoadData may replace it later.
            theData = new AlarmMonitorData();

            // Each Load*Worker call creates a worker and subscribes all eight of its events; the
            // matching Start/Stop methods dereference these fields, so these calls must come
            // before any button can be clicked.
            LoadMonitorWorker();

            LoadConfirmWorker();

            LoadClearWorker();

            // VisibleChanged drives the auto-start and FormClosing stops all workers; both are
            // hooked in code rather than in the designer file.
            VisibleChanged += new EventHandler(AlarmMonitorForm_VisibleChanged);
            FormClosing += new FormClosingEventHandler(AlarmMonitorForm_FormClosing);
        }

        /**
        * @brief   加载界面文字
        * */
        private void LoadUiText()
        {
            button_StartMonitor.Text = GetUiText("Monitor_Start");
            button_StopMonitor.Text = GetUiText("Monitor_Stop");

            button_ConfirmAlarm.Text = GetUiText("AlarmInfo_Confirm");
            button_ClearHistory.Text = GetUiText("AlarmInfo_ClearHistory");
        }

        /**
         * @brief   当窗体显示时自动启动监视
         * */
        private void AlarmMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both show and hide; only a change to visible while the flag is still set
            // starts monitoring.
            if (this.Visible && EnableAutoStartMonitor)
            {
                Monitor_Run();

                // Cleared after the first start attempt, even if Monitor_Run returned early
                // because the worker was already running.
                EnableAutoStartMonitor = false;
            }
        }

        /**
         * @brief   当窗体关闭时停止监视
         * */
        private void AlarmMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops all three workers so none keeps talking to the drive or posting BeginInvoke
            // calls once the form goes away; each Stop call checks IsRunning first, so idle
            // workers are skipped.
            Monitor_Stop();
            ConfirmAlarm_Stop();
            ClearAlarm_Stop();
        }

        /**
         * @brief   加载监控数据
         * */
        private void LoadData()
        {
            // Leaves theData unchanged when the project has no drive info or the drive info has no
            // feature object.
            if (theDrvInfo == null)
                return;

            DriveFeature drvFeature = theDrvInfo.DrvFeature;
            if (drvFeature == null)
                return;

            // A fresh data object, so codes read for a previously loaded project are not shown for
            // the new one.
            theData = new AlarmMonitorData();
        }

        /**
         * @brief   显示报警码信息
         * */
        private void AlarmInfo_Show()
        {
            // Called on the UI thread after each successful monitor task; does nothing until both
            // the data object and the drive info exist.
            if (theData == null)
                return;

            if (theDrvInfo == null)
                return;

            // The buffer is filled by the monitor worker through the parameter's Data reference
            // set in Monitor_Run; entry k holds the 16-bit code for address 1200+k at byte offset
            // 2k.
            byte[] buffer = theData.Buffer;

            // CANopen and EtherCAT drives share one 6-column layout in which the code and note sit
            // in columns 4 and 5; every other drive uses the 4-column layout with columns 2 and 3.
            // This branch must match the one in LoadAlarmInfoGrid.
            if (theDrvInfo.IsCanDrive())
            {
                CANopen_EtherCAT_AlarmInfo_Show(buffer);
            }
            else if (theDrvInfo.IsEcatDrive())
            {
                CANopen_EtherCAT_AlarmInfo_Show(buffer);
            }
            else
            {
                Common_AlarmInfo_Show(buffer);
            }
        }

        /**
         * @brief   显示CanOpen/EtherCAT类型驱动器的报警码信息
         * */
        private void CANopen_EtherCAT_AlarmInfo_Show(byte[] buffer)
        {
            // Walks the data rows built by CANopen_EtherCAT_LoadAlarmInfoGrid and refreshes only
            // the code and note cells; the index, sub-index, address and name cells are left as
            // they were built.
            if (grid_Monitor == null)
                return;

            ushort pnAddr;

            byte[] tempBuffer = new byte[2];
            int pnAddrStartPos = 0;
            ushort alarmCode = 0;
            // Row 0 is the header, so the loop starts at 1; with the standard layout rows 1 to 10
            // are processed.
            int rowCount = grid_Monitor.RowsCount;
            for (int i = 1; i < rowCount; i++)
            {
                // Only rows carrying an address tag are decoded; the tag is a boxed ushort, so the
                // cast below must be to ushort exactly.
                if (grid_Monitor.Rows[i].Tag != null)
                {
                    //读取数据
                    pnAddr = (ushort)grid_Monitor.Rows[i].Tag;

                    // Turns the address into a byte offset in the buffer; 0x04B0 is 1200, so
                    // Pn1200 gives offset 0 and the ninth history row, Pn1209, gives offset 18,
                    // which needs a buffer of at least 20 bytes for Array.Copy not to throw.
                    pnAddrStartPos = (pnAddr - 0x04B0) * 2;
                    // Copies the two bytes into a scratch array and decodes them from offset 0.
                    Array.Copy(buffer, pnAddrStartPos, tempBuffer, 0, 2);
                    // BitConverter uses the host byte order, little-endian on x86/x64 Windows, so
                    // bytes 0x05 0x00 decode to code 5.
                    alarmCode = BitConverter.ToUInt16(tempBuffer, 0);

                    //更新报警索引
                    grid_Monitor[i, 4].Value = AlarmCodeString(alarmCode);

                    //更新告警备注
                    grid_Monitor[i, 5].Value = AlarmNoteString(alarmCode);

                    // Indexed by grid row, not by address, so the focus handler can look up a
                    // row's code straight from e.Row; row 0 is never written and stays 0.
                    theMonitorAlarmCodeItems[i] = alarmCode;
                }
            }
        }

        /**
         * @brief   显示公共对象字典类型驱动器的报警码信息
         * */
        private void Common_AlarmInfo_Show(byte[] buffer)
        {
            // Same decoding as the CANopen/EtherCAT variant, but for the 4-column layout built by
            // Common_LoadAlarmInfoGrid.
            if (grid_Monitor == null)
                return;

            ushort pnAddr;

            byte[] tempBuffer = new byte[2];
            int pnAddrStartPos = 0;
            ushort alarmCode = 0;
            int rowCount = grid_Monitor.RowsCount;
            // Row 0 is the header; rows without a tag are skipped.
            for (int i = 1; i < rowCount; i++)
            {
                if (grid_Monitor.Rows[i].Tag != null)
                {
                    //读取数据
                    pnAddr = (ushort)grid_Monitor.Rows[i].Tag;

                    // Same offset rule: address 1200+k maps to byte offset 2k, e.g. Pn1203 to
                    // offset 6.
                    pnAddrStartPos = (pnAddr - 0x04B0) * 2;
                    Array.Copy(buffer, pnAddrStartPos, tempBuffer, 0, 2);
                    alarmCode = BitConverter.ToUInt16(tempBuffer, 0);

                    //更新报警索引
                    grid_Monitor[i, 2].Value = AlarmCodeString(alarmCode);

                    //更新告警备注
                    grid_Monitor[i, 3].Value = AlarmNoteString(alarmCode);

                    // Keeps the raw code per grid row for grid_Monitor_Selection_FocusRowEntered.
                    theMonitorAlarmCodeItems[i] = alarmCode;
                }
            }//end for
        }

        /**
         * @brief   根据报警代码获得报警索引字串
         * @param   alarmCode   报警码
         * */
        private string AlarmCodeString(uint alarmCode)
        {
            // Code 0 is shown as an empty cell, so rows with no alarm stay blank in the code
            // column.
            if (alarmCode == 0)
                return "";

            // Decimal text padded to at least two digits: 5 becomes "AL.05", 12 stays "AL.12" and
            // 123 gives "AL.123".
            return "AL." + alarmCode.ToString().PadLeft(2, '0');
        }

        /**
         * @brief   根据报警代码获得报警备注字串
         * @param   alarmCode   报警码
         * */
        private string AlarmNoteString(uint alarmCode)
        {
            // Code 0 gets the localized no-alarm text instead of a lookup.
            if (alarmCode == 0)
                return GetUiText("AlarmInfo_NoAlarm");

            // The uint is narrowed back to ushort, which loses nothing because both callers pass a
            // ushort code.
            return DrvAlarmHelper.GetAlarmNote300((ushort)alarmCode);
        }

        #region 加载报警监视表格
        /**
         * @brief   加载AlarmMonitor
         * */
        private void LoadAlarmInfoGrid()
        {
            // Nothing is built without drive info, so LoadProject must set theDrvInfo before this
            // runs.
            if (theDrvInfo == null)
                return;

            // Same drive-type branch as AlarmInfo_Show; the two must stay in step or codes would
            // be written into the wrong columns.
            if (theDrvInfo.IsCanDrive())
            {
                CANopen_EtherCAT_LoadAlarmInfoGrid();
            }
            else if (theDrvInfo.IsEcatDrive())
            {
                CANopen_EtherCAT_LoadAlarmInfoGrid();
            }
            else
            {
                Common_LoadAlarmInfoGrid();
            }
        }

        /**
         * @brief   生成CanOpen/EtherCAT类型驱动器的报警显示表格
         * */
        private void CANopen_EtherCAT_LoadAlarmInfoGrid()
        {
            if (grid_Monitor == null)
                return;

            // Six columns: index, sub-index, Pn address, name, code and note; AlarmInfo_Show
            // writes the code and note into columns 4 and 5.
            int columnCount = 6;                                                                //列数
            int defaultGridRowHeight = 28;                                                      //行高

            //表格属性和表格模型
            grid_Monitor.BorderStyle = BorderStyle.FixedSingle;                                        //显示表格外边框
            grid_Monitor.EnableSort = false;                                                        //不允许排序
            grid_Monitor.ColumnsCount = columnCount;                                               //网格列数
            grid_Monitor.DefaultHeight = defaultGridRowHeight;                                     //行高
            // Keeps the header row fixed while the data rows scroll.
            grid_Monitor.FixedRows = 1;                                                             //固定表头行数

            //设置列宽
            grid_Monitor.Columns[0].Width = 60;          //Index
            grid_Monitor.Columns[1].Width = 60;          //SubIndex
            grid_Monitor.Columns[2].Width = 70;          //PnAddr
            grid_Monitor.Columns[3].Width = 150;         //Name
            grid_Monitor.Columns[4].Width = 100;          //AlarmCode
            grid_Monitor.Columns[5].Width = 800;         //Note

            //设置表格选中相关属性
            SelectionBase sb = grid_Monitor.Selection as SelectionBase;
            // Only a SelectionBase exposes these border and focus settings; otherwise the defaults
            // stay and no focus handler is hooked.
            if (sb != null)
            {
                // The border is read, changed and assigned back as a whole, so the change takes
                // effect through the setter.
                var b = sb.Border;
                b.SetWidth(0);
                sb.EnableMultiSelection = false;    //禁止多选
                sb.Border = b;                      //隐藏边框

                // The focused row keeps the normal selection color, so the look does not change
                // with focus.
                sb.FocusBackColor = sb.BackColor;   //没有焦点时的背景色
                // Selecting a row shows that row's detail text in the rich text box below the
                // grid.
                sb.FocusRowEntered += new SourceGrid.RowEventHandler(grid_Monitor_Selection_FocusRowEntered);
            }

            //设置表头的显示样式                
            DevAge.Drawing.VisualElements.ColumnHeader headerVisual = new DevAge.Drawing.VisualElements.ColumnHeader();
            // Alpha 32 of 255 gives a faint grey header background.
            headerVisual.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader headerView = new SourceGrid.Cells.Views.ColumnHeader();
            headerView.Background = headerVisual;
            headerView.Font = new System.Drawing.Font(this.Font.FontFamily, 10, System.Drawing.FontStyle.Bold);
            headerView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft; //图标居左
            headerView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;  //文本居左

            // Starts at -1 so the first increment puts the header at row 0; each data row then
            // increments it again.
            int rowIndex = -1;
            int colIndex = 0;

            string stringHeader = "";

            //表头1行
            rowIndex++;

            // Rows are inserted at their index one by one, so the header lands at row 0, the
            // active alarm at row 1 and the history rows at 2 to 10.
            grid_Monitor.Rows.Insert(rowIndex);
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;  //使用固定行高
            // The header row is 3 pixels taller than the 28-pixel data rows.
            grid_Monitor.Rows[rowIndex].Height = defaultGridRowHeight + 3;

            colIndex = 0;
            stringHeader = GetUiText("AlarmInfo_Index");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 1;
            stringHeader = GetUiText("AlarmInfo_SubIndex");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 2;
            stringHeader = GetUiText("AlarmInfo_PnAddr");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 3;
            stringHeader = GetUiText("AlarmInfo_Name");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 4;
            stringHeader = GetUiText("AlarmInfo_AlarmCode");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 5;
            stringHeader = GetUiText("AlarmInfo_Note");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            //绑定对象地址(可以不绑定)
            ushort pnAddr = 1200;                                       //PnXXXX: 1200-1397

            //设置当前报警Pn地址(1个)
            rowIndex++;
            // Row 1 is the active alarm, bound to address 1200 (byte offset 0 in the data buffer).
            grid_Monitor.Rows.Insert(rowIndex);
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;  //使用固定行高
            // The tag is what AlarmInfo_Show uses to find this row's bytes; a row without a tag is
            // never updated.
            grid_Monitor.Rows[rowIndex].Tag = pnAddr;

            // The index and sub-index strings come from the object dictionary mapping of the Pn
            // address, shown as hex with an "h" suffix.
            string stringIndex = CoEObjIndexString(pnAddr);
            colIndex = 0;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringIndex);

            string stringSubIndex = CoEObjSubIndexString(pnAddr);
            colIndex = 1;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringSubIndex);

            // Four-digit decimal address label, e.g. 1200 gives "Pn1200".
            string stringPnAddr = "Pn" + pnAddr.ToString().PadLeft(4, '0');
            colIndex = 2;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringPnAddr);

            string stringAlarmActiveName = GetUiText("AlarmInfo_ActiveAlarm");
            colIndex = 3;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmActiveName);

            string stringAlarmCode = "";
            colIndex = 4;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmCode);

            string stringAlarmNote = "";
            colIndex = 5;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmNote);

            //设置历史报警Pn地址(9个)
            int count = 9;
            // Nine history rows get addresses 1201 to 1209 and names numbered 1 to 9, so together
            // with the active row the grid holds ten data rows.
            for (int cnt = 0; cnt < count; cnt++)
            {
                //绑定对象地址(可以不绑定)
                pnAddr++;

                rowIndex++;
                // Each history row is tagged like the active row, at byte offsets 2 to 18.
                grid_Monitor.Rows.Insert(rowIndex);
                grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;  //使用固定行高
                grid_Monitor.Rows[rowIndex].Tag = pnAddr;

                stringIndex = CoEObjIndexString(pnAddr);
                colIndex = 0;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringIndex);

                stringSubIndex = CoEObjSubIndexString(pnAddr);
                colIndex = 1;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringSubIndex);

                stringPnAddr = "Pn" + pnAddr.ToString().PadLeft(4, '0');
                colIndex = 2;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringPnAddr);

                // The counter shown is cnt+1, so the first history row (Pn1201) is labeled 1 and
                // the last (Pn1209) is labeled 9.
                stringAlarmActiveName = GetUiText("AlarmInfo_HistoryAlarm") + " " + (cnt + 1).ToString();
                colIndex = 3;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmActiveName);

                stringAlarmCode = "";
                colIndex = 4;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmCode);

                stringAlarmNote = "";
                colIndex = 5;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmNote);
            }//end for
        }

        /**
         * @brief   生成公共对象字典类型驱动器的报警显示表格
         * */
        private void Common_LoadAlarmInfoGrid()
        {
            if (grid_Monitor == null)
                return;

            // Four columns: Pn address, name, code and note; AlarmInfo_Show writes the code and
            // note into columns 2 and 3.
            int columnCount = 4;                                                                //列数
            int defaultGridRowHeight = 28;                                                      //行高

            //表格属性和表格模型
            grid_Monitor.BorderStyle = BorderStyle.FixedSingle;                                        //显示表格外边框
            grid_Monitor.EnableSort = false;                                                        //不允许排序
            grid_Monitor.ColumnsCount = columnCount;                                               //网格列数
            grid_Monitor.DefaultHeight = defaultGridRowHeight;                                     //行高
            grid_Monitor.FixedRows = 1;                                                             //固定表头行数

            //设置列宽
            grid_Monitor.Columns[0].Width = 100;         //PnAddr
            // Name column; the wide note column after it takes 800 pixels, as in the 6-column
            // layout.
            grid_Monitor.Columns[1].Width = 100;         //Name
            grid_Monitor.Columns[2].Width = 100;         //AlarmCode
            grid_Monitor.Columns[3].Width = 800;         //Note

            //设置表格选中相关属性
            SelectionBase sb = grid_Monitor.Selection as SelectionBase;
            if (sb != null)
            {
                var b = sb.Border;
                b.SetWidth(0);
                sb.EnableMultiSelection = false;    //禁止多选
                sb.Border = b;                      //隐藏边框

                sb.FocusBackColor = sb.BackColor;   //没有焦点时的背景色
                sb.FocusRowEntered += new SourceGrid.RowEventHandler(grid_Monitor_Selection_FocusRowEntered);
            }

            //设置表头的显示样式                
            DevAge.Drawing.VisualElements.ColumnHeader headerVisual = new DevAge.Drawing.VisualElements.ColumnHeader();
            headerVisual.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader headerView = new SourceGrid.Cells.Views.ColumnHeader();
            headerView.Background = headerVisual;
            headerView.Font = new System.Drawing.Font(this.Font.FontFamily, 10, System.Drawing.FontStyle.Bold);
            headerView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft; //图标居左
            headerView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;  //文本居左

            int rowIndex = -1;
            int colIndex = 0;

            string stringHeader = "";

            //表头1行
            rowIndex++;

            grid_Monitor.Rows.Insert(rowIndex);
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;  //使用固定行高
            grid_Monitor.Rows[rowIndex].Height = defaultGridRowHeight + 3;

            colIndex = 0;
            stringHeader = GetUiText("AlarmInfo_PnAddr");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 1;
            stringHeader = GetUiText("AlarmInfo_Name");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 2;
            stringHeader = GetUiText("AlarmInfo_AlarmCode");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            colIndex = 3;
            stringHeader = GetUiText("AlarmInfo_Note");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(stringHeader);
            grid_Monitor[rowIndex, colIndex].View = headerView;

            //绑定对象地址(可以不绑定)
            ushort pnAddr = 1200;                                       //PnXXXX: 1200-1397

            //设置当前报警Pn地址(1个)
            rowIndex++;
            grid_Monitor.Rows.Insert(rowIndex);
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;  //使用固定行高
            // The active alarm row carries address 1200; the history rows below carry 1201 to
            // 1209, as in the CANopen/EtherCAT layout but with no index or sub-index columns.
            grid_Monitor.Rows[rowIndex].Tag = pnAddr;

            string stringPnAddr = "Pn" + pnAddr.ToString().PadLeft(4, '0');
            colIndex = 0;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringPnAddr);

            string stringAlarmActiveName = GetUiText("AlarmInfo_ActiveAlarm");
            colIndex = 1;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmActiveName);

            string stringAlarmCode = "";
            colIndex = 2;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmCode);

            string stringAlarmNote = "";
            colIndex = 3;
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmNote);

            //设置历史报警Pn地址(9个)
            int count = 9;
            // Same nine history rows as the other layout, tagged 1201 to 1209.
            for (int cnt = 0; cnt < count; cnt++)
            {
                //绑定对象地址(可以不绑定)
                pnAddr++;

                rowIndex++;
                grid_Monitor.Rows.Insert(rowIndex);
                grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;  //使用固定行高
                grid_Monitor.Rows[rowIndex].Tag = pnAddr;

                stringPnAddr = "Pn" + pnAddr.ToString().PadLeft(4, '0');
                colIndex = 0;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringPnAddr);

                stringAlarmActiveName = GetUiText("AlarmInfo_HistoryAlarm") + " " + (cnt + 1).ToString();
                colIndex = 1;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmActiveName);

                stringAlarmCode = "";
                colIndex = 2;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmCode);

                stringAlarmNote = "";
                colIndex = 3;
                grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.Cell(stringAlarmNote);
            }//end for
        }

        /// <summary>
        /// Shows the detail text for the code stored under the focused row; the header row and rows
        /// never updated map to code 0.
        /// </summary>
        private void grid_Monitor_Selection_FocusRowEntered(object sender, SourceGrid.RowEventArgs e)
        {
            // A negative row means no row has focus.
            if (e.Row < 0)
                return;
            // Guards against rows beyond the 100-entry code array.
            if (e.Row >= theMonitorAlarmCodeItems.Length)
                return;

            // Reads the code cached by the last AlarmInfo_Show; before any monitor cycle, or right
            // after MonitorStart_Update clears the array, it is 0.
            ushort alarmCode = theMonitorAlarmCodeItems[e.Row];
            // Looks up the full alarm description, which can be longer than the note shown in the
            // grid.
            string alarmInfo = DrvAlarmHelper.GetAlarmInfo300(alarmCode);

            ShowAlarmInfo(alarmInfo);
        }

        /// <summary>
        /// Replaces the box content; an empty or whitespace-only text leaves the box cleared.
        /// </summary>
        private void ShowAlarmInfo(string alrmInfo)
        {
            // Cleared first so text from a previously focused row does not stay behind.
            richTextBox_AlarmInfo.Clear();
            if (!string.IsNullOrWhiteSpace(alrmInfo))
            {
                richTextBox_AlarmInfo.AppendText(alrmInfo);
            }
        }

        /**
         * @brief 软件开发手册中对应的IAP对象的索引Index
         * @param pnAddr   对象索引 - PnXXX - 1200~1397
         * @return 索引字符串
         *
         * IAP对象的对象字典索引Index对应为：0x04B0~0x05B0 - 十进制表示为：1200~1456
         * 与此对应的就是软件开发手册中的IAP对象的概念，本函数实现从IAP对象到对象字典中具体对象索引Index的转换
         */
        string CoEObjIndexString(ushort pnAddr)
        {
            // The dictionary index comes from the mapping in CoeObjDictManager; only its
            // formatting is done here.
            ushort objIndex = ServoLib.Data.CoeObjDictManager.ObjIndex(pnAddr);

            // Lowercase hex text without leading zeros, e.g. 0x1A becomes "1a".
            string strObjIndex = System.Convert.ToString(objIndex, 16);
            // Padded to four digits and uppercased with an "h" suffix, so 0x1A becomes "001Ah".
            return strObjIndex.PadLeft(4, '0').ToUpper() + "h";
        }

        /**
        * @brief 软件开发手册中对应的IAP对象的子索引SubIndex
        * @param pnAddr   对象索引	- PnXXX - 1200~1397
        * @return	子索引字符串
        *
        * IAP对象的对象字典索引Index对应为：0x04B0~0x05B0 - 十进制表示为：1200~1456
        * 与此对应的就是软件开发手册中的IAP对象的概念，本函数实现从IAP对象到对象字典中具体对象子索引SubIndex的转换
        */
        string CoEObjSubIndexString(ushort pnAddr)
        {
            // Sub-index from the same mapping, formatted like the index but to two digits.
            ushort objSubIndex = ServoLib.Data.CoeObjDictManager.ObjSubIndex(pnAddr);

            string strObjSubIndex = System.Convert.ToString(objSubIndex, 16);
            // Example: sub-index 0x0A becomes "0a", then "0A" and finally "0Ah".
            return strObjSubIndex.PadLeft(2, '0').ToUpper() + "h";
        }
        #endregion

        #region UI控制: 监视开关
        /**
         * @brief   按钮: 启动监视
         * */
        private void button_StartMonitor_Click(object sender, EventArgs e)
        {
            // Same path as the auto-start; a second click while running is ignored by Monitor_Run.
            Monitor_Run();
        }

        /**
         * @brief   按钮: 停止监视
         * */
        private void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }
        #endregion

        #region UI控制: 确认报警
        /**
         * @brief   按钮: 确认报警
         * */
        private void button_ConfirmAlarm_Click(object sender, EventArgs e)
        {
            ConfirmAlarm_Start();
        }
        #endregion

        #region UI控制: 清除报警历史
        /**
         * @brief   按钮: 清除报警历史
         * */
        private void button_ClearHistory_Click(object sender, EventArgs e)
        {
            ClearAlarm_Start();
        }
        #endregion

        #region 监视控制
        /**
         * @brief   指令: 启动监视
         * */
        void Monitor_Run()
        {
            // Only one monitor run at a time; repeated starts are ignored.
            if (theMonitorWorker.IsRunning)
                return;

            // The parameter bundles drive info, the active comm server, the device serial number
            // and the shared data object for the worker.
            AlarmMonitorWorkerParameter parameter = new AlarmMonitorWorkerParameter();
            parameter.DrvInfo = theDrvInfo;
            // The comm server is fetched fresh on every start, so a change of active connection is
            // picked up on the next start.
            parameter.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            // Needs a loaded project; theDrvProj is dereferenced here, so LoadProject must have
            // run before monitoring starts.
            parameter.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            theData.AxisInfoObject = new ServoLib.Data.AxisInfo();      //作为BLOB对象传递
            parameter.Data = theData;
            // Poll period passed to the worker; its own comment gives it as 100 ms.
            parameter.MonitorCycle = 100; //监视告警信息频率: 100ms             

            // From here the worker reports back only through the events hooked in
            // LoadMonitorWorker.
            theMonitorWorker.Run(parameter);
        }

        /**
         * @brief   指令: 停止监视
         * */
        void Monitor_Stop()
        {
            // Stopping an idle worker is skipped; the buttons are reset later by the WorkEnd
            // handler, not here.
            if (theMonitorWorker.IsRunning)
                theMonitorWorker.Stop();
        }

        /**
         * @brief   加载监视工作器
         * */
        void LoadMonitorWorker()
        {
            // Created once per form; each start reuses this worker with a new parameter object.
            theMonitorWorker = new AlarmMonitorWorker();

            // All eight events go through the same pattern: a thin handler that checks the form
            // handle and BeginInvokes an *_Update method on the UI thread.
            theMonitorWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_WorkStart);
            theMonitorWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_WorkEnd);

            theMonitorWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_MatchDriveInfoStart);
            theMonitorWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_MatchDriveInfoEnd);

            theMonitorWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_TaskStart);
            theMonitorWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_TaskEnd);

            theMonitorWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_CommErrorRetry);
            theMonitorWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMonitorWorker_HasException);
        }

        /// <summary>
        /// Worker events may arrive off the UI thread; BeginInvoke queues the update onto the
        /// form's thread without blocking the worker.
        /// </summary>
        private void theMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke throws when the window handle does not exist yet or the form is
            // disposed, so events arriving then are dropped.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), e);
        }
        /// <summary>
        /// Disables Start, enables Stop and clears the cached codes, then resets the counters that
        /// shape the status text.
        /// </summary>
        private void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStart_Update();

            // Restarting the dot animation at 0 makes the first successful cycle show one group of
            // dots.
            monitorCnt = 0;
            monitorUpdatePauseCounter = 0;

            string text = GetUiText("AlarmInfo_MonitorIsRunning");
            Status_ShowNormalMessage(text);
        }

        private void theMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), e);
        }
        /// <summary>
        /// Shows theErrorMessage, the last error text left by any worker or "" after a success,
        /// followed by the stopped text.
        /// </summary>
        private void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStop_Update();

            // On a clean stop theErrorMessage is usually "", so the text starts with " >> ".
            string text = theErrorMessage + " >> " + GetUiText("AlarmInfo_MonitorStopped");
            Status_ShowWarningMessage(text);
        }

        private void theMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), e);
        }
        private void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            Status_ShowWarningMessage(text);
        }

        private void theMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), e);
        }
        /// <summary>
        /// Only status 10000 is treated as a successful drive match and shown with the OK text; any
        /// other value is turned into text by GetCommStatusString and kept as theErrorMessage for
        /// the WorkEnd message.
        /// </summary>
        private void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // The status value comes from the worker's event arguments and is not checked further
            // here.
            if (e.TheCommStatus != 10000)
            {
                string text = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(text);

                theErrorMessage = text;
            }
            else
            {
                string text = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(text);

                theErrorMessage = "";
            }
        }

        private void theMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), e);
        }
        /// <summary>
        /// Left empty; nothing on the form changes when a monitor task starts.
        /// </summary>
        private void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void theMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), e);
        }
        /// <summary>
        /// Runs once per monitor cycle; only task ID 1 with result 1 updates the grid and status.
        /// </summary>
        private void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            // Other task IDs and results are ignored, leaving the grid and the status text as they
            // were.
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    //显示报警码信息
                    AlarmInfo_Show();

                    //更新界面
                    string text = GetUiText("Comm_MonitorIsRunning");

                    // Cycles 1, 2, 3, 0: the counter goes to 4 and falls back to 0, so the status
                    // shows one, two, three and then no groups of dots in turn.
                    monitorCnt++;
                    if (monitorCnt > 3)
                        monitorCnt = 0;
                    if (monitorCnt == 1)
                        text += " ...";
                    else if (monitorCnt == 2)
                        text += " ... ...";
                    else if (monitorCnt == 3)
                        text += " ... ... ...";

                    // Confirm and clear set this to 5; each successful monitor cycle counts it
                    // down by one. From 5 the status is left alone for four cycles and rewritten
                    // on the fifth, when it reaches 0.
                    if (monitorUpdatePauseCounter > 0)
                        monitorUpdatePauseCounter--;

                    // While the counter is above 0 the confirm or clear OK message stays visible
                    // instead of being overwritten by the running-monitor text.
                    if (monitorUpdatePauseCounter == 0)
                        Status_ShowOKMessage(text);

                    //清除上次通讯失败的报错信息
                    theErrorMessage = "";
                }
            }
        }

        /// <summary>
        /// Raised while the worker retries a failed exchange; the update reports the attempt count.
        /// </summary>
        private void theMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), e);
        }
        private void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // E.g. TryIndex 2 and TryCount 3 show the retry text followed by "（2/3） ...".
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ..."; ;
            Status_ShowWarningMessage(text);

            // Left for Monitor_WorkEnd_Update, so if the run ends after the retries the stop
            // message names the error.
            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        private void theMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Monitor_HasException_Update), e);
        }
        /// <summary>
        /// Re-enables Start and disables Stop, then shows the exception message in red and keeps it
        /// as theErrorMessage.
        /// </summary>
        private void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStop_Update();

            // Appends only the exception's Message; e.ExceptionObject is dereferenced without a
            // null check.
            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(text);

            theErrorMessage = text;
        }
        #endregion

        #region 确认报警控制
        /**
         * @brief   指令: 确认报警
         * */
        void ConfirmAlarm_Start()
        {
            // Only one confirm command at a time; this does not look at the clear worker.
            if (theConfirmWorker.IsRunning)
                return;

            AlarmConfirmWorkerParameter parameter = new AlarmConfirmWorkerParameter();
            parameter.DrvInfo = theDrvInfo;
            parameter.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            parameter.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            // Unlike the monitor, the confirm parameter takes the AxisInfo directly and gets no
            // shared data object.
            parameter.AxisInfoObject = new ServoLib.Data.AxisInfo();

            // The button state is changed by Confirm_WorkStart_Update when the worker reports its
            // start, not here.
            theConfirmWorker.Run(parameter);
        }

        /**
         * @brief   指令: 停止确认报警
         * */
        void ConfirmAlarm_Stop()
        {
            if (theConfirmWorker.IsRunning)
                theConfirmWorker.Stop();
        }

        /**
         * @brief   加载确认报警工作器
         * */
        void LoadConfirmWorker()
        {
            // Same event wiring as the monitor worker, but with the Confirm_* update methods.
            theConfirmWorker = new AlarmConfirmWorker();

            theConfirmWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_WorkStart);
            theConfirmWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_WorkEnd);

            theConfirmWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_MatchDriveInfoStart);
            theConfirmWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_MatchDriveInfoEnd);

            theConfirmWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_TaskStart);
            theConfirmWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_TaskEnd);

            theConfirmWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_CommErrorRetry);
            theConfirmWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theConfirmWorker_HasException);
        }

        private void theConfirmWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_WorkStart_Update), e);
        }
        /// <summary>
        /// Disables both command buttons while the confirm command is in flight.
        /// </summary>
        private void Confirm_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Shared with the clear worker, so starting either command disables both buttons.
            CommStart_Update();

            string text = GetUiText("AlarmInfo_WriteConfirmCmd");
            Status_ShowNormalMessage(text);
        }

        private void theConfirmWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_WorkEnd_Update), e);
        }
        /// <summary>
        /// Re-enables both command buttons whatever the outcome.
        /// </summary>
        private void Confirm_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void theConfirmWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_MatchDriveInfoStart_Update), e);
        }
        private void Confirm_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            Status_ShowWarningMessage(text);
        }

        private void theConfirmWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_MatchDriveInfoEnd_Update), e);
        }
        private void Confirm_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Same match handling as the monitor: only status 10000 is shown as OK; otherwise the
            // status text is shown and kept in the shared theErrorMessage.
            if (e.TheCommStatus != 10000)
            {
                string text = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(text);

                theErrorMessage = text;
            }
            else
            {
                string text = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(text);

                theErrorMessage = "";
            }
        }

        private void theConfirmWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_TaskStart_Update), e);
        }
        private void Confirm_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void theConfirmWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_TaskEnd_Update), e);
        }
        /// <summary>
        /// Only task ID 1 with result 1 counts as a successful confirm.
        /// </summary>
        private void Confirm_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    string text = GetUiText("AlarmInfo_WriteConfirmCmdOK");
                    Status_ShowOKMessage(text);

                    // Holds the confirm OK message on screen through the next four successful
                    // monitor cycles, as counted down in Monitor_TaskEnd_Update.
                    monitorUpdatePauseCounter = 5;

                    //清除上次通讯失败的报错信息
                    theErrorMessage = "";
                }
            }
        }

        private void theConfirmWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_CommErrorRetry_Update), e);
        }
        /// <summary>
        /// Same retry report as the monitor path; it writes the shared theErrorMessage too.
        /// </summary>
        private void Confirm_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ..."; ;
            Status_ShowWarningMessage(text);

            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        private void theConfirmWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Confirm_HasException_Update), e);
        }
        /// <summary>
        /// Shows the exception in red and keeps it in the shared theErrorMessage.
        /// </summary>
        private void Confirm_HasException_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStop_Update();

            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(text);

            theErrorMessage = text;
        }
        #endregion

        #region 清除报警控制
        /**
         * @brief   指令: 清除报警
         * */
        void ClearAlarm_Start()
        {
            // Only one clear command at a time; this does not look at the confirm worker.
            if (theClearWorker.IsRunning)
                return;

            // Built like the confirm parameter: drive info, active comm server, serial number and
            // a new AxisInfo.
            AlarmClearWorkerParameter parameter = new AlarmClearWorkerParameter();
            parameter.DrvInfo = theDrvInfo;
            parameter.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            parameter.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            parameter.AxisInfoObject = new ServoLib.Data.AxisInfo();

            theClearWorker.Run(parameter);
        }

        /**
         * @brief   指令: 停止清除报警
         * */
        void ClearAlarm_Stop()
        {
            if (theClearWorker.IsRunning)
                theClearWorker.Stop();
        }

        /**
         * @brief   加载清除报警工作器
         * */
        void LoadClearWorker()
        {
            // Same event wiring as the other two workers, but with the Clear_* update methods.
            theClearWorker = new AlarmClearWorker();

            theClearWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_WorkStart);
            theClearWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_WorkEnd);

            theClearWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_MatchDriveInfoStart);
            theClearWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_MatchDriveInfoEnd);

            theClearWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_TaskStart);
            theClearWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_TaskEnd);

            theClearWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_CommErrorRetry);
            theClearWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theClearWorker_HasException);
        }

        private void theClearWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_WorkStart_Update), e);
        }
        /// <summary>
        /// Disables both command buttons and shows the clear-command status text.
        /// </summary>
        private void Clear_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();

            string text = GetUiText("AlarmInfo_WriteClearCmd");
            Status_ShowNormalMessage(text);
        }

        private void theClearWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_WorkEnd_Update), e);
        }
        /// <summary>
        /// Re-enables both command buttons whatever the outcome.
        /// </summary>
        private void Clear_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void theClearWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_MatchDriveInfoStart_Update), e);
        }
        private void Clear_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_MatchDriveInfoStart");
            Status_ShowWarningMessage(text);
        }

        private void theClearWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_MatchDriveInfoEnd_Update), e);
        }
        private void Clear_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Same match handling as the monitor and confirm workers.
            if (e.TheCommStatus != 10000)
            {
                string text = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(text);

                theErrorMessage = text;
            }
            else
            {
                string text = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(text);

                theErrorMessage = "";
            }
        }

        private void theClearWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_TaskStart_Update), e);
        }
        private void Clear_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        private void theClearWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_TaskEnd_Update), e);
        }
        /// <summary>
        /// Only task ID 1 with result 1 counts as a successful clear.
        /// </summary>
        private void Clear_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    string text = GetUiText("AlarmInfo_WriteClearCmdOK");
                    Status_ShowOKMessage(text);

                    // Like confirm, keeps the clear OK message visible for four monitor cycles
                    // before the running-monitor text returns.
                    monitorUpdatePauseCounter = 5;

                    //清除上次通讯失败的报错信息
                    theErrorMessage = "";
                }
            }
        }

        private void theClearWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_CommErrorRetry_Update), e);
        }
        /// <summary>
        /// Retry report for the clear command, again writing the shared error text.
        /// </summary>
        private void Clear_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ..."; ;
            Status_ShowWarningMessage(text);

            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        private void theClearWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(new AsyncMethod(Clear_HasException_Update), e);
        }
        /// <summary>
        /// Shows the exception in red and keeps it in the shared theErrorMessage.
        /// </summary>
        private void Clear_HasException_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStop_Update();

            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(text);

            theErrorMessage = text;
        }
        #endregion

        #region 界面绑定
        /**
         * @brief   界面更新: 启动监视
         * */
        void MonitorStart_Update()
        {
            // Start and Stop are always set as a pair so exactly one of them is enabled.
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;

            // Zeroes all 100 cached codes so a row focused before the first new cycle shows the
            // code-0 text instead of a stale alarm.
            Array.Clear(theMonitorAlarmCodeItems, 0, theMonitorAlarmCodeItems.Length);
        }

        /**
         * @brief   界面更新: 停止监视
         * */
        void MonitorStop_Update()
        {
            // The reverse of MonitorStart_Update; the cached codes are kept, so the focus handler
            // still shows the last values read.
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
        }

        /**
         * @brief 通讯界面更新: 通讯开始
         * */
        void CommStart_Update()
        {
            // Disables both commands together, so confirm and clear cannot be started from the UI
            // while either one is running.
            button_ConfirmAlarm.Enabled = false;
            button_ClearHistory.Enabled = false;
        }

        /**
         * @brief 通讯界面更新: 通讯结束
         * */
        void CommEnd_Update()
        {
            // Re-enabled by whichever command worker ends.
            button_ConfirmAlarm.Enabled = true;
            button_ClearHistory.Enabled = true;
        }
        #endregion

        #region 状态显示
        /**
        * @brief   状态栏状态更新
        * */
        public void Status_ShowOKMessage(string message)
        {
            // Green with white for success; the other three methods differ only in the colors
            // passed.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        /**
         * @brief   状态栏状态更新
         * */
        public void Status_ShowErrorMessage(string message)
        {
            // Red with white, used for exceptions.
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        /**
        * @brief   状态栏状态更新
        * */
        public void Status_ShowWarningMessage(string message)
        {
            // Dark orange with white, used for drive matching, retries, match failures and the
            // stopped message.
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /**
        * @brief   状态栏状态更新
        * */
        public void Status_ShowNormalMessage(string message)
        {
            // Light grey with black, used when a worker starts.
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }
        #endregion

        #region 加载工程
        /**
         * @brief   加载工程
         * */
        public void LoadProject(Project.DriveProject proj)
        {
            // Must run before monitoring or commands start, since Monitor_Run and the command
            // starts read theDrvProj and theDrvInfo.
            theDrvProj = proj;
            theDrvInfo = proj.DrvInfo;
            theDeviceSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // Replaces theData before the grid is built, but only when the drive info and its
            // feature object exist.
            LoadData();

            // Builds the grid for the drive type now known from theDrvInfo.
            LoadAlarmInfoGrid();
        }
        #endregion

        #region 私有函数
        /**
          * @brief   获得界面显示文本
          * @param   stringName  字串名
          * */
        private string GetUiText(string stringName)
        {
            // Reads the common string area of the language manager by key; all button, status and
            // grid header texts go through here.
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        /**
         * @biref   获得控制参数对应的语言字符串
         * @param   stringName  字串名
         *
         * 用于从项目空间中指定语言区域内读取参数设置相关
         * */
        private string GetParamString(string stringName)
        {
            // Reads from the language manager's parameter string area instead of the common one.
            return ServoLib.Language.LanguageManager.GetParamString(stringName);
        }

        /// <summary>
        /// Two steps: CommStatusText maps the numeric status to a string key, which is then
        /// localized from the common string area.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            // The returned text is used as a lookup key, not shown directly.
            string text = UI.Utility.CommStatusText.Get(commStatus);
            return Language.LanguageManager.GetCommonString(text);
        }
        #endregion

        /// <summary>
        /// Set by LoadProject; null until then.
        /// </summary>
        private ServoLib.Project.DriveProject theDrvProj = null;
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;

        /// <summary>
        /// Device serial number copied from the project's comm settings in LoadProject.
        /// </summary>
        private UInt32 theDeviceSn = 0;

        /// <summary>
        /// Shared with the monitor worker through the parameter's Data reference; AlarmInfo_Show
        /// reads its Buffer on the UI thread.
        /// </summary>
        AlarmMonitorData theData = null;

        /// <summary>
        /// One code per grid row, indexed by row number; 100 entries covers the 11 rows the grid
        /// builders create.
        /// </summary>
        private ushort[] theMonitorAlarmCodeItems = new ushort[100];

        #region 监视的线程封装
        /// <summary>
        /// Monitor worker, created in LoadMonitorWorker and reused for every run.
        /// </summary>
        AlarmMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// Shared by all three workers: failures and exceptions write it, successful matches and
        /// tasks clear it, and Monitor_WorkEnd_Update shows it in the stopped message.
        /// </summary>
        string theErrorMessage = "";
        /// <summary>
        /// Dot animation step for the running-monitor status, from 0 to 3; reset when monitoring
        /// starts.
        /// </summary>
        int monitorCnt = 0;
        /// <summary>
        /// Number of monitor cycles whose status update is skipped, plus one; set to 5 after a
        /// confirm or clear, reset to 0 when monitoring starts.
        /// </summary>
        int monitorUpdatePauseCounter = 0;

        /// <summary>
        /// Confirm worker, created in LoadConfirmWorker.
        /// </summary>
        AlarmConfirmWorker theConfirmWorker = null;

        /// <summary>
        /// Clear-history worker, created in LoadClearWorker.
        /// </summary>
        AlarmClearWorker theClearWorker = null;
        #endregion

        #region 异步调用
        /// <summary>
        /// Signature of every *_Update method, so BeginInvoke can pass the worker's event args
        /// through to the UI thread.
        /// </summary>
        delegate void AsyncMethod(DrvCommWorkerEventArgs e);
        #endregion
    }//end class
}//end namespace
