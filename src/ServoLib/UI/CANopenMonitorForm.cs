/*
 * Shows live CANopen monitor values from a servo drive in a grid and controls a background polling
 * worker. LoadProject must run before the form is first shown, because it builds one grid row per
 * configured monitor item and Monitor_Run reads the project it stores. A CANopenMonitorWorker
 * fills the shared CANopenMonitorData buffer. Its events are posted to the UI thread with
 * BeginInvoke, where each successful poll makes Monitor_Show decode the buffer into column 3 of
 * those rows. Two further workers run the CAN controller monitor on and off actions and use the
 * same parameter setup. All three workers stop when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;

using IXRANEX.MotorFile;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.Project;
using ServoLib.Data;
using ServoLib.Language;
using ServoLib.UI.Utility;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI
{
    /// <summary>
    /// CANopen监视窗口。
    /// </summary>
    public class CANopenMonitorForm : Form
    {
        /// <summary>
        /// Designer-created controls: a two-column table holds the button panel on the left and the
        /// monitor grid on the right, and the status pane spans the bottom row.
        /// </summary>
        private TableLayoutPanel tlp_Client;
        private SourceGrid.Grid grid_Monitor;
        private Panel panel_Operation;
        private System.Windows.Forms.Button button_StartMonitor;
        private System.Windows.Forms.Button button_StopMonitor;
        private ProgressPane theProgressBar;
        private System.Windows.Forms.Button button_CanControllerMonitorOn;
        private System.Windows.Forms.Button button_CanControllerMonitorOff;

        /// <summary>
        /// 载入伺服项目。
        /// </summary>
        /// <param name="proj">伺服项目。</param>
        public void LoadProject(DriveProject proj)
        {
            // The project is kept so that Monitor_Run and the two CAN controller runs can read the
            // device serial from its communication settings each time they start.
            theDrvProj = proj;
            theDrvInfo = proj.DrvInfo;
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // Grid rows are built here from the drive's monitor configuration. Monitor_Show later
            // writes only the value column of these rows, so the row order created here must match
            // the item order Monitor_Show walks.
            LoadMonitorGrid();
        }

        // 伺服项目。
        private DriveProject theDrvProj = null;

        // 驱动器信息。
        private DriveInfo   theDrvInfo = null;

        // 伺服装置编码。
        private uint        theDbusSn = 0;

        // Monitor数据。
        private CANopenMonitorData        theMonitorData = null;

        // 启用自动启动监视的标志。
        private bool EnableAutoStartMonitor = true;

        // Monitor工作者。
        private CANopenMonitorWorker theMonitorWorker = null;

        // Monitor过程中的错误发生时的消息。
        private string theErrorMessage = "";

        // Monitor更新计数。
        private int theMonitorUpdateCounter = 0;

        // CAN控制器监视开工作者。
        private CanControllerMonitorOnWorker theCanControllerMonitorOnWorker = null;

        // CAN控制器监视关工作者。
        private CanControllerMonitorOffWorker theCanControllerMonitorOffWorker = null;

        /// <summary>
        /// Dispose releases this container only when it is non-null. InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// CANopen Monitor窗口构造函数。
        /// </summary>
        public CANopenMonitorForm()
        {
            // Controls must exist before Initialize runs, because LoadUiText writes their Text
            // properties.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // Replaces the fixed captions set by the designer with strings from the language
            // manager.
            LoadUiText();

            // One data object serves the whole life of the form. Monitor_Run passes this same
            // instance to the worker on every start, and Monitor_Show reads its Buffer, so the
            // grid shows whatever the worker last wrote there.
            theMonitorData = new CANopenMonitorData();

            // Each worker is created and its events are wired once here. The Run methods reuse
            // these instances and check IsRunning so that one worker never runs twice at the same
            // time.
            LoadMonitorWorker();
            LoadCanControllerMonitorOnWorker();
            LoadCanControllerMonitorOffWorker();

            // Auto-start hangs on visibility rather than on Load, so polling begins when the form
            // is first shown, after LoadProject has had a chance to run.
            this.VisibleChanged += CANopenMonitorForm_VisibleChanged;

            // Closing stops all three workers, so none keeps raising events toward a form that is
            // being torn down.
            FormClosing += CANopenMonitorForm_FormClosing;
        }

        /// <summary>
        /// 载入界面文本
        /// </summary>
        private void LoadUiText()
        {
            button_StartMonitor.Text = GetUiText("Monitor_Start");
            button_StopMonitor.Text = GetUiText("Monitor_Stop");
            button_CanControllerMonitorOn.Text = GetUiText("CanControllerMonitorOn");
            button_CanControllerMonitorOff.Text = GetUiText("CanControllerMonitorOff");
        }

        /// <summary>
        /// Form可视属性变化事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANopenMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            // Acts only on the first change to visible. The flag is cleared after that first
            // start, so hiding and showing the form again does not restart a monitor the user has
            // stopped.
            if (this.Visible && EnableAutoStartMonitor)
            {
                // Monitor已停止，则启动Monitor。
                Monitor_Run();
                // 停用自动启动监视。
                EnableAutoStartMonitor = false;
            }
        }

        /// <summary>
        /// Form关闭事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CANopenMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each Stop helper checks IsRunning itself, so calling all three is harmless when some
            // workers are idle.
            Monitor_Stop();
            CanControllerMonitorOn_Stop();
            CanControllerMonitorOff_Stop();
        }

        /// <summary>
        /// 处理【启动监视】按钮Click事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StartMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Run();
        }

        /// <summary>
        /// 处理【停止监视】按钮Click事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        /// <summary>
        /// 处理【CAN控制器监视开】按钮Click事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_CanControllerMonitorOn_Click(object sender, EventArgs e)
        {
            // The CAN controller buttons start disabled in the designer and only MonitorRun_Update
            // enables them, so these clicks can arrive only after the monitor worker has reported
            // WorkStart.
            CanControllerMonitorOn_Run();
        }

        /// <summary>
        /// 处理【CAN控制器监视关】按钮Click事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_CanControllerMonitorOff_Click(object sender, EventArgs e)
        {
            CanControllerMonitorOff_Run();
        }

        /// <summary>
        /// 处理Monitor显示。
        /// </summary>
        private void Monitor_Show()
        {
            // Called on the UI thread from Monitor_TaskEnd_Update after each successful poll. It
            // returns quietly if no project or monitor configuration is loaded.
            if (theDrvInfo == null)
            {
                return;
            }

            // cfg lists the monitor items in the same order LoadMonitorGrid used to create rows,
            // so item i maps to grid row i+1.
            CANopenMonitorConfig cfg = theDrvInfo.DrvFeature.CANopenMonitorCfg;

            if (cfg == null)
            {
                return;
            }

            if (theMonitorData == null)
            {
                return;
            }

            // Buffer layout as read here: bytes 0-1, 2-3 and 4-5 hold the first three items. From
            // byte 6 onward, each 16-bit slot is indexed by the parameter address minus 1050.
            Byte[] monitorBuffer = theMonitorData.Buffer;

            // Monitor显示内容序号。
            int monitorItemIndex = 0;

            // Monitor项目信息。
            CANopenMonitorItemInfo monitorItemInfo = null;

            // Eight bytes is enough for the widest type MonitorItem_ValueText decodes (UInt64).
            // For each item only the first PnCount*2 bytes are overwritten before decoding.
            Byte[] itemValue = new Byte[8];

            int startIndex = 0;

            // Starts at 1 because row 0 holds the header inserted by LoadMonitorGrid.
            int monitorGridRowIndex = 1;

            // Both branches read the first three items from the fixed offsets 0, 2 and 4. The only
            // difference is that the non-620 branch formats the second item as a baud-rate code
            // instead of a plain value.
            if (theDrvInfo.Is620Series())
            {
                // --------------------------------------------
                // 620系列Monitor前3项。
                // --------------------------------------------

                // 控制方式。
                monitorItemInfo = cfg.GetMonitorItem(monitorItemIndex);
                if (monitorItemInfo != null)
                {
                    startIndex = 0;
                    // PnCount counts 16-bit words, so a one-word item copies 2 bytes and a
                    // two-word item copies 4. The buffer must hold startIndex + PnCount*2 bytes,
                    // or Array.Copy throws.
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    grid_Monitor[monitorGridRowIndex, 3].Value = MonitorItem_ValueText(itemValue, monitorItemInfo);
                }

                // Row and item indices advance even when an item is null, so later items stay
                // aligned with their own rows.
                monitorGridRowIndex++;
                monitorItemIndex++;

                // 620系列中，总线波特率常数。
                monitorItemInfo = cfg.GetMonitorItem(monitorItemIndex);
                if(monitorItemInfo != null)
                {
                    startIndex = 2;
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    grid_Monitor[monitorGridRowIndex, 3].Value = MonitorItem_ValueText(itemValue, monitorItemInfo);
                }

                monitorGridRowIndex++;
                monitorItemIndex++;

                // 620系列中，CANopen站点设置。
                monitorItemInfo = cfg.GetMonitorItem(monitorItemIndex);
                if(monitorItemInfo != null)
                {
                    startIndex = 4;
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    grid_Monitor[monitorGridRowIndex, 3].Value = MonitorItem_ValueText(itemValue, monitorItemInfo);
                }

                monitorGridRowIndex++;
                monitorItemIndex++;


            }
            else
            {
                // --------------------------------------------
                // 非620系列Monitor前3项。
                // --------------------------------------------

                // CAN总线拓扑模式。
                monitorItemInfo = cfg.GetMonitorItem(monitorItemIndex);
                if (monitorItemInfo != null)
                {
                    startIndex = 0;
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    grid_Monitor[monitorGridRowIndex, 3].Value = MonitorItem_ValueText(itemValue, monitorItemInfo);
                }

                monitorGridRowIndex++;
                monitorItemIndex++;

                // CAN波特率。
                monitorItemInfo = cfg.GetMonitorItem(monitorItemIndex);
                if (monitorItemInfo != null)
                {
                    startIndex = 2;
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    // On non-620 drives this item is shown through the baud-rate table lookup
                    // rather than as a raw number.
                    grid_Monitor[monitorGridRowIndex, 3].Value = CANbusBaudrate_ValueText(itemValue, monitorItemInfo);
                }

                monitorGridRowIndex++;
                monitorItemIndex++;

                // 站点ID。
                monitorItemInfo = cfg.GetMonitorItem(monitorItemIndex);
                if (monitorItemInfo != null)
                {
                    startIndex = 4;
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    grid_Monitor[monitorGridRowIndex, 3].Value = MonitorItem_ValueText(itemValue, monitorItemInfo);
                }

                monitorGridRowIndex++;
                monitorItemIndex++;
            }

            // --------------------------------------------
            // 从Pn1050按顺序依次显示。
            // --------------------------------------------
            for (int i = monitorItemIndex; i < cfg.MonitorItemsCount; i++)
            {
                // The loop continues from item 3 to the end of the configuration. Unlike the first
                // three items, these are placed by address instead of by position.
                monitorItemInfo = cfg.GetMonitorItem(i);
                if (monitorItemInfo != null)
                {
                    // Offset example: PnAddr 1050 maps to byte 6, 1051 to byte 8, and 1055 to 6 +
                    // 5*2 = 16. This requires the remaining items to have addresses of 1050 or
                    // higher.
                    startIndex = 6 + (monitorItemInfo.PnAddr - 1050) * 2;
                    Array.Copy(monitorBuffer, startIndex, itemValue, 0, monitorItemInfo.PnCount * 2);
                    grid_Monitor[monitorGridRowIndex, 3].Value = MonitorItem_ValueText(itemValue, monitorItemInfo);
                }

                // The row index advances for every configuration entry, including null ones,
                // matching the row LoadMonitorGrid inserted for each entry.
                monitorGridRowIndex++;
            }
        }

        /// <summary>
        /// 获取Monitor项目的数值文本。
        /// </summary>
        /// <param name="buffer">数值缓冲区。</param>
        /// <param name="itemInfo">Monitor项目信息对象。</param>
        /// <returns></returns>
        private string MonitorItem_ValueText( byte[] buffer, CANopenMonitorItemInfo itemInfo )
        {
            // 数值类型： 0=未定义
            //               10=Int16
            //               11=UInt16

            //               20=Int32
            //               21=UInt32

            //               30=Float
            
            // Monitor项目数值是16-bit整数，符号的。
            if(itemInfo.DataType == 10)
            {
                // BitConverter reads the bytes in host byte order, which is little-endian on usual
                // Windows machines, so the bytes 0x34, 0x12 decode to 4660.
                return BitConverter.ToInt16(buffer, 0).ToString();
            }

            // Monitor项目数值是16-bit整数，无符号。
            else if(itemInfo.DataType == 11)
            {
                // Unsigned 16-bit values are the only type that goes through the ViewFormat
                // choice. Every other type prints decimal, or fixed-point for floats.
                UInt16 u16 = BitConverter.ToUInt16(buffer, 0);
                return MonitorItem_NumberValueText(u16, itemInfo);
            }

            // Monitor项目数值是32-bit整数，符号的。
            else if(itemInfo.DataType == 20)
            {
                // Reads 4 bytes, so the item needs a PnCount of 2 for all of them to be refreshed
                // from this poll.
                return BitConverter.ToInt32(buffer, 0).ToString();
            }

            // Monitor项目数值是32-bit整数，无符号。
            else if(itemInfo.DataType == 21)
            {
                return BitConverter.ToUInt32(buffer, 0).ToString();
            }

            else if (itemInfo.DataType == 22)
            {
                // Type 22 is not in the list above. It reads all 8 bytes of the scratch array as
                // an unsigned 64-bit value.
                return BitConverter.ToUInt64(buffer, 0).ToString();
            }
            
            // Monitor项目数值是32-bit浮点数。
            else if(itemInfo.DataType == 30)
            {
                // F3 always prints three decimals using the current culture, so 1.5f shows as
                // 1.500, or as 1,500 where the comma is the decimal separator.
                return BitConverter.ToSingle(buffer, 0).ToString("F3");
            }

            // Type 0 and any unlisted code show a placeholder instead of throwing, so one bad
            // configuration entry does not stop the grid update.
            return "-?-";
        }

        /// <summary>
        /// 获取Monitor项目的数值的显示文本，
        /// 对应于16-bit整数。
        /// </summary>
        /// <param name="u16"></param>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private string MonitorItem_NumberValueText(UInt16 u16, CANopenMonitorItemInfo itemInfo)
        {
            // 视图格式： 10=数值
            //               30=二进制,8字符
            //               31=二进制

            //               20=十六进制,2字符
            //               21=十六进制

            // 数值。
            if(itemInfo.ViewFormat == 10)
            {
                return u16.ToString();
            }

            // 二进制,8字符。
            else if(itemInfo.ViewFormat == 30)
            {
                // Format 30 shows only the low byte. The value is padded to 16 binary digits, then
                // characters 8-15 are split into two nibbles, so 0x00A5 gives 1010 0101 b and any
                // high byte is dropped.
                string str = Convert.ToString((int)u16, 2);
                str = str.PadLeft(16, '0');
                StringBuilder sb = new StringBuilder();
                sb.Append(str.Substring(8, 4));
                sb.Append(" ");
                sb.Append(str.Substring(12, 4));
                sb.Append(" b");
                return sb.ToString();
            }

            // 二进制。
            else if (itemInfo.ViewFormat == 31)
            {
                // Format 31 shows all 16 bits in four nibble groups, so 0x1234 gives 0001 0010
                // 0011 0100 b.
                string str = Convert.ToString((int)u16, 2);
                str = str.PadLeft(16, '0');
                StringBuilder sb = new StringBuilder();
                sb.Append(str.Substring(0, 4));
                sb.Append(" ");
                sb.Append(str.Substring(4, 4));
                sb.Append(" ");
                sb.Append(str.Substring(8, 4));
                sb.Append(" ");
                sb.Append(str.Substring(12, 4));
                sb.Append(" b");
                return sb.ToString();
            }

            // 十六进制,2字符。
            else if (itemInfo.ViewFormat == 20)
            {
                // Format 20 keeps only the low byte as two upper-case hex digits: 0x1A3F pads to
                // 1A3F and yields 3Fh.
                string str = Convert.ToString((int)u16, 16);
                str = str.PadLeft(4, '0').ToUpper();

                str = str.Substring(2, 2) + "h";
                return str;
            }

            // 十六进制。
            else if (itemInfo.ViewFormat == 21)
            {
                // Format 21 always shows at least four upper-case hex digits, so 255 gives 00FFh.
                string str = Convert.ToString((int)u16, 16);
                str = str.PadLeft(4, '0').ToUpper() + "h";
                return str;
            }

            return "-?-";
        }

        /// <summary>
        /// 获取CAN-bus波特率文本。
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="itemInfo"></param>
        /// <returns></returns>
        private string CANbusBaudrate_ValueText(byte[] buffer, CANopenMonitorItemInfo itemInfo)
        {
            // Only the first two bytes matter and itemInfo is not consulted. Codes 1 to 7 map to
            // fixed rate strings, so code 5 gives 500, while 0 or anything above 7 gives the
            // placeholder.
            UInt16 u16 = BitConverter.ToUInt16(buffer, 0);

            if (u16 == 1)
            {
                return "20";
            }
            else if (u16 == 2)
            {
                return "50";
            }
            else if (u16 == 3)
            {
                return "125";
            }
            else if (u16 == 4)
            {
                return "250";
            }
            else if (u16 == 5)
            {
                return "500";
            }
            else if (u16 == 6)
            {
                return "800";
            }
            else if (u16 == 7)
            {
                return "1000";
            }

            return "-?-";
        }

        /// <summary>
        /// 载入Monitor Grid。
        /// </summary>
        private void LoadMonitorGrid()
        {
            // Each guard returns before the grid is touched, so the grid stays empty when the
            // drive lacks the CANopen monitor feature or its configuration.
            if (theDrvInfo == null)
            {
                return;
            }

            DriveFeature drvFeature = theDrvInfo.DrvFeature;

            if (drvFeature == null)
            {
                return;
            }

            if (!drvFeature.CANopenMonitorEnabled)
            {
                return;
            }

            CANopenMonitorConfig cfg = drvFeature.CANopenMonitorCfg;

            if (cfg == null)
            {
                return;
            }

            // Five columns (index, sub-index, parameter, value, note) replace the six columns the
            // designer set.
            int ColumnCount = 5;     // Grid列数。
            // Assigned to DefaultHeight, so it sets the height of the header row and of every row
            // inserted below.
            int HeaderHeight = 28;   // 表头行高度。
            
            
            grid_Monitor.BorderStyle = BorderStyle.FixedSingle;

            grid_Monitor.EnableSort = false;

            // 列数。
            grid_Monitor.ColumnsCount = ColumnCount;
            
            // 表头行高度。
            grid_Monitor.DefaultHeight = HeaderHeight;

            // 列宽度。
            grid_Monitor.Columns[0].Width = 60;
            grid_Monitor.Columns[1].Width = 60;
            grid_Monitor.Columns[2].Width = 70;
            grid_Monitor.Columns[3].Width = 180;
            grid_Monitor.Columns[4].Width = 400;


            //-- Header row style --------------------
            DevAge.Drawing.VisualElements.ColumnHeader headerBack = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha of 32 gives the header a faint gray background.
            headerBack.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader headerStyle = new SourceGrid.Cells.Views.ColumnHeader();
            headerStyle.Background = headerBack;
            headerStyle.Font = new Font(this.Font.FontFamily, 10.0f, FontStyle.Bold);
            headerStyle.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            headerStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            // Cell selection style.
            SourceGrid.Selection.SelectionBase selStyle = this.grid_Monitor.Selection as SourceGrid.Selection.SelectionBase;
            if (selStyle != null)
            {
                // Giving the focused cell the same color as the selection and setting the border
                // width to zero means a focused cell shows no distinct highlight or frame.
                selStyle.FocusBackColor = selStyle.BackColor;
                
                DevAge.Drawing.RectangleBorder border = selStyle.Border;
                border.SetWidth(0);
                selStyle.Border = border;
            }

            // 用到的局部变量。
            int rowIndex = -1;
            int colIndex = 0;

            string headerText = "";

            // 插入表头行。
            rowIndex++;
            // rowIndex starts at -1 and is incremented before use, so the header lands in row 0
            // and item i in row i+1. Monitor_Show relies on this mapping.
            grid_Monitor.Rows.Insert(rowIndex);
            // AutoSizeMode None keeps each row at DefaultHeight instead of resizing it to its
            // content.
            grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

            colIndex = 0;
            // Header captions come from the language manager, so they follow the current UI
            // language.
            headerText = GetUiText("CanMonitor_Index");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid_Monitor[rowIndex, colIndex].View = headerStyle;

            colIndex = 1;
            headerText = GetUiText("CanMonitor_SubIndex");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid_Monitor[rowIndex, colIndex].View = headerStyle;

            colIndex = 2;
            headerText = GetUiText("CanMonitor_PnAddr");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid_Monitor[rowIndex, colIndex].View = headerStyle;

            colIndex = 3;
            headerText = GetUiText("CanMonitor_ActiveValue");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid_Monitor[rowIndex, colIndex].View = headerStyle;

            colIndex = 4;
            headerText = GetUiText("CanMonitor_Note");
            grid_Monitor[rowIndex, colIndex] = new SourceGrid.Cells.ColumnHeader(headerText);
            grid_Monitor[rowIndex, colIndex].View = headerStyle;

            CANopenMonitorItemInfo monitorItemInfo = null;

            string cellText = "";

            // 显示Monitor项目。
            for (int i = 0; i < cfg.MonitorItemsCount; i++)
            {
                rowIndex++;
                // A row is inserted for every configuration entry, even when GetMonitorItem
                // returns null. Such rows stay blank but still take a slot, which keeps the
                // row-to-item mapping intact.
                grid_Monitor.Rows.Insert(rowIndex);
                grid_Monitor.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                monitorItemInfo = cfg.GetMonitorItem(i);

                if (monitorItemInfo != null)
                {
                    // 列1 - 对象序号。
                    colIndex = 0;
                    // The index and sub-index columns come from CoeObjDictManager's mapping of the
                    // parameter address, so the user sees each parameter as its CANopen object.
                    cellText = CoEObjIndexString(monitorItemInfo.PnAddr);
                    grid_Monitor[rowIndex, colIndex] = new Cell(cellText);

                    // 列2 - 对象子序号。
                    colIndex = 1;
                    cellText = CoEObjSubIndexString(monitorItemInfo.PnAddr);
                    grid_Monitor[rowIndex, colIndex] = new Cell(cellText);

                    // 列3 - 参数号列。
                    colIndex = 2;
                    // The parameter number is padded to four digits, so 1050 gives Pn1050 and 50
                    // gives Pn0050.
                    cellText = "Pn" + monitorItemInfo.PnAddr.ToString().PadLeft(4, '0');
                    grid_Monitor[rowIndex, colIndex] = new Cell(cellText);

                    // 列4 - 数值列。
                    colIndex = 3;
                    // The value cell starts empty. Monitor_Show replaces its Value after each
                    // successful poll.
                    grid_Monitor[rowIndex, colIndex] = new Cell("");

                    // 列5 - 备注列。
                    colIndex = 4;
                    cellText = monitorItemInfo.Note;
                    grid_Monitor[rowIndex, colIndex] = new Cell(cellText);
                }
            }
        }

        /// <summary>
        /// 获取CoE对象序号（Index）的字符串。
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        private string CoEObjIndexString(UInt16 pnAddr)
        {
            // The result is at least four upper-case hex digits plus h, so an index of 0x2001
            // gives 2001h.
            UInt16 u16 = CoeObjDictManager.ObjIndex(pnAddr);

            string str = Convert.ToString((int)u16, 16);

            return str.PadLeft(4, '0').ToUpper() + "h";
        }

        /// <summary>
        /// 获取CoE对象子序号（SubIndex）的字符串。
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        private string CoEObjSubIndexString(UInt16 pnAddr)
        {
            // The result is at least two upper-case hex digits plus h, so a sub-index of 5 gives
            // 05h. PadLeft only adds digits, so it never truncates.
            UInt16 u16 = CoeObjDictManager.ObjSubIndex(pnAddr);

            string str = Convert.ToString((int)u16, 16);

            return str.PadLeft(2, '0').ToUpper() + "h";
        }


        /// <summary>
        /// 运行Monitor。
        /// </summary>
        private void Monitor_Run()
        {
            // Returns while the worker is running, so repeated clicks or the auto-start cannot
            // start a second polling run.
            if (theMonitorWorker.IsRunning)
            {
                // Monitor进行中。
                return;
            }

            // Monitor工作参数初始化。
            CANopenWorkerParameter workerPara = new CANopenWorkerParameter();
            workerPara.DrvInfo = theDrvInfo;

            // The serial is read from the project on every start, so a changed communication
            // setting takes effect the next time monitoring starts.
            workerPara.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // DBUS通讯服务器。
            workerPara.TheCommServer = DriveCommService.GetActiveCommServer();

            // Monitor通讯数据。
            workerPara.Data = theMonitorData;

            // The cycle value is handed to the worker unchanged. How it paces the polls is decided
            // inside CANopenMonitorWorker.
            workerPara.MonitorCycle = 100;

            // The worker raises its events from its own context. Each handler below posts the
            // matching *_Update method to the UI thread.
            theMonitorWorker.Run(workerPara);
        }

        /// <summary>
        /// 停止Monitor。
        /// </summary>
        private void Monitor_Stop()
        {
            // Only requests the stop. The buttons are reset by Monitor_WorkEnd_Update once the
            // worker raises WorkEnd, not here.
            if (theMonitorWorker.IsRunning)
            {
                theMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// Monitor工作者初始化。
        /// </summary>
        private void LoadMonitorWorker()
        {
            // Eight worker events are wired, and each handler only posts its matching *_Update
            // method through BeginInvoke.
            theMonitorWorker = new CANopenMonitorWorker();

            // 添加事件处理。
            theMonitorWorker.WorkStart += TheMonitorWorker_WorkStart;
            theMonitorWorker.WorkEnd += TheMonitorWorker_WorkEnd;

            theMonitorWorker.MatchDriveInfoStart += TheMonitorWorker_MatchDriveInfoStart;
            theMonitorWorker.MatchDriveInfoEnd += TheMonitorWorker_MatchDriveInfoEnd;

            theMonitorWorker.TaskStart += TheMonitorWorker_TaskStart;
            theMonitorWorker.TaskEnd += TheMonitorWorker_TaskEnd;

            theMonitorWorker.CommErrorRetry += TheMonitorWorker_CommErrorRetry;
            theMonitorWorker.HasException += TheMonitorWorker_HasException;
        }

        /// <summary>
        /// 事件处理：Monitor开始工作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // The guard skips posting before the window handle exists or after disposal, because
            // BeginInvoke needs a live handle. BeginInvoke does not wait, so the worker is never
            // blocked by UI work.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // e becomes the single argument of the AsyncMethod delegate when the UI thread
                // runs Monitor_WorkStart_Update.
                this.BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步）： Monitor开始工作。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // 界面菜单设置。
            MonitorRun_Update();

            // Monitor数据更新计数。
            theMonitorUpdateCounter = 0;

            // The status shows in the normal gray until the first successful poll switches it to
            // green. The counter reset above makes that first poll show one group of dots.
            string str = GetUiText("Comm_MonitorIsRunning") + "...";
            Status_ShowNormalMessage(str);
        }

        /// <summary>
        /// 事件处理：Monitor结束工作。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步）： Monitor结束工作。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // 界面菜单设置。
            MonitorStop_Update();

            // theErrorMessage holds the last error recorded by the match, retry or exception
            // handlers, or is empty after a successful poll. So the stop text starts with the
            // cause, or with just the separator when no cause is recorded.
            string str = theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！";
            Status_ShowWarningMessage(str);
        }

        /// <summary>
        /// 事件处理：开始匹配驱动器信息。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步）：开始匹配驱动器信息。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // 通讯状态栏显示。
            string str = GetUiText("Comm_MatchDriveInfoStart");
            // Shown in the warning color while the drive is being matched. The outcome replaces it
            // in Monitor_MatchDriveInfoEnd_Update.
            Status_ShowWarningMessage(str);
        }

        /// <summary>
        /// 事件处理：匹配驱动器信息结束。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步）：匹配驱动器信息结束。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 takes the error path. Its text is shown and also kept as
            // the cause repeated in the WorkEnd message.
            if (e.TheCommStatus != 10000)
            {
                // 通讯错误状态信息
                string commStatusStr = GetCommStatusString(e.TheCommStatus);

                // 通讯状态栏显示。
                Status_ShowWarningMessage(commStatusStr);

                // Monitor发生的错误。
                theErrorMessage = commStatusStr;
            }
            else
            {
                // 匹配驱动器信息成功。
                string str = GetUiText("Comm_MatchDriveInfoOK");

                // 通讯状态栏显示。
                Status_ShowOKMessage(str);

                // A successful match clears any earlier error, so a later stop is not blamed on
                // it.
                theErrorMessage = "";
            }
        }

        /// <summary>
        /// 事件处理: 任务开始。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步） : 任务开始。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// 事件处理: 任务结束。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步） : 任务结束。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only task ID 1 with Result 1 refreshes the grid and the status. Other IDs or results
            // are ignored, and the last values stay on screen.
            if (e.Task == null)
            {
                return;
            }

            // Monitor任务。
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    // Momitor数据显示。
                    Monitor_Show();

                    // 通讯状态栏显示。
                    string str = GetUiText("Comm_MonitorIsRunning");

                    // The counter cycles 1, 2, 3, 0: after 3 it wraps to 0. Successive polls
                    // therefore show one, two, then three groups of dots, then none, which shows
                    // that data is still arriving.
                    theMonitorUpdateCounter++;
                    if (theMonitorUpdateCounter > 3)
                    {
                        theMonitorUpdateCounter = 0;
                    }

                    if (theMonitorUpdateCounter == 1)
                    {
                        str += " ...";
                    }
                    else if(theMonitorUpdateCounter == 2)
                    {
                        str += " ... ...";
                    }
                    else if (theMonitorUpdateCounter == 3)
                    {
                        str += " ... ... ...";
                    }

                    Status_ShowOKMessage(str);

                    // A successful poll clears any earlier retry error, so stopping later does not
                    // report an old cause.
                    theErrorMessage = "";
                }
            }
        }

        /// <summary>
        /// 事件处理：通讯错误重试。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步）：通讯错误重试。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows the retry position, for example (2/3) for the second of three tries. The error
            // kept below is what the WorkEnd message repeats if the retries fail.
            string str = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningMessage(str);

            // 发生过通讯错误。
            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        /// <summary>
        /// 事件处理：异常错误发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_HasException_Update), e);
            }
        }

        /// <summary>
        /// 事件处理（与用户界面上下文同步）：异常错误发生。
        /// </summary>
        /// <param name="e"></param>
        private void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // 界面菜单设置。
            MonitorStop_Update();

            // Reads e.ExceptionObject.Message, so the worker must supply the exception object with
            // this event. The buttons are reset first, so the user can start monitoring again.
            string str = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(str);

            // Kept so that the WorkEnd message, if it follows, repeats the exception text.
            theErrorMessage = str;
        }

        /// <summary>
        /// 用户界面内容更新：Monitor运行中。
        /// </summary>
        private void MonitorRun_Update()
        {
            // While running, Start is disabled and Stop and the two CAN controller buttons are
            // enabled. This is the only place the CAN controller buttons become usable.
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;
            button_CanControllerMonitorOn.Enabled = true;
            button_CanControllerMonitorOff.Enabled = true;
        }

        /// <summary>
        /// 用户界面内容更新：Monitor已停止。
        /// </summary>
        private void MonitorStop_Update()
        {
            // The exact inverse of MonitorRun_Update. It is called on WorkEnd and on an exception,
            // so the CAN controller buttons are usable only during a monitor run.
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
            button_CanControllerMonitorOn.Enabled = false;
            button_CanControllerMonitorOff.Enabled = false;
        }

        /// <summary>
        /// 运行CAN控制器监视开。
        /// </summary>
        private void CanControllerMonitorOn_Run()
        {
            // Follows the Monitor_Run pattern, but the parameter carries no Data and no
            // MonitorCycle.
            if (theCanControllerMonitorOnWorker.IsRunning)
            {
                // CAN控制器监视开进行中。
                return;
            }

            // Monitor工作参数初始化。
            CANopenWorkerParameter workerPara = new CANopenWorkerParameter();
            workerPara.DrvInfo = theDrvInfo;

            workerPara.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // DBUS通讯服务器。
            workerPara.TheCommServer = DriveCommService.GetActiveCommServer();

            // Every event handler of this worker is empty, so the form shows no status or button
            // change for this run.
            theCanControllerMonitorOnWorker.Run(workerPara);
        }

        /// <summary>
        /// 停止CAN控制器监视开。
        /// </summary>
        private void CanControllerMonitorOn_Stop()
        {
            if (theCanControllerMonitorOnWorker.IsRunning)
            {
                theCanControllerMonitorOnWorker.Stop();
            }
        }

        /// <summary>
        /// CAN控制器监视开者初始化。
        /// </summary>
        private void LoadCanControllerMonitorOnWorker()
        {
            theCanControllerMonitorOnWorker = new CanControllerMonitorOnWorker();

            // 添加事件处理。
            theCanControllerMonitorOnWorker.WorkStart += TheCanControllerMonitorOnWorker_WorkStart;
            theCanControllerMonitorOnWorker.WorkEnd += TheCanControllerMonitorOnWorker_WorkEnd;

            theCanControllerMonitorOnWorker.MatchDriveInfoStart += TheCanControllerMonitorOnWorker_MatchDriveInfoStart;
            theCanControllerMonitorOnWorker.MatchDriveInfoEnd += TheCanControllerMonitorOnWorker_MatchDriveInfoEnd;

            theCanControllerMonitorOnWorker.TaskStart += TheCanControllerMonitorOnWorker_TaskStart;
            theCanControllerMonitorOnWorker.TaskEnd += TheCanControllerMonitorOnWorker_TaskEnd;

            theCanControllerMonitorOnWorker.CommErrorRetry += TheCanControllerMonitorOnWorker_CommErrorRetry;
            theCanControllerMonitorOnWorker.HasException += TheCanControllerMonitorOnWorker_HasException;
        }

        private void TheCanControllerMonitorOnWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOnWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 运行CAN控制器监视关。
        /// </summary>
        private void CanControllerMonitorOff_Run()
        {
            // Mirrors CanControllerMonitorOn_Run using the off worker, with the same parameter
            // fields.
            if (theCanControllerMonitorOffWorker.IsRunning)
            {
                // CAN控制器监视关进行中。
                return;
            }

            // Monitor工作参数初始化。
            CANopenWorkerParameter workerPara = new CANopenWorkerParameter();
            workerPara.DrvInfo = theDrvInfo;

            workerPara.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // DBUS通讯服务器。
            workerPara.TheCommServer = DriveCommService.GetActiveCommServer();

            theCanControllerMonitorOffWorker.Run(workerPara);
        }

        /// <summary>
        /// 停止CAN控制器监视关。
        /// </summary>
        private void CanControllerMonitorOff_Stop()
        {
            if (theCanControllerMonitorOffWorker.IsRunning)
            {
                theCanControllerMonitorOffWorker.Stop();
            }
        }

        /// <summary>
        /// CAN控制器监视关者初始化。
        /// </summary>
        private void LoadCanControllerMonitorOffWorker()
        {
            theCanControllerMonitorOffWorker = new CanControllerMonitorOffWorker();

            // 添加事件处理。
            theCanControllerMonitorOffWorker.WorkStart += TheCanControllerMonitorOffWorker_WorkStart;
            theCanControllerMonitorOffWorker.WorkEnd += TheCanControllerMonitorOffWorker_WorkEnd;

            theCanControllerMonitorOffWorker.MatchDriveInfoStart += TheCanControllerMonitorOffWorker_MatchDriveInfoStart;
            theCanControllerMonitorOffWorker.MatchDriveInfoEnd += TheCanControllerMonitorOffWorker_MatchDriveInfoEnd;

            theCanControllerMonitorOffWorker.TaskStart += TheCanControllerMonitorOffWorker_TaskStart;
            theCanControllerMonitorOffWorker.TaskEnd += TheCanControllerMonitorOffWorker_TaskEnd;

            theCanControllerMonitorOffWorker.CommErrorRetry += TheCanControllerMonitorOffWorker_CommErrorRetry;
            theCanControllerMonitorOffWorker.HasException += TheCanControllerMonitorOffWorker_HasException;
        }

        private void TheCanControllerMonitorOffWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
        }

        private void TheCanControllerMonitorOffWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
        }


        /// <summary>
        /// 通讯状态栏显示。
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowOKMessage(string message)
        {
            // Each status method passes the message together with a fixed color pair to the status
            // pane. Call them on the UI thread; the worker handlers reach them through
            // BeginInvoke.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        /// <summary>
        /// 通讯状态栏显示。
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        /// <summary>
        /// 通讯状态栏显示。
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /// <summary>
        /// 通讯状态栏显示。
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        /// <summary>
        /// 获取界面文本。
        /// </summary>
        /// <param name="stringName">文本名。</param>
        /// <returns></returns>
        private string GetUiText(string stringName)
        {
            // Looks up a localized common string by key. Every caption and status text in this
            // form goes through this method.
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// 获取参数名称文本。
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }

        /// <summary>
        /// 获取通讯状态文本。
        /// </summary>
        /// <param name="commStatus">通讯状态码。</param>
        /// <returns></returns>
        private string GetCommStatusString(UInt32 commStatus)
        {
            // Two-step lookup: the status code is first mapped to a text key, then the key to
            // localized text.
            string statusText = CommStatusText.Get(commStatus);

            return LanguageManager.GetCommonString(statusText);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: components is released only on explicit
            // disposal, then the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 窗口控件初始化。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.grid_Monitor = new SourceGrid.Grid();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_CanControllerMonitorOn = new System.Windows.Forms.Button();
            this.button_CanControllerMonitorOff = new System.Windows.Forms.Button();
            this.button_StartMonitor = new System.Windows.Forms.Button();
            this.button_StopMonitor = new System.Windows.Forms.Button();
            this.theProgressBar = new ProgressPane();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.grid_Monitor, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 262);
            this.tlp_Client.TabIndex = 2;
            // 
            // grid_Monitor
            // 
            this.grid_Monitor.ColumnsCount = 6;
            this.grid_Monitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_Monitor.EnableSort = false;
            this.grid_Monitor.Location = new System.Drawing.Point(183, 3);
            this.grid_Monitor.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.grid_Monitor.Name = "grid_Monitor";
            this.grid_Monitor.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_Monitor.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_Monitor.Size = new System.Drawing.Size(398, 221);
            this.grid_Monitor.TabIndex = 3;
            this.grid_Monitor.TabStop = true;
            this.grid_Monitor.ToolTipText = "";
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_CanControllerMonitorOn);
            this.panel_Operation.Controls.Add(this.button_CanControllerMonitorOff);
            this.panel_Operation.Controls.Add(this.button_StartMonitor);
            this.panel_Operation.Controls.Add(this.button_StopMonitor);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 221);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_CanControllerMonitorOn
            // 
            this.button_CanControllerMonitorOn.Enabled = false;
            this.button_CanControllerMonitorOn.Location = new System.Drawing.Point(14, 119);
            this.button_CanControllerMonitorOn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_CanControllerMonitorOn.Name = "button_CanControllerMonitorOn";
            this.button_CanControllerMonitorOn.Size = new System.Drawing.Size(140, 29);
            this.button_CanControllerMonitorOn.TabIndex = 2;
            this.button_CanControllerMonitorOn.Text = "CAN控制器监视开";
            this.button_CanControllerMonitorOn.UseVisualStyleBackColor = true;
            this.button_CanControllerMonitorOn.Click += new System.EventHandler(this.button_CanControllerMonitorOn_Click);
            // 
            // button_CanControllerMonitorOff
            // 
            this.button_CanControllerMonitorOff.Enabled = false;
            this.button_CanControllerMonitorOff.Location = new System.Drawing.Point(14, 159);
            this.button_CanControllerMonitorOff.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.button_CanControllerMonitorOff.Name = "button_CanControllerMonitorOff";
            this.button_CanControllerMonitorOff.Size = new System.Drawing.Size(140, 29);
            this.button_CanControllerMonitorOff.TabIndex = 3;
            this.button_CanControllerMonitorOff.Text = "CAN控制器监视关";
            this.button_CanControllerMonitorOff.UseVisualStyleBackColor = true;
            this.button_CanControllerMonitorOff.Click += new System.EventHandler(this.button_CanControllerMonitorOff_Click);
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
            this.theProgressBar.Location = new System.Drawing.Point(3, 229);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new System.Drawing.Size(578, 33);
            this.theProgressBar.TabIndex = 5;
            // 
            // CANopenMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 262);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "CANopenMonitorForm";
            this.Text = "CANopenMonitorForm";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Delegate type that BeginInvoke uses to run the *_Update methods on the UI thread with
        /// the worker's event arguments.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
    }
}
