/*
 * Shows and edits a drive's digital input, digital output and analog input port settings in a
 * SourceGrid table, and keeps every value as raw parameter bytes in a PortConfigData object shared
 * with the project. Attach builds the rows from the drive's I/O layout, runs a duplicate-code scan
 * over the DI and DO function lists to set per-port error flags, and then draws values and check
 * icons from the data and those flags. Combo and text edits write 16-bit values back into the same
 * data object, then refresh the icons or redraw the grid. Reads from and writes to the drive run
 * on two background workers whose events are queued to the UI thread, and all buttons stay
 * disabled until a transfer ends. Export saves the data through PortConfigFile; import loads a
 * file into a separate object and merges it only when the comparison dialog raises its
 * confirmation event.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ServoLib;
using ServoLib.Data;
using ServoLib.FileX;
using ServoLib.Project;
using ServoLib.DrvPort;
using ServoLib.Language;
using ServoLib.UI.Grid;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using DeviceComm;
using DeviceComm.Drive;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Cells;
using SourceGrid.Selection;
using SourceGrid;
using Cell = SourceGrid.Cells.Cell;
using ColumnHeader = SourceGrid.Cells.Views.ColumnHeader;
using ComboBox = SourceGrid.Cells.Editors.ComboBox;
using TextBox = SourceGrid.Cells.Editors.TextBox;
using AutoSizeMode = SourceGrid.AutoSizeMode;

namespace ServoLib.UI
{
    /// <summary>
    /// DI/DO/AI端口功能设置窗口
    /// </summary>
    public class PortConfigForm : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PortConfigForm()
        {
            // Creates the grid, the six buttons and the status bar. Initialize, on the next line,
            // sets button captions at once, so this call has to come first.
            InitializeComponent();

            // Sets up only captions, workers and form events. The grid stays empty until Attach
            // supplies a project, because the number of rows and the column spans depend on the
            // drive's I/O layout.
            Initialize();

        }

        #region 公共变量

        /// <summary>
        /// Drive description taken from the project in Attach. It is null until then, and the
        /// check, draw and icon methods return early while it is null.
        /// </summary>
        IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;

        /// <summary>
        /// Filled in Attach from the project's communication settings. Read_Start and Write_Start
        /// read the serial number from theDrvProj again each time they build a worker parameter.
        /// </summary>
        uint theDbusSn = 0;

        /// <summary>
        /// 是否启用自动运行读取功能
        /// </summary>
        private bool EnableAutoStartMonitor = true;

        #region 错误检查标志

        /// <summary>
        /// Debug: DI功能设置错误标志（数组长度：64）
        /// </summary>
        private bool[] DI_Func_ErrorFlagItems = new bool[64];

        /// <summary>
        /// Debug: DO功能设置错误标志（数组长度：64）
        /// </summary>
        private bool[] DO_Func_ErrorFlagItems = new bool[64];

        /// <summary>
        /// Debug: 虚拟DI信号错误标志（数组长度：64）
        /// </summary>
        private bool[] VDI_Func_ErrorFlagItems = new bool[64];

        /// <summary>
        /// Debug: 虚拟DO信号错误标志（数组长度：64）
        /// </summary>
        private bool[] VDO_Func_ErrorFlagItems = new bool[64];

        #endregion

        #region 端口设置数据和工作流对象

        /// <summary>
        /// 驱动器工程:从初始化设置得到
        /// </summary>
        private DriveProject theDrvProj;

        /// <summary>
        /// 端口数据：所有参数地址值共用
        /// </summary>
        private PortConfigData thePortsData;

        /// <summary>
        /// 读取工作对象
        /// </summary>
        private PortConfigReadWorker theReadWorker = null;

        /// <summary>
        /// 写入工作对象
        /// </summary>
        private PortConfigWriteWorker theWriteWorker = null;

        #endregion

        #endregion

        /// <summary>
        /// 框架/绑定
        /// </summary>
        /// <param name="proj"></param>
        public void Attach(DriveProject proj)
        {
            // Attach must be called before the form is first shown, because showing starts a read
            // that uses the project. The grid rows are built first, then the flags are computed,
            // then values are drawn, since drawing indexes cells the build created and uses the
            // flags for its icons.
            theDrvProj = proj;
            // Later methods read the drive layout through this cached field, so the grid keeps
            // following the drive description given here.
            theDrvInfo = proj.DrvInfo;

            // Edits in this form go into the object returned by DataMgr.DIoData, and that same
            // object is handed to the read and write workers.
            thePortsData = proj.DataMgr.DIoData;

            // Copied once at attach time. The workers get the serial number from the project when
            // each transfer starts, so they see a later change while this field keeps the old
            // value.
            theDbusSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // Rows are inserted from index 0 without first clearing the grid, so the grid has to
            // be empty when this runs. The builder dereferences its argument at once, so
            // proj.DrvInfo must not be null.
            IO_LoadPortConfigGrid(this.theDrvInfo);

            IO_CheckPortConfig();
            IO_ShowPortConfig();
        }

        /// <summary>
        /// Runs from the constructor after InitializeComponent, so the buttons exist for LoadUiText
        /// and both workers exist before any Read_Start.
        /// </summary>
        private void Initialize()
        {
            // Runs before the form can be shown, so the user sees only the localized captions and
            // not the designer texts.
            LoadUiText();

            // Read_Start and Write_Start use these workers without a null test. Both workers must
            // therefore exist before the first VisibleChanged event, which is why they are created
            // here in the constructor path.
            InitializeReadWorker();
            InitializeWriteWorker();

            // This handler starts the first read from the drive when the form becomes visible.
            this.VisibleChanged += new EventHandler(PortConfigForm_VisibleChanged);
            // Closing the form stops any transfer still running, through the two stop methods.
            this.FormClosing += new FormClosingEventHandler(PortConfigForm_FormClosing);
        }

        /// <summary>
        /// 加载界面文本
        /// </summary>
        private void LoadUiText()
        {
            // Replaces the designer's fixed button captions with localized texts.
            this.button_Read.Text = GetUiText("PortCfg_Read");
            this.button_Write.Text = GetUiText("PortCfg_Write");
            this.button_Export.Text = GetUiText("PortCfg_Export");
            this.button_Import.Text = GetUiText("PortCfg_Import");
            
            // Each caption goes through GetUiText, which asks LanguageManager for the common
            // string that has the given key.
            this.button_SyncToParamEditor.Text = GetUiText("PortCfg_SyncToParamEditor");

            this.button_IoMonitor.Text = GetUiText("PortCfg_ActivatePortMonitor");
        }

        /// <summary>
        /// 窗口可见性改变时
        /// </summary>
        private void PortConfigForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form is hidden, so the Visible test keeps a hide
            // from starting a read.
            if (this.Visible && EnableAutoStartMonitor)
            {
                // The automatic read happens on first show only. The flag is cleared so that later
                // hide and show cycles do not read again.
                Read_Start();

                this.EnableAutoStartMonitor = false;
            }
        }

        /// <summary>
        /// 窗口关闭时
        /// </summary>
        private void PortConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops both workers so neither keeps raising events into a closing form.
            Read_Stop();
            // Both stop methods test IsRunning first, so calling them with idle workers does
            // nothing.
            Write_Stop();
        }

        /// <summary>
        /// 进行端口设置数据的语法检查并处理标志位显示
        /// </summary>
        private void CheckPortConfig_Show()
        {
            // Re-runs the duplicate check and updates only the column-0 icons, leaving cell values
            // alone. It is used after a single combo edit. The row walk must advance exactly as
            // IO_LoadPortConfigGrid inserts rows: a title row and a header row before each enabled
            // section, then one row per port.
            if (this.theDrvInfo == null)
                return;

            // Each guard leaves every icon as it is when part of the drive layout is unknown.
            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature == null)
                return;

            var ioCfg = drvFeature.IoCfg;
            if (ioCfg == null)
                return;

            // Only the flag arrays are needed here. The returned bool is dropped because this
            // method only redraws icons and blocks nothing.
            IO_CheckPortConfig();

            // Starts at -1 so the first increment lands on row 0. With 8 DI ports and DO enabled,
            // the DO title is row 10, its header row 11 and DO0 row 12.
            int iRow = -1;

            if (ioCfg.DiEnabled)
            {
                iRow++;     // Goto: DI Input title
                iRow++;     // Goto: DI List title row

                var diConfig = ioCfg.DiConfig;
                // The count comes from the same layout object the grid builder used, so the loop
                // visits exactly the DI rows that were inserted.
                int diCount = diConfig.DiCount;

                for (int i = 0; i < diCount; ++i)
                {
                    iRow++;

                    // Flag index i belongs to port DIi, because the check methods index their
                    // flags by the same port position.
                    if (this.DI_Func_ErrorFlagItems[i])
                    {
                        this.grid_IO[iRow, 0].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        this.grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                    }
                }
            }

            // The DO title row comes right after the last DI port row, or at row 0 when DI is
            // disabled.
            if (ioCfg.DoEnabled)
            {
                iRow++;     // Goto: DO Input title
                iRow++;     // Goto: DO List title row

                var doConfig = ioCfg.DoConfig;
                // DO flags are looked up by DO port index in their own 64-entry array, separate
                // from the DI flags.
                int doCount = doConfig.DoCount;
                for (int i = 0; i < doCount; i++)
                {
                    iRow++;     // Goto: row i

                    if (this.DO_Func_ErrorFlagItems[i])
                    {
                        this.grid_IO[iRow, 0].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        this.grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                    }
                }
            }

            // AI rows are walked here only so their fixed icon is set. They come last, so no later
            // row depends on this count.
            if (ioCfg.AiEnabled)
            {
                iRow++;     // Goto: AI title
                iRow++;     // Goto: AI list title row

                var aiConfig = ioCfg.AiConfig;
                int aiCount = aiConfig.AiCount;
                for (int i = 0; i < aiCount; i++)
                {
                    iRow++;     // Goto: row i

                    // AI ports have no duplicate check, so they always show the OK icon.
                    this.grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                }
            }

            // Asks for a repaint so the changed images appear.
            this.grid_IO.Invalidate();
        }

        #region 数据语法检查处理

        /// <summary>
        /// 数据语法检查并处理标志位显示
        /// </summary>
        private bool IO_CheckPortConfig()
        {
            // Returns true only when drive info is present and no DI or DO list holds a duplicate
            // nonzero code. Write and export are refused on false. AI ports are never checked.
            if (this.theDrvInfo == null)
                return false;

            // The result is false, not true, when the layout is unknown, so Write and Export treat
            // a missing layout the same as a clash.
            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature == null)
                return false;

            var ioCfg = drvFeature.IoCfg;
            if (ioCfg == null)
                return false;

            // Every scan runs even after one has failed, so that every clashing port gets flagged
            // and not only those in the first failing list.
            bool isCorrect = true;

            // A disabled DI section skips both the reset and the scans, so its flags keep their
            // earlier values.
            if(ioCfg.DiEnabled)
            {
                // Reset
                Array.Clear(this.DI_Func_ErrorFlagItems, 0, this.DI_Func_ErrorFlagItems.Length);

                // The flags were cleared just above and are then shared by the P, S and T scans. A
                // port is therefore flagged if it clashes in any of its three lists. Clearing
                // between scans would hide the earlier clashes.
                if (this.DI_PFunc_CheckSetup(this.DI_Func_ErrorFlagItems))
                {
                    // Any failing list makes the overall result false. The flag array records
                    // which ports failed.
                    isCorrect = false;
                }

                if (this.DI_SFunc_CheckSetup(this.DI_Func_ErrorFlagItems))
                {
                    isCorrect = false;
                }

                if (this.DI_TFunc_CheckSetup(this.DI_Func_ErrorFlagItems))
                {
                    isCorrect = false;
                }
            }

            // DO flags are cleared only when DO is enabled. When DO is disabled the old flags
            // stay, but no DO rows exist to show them.
            if (ioCfg.DoEnabled)
            {
                // Reset
                Array.Clear(this.DO_Func_ErrorFlagItems, 0, this.DO_Func_ErrorFlagItems.Length);

                // The three DO scans share DO_Func_ErrorFlagItems in the same way as the three DI
                // scans share the DI array.
                if (this.DO_PFunc_CheckSetup(this.DO_Func_ErrorFlagItems))
                {
                    isCorrect = false;
                }

                if (this.DO_SFunc_CheckSetup(this.DO_Func_ErrorFlagItems))
                {
                    isCorrect = false;
                }

                if (this.DO_TFunc_CheckSetup(this.DO_Func_ErrorFlagItems))
                {
                    isCorrect = false;
                }
            }

            // True here means every enabled DI and DO list passed all three scans.
            return isCorrect;
        }

        /// <summary>
        /// 内部方法：检查DI端子的P功能设置的语法
        /// </summary>
        private bool DI_PFunc_CheckSetup(bool[] errorFlagItems)
        {
            // Returns true when two DI ports share the same nonzero P code, and also when port
            // data or drive info is missing, so a form without data counts as misconfigured. This
            // method only sets flags and never clears them, so the caller must clear the array
            // first. P codes are compared only with P codes; the same number in the P list of one
            // port and the S list of another is not a duplicate.
            if (this.thePortsData == null || this.theDrvInfo == null)
                return true;

            // When the DI section is disabled, the method reports no clash, because there are no
            // ports to compare.
            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature.IoCfg.DiEnabled == false)
                return false;

            var diCfg = this.theDrvInfo.DrvFeature.IoCfg.DiConfig;

            int diCount = diCfg.DiCount;
            // The array is sized by DiCount, and the same index is used in errorFlagItems, which
            // holds 64 entries, so DiCount must stay at 64 or below.
            UInt32[] paramAddrItems = new UInt32[diCount];
            // GetPFuncPnItems fills the array with one P parameter address per DI port, in port
            // order, so entry i belongs to DIi and matches flag index i.
            diCfg.GetPFuncPnItems(paramAddrItems);

            // Set by the first matching pair and never reset. The loops therefore run to the end
            // and flag every clashing pair, not only the first.
            bool result = false;

            byte[] funcCodeBuffIndex = null;
            int funcCodeIndex = 0;

            byte[] funcCodeBuffScan = null;
            int funcCodeScan = 0;

            // Each pair of ports is compared once, since j starts after i, and both ports of a
            // matching pair are flagged. With P codes 3, 0, 3, 5 on DI0 to DI3, DI0 and DI2 are
            // flagged and the method returns true.
            for (int indexI = 0; indexI < diCount; indexI++)
            {
                // BitConverter.ToUInt16 reads the first two bytes in machine byte order. It throws
                // if GetPortFuncCode returns null or fewer than two bytes for a listed address.
                funcCodeBuffIndex = this.thePortsData.GetPortFuncCode(paramAddrItems[indexI]);

                // Only the first two bytes count, so a buffer longer than two bytes is compared on
                // its low 16-bit value alone.
                funcCodeIndex = BitConverter.ToUInt16(funcCodeBuffIndex, 0);

                // Code 0 is never compared, so any number of ports may hold 0 without being
                // flagged.
                if (funcCodeIndex == 0)
                    continue;

                // Each port is compared only with the ports after it, which gives n*(n-1)/2
                // comparisons: 8 ports need 28. The later port's value is read again for every
                // pair.
                for (int indexJ = indexI + 1; indexJ < diCount; indexJ++)
                {
                    funcCodeBuffScan = this.thePortsData.GetPortFuncCode(paramAddrItems[indexJ]);

                    funcCodeScan = BitConverter.ToUInt16(funcCodeBuffScan, 0);

                    // Only nonzero codes reach this point, because the outer value was tested
                    // against 0 above.
                    if (funcCodeIndex == funcCodeScan)
                    {
                        errorFlagItems[indexI] = true;
                        errorFlagItems[indexJ] = true;

                        result = true;
                    }
                }
            }

            // The flags passed in now hold every DI port that clashed in its P list, together with
            // any flags already set by the caller.
            return result;
        }

        /// <summary>
        /// 内部方法：检查DI端子的S功能设置的语法
        /// </summary>
        private bool DI_SFunc_CheckSetup(bool[] errorFlagItems)
        {
            // Same scan as DI_PFunc_CheckSetup, run over the S addresses. The shared flag array
            // lets an S clash mark a port that a P clash has already marked, and nothing is
            // cleared.
            if (this.thePortsData == null || this.theDrvInfo == null)
                return true;

            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature.IoCfg.DiEnabled == false)
                return false;

            var diCfg = this.theDrvInfo.DrvFeature.IoCfg.DiConfig;

            int diCount = diCfg.DiCount;
            UInt32[] paramAddrItems = new UInt32[diCount];
            // Entry i of the array is the S address of DIi.
            diCfg.GetSFuncPnItems(paramAddrItems);

            bool result = false;

            byte[] funcCodeBuffIndex = null;
            int funcCodeIndex = 0;

            byte[] funcCodeBuffScan = null;
            int funcCodeScan = 0;

            for (int indexI = 0; indexI < diCount; indexI++)
            {
                funcCodeBuffIndex = this.thePortsData.GetPortFuncCode(paramAddrItems[indexI]);

                funcCodeIndex = BitConverter.ToUInt16(funcCodeBuffIndex, 0);

                // Zero is skipped here too, so ports with no S function never clash with each
                // other.
                if (funcCodeIndex == 0)
                    continue;

                for (int indexJ = indexI + 1; indexJ < diCount; indexJ++)
                {
                    funcCodeBuffScan = this.thePortsData.GetPortFuncCode(paramAddrItems[indexJ]);

                    funcCodeScan = BitConverter.ToUInt16(funcCodeBuffScan, 0);

                    if (funcCodeIndex == funcCodeScan)
                    {
                        errorFlagItems[indexI] = true;
                        errorFlagItems[indexJ] = true;

                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 内部方法：检查DI端子的T功能设置的语法
        /// </summary>
        private bool DI_TFunc_CheckSetup(bool[] errorFlagItems)
        {
            // Same scan again, over the T addresses from GetTFuncPnItems. It is the last of the DI
            // scans, so once it returns the DI flags hold every port that clashes in any of its
            // three lists.
            if (this.thePortsData == null || this.theDrvInfo == null)
                return true;

            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature.IoCfg.DiEnabled == false)
                return false;

            var diCfg = this.theDrvInfo.DrvFeature.IoCfg.DiConfig;

            int diCount = diCfg.DiCount;
            UInt32[] paramAddrItems = new UInt32[diCount];
            // Entry i of the array is the T address of DIi.
            diCfg.GetTFuncPnItems(paramAddrItems);

            bool result = false;

            byte[] funcCodeBuffIndex = null;
            int funcCodeIndex = 0;

            byte[] funcCodeBuffScan = null;
            int funcCodeScan = 0;

            for (int indexI = 0; indexI < diCount; indexI++)
            {
                funcCodeBuffIndex = this.thePortsData.GetPortFuncCode(paramAddrItems[indexI]);

                funcCodeIndex = BitConverter.ToUInt16(funcCodeBuffIndex, 0);

                // Code 0 is skipped in the T list as well.
                if (funcCodeIndex == 0)
                    continue;

                for (int indexJ = indexI + 1; indexJ < diCount; indexJ++)
                {
                    funcCodeBuffScan = this.thePortsData.GetPortFuncCode(paramAddrItems[indexJ]);

                    funcCodeScan = BitConverter.ToUInt16(funcCodeBuffScan, 0);

                    if (funcCodeIndex == funcCodeScan)
                    {
                        errorFlagItems[indexI] = true;
                        errorFlagItems[indexJ] = true;

                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 内部方法：检查DO端子的P功能设置的语法
        /// </summary>
        private bool DO_PFunc_CheckSetup(bool[] errorFlagItems)
        {
            // Same pairwise scan as the DI methods, over DoCount ports, the DO P addresses and the
            // DO flag array that IO_CheckPortConfig passes in.
            if (this.thePortsData == null || this.theDrvInfo == null)
                return true;

            var drvFeature = this.theDrvInfo.DrvFeature;
            // When the DO section is disabled, the method reports no clash.
            if (drvFeature.IoCfg.DoEnabled == false)
                return false;

            var doCfg = this.theDrvInfo.DrvFeature.IoCfg.DoConfig;

            int doCount = doCfg.DoCount;
            UInt32[] paramAddrItems = new UInt32[doCount];
            // Entry i of the array is the P address of DOi. Because the array is sized by DoCount
            // and indexes the 64-entry flag array, DoCount must stay at 64 or below.
            doCfg.GetPFuncPnItems(paramAddrItems);

            bool result = false;

            byte[] funcCodeBuffIndex = null;
            int funcCodeIndex = 0;

            byte[] funcCodeBuffScan = null;
            int funcCodeScan = 0;

            for (int indexI = 0; indexI < doCount; indexI++)
            {
                funcCodeBuffIndex = this.thePortsData.GetPortFuncCode(paramAddrItems[indexI]);

                funcCodeIndex = BitConverter.ToUInt16(funcCodeBuffIndex, 0);

                // Ports with P code 0 are never flagged.
                if (funcCodeIndex == 0)
                    continue;

                for (int indexJ = indexI + 1; indexJ < doCount; indexJ++)
                {
                    funcCodeBuffScan = this.thePortsData.GetPortFuncCode(paramAddrItems[indexJ]);

                    funcCodeScan = BitConverter.ToUInt16(funcCodeBuffScan, 0);

                    if (funcCodeIndex == funcCodeScan)
                    {
                        errorFlagItems[indexI] = true;
                        errorFlagItems[indexJ] = true;

                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 内部方法：检查DO端子的S功能设置的语法
        /// </summary>
        private bool DO_SFunc_CheckSetup(bool[] errorFlagItems)
        {
            // Same scan over the DO S addresses. DO codes are never compared with DI codes, so a
            // DI port and a DO port with equal numbers both pass.
            if (this.thePortsData == null || this.theDrvInfo == null)
                return true;

            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature.IoCfg.DoEnabled == false)
                return false;

            var doCfg = this.theDrvInfo.DrvFeature.IoCfg.DoConfig;

            int doCount = doCfg.DoCount;
            UInt32[] paramAddrItems = new UInt32[doCount];
            // Entry i of the array is the S address of DOi.
            doCfg.GetSFuncPnItems(paramAddrItems);

            bool result = false;

            byte[] funcCodeBuffIndex = null;
            int funcCodeIndex = 0;

            byte[] funcCodeBuffScan = null;
            int funcCodeScan = 0;

            for (int indexI = 0; indexI < doCount; indexI++)
            {
                funcCodeBuffIndex = this.thePortsData.GetPortFuncCode(paramAddrItems[indexI]);

                funcCodeIndex = BitConverter.ToUInt16(funcCodeBuffIndex, 0);

                if (funcCodeIndex == 0)
                    continue;

                for (int indexJ = indexI + 1; indexJ < doCount; indexJ++)
                {
                    funcCodeBuffScan = this.thePortsData.GetPortFuncCode(paramAddrItems[indexJ]);

                    funcCodeScan = BitConverter.ToUInt16(funcCodeBuffScan, 0);

                    if (funcCodeIndex == funcCodeScan)
                    {
                        errorFlagItems[indexI] = true;
                        errorFlagItems[indexJ] = true;

                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 内部方法：检查DO端子的T功能设置的语法
        /// </summary>
        private bool DO_TFunc_CheckSetup(bool[] errorFlagItems)
        {
            // Last of the three DO scans, run over the T addresses. Like the other scans it only
            // adds flags.
            if (this.thePortsData == null || this.theDrvInfo == null)
                return true;

            var drvFeature = this.theDrvInfo.DrvFeature;
            if (drvFeature.IoCfg.DoEnabled == false)
                return false;

            var doCfg = this.theDrvInfo.DrvFeature.IoCfg.DoConfig;

            int doCount = doCfg.DoCount;
            UInt32[] paramAddrItems = new UInt32[doCount];
            // Entry i of the array is the T address of DOi.
            doCfg.GetTFuncPnItems(paramAddrItems);

            bool result = false;

            byte[] funcCodeBuffIndex = null;
            int funcCodeIndex = 0;

            byte[] funcCodeBuffScan = null;
            int funcCodeScan = 0;

            for (int indexI = 0; indexI < doCount; indexI++)
            {
                funcCodeBuffIndex = this.thePortsData.GetPortFuncCode(paramAddrItems[indexI]);

                funcCodeIndex = BitConverter.ToUInt16(funcCodeBuffIndex, 0);

                if (funcCodeIndex == 0)
                    continue;

                for (int indexJ = indexI + 1; indexJ < doCount; indexJ++)
                {
                    funcCodeBuffScan = this.thePortsData.GetPortFuncCode(paramAddrItems[indexJ]);

                    funcCodeScan = BitConverter.ToUInt16(funcCodeBuffScan, 0);

                    if (funcCodeIndex == funcCodeScan)
                    {
                        errorFlagItems[indexI] = true;
                        errorFlagItems[indexJ] = true;

                        result = true;
                    }
                }
            }

            return result;
        }

        #endregion

        #region 界面处理

        #region 外部显示更新

        /// <summary>
        /// 显示端口配置数据：在某个数据值改变后，刷新表格的相应PN项值
        /// </summary>
        private void IO_ShowPortConfig()
        {
            // Writes every stored value into the grid. Assigning Value does not raise the combo's
            // SelectionChangeCommitted event, which WinForms fires only for user choices, so
            // redrawing never writes back into the port data. Run IO_CheckPortConfig first so the
            // icons drawn here reflect current flags.
            if (this.theDrvInfo == null || this.thePortsData == null)
                return;

            // Unlike the check methods, drawing also stops when IoCfgEnabled is false. This
            // matches the grid builder, which inserts no rows in that case.
            if (this.theDrvInfo.DrvFeature.IoCfgEnabled == false)
                return;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            if (ioCfg == null)
                return;

            // A null grid ends the method before any cell is indexed.
            if(this.grid_IO == null)
                return;

            // This follows the same row walk as IO_LoadPortConfigGrid. Any change to the order or
            // to the number of title rows in one place needs the same change there and in
            // CheckPortConfig_Show.
            int row = -1;   // 行号：从-1开始
            // col is set again before every write, so no value carries over from one cell to the
            // next.
            int col = 0;    // 列号
            ushort funcCode = 0;
            // Holds whichever parameter's bytes were fetched last. Each read that uses it first
            // tests it for null.
            byte[] paramBuff = null;

            if (ioCfg.DiEnabled)
            {
                var diConfig = ioCfg.DiConfig;

                var diInfo = (DriveDIInfo)null; // 默认值：null

                UInt32 plcXPnAddr = 0;

                // Holds the whole DI polarity word. It is read once, before the loop, because
                // every port takes its own bit from it.
                ushort plcXPnData = 0;

                // The DI polarity word holds one bit per port, with bit i for DIi.
                paramBuff = this.thePortsData.GetPortFuncCode(diConfig.DiPolarityPnAddr);  // 取得参数字节数组
                // When the polarity address holds no bytes, the word stays 0 and every DI shows
                // polarity value 0.
                if (paramBuff != null)
                {
                    plcXPnData = BitConverter.ToUInt16(paramBuff, 0);
                }

                row++;      // Goto: DI Input title row

                row++;      // Goto: DI List title row

                // Same count as the grid builder used, so each loop turn lands on one of the DI
                // port rows built there.
                int diCount = diConfig.DiCount;

                for (int i = 0; i < diCount; ++i)
                {
                    row++;  // Goto: row i

                    diInfo = diConfig.GetDiInfo(i);

                    // A null info still uses up its row number, so later ports and sections stay
                    // on their own rows. Only this row's cells keep their old contents.
                    if (diInfo != null)
                    {
                        col = 0;
                        if (this.DI_Func_ErrorFlagItems[i])
                        {
                            this.grid_IO[row, col].Image = Resource.CheckError_16x16;
                        }
                        else
                        {
                            this.grid_IO[row, col].Image = Resource.CheckOK_16x16;
                        }

                        // Each code defaults to 0 when its address has no stored bytes, so the
                        // combo shows whatever item code 0 maps to.
                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(diInfo.PFuncPnAddr);
                        if (paramBuff != null)
                        {
                            // Only the first two bytes are read, in machine byte order, matching
                            // how the edit handlers write two-byte values.
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        col = 2;
                        // Column numbers follow the layout built in IO_LoadPortConfigGrid: 2, 3
                        // and 4 are P, S and T, 5 is the PLC_X switch, and 7 is polarity (5 without PLC_X).
                        this.grid_IO[row, col].Value = DrvPort300.Get_DI_PFuncItem(funcCode);

                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(diInfo.SFuncPnAddr);  // 取得参数字节数组
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        col = 3;
                        // Get_DI_SFuncItem maps the code to the text used as an item in the S
                        // combo, so the cell shows a valid list entry. The P and T lookups do the
                        // same for their own lists.
                        this.grid_IO[row, col].Value = DrvPort300.Get_DI_SFuncItem(funcCode);

                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(diInfo.TFuncPnAddr);  // 取得参数字节数组
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        col = 4;
                        this.grid_IO[row, col].Value = DrvPort300.Get_DI_TFuncItem(funcCode);

                        // Column 5 is written even when PLC_X is not supported. In that layout
                        // column 5 holds the polarity cell or the blank cell, and the writes below
                        // replace this value.
                        col = 5;
                        // The PLC_X address comes from the DI config by port index, not from the
                        // port info object.
                        plcXPnAddr = diConfig.GetPlcXPnAddr(i);
                        paramBuff = this.thePortsData.GetPortFuncCode(plcXPnAddr);  // 取得参数字节数组
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        // EnablePlcXYName turns the stored switch code into the text that the
                        // PLC_X combo shows.
                        this.grid_IO[row, col].Value = PortFuncHelper.EnablePlcXYName(funcCode);

                        if (diConfig.DiPolarityEnabled)
                        {
                            // Takes bit i of the polarity word. With word 0x0005, DI0 and DI2 read
                            // 1 and DI1 reads 0. The word has 16 bits, so ports 16 and above
                            // always read 0.
                            funcCode = (ushort)((plcXPnData >> i) & 0x0001);

                            // In the PLC_X layout polarity sits at column 7. Without PLC_X it
                            // takes the two-column cell that starts at column 5.
                            col = diConfig.PlcXEnabled ? 7 : 5;
                            this.grid_IO[row, col].Value = PortFuncHelper.PolarityName(funcCode);

                            col = diConfig.PlcXEnabled ? 8 : 7;
                            // Clears the blank cell that follows the polarity cell: column 8 when
                            // PLC_X is supported, or the span from column 7 without it.
                            this.grid_IO[row, col].Value = "";
                        }
                        else
                        {
                            // Without polarity, the blank cell starts at column 7 after the PLC_X
                            // pair, or at column 5 when neither PLC_X nor polarity is supported.
                            col = diConfig.PlcXEnabled ? 7 : 5;
                            this.grid_IO[row, col].Value = "";
                        }
                    }
                }
            }

            if (ioCfg.DoEnabled)
            {
                // The DO section reads the same kinds of value as the DI section, from the DO
                // layout and the DO addresses.
                var doConfig = ioCfg.DoConfig;

                var doInfo = (DriveDOInfo)null; // 默认值：null
                UInt32 plcYPnAddr = 0;

                ushort polarityPnData = 0;

                // Unlike DI, the DO polarity word is read only when polarity is enabled; otherwise
                // it stays 0.
                if (doConfig.DoPolarityEnabled)
                {
                    paramBuff = this.thePortsData.GetPortFuncCode(doConfig.DoPolarityPnAddr);  // 取得参数字节数组
                    if (paramBuff != null)
                    {
                        polarityPnData = BitConverter.ToUInt16(paramBuff, 0);
                    }
                }

                // DO rows continue where the DI section ended, or start at row 0 when DI is
                // disabled.
                row++;      // 进到DO标题行

                row++;      // 进到DO列表标题行

                // 进到DO节点行
                int doCount = doConfig.DoCount;

                for (int i = 0; i < doCount; i++)
                {
                    row++;  // 进入DO节点行i listIndex

                    // The DO config returns the addresses of DOi.
                    doInfo = doConfig.GetDoInfo(i);

                    // As for DI, a null info leaves this row as it is but still uses up its row
                    // number.
                    if (doInfo != null)
                    {
                        col = 0;
                        if (this.DO_Func_ErrorFlagItems[i])
                        {
                            this.grid_IO[row, col].Image = Resource.CheckError_16x16;
                        }
                        else
                        {
                            this.grid_IO[row, col].Image = Resource.CheckOK_16x16;
                        }

                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(doInfo.PFuncPnAddr);  // 取得PFunc参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        col = 2;
                        // Get_DO_PFuncItem maps through the DO P list, which may differ from the
                        // DI P list.
                        this.grid_IO[row, col].Value = DrvPort300.Get_DO_PFuncItem(funcCode);

                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(doInfo.SFuncPnAddr);  // 取得SFunc参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        col = 3;
                        this.grid_IO[row, col].Value = DrvPort300.Get_DO_SFuncItem(funcCode);

                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(doInfo.TFuncPnAddr);  // 取得TFunc参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        col = 4;
                        this.grid_IO[row, col].Value = DrvPort300.Get_DO_TFuncItem(funcCode);

                        col = 5;
                        // The PLC_Y address comes from the DO config by port index.
                        plcYPnAddr = doConfig.GetPlcYPnAddr(i); // 取得PLCY参数
                        paramBuff = this.thePortsData.GetPortFuncCode(plcYPnAddr);  // 取得参数字节数组
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }
                        // As for DI, column 5 is written even without PLC_Y, and the polarity or
                        // blank cell below replaces it.
                        this.grid_IO[row, col].Value = PortFuncHelper.EnablePlcXYName(funcCode);

                        if (doConfig.DoPolarityEnabled)
                        {
                            // Takes bit i of the DO polarity word, in the same way as for DI.
                            funcCode = (ushort)((polarityPnData >> i) & 0x0001);

                            // Polarity is at column 7 after the PLC_Y pair, or in the span that
                            // starts at column 5 without it.
                            col = doConfig.PlcYEnabled ? 7 : 5;
                            this.grid_IO[row, col].Value = PortFuncHelper.PolarityName(funcCode);

                            col = doConfig.PlcYEnabled ? 8 : 7;
                            this.grid_IO[row, col].Value = "";
                        }
                        else
                        {
                            // Without polarity the blank cell starts at column 7, or at column 5
                            // when PLC_Y is not supported either.
                            col = doConfig.PlcYEnabled ? 7 : 5;
                            this.grid_IO[row, col].Value = "";
                        }
                    }
                }
            }

            if (ioCfg.AiEnabled)
            {
                var aiConfig = ioCfg.AiConfig;

                var aiInfo = (DriveAIInfo)null; // 默认值：null

                // Bias is read as signed and filter and dead zone as unsigned, matching the types
                // their edit handlers parse.
                short shortValue = 0;

                // The AI title row comes after the last DO row, or after the DI rows when DO is
                // disabled, or at row 0 when both are disabled.
                row++;      // 进到AI标题行

                row++;      // 进到AI列表标题行

                // 进到AI节点行
                int aiCount = aiConfig.AiCount;
                for (int i = 0; i < aiCount; ++i)
                {
                    row++;  // 进入AI节点行i listIndex

                    // A null AI info leaves the row untouched but still advances the row count.
                    aiInfo = aiConfig.GetAiInfo(i);

                    if (aiInfo != null)
                    {
                        col = 0;
                        // AI rows always show the OK icon because AI takes no part in the
                        // duplicate check.
                        this.grid_IO[row, col].Image = Resource.CheckOK_16x16;

                        funcCode = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFuncPnAddr);  // 取得PFunc参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }

                        col = 2;
                        // The P column shows the value at AiFuncPnAddr through AI_PFuncName.
                        this.grid_IO[row, col].Value = PortFuncHelper.AI_PFuncName(funcCode);

                        funcCode = 0;
                        // The S column reads the same AiFuncPnAddr value as the P column and shows
                        // it through AI_SFuncName.
                        paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFuncPnAddr);  // 取得SFunc参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }

                        col = 3;
                        this.grid_IO[row, col].Value = PortFuncHelper.AI_SFuncName(funcCode);

                        funcCode = 0;
                        // The T column likewise reads AiFuncPnAddr and shows it through
                        // AI_TFuncName.
                        paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFuncPnAddr);  // 取得TFunc参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }

                        col = 4;
                        this.grid_IO[row, col].Value = PortFuncHelper.AI_TFuncName(funcCode);

                        funcCode = 0;
                        // The filter value is read as unsigned, so the bytes FF FF show as 65535.
                        paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFilterPnAddr);  // 取得滤波参数数值
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }

                        col = 5;
                        // Shown as plain decimal text, which the filter edit handler parses back.
                        this.grid_IO[row, col].Value = funcCode.ToString();

                        shortValue = 0;
                        paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiBiasPnAddr);  // 取得偏置电压数值
                        if (paramBuff != null)
                        {
                            // This is a signed read, so bytes FF FF show as -1 and not 65535.
                            shortValue = BitConverter.ToInt16(paramBuff, 0);
                        }

                        col = 7;
                        // Column 7 is bias and column 8 is dead zone, the same positions as in the
                        // AI header row.
                        this.grid_IO[row, col].Value = shortValue.ToString();

                        funcCode = 0;
                        // The dead zone is unsigned like the filter value, so the number shown
                        // never has a minus sign.
                        paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);  // 取得死区参数
                        if (paramBuff != null)
                        {
                            funcCode = BitConverter.ToUInt16(paramBuff, 0);
                        }

                        col = 8;
                        this.grid_IO[row, col].Value = funcCode.ToString();
                    }
                }
            }

            // One repaint is requested after all the cells have been updated.
            this.grid_IO.Invalidate();
        }

        #endregion

        #region 界面表格操作

        /// <summary>
        /// 按驱动器IO配置建立端口配置表格
        /// </summary>
        private void IO_LoadPortConfigGrid(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            // Builds the grid from the drive's I/O layout. Each enabled section gets a full-width
            // title row, a header row, and one row per port, inserted at increasing indices from
            // 0. drvInfo must not be null.
            if (!drvInfo.DrvFeature.IoCfgEnabled)
                return;

            // Every section reads its layout from this object. When it is null, no rows are built
            // and the draw and icon methods later find an empty grid.
            var ioCfg = drvInfo.DrvFeature.IoCfg;
            if (ioCfg == null)
                return;

            // A missing grid ends the build before any property is set.
            if (this.grid_IO == null)
                return;

            // Nine columns: check icon, port name, P, S, T, then columns 5 to 8, whose spans
            // depend on PLC_X and polarity support. This overrides the six columns set by the
            // designer.
            int colCount    // 列数
                = 9
                ;

            // Each inserted row has its AutoSizeMode set to None, so this default height of 28
            // pixels is the height every row keeps.
            int rowHeight       // 行高
                = 28
                ;

            // 设置一般属性
            {
                this.grid_IO.BorderStyle = BorderStyle.FixedSingle;

                // Sorting stays off because every method that walks rows relies on insertion
                // order. A sort would put flags and values on the wrong ports.
                this.grid_IO.EnableSort = false;

                // Setting nine columns here replaces the designer's six before any cell is
                // created.
                this.grid_IO.ColumnsCount = colCount;

                this.grid_IO.DefaultHeight = rowHeight;

                // Widths of columns 0 to 8 in pixels. The three function columns get 240 each, and
                // all nine add up to 1360 pixels.
                this.grid_IO.Columns[0].Width = 80;
                this.grid_IO.Columns[1].Width = 80;
                this.grid_IO.Columns[2].Width = 240;
                this.grid_IO.Columns[3].Width = 240;
                this.grid_IO.Columns[4].Width = 240;
                this.grid_IO.Columns[5].Width = 80;
                this.grid_IO.Columns[6].Width = 80;
                this.grid_IO.Columns[7].Width = 160;
                this.grid_IO.Columns[8].Width = 160;
            }

            // 表格焦点框处理
            var mxSel = this.grid_IO.Selection as SelectionBase;
            // The focused cell gets no border and the same back colour as the selection, so focus
            // does not stand out within the selected column.
            if (mxSel != null)
            {
                // The border is read out, set to zero width, and assigned back as a whole, so the
                // change takes effect on the selection.
                DevAge.Drawing.RectangleBorder focusbd = mxSel.Border;
                focusbd.SetWidth(0);
                mxSel.Border = focusbd;

                mxSel.FocusBackColor = mxSel.BackColor;
            }

            // One background and one style object are shared by every header cell in all sections.
            var columnHeaderView = new DevAge.Drawing.VisualElements.ColumnHeader();
            // An alpha value of 32 lays a light, mostly see-through gray over the header cells.
            columnHeaderView.BackColor = Color.FromArgb(32, Color.Gray);

            var columnHeaderStyle = new ColumnHeader();
            columnHeaderStyle.Background = columnHeaderView;
            // The header font is the form's font family at 10 points, bold.
            columnHeaderStyle.Font = new Font(this.Font.FontFamily, 10, FontStyle.Bold);
            columnHeaderStyle.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            columnHeaderStyle.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            // This view centres the check icon in column 0 of each port row.
            var titleView = new SourceGrid.Cells.Views.Cell();
            titleView.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            int col = 0;
            // Starts at -1 so that the first increment gives row 0. Each later section continues
            // from the row where the last one ended.
            int row = -1;   // 行号：从-1开始
            string text = "";

            // 输入标题行
            if (ioCfg.DiEnabled)
            {
                var diCfg = ioCfg.DiConfig;

                // Each section begins by inserting its full-width title row.
                row++;
                this.grid_IO.Rows.Insert(row);
                // Keeps the row at the fixed 28-pixel DefaultHeight.
                this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                text = GetUiText("PortCfg_DiInput");
                // The title cell is put at column 0 and its span of nine covers columns 1 to 8 of
                // this row.
                this.grid_IO[row, col] = new Cell(text);
                // The section title spans all nine columns.
                this.grid_IO[row, col].ColumnSpan = colCount;
                this.grid_IO[row, col].View = columnHeaderStyle;

                // 列表标题行
                row++;
                this.grid_IO.Rows.Insert(row);
                this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                // The header texts in columns 0 to 4 are the same for DI, DO and AI. Only columns
                // 5 to 8 change from section to section.
                text = GetUiText("PortCfg_Check");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 1;
                text = GetUiText("PortCfg_Port");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 2;
                text= GetUiText("PortCfg_FuncP");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 3;
                text = GetUiText("PortCfg_FuncS");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 4;
                text = GetUiText("PortCfg_FuncT");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                // set column 5, 6, 7, 8 span
                // 设置5，6，7，8列标题的合并关系
                if (drvInfo.DrvFeature.IoCfg.DiConfig.PlcXEnabled)
                {
                    // Columns 5 to 8 always add up to four, in the header and in the port rows.
                    // With PLC_X, the switch spans 5 and 6 (port rows put the PLC_X name in 6),
                    // followed by polarity at 7 and a blank 8, or by a blank spanning 7 and 8.
                    // Without PLC_X, polarity spans 5 and 6 and a blank spans 7 and 8, or a single
                    // blank spans 5 to 8. The port rows below must use the same spans as this
                    // header.
                    col = 5;
                    // The PLC_X header covers columns 5 and 6, above the switch cell and the PLC_X
                    // name cell in the port rows.
                    text = GetUiText("PortCfg_FuncPlcX");
                    this.grid_IO[row, col] = new Cell(text);
                    this.grid_IO[row, col].ColumnSpan = 2;
                    this.grid_IO[row, col].View = columnHeaderStyle;

                    if (drvInfo.DrvFeature.IoCfg.DiConfig.DiPolarityEnabled)
                    {
                        col = 7;
                        text = GetUiText("PortCfg_Polarity");
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].View = columnHeaderStyle;

                        col = 8;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        // A span of 1 leaves column 8 as a single blank header cell after
                        // polarity.
                        this.grid_IO[row, col].ColumnSpan = 1;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                    else
                    {
                        col = 7;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 2;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                }
                else
                {
                    // Without PLC_X, the polarity header takes columns 5 and 6.
                    if (drvInfo.DrvFeature.IoCfg.DiConfig.DiPolarityEnabled)
                    {
                        col = 5;
                        text = GetUiText("PortCfg_Polarity");
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 2;
                        this.grid_IO[row, col].View = columnHeaderStyle;

                        col = 7;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 2;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                    else
                    {
                        col = 5;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        // One blank header spans columns 5 to 8, so the header row ends at column
                        // 8 in all four layouts.
                        this.grid_IO[row, col].ColumnSpan = 4;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                }

                // 设置列表行
                string[] pfuncItems = DrvPort300.Get_DI_PFuncItems();
                // One editor instance is shared by every DI row in this column. The change handler
                // finds the port from the active cell's Tag, so every editable cell must carry its
                // port index.
                var diPFuncEditor = new ComboBox(typeof(string), pfuncItems, true);
                // Focus in the mode lets the drop-down open as soon as the cell takes focus,
                // without a click.
                diPFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                // DropDownList allows only list items, so the chosen text always maps back through
                // Get_DI_PFuncCode.
                diPFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                // SelectionChangeCommitted fires only when the user commits a choice, not when
                // IO_ShowPortConfig sets the value.
                diPFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_PFunc_SelectionChangeCommitted);

                // The S, T, PLC_X and polarity editors follow the same set-up as the P editor,
                // each with its own item list and its own commit handler.
                string[] sfuncItems = DrvPort300.Get_DI_SFuncItems();
                var diSFuncEditor = new ComboBox(typeof(string), sfuncItems, true);
                diSFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                diSFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                diSFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_SFunc_SelectionChangeCommitted);

                string[] tfuncItems = DrvPort300.Get_DI_TFuncItems();
                var diTFuncEditor = new ComboBox(typeof(string), tfuncItems, true);
                diTFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                diTFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                diTFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_TFunc_SelectionChangeCommitted);

                // The PLC_X switch editor takes its items from PortFuncHelper, and the draw method
                // shows codes through the same helper.
                string[] plcXItems = PortFuncHelper.GetEnablePlcXYNameItems();
                var diPlcXEditor = new ComboBox(typeof(string), plcXItems, true);
                diPlcXEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                diPlcXEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                diPlcXEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_EnablePlcX_SelectionChangeCommitted);

                // The polarity editor's items are the texts that PolarityName produces when
                // drawing.
                string[] dipolarityItems = PortFuncHelper.GetPolarityNameItems();
                var diPolarityEditor = new ComboBox(typeof(string), dipolarityItems, true);
                diPolarityEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                diPolarityEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                diPolarityEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_Polarity_SelectionChangeCommitted);

                // Each port gets one row, inserted directly after the header row or after the
                // previous port.
                int diCount = diCfg.DiCount;
                for (int i = 0; i < diCount; i++)
                {
                    row++;      // 进入DI节点行i listRow

                    this.grid_IO.Rows.Insert(row);
                    this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    col = 0;
                    // An empty cell. Its image is set later by the check and draw methods.
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].View = titleView;

                    col = 1;
                    // Port names count from 0: DI0, DI1 and so on.
                    this.grid_IO[row, col] = new Cell("DI" + i.ToString());

                    col = 2;
                    this.grid_IO[row, col] = new Cell();
                    // Assigning the shared P editor makes this cell a combo that uses the handler
                    // wired above.
                    this.grid_IO[row, col].Editor = diPFuncEditor;
                    // The Tag holds the port index i as a boxed int, which the handlers cast back.
                    this.grid_IO[row, col].Tag = i;

                    col = 3;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = diSFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    col = 4;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = diTFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    // The four port-row layouts below have to give columns 5 to 8 the same spans
                    // as the header row built above.
                    if (drvInfo.DrvFeature.IoCfg.DiConfig.PlcXEnabled)
                    {
                        col = 5;
                        this.grid_IO[row, col] = new Cell();
                        // The PLC_X switch cell at column 5 is a single cell; the name cell at
                        // column 6 completes the two columns under the PLC_X header.
                        this.grid_IO[row, col].Editor = diPlcXEditor;
                        this.grid_IO[row, col].Tag = i;

                        // The next cell names the PLC input with the index in octal, so DI8
                        // becomes PLC_X10 and DI9 becomes PLC_X11.
                        col = 6;
                        // 八进制格式
                        this.grid_IO[row, col] = new Cell("PLC_X" + Convert.ToString(i, 8).ToUpper());

                        if (drvInfo.DrvFeature.IoCfg.DiConfig.DiPolarityEnabled)
                        {
                            col = 7;
                            this.grid_IO[row, col] = new Cell();
                            // The polarity editor goes into column 7 in the PLC_X layout.
                            this.grid_IO[row, col].Editor = diPolarityEditor;
                            this.grid_IO[row, col].Tag = i;

                            col = 8;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 1;
                            // The blank cells carry the port index too, although they have no
                            // editor.
                            this.grid_IO[row, col].Tag = i;
                        }
                        else
                        {
                            col = 7;
                            this.grid_IO[row, col] = new Cell();
                            // Without polarity, a blank cell spans columns 7 and 8 after the PLC_X
                            // pair.
                            this.grid_IO[row, col].ColumnSpan = 2;
                            this.grid_IO[row, col].Tag = i;
                        }
                    }
                    else
                    {
                        if (drvInfo.DrvFeature.IoCfg.DiConfig.DiPolarityEnabled)
                        {
                            col = 5;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 2;
                            // Without PLC_X, the polarity editor moves to column 5 and spans 5 and
                            // 6, matching the header.
                            this.grid_IO[row, col].Editor = diPolarityEditor;
                            this.grid_IO[row, col].Tag = i;

                            col = 7;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 2;
                            this.grid_IO[row, col].Tag = i;
                        }
                        else
                        {
                            col = 5;
                            this.grid_IO[row, col] = new Cell();
                            // With neither PLC_X nor polarity, one blank cell spans columns 5 to
                            // 8.
                            this.grid_IO[row, col].ColumnSpan = 4;
                            this.grid_IO[row, col].Tag = i;
                        }
                    }
                }
            } // DI

            // 输出标题行
            if (ioCfg.DoEnabled)
            {
                var doCfg = ioCfg.DoConfig;

                // The DO title row comes straight after the last DI row, or at row 0 when DI is
                // disabled.
                row++;
                this.grid_IO.Rows.Insert(row);
                this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                text = GetUiText("PortCfg_DoOutput");
                this.grid_IO[row, col] = new Cell(text);
                // The DO title also spans all nine columns.
                this.grid_IO[row, col].ColumnSpan = colCount;
                this.grid_IO[row, col].View = columnHeaderStyle;

                // 标题列行
                row++;
                this.grid_IO.Rows.Insert(row);
                this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                text = GetUiText("PortCfg_Check");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 1;
                text = GetUiText("PortCfg_Port");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 2;
                text = GetUiText("PortCfg_FuncP");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 3;
                text = GetUiText("PortCfg_FuncS");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 4;
                text = GetUiText("PortCfg_FuncT");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                // set column 5, 6, 7, 8 span
                if (doCfg.PlcYEnabled)
                {
                    // Same four-layout header scheme as for DI, chosen here by PlcYEnabled and
                    // DoPolarityEnabled.
                    col = 5;
                    text = GetUiText("PortCfg_FuncPlcY");
                    this.grid_IO[row, col] = new Cell(text);
                    this.grid_IO[row, col].ColumnSpan = 2;
                    this.grid_IO[row, col].View = columnHeaderStyle;

                    if (doCfg.DoPolarityEnabled)
                    {
                        col = 7;
                        text = GetUiText("PortCfg_Polarity");
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].View = columnHeaderStyle;

                        col = 8;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 1;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                    else
                    {
                        col = 7;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 2;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                }
                else
                {
                    if (doCfg.DoPolarityEnabled)
                    {
                        col = 5;
                        text = GetUiText("PortCfg_Polarity");
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 2;
                        this.grid_IO[row, col].View = columnHeaderStyle;

                        col = 7;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 2;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                    else
                    {
                        col = 5;
                        text = "";
                        this.grid_IO[row, col] = new Cell(text);
                        this.grid_IO[row, col].ColumnSpan = 4;
                        this.grid_IO[row, col].View = columnHeaderStyle;
                    }
                }

                // The DO editors mirror the DI ones, and each is shared by all DO rows.
                string[] pfuncItems = DrvPort300.Get_DO_PFuncItems();
                // The DO function lists come from the DO tables in DrvPort300, and codes chosen in
                // them are read back by the DO handlers.
                var doPFuncEditor = new ComboBox(typeof(string), pfuncItems, true);
                doPFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                doPFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                doPFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_PFunc_SelectionChangeCommitted);

                string[] sfuncItems = DrvPort300.Get_DO_SFuncItems();
                var doSFuncEditor = new ComboBox(typeof(string), sfuncItems, true);
                doSFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                doSFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                doSFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_SFunc_SelectionChangeCommitted);

                string[] tfuncItems = DrvPort300.Get_DO_TFuncItems();
                var doTFuncEditor = new ComboBox(typeof(string), tfuncItems, true);
                doTFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                doTFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                doTFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_TFunc_SelectionChangeCommitted);

                // The PLC_Y editor uses the same switch item list as the PLC_X editor.
                string[] plcXItems = PortFuncHelper.GetEnablePlcXYNameItems();
                var doPlcYEditor = new ComboBox(typeof(string), plcXItems, true);
                doPlcYEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                doPlcYEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                doPlcYEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_EnablePlcY_SelectionChangeCommitted);

                string[] dopolarityItems = PortFuncHelper.GetPolarityNameItems();
                var doPolarityEditor = new ComboBox(typeof(string), dopolarityItems, true);
                doPolarityEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                doPolarityEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                doPolarityEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_Polarity_SelectionChangeCommitted);

                // One row per DO port follows the DO header row.
                int doCount = doCfg.DoCount;
                for (int i = 0; i < doCount; i++)
                {
                    row++;      // 进入DO节点行i listRow

                    this.grid_IO.Rows.Insert(row);
                    this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    col = 0;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].View = titleView;

                    col = 1;
                    // DO port names count from 0 as well: DO0, DO1 and so on.
                    this.grid_IO[row, col] = new Cell("DO" + i.ToString());

                    col = 2;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = doPFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    col = 3;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = doSFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    col = 4;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = doTFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    // The DO cell spans follow the DO header built above, not the DI header.
                    if (doCfg.PlcYEnabled)
                    {
                        col = 5;
                        this.grid_IO[row, col] = new Cell();
                        this.grid_IO[row, col].Editor = doPlcYEditor;
                        this.grid_IO[row, col].Tag = i;

                        // The next cell names the PLC output in octal, as for DI: DO8 becomes
                        // PLC_Y10.
                        col = 6;
                        // 八进制格式
                        this.grid_IO[row, col] = new Cell("PLC_Y" + Convert.ToString(i, 8).ToUpper());

                        // With PLC_Y and polarity, polarity is at column 7 and a single blank cell
                        // at column 8.
                        if (doCfg.DoPolarityEnabled)
                        {
                            col = 7;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].Editor = doPolarityEditor;
                            this.grid_IO[row, col].Tag = i;

                            col = 8;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 1;
                            this.grid_IO[row, col].Tag = i;
                        }
                        else
                        {
                            col = 7;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 2;
                            this.grid_IO[row, col].Tag = i;
                        }
                    }
                    else
                    {
                        // Without PLC_Y, the polarity cell spans columns 5 and 6 and a blank cell
                        // spans 7 and 8.
                        if (doCfg.DoPolarityEnabled)
                        {
                            col = 5;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 2;
                            this.grid_IO[row, col].Editor = doPolarityEditor;
                            this.grid_IO[row, col].Tag = i;

                            col = 7;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 2;
                            this.grid_IO[row, col].Tag = i;
                        }
                        else
                        {
                            // With neither PLC_Y nor polarity, one blank cell spans columns 5 to
                            // 8.
                            col = 5;
                            this.grid_IO[row, col] = new Cell();
                            this.grid_IO[row, col].ColumnSpan = 4;
                            this.grid_IO[row, col].Tag = i;
                        }
                    }
                }
            } // DO

            // 模拟量输入行
            if (ioCfg.AiEnabled)
            {
                var aiCfg = ioCfg.AiConfig;

                // Title
                row++;
                // The AI title row follows the last DO row, or the DI rows when DO is off.
                this.grid_IO.Rows.Insert(row);
                this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                text = GetUiText("PortCfg_AI");
                this.grid_IO[row, col] = new Cell(text);
                // The AI title spans all nine columns like the others.
                this.grid_IO[row, col].ColumnSpan = colCount;
                this.grid_IO[row, col].View = columnHeaderStyle;

                // Title
                row++;
                this.grid_IO.Rows.Insert(row);
                this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                col = 0;
                text = GetUiText("PortCfg_Check");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 1;
                text = GetUiText("PortCfg_Port");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 2;
                text = GetUiText("PortCfg_FuncP");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 3;
                text = GetUiText("PortCfg_FuncS");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 4;
                text = GetUiText("PortCfg_FuncT");
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                // Columns 5 to 8 have a single AI layout: the filter over 5 and 6, bias at 7, and
                // dead zone at 8.
                col = 5;
                text = GetUiText("PortCfg_FilterTime");//"滤波时间(ms)"
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].ColumnSpan = 2;
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 7;
                text = GetUiText("PortCfg_OffsetVoltage");//"偏置电压"
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                col = 8;
                text = GetUiText("PortCfg_DeadZone");//"死区电压"
                this.grid_IO[row, col] = new Cell(text);
                this.grid_IO[row, col].View = columnHeaderStyle;

                // 表项
                string[] pfuncItems = PortFuncHelper.Get_AI_PFuncNameItems();
                // The AI item lists come from PortFuncHelper, while the DI and DO lists come from
                // DrvPort300.
                var aiPFuncEditor = new ComboBox(typeof(string), pfuncItems, true);
                aiPFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                aiPFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                aiPFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_AI_PFunc_SelectionChangeCommitted);

                // The S list has its own items, but its handler turns the text into a code with
                // the same AI_FuncCode as P and T.
                string[] sfuncItems = PortFuncHelper.Get_AI_SFuncNameItems();
                var aiSFuncEditor = new ComboBox(typeof(string), sfuncItems, true);
                aiSFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                aiSFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                aiSFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_AI_SFunc_SelectionChangeCommitted);

                string[] tfuncItems = PortFuncHelper.Get_AI_TFuncNameItems();
                var aiTFuncEditor = new ComboBox(typeof(string), tfuncItems, true);
                aiTFuncEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;
                aiTFuncEditor.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                aiTFuncEditor.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_AI_TFunc_SelectionChangeCommitted);

                // This is a free-text editor. Number and range checks run only after editing ends,
                // in the CellEditEnded handler, and not while the user types.
                var aiFilterTimeEditor = new TextBox(typeof(string));
                aiFilterTimeEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;

                // One repeater is shared by all filter cells. Its handler takes the edited cell
                // from the sender's position.
                GridCellEventRepeater aiFilterTimeEditEvent = new GridCellEventRepeater();
                aiFilterTimeEditEvent.CellEditEnded += new EventHandler<GridCellEventArgs>(aiFilterTime_CellEventRepeater_CellEditEnded);

                // Bias and dead zone also use text editors, each paired with its own repeater that
                // runs its check when editing ends.
                var aiBiasVoltageEditor = new TextBox(typeof(string));
                aiBiasVoltageEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;

                GridCellEventRepeater aiBiasVoltageEditEvent = new GridCellEventRepeater();
                aiBiasVoltageEditEvent.CellEditEnded += new EventHandler<GridCellEventArgs>(aiBiasVoltage_CellEventRepeater_CellEditEnded);

                var aiDeadZoneVoltageEditor = new TextBox(typeof(string));
                aiDeadZoneVoltageEditor.EditableMode = EditableMode.Focus |
                                                EditableMode.SingleClick |
                                                EditableMode.DoubleClick |
                                                EditableMode.F2Key;

                GridCellEventRepeater aiDeadZoneEditEvent = new GridCellEventRepeater();
                aiDeadZoneEditEvent.CellEditEnded += new EventHandler<GridCellEventArgs>(aiDeadZoneVoltage_CellEventRepeater_CellEditEnded);

                // One row per AI port follows the AI header row.
                int aiCount = aiCfg.AiCount;
                for (int i = 0; i < aiCount; ++i)
                {
                    row++;      // 进入AI节点行i listRow

                    this.grid_IO.Rows.Insert(row);
                    this.grid_IO.Rows[row].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    col = 0;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].View = titleView;

                    col = 1;
                    // AI port names count from 0: AI0, AI1 and so on.
                    this.grid_IO[row, col] = new Cell("AI" + i.ToString());

                    col = 2;
                    this.grid_IO[row, col] = new Cell();
                    // All three AI function cells carry the port index in their Tag for the
                    // handlers.
                    this.grid_IO[row, col].Editor = aiPFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    col = 3;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = aiSFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    col = 4;
                    this.grid_IO[row, col] = new Cell();
                    this.grid_IO[row, col].Editor = aiTFuncEditor;
                    this.grid_IO[row, col].Tag = i;

                    col = 5;
                    this.grid_IO[row, col] = new Cell();
                    // The filter cell spans columns 5 and 6 to sit under its header, with bias at
                    // 7 and dead zone at 8.
                    this.grid_IO[row, col].ColumnSpan = 2;
                    // The filter text editor is shared by every AI row, like the combo editors.
                    this.grid_IO[row, col].Editor = aiFilterTimeEditor;
                    this.grid_IO[row, col].Tag = i;
                    // 增设功能控制器
                    this.grid_IO[row, col].AddController(aiFilterTimeEditEvent);

                    col = 7;
                    this.grid_IO[row, col] = new Cell();
                    // The bias cell at column 7 gets its editor and, below, the bias repeater.
                    this.grid_IO[row, col].Editor = aiBiasVoltageEditor;
                    this.grid_IO[row, col].Tag = i;
                    // 增设功能控制器
                    this.grid_IO[row, col].AddController(aiBiasVoltageEditEvent);

                    col = 8;
                    this.grid_IO[row, col] = new Cell();
                    // The dead-zone cell at column 8 gets its editor and the dead-zone repeater.
                    this.grid_IO[row, col].Editor = aiDeadZoneVoltageEditor;
                    this.grid_IO[row, col].Tag = i;
                    // 增设功能控制器
                    this.grid_IO[row, col].AddController(aiDeadZoneEditEvent);
                }
            }// AI
        }

        #endregion

        #region DI报文表格响应

        /// <summary>
        /// P功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_DI_PFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Runs when the user commits a P choice in a DI row. It maps the text to a code, finds
            // the port from the active cell's Tag, stores the code at that port's P address, and
            // then refreshes the check icons so a new clash shows at once.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            // The sender is the combo control inside the shared editor. Any other sender ends the
            // handler.
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // The combo holds item text, which the same DI P table that produced it in
            // IO_ShowPortConfig turns back into a code.
            string text = targetCombo.Value.ToString();
            // Debug: 保存P功能数值：
            var funcCode = DrvPort300.Get_DI_PFuncCode(text);

            // The combo is shared, so the target cell comes from the grid's active position and
            // not from the sender.
            var pos = this.grid_IO.Selection.ActivePosition;
            // Rejects negative row or column numbers before the cell is read.
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            // Cells without a Tag, such as labels and headers, are skipped above. Editable cells
            // hold the port index set when the grid was built.
            int index = (int)grid_IO[row, col].Tag;

            // The layout is reached through theDrvInfo, so this handler needs Attach to have run.
            // That holds here, because the grid rows exist only after Attach.
            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var diCfg = ioCfg.DiConfig;
            if (diCfg == null)
                return;

            // An index the DI config does not know ends the handler without storing anything.
            var diInfo = diCfg.GetDiInfo(index);
            if (diInfo == null)
                return;

            // Only addresses that already hold bytes are written. An address missing from the port
            // data is never created here.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(diInfo.PFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                // GetBytes returns as many bytes as funcCode's type has, in machine byte order.
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                // The new bytes replace the old ones at the same address, and both the write
                // worker and export read them from there.
                this.thePortsData.SetPortFuncCode(diInfo.PFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// S功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_DI_SFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the DI P handler, for the S list. A clash found here flags the same
            // port icons as a P clash.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // Get_DI_SFuncCode maps the text through the DI S list.
            string text = targetCombo.Value.ToString();
            // Debug: 保存S功能数值：
            var funcCode = DrvPort300.Get_DI_SFuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // exp:赋值时触发该事件，解决各种“状态”数值呈现空值的问题
            this.grid_IO[row, col].Value = targetCombo.Value;

            // 获取端口序号
            if (this.grid_IO[row, col].Tag == null)
                return;

            // Unboxing throws InvalidCastException if the Tag holds anything other than a boxed
            // int. The builder stores only ints in Tags.
            int index = (int)this.grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var diCfg = ioCfg.DiConfig;

            var diInfo = diCfg.GetDiInfo(index);
            if (diInfo == null)
                return;

            // Only an S address that already holds bytes is written.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(diInfo.SFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(diInfo.SFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// T功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_DI_TFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the DI P handler, for the T list.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // Get_DI_TFuncCode maps the text through the DI T list.
            string text = targetCombo.Value.ToString();
            // Debug: 保存T功能数值：
            var funcCode = DrvPort300.Get_DI_TFuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // Assigns the committed text to the cell directly, so the cell holds the new choice
            // before the port data is updated.
            this.grid_IO[row, col].Value = targetCombo.Value;

            // 获取端口序号
            if (this.grid_IO[row, col].Tag == null)
                return;

            int index = (int)this.grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var diCfg = ioCfg.DiConfig;

            var diInfo = diCfg.GetDiInfo(index);
            if (diInfo == null)
                return;

            // Only a T address that already holds bytes is written.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(diInfo.TFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(diInfo.TFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// PLC_X使能选择改变响应
        /// </summary>
        private void ComboBoxCell_DI_EnablePlcX_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Maps the chosen switch text to a code and stores it at the port's PLC_X address.
            // That address comes from GetPlcXPnAddr and not from the port info.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            string text = targetCombo.Value.ToString();
            // Maps the switch text to the code that is stored. Drawing maps codes back to text
            // with EnablePlcXYName.
            ushort funcCode = PortFuncHelper.EnablePlcXYValue(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // exp:赋值时触发该事件，解决各种“状态”数值呈现空值的问题
            this.grid_IO[row, col].Value = targetCombo.Value;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var diCfg = ioCfg.DiConfig;

            // The address depends only on the port index, so no port info lookup is needed here.
            UInt32 plcXPnAddr = diCfg.GetPlcXPnAddr(index);
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(plcXPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                // Icons are refreshed after this, although the PLC_X value takes no part in the
                // duplicate check.
                this.thePortsData.SetPortFuncCode(plcXPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// DI输入极性选择改变响应
        /// </summary>
        private void ComboBoxCell_DI_Polarity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Sets or clears bit Tag in the shared DI polarity word and writes the whole word
            // back. Value 1 sets the bit and any other value clears it. With word 0x0004, setting
            // DI0 gives 0x0005; clearing DI2 then gives 0x0001. The icons are not refreshed
            // because polarity takes no part in the duplicate check.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            string text = targetCombo.Value.ToString();
            ushort funcCode = PortFuncHelper.PolarityValue(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var diCfg = ioCfg.DiConfig;

            // The port info is fetched only to reject an index the DI config does not know. The
            // write goes to the shared polarity word.
            var diInfo = diCfg.GetDiInfo(index);
            if (diInfo == null)
                return;

            byte[] paramBuff = this.thePortsData.GetPortFuncCode(diCfg.DiPolarityPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                // The word is read, changed and written back, so the bits of all other ports keep
                // their values.
                ushort polarityBuff = BitConverter.ToUInt16(paramBuff, 0);

                if (funcCode == 0x0001)
                {
                    // For index 16 or above, the shifted bit falls outside the 16-bit word, so the
                    // word is written back unchanged.
                    polarityBuff |= (ushort)(funcCode << index);
                }
                else
                {
                    // For index 16 or above, the mask keeps all 16 bits, so nothing is cleared.
                    polarityBuff &= (ushort)(~(0x0001 << index));
                }

                // GetBytes of a ushort gives two bytes, the same size that ToUInt16 reads back.
                byte[] buffNew = BitConverter.GetBytes(polarityBuff);

                this.thePortsData.SetPortFuncCode(diCfg.DiPolarityPnAddr, buffNew); // 设置参数字节数组数值
            }
        }

        /// <summary>
        /// DI备注编辑处理
        /// </summary>
        private void diNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // Casts the sender to the edited cell's context and turns its value into text. No port
            // data or grid cell is changed.
            CellContext cxt = (CellContext)sender;

            string text = string.Empty;
            bool isDataChanged = false;

            if (cxt.Value == null)
                return;

            text = cxt.Value.ToString();

        }

        #endregion

        #region DO报文表格响应

        /// <summary>
        /// P功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_DO_PFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the DI P handler, against the DO P list and DO flags.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // Get_DO_PFuncCode maps the text through the DO P list.
            string text = targetCombo.Value.ToString();
            // Debug: 保存P功能数值：
            var funcCode = DrvPort300.Get_DO_PFuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            // The Tag holds the DO port index set by the grid builder.
            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var doCfg = ioCfg.DoConfig;

            var doInfo = doCfg.GetDoInfo(index);
            if (doInfo == null)
                return;

            // As for DI, only an address that already holds bytes is written.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(doInfo.PFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(doInfo.PFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// S功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_DO_SFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the DO P handler, for the DO S list.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // Get_DO_SFuncCode maps the text through the DO S list.
            string text = targetCombo.Value.ToString();
            // Debug: 保存S功能数值：
            var funcCode = DrvPort300.Get_DO_SFuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var doCfg = ioCfg.DoConfig;

            var doInfo = doCfg.GetDoInfo(index);
            if (doInfo == null)
                return;

            // Only an S address that already holds bytes is written.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(doInfo.SFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(doInfo.SFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// T功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_DO_TFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the DO P handler, for the DO T list.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // Get_DO_TFuncCode maps the text through the DO T list.
            string text = targetCombo.Value.ToString();
            // Debug: 保存T功能数值：
            var funcCode = DrvPort300.Get_DO_TFuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var doCfg = ioCfg.DoConfig;

            var doInfo = doCfg.GetDoInfo(index);
            if (doInfo == null)
                return;

            // Only a T address that already holds bytes is written.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(doInfo.TFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(doInfo.TFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            CheckPortConfig_Show();
        }

        /// <summary>
        /// PLC_Y使能选择改变响应
        /// </summary>
        private void ComboBoxCell_DO_EnablePlcY_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the chosen switch code at the DO port's PLC_Y address from GetPlcYPnAddr.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            string text = targetCombo.Value.ToString();
            // Uses the same switch text table as the PLC_X handler.
            ushort funcCode = PortFuncHelper.EnablePlcXYValue(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // exp:赋值时触发该事件，解决各种“状态”数值呈现空值的问题
            this.grid_IO[row, col].Value = targetCombo.Value;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var doCfg = ioCfg.DoConfig;

            // The PLC_Y address comes from the DO config by port index.
            UInt32 plcYPnAddr = doCfg.GetPlcYPnAddr(index);
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(plcYPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(plcYPnAddr, buffNew); // 设置参数字节数组数值
            }

            // Debug: 处理相关显示
            this.CheckPortConfig_Show();
        }

        /// <summary>
        /// DO输入极性选择改变响应
        /// </summary>
        private void ComboBoxCell_DO_Polarity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same bit rule as the DI polarity handler, applied to the DO polarity word. The
            // column exists only when DoPolarityEnabled.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            string text = targetCombo.Value.ToString();
            ushort funcCode = PortFuncHelper.PolarityValue(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var doCfg = ioCfg.DoConfig;

            // As on the DI side, the port info is used only to reject an unknown index.
            var doInfo = doCfg.GetDoInfo(index);
            if (doInfo == null)
                return;

            byte[] paramBuff = this.thePortsData.GetPortFuncCode(doCfg.DoPolarityPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                // Read-modify-write on the DO polarity word keeps the other ports' bits.
                ushort polarityBuff = BitConverter.ToUInt16(paramBuff, 0);

                if (funcCode == 0x0001)
                {
                    polarityBuff |= (ushort)(funcCode << index);
                }
                else
                {
                    polarityBuff &= (ushort)(~(0x0001 << index));
                }

                // Two bytes go back to the same polarity address.
                byte[] buffNew = BitConverter.GetBytes(polarityBuff);

                this.thePortsData.SetPortFuncCode(doCfg.DoPolarityPnAddr, buffNew); // 设置参数字节数组数值
            }
        }

        /// <summary>
        /// DO备注编辑处理
        /// </summary>
        private void doNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // Same as the DI note handler: the edited value is read as text and nothing else
            // happens.
            CellContext cxt = (CellContext)sender;

            string text = string.Empty;
            bool isDataChanged = false;

            if (cxt.Value == null)
                return;

            text = cxt.Value.ToString();

        }

        #endregion

        #region AI报文表格响应

        /// <summary>
        /// P功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_AI_PFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Stores the chosen code at the AI function address and redraws the whole grid.
            // CheckPortConfig_Show does not cover AI values, so a full redraw is needed.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // AI_FuncCode turns the text into a code. The P, S and T handlers all use it.
            string text = targetCombo.Value.ToString();
            // Debug: 保存P功能数值：
            var funcCode = PortFuncHelper.AI_FuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var aiCfg = ioCfg.AiConfig;

            // An unknown AI index ends the handler without storing anything.
            var aiInfo = aiCfg.GetAiInfo(index);
            if (aiInfo == null)
                return;

            // Only an address that already holds bytes is written.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(aiInfo.AiFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            // A full redraw rewrites every cell from the data, so the S and T columns, which read
            // the same address, show the new code as well.
            this.IO_ShowPortConfig();
        }

        /// <summary>
        /// S功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_AI_SFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the AI P handler.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // The S text goes through the same AI_FuncCode as P.
            string text = targetCombo.Value.ToString();
            // Debug: 保存S功能数值：
            var funcCode = PortFuncHelper.AI_FuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var aiCfg = ioCfg.AiConfig;

            var aiInfo = aiCfg.GetAiInfo(index);
            if (aiInfo == null)
                return;

            // The S choice is stored at AiFuncPnAddr, the same address the P handler writes.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(aiInfo.AiFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            this.IO_ShowPortConfig();
        }

        /// <summary>
        /// T功能列表框值改变响应：返回选择的列表文本
        /// </summary>
        private void ComboBoxCell_AI_TFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same flow as the AI P handler.
            var targetCombo = sender as DevAge.Windows.Forms.DevAgeComboBox;
            if (targetCombo == null)
                return;

            if (targetCombo.Value == null)
                return;

            // The T text goes through the same AI_FuncCode as P.
            string text = targetCombo.Value.ToString();
            // Debug: 保存T功能数值：
            var funcCode = PortFuncHelper.AI_FuncCode(text);

            var pos = this.grid_IO.Selection.ActivePosition;
            int row = pos.Row;
            if (row < 0 || row > this.grid_IO.RowsCount)
                return;

            int col = pos.Column;
            if (col < 0 || col > this.grid_IO.ColumnsCount)
                return;

            // 获取端口序号
            if (grid_IO[row, col].Tag == null)
                return;

            int index = (int)grid_IO[row, col].Tag;

            var ioCfg = this.theDrvInfo.DrvFeature.IoCfg;
            var aiCfg = ioCfg.AiConfig;

            var aiInfo = aiCfg.GetAiInfo(index);
            if (aiInfo == null)
                return;

            // The T choice is also stored at AiFuncPnAddr.
            byte[] paramBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFuncPnAddr);  // 取得参数字节数组
            if (paramBuff != null)
            {
                byte[] buffNew = BitConverter.GetBytes(funcCode);

                this.thePortsData.SetPortFuncCode(aiInfo.AiFuncPnAddr, buffNew); // 设置参数字节数组数值
            }

            this.IO_ShowPortConfig();
        }

        /// <summary>
        /// 滤波时间编辑处理
        /// </summary>
        private void aiFilterTime_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // Runs after a filter-time cell is edited. An empty cell is treated as "0", and that
            // text is put back into the cell. Text that does not parse as 0 to 65535, or that lies
            // outside the parameter's MinValue..MaxValue, is replaced by the stored value and the
            // cell is reselected. Otherwise the value is stored. With limits 0..1000, "250" is
            // stored, while "-5", "abc" and "2000" restore the old value.
            CellContext cxt = (CellContext)sender;

            // cxt.Position is the edited cell. Cells without a Tag are skipped.
            if (grid_IO[cxt.Position].Tag == null)
                return;

            int index = (int)grid_IO[cxt.Position].Tag;

            // The layout is read without a null test, which relies on the AI rows having been
            // built from it.
            var aiCfg = this.theDrvInfo.DrvFeature.IoCfg.AiConfig;
            var aiInfo = aiCfg.GetAiInfo(index);
            if (aiInfo == null)
                return;

            // Limits come from the drive's parameter table. Without an entry for this address, the
            // edit is neither validated nor stored.
            var aiPn = this.theDrvInfo.PnInfoMgr.GetPnInfo(aiInfo.AiFilterPnAddr);
            if (aiPn == null)
                return;

            // Default text for an empty cell, written into it below.
            string text = "0";
            if (grid_IO[cxt.Position].Value != null)
            {
                text = grid_IO[cxt.Position].Value.ToString();
            }
            else
            {
                grid_IO[cxt.Position].Value = text;
            }

            var data = (ushort)0;
            // TryParse accepts only whole numbers from 0 to 65535, so "1e3", "-5" and "70000" all
            // fail and the old value is restored.
            if (!ushort.TryParse(text, out data))
            {
                // When the address holds no bytes, the rejected text stays in the cell and nothing
                // is stored.
                var funcBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFilterPnAddr);
                if (funcBuff != null)
                {
                    var funcCode = BitConverter.ToUInt16(funcBuff, 0);
                    grid_IO[cxt.Position].Value = funcCode.ToString();

                    // Reselecting keeps the cell with the restored value active.
                    this.grid_IO.Selection.SelectCell(cxt.Position, true);
                }
            }
            else
            {
                // MinValue and MaxValue are read as unsigned 16-bit values, so each must hold at
                // least two bytes.
                var minValue = BitConverter.ToUInt16(aiPn.MinValue, 0);
                var maxValue = BitConverter.ToUInt16(aiPn.MaxValue, 0);
                // Both limits are inclusive: with 0..1000, 1000 is stored and 1001 is not.
                if (data < minValue || data > maxValue)
                {
                    var funcBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiFilterPnAddr);
                    if (funcBuff != null)
                    {
                        var funcCode = BitConverter.ToUInt16(funcBuff, 0);
                        grid_IO[cxt.Position].Value = funcCode.ToString();

                        this.grid_IO.Selection.SelectCell(cxt.Position, true);
                    }
                }
                else
                {
                    // Only an address that already holds bytes is written, as in the combo
                    // handlers.
                    var buff = this.thePortsData.GetPortFuncCode(aiInfo.AiFilterPnAddr);
                    if (buff != null)
                    {
                        // GetBytes gives two bytes in machine order, matching how
                        // IO_ShowPortConfig reads them back.
                        var funcBuff = BitConverter.GetBytes(data);
                        this.thePortsData.SetPortFuncCode(aiInfo.AiFilterPnAddr, funcBuff);
                    }
                }
            }
        }

        /// <summary>
        /// 偏置电压编辑处理
        /// </summary>
        private void aiBiasVoltage_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // Same flow as the filter-time handler, but signed. The text must parse as -32768 to
            // 32767, and the limits are read as Int16. With limits -100..100, "-50" is stored and
            // "150" restores the old value.
            CellContext cxt = (CellContext)sender;

            // Same Tag rule as the filter handler: only cells that carry a port index are
            // processed.
            if (grid_IO[cxt.Position].Tag == null)
                return;

            int index = (int)grid_IO[cxt.Position].Tag;

            var aiCfg = this.theDrvInfo.DrvFeature.IoCfg.AiConfig;
            var aiInfo = aiCfg.GetAiInfo(index);
            if (aiInfo == null)
                return;

            var aiPn = this.theDrvInfo.PnInfoMgr.GetPnInfo(aiInfo.AiBiasPnAddr);
            if (aiPn == null)
                return;

            // An empty cell is treated as "0", and that text is put back into the cell.
            string text = "0";
            if (grid_IO[cxt.Position].Value != null)
            {
                text = grid_IO[cxt.Position].Value.ToString();
            }
            else
            {
                grid_IO[cxt.Position].Value = text;
            }

            var data = (short)0;
            // short.TryParse accepts -32768 to 32767, so "-50" parses and "40000" fails.
            if (!short.TryParse(text, out data))
            {
                var funcBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiBiasPnAddr);
                if (funcBuff != null)
                {
                    // The stored value is read as signed, so the restored text matches what
                    // IO_ShowPortConfig shows.
                    var funcCode = BitConverter.ToInt16(funcBuff, 0);
                    grid_IO[cxt.Position].Value = funcCode.ToString();

                    this.grid_IO.Selection.SelectCell(cxt.Position, true);
                }
            }
            else
            {
                // Signed limits: bytes 9C FF read as -100 in little-endian order.
                var minValue = BitConverter.ToInt16(aiPn.MinValue, 0);
                var maxValue = BitConverter.ToInt16(aiPn.MaxValue, 0);
                // The limits are compared as signed values: -100 passes a lower limit of -100, and
                // -101 fails it.
                if (data < minValue || data > maxValue)
                {
                    var funcBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiBiasPnAddr);
                    if (funcBuff != null)
                    {
                        var funcCode = BitConverter.ToInt16(funcBuff, 0);
                        grid_IO[cxt.Position].Value = funcCode.ToString();

                        this.grid_IO.Selection.SelectCell(cxt.Position, true);
                    }
                }
                else
                {
                    var buff = this.thePortsData.GetPortFuncCode(aiInfo.AiBiasPnAddr);
                    if (buff != null)
                    {
                        // GetBytes of a short gives two bytes; -50 becomes CE FF on a
                        // little-endian machine.
                        var funcBuff = BitConverter.GetBytes(data);
                        this.thePortsData.SetPortFuncCode(aiInfo.AiBiasPnAddr, funcBuff);
                    }
                }
            }
        }

        /// <summary>
        /// 死区电压编辑处理
        /// </summary>
        private void aiDeadZoneVoltage_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // Same flow as the filter-time handler, using unsigned 16-bit values and the dead-zone
            // address and limits.
            CellContext cxt = (CellContext)sender;

            // Same Tag rule as the filter handler.
            if (grid_IO[cxt.Position].Tag == null)
                return;

            int index = (int)grid_IO[cxt.Position].Tag;

            var aiCfg = this.theDrvInfo.DrvFeature.IoCfg.AiConfig;
            var aiInfo = aiCfg.GetAiInfo(index);
            if (aiInfo == null)
                return;

            // The limits come from the dead-zone entry in the parameter table. Without that entry,
            // the edit is ignored.
            var aiPn = this.theDrvInfo.PnInfoMgr.GetPnInfo(aiInfo.AiDeadZonePnAddr);
            if (aiPn == null)
                return;

            string text = "0";
            if (grid_IO[cxt.Position].Value != null)
            {
                text = grid_IO[cxt.Position].Value.ToString();
            }
            else
            {
                grid_IO[cxt.Position].Value = text;
            }

            var data = (ushort)0;
            // Same unsigned parse as the filter: text outside 0 to 65535 restores the stored
            // value.
            if (!ushort.TryParse(text, out data))
            {
                var funcBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);
                if (funcBuff != null)
                {
                    var funcCode = BitConverter.ToUInt16(funcBuff, 0);
                    grid_IO[cxt.Position].Value = funcCode.ToString();

                    this.grid_IO.Selection.SelectCell(cxt.Position, true);
                }
            }
            else
            {
                var minValue = BitConverter.ToUInt16(aiPn.MinValue, 0);
                var maxValue = BitConverter.ToUInt16(aiPn.MaxValue, 0);
                // The limits are inclusive and compared as unsigned values.
                if (data < minValue || data > maxValue)
                {
                    var funcBuff = this.thePortsData.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);
                    if (funcBuff != null)
                    {
                        var funcCode = BitConverter.ToUInt16(funcBuff, 0);
                        grid_IO[cxt.Position].Value = funcCode.ToString();

                        this.grid_IO.Selection.SelectCell(cxt.Position, true);
                    }
                }
                else
                {
                    // Only an address that already holds bytes is written.
                    var buff = this.thePortsData.GetPortFuncCode(aiInfo.AiDeadZonePnAddr);
                    if (buff != null)
                    {
                        var funcBuff = BitConverter.GetBytes(data);
                        this.thePortsData.SetPortFuncCode(aiInfo.AiDeadZonePnAddr, funcBuff);
                    }
                }
            }
        }

        /// <summary>
        /// AI备注编辑处理
        /// </summary>
        private void aiNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            // Same pattern as the other note handlers: the text is read and nothing is stored.
            CellContext cxt = (CellContext)sender;

            string text = string.Empty;
            bool isDataChanged = false;

            if (cxt.Value == null)
                return;

            text = cxt.Value.ToString();

        }

        #endregion

        #endregion

        #region 处理按钮响应

        #region 通讯功能

        /// <summary>
        /// 点击读取按钮
        /// </summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            // Read_Start ignores a click while a read is already running, and the buttons are
            // disabled during a transfer anyway.
            this.Read_Start();
        }

        /// <summary>
        /// 点击写入按钮
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            string text;

            // 写入前检测数据格式：与面板设置匹配
            text = GetUiText("PortCfg_CheckConfig");
            // The status line first shows the checking text, then either the error text or the
            // worker's own messages.
            Status_ShowNormalMessage(text);

            // Write is refused while any DI or DO list holds a duplicate or drive data is missing,
            // so the drive never receives clashing assignments from this form.
            if (this.IO_CheckPortConfig() == false)
            {
                // On failure the error icons in column 0 show the clashing ports, because
                // IO_CheckPortConfig has just set the flags. Those icons are redrawn only by the
                // next draw or icon update.
                text = GetUiText("PortCfg_ConfigError");
                Status_ShowErrorMessage(text);

                return;
            }

            // Start worker thread
            this.Write_Start();
        }

        #endregion

        #region 文件传输功能

        /// <summary>
        /// 点击导入配置按钮
        /// </summary>
        private void button_Import_Click(object sender, EventArgs e)
        {
            // Import goes straight to the file dialog. The duplicate check runs only after the
            // file's values have been merged.
            this.ImportConfig();
        }

        /// <summary>
        /// 点击导出配置按钮
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            string text;

            // 导出前检测数据格式：与面板设置匹配
            text = GetUiText("PortCfg_CheckConfig");
            Status_ShowNormalMessage(text);

            // Uses the same guard as Write, so no exported file holds clashing assignments.
            if (this.IO_CheckPortConfig() == false)
            {
                text = GetUiText("PortCfg_ConfigError");
                Status_ShowErrorMessage(text);

                return;
            }

            // ExportConfig handles the file dialog, the overwrite test and the save.
            this.ExportConfig();
        }

        #endregion

        #region 功能响应

        /// <summary>
        /// Event: 启动参数数据同步对话窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SyncToParamEditor_Click(object sender, EventArgs e)
        {
            // The sync dialog is modal. Its completion events fire while it is open, and the
            // handlers refresh this form or pass the result on.
            PortDataSyncForm theSyncForm = new PortDataSyncForm();
            // Both completion handlers are attached before the dialog is shown.
            theSyncForm.SyncFromParamEditorCompleted += new EventHandler<EventArgs>(ThePortsSyncForm_SyncFromParamEditorCompleted);
            theSyncForm.SyncToParamEditorCompleted += new EventHandler<EventArgs>(ThePortsSyncForm_SyncToParamEditorCompleted);

            // A default AxisInfo is passed, so its field values are whatever AxisInfo starts with.
            AxisInfo axisObject = new AxisInfo();

            // The dialog gets the whole project and a default axis.
            theSyncForm.LoadToCompare(this.theDrvProj, axisObject);
            theSyncForm.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog with this form as owner blocks until the dialog closes.
            theSyncForm.ShowDialog(this);
        }

        private void ThePortsSyncForm_SyncFromParamEditorCompleted(object sender, EventArgs e)
        {
            // The check comes before the show because IO_ShowPortConfig draws icons from the flags
            // the check sets.
            this.IO_CheckPortConfig();
            this.IO_ShowPortConfig();

            string text = GetUiText("PortSync_FromParamEditorCompleted");
            // Shown after the grid has been refreshed from the synced data.
            Status_ShowOKMessage(text);
        }

        private void ThePortsSyncForm_SyncToParamEditorCompleted(object sender, EventArgs e)
        {
            // Passes the notification to whoever subscribed; nothing happens without a subscriber.
            if (SyncToParameterEditorCompleted != null)
            {
                // The form is passed on as sender, not the sync dialog.
                SyncToParameterEditorCompleted(this, e);
            }

            string text = GetUiText("PortSync_ToParamEditorCompleted");
            // The status message is shown whether or not anyone subscribed.
            Status_ShowOKMessage(text);
        }

        /// <summary>
        /// Raised after the sync dialog reports that data went to the parameter editor. Subscribers
        /// decide what happens next.
        /// </summary>
        public event EventHandler SyncToParameterEditorCompleted;

        /// <summary>
        /// 点击IO监视弹出窗体
        /// </summary>
        private void button_IoMonitor_Click(object sender, EventArgs e)
        {
            if (ActivatePortMonitor != null)
            {
                // The button, not the form, is passed on as sender.
                ActivatePortMonitor(sender, e);
            }
        }

        /// <summary>
        /// Raised when the I/O monitor button is clicked. This form opens no monitor itself.
        /// </summary>
        public event EventHandler ActivatePortMonitor;

        #endregion

        #endregion

        #region 文件传输功能

        #region 文件传输功能

        /// <summary>
        /// 输出配置文件
        /// </summary>
        private void ExportConfig()
        {
            // Without project or port data, the method returns without any message.
            if (this.thePortsData == null || this.theDrvProj == null)
                return;

            // 获取文件名和地址
            string postfix = PortConfigFile.GetFileExtension();

            var dlgFileSave = new SaveFileDialog();
            dlgFileSave.Title = this.Text + " - " + GetUiText("PortCfg_ExportConfig");
            // The suggested name is the drive's visible model, an underscore, and the time-stamped
            // name from GetDefaultFileName.
            dlgFileSave.FileName = this.theDrvInfo.VisibleModel + "_" + GetDefaultFileName();
            // The filter has a label part and, after the "|", the pattern *ext built from
            // PortConfigFile's extension.
            dlgFileSave.Filter = "Lorvebex " + GetUiText("PortCfg_ConfigDataFile") + " ( *" + postfix + " ) | *" + postfix;
            // CheckFileExists is off so that a new file name can be typed. Overwriting an existing
            // file is tested afterwards in ExportConfig_CheckFileName.
            dlgFileSave.CheckPathExists = true;
            dlgFileSave.CheckFileExists = false;
            // The dialog opens in the last folder used, or in the project work path.
            dlgFileSave.InitialDirectory = GetDefaultFilePath();

            // Any result other than OK, such as Cancel, ends the export with no message.
            DialogResult dlgResult = dlgFileSave.ShowDialog(this);
            if (dlgResult != DialogResult.OK)
                return;

            // The chosen folder is remembered before the file check, so it is kept even if saving
            // is then refused.
            string fileFullName = dlgFileSave.FileName;
            string fileDir = Path.GetDirectoryName(fileFullName);

            // 设置默认操作路径
            SetDefaultFilePath(fileDir);

            // 存储文件前检验：存在文件不可改写则返回
            if (this.ExportConfig_CheckFileName(fileFullName) == false)
            {
                return;
            }

            // 保存数据到文件
            try
            {
                // Axis 0 and base 0 are saved into the file with the data.
                AxisInfo axisObject = new AxisInfo();
                axisObject.AxisIndex = 0;   // 0 as Default
                axisObject.PnAddrBase = 0;  // 0 as Default

                // Any exception from Save is shown in the status bar instead of reaching the
                // caller.
                PortConfigFile.Save(fileFullName, this.theDrvInfo, axisObject, this.thePortsData);
                // The full path is shown so the user can find the file.
                string text = GetUiText("PortCfg_ExportConfigOK") + ": " + fileFullName;
                Status_ShowOKMessage(text);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. The partly written file, if any, is left as
                // it is.
                string text = GetUiText("PortCfg_ExportConfigFail") + ": " + ex.Message;
                Status_ShowErrorMessage(text);
            }
        }

        /// <summary>
        /// 存储文件前检验：返回文件访问信息
        /// </summary>
        private bool ExportConfig_CheckFileName(string fileFullName)
        {
            // 文件是否存在检测
            if (!System.IO.File.Exists(fileFullName))
                return true;

            // A file that does not exist passes. An existing file passes if it can be opened for
            // reading, and fails with a status message when opening raises IOException.
            System.IO.FileInfo fileObj = new System.IO.FileInfo(fileFullName);
            if (fileObj == null)
            {
                string text = GetUiText("FileExistAndCantOverwrite") + ": " + fileFullName;
                Status_ShowErrorMessage(text);

                return false;
            }

            // Opening for reading is the access test. The file's contents are not read.
            try
            {
                // The stream is closed at once, because the open only tests access.
                FileStream fs = fileObj.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }

                return true;
            }
            catch (IOException)
            {
                // Only IOException is caught. An exception of another type, such as
                // UnauthorizedAccessException, leaves this method.
                string text = GetUiText("FileExistAndCantOverwrite") + ": " + fileFullName;
                Status_ShowErrorMessage(text);

                return false;
            }
        }

        /// <summary>
        /// 导入配置文件
        /// </summary>
        private void ImportConfig()
        {
            // As with export, the method does nothing without project or port data.
            if (this.thePortsData == null || this.theDrvProj == null)
                return;

            // 获取文件名和地址
            string postfix = PortConfigFile.GetFileExtension();

            // CheckFileExists is off, so existence is tested afterwards by
            // ImportParameters_CheckFileName, which reports through the status bar.
            var dlgFileOpen = new OpenFileDialog();
            dlgFileOpen.Title = this.Text + " - " + GetUiText("PortCfg_ImportConfig");
            // The file name box starts empty.
            dlgFileOpen.FileName = "";
            dlgFileOpen.Filter = "Lorvebex " + GetUiText("PortCfg_ConfigDataFile") + " ( *" + postfix + " ) | *" + postfix;
            dlgFileOpen.CheckPathExists = true;
            dlgFileOpen.CheckFileExists = false;
            // The dialog opens in the last folder used, or in the project work path.
            dlgFileOpen.InitialDirectory = GetDefaultFilePath();

            // Any result other than OK ends the import with no message.
            DialogResult dlgResult = dlgFileOpen.ShowDialog(this);
            if (dlgResult != DialogResult.OK)
                return;

            string fileFullName = dlgFileOpen.FileName;
            string fileDir = Path.GetDirectoryName(fileFullName);

            // 设置默认操作路径
            SetDefaultFilePath(fileDir);

            // 读取文件前检验：文件是否存在
            if (this.ImportParameters_CheckFileName(fileFullName) == false)
            {
                return;
            }

            // 读取数据
            try
            {
                // The file is loaded into a separate object. Current port data is untouched until
                // the comparison dialog raises LoadImportPortConfig.
                var portCfg = new PortConfigData();
                // Load fills the new object from the file. An exception from Load or from the
                // dialog below goes to the catch block.
                PortConfigFile.Load(fileFullName, portCfg);

                // 启动比较窗口
                PortImportInfoForm theImportInfoForm = new PortImportInfoForm();
                AxisInfo axisObject = new AxisInfo();
                // The dialog receives the drive info, a default axis, the current data and the
                // file data.
                theImportInfoForm.LoadToCompare(this.theDrvInfo, axisObject, this.thePortsData, portCfg);
                // The merge happens in this handler, which the dialog raises while it is still
                // open.
                theImportInfoForm.LoadImportPortConfig += new EventHandler<EventArgs>(TheImportInfoForm_LoadImportPortConfig);
                theImportInfoForm.StartPosition = FormStartPosition.CenterScreen;
                // Returns once the dialog is closed, either by the user or by the merge handler.
                theImportInfoForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                string text = GetUiText("PortCfg_ImportConfigFail") + ": " + ex.Message;
                Status_ShowErrorMessage(text);
            }
        }

        /// <summary>
        /// Runs merge, check, then show, because the show reads the flags the check sets. The
        /// handler closes the comparison dialog itself after reporting success.
        /// </summary>
        private void TheImportInfoForm_LoadImportPortConfig(object sender, EventArgs e)
        {
            // Only a PortImportInfoForm sender is accepted, because the data to merge is taken
            // from it.
            var theParaImportInfo = sender as PortImportInfoForm;
            if (theParaImportInfo == null)
                return;

            // The dialog hands back the loaded data, which holds the file's drive info and axis
            // info.
            var portConfigLoadFromFile = theParaImportInfo.GetImportPortsData();
            if (portConfigLoadFromFile == null)
                return;

            this.Import_LoadPortConfig(portConfigLoadFromFile);
            this.IO_CheckPortConfig();

            this.IO_ShowPortConfig();

            // The dialog is updated and closed from here. ShowDialog in ImportConfig returns after
            // this Close.
            theParaImportInfo.ImportSuccess_Update();
            theParaImportInfo.Close();

            // FileFullName of the loaded data names the file in the message.
            string text = GetUiText("PortCfg_ImportConfigOK") + ": " + portConfigLoadFromFile.FileFullName;
            Status_ShowOKMessage(text);
        }

        /// <summary>
        /// 用文件数据载入刷新可编辑控件
        /// </summary>
        private void Import_LoadPortConfig(PortConfigData data_Import)
        {
            // Copies file values into current data one parameter at a time. A value is copied only
            // when both sides enable the section and the parameter sits at the same offset from
            // its axis address base. Parameters without a match keep their current value. For
            // example, a current P address of 0x0310 with base 0 matches a file P address of
            // 0x0310 with base 0 and is copied; if the file lists 0x0312 for that port, it is
            // skipped.
            var drvInfo_Current = this.theDrvInfo;
            // A fresh AxisInfo is used for the current side, so its default AxisIndex picks the
            // drive feature and its default PnAddrBase becomes the current base.
            var axisInfo_Current = new AxisInfo();
            var data_Current = this.thePortsData;
            // A new object is never null, so only the drive info and the data decide this test.
            if (drvInfo_Current == null || axisInfo_Current == null || data_Current == null)
                return;

            // The current feature is taken per axis through GetDriveFeature rather than through
            // DrvFeature.
            var currentDrvFeature = drvInfo_Current.GetDriveFeature(axisInfo_Current.AxisIndex);
            if (currentDrvFeature == null)
                return;

            var currentIoCfg = currentDrvFeature.IoCfg;
            if (currentIoCfg == null)
                return;

            // The file carries its own drive info and axis info, saved with the data.
            var drvInfo_Import = data_Import.DriveInfo_LoadFromFile;
            var axisInfo_Import = data_Import.AxisInfoObject;
            // data_Import is used above before this null test, so the caller must pass a non-null
            // object.
            if (drvInfo_Import == null || axisInfo_Import == null || data_Import == null)
                return;

            var importDrvFeature = drvInfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            if (importDrvFeature == null)
                return;

            var importIoCfg = importDrvFeature.IoCfg;
            if (importIoCfg == null)
                return;

            ushort paramAddr_Current = 0;
            ushort paramBase_Current = axisInfo_Current.PnAddrBase;
            ushort paramAddr_Import = 0;
            ushort paramBase_Import = axisInfo_Import.PnAddrBase;
            byte[] paramBuff = null;

            // 批量操作代码
            if (currentIoCfg.DiEnabled && importIoCfg.DiEnabled)
            {
                var currentDiCfg = currentIoCfg.DiConfig;
                var importDiCfg = importIoCfg.DiConfig;

                var currentDiInfo = (DriveDIInfo)null;
                var importDiInfo = (DriveDIInfo)null;

                // Ports are paired by index over the current drive's count. A pair is skipped when
                // either side returns no info for that index.
                int diCount = currentDiCfg.DiCount;

                for (int i = 0; i < diCount; ++i)
                {
                    currentDiInfo = currentDiCfg.GetDiInfo(i);
                    importDiInfo = importDiCfg.GetDiInfo(i);

                    if (currentDiInfo != null && importDiInfo != null)
                    {
                        // Comparing offsets lets a file saved with a different base still match: a
                        // file base of 0x0100 with address 0x0410 matches a current base of 0 with
                        // address 0x0310.
                        if (currentDiInfo.PFuncPnAddr - paramBase_Current == importDiInfo.PFuncPnAddr - paramBase_Import)
                        {
                            // The file's bytes are copied as they are, with no range or duplicate
                            // check. The check run by the caller afterwards flags any clashes.
                            paramBuff = data_Import.GetPortFuncCode(importDiInfo.PFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentDiInfo.PFuncPnAddr, paramBuff);
                            }
                        }

                        if (currentDiInfo.SFuncPnAddr - paramBase_Current == importDiInfo.SFuncPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importDiInfo.SFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentDiInfo.SFuncPnAddr, paramBuff);
                            }
                        }

                        if (currentDiInfo.TFuncPnAddr - paramBase_Current == importDiInfo.TFuncPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importDiInfo.TFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentDiInfo.TFuncPnAddr, paramBuff);
                            }
                        }

                        // PLC_X values are merged only when both drives support PLC_X.
                        if (currentDiCfg.PlcXEnabled && importDiCfg.PlcXEnabled)
                        {
                            // PLC_X addresses are cut to 16 bits before the offsets are compared.
                            paramAddr_Current = (ushort)currentDiCfg.GetPlcXPnAddr(i);
                            paramAddr_Import = (ushort)importDiCfg.GetPlcXPnAddr(i);

                            // Both sides of the comparison are ushort values promoted to int, so a
                            // negative offset stays negative.
                            if (paramAddr_Current - paramBase_Current == paramAddr_Import - paramBase_Import)
                            {
                                paramBuff = data_Import.GetPortFuncCode(paramAddr_Import);
                                if (paramBuff != null)
                                {
                                    data_Current.SetPortFuncCode(paramAddr_Current, paramBuff);
                                }
                            }
                        }
                    }
                }

                // The polarity word is copied whole, so every port's bit comes from the file.
                if (currentDiCfg.DiPolarityEnabled && importDiCfg.DiPolarityEnabled)
                {
                    // Only when the offsets match is the file's polarity word copied over the
                    // current one.
                    if (currentDiCfg.DiPolarityPnAddr - paramBase_Current == importDiCfg.DiPolarityPnAddr - paramBase_Import)
                    {
                        paramBuff = data_Import.GetPortFuncCode(importDiCfg.DiPolarityPnAddr);
                        if (paramBuff != null)
                        {
                            data_Current.SetPortFuncCode(currentDiCfg.DiPolarityPnAddr, paramBuff);
                        }
                    }
                }
            }

            // The DO merge mirrors the DI one: per-port P, S, T and PLC_Y values, then the whole
            // DO polarity word.
            if (currentIoCfg.DoEnabled && importIoCfg.DoEnabled)
            {
                var currentDoCfg = currentIoCfg.DoConfig;
                var importDoCfg = importIoCfg.DoConfig;

                var currentDoInfo = (DriveDOInfo)null;
                var importDoInfo = (DriveDOInfo)null;

                int doCount = currentDoCfg.DoCount;

                for (int i = 0; i < doCount; ++i)
                {
                    currentDoInfo = currentDoCfg.GetDoInfo(i);
                    importDoInfo = importDoCfg.GetDoInfo(i);

                    if (currentDoInfo != null && importDoInfo != null)
                    {
                        if (currentDoInfo.PFuncPnAddr - paramBase_Current == importDoInfo.PFuncPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importDoInfo.PFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentDoInfo.PFuncPnAddr, paramBuff);
                            }
                        }

                        if (currentDoInfo.SFuncPnAddr - paramBase_Current == importDoInfo.SFuncPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importDoInfo.SFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentDoInfo.SFuncPnAddr, paramBuff);
                            }
                        }

                        if (currentDoInfo.TFuncPnAddr - paramBase_Current == importDoInfo.TFuncPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importDoInfo.TFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentDoInfo.TFuncPnAddr, paramBuff);
                            }
                        }

                        // PLC_Y values are merged only when both drives support PLC_Y.
                        if (currentDoCfg.PlcYEnabled && importDoCfg.PlcYEnabled)
                        {
                            paramAddr_Current = (ushort)currentDoCfg.GetPlcYPnAddr(i);
                            paramAddr_Import = (ushort)importDoCfg.GetPlcYPnAddr(i);

                            if (paramAddr_Current - paramBase_Current == paramAddr_Import - paramBase_Import)
                            {
                                paramBuff = data_Import.GetPortFuncCode(paramAddr_Import);
                                if (paramBuff != null)
                                {
                                    data_Current.SetPortFuncCode(paramAddr_Current, paramBuff);
                                }
                            }
                        }
                    }
                }

                // The DO polarity word is copied whole when both sides enable it and the offsets
                // match.
                if (currentDoCfg.DoPolarityEnabled && importDoCfg.DoPolarityEnabled)
                {
                    if (currentDoCfg.DoPolarityPnAddr - paramBase_Current == importDoCfg.DoPolarityPnAddr - paramBase_Import)
                    {
                        paramBuff = data_Import.GetPortFuncCode(importDoCfg.DoPolarityPnAddr);
                        if (paramBuff != null)
                        {
                            data_Current.SetPortFuncCode(currentDoCfg.DoPolarityPnAddr, paramBuff);
                        }
                    }
                }
            }

            // The AI merge copies the function, filter, bias and dead-zone values per port, with
            // the same offset rule.
            if (currentIoCfg.AiEnabled && importIoCfg.AiEnabled)
            {
                var currentAiCfg = currentIoCfg.AiConfig;
                var importAiCfg = importIoCfg.AiConfig;

                var currentAiInfo = (DriveAIInfo)null;
                var importAiInfo = (DriveAIInfo)null;

                int aiCount = currentAiCfg.AiCount;
                for (int i = 0; i < aiCount; ++i)
                {
                    currentAiInfo = currentAiCfg.GetAiInfo(i);
                    importAiInfo = importAiCfg.GetAiInfo(i);

                    if (currentAiInfo != null && importAiInfo != null)
                    {
                        if (currentAiInfo.AiFuncPnAddr - paramBase_Current == importAiInfo.AiFuncPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importAiInfo.AiFuncPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentAiInfo.AiFuncPnAddr, paramBuff);
                            }
                        }

                        if (currentAiInfo.AiFilterPnAddr - paramBase_Current == importAiInfo.AiFilterPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importAiInfo.AiFilterPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentAiInfo.AiFilterPnAddr, paramBuff);
                            }
                        }

                        if (currentAiInfo.AiBiasPnAddr - paramBase_Current == importAiInfo.AiBiasPnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importAiInfo.AiBiasPnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentAiInfo.AiBiasPnAddr, paramBuff);
                            }
                        }

                        if (currentAiInfo.AiDeadZonePnAddr - paramBase_Current == importAiInfo.AiDeadZonePnAddr - paramBase_Import)
                        {
                            paramBuff = data_Import.GetPortFuncCode(importAiInfo.AiDeadZonePnAddr);
                            if (paramBuff != null)
                            {
                                data_Current.SetPortFuncCode(currentAiInfo.AiDeadZonePnAddr, paramBuff);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 文件夹是否存在检测
        /// </summary>
        private bool ImportParameters_CheckFileName(string fileName)
        {
            // 文件是否存在检测
            if (!System.IO.File.Exists(fileName))
            {
                // Checks run in order: existence, then file format, then a test open. Each failure
                // shows its own status message and returns false.
                string text = GetUiText("FileNotExist") + ": " + fileName;
                Status_ShowErrorMessage(text);
                return false;
            }

            // IsLegalFile decides whether the file is a supported port-config file. Its test lives
            // in PortConfigFile.
            if (!PortConfigFile.IsLegalFile(fileName))
            {
                string text = GetUiText("UnsupportedFile") + ": " + fileName;
                Status_ShowErrorMessage(text);
                return false;

            }

            // 文件读取占用情况
            FileInfo fileObj = new FileInfo(fileName);
            if (fileObj == null)
            {
                string text = GetUiText("ReadFileInfoFail") + ": " + fileName;
                Status_ShowErrorMessage(text);
                return false;
            }

            try
            {
                // Opening and closing only test that the file can be read now.
                FileStream fs = fileObj.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }

                return true;
            }
            catch (IOException)
            {
                // An IOException, as from a file held open elsewhere, ends the import with a
                // status message.
                string text = GetUiText("CanNotOpenOccupiedFile") + ": " + fileName;
                Status_ShowErrorMessage(text);

                return false;
            }
        }

        /// <summary>
        /// 获取默认文件名
        /// </summary>
        private string GetDefaultFileName()
        {
            // Builds "IO_" plus the date, "_" and the time to the second. Every part except the
            // year is padded to two digits, so month 3 becomes "03".
            string filePath = "IO";

            // DateTime.Now gives local time. It is read once, so all the parts come from the same
            // instant.
            var dtNow = System.DateTime.Now;
            filePath += "_" + dtNow.Year.ToString();
            filePath += dtNow.Month.ToString().PadLeft(2, '0');
            filePath += dtNow.Day.ToString().PadLeft(2, '0');

            filePath += "_" + dtNow.Hour.ToString().PadLeft(2, '0');
            filePath += dtNow.Minute.ToString().PadLeft(2, '0');
            filePath += dtNow.Second.ToString().PadLeft(2, '0');

            // For a time of 9:05:02 the time part is _090502, after the date part.
            return filePath;
        }

        /// <summary>
        /// 获取默认文件路径
        /// </summary>
        private string GetDefaultFilePath()
        {
            string recentPath = "";

            if (this.theDrvProj != null)
            {
                // 如果没有近期文件路径，则设为工作目录
                recentPath = this.theDrvProj.UserPreference.GetRecentPath();
                // Falls back to the project work path when the remembered path is empty or no
                // longer exists. The work path itself is not checked. Without a project the result
                // is "".
                if (string.IsNullOrEmpty(recentPath))
                {
                    // An empty remembered path falls back to the work path.
                    recentPath = this.theDrvProj.FileMgr.Workpath;
                }

                // Also replaces a remembered folder that has since been deleted or renamed.
                if (!System.IO.Directory.Exists(recentPath))
                {
                    recentPath = this.theDrvProj.FileMgr.Workpath;
                }
            }

            return recentPath;
        }

        /// <summary>
        /// 缓存文件路径
        /// </summary>
        private void SetDefaultFilePath(string filePath)
        {
            // Without a project the chosen folder is not remembered.
            if (this.theDrvProj != null)
            {
                // The next file dialog opens in this folder, through GetDefaultFilePath.
                this.theDrvProj.UserPreference.SetRecentPath(filePath);
            }
        }

        #endregion

        #endregion

        #region 线程启动处理：消息连接和报文

        #region 串口启动/停止管理

        #region 端口配置数据的读取相关操作

        /// <summary>
        /// 启动从驱动器读取端口配置数据的线程
        /// </summary>
        private void Read_Start()
        {
            // A second start while reading is ignored. The device serial number comes from
            // theDrvProj, so Attach must have run first.
            if (this.theReadWorker.IsRunning)
                return;

            // A new parameter object is built for each run, so a later start picks up current
            // project values.
            PortConfigWorkerParameter workerParameter = new PortConfigWorkerParameter();

            workerParameter.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            workerParameter.DrvInfo = this.theDrvInfo;
            // The active comm server is fetched at each start, so a connection change applies to
            // the next read.
            workerParameter.TheCommServer = DriveCommService.GetActiveCommServer();

            // The worker gets the same PortConfigData instance the grid edits, so read values land
            // in it directly and the grid shows them once TaskEnd reports success.
            workerParameter.Data = this.thePortsData;

            // Progress and results come back through the events wired in InitializeReadWorker.
            theReadWorker.Run(workerParameter);
        }

        /// <summary>
        /// 终止读取数据线程
        /// </summary>
        private void Read_Stop()
        {
            if (theReadWorker.IsRunning)
            {
                theReadWorker.Stop();
            }
        }

        #endregion

        #region 端口配置数据的读取相关线程操作

        /// <summary>
        /// 初始化读取线程并绑定相关事件函数
        /// </summary>
        private void InitializeReadWorker()
        {
            // One reader per form, created once and reused for every read.
            theReadWorker = new PortConfigReadWorker();

            // Every event gets a handler, and each handler queues its UI update with BeginInvoke.
            this.theReadWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_WorkStart);
            this.theReadWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_WorkEnd);

            this.theReadWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_MatchDriveInfoStart);
            this.theReadWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_MatchDriveInfoEnd);

            this.theReadWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_TaskStart);
            this.theReadWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_TaskEnd);

            this.theReadWorker.CommInsStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_CommInsStart);
            this.theReadWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_CommInsEnd);

            this.theReadWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_CommErrorRetry);
            this.theReadWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_HasException);
        }

        private void theReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Worker events arrive on the worker thread. The update is queued to the UI thread
            // with BeginInvoke, which needs a window handle, hence the check. BeginInvoke does not
            // wait, so the worker continues before the status bar changes.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_WorkStart_Update);
                // The event args object is passed on as the only argument of the update method.
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void ReadPortConfig_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // 显示界面

            string text = GetUiText("PortCfg_ReadCfg");
            Status_ShowNormalMessage(text);

            // Disables all buttons until the transfer ends.
            CommStart_Update();
        }

        private void theReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_WorkEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }
        /// <summary>
        /// WorkEnd only re-enables the buttons. The outcome text comes from TaskEnd.
        /// </summary>
        private void ReadPortConfig_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void theReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_MatchDriveInfoStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }
        /// <summary>
        /// Nothing is shown when drive matching starts.
        /// </summary>
        private void ReadPortConfig_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_MatchDriveInfoEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void ReadPortConfig_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 is shown as an error text; 10000 shows nothing.
            if (e.TheCommStatus != 10000)
            {
                string text;
                // The status text comes from GetCommStatusString, which first maps the number to a
                // text key.
                text = this.GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorMessage(text);
            }
        }

        private void theReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_TaskStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void ReadPortConfig_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            // Only task 1 is reported; other task IDs pass silently.
            if (e.Task.ID == 1)
            {
                string text = GetUiText("PortCfg_ReadCfg");
                Status_ShowNormalMessage(text);
            }
        }

        private void theReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_TaskEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void ReadPortConfig_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                // Result 1 counts as success and reloads the grid from the data, and result 2
                // shows an error. Any other result shows nothing.
                if (e.Task.Result == 1)
                {
                    // 读取成功
                    string text = GetUiText("PortCfg_ReadCfgOK");
                    Status_ShowOKMessage(text);

                    // 处理端子配置数据：显示设置、标志检测
                    this.IO_CheckPortConfig();
                    // The check runs first so that the icons drawn match the values just read.
                    this.IO_ShowPortConfig();
                }
                else if (e.Task.Result == 2)
                {
                    // 读取失败
                    string text = GetUiText("PortCfg_ReadCfgError");
                    Status_ShowErrorMessage(text);
                }
            }
        }

        private void TheReadWorker_CommInsStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(Read_CommInsStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        /// <summary>
        /// Nothing is shown when a read instruction starts.
        /// </summary>
        private void Read_CommInsStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheReadWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(Read_CommInsEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void Read_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Ins == null)
                return;

            // The second command entry is shown as the parameter number, padded to four digits, so
            // 12 becomes Pn0012.
            ushort pn = (ushort)e.Ins.CmdList[1];

            // For reads, result 2 marks a successful instruction, while the write path uses 1.
            if (e.Ins.Result == 2)
            {
                string text = GetUiText("Comm_Read");
                text += " Pn" + pn.ToString().PadLeft(4, '0') + " " + GetUiText("Comm_Success");
                // Progress counts from 0 and is shown from 1, so Progress 0 of 20 reads "1 / 20".
                text += "（" + (e.Progress + 1).ToString() + " / " + e.MaxProgress.ToString() + "）";

                // The progress bar takes the maximum and the zero-based progress as they are, with
                // the text beside them.
                this.Status_ShowProgress(e.MaxProgress, e.Progress, text);
            }
        }

        private void theReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_CommErrorRetry_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void ReadPortConfig_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // The try numbers are shown as given: TryIndex 2 and TryCount 3 give a text ending in
            // (2/3) ...
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningMessage(text);
        }

        private void theReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(ReadPortConfig_HasException_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void ReadPortConfig_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // ExceptionObject must be set when this event is raised, because its Message is read
            // without a test.
            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(text);

            // An exception also re-enables the buttons, as WorkEnd would.
            CommEnd_Update();
        }

        #endregion

        #region 端口配置数据的写入相关操作

        /// <summary>
        /// 启动向驱动器写入端口配置数据的线程
        /// </summary>
        private void Write_Start()
        {
            // Does not run the duplicate check itself, so callers must check first, as the Write
            // button does. A second start while writing is ignored.
            if (this.theWriteWorker.IsRunning)
                return;

            // 主线程处理工作参数

            PortConfigWorkerParameter workerParameter = new PortConfigWorkerParameter();

            workerParameter.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            workerParameter.DrvInfo = this.theDrvInfo;
            workerParameter.TheCommServer = DriveCommService.GetActiveCommServer();

            workerParameter.Data = this.thePortsData;

            // As with reading, the worker gets the same PortConfigData instance the grid edits.
            theWriteWorker.Run(workerParameter);
        }

        /// <summary>
        /// 终止写入数据线程
        /// </summary>
        private void Write_Stop()
        {
            if (theWriteWorker.IsRunning)
            {
                theWriteWorker.Stop();
            }
        }

        #endregion

        #region 端口配置数据的写入相关线程操作

        /// <summary>
        /// 初始化写入线程并绑定相关事件函数
        /// </summary>
        private void InitializeWriteWorker()
        {
            // One writer per form, reused for every write.
            theWriteWorker = new PortConfigWriteWorker();

            // Same event set as the reader, each with a handler that queues a UI update.
            this.theWriteWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_WorkStart);
            this.theWriteWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_WorkEnd);

            this.theWriteWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_MatchDriveInfoStart);
            this.theWriteWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_MatchDriveInfoEnd);

            this.theWriteWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_TaskStart);
            this.theWriteWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_TaskEnd);

            this.theWriteWorker.CommInsStart += new EventHandler<DrvCommWorkerEventArgs>(TheWriteWorker_CommInsStart);
            this.theWriteWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheWriteWorker_CommInsEnd);

            this.theWriteWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_CommErrorRetry);
            this.theWriteWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_HasException);
        }

        private void theWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_WorkStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        /// <summary>
        /// Unlike the read start, no status text is shown here; TaskStart shows the writing text.
        /// </summary>
        private void WritePortConfig_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }


        private void theWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_WorkEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void WritePortConfig_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Re-enables the buttons when the write worker finishes.
            CommEnd_Update();
        }

        private void theWriteWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_MatchDriveInfoStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }
        /// <summary>
        /// Nothing is shown when drive matching starts.
        /// </summary>
        private void WritePortConfig_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_MatchDriveInfoEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void WritePortConfig_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Same rule as the read path: only status 10000 passes without a message.
            if (e.TheCommStatus != 10000)
            {
                string text;
                text = this.GetCommStatusString(e.TheCommStatus);
                Status_ShowErrorMessage(text);
            }
        }

        private void theWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_TaskStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void WritePortConfig_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                string text = GetUiText("PortCfg_WriteCfg");
                Status_ShowNormalMessage(text);
            }
        }

        private void theWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_TaskEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void WritePortConfig_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            if (e.Task.ID == 1)
            {
                // Result 1 is success and 2 is failure; the grid is not reloaded after a write.
                if (e.Task.Result == 1)
                {
                    // 写入成功
                    string text = GetUiText("PortCfg_WriteCfgOK");
                    Status_ShowOKMessage(text);
                }
                else if (e.Task.Result == 2)
                {
                    // 写入失败
                    string text = GetUiText("PortCfg_WriteCfgError");
                    Status_ShowErrorMessage(text);
                }
            }
        }

        private void TheWriteWorker_CommInsStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(Write_CommInsStart_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        /// <summary>
        /// Nothing is shown when a write instruction starts.
        /// </summary>
        private void Write_CommInsStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheWriteWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(Write_CommInsEnd_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void Write_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Ins == null)
                return;

            // For writes, result 1 marks a successful instruction.
            if (e.Ins.Result == 1)
            {
                // CmdList[1] is shown as the parameter number, as on the read side.
                ushort pn = (ushort)e.Ins.CmdList[1];

                string text = GetUiText("Comm_Write");
                text += " Pn" + pn.ToString().PadLeft(4, '0') + " " + GetUiText("Comm_Success");
                text += "（" + (e.Progress + 1).ToString() + " / " + e.MaxProgress.ToString() + "）";

                // Same progress display as the read path.
                this.Status_ShowProgress(e.MaxProgress, e.Progress, text);
            }
        }

        private void theWriteWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_CommErrorRetry_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        /// <summary>
        /// Same retry text as the read path.
        /// </summary>
        private void WritePortConfig_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningMessage(text);
        }

        private void theWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                delegateAsyncMethod asyncMethod;
                asyncMethod = new delegateAsyncMethod(WritePortConfig_HasException_Update);
                this.BeginInvoke(asyncMethod, new object[] { e });
            }
        }

        private void WritePortConfig_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string text = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(text);

            // As on the read path, an exception also re-enables the buttons.
            CommEnd_Update();
        }

        #endregion

        #region 通用串口操作函数

        /// <summary>
        /// 工作线程事件：在界面线程中更新显示
        /// </summary>
        private delegate void delegateAsyncMethod(DrvCommWorkerEventArgs e);

        #endregion

        #region 通讯开始/结束显示状态

        /// <summary>
        /// Called on the UI thread from the WorkStart updates of both workers.
        /// </summary>
        private void CommStart_Update()
        {
            // 启动通讯时：控件禁用
            button_Read.Enabled = false;
            // All buttons stay disabled while a read or write runs, so no import, sync or second
            // transfer can start meanwhile. CommEnd_Update re-enables them on WorkEnd or on an
            // exception.
            button_Write.Enabled = false;
            button_Export.Enabled = false;
            button_Import.Enabled = false;

            button_SyncToParamEditor.Enabled = false;
            button_IoMonitor.Enabled = false;
        }

        /// <summary>
        /// Called from the WorkEnd and exception updates of both workers.
        /// </summary>
        private void CommEnd_Update()
        {
            // 停止通讯时：控件启用
            button_Read.Enabled = true;
            button_Write.Enabled = true;
            button_Export.Enabled = true;
            button_Import.Enabled = true;

            button_SyncToParamEditor.Enabled = true;
            button_IoMonitor.Enabled = true;
        }

        #endregion

        #endregion

        #endregion

        #region 辅助方法

        /// <summary>
        /// 获取指定语言文本
        /// </summary>
        private string GetUiText(string stringName)
        {
            // Every localized text in this form comes through here.
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// 获取通讯状态字符串
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            // The status number is first mapped to a text key, which is then localized.
            string valueItem = ServoLib.UI.Utility.CommStatusText.Get(commStatus);
            return ServoLib.Language.LanguageManager.GetCommonString(valueItem);
        }

        #region Status Bar

        /// <summary>
        /// Green background with white text.
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }

        /// <summary>
        /// Red background with white text.
        /// </summary>
        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }


        /// <summary>
        /// Dark orange background with white text.
        /// </summary>
        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /// <summary>
        /// Light gray background with black text, for plain progress notes.
        /// </summary>
        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        private void Status_ShowProgress(int maxProgress, int progress, string text)
        {
            theProgressBar.ShowProgress(maxProgress, progress, text);
        }
        #endregion

        /// <summary>
        /// 询问对话框
        /// </summary>
        private DialogResult ShowQuestionDialog(string message, MessageBoxButtons buttons)
        {
            // Shows a question box owned by this form and returns the button pressed.
            return MessageService.ShowMessageBox(this, message, MessageIcon.Question, buttons);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the container is disposed here. The grid, buttons and status bar are child controls
        /// and are disposed by base.Dispose.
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
        /// Lays out a two-column table: a 180-pixel panel with the six buttons on the left, the
        /// grid filling the rest, and a 36-pixel second row where the status bar spans both
        /// columns. The grid uses column selection, and IO_LoadPortConfigGrid replaces its six
        /// designer columns with nine.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.grid_IO = new SourceGrid.Grid();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_SyncToParamEditor = new System.Windows.Forms.Button();
            this.button_IoMonitor = new System.Windows.Forms.Button();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Import = new System.Windows.Forms.Button();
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
            this.tlp_Client.Controls.Add(this.grid_IO, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 362);
            this.tlp_Client.TabIndex = 0;
            // 
            // grid_IO
            // 
            this.grid_IO.ColumnsCount = 6;
            this.grid_IO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_IO.EnableSort = false;
            this.grid_IO.Location = new System.Drawing.Point(183, 3);
            this.grid_IO.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.grid_IO.Name = "grid_IO";
            this.grid_IO.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid_IO.SelectionMode = SourceGrid.GridSelectionMode.Column;
            this.grid_IO.Size = new System.Drawing.Size(398, 321);
            this.grid_IO.TabIndex = 3;
            this.grid_IO.TabStop = true;
            this.grid_IO.ToolTipText = "";
            // 
            // panel_Operation
            // 
            this.panel_Operation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Operation.Controls.Add(this.button_SyncToParamEditor);
            this.panel_Operation.Controls.Add(this.button_IoMonitor);
            this.panel_Operation.Controls.Add(this.button_Read);
            this.panel_Operation.Controls.Add(this.button_Write);
            this.panel_Operation.Controls.Add(this.button_Export);
            this.panel_Operation.Controls.Add(this.button_Import);
            this.panel_Operation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Operation.Location = new System.Drawing.Point(3, 3);
            this.panel_Operation.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_Operation.Name = "panel_Operation";
            this.panel_Operation.Size = new System.Drawing.Size(174, 321);
            this.panel_Operation.TabIndex = 4;
            // 
            // button_SyncToParamEditor
            // 
            this.button_SyncToParamEditor.Location = new System.Drawing.Point(14, 220);
            this.button_SyncToParamEditor.Name = "button_SyncToParamEditor";
            this.button_SyncToParamEditor.Size = new System.Drawing.Size(140, 29);
            this.button_SyncToParamEditor.TabIndex = 4;
            this.button_SyncToParamEditor.Text = "数据同步";
            this.button_SyncToParamEditor.UseVisualStyleBackColor = true;
            this.button_SyncToParamEditor.Click += new System.EventHandler(this.button_SyncToParamEditor_Click);
            // 
            // button_IoMonitor
            // 
            this.button_IoMonitor.Location = new System.Drawing.Point(14, 254);
            this.button_IoMonitor.Name = "button_IoMonitor";
            this.button_IoMonitor.Size = new System.Drawing.Size(140, 29);
            this.button_IoMonitor.TabIndex = 5;
            this.button_IoMonitor.Text = "I/O监视";
            this.button_IoMonitor.UseVisualStyleBackColor = true;
            this.button_IoMonitor.Click += new System.EventHandler(this.button_IoMonitor_Click);
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(14, 20);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(140, 29);
            this.button_Read.TabIndex = 0;
            this.button_Read.Text = "读取配置";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_Write
            // 
            this.button_Write.Location = new System.Drawing.Point(14, 54);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(140, 29);
            this.button_Write.TabIndex = 1;
            this.button_Write.Text = "写入配置";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(14, 154);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(140, 29);
            this.button_Export.TabIndex = 3;
            this.button_Export.Text = "导出配置";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // button_Import
            // 
            this.button_Import.Location = new System.Drawing.Point(14, 120);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(140, 29);
            this.button_Import.TabIndex = 2;
            this.button_Import.Text = "导入配置";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // theProgressBar
            // 
            this.theProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.SetColumnSpan(this.theProgressBar, 2);
            this.theProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theProgressBar.Location = new System.Drawing.Point(3, 329);
            this.theProgressBar.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.theProgressBar.Name = "theProgressBar";
            this.theProgressBar.Size = new System.Drawing.Size(578, 33);
            this.theProgressBar.TabIndex = 5;
            // 
            // PortConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "PortConfigForm";
            this.Text = "PortConfigForm";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_IoMonitor;
        /// <summary>
        /// Built in IO_LoadPortConfigGrid. The draw and icon methods walk its rows in the same
        /// order.
        /// </summary>
        private SourceGrid.Grid grid_IO;
        private System.Windows.Forms.Panel panel_Operation;
        private System.Windows.Forms.Button button_SyncToParamEditor;
        /// <summary>
        /// Status bar used by every Status_ method for messages and progress.
        /// </summary>
        private ProgressPane theProgressBar;

        #endregion
    }
}
