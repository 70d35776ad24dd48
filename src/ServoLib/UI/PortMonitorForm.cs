/*
 * Shows the live state of a drive's digital inputs, digital outputs and analog inputs in a grid
 * that a background worker keeps refreshing. Attach builds the grid's fixed rows once from the
 * drive's I/O configuration, and Monitor_Show later fills those same rows by position, so both
 * methods must walk the sections in the same order. Monitor_Run hands the worker one shared
 * PortMonitorData buffer. The worker's events are marshalled onto the UI thread with BeginInvoke;
 * each successful read task redraws from the buffer, and the start and end events toggle the
 * buttons. Attach must run before the form first becomes visible, because becoming visible starts
 * monitoring automatically.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

using ServoLib.Language;

using DevAge.Drawing;


using SourceGrid;
using SourceGrid.Cells.Views;

using ServoLib;
using ServoLib.Data;
using ServoLib.UI.Utility;
using ServoLib.Project;

using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public partial class PortMonitorForm : Form
    {
        /// <summary>
        /// Stays null until Attach runs. Monitor_Run reads the device serial number through it with
        /// no null check, so Attach has to come before any start, including the automatic start on
        /// first show.
        /// </summary>
        private DriveProject theDrvProj = null;

        /// <summary>
        /// 关联驱动器工程
        /// </summary>
        public void Attach(DriveProject proj)
        {
            theDrvProj = proj;

            // Kept because LoadMonitorGrid and Monitor_Show must both read the same I/O
            // configuration; the rows one builds are the rows the other fills.
            theDrvInfo = proj.DrvInfo;
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // Builds the grid's rows only here. Monitor_Show never inserts rows; it writes by row
            // and column index into whatever this call created.
            this.LoadMonitorGrid(theDrvInfo);
        }

        #region >>>> 属性、事件、全局变量及成员

        private DriveInfo theDrvInfo = null;
        private uint theDbusSn = 0;

        /// <summary>
        /// One instance for the form's whole lifetime. Monitor_Run passes it to the worker as
        /// param.Data, Monitor_Show reads from it, and CommEnd_Reset zeroes parts of it.
        /// </summary>
        private PortMonitorData theMonitorData = null;

        #region >>>> 界面元素

        /// <summary>
        /// Cleared after the first automatic start, so only the first time the form becomes visible
        /// starts monitoring; later starts need the start button.
        /// </summary>
        private bool EnableAutoStartMonitor = true;

        /// <summary>
        /// Shared view objects: every status cell points at one of these two instances, so changing
        /// a colour on one restyles every cell that uses it. LoadMonitorGrid sets their alignment
        /// and gives Active a black background with lime text.
        /// </summary>
        private SourceGrid.Cells.Views.Cell cellView_PortState_Inactive = new SourceGrid.Cells.Views.Cell();
        private SourceGrid.Cells.Views.Cell cellView_PortState_Active = new SourceGrid.Cells.Views.Cell();

        #endregion

        #region >>>> 后台工作单元

        /// <summary>
        /// Text of the latest failure. It is set by the match, retry and exception handlers,
        /// cleared by a successful match or a successful refresh, and shown in front of the message
        /// when monitoring stops.
        /// </summary>
        private string theErrorMessage = "";

        /// <summary>
        /// Created once in Initialize and reused for every start and stop; the event subscriptions
        /// are made only once.
        /// </summary>
        private PortMonitorWorker theMonitorWorker = null;

        /// <summary>
        /// Drives the trailing dots of the running message; Monitor_TaskEnd_Update cycles it
        /// through 1, 2, 3 and 0.
        /// </summary>
        private int theMonitorUpdateCounter = 0;

        #endregion

        #endregion

        #region >>>> 初始化及主窗口操作

        /// <summary>
        /// 最普通的窗口构造函数
        /// </summary>
        public PortMonitorForm()
        {
            // Must come first, because Initialize writes localized text into the buttons that this
            // call creates.
            InitializeComponent();

            this.Initialize();
        }

        /// <summary>
        /// 实始化
        /// </summary>
        private void Initialize()
        {
            //载入界面文本
            this.LoadUiText();

            #region >>>> 实始化全局变量

            // Created before the worker and before any Monitor_Run, which assigns its
            // AxisInfoObject and passes it on.
            theMonitorData = new PortMonitorData();

            #endregion

            //实例化后台工作线程
            this.LoadMonitorWorker();

            #region >>>> 定义窗口事件处理

            // VisibleChanged starts monitoring on first show; FormClosing stops the worker so it
            // does not keep running after the window is gone.
            this.VisibleChanged += new EventHandler(PortMonitorForm_VisibleChanged);

            this.FormClosing += new FormClosingEventHandler(PortMonitorForm_FormClosing);

            #endregion
        }

        /// <summary>
        /// 加载界面文本
        /// </summary>
        private void LoadUiText()
        {
            // Replaces the designer's fixed button captions with text from the language tables.
            button_StartMonitor.Text = GetUiText("Monitor_Start");
            button_StopMonitor.Text = GetUiText("Monitor_Stop");
        }

        private void PortMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both show and hide; the Visible test ignores the hide. The flag is cleared
            // even if Monitor_Run returns early because the worker is already running.
            if (this.Visible == true && EnableAutoStartMonitor == true)
            {
                this.Monitor_Run();

                EnableAutoStartMonitor = false;
            }
        }

        private void PortMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Monitor_Stop does nothing when the worker is idle, so closing a form that never
            // started monitoring has no effect on the worker.
            this.Monitor_Stop();
        }

        /// <summary>
        /// Redraws every DI, DO and AI row from the shared buffer. If the drive, its feature set or
        /// its I/O configuration is missing or disabled, the method returns and leaves the grid as
        /// it is.
        /// </summary>
        private void Monitor_Show()
        {
            if (this.theDrvInfo == null)
            {
                return;
            }

            if (theMonitorData == null)
            {
                return;
            }

            var drvfeature = theDrvInfo.DrvFeature;

            if (drvfeature == null)
            {
                return;
            }

            if (drvfeature.IoCfgEnabled == false)
            {
                return;
            }

            var ioCfg = drvfeature.IoCfg;

            if (ioCfg == null)
            {
                return;
            }

            //显示当前控制模式的功能分配信息

            ushort controlMode = this.theMonitorData.ActiveControlMode;

            // The mode suffix is appended to the localized function caption, for example caption +
            // "（S）" for mode 1. Any mode other than 0, 1 or 2 leaves the string empty, so the
            // header cell it overwrites becomes blank.
            string controlModeNote = "";

            if (controlMode == 0)
            {
                controlModeNote = GetUiText("PortMonitor_Function") + "（P）";
            }
            else if (controlMode == 1)
            {
                controlModeNote = GetUiText("PortMonitor_Function") + "（S）";
            }
            else if (controlMode == 2)
            {
                controlModeNote = GetUiText("PortMonitor_Function") + "（T）";
            }

            // Every parameter below is read at byte offset (address − 600) × 2 as a 16-bit value
            // in the platform's byte order; for example, address 725 reads bytes 250 and 251. An
            // address below 600, or one past the buffer's end, makes BitConverter throw.
            byte[] portData = theMonitorData.Data;

            // Column 0 is the state, 1 the port name, 2 the function, 3 the polarity (when
            // enabled) and 4 the note.
            int colIndex = 0;
            // Starts one above LoadMonitorGrid's −1 and moves in the same steps. With 8 DI ports:
            // DI title row 0, DI column headers row 1, DI0 to DI7 on rows 2 to 9, DO title row 10,
            // DO column headers row 11.
            int rowIndex = 0;

            //DI

            if (ioCfg.DiEnabled == true)
            {
                //提示DI备注

                rowIndex++;

                // Column 2 of the column-header row. Its caption is replaced with the caption plus
                // the mode letter, so the header shows which mode's functions are listed.
                colIndex = 2;

                grid_Port[rowIndex, colIndex].Value = controlModeNote;

                //DI 内容

                rowIndex++;

                DriveDIConfig diConfig = ioCfg.DiConfig;

                DriveDIInfo diInfo = null;

                //DI 状态字

                int addrIndex = (diConfig.DiStatus1PnAddr - 600) * 2;

                //当前DI状态

                ushort diState = System.BitConverter.ToUInt16(portData, addrIndex);

                ushort plcx_pn = 0;
                ushort plcx_func = 0;
                ushort diFunc = 0;
                ushort diPolarity = 0;

                //DI 极性

                if (diConfig.DiPolarityEnabled == true)
                {
                    addrIndex = (diConfig.DiPolarityPnAddr - 600) * 2;

                    diPolarity = System.BitConverter.ToUInt16(portData, addrIndex);
                }

                // Tests bit i of the status word. Being a ushort, the mask becomes 0 after 16
                // shifts, so only ports 0 to 15 can ever show ON.
                ushort bitshift = 1;//每次循环左移一位

                int di_count = diConfig.DiCount;

                // The loop runs over every index, and rowIndex advances even when GetDiInfo
                // returns null, so rows stay aligned with the rows LoadMonitorGrid inserted for
                // each index.
                for (int i = 0; i < di_count; i++)
                {
                    diInfo = diConfig.GetDiInfo(i);

                    if (diInfo != null)
                    {
                        //DI ON/OFF

                        colIndex = 0;

                        // For example, diState 0x0005 has bits 0 and 2 set, so DI0 and DI2 show ON
                        // and DI1 shows OFF.
                        if ((diState & (bitshift)) != 0)
                        {
                            grid_Port[rowIndex, colIndex].Value = "ON";

                            // The view is set on columns 0 to 4, so an active port highlights its
                            // whole row, not just the state cell.
                            grid_Port[rowIndex, colIndex + 0].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 1].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 2].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 3].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 4].View = this.cellView_PortState_Active;
                        }
                        else
                        {
                            grid_Port[rowIndex, colIndex].Value = "OFF";

                            grid_Port[rowIndex, colIndex + 0].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 1].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 2].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 3].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 4].View = this.cellView_PortState_Inactive;
                        }

                        //PLC X（IX0~）

                        colIndex = 2;

                        // Each port has its own word that says whether the port is handed to PLC
                        // X; that word is read from the same buffer.
                        plcx_pn = diConfig.GetPlcXPnAddr(i);

                        addrIndex = (plcx_pn - 600) * 2;

                        plcx_func = System.BitConverter.ToUInt16(portData, addrIndex);

                        // A value of 1 overrides the mode function. The name uses the port index
                        // in base 8: i = 9 gives "PLC_X11". The note goes to column 4.
                        if (plcx_func == 1)
                        {
                            grid_Port[rowIndex, colIndex].Value = "PLC_X" + System.Convert.ToString(i, 8).ToUpper();

                            grid_Port[rowIndex, colIndex + 2].Value = PortFuncHelper.DI_PlcXFuncNote();
                        }
                        else
                        {
                            //DI 功能

                            if (controlMode == 0)//P
                            {
                                // Each port has separate function words for P, S and T mode; only
                                // the word for the active mode is read, and its code is turned
                                // into a name and a note.
                                addrIndex = (diInfo.PFuncPnAddr - 600) * 2;

                                diFunc = System.BitConverter.ToUInt16(portData, addrIndex);

                                grid_Port[rowIndex, colIndex].Value = PortFuncHelper.DI_PFuncName(diFunc);

                                grid_Port[rowIndex, colIndex + 2].Value = DrvPortHelper.Get_DI_PFuncNote300(diFunc);
                            }
                            else if (controlMode == 1)//S
                            {
                                addrIndex = (diInfo.SFuncPnAddr - 600) * 2;

                                diFunc = System.BitConverter.ToUInt16(portData, addrIndex);

                                grid_Port[rowIndex, colIndex].Value = PortFuncHelper.DI_SFuncName(diFunc);

                                grid_Port[rowIndex, colIndex + 2].Value = DrvPortHelper.Get_DI_SFuncNote300(diFunc);
                            }
                            else if (controlMode == 2)//T
                            {
                                addrIndex = (diInfo.TFuncPnAddr - 600) * 2;

                                diFunc = System.BitConverter.ToUInt16(portData, addrIndex);

                                grid_Port[rowIndex, colIndex].Value = PortFuncHelper.DI_TFuncName(diFunc);

                                grid_Port[rowIndex, colIndex + 2].Value = DrvPortHelper.Get_DI_TFuncNote300(diFunc);
                            }

                            // 如果是全功能
                            else
                            {
                                // Reached when the mode is not 0, 1 or 2: no function word is
                                // read, and the cells show "--" and an empty note.
                                grid_Port[rowIndex, colIndex].Value = "--";
                                grid_Port[rowIndex, colIndex + 2].Value = "";
                            }
                        }

                        //DI 极性

                        if (diConfig.DiPolarityEnabled == true)
                        {
                            colIndex = 3;

                            // Bit i of the polarity word gives the polarity code. For example,
                            // diPolarity 0x0002 gives 1 for i = 1 and 0 for every other i.
                            grid_Port[rowIndex, colIndex].Value = PortFuncHelper.PolarityName((ushort)((diPolarity >> i) & (ushort)0x0001));
                        }
                    }

                    // Moves the mask to the next port's bit, keeping it equal to 1 << i.
                    bitshift <<= 1;

                    rowIndex++;
                }
            }

            //DO
            if (ioCfg.DoEnabled == true)
            {
                //提示DO备注

                rowIndex += 1;

                // Same layout as the DI section: the first increment lands on the DO column-header
                // row, whose function caption gets the mode suffix.
                colIndex = 2;

                grid_Port[rowIndex, colIndex].Value = controlModeNote;

                //DO 内容

                rowIndex++;

                DriveDOConfig doConfig = ioCfg.DoConfig;

                DriveDOInfo doInfo = null;

                //DO 状态字

                int addrIndex = (doConfig.DoStatusPnAddr - 600) * 2;

                //当前DO状态

                ushort doState = System.BitConverter.ToUInt16(portData, addrIndex);

                ushort doFunc = 0;
                ushort plcy_pn = 0;
                ushort plcy_func = 0;
                ushort doPolarity = 0;

                //DO 极性

                if (doConfig.DoPolarityEnabled == true)
                {
                    addrIndex = (doConfig.DoPolarityPnAddr - 600) * 2;

                    //当前DO极性

                    doPolarity = System.BitConverter.ToUInt16(portData, addrIndex);
                }

                // Same 16-bit limit as the DI mask: ports above DO15 always show OFF.
                ushort bitshift = 1;//每次循环左移一位

                int do_count = doConfig.DoCount;

                // rowIndex advances for every index, matching the rows LoadMonitorGrid created,
                // even when GetDoInfo returns null.
                for (int i = 0; i < do_count; i++)
                {
                    doInfo = doConfig.GetDoInfo(i);

                    if (doInfo != null)
                    {
                        //DO ON/OFF

                        colIndex = 0;

                        if ((doState & (bitshift)) != 0)
                        {
                            grid_Port[rowIndex, colIndex].Value = "ON";

                            grid_Port[rowIndex, colIndex + 0].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 1].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 2].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 3].View = this.cellView_PortState_Active;
                            grid_Port[rowIndex, colIndex + 4].View = this.cellView_PortState_Active;
                        }
                        else
                        {
                            grid_Port[rowIndex, colIndex].Value = "OFF";

                            grid_Port[rowIndex, colIndex + 0].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 1].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 2].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 3].View = this.cellView_PortState_Inactive;
                            grid_Port[rowIndex, colIndex + 4].View = this.cellView_PortState_Inactive;
                        }

                        //PLC Y（QY0~）

                        colIndex = 2;

                        plcy_pn = doConfig.GetPlcYPnAddr(i);

                        addrIndex = (plcy_pn - 600) * 2;

                        plcy_func = System.BitConverter.ToUInt16(portData, addrIndex);

                        // A value of 1 marks the output as driven by PLC Y. The name is octal like
                        // PLC X: i = 10 gives "PLC_Y12". The note text comes from
                        // PortFuncHelper.DI_PlcYFuncNote.
                        if (plcy_func == 1)
                        {
                            grid_Port[rowIndex, colIndex].Value = "PLC_Y" + System.Convert.ToString(i, 8).ToUpper();

                            grid_Port[rowIndex, colIndex + 2].Value = PortFuncHelper.DI_PlcYFuncNote();
                        }
                        else
                        {
                            //DO 功能

                            if (controlMode == 0)//P
                            {
                                // Same per-mode choice as DI: the active mode picks which function
                                // word is decoded into a name and a note.
                                addrIndex = (doInfo.PFuncPnAddr - 600) * 2;

                                doFunc = System.BitConverter.ToUInt16(portData, addrIndex);

                                grid_Port[rowIndex, colIndex].Value = PortFuncHelper.DO_PFuncName(doFunc);

                                grid_Port[rowIndex, colIndex + 2].Value = DrvPortHelper.Get_DO_PFuncNote300(doFunc);
                            }
                            else if (controlMode == 1)//S
                            {
                                addrIndex = (doInfo.SFuncPnAddr - 600) * 2;

                                doFunc = System.BitConverter.ToUInt16(portData, addrIndex);

                                grid_Port[rowIndex, colIndex].Value = PortFuncHelper.DO_SFuncName(doFunc);

                                grid_Port[rowIndex, colIndex + 2].Value = DrvPortHelper.Get_DO_SFuncNote300(doFunc);
                            }
                            else if (controlMode == 2)//T
                            {
                                addrIndex = (doInfo.TFuncPnAddr - 600) * 2;

                                doFunc = System.BitConverter.ToUInt16(portData, addrIndex);

                                grid_Port[rowIndex, colIndex].Value = PortFuncHelper.DO_TFuncName(doFunc);

                                grid_Port[rowIndex, colIndex + 2].Value = DrvPortHelper.Get_DO_TFuncNote300(doFunc);
                            }

                            // 如果是全功能
                            else
                            {
                                grid_Port[rowIndex, colIndex].Value = "--";
                                grid_Port[rowIndex, colIndex + 2].Value = "";
                            }
                        }

                        //DO 极性

                        if (doConfig.DoPolarityEnabled == true)
                        {
                            colIndex = 3;

                            // Bit i of the DO polarity word, decoded the same way as for DI.
                            grid_Port[rowIndex, colIndex].Value = PortFuncHelper.PolarityName((ushort)((doPolarity >> i) & (ushort)0x0001));
                        }
                    }

                    bitshift <<= 1;

                    rowIndex += 1;
                }
            }

            //Pulse I/O

            if (ioCfg.PlsInputEnabled == true)
            {
                PlsInputConfig pulseIoConfig = ioCfg.PlsInputCfg;
            }

            //AI

            if (ioCfg.AiEnabled == true)
            {
                //提示AI备注

                rowIndex += 1;

                // Moves onto the AI column-header row, which was built after the DO rows.
                colIndex = 2;

                grid_Port[rowIndex, colIndex].Value = controlModeNote;

                //AI 内容

                rowIndex++;

                DriveAIConfig aiConfig = ioCfg.AiConfig;

                DriveAIInfo aiInfo = null;

                int addrIndex = 0;

                ushort ai_func = 0;

                short ai_voltage = 0;

                int ai_count = aiConfig.AiCount;

                for (int i = 0; i < ai_count; i++)
                {
                    aiInfo = aiConfig.GetAiInfo(i);

                    if (aiInfo != null)
                    {
                        //AI ON/OFF

                        colIndex = 0;

                        // Analog inputs have no on/off bit, so the state column always shows a
                        // fixed marker.
                        grid_Port[rowIndex, colIndex].Value = ">>";

                        //AI 功能

                        colIndex = 2;

                        // The function word is read through the same (address − 600) × 2 mapping.
                        // Only the P-mode name helper is used, whatever the active mode.
                        addrIndex = (aiInfo.AiFuncPnAddr - 600) * 2;

                        ai_func = System.BitConverter.ToUInt16(portData, addrIndex);

                        grid_Port[rowIndex, colIndex].Value = PortFuncHelper.AI_PFuncName(ai_func);

                        //AI 电压

                        colIndex = 3;

                        // The voltage does not come from Data but from a separate buffer, as a
                        // signed 16-bit value at offset i × 2: AI1 reads bytes 2 and 3. Negative
                        // readings are shown with a minus sign.
                        ai_voltage = System.BitConverter.ToInt16(theMonitorData.AiVoltageBuffer, i * 2);

                        grid_Port[rowIndex, colIndex].Value = ai_voltage.ToString();
                    }

                    // Advances for every index, as the DI and DO loops do, so AI rows stay aligned
                    // even when GetAiInfo returns null.
                    rowIndex += 1;
                }
            }

            // Forces a repaint, so the new values and the swapped views all show together.
            grid_Port.Invalidate();
        }

        /// <summary>
        /// 装载端口信息显示数据
        /// </summary>
        /// <param name="drvInfo"></param>
        private void LoadMonitorGrid(DriveInfo drvInfo)
        {
            // Unlike Monitor_Show, this method does not check drvInfo or its DrvFeature for null;
            // the caller must pass a populated DriveInfo.
            if (this.grid_Port == null)
            {
                return;
            }

            if (drvInfo.DrvFeature.IoCfgEnabled == false)
            {
                return;
            }

            DriveIOConfig ioCfg = drvInfo.DrvFeature.IoCfg;

            DriveIOMonitorConfig ioMonitorCfg = drvInfo.DrvFeature.IoMonitorCfg;

            #region >>>> 刷新表格（准备表格基本框架）

            //监控表格刷新

            int colCount = 6;
            // Becomes the grid's DefaultHeight. Each inserted row sets AutoSizeMode to None so
            // that it keeps this height.
            int rowHeight = 28;

            grid_Port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            //表格排序是否可用

            grid_Port.EnableSort = false;

            grid_Port.ColumnsCount = colCount;

            grid_Port.DefaultHeight = rowHeight;

            // 60 + 60 + 150 + 150 + 80 + 500 = 1000 px in all. Column 5 has no cells of its own;
            // it takes the tail of the note cells' column spans.
            grid_Port.Columns[0].Width = 60;
            grid_Port.Columns[1].Width = 60;
            grid_Port.Columns[2].Width = 150;
            grid_Port.Columns[3].Width = 150;
            grid_Port.Columns[4].Width = 80;
            grid_Port.Columns[5].Width = 500;

            //表头样式

            DevAge.Drawing.VisualElements.ColumnHeader headVisual = new DevAge.Drawing.VisualElements.ColumnHeader();

            // A gray with alpha 32, so the header background comes out as a light tint.
            headVisual.BackColor = Color.FromArgb(32, Color.Gray);

            SourceGrid.Cells.Views.ColumnHeader headerView = new SourceGrid.Cells.Views.ColumnHeader();

            headerView.Background = headVisual;
            // Bold 10 pt in the form's font family, so headers follow the form's font.
            headerView.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            headerView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            headerView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // The cast gives null if the grid's selection is not a SelectionBase; then the border
            // and focus settings are skipped.
            SourceGrid.Selection.SelectionBase selection_PortParam = this.grid_Port.Selection as SourceGrid.Selection.SelectionBase;

            if (selection_PortParam != null)
            {
                // The border is read, changed and assigned back, so the zero width reaches the
                // selection object itself.
                RectangleBorder border = selection_PortParam.Border;
                border.SetWidth(0);
                selection_PortParam.Border = border;

                //用来达到“选中时，单元格依然保持原来颜色”的效果
                selection_PortParam.FocusBackColor = selection_PortParam.BackColor;
            }

            // These shared views are configured here, before the rows are built, so every status
            // cell created below picks up the alignment and colours.
            cellView_PortState_Inactive.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            cellView_PortState_Active.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            cellView_PortState_Active.BackColor = Color.Black;
            cellView_PortState_Active.ForeColor = Color.Lime;

            #region >>>> 监控表格定义

            // −1 so that the first increment puts the first title row at index 0. The designer
            // sets columns but no rows, so the inserts below build the grid from row 0.
            int rowIndex = -1;

            int colIndex = 0;
            string text = "";

            //DI

            if (ioCfg.DiEnabled == true)
            {
                var diConfig = ioCfg.DiConfig;

                //端口类型

                rowIndex += 1;

                // Rows are inserted one at a time at the next index, so the final row count is 2
                // title rows per enabled section plus one row per port.
                grid_Port.Rows.Insert(rowIndex);

                //调整行高

                grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                colIndex = 0;

                text = GetUiText("PortCfg_DiInput");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);

                // The section title spans all six columns.
                grid_Port[rowIndex, colIndex].ColumnSpan = colCount;

                grid_Port[rowIndex, colIndex].View = headerView;

                //端口说明

                rowIndex += 1;

                grid_Port.Rows.Insert(rowIndex);

                //调整行高

                grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                colIndex = 0;

                text = GetUiText("PortMonitor_Status");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"状态"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 1;

                text = GetUiText("PortCfg_Port");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"端口"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 2;

                text = GetUiText("PortMonitor_Function");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"当前功能"

                grid_Port[rowIndex, colIndex].View = headerView;

                // With polarity, the polarity caption sits in column 3 and the note in column 4,
                // spanning columns 4 to 5; without it, the note moves to column 3 and spans
                // columns 3 to 5.
                if (diConfig.DiPolarityEnabled == true)
                {
                    colIndex = 3;

                    text = GetUiText("PortCfg_Polarity");

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"当前极性"

                    grid_Port[rowIndex, colIndex].View = headerView;

                    colIndex = 4;

                    text = GetUiText("PortCfg_Note");

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"功能备注"

                    grid_Port[rowIndex, colIndex].ColumnSpan = 2;

                    grid_Port[rowIndex, colIndex].View = headerView;
                }
                else
                {
                    colIndex = 3;

                    text = GetUiText("PortCfg_Note");

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"功能备注"

                    grid_Port[rowIndex, colIndex].ColumnSpan = 3;

                    grid_Port[rowIndex, colIndex].View = headerView;
                }

                //DI 定义

                int di_count = diConfig.DiCount;

                // One row per configured port. The port name uses decimal numbering (DI10 for i =
                // 10), while the PLC names in Monitor_Show use octal.
                for (int i = 0; i < di_count; i++)
                {
                    rowIndex += 1;

                    grid_Port.Rows.Insert(rowIndex);

                    //调整行高

                    grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //DI1 - 状态

                    colIndex = 0;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    // Every port starts with the inactive view; Monitor_Show switches it to the
                    // active view when the port's bit is set.
                    grid_Port[rowIndex, colIndex].View = cellView_PortState_Inactive;

                    // The port's zero-based index is stored in the cell's Tag.
                    grid_Port[rowIndex, colIndex].Tag = i;

                    //DI1 - 端口名

                    colIndex = 1;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell("DI" + i.ToString());

                    //DI1 - 功能

                    colIndex = 2;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    grid_Port[rowIndex, colIndex].Tag = i;

                    //DI1 -  极性

                    if (diConfig.DiPolarityEnabled == true)
                    {
                        colIndex = 3;

                        // Created only when polarity is enabled; Monitor_Show writes column 3
                        // under the same condition.
                        grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                        grid_Port[rowIndex, colIndex].Tag = i;

                        //DI1 - 功能备注

                        colIndex = 4;

                        grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                        grid_Port[rowIndex, colIndex].ColumnSpan = 2;

                        grid_Port[rowIndex, colIndex].Tag = i;
                    }
                    else
                    {
                        colIndex = 3;

                        grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                        grid_Port[rowIndex, colIndex].ColumnSpan = 3;

                        grid_Port[rowIndex, colIndex].Tag = i;
                    }
                }
            }

            //DO

            if (ioCfg.DoEnabled == true)
            {
                // Builds the DO section with the same structure as DI: a title row, a
                // column-header row, and one row per output.
                var doConfig = ioCfg.DoConfig;

                //端口类型

                rowIndex += 1;

                grid_Port.Rows.Insert(rowIndex);

                //调整行高

                grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                colIndex = 0;

                text = GetUiText("PortCfg_DoOutput");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"DO 输出端口"

                grid_Port[rowIndex, colIndex].ColumnSpan = colCount;

                grid_Port[rowIndex, colIndex].View = headerView;

                //端口说明

                rowIndex += 1;

                grid_Port.Rows.Insert(rowIndex);

                //调整行高

                grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                // This header row also gets an explicit height; the other rows rely on
                // DefaultHeight together with AutoSizeMode None.
                grid_Port.Rows[rowIndex].Height = rowHeight;

                colIndex = 0;

                text = GetUiText("PortMonitor_Status");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"状态"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 1;

                text = GetUiText("PortCfg_Port");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"端口"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 2;

                text = GetUiText("PortMonitor_Function");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"当前功能"

                grid_Port[rowIndex, colIndex].View = headerView;

                if (doConfig.DoPolarityEnabled == true)
                {
                    colIndex = 3;

                    text = GetUiText("PortCfg_Polarity");

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"当前极性"

                    grid_Port[rowIndex, colIndex].View = headerView;

                    colIndex = 4;

                    text = GetUiText("PortCfg_Note");

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"功能备注"

                    grid_Port[rowIndex, colIndex].ColumnSpan = 2;

                    grid_Port[rowIndex, colIndex].View = headerView;
                }
                else
                {
                    colIndex = 3;

                    text = GetUiText("PortCfg_Note");

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"功能备注"

                    grid_Port[rowIndex, colIndex].ColumnSpan = 3;

                    grid_Port[rowIndex, colIndex].View = headerView;
                }

                //DO 定义

                int do_count = doConfig.DoCount;

                // One row per configured output, laid out with the same polarity-dependent column
                // spans as the DI rows.
                for (int i = 0; i < do_count; i++)
                {
                    rowIndex += 1;

                    grid_Port.Rows.Insert(rowIndex);

                    //调整行高

                    grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //DO1 - 状态

                    colIndex = 0;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    grid_Port[rowIndex, colIndex].View = cellView_PortState_Inactive;

                    grid_Port[rowIndex, colIndex].Tag = i;

                    //DO1 - 端口名

                    colIndex = 1;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell("DO" + i.ToString());

                    //DO1 - 功能

                    colIndex = 2;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    grid_Port[rowIndex, colIndex].Tag = i;

                    //DO1 -  极性

                    if (doConfig.DoPolarityEnabled == true)
                    {
                        colIndex = 3;

                        grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                        grid_Port[rowIndex, colIndex].Tag = i;

                        //DO1 - 功能备注

                        colIndex = 4;

                        grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                        grid_Port[rowIndex, colIndex].ColumnSpan = 2;

                        grid_Port[rowIndex, colIndex].Tag = i;
                    }
                    else
                    {
                        colIndex = 3;

                        grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                        grid_Port[rowIndex, colIndex].ColumnSpan = 3;

                        grid_Port[rowIndex, colIndex].Tag = i;
                    }
                }
            }

            //AI

            if (ioCfg.AiEnabled == true)
            {
                // The AI section has a fixed layout: state, port, function, voltage in column 3,
                // and the note in columns 4 to 5.
                DriveAIConfig aiConfig = ioCfg.AiConfig;

                //端口类型
                rowIndex += 1;

                grid_Port.Rows.Insert(rowIndex);

                //调整行高

                grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                colIndex = 0;

                text = GetUiText("PortCfg_AI");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"AI 输入端口"

                grid_Port[rowIndex, colIndex].ColumnSpan = colCount;

                grid_Port[rowIndex, colIndex].View = headerView;

                //端口说明

                rowIndex += 1;

                grid_Port.Rows.Insert(rowIndex);

                //调整行高

                grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                colIndex = 0;

                text = GetUiText("PortMonitor_Status");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"状态"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 1;

                text = GetUiText("PortCfg_Port");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"端口"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 2;

                text = GetUiText("PortMonitor_Function");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"当前功能"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 3;

                text = GetUiText("PortMonitor_InputVoltage");

                // The caption's own comment gives the unit as millivolts; Monitor_Show writes the
                // raw signed value into this column.
                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"输入电压mV"

                grid_Port[rowIndex, colIndex].View = headerView;

                colIndex = 4;

                text = GetUiText("PortCfg_Note");

                grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(text);//"功能备注"

                grid_Port[rowIndex, colIndex].ColumnSpan = 2;

                grid_Port[rowIndex, colIndex].View = headerView;

                //AI 定义

                int ai_count = aiConfig.AiCount;

                for (int i = 0; i < ai_count; i++)
                {
                    rowIndex += 1;

                    grid_Port.Rows.Insert(rowIndex);

                    //调整行高

                    grid_Port.Rows[rowIndex].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //AI1 - 状态

                    colIndex = 0;

                    // The same marker Monitor_Show writes, so the state cell shows it even before
                    // the first refresh.
                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell(">>");

                    grid_Port[rowIndex, colIndex].View = cellView_PortState_Inactive;

                    grid_Port[rowIndex, colIndex].Tag = i;

                    //AI1 - 端口名

                    colIndex = 1;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell("AI" + i.ToString());

                    //AI1 - 功能

                    colIndex = 2;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    grid_Port[rowIndex, colIndex].Tag = i;

                    //AI1 - 电压

                    colIndex = 3;

                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    grid_Port[rowIndex, colIndex].Tag = i;

                    //AI1 - 功能备注

                    colIndex = 4;

                    // The note cell spans columns 4 and 5 and is left without a Tag.
                    grid_Port[rowIndex, colIndex] = new SourceGrid.Cells.Cell();

                    grid_Port[rowIndex, colIndex].ColumnSpan = 2;
                }
            }
            #endregion

            #endregion
        }

        #endregion

        #region >>>> 后台通讯管理

        private void button_StartMonitor_Click(object sender, EventArgs e)
        {
            // Starts the same way as the first automatic start; the running check in Monitor_Run
            // makes repeated clicks harmless.
            Monitor_Run();
        }
        
        private void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }

        /// <summary>[监控数据] 循环读取驱动器的反馈参数</summary>
        private void Monitor_Run()
        {
            // Prevents a second start while the worker is busy, so the parameters of a running
            // session are never replaced.
            if (theMonitorWorker.IsRunning == true)
            {
                return;
            }

            PortMonitorWorkerParameter param = new PortMonitorWorkerParameter();

            ////传入传出参数
            ////
            param.DrvInfo = theDrvInfo;
            // The serial number is read fresh from the project at each start, not taken from the
            // value copied in Attach, so later changes to the project's settings apply.
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            // The communication server is taken when monitoring starts, so each run uses whichever
            // server is active at that moment.
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            ////传入参数
            ////

            param.MonitorCycle = 100;//数据获取周期（ms）

            // Each run gets a new AxisInfo, so state from an earlier run is not carried into the
            // new one.
            theMonitorData.AxisInfoObject = new AxisInfo(); //初始化各轴状态及反馈参数池
            param.Data = theMonitorData;

            // Returns right away; progress, refreshes and errors arrive later through the worker
            // events wired in LoadMonitorWorker.
            theMonitorWorker.Run(param);
        }

        /// <summary>[停止监控]</summary>
        private void Monitor_Stop()
        {
            // Only asks the worker to stop. The buttons and the stopped message are updated later,
            // by the WorkEnd event.
            if (theMonitorWorker.IsRunning == true)
            {
                theMonitorWorker.Stop();
            }
        }

        #region >>>> 上层通讯线程

        /// <summary>加载
        /// 实例化通讯线程对象</summary>
        private void LoadMonitorWorker()
        {
            // Each worker event gets one handler here; all of them use the same
            // check-then-BeginInvoke pattern to reach the UI thread.
            theMonitorWorker = new PortMonitorWorker();

            theMonitorWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_WorkStart);
            theMonitorWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_WorkEnd);

            theMonitorWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_MatchDriveInfoStart);
            theMonitorWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_MatchDriveInfoEnd);

            theMonitorWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_TaskStart);
            theMonitorWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_TaskEnd);

            theMonitorWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_CommErrorRetry);

            theMonitorWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheMonitorWorker_HasException);
        }

        #region >>>> 后台工作线程的通知显示

        /// <summary>
        /// Delegate shape used with BeginInvoke, so that each update method runs on the UI thread
        /// with the event arguments.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle, so events raised before the handle exists or
            // after disposal are dropped. BeginInvoke queues the update and does not wait for it.
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>[监控状态-启动]
        /// 更新线程工作开始时的显示</summary>
        private void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Disables start and enables stop as soon as the worker reports that it has begun.
            CommStart_Update();

            // Resets the dot animation, so each run's first refresh shows a single " ...".
            theMonitorUpdateCounter = 0;

            string msg = GetUiText("Comm_MonitorIsRunning") + "...";

            this.Status_ShowNormalMessage(msg);
        }

        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>[监控状态-停止]
        /// 更新后台工作线程结束后的显示</summary>
        private void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Order matters: the buffer is cleared and the grid redrawn first, then the buttons
            // are reset, then the stop message is shown.
            CommEnd_Reset();

            CommEnd_Update();

            // With no recorded error, this gives " >> " followed by the stopped text; otherwise
            // the last error comes first.
            string msg = theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！";

            this.Status_ShowWarningMessage(msg);
        }

        private void TheMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetUiText("Comm_MatchDriveInfoStart");

            this.Status_ShowWarningMessage(msg);
        }

        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only 10000 is treated as a successful match. Any other code is turned into a
            // localized text through GetCommStatusString and kept as the current error.
            if (e.TheCommStatus != 10000u)
            {
                string msg = this.GetCommStatusString(e.TheCommStatus);

                this.Status_ShowWarningMessage(msg);

                theErrorMessage = msg;
            }
            else
            {
                string msg = GetUiText("Comm_MatchDriveInfoOK");

                this.Status_ShowOKMessage(msg);

                theErrorMessage = "";
            }
        }

        private void TheMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>[监控状态-任务开始]
        /// 更新监控任务开始状态</summary>
        private void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>[监控状态-任务结束]
        /// 更新监控任务结束状态相关的界面显示</summary>
        private void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // Only task ID 1 with result 1 triggers a grid refresh; every other task result is
            // ignored here.
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    Monitor_Show();

                    string msg = GetUiText("Comm_MonitorIsRunning");

                    // After each refresh the counter goes 1, 2, 3, then 4 which resets to 0, so
                    // the message shows one, two or three dot groups and then none, over and over.
                    theMonitorUpdateCounter++;

                    if (theMonitorUpdateCounter > 3)
                    {
                        theMonitorUpdateCounter = 0;
                    }

                    if (theMonitorUpdateCounter == 1)
                    {
                        msg += " ...";
                    }
                    else if (theMonitorUpdateCounter == 2)
                    {
                        msg += " ... ...";
                    }
                    else if (theMonitorUpdateCounter == 3)
                    {
                        msg += " ... ... ...";
                    }

                    this.Status_ShowOKMessage(msg);

                    // A successful refresh clears any earlier retry error, so a later stop message
                    // does not show an error that has already cleared.
                    theErrorMessage = "";
                }
            }
        }

        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows progress through the retries, for example "（2/3） ..." on the second of three
            // attempts.
            string msg = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            this.Status_ShowWarningMessage(msg);

            // A generic error text is stored, not the retry count, so the stop message shows that
            // an error occurred.
            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == true && this.IsDisposed == false)
            {
                this.BeginInvoke(new AsyncMethod(Monitor_HasException_Update), new object[] { e });
            }
        }

        private void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Only the buttons are reset here; unlike the WorkEnd path, the buffer is not cleared,
            // so the grid keeps its last values.
            CommEnd_Update();

            // Reads the exception's Message directly, so ExceptionObject must be set on this
            // event.
            string msg = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;

            this.Status_ShowErrorMessage(msg);

            theErrorMessage = msg;
        }

        #endregion

        #endregion

        #endregion

        #region >>>> 后台工作线程的界面管理

        /// <summary>[通讯线程是否开始] 更新显示</summary>
        private void CommStart_Update()
        {
            // Start and stop are kept mutually exclusive, so only one action is enabled at a time.
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;
        }

        /// <summary>[线程结束时] 更新按钮状态</summary>
        private void CommEnd_Update()
        {
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
        }

        /// <summary>[线程结束时] 清零监控数据并刷新显示</summary>
        private void CommEnd_Reset()
        {
            // Clears two bytes at byte offsets 248, 250 and 252, which under Monitor_Show's
            // (address − 600) × 2 mapping are the words for addresses 724, 725 and 726. It then
            // redraws the grid from the partly cleared buffer.
            if (theMonitorData != null)
            {
                //ServoStatus
                int pn_addr = 248;
                Array.Clear(theMonitorData.Data, pn_addr, 2);

                //端口输入状态字
                pn_addr = 250;
                Array.Clear(theMonitorData.Data, pn_addr, 2);

                //当前有效控制模式
                pn_addr = 252;
                Array.Clear(theMonitorData.Data, pn_addr, 2);
            }

            //清零显示
            Monitor_Show();
        }

        #endregion

        #region >>>> 相关全局辅助方法

        #region >>>> 显示状态管理

        public void Status_ShowOKMessage(string message)
        {
            // Each status method passes the message and a colour pair to the pane: DarkGreen and
            // White for OK, Red and White for errors, DarkOrange and White for warnings, LightGray
            // and Black for normal messages.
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

        #endregion

        #region >>>> 语言文本

        private string GetUiText(string stringName)
        {
            // Looks up form text in the common string table by key, so the captions follow the
            // active language.
            return LanguageManager.GetCommonString(stringName);
        }

        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }

        #endregion

        #region >>>> 通信状态字符串

        private string GetCommStatusString(uint commStatus)
        {
            // Two steps: the numeric status is mapped to a string key, and that key is then looked
            // up in the common language table.
            string stringName = CommStatusText.Get(commStatus);

            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        #endregion

        #endregion
    }
}
