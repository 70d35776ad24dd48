/*
 * Shows a live table of one drive axis's digital, analog and virtual I/O ports, and runs a
 * background monitor worker that polls them. Attach stores the project, axis and drive description
 * and builds the grid rows. The worker is started on first show or by the start button and is
 * given the shared PortMonitorData object; each successful task raises TaskEnd, whose UI-thread
 * handler calls Monitor_Show to decode the parameter bytes into state, function, polarity and note
 * cells. Every worker event is passed to the UI thread with BeginInvoke and reported in the status
 * pane. LoadMonitorGrid and Monitor_Show must walk the port groups in the same order with the same
 * counts, because Monitor_Show finds cells only by counting rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Views;

using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public partial class PortMonitorFormX : Form
    {
        /// <summary>
        /// Project that supplies the drive description and communication settings. Monitor_Run and
        /// PortCtrl_Start read the device serial from it on every start, so Attach must have set it
        /// before either of them runs.
        /// </summary>
        private Project.DriveProject theDrvProj;

        /// <summary>
        /// 监视赋值
        /// </summary>
        /// <param name="proj"></param>
        /// <param name="axisInfo"></param>
        public void Attach(Project.DriveProject proj, Data.AxisInfo axisInfo)
        {
            // The axis is stored before LoadMonitorGrid runs below, because that method reads
            // theAxisInfo.AxisIndex from the field rather than taking the axis as an argument.
            // Attach also has to run before the form first becomes visible, since the
            // VisibleChanged handler starts monitoring, and Monitor_Run dereferences theDrvProj.
            theAxisInfo = axisInfo;

            theDrvProj = proj;
            theDrvInfo = proj.DrvInfo;
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // Builds the rows for the axis's enabled port groups. If the drive has no feature
            // entry for this axis, or its I/O config is disabled, the grid stays empty, and
            // Monitor_Show later returns early for the same reasons.
            LoadMonitorGrid(theDrvInfo);
        }

        /// <summary>
        /// Axis whose ports are shown. Its AxisIndex selects the drive feature, and its PnAddrBase
        /// is subtracted from every parameter address when values are located in the monitor
        /// buffer.
        /// </summary>
        private Data.AxisInfo theAxisInfo = null;
        /// <summary>
        /// 驱动器存储信息实例
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        /// <summary>
        /// Device serial taken from the project's communication settings when Attach runs.
        /// </summary>
        private UInt32 theDbusSn = 0;

        /// <summary>
        /// One data object for the whole life of the form. It is handed to the monitor worker on
        /// every start, read by Monitor_Show, and partly zeroed by CommEnd_Reset when a run ends.
        /// </summary>
        private PortMonitorData theMonitorData = null;

        /// <summary>
        /// True until the form is first shown. The VisibleChanged handler clears it after the
        /// auto-start, so later hide/show cycles do not start monitoring again.
        /// </summary>
        private bool EnableAutoStartMonitor = true;


        /// <summary>
        /// Shared view objects. Every state row points at one of these two instances, so
        /// LoadMonitorGrid styles each of them once, and Monitor_Show changes a row's colours only
        /// by swapping which instance its cells reference.
        /// </summary>
        SourceGrid.Cells.Views.Cell cellView_PortState_Inactive = new SourceGrid.Cells.Views.Cell();
        SourceGrid.Cells.Views.Cell cellView_PortState_Active = new SourceGrid.Cells.Views.Cell();

        //monitor
        string theErrorMessage = "";    //监视器错误信息
        /// <summary>
        /// Created once in LoadMonitorWorker, where its events are also wired. Monitor_Run and
        /// Monitor_Stop assume it is not null.
        /// </summary>
        PortMonitorWorker theMonitorWorker = null;
        /// <summary>
        /// Counts successful refreshes to animate the status text. Monitor_WorkStart_Update resets
        /// it to 0, and Monitor_TaskEnd_Update wraps it from 4 back to 0.
        /// </summary>
        int theMonitorUpdateCounter = 0;

        //ctrl
        PortCtrlWorker theCtrlWorker = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        public PortMonitorFormX()
        {
            // The designer controls must exist first, because LoadUiText sets the button captions
            // and the worker setup in Initialize depends on the form's controls.
            InitializeComponent();

            Initialize();
        }
        private void Initialize()
        {
            // Replaces the designer's fixed button captions with localised strings.
            LoadUiText();

            // Created before any worker starts, so the worker parameter and Monitor_Show never see
            // a null data object once construction is done.
            theMonitorData = new PortMonitorData();

            // Both workers are created before the VisibleChanged handler is attached, so an
            // auto-start never finds theMonitorWorker null.
            LoadMonitorWorker();
            LoadPortCtrlWorker();

            // These handlers tie monitoring to the form's lifetime: it starts on first show and
            // stops on closing.
            VisibleChanged += new EventHandler(PortMonitorForm_VisibleChanged);
            FormClosing += new FormClosingEventHandler(PortMonitorForm_FormClosing);
        }

        private void LoadUiText()
        {
            button_StartMonitor.Text = GetUiText("Monitor_Start");
            button_StopMonitor.Text = GetUiText("Monitor_Stop");
        }

        private void PortMonitorForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hide as well as on show. The flag limits the auto-start to
            // the first time Visible becomes true.
            if (Visible && EnableAutoStartMonitor)
            {
                Monitor_Run();

                EnableAutoStartMonitor = false;
            }
        }
        private void PortMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the polling worker when the form closes. Each worker event handler also checks
            // IsDisposed before posting an update, so events that arrive after disposal are
            // dropped.
            Monitor_Stop();
        }



        /// <summary>
        /// 端口监视显示
        /// </summary>
        private void Monitor_Show()
        {
            // There is nothing to decode until Attach has supplied the drive and the axis. This
            // method runs on the UI thread, called from the TaskEnd update and from CommEnd_Reset.
            if (theDrvInfo == null || theAxisInfo==null) { return; }

            if (theMonitorData == null) { return; }

            //IO 配置信息
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            // These are the same early exits as in LoadMonitorGrid, so a grid that was never built
            // is never written.
            if (drvFeature == null) { return; }

            if (!drvFeature.IoCfgEnabled) { return; }

            IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig driveIoConfig = drvFeature.IoCfg;
            if (driveIoConfig == null) { return; }


            // The control mode reported by the drive decides which of the three per-port function
            // parameters (P, S or T) is read. For any value other than 0, 1 or 2, the header's
            // function cell gets an empty string and each port's function cell shows "--".
            UInt16 ctrlMode = theMonitorData.ActiveControlMode;

            string activeCtrlModeStr = "";
            if (ctrlMode == 0)
            {
                activeCtrlModeStr = GetUiText("PortMonitor_Function") + "（P）";
            }
            else if (ctrlMode == 1)
            {
                activeCtrlModeStr = GetUiText("PortMonitor_Function") + "（S）";
            }
            else if (ctrlMode == 2)
            {
                activeCtrlModeStr = GetUiText("PortMonitor_Function") + "（T）";
            }

            // Raw monitored parameter bytes. Each 16-bit parameter sits at byte offset (address -
            // PnAddrBase - 600) * 2, so bytes 0 and 1 hold parameter PnAddrBase + 600.
            Byte[] dResultData = theMonitorData.Data;


            // row starts on the first group's title row (index 0, as LoadMonitorGrid lays it out).
            // In each group the first increment reaches the header row and the second the first
            // port row, and each port loop leaves row on the next group's title row.
            Int32 row = 0;
            Int32 col = 0;
            //------DI 输入-------------------
            if (driveIoConfig.DiEnabled)
            {
                row++;  //DI(行名称)
                col = 2;
                // Overwrites the header's Function caption with the mode-qualified caption. For
                // example, when ctrlMode is 0 it becomes the function caption followed by "（P）".
                grid_Port[row, col].Value = activeCtrlModeStr;


                row++;  // header(行名称)

                IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig cfgDI = driveIoConfig.DiConfig;
                IXRANEX.ProductInfo.Drive.Feature.DriveDIInfo drvDI = null;

                // Worked example: with PnAddrBase 0 and DiStatus1PnAddr 605, the offset is (605 -
                // 0 - 600) * 2 = 10, so bytes 10 and 11 form the status word. An address below
                // PnAddrBase + 600 gives a negative offset, and BitConverter throws
                // ArgumentOutOfRangeException; it also throws when the offset runs past the end of
                // the buffer.
                Int32 pnAddrOffset = (cfgDI.DiStatus1PnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                // Bit i of this word is the state of DI port i. For example, 0x0005 shows DI0 and
                // DI2 as ON and every other DI as OFF.
                UInt16 statusDI = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                UInt16 val = 0;

                pnAddrOffset = (cfgDI.DiPolarityPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 polarityDI = BitConverter.ToUInt16(dResultData, pnAddrOffset);
                // The mask walks the bits in step with i. Because it is 16 bits wide, it becomes 0
                // after 16 shifts, so any port from index 16 on shows OFF.
                UInt16 bitMask = 1;

                Int32 cnt = cfgDI.DiCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    drvDI = cfgDI.GetDiInfo(i);

                    // A port with no info still advances both the bit and the row, which keeps
                    // later ports on the rows LoadMonitorGrid created for them. The skipped row
                    // keeps whatever it showed before.
                    if (drvDI == null) { bitMask <<= 1; row++; continue; }

                    col = 0;
                    // Columns 0 to 4 get the shared active or inactive view. Column 4 spans into
                    // column 5, so the whole row changes colour.
                    if ((statusDI & bitMask) != 0)
                    {
                        //状态
                        grid_Port[row, col].Value = "ON";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Active;
                    }
                    else
                    {
                        grid_Port[row, col].Value = "OFF";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Inactive;
                    }

                    // Function column 2 and note column 4: the parameter address depends on the
                    // control mode, and the decoded value selects both the function name and the
                    // note text.
                    col = 2;
                    if (ctrlMode == 0)
                    {
                        pnAddrOffset = (drvDI.PFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.DI_PFuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_DI_PFuncNote700(val);
                    }
                    else if (ctrlMode == 1)
                    {
                        pnAddrOffset = (drvDI.SFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.DI_SFuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_DI_SFuncNote700(val);
                    }
                    else if (ctrlMode == 2)
                    {
                        pnAddrOffset = (drvDI.TFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.DI_TFuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_DI_TFuncNote700(val);
                    }
                    else
                    {
                        // For an unknown mode only the function cell is reset; the note cell keeps
                        // its previous text.
                        grid_Port[row, col].Value = "--";
                    }


                    // Column 3 is written only when the drive supports DI polarity. Shifting the
                    // polarity word right by i and masking gives 0 or 1; for example, polarity
                    // 0x0002 gives 1 for DI1 and 0 for every other port.
                    if (cfgDI.DiPolarityEnabled)
                    {
                        col = 3;
                        grid_Port[row, col].Value = PortFuncHelperX.PolarityName((UInt16)((polarityDI >> i) & 1));
                    }

                    // The mask and the grid row advance together, so bit i always maps to the i-th
                    // port row of the group.
                    bitMask <<= 1;
                    row++;
                }
            }

            //-----DO -----------------

            if (driveIoConfig.DoEnabled)
            {
                // row enters on the DO title row, so this increment reaches the DO header row,
                // where the mode-qualified function caption is written.
                row++;  //DI(行名称)
                col = 2;
                grid_Port[row, col].Value = activeCtrlModeStr;

                row++;  // header(行名称)


                IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig cfgDO = driveIoConfig.DoConfig;
                IXRANEX.ProductInfo.Drive.Feature.DriveDOInfo drvDO = null;

                // Same offset formula as in the DI block. The DO status and polarity are each one
                // 16-bit word, with bit i for output i.
                Int32 pnAddrOffset = (cfgDO.DoStatusPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 statusDO = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                UInt16 val = 0;

                pnAddrOffset = (cfgDO.DoPolarityPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 polarityDO = BitConverter.ToUInt16(dResultData, pnAddrOffset);
                UInt16 bitMask = 1;

                Int32 cnt = cfgDO.DoCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    drvDO = cfgDO.GetDoInfo(i);

                    // A skipped output still uses up a bit and a row, so the remaining outputs
                    // stay on their own rows.
                    if (drvDO == null) { bitMask <<= 1; row++; continue; }

                    col = 0;
                    // Unlike virtual inputs, the shown state here is the raw status bit; polarity
                    // is only displayed, not applied.
                    if ((statusDO & bitMask) != 0)
                    {
                        //状态
                        grid_Port[row, col].Value = "ON";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Active;
                    }
                    else
                    {
                        grid_Port[row, col].Value = "OFF";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Inactive;
                    }

                    // As for inputs, the control mode picks the P, S or T function parameter. An
                    // unknown mode writes "--" and leaves the note untouched.
                    col = 2;
                    if (ctrlMode == 0)
                    {
                        pnAddrOffset = (drvDO.PFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.DO_PFuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_DO_PFuncNote700(val);
                    }
                    else if (ctrlMode == 1)
                    {
                        pnAddrOffset = (drvDO.SFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.DO_SFuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_DO_SFuncNote700(val);
                    }
                    else if (ctrlMode == 2)
                    {
                        pnAddrOffset = (drvDO.TFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.DO_TFuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_DO_TFuncNote700(val);
                    }
                    else
                    {
                        grid_Port[row, col].Value = "--";
                    }


                    // The output polarity cell is filled only when the drive supports DO polarity,
                    // using the same bit-i extraction as for inputs.
                    if (cfgDO.DoPolarityEnabled)
                    {
                        col = 3;
                        grid_Port[row, col].Value = PortFuncHelperX.PolarityName((UInt16)((polarityDO >> i) & 1));
                    }


                    bitMask <<= 1;
                    row++;
                }
            }

            //-----Pulse Input -------------
            if (driveIoConfig.PlsInputEnabled)
            {
                // The pulse-input block advances no row. This matches LoadMonitorGrid, which
                // creates no pulse-input rows, so the AI rows below stay aligned.
                IXRANEX.ProductInfo.Drive.Feature.PlsInputConfig cfgPlsInput = driveIoConfig.PlsInputCfg;
            }

            //------AI 通道-------------------
            if (driveIoConfig.AiEnabled)
            {
                // The AI header row. Its function cell gets the mode-qualified caption like the
                // other groups.
                row++;  //DI(行名称)
                col = 2;
                grid_Port[row, col].Value = activeCtrlModeStr;


                row++;  // header(行名称)

                IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig cfgAI = driveIoConfig.AiConfig;
                IXRANEX.ProductInfo.Drive.Feature.DriveAIInfo drvAI = null;

                Int32 pnAddrOffset = 0;
                UInt16 val = 0;
                // adVal is signed, so a negative reading in the buffer is shown as a negative
                // number.
                Int16 adVal = 0;

                Int32 cnt = cfgAI.AiCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    drvAI = cfgAI.GetAiInfo(i);

                    // A channel with no info skips its row. AI has no status word, so only the row
                    // advances.
                    if (drvAI == null) { row++; continue; }

                    col = 0;
                    // Column 0 always gets the fixed ">>" marker. AI rows keep the inactive view
                    // set when the grid was built, because no ON/OFF test applies.
                    grid_Port[row, col].Value = ">>";

                    col = 2;
                    if (ctrlMode == 0)
                    {
                        pnAddrOffset = (drvAI.PFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.AI_PFuncName(val);
                    }
                    else if (ctrlMode == 1)
                    {
                        pnAddrOffset = (drvAI.SFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.AI_SFuncName(val);
                    }
                    else if (ctrlMode == 2)
                    {
                        pnAddrOffset = (drvAI.TFuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                        grid_Port[row, col].Value = PortFuncHelperX.AI_TFuncName(val);
                    }
                    else
                    {
                        grid_Port[row, col].Value = "--";
                    }

                    col = 3;
                    // Channel i's reading is the signed 16-bit value at byte i * 2 of
                    // AiVoltageBuffer, a separate buffer from Data. For example, channel 2 reads
                    // bytes 4 and 5. It is shown as the raw integer, with no scaling.
                    adVal = BitConverter.ToInt16(theMonitorData.AiVoltageBuffer, i * 2);
                    grid_Port[row, col].Value = adVal.ToString();

                    row++;
                }
            }

            //------VDI 模拟输入-------------------
            if (driveIoConfig.VdiEnabled)
            {
                row++;  //DI(行名称)
                col = 2;
                grid_Port[row, col].Value = activeCtrlModeStr;


                row++;  // header(行名称)

                IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig cfgVDI = driveIoConfig.VdiConfig;
                IXRANEX.ProductInfo.Drive.Feature.DriveDIInfo drvVDI = null;

                // VDI uses the same status/polarity word layout as DI and is read through the same
                // DI config type.
                Int32 pnAddrOffset = (cfgVDI.DiStatus1PnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 statusVDI = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                UInt16 val = 0;

                pnAddrOffset = (cfgVDI.DiPolarityPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 polarityVDI = BitConverter.ToUInt16(dResultData, pnAddrOffset);
                UInt16 bitMask = 1;

                Int32 cnt = cfgVDI.DiCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    drvVDI = cfgVDI.GetDiInfo(i);

                    if (drvVDI == null) { bitMask <<= 1; row++; continue; }

                    col = 0;
                    // Unlike DI, DO and VDO, the shown state is status XOR polarity. With status
                    // bit 1 and polarity bit 1 the port shows OFF; with status 0 and polarity 1 it
                    // shows ON.
                    if ( ((statusVDI ^ polarityVDI) & bitMask) != 0)
                    {
                        //状态
                        grid_Port[row, col].Value = "ON";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Active;
                    }
                    else
                    {
                        grid_Port[row, col].Value = "OFF";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Inactive;
                    }

                    col = 2;
                    {
                        // Virtual ports keep their function in a bit field inside one word, and
                        // the control mode is not consulted. Example: a word of 0x1234 with
                        // FuncBitMask 0x0FF0 and FuncBitOffset 4 gives 0x0230 >> 4 = 0x23.
                        pnAddrOffset = (drvVDI.FuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);
                        val = (UInt16)((val & drvVDI.FuncBitMask)>>(drvVDI.FuncBitOffset));

                        grid_Port[row, col].Value = PortFuncHelperX.VDI_FuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_VDI_FuncNote700(val);
                    }

                    // The polarity column shows the raw polarity bit, even though that bit has
                    // already inverted the ON/OFF state above.
                    if (cfgVDI.DiPolarityEnabled)
                    {
                        col = 3;
                        grid_Port[row, col].Value = PortFuncHelperX.PolarityName((UInt16)((polarityVDI >> i) & 1));
                    }


                    bitMask <<= 1;
                    row++;
                }
            }

            //-----VDO -----------------
            if (driveIoConfig.VdoEnabled)
            {
                // The VDO group follows the same row layout as DO, and its ON test is the raw
                // status bit, as for DO.
                row++;  //DI(行名称)
                col = 2;
                grid_Port[row, col].Value = activeCtrlModeStr;

                row++;  // header(行名称)


                IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig cfgVDO = driveIoConfig.VdoConfig;
                IXRANEX.ProductInfo.Drive.Feature.DriveDOInfo drvVDO = null;

                Int32 pnAddrOffset = (cfgVDO.DoStatusPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 statusVDO = BitConverter.ToUInt16(dResultData, pnAddrOffset);

                UInt16 val = 0;

                pnAddrOffset = (cfgVDO.DoPolarityPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                UInt16 polarityVDO = BitConverter.ToUInt16(dResultData, pnAddrOffset);
                UInt16 bitMask = 1;

                Int32 cnt = cfgVDO.DoCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    drvVDO = cfgVDO.GetDoInfo(i);

                    if (drvVDO == null) { bitMask <<= 1; row++; continue; }

                    col = 0;
                    if ((statusVDO & bitMask) != 0)
                    {
                        //状态
                        grid_Port[row, col].Value = "ON";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Active;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Active;
                    }
                    else
                    {
                        grid_Port[row, col].Value = "OFF";

                        ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 1]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 2]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 3]).View = cellView_PortState_Inactive;
                        ((ICellVirtual)grid_Port[row, col + 4]).View = cellView_PortState_Inactive;
                    }

                    col = 2;
                    {
                        pnAddrOffset = (drvVDO.FuncPnAddr - theAxisInfo.PnAddrBase - 600) * 2;
                        val = BitConverter.ToUInt16(dResultData, pnAddrOffset);
                        // Same mask-and-shift extraction as for VDI, taking the function field out
                        // of a shared word.
                        val = (UInt16)((val & drvVDO.FuncBitMask) >> (drvVDO.FuncBitOffset));

                        grid_Port[row, col].Value = PortFuncHelperX.VDO_FuncName(val);
                        grid_Port[row, col + 2].Value = DrvPortHelper.Get_VDO_FuncNote700(val);
                    }


                    if (cfgVDO.DoPolarityEnabled)
                    {
                        col = 3;
                        grid_Port[row, col].Value = PortFuncHelperX.PolarityName((UInt16)((polarityVDO >> i) & 1));
                    }


                    bitMask <<= 1;
                    row++;
                }
            }

            // Cells were changed through their Value and View properties. Invalidate requests a
            // single repaint of the grid once every group has been written.
            grid_Port.Invalidate();
        }



        /// <summary>
        /// 建立端口监控界面
        /// </summary>
        private void LoadMonitorGrid(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            // Lays out every row that Monitor_Show later fills. Each enabled group gets a title
            // row spanning all columns, a header row, and one row per port in index order. It
            // reads theAxisInfo directly, so that field must already be set.
            if (grid_Port == null) return;

            // IO 配置信息
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature = drvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null) { return; }

            if (!drvFeature.IoCfgEnabled) { return; }

            IXRANEX.ProductInfo.Drive.Feature.DriveIOConfig driveIoConfig = drvFeature.IoCfg;
            IXRANEX.ProductInfo.Drive.Feature.DriveIOMonitorConfig driveIoMonitorConfig = drvFeature.IoMonitorCfg;


            // Six columns: state, port, function, polarity (or input voltage for AI), and a note
            // cell spanning columns 4 and 5.
            Int32 gridCol = 6;
            // Rows keep this height because every inserted row turns auto-sizing off.
            Int32 gridRowHeight = 28;

            grid_Port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            grid_Port.EnableSort = false;

            grid_Port.ColumnsCount = gridCol;
            grid_Port.DefaultHeight = gridRowHeight;

            // Column widths. Column 5 is reached only by the spanning title and note cells.
            grid_Port.Columns[0].Width = 60;
            grid_Port.Columns[1].Width = 60;
            grid_Port.Columns[2].Width = 150;
            grid_Port.Columns[3].Width = 150;
            grid_Port.Columns[4].Width = 80;
            grid_Port.Columns[5].Width = 500;


            //user view 
            DevAge.Drawing.VisualElements.ColumnHeader headerBg = new DevAge.Drawing.VisualElements.ColumnHeader();
            // The header background is gray at alpha 32, a light translucent tint.
            headerBg.BackColor = Color.FromArgb(32, Color.Gray);

            // A single header view is shared by every title and header cell in all groups.
            SourceGrid.Cells.Views.ColumnHeader headerView = new SourceGrid.Cells.Views.ColumnHeader();
            headerView.Background = headerBg;
            headerView.Font = new Font(Font.FontFamily, 10, FontStyle.Bold);
            headerView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            headerView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;


            // The selection is restyled only when it derives from SelectionBase. The border is
            // read, set to width 0 and assigned back, and the focus colour is made equal to the
            // normal one, so a selected column gets no visible highlight.
            SourceGrid.Selection.SelectionBase selection = grid_Port.Selection as SourceGrid.Selection.SelectionBase;
            if (selection != null)
            {
                DevAge.Drawing.RectangleBorder newBorder = selection.Border;
                newBorder.SetWidth(0);
                selection.Border = newBorder;
                selection.FocusBackColor = selection.BackColor;
            }


            // Shared state views, both left-aligned. The inactive view keeps its default colours;
            // the active view is lime text on black.
            cellView_PortState_Inactive.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            cellView_PortState_Active.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            cellView_PortState_Active.BackColor = Color.Black;
            cellView_PortState_Active.ForeColor = Color.Lime;

            // row starts at -1, so the first increment puts the DI title at row 0, where
            // Monitor_Show expects the first group to begin.
            int row = -1;
            int col = 0;
            string title = "";

            //------------------------------
            if (driveIoConfig.DiEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig cfgDI = driveIoConfig.DiConfig;

                //XINPUT
                row++;
                // Each title, header and port row is inserted at the next index in turn and has
                // auto-sizing turned off.
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                title = GetUiText("PortCfg_DiInput");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                // The title cell spans all six columns, so the group name reads across the grid.
                grid_Port[row, col].ColumnSpan = gridCol;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                //header
                col = 0;
                title = GetUiText("PortMonitor_Status");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 1;
                title = GetUiText("PortCfg_Port");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 2;
                title = GetUiText("PortMonitor_Function");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 3;
                title = GetUiText("PortCfg_Polarity");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 4;
                title = GetUiText("PortCfg_Note");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                // The note header spans columns 4 and 5 to match the note cells below it.
                grid_Port[row, col].ColumnSpan = 2;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                // One row is created for every configured port, including ports whose info
                // Monitor_Show later finds null. Both methods therefore count DiCount rows.
                Int32 cnt = cfgDI.DiCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    row++;
                    grid_Port.Rows.Insert(row);
                    grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //state
                    col = 0;
                    // The state cell starts empty with the inactive view. Monitor_Show later
                    // writes ON or OFF and swaps the view. Tag holds the port index i.
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                    grid_Port[row, col].Tag = i;

                    //port
                    col = 1;
                    // The port label is the group prefix plus the zero-based index: DI0, DI1 and
                    // so on.
                    grid_Port[row, col] = new SourceGrid.Cells.Cell("DI" + i.ToString());

                    //func
                    col = 2;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    col = 3;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    //note
                    col = 4;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    // The note cell spans into column 5, so Monitor_Show writes notes only through
                    // column 4.
                    grid_Port[row, col].ColumnSpan = 2;
                    grid_Port[row, col].Tag = i;
                }
            }

            if (driveIoConfig.DoEnabled)
            {
                // Digital outputs use the same three-part layout as inputs, labelled DO0, DO1 and
                // so on.
                IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig cfgDO = driveIoConfig.DoConfig;


                //xoutput 
                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                title = GetUiText("PortCfg_DoOutput");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                grid_Port[row, col].ColumnSpan = gridCol;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                // This header row also sets its height explicitly, to the same value as
                // DefaultHeight.
                grid_Port.Rows[row].Height = gridRowHeight;
                //header
                col = 0;
                title = GetUiText("PortMonitor_Status");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 1;
                title = GetUiText("PortCfg_Port");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 2;
                title = GetUiText("PortMonitor_Function");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 3;
                title = GetUiText("PortCfg_Polarity");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 4;
                title = GetUiText("PortCfg_Note");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;
                grid_Port[row, col].ColumnSpan = 2;


                Int32 cnt = cfgDO.DoCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    row++;
                    grid_Port.Rows.Insert(row);
                    grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //state
                    col = 0;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                    grid_Port[row, col].Tag = i;

                    //port
                    col = 1;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell("DO" + i.ToString());

                    //func
                    col = 2;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    col = 3;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    //note
                    col = 4;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].ColumnSpan = 2;
                    grid_Port[row, col].Tag = i;
                }
            }

            if (driveIoConfig.AiEnabled)
            {
                // The AI layout matches the other groups, except that column 3 is headed as input
                // voltage and the state cells hold a fixed ">>".
                IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig cfgAI = driveIoConfig.AiConfig;

                //xoutput 
                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                title = GetUiText("PortCfg_AI");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                grid_Port[row, col].ColumnSpan = gridCol;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                //header
                col = 0;
                title = GetUiText("PortMonitor_Status");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 1;
                title = GetUiText("PortCfg_Port");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 2;
                title = GetUiText("PortMonitor_Function");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 3;
                title = GetUiText("PortMonitor_InputVoltage");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 4;
                title = GetUiText("PortCfg_Note");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;
                grid_Port[row, col].ColumnSpan = 2;


                // AiCount rows, matching the AI loop in Monitor_Show, which advances one row per
                // channel.
                Int32 cnt = cfgAI.AiCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    row++;
                    grid_Port.Rows.Insert(row);
                    grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //state
                    col = 0;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell(">>");
                    ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                    grid_Port[row, col].Tag = i;

                    //port
                    col = 1;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell("AI" + i.ToString());

                    //func
                    col = 2;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    col = 3;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    //note
                    col = 4;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].ColumnSpan = 2;
                }
            }

            if (driveIoConfig.VdiEnabled)
            {
                // Virtual input rows mirror the DI rows and are labelled VDI0, VDI1 and so on.
                IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig cfgVDI = driveIoConfig.VdiConfig;

                //XINPUT
                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                title = GetUiText("PortCfg_VDI");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                grid_Port[row, col].ColumnSpan = gridCol;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                //header
                col = 0;
                title = GetUiText("PortMonitor_Status");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 1;
                title = GetUiText("PortCfg_Port");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 2;
                title = GetUiText("PortMonitor_Function");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 3;
                title = GetUiText("PortCfg_Polarity");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 4;
                title = GetUiText("PortCfg_Note");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                grid_Port[row, col].ColumnSpan = 2;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                Int32 cnt = cfgVDI.DiCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    row++;
                    grid_Port.Rows.Insert(row);
                    grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //state
                    col = 0;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                    grid_Port[row, col].Tag = i;

                    //port
                    col = 1;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell("VDI" + i.ToString());

                    //func
                    col = 2;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    col = 3;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    //note
                    col = 4;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].ColumnSpan = 2;
                    grid_Port[row, col].Tag = i;
                }
            }

            if (driveIoConfig.VdoEnabled)
            {
                // Virtual output rows mirror the DO rows and are labelled VDO0, VDO1 and so on.
                IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig cfgVDO = driveIoConfig.VdoConfig;


                //xoutput 
                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                title = GetUiText("PortCfg_VDO");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                grid_Port[row, col].ColumnSpan = gridCol;
                ((ICellVirtual)grid_Port[row, col]).View = headerView;


                row++;
                grid_Port.Rows.Insert(row);
                grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                //header
                col = 0;
                title = GetUiText("PortMonitor_Status");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 1;
                title = GetUiText("PortCfg_Port");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 2;
                title = GetUiText("PortMonitor_Function");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 3;
                title = GetUiText("PortCfg_Polarity");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;

                col = 4;
                title = GetUiText("PortCfg_Note");
                grid_Port[row, col] = new SourceGrid.Cells.Cell(title);
                ((ICellVirtual)grid_Port[row, col]).View = headerView;
                grid_Port[row, col].ColumnSpan = 2;



                Int32 cnt = cfgVDO.DoCount;
                for (Int32 i = 0; i < cnt; i++)
                {
                    row++;
                    grid_Port.Rows.Insert(row);
                    grid_Port.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //state
                    col = 0;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    ((ICellVirtual)grid_Port[row, col]).View = cellView_PortState_Inactive;
                    grid_Port[row, col].Tag = i;

                    //port
                    col = 1;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell("VDO" + i.ToString());

                    //func
                    col = 2;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    col = 3;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].Tag = i;

                    //note
                    col = 4;
                    grid_Port[row, col] = new SourceGrid.Cells.Cell();
                    grid_Port[row, col].ColumnSpan = 2;
                    grid_Port[row, col].Tag = i;
                }
            }
        }



        /// <summary>
        /// Manual start. Monitor_Run ignores the click if monitoring is already running.
        /// </summary>
        void button_StartMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Run();
        }

        /// <summary>
        /// Manual stop. The stop button is enabled only while monitoring runs, through
        /// CommStart_Update and CommEnd_Update.
        /// </summary>
        void button_StopMonitor_Click(object sender, EventArgs e)
        {
            Monitor_Stop();
        }


        private void Monitor_Run()
        {
            // Prevents a second concurrent run, for example a click on the start button after the
            // auto-start on first show.
            if (theMonitorWorker.IsRunning) { return; }

            // The parameters are rebuilt on each start, so the drive info, the device serial and
            // the active communication server are taken as they are at that moment.
            PortMonitorWorkerParameter monitorParam = new PortMonitorWorkerParameter();
            monitorParam.DrvInfo = theDrvInfo;
            monitorParam.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            monitorParam.TheCommServer = DriveCommService.GetActiveCommServer();

            monitorParam.MonitorCycle = 100;
            // The axis is attached to the shared data object, the same instance Monitor_Show
            // reads, so the worker and the display use one buffer.
            theMonitorData.AxisInfoObject = theAxisInfo;
            monitorParam.Data = theMonitorData;

            theMonitorWorker.Run(monitorParam);
        }
        
        private void Monitor_Stop()
        {
            if (theMonitorWorker.IsRunning)
            {
                // Stop is called only on a running worker. The buttons and buffer are reset later,
                // in the WorkEnd update, not here.
                theMonitorWorker.Stop();
            }
        }



        #region 监视任务 显示界面

        private void LoadMonitorWorker()
        {
            // Wires all eight worker events to handlers, each of which posts to the UI thread.
            // This is called only from Initialize, so the handlers are attached once.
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

        private void TheMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a created handle on a form that is not disposed; events arriving
            // before the form has a handle or after disposal are dropped. BeginInvoke queues the
            // update on the UI thread and returns at once, so the caller does not wait for the
            // redraw.
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_WorkStart_Update), e);
        }
        private void Monitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Disables start, enables stop, and restarts the dot animation from zero.
            CommStart_Update();
            theMonitorUpdateCounter = 0;

            string infoStr = GetUiText("Comm_MonitorIsRunning") + "...";
            Status_ShowNormalMessage(infoStr);
        }

        private void TheMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_WorkEnd_Update), e);
        }
        private void Monitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Resets first: CommEnd_Reset zeroes part of the buffer and redraws the grid before
            // the buttons are switched back.
            CommEnd_Reset();
            CommEnd_Update();

            // theErrorMessage holds the last error from a retry, an exception or a failed drive
            // match, or is empty after a success. When it is empty, the message begins with " >>
            // ".
            string infoStr = theErrorMessage + " >> " + GetUiText("Comm_MonitorStopped") + "！";
            Status_ShowWarningMessage(infoStr);
        }


        private void TheMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoStart_Update), e);
        }
        private void Monitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string infoStr = GetUiText("Comm_MatchDriveInfoStart");
            Status_ShowWarningMessage(infoStr);
        }

        private void TheMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_MatchDriveInfoEnd_Update), e);
        }
        private void Monitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 counts as a match failure. Its localised text is shown
            // and kept for the stop message; otherwise the stored error is cleared.
            if (e.TheCommStatus != 10000u)
            {
                string infoStr = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(infoStr);

                theErrorMessage = infoStr;
                return;
            }
            else
            {
                string infoStr = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(infoStr);

                theErrorMessage = "";
                return;
            }
        }

        private void TheMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_TaskStart_Update), e);
        }
        private void Monitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_TaskEnd_Update), e);
        }
        private void Monitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only task 1 finishing with Result 1 refreshes the grid; any other task or result
            // leaves the screen as it is.
            if (e.Task == null) { return; }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    Monitor_Show();

                    string infoStr = GetUiText("Comm_MonitorIsRunning");
                    // The counter cycles 1, 2, 3, 0. For example, at 3 it becomes 4, wraps to 0,
                    // and the text shows no dots; the next refresh shows " ..." again.
                    theMonitorUpdateCounter++;

                    if (theMonitorUpdateCounter >= 4)
                    {
                        theMonitorUpdateCounter = 0;
                    }

                    if (theMonitorUpdateCounter == 1)
                    {
                        infoStr = infoStr + " ...";
                    }
                    else if (theMonitorUpdateCounter == 2)
                    {
                        infoStr = infoStr + " ... ...";
                    }
                    else if (theMonitorUpdateCounter == 3)
                    {
                        infoStr = infoStr + " ... ... ...";
                    }


                    Status_ShowOKMessage(infoStr);

                    // A successful refresh clears any earlier error, so a later stop does not
                    // report a retry that has since recovered.
                    theErrorMessage = "";
                }
            }
        }

        private void TheMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_CommErrorRetry_Update), e);
        }
        private void Monitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows the attempt number out of the total, for example (2/3). A generic error text
            // is stored, so the next stop message reports it.
            string infoStr = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            Status_ShowWarningMessage(infoStr);

            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        private void TheMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Monitor_HasException_Update), e);
        }
        private void Monitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Restores the buttons without clearing any data, and stores the exception text for
            // the stop message. It reads e.ExceptionObject.Message, so the event must carry an
            // exception.
            CommEnd_Update();

            string infoStr = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(infoStr);

            theErrorMessage = infoStr;
        }

        #endregion



        #region 端口控制指令

        private void PortCtrl_Start()
        {
            // Starts the control worker with the same drive info, serial and communication server
            // as the monitor, but without a data object or cycle. It returns at once if that
            // worker is already running.
            if (theCtrlWorker.IsRunning) { return; }

            PortCtrlWorkerParameter monitorParam = new PortCtrlWorkerParameter();
            monitorParam.DrvInfo = theDrvInfo;
            monitorParam.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            monitorParam.TheCommServer = DriveCommService.GetActiveCommServer();

            theCtrlWorker.Run(monitorParam);
        }

        private void PortCtrl_Stop()
        {
            if (theCtrlWorker.IsRunning)
            {
                theCtrlWorker.Stop();
            }
        }


        private void LoadPortCtrlWorker()
        {
            // The control worker has the same eight events as the monitor worker. Of its handlers,
            // only the match, retry and exception updates show anything.
            theCtrlWorker = new PortCtrlWorker();

            theCtrlWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_WorkStart);
            theCtrlWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_WorkEnd);

            theCtrlWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_MatchDriveInfoStart);
            theCtrlWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_MatchDriveInfoEnd);

            theCtrlWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_TaskStart);
            theCtrlWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_TaskEnd);

            theCtrlWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_CommErrorRetry);
            theCtrlWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheCtrlWorker_HasException);
        }

        private void TheCtrlWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_WorkStart_Update), e);
        }
        private void Ctrl_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheCtrlWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_WorkEnd_Update), e);
        }
        private void Ctrl_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }


        private void TheCtrlWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_MatchDriveInfoStart_Update), e);
        }
        private void Ctrl_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // Unlike the monitor's version, this message ends with "...".
            string infoStr = GetUiText("Comm_MatchDriveInfoStart") + "...";
            Status_ShowWarningMessage(infoStr);
        }

        private void TheCtrlWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_MatchDriveInfoEnd_Update), e);
        }
        private void Ctrl_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Writes the same theErrorMessage field as the monitor handlers, so an error from the
            // control worker can appear in the monitor's stop message.
            if (e.TheCommStatus != 10000u)
            {
                string infoStr = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(infoStr);

                theErrorMessage = infoStr;
                return;
            }
            else
            {
                string infoStr = GetUiText("Comm_MatchDriveInfoOK");
                Status_ShowOKMessage(infoStr);

                theErrorMessage = "";
                return;
            }
        }

        private void TheCtrlWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_TaskStart_Update), e);
        }
        private void Ctrl_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheCtrlWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_TaskEnd_Update), e);
        }
        private void Ctrl_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                }
            }
        }

        private void TheCtrlWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_CommErrorRetry_Update), e);
        }
        private void Ctrl_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string infoStr = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            Status_ShowWarningMessage(infoStr);

            theErrorMessage = GetUiText("Comm_ErrorOccur") + "！";
        }

        private void TheCtrlWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!(IsHandleCreated && !IsDisposed)) return;
            this.BeginInvoke(new AsyncMethod(Ctrl_HasException_Update), e);
        }
        private void Ctrl_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // An exception in the control worker also re-enables the monitor's start button and
            // disables its stop button.
            CommEnd_Update();

            string infoStr = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(infoStr);

            theErrorMessage = infoStr;
        }

        #endregion


        #region Communication Related

        /// <summary>
        /// Matches the signature of every *_Update method, so BeginInvoke can pass the worker's
        /// event args through to them.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);


        /// <summary>
        /// 开始监视 更新界面
        /// </summary>
        private void CommStart_Update()
        {
            // While monitoring runs, only the stop button can be used.
            button_StartMonitor.Enabled = false;
            button_StopMonitor.Enabled = true;
        }

        /// <summary>
        /// 结束监视 更新界面
        /// </summary>
        private void CommEnd_Update()
        {
            // Returns the buttons to their idle state. Both WorkEnd and exception updates call
            // this.
            button_StartMonitor.Enabled = true;
            button_StopMonitor.Enabled = false;
        }

        /// <summary>
        /// 结束监视 重置数值
        /// </summary>
        private void CommEnd_Reset()
        {
            if (theMonitorData != null)
            {
                // Zeroes three 16-bit words at byte offsets 248, 250 and 252 of Data. By the
                // offset formula these hold parameters PnAddrBase + 724, 725 and 726. Array.Clear
                // throws if Data is shorter than 254 bytes.
                Int32 startIndex = 248;
                Array.Clear(theMonitorData.Data, startIndex, 2);

                startIndex = 250;
                Array.Clear(theMonitorData.Data, startIndex, 2);

                startIndex = 252;
                Array.Clear(theMonitorData.Data, startIndex, 2);
            }

            // Redraws so the cleared words appear. Monitor_Show returns early if Attach never ran.
            Monitor_Show();
        }

        #endregion

        #region Update Progress Bar

        /// <summary>  
        /// 成功提示信息显示
        /// </summary>  
        public void Status_ShowOKMessage(string message)
        {
            // The four status helpers differ only in their background and text colours, and all of
            // them write to the same progress pane.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        /// <summary>  
        /// 错误提示显示
        /// </summary>  
        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }

        /// <summary>  
        /// 警示信息提示显示
        /// </summary>  
        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /// <summary>  
        /// 一般信息显示
        /// </summary>  
        public void Status_ShowNormalMessage(string message)
        {
            // Used for neutral progress, such as the text shown when monitoring starts.
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }


        #endregion

        #region Language

        /// <summary>
        /// 获取字符文本
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        private string GetUiText(string stringName)
        {
            // Looks the key up in the common string table.
            return Language.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// 获取查询文本
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        private string GetParamString(string stringName)
        {
            // Looks the key up in the parameter string table.
            return Language.LanguageManager.GetParamString(stringName);
        }

        /// <summary>
        /// 获取状态文本
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        private string GetCommStatusString(UInt32 commStatus)
        {
            // A two-step lookup: the status code maps to a text key, which is then localised from
            // the common table.
            string key = Utility.CommStatusText.Get(commStatus);
            return Language.LanguageManager.GetCommonString(key);
        }

        #endregion
    }
}
