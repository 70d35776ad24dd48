/*
 * Shows the I/O port assignments of one drive axis in a SourceGrid table and lets the user edit,
 * read, write, import and export them. Attach binds the project and axis, builds the rows for each
 * enabled group (DI, DO, AI, VDI, VDO), runs the duplicate-code check and fills the cells. The
 * first time the form becomes visible, a background read refreshes the data. Grid editors turn the
 * chosen text or typed number into two bytes in the shared PortConfigData, then re-run the check
 * so the icons follow. Read and write run on worker objects whose events reach the UI thread
 * through BeginInvoke, and the buttons stay disabled while one runs. Write and export are refused
 * while a duplicate remains, and import merges a file into the current data only after the user
 * confirms it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using ServoLib.Language;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.DrvPort;
using ServoLib.FileX;
using ServoLib.UI.Grid;
using ServoLib.UI.Utility;

using DeviceComm;
using DeviceComm.Drive;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.MotorFile;

using DevAge.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;

using System.Drawing.Imaging;

using ComboBox = SourceGrid.Cells.Editors.ComboBox;
using TextBox = SourceGrid.Cells.Editors.TextBox;


namespace ServoLib.UI
{
    /// <summary>
    /// 端口配置窗口
    /// </summary>
    public class PortConfigFormX : Form
    {        
        /// <summary>
        /// The project that owns the drive. It supplies the data manager, device serial, file paths
        /// and user preferences.
        /// </summary>
        private ServoLib.Project.DriveProject theDrvProj;
        /// <summary>
        /// The axis whose ports are shown. Every feature lookup uses its AxisIndex.
        /// </summary>
        private ServoLib.Data.AxisInfo theAxisInfo = null;
        /// <summary>
        /// Product information for the attached drive. Every lookup of a port's Pn addresses, bit
        /// masks, value ranges and group flags starts from GetDriveFeature on this object with the
        /// axis index.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        private uint theDeviceSn = 0;
        /// <summary>
        /// The port values edited here. Grid edits, reads, writes, imports and exports all work on
        /// this one object.
        /// </summary>
        private ServoLib.Data.PortConfigData thePortsData = null;
        /// <summary>
        /// This stays true until the first time the form becomes visible, so the automatic read
        /// happens once.
        /// </summary>
        private bool EnableAutoStartMonitor = true;
        /// <summary>
        /// Created once in the constructor and reused for every read.
        /// </summary>
        private PortConfigReadWorkerX theReadWorker = null;
        /// <summary>
        /// Created once in the constructor, like the read worker. Write_Start and Write_Stop read
        /// its IsRunning, so it must exist before the form can close or a write can start.
        /// </summary>
        private PortConfigWriteWorkerX theWriteWorker = null;

        /// <summary>
        /// The signature used to marshal worker events to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        //绑定指定驱动器的端口配置数据
        #region ---- Attach ----

        /// <summary>
        /// 绑定指定驱动器的端口配置数据。
        /// 窗口显示前，先执行Attach方法，设置数据源。
        /// </summary>
        /// <param name="proj">驱动器工程</param>
        /// <param name="axisInfo">驱动轴</param>
        public void Attach(ServoLib.Project.DriveProject proj, ServoLib.Data.AxisInfo axisInfo)
        {
            // Attach must run before the form is first shown. Showing it starts a read that
            // dereferences theDrvProj and thePortsData.
            theAxisInfo = axisInfo;
            // Neither proj nor axisInfo is tested for null. Both are dereferenced here and below,
            // so callers must pass real objects.
            theDrvProj = proj;
            // Later methods use this cached DriveInfo and never ask the project again. The drive's
            // description for this form is fixed at this point.
            theDrvInfo = proj.DrvInfo;

            // If the axis has no data, thePortsData stays null. The checks then report failure and
            // the grid keeps empty values.
            AxisData drvData = proj.DataMgr.GetAxisData(axisInfo.AxisIndex);
            // thePortsData is assigned only when data exists. A missing axis leaves whatever the
            // field held before, which is null on the first Attach.
            if (drvData != null)
            {
                // The grid handlers, the checks, both workers and import all work on this one
                // object, so an edit made in the grid is what a later Write sends.
                thePortsData = drvData.DIoData;                
            }

            theDeviceSn = proj.DataMgr.CommSetInfo.DeviceSn;

            // Order matters: the grid must exist before values are written into it, and the check
            // must run before display because display reads the error flags.
            IO_LoadPortConfigGrid(theDrvInfo);
            // The check fills the four flag arrays that IO_ShowPortConfig reads for the icons in
            // column 0.
            IO_CheckPortConfig();
            // This fills the new cells from the project's data. The grid shows those values until
            // the automatic read replaces them.
            IO_ShowPortConfig();
        }

        #endregion


        //构造函数
        #region ---- 构造函数 ----

        /// <summary>
        /// 构造函数
        /// </summary>
        public PortConfigFormX()
        {
            // Designer controls are created first, because Initialize sets their text and hooks
            // events on them.
            InitializeComponent();
            // Only controls, captions, workers and event hooks are set up here. No port data
            // exists until Attach runs.
            Initialize();           
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            //加载界面语言
            LoadUiText();

            //初始化通知对象            
            this.InitializeReadWorker();
            // Both workers exist before VisibleChanged is hooked, since the first show calls
            // Read_Start.
            this.InitializeWriteWorker();
                        
            //处理事件：1 窗口显示状态发生改变时 2 窗口关闭时
            this.VisibleChanged += new EventHandler(PortConfigFormX_VisibleChanged);
            // VisibleChanged fires on every show and every hide, so its handler uses
            // EnableAutoStartMonitor to limit the automatic read.
            this.FormClosing += new FormClosingEventHandler(PortConfigFormX_FormClosing);
        }

        /// <summary>
        /// 加载界面文本
        /// </summary>
        private void LoadUiText()
        {
            //按钮
            button_Read.Text = GetUiText("PortCfg_Read");
            // Captions are looked up once, at construction, by key from the common language table.
            // A change of language after that does not reach these buttons.
            button_Write.Text = GetUiText("PortCfg_Write");
            button_Export.Text = GetUiText("PortCfg_Export");
            button_Import.Text = GetUiText("PortCfg_Import");
            button_SyncToParamEditor.Text = GetUiText("PortCfg_SyncToParamEditor");
            button_IoMonitor.Text = GetUiText("PortCfg_ActivatePortMonitor");
        }

        #endregion


        //事件：窗口显示状态发生改变时
        #region ---- PortConfigFormX_VisibleChanged ----

        /// <summary>
        /// 界面显示时，启动监视数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortConfigFormX_VisibleChanged(object sender, EventArgs e)
        {
            // A read starts only the first time the form becomes visible. Hiding and showing it
            // again does not reread.
            if (this.Visible && EnableAutoStartMonitor)
            {
                // Read_Start returns at once when a read is running or thePortsData is null. The
                // flag below is cleared either way, so a form shown before Attach never gets its
                // automatic read.
                this.Read_Start();
                // The flag is cleared after starting, so a later show does not start a second
                // automatic read.
                EnableAutoStartMonitor = false;
            }
        }

        #endregion


        //事件：窗口关闭时
        #region ---- PortConfigFormX_FormClosing ----

        /// <summary>
        /// 窗口关闭时，停止通讯工作线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortConfigFormX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both workers are stopped when the form closes. Callbacks that still arrive are
            // filtered by the handle and disposal test before BeginInvoke.
            this.Read_Stop();
            // Read_Stop and Write_Stop call Stop only when their worker reports that it is
            // running, so closing an idle form does nothing here.
            this.Write_Stop();
        }

        #endregion


        //页面端口检查信息
        #region ---- 页面端口检查信息 ----

        /// <summary>
        /// 页面端口检查信息
        /// </summary>        
        private void CheckPortConfig_Show()
        {
            // This refreshes only the check icons in column 0. It re-runs IO_CheckPortConfig so
            // the icons reflect the value just edited; cell text is left alone.
            if (theDrvInfo == null || theAxisInfo == null)
            {
                // Without drive info or an axis there are no rows to walk, so the icons stay as
                // they are.
                return;
            }

            // The feature is looked up again. Its group flags and port counts drive the row walk
            // below, so they must describe the layout the grid was built with.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveIOConfig ios = feature.IoCfg;
            if (ios == null)
            {
                return;
            }

            // The check has to run before the walk below, which reads the flag arrays it fills.
            IO_CheckPortConfig();            

            // Rows are visited in the order IO_LoadPortConfigGrid created them. Each enabled
            // group, in the order DI, DO, AI, VDI, VDO, has one label row, one header row, then
            // one row per port. iRow starts at -1 and is raised before each use. With 8 DI ports
            // the DI label is row 0, its header row 1, the ports rows 2 to 9, and the DO label row
            // 10. A change to group order or row count in one of the three grid methods must be
            // made in all three.
            int iRow = -1;

            //---
            if (ios.DiEnabled)
            {
                //DI
                iRow++;

                //DI开标签
                iRow++;

                // With DI as the first group, its label is row 0 and its header is row 1.
                DriveDIConfig ioDi = ios.DiConfig;
                int diCount = ioDi.DiCount;
                // The loop count is the DI port count from the product info, the same count that
                // created the rows.
                for (int i = 0; i < diCount; i++)
                {
                    //一个DI对象开始
                    iRow++;

                    // The flag index is the port index, the same i that IO_LoadPortConfigGrid used
                    // for this row.
                    if (DI_Func_ErrorFlagItems[i])
                    {
                        // Setting Image changes only the icon. The cell's text, editor and Tag
                        // stay as they were.
                        grid_IO[iRow, 0].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                    }
                }
            }


            //---
            if (ios.DoEnabled)
            {
                //DO
                iRow++;

                //DO开标签
                iRow++;

                // DO rows follow the DI block. With 8 DI ports, the DO header is row 11 and DO0 is
                // row 12.
                DriveDOConfig ioDo = ios.DoConfig;
                int doCount = ioDo.DoCount;
                for (int i = 0; i < doCount; i++)
                {
                    //一个DO对象开始
                    iRow++;

                    // DO icons read the DO flags, which only the three DO checks fill.
                    if (DO_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                    }
                }
            }


            //---
            if (ios.AiEnabled)
            {
                //AI
                iRow++;

                //AI开标签
                iRow++;

                // AI rows still advance the row count even though their icon never changes, so the
                // VDI and VDO rows after them stay aligned.
                DriveAIConfig ioAi = ios.AiConfig;
                int aiCount = ioAi.AiCount;
                for (int i = 0; i < aiCount; i++)
                {
                    //一个AI对象开始
                    iRow++;

                    // AI ports are always shown as OK, since no AI check exists.
                    grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;                    
                }
            }


            //--- VDI
            if (ios.VdiEnabled)
            {
                //VDI
                iRow++;

                //VDI开标签
                iRow++;

                // The VDI count is DiCount of the virtual config. It is separate from the physical
                // DI count.
                DriveDIConfig ioVdi = ios.VdiConfig;
                int count = ioVdi.DiCount;
                for (int i = 0; i < count; i++)
                {
                    //一个VDI对象开始
                    iRow++;

                    // These flags come from the single masked VDI check, not from P, S or T
                    // checks.
                    if (VDI_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                    }
                }
            }


            //--- VDO
            if (ios.VdoEnabled)
            {
                //VDO
                iRow++;

                //VDO开标签
                iRow++;

                // VDO is the last group, so its rows end the grid.
                DriveDOConfig ioVdo = ios.VdoConfig;
                int count = ioVdo.DoCount;
                for (int i = 0; i < count; i++)
                {
                    //一个VDO对象开始
                    iRow++;

                    // VDO flags are filled only by VDO_Func_CheckSetup.
                    if (VDO_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, 0].Image = Resource.CheckOK_16x16;
                    }
                }
            }

            // The Image properties were set directly on cells, so the grid is repainted by hand.
            grid_IO.Invalidate();
        }

        #endregion


        //----
        #region ---- 端口检查 ----

        //----
        private bool[] DI_Func_ErrorFlagItems = new bool[64];
        /// <summary>
        /// There are 64 flags per group, indexed by port. A group with more than 64 ports would
        /// throw IndexOutOfRangeException in the checks and in the grid refresh. AI has no flag
        /// array because AI has no duplicate check.
        /// </summary>
        private bool[] DO_Func_ErrorFlagItems = new bool[64];
        /// <summary>
        /// Each array is cleared only in IO_CheckPortConfig, and only while its group is enabled.
        /// The array of a group that is never enabled stays all false from construction.
        /// </summary>
        private bool[] VDI_Func_ErrorFlagItems = new bool[64];
        /// <summary>
        /// Index i in each array is the port index within its own group. DO port 0 and VDO port 0
        /// use different arrays.
        /// </summary>
        private bool[] VDO_Func_ErrorFlagItems = new bool[64];

        /// <summary>
        /// 端口检查
        /// </summary>
        /// <returns>检查结果</returns>
        private bool IO_CheckPortConfig()
        {
            //数据对象无效
            if (theDrvInfo == null || theAxisInfo == null)
            {
                // Missing drive info or axis returns false, the same answer as a duplicate, so
                // Write and Export are refused.
                return false;
            }

            // On any of these early returns the flag arrays are left untouched, and the icons keep
            // the flags of the last full run.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            DriveIOConfig ios = feature.IoCfg;
            if (ios == null)
            {
                return false;
            }


            //ok, 默认为正常
            bool checkResult = true;


            //DI
            if (ios.DiEnabled)
            {
                //清除出错标记
                Array.Clear(DI_Func_ErrorFlagItems, 0, DI_Func_ErrorFlagItems.Length);

                //检查
                if (DI_PFunc_CheckSetup(DI_Func_ErrorFlagItems))
                {
                    // checkResult only goes from true to false. A later check that finds nothing
                    // does not undo an earlier failure.
                    checkResult = false;
                }

                // All three DI checks run even after one fails. Flags from P, S and T add up in
                // the same array, which was cleared once above, so a port is marked if any of its
                // three codes clashes.
                if (DI_SFunc_CheckSetup(DI_Func_ErrorFlagItems))
                {
                    checkResult = false;
                }

                if (DI_TFunc_CheckSetup(DI_Func_ErrorFlagItems))
                {
                    checkResult = false;
                }
            }


            //DO
            if (ios.DoEnabled)
            {
                //清除出错标记
                Array.Clear(DO_Func_ErrorFlagItems, 0, DO_Func_ErrorFlagItems.Length);

                //检查
                if (DO_PFunc_CheckSetup(DO_Func_ErrorFlagItems))
                {
                    // DO codes are compared only with other DO codes. A code used once on DI and
                    // once on DO is not a duplicate.
                    checkResult = false;
                }

                if (DO_SFunc_CheckSetup(DO_Func_ErrorFlagItems))
                {
                    checkResult = false;
                }

                if (DO_TFunc_CheckSetup(DO_Func_ErrorFlagItems))
                {
                    checkResult = false;
                }
            }


            //VDI
            if (ios.VdiEnabled)
            {
                //清除出错标记
                Array.Clear(VDI_Func_ErrorFlagItems, 0, VDI_Func_ErrorFlagItems.Length);

                //检查
                if (VDI_Func_CheckSetup(VDI_Func_ErrorFlagItems))
                {
                    // VDI has one check instead of three because each virtual port has one
                    // function field.
                    checkResult = false;
                }
            }


            //VDO
            if (ios.VdoEnabled)
            {
                //清除出错标记
                Array.Clear(VDO_Func_ErrorFlagItems, 0, VDO_Func_ErrorFlagItems.Length);

                //检查
                if (VDO_Func_CheckSetup(VDO_Func_ErrorFlagItems))
                {
                    // VDO is the last group checked. AI has no check.
                    checkResult = false;
                }
            }

            // This returns true only when no enabled group has a duplicate. The DI_/DO_/VDI_/VDO_
            // checks have the opposite sense and return true when they find one.
            return checkResult;
        }

        //----
        private bool DI_PFunc_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Missing data counts as a failed check, so IO_CheckPortConfig reports an error
                // and Write and Export are refused. A missing feature or a disabled group below
                // counts as passing.
                return true;
            }

            // A missing feature reports no duplicate. Only missing port data, drive info or axis
            // counts as a failure.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            // A disabled DI group also reports no duplicate and leaves the flags as the caller
            // cleared them.
            if (feature.IoCfg.DiEnabled == false)
            {
                return false;
            }

            DriveDIConfig driveIoDi = feature.IoCfg.DiConfig;
            // DiCount sizes the address array and bounds both loops below.
            int size = driveIoDi.DiCount;
            // One Pn address per DI port, in port order. Index i is the port index used as the
            // error flag index and as the grid cell Tag.
            uint[] drivePnAddrItems = new uint[size];
            // The array is filled with the P address of each DI port, in port order.
            driveIoDi.GetPFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            // These hold the raw bytes and decoded codes for the outer port i and the inner port
            // j. They are reused on every pass.
            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // For example, with P codes 3, 0, 3, 5, 5 on ports 0 to 4: port 0 matches port 2, port
            // 1 is skipped as 0, port 2 meets nothing after it, and port 3 matches port 4. Ports
            // 0, 2, 3 and 4 are flagged and the result is true.
            for (int i = 0; i < size; i++)
            {
                // Each port's bytes are looked up in the shared data by its P address.
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                // The first two bytes are read as an unsigned code in the machine's byte order,
                // which is BitConverter's order.
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                // Code 0 means the function is unused. Several ports may hold 0 without being
                // flagged.
                if (currFuncItem == 0)
                {
                    continue;
                }

                // Each pair is compared once, with j always after i. With n ports this makes
                // n(n-1)/2 comparisons, so 8 ports make 28.
                for (int j = i + 1; j < size; j++)
                {
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);
                    // The whole 16-bit code is compared. Physical ports are not masked the way
                    // virtual ports are.
                    if (currFuncItem == tarFuncItem)
                    {
                        //重复
                        errorFlagItems[i] = true;
                        // Both ports of a clashing pair are flagged. With three ports on the same
                        // code, all three end up flagged.
                        errorFlagItems[j] = true;
                        // The result is set on the first clash, but both loops run to the end so
                        // that every clashing port gets flagged.
                        checkResult = true;
                    }
                }
            }

            // True means at least one duplicate was found in this column. Duplicates are only
            // looked for within one column (P, S or T), never across columns.
            return checkResult;
        }

        //----
        private bool DI_SFunc_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Missing data reports a duplicate here as well, so IO_CheckPortConfig fails when
                // it is called before data exists.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                // A missing feature or a disabled DI group passes, as in the P check.
                return false;
            }

            if (feature.IoCfg.DiEnabled == false)
            {
                return false;
            }

            DriveDIConfig driveIoDi = feature.IoCfg.DiConfig;
            // The S addresses come in the same port order and count as the P addresses.
            int size = driveIoDi.DiCount;
            uint[] drivePnAddrItems = new uint[size];
            // Same duplicate rule as the P check, applied to the S codes.
            driveIoDi.GetSFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // The flag array is shared with the P check. A port already flagged by P stays flagged
            // here even if its S code is unique.
            for (int i = 0; i < size; i++)
            {
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                if (currFuncItem == 0)
                {
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);

                    if (currFuncItem == tarFuncItem)
                    {
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            // The caller folds this into its result. The flags set above stay in the shared DI
            // array.
            return checkResult;
        }

        //----
        private bool DI_TFunc_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // The same failure rule as P and S: no data means a reported duplicate.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            if (feature.IoCfg.DiEnabled == false)
            {
                return false;
            }

            DriveDIConfig driveIoDi = feature.IoCfg.DiConfig;
            // T is the last of the three DI columns. After it, the DI array marks every port that
            // clashed in any column.
            int size = driveIoDi.DiCount;
            uint[] drivePnAddrItems = new uint[size];
            // Same duplicate rule as the P check, applied to the T codes.
            driveIoDi.GetTFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            for (int i = 0; i < size; i++)
            {
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                if (currFuncItem == 0)
                {
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);

                    if (currFuncItem == tarFuncItem)
                    {
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            // True if any two nonzero T codes were equal.
            return checkResult;
        }


        //----
        private bool DO_PFunc_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // A DO check without data reports a duplicate, like the DI checks.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            // The DO enable flag is the same one IO_CheckPortConfig tested before calling.
            if (feature.IoCfg.DoEnabled == false)
            {
                return false;
            }

            DriveDOConfig ioDo = feature.IoCfg.DoConfig;
            // DoCount sizes the address array and bounds both loops.
            int size = ioDo.DoCount;
            uint[] drivePnAddrItems = new uint[size];
            // DO ports follow the same duplicate rule as DI: zero is skipped, and both ports of a
            // pair are flagged.
            ioDo.GetPFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // For example, DO P codes 2, 2, 2 on three ports give pairs (0,1), (0,2) and (1,2).
            // All are equal, so all three flags are set and the result is true.
            for (int i = 0; i < size; i++)
            {
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                if (currFuncItem == 0)
                {
                    //00表示功能未启用
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);
                    if (currFuncItem == tarFuncItem)
                    {
                        //重复
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            // True if any two nonzero DO P codes were equal.
            return checkResult;
        }

        //----
        private bool DO_SFunc_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Missing data is reported as a duplicate.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            if (feature.IoCfg.DoEnabled == false)
            {
                return false;
            }

            DriveDOConfig driveIoDo = feature.IoCfg.DoConfig;
            // The S address list follows DO port order.
            int size = driveIoDo.DoCount;
            uint[] drivePnAddrItems = new uint[size];
            // Same DO rule, applied to the S codes.
            driveIoDo.GetSFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // S codes are compared pairwise. Flags add to those the DO P check already set.
            for (int i = 0; i < size; i++)
            {
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                if (currFuncItem == 0)
                {
                    //00表示功能未启用
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);
                    if (currFuncItem == tarFuncItem)
                    {
                        //重复
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            return checkResult;
        }

        //----
        private bool DO_TFunc_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Missing data is reported as a duplicate.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            if (feature.IoCfg.DoEnabled == false)
            {
                return false;
            }

            DriveDOConfig driveIoDo = feature.IoCfg.DoConfig;
            // The T address list follows DO port order.
            int size = driveIoDo.DoCount;
            uint[] drivePnAddrItems = new uint[size];
            // Same DO rule, applied to the T codes.
            driveIoDo.GetTFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // After this check, the DO flags mark every DO port that clashed in P, S or T.
            for (int i = 0; i < size; i++)
            {
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                if (currFuncItem == 0)
                {
                    //00表示功能未启用
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);
                    if (currFuncItem == tarFuncItem)
                    {
                        //重复
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            // True if any two nonzero DO T codes were equal.
            return checkResult;
        }


        //-- VDI
        private bool VDI_Func_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Missing data counts as a duplicate for virtual ports too.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            // VdiEnabled is tested on the same IoCfg that supplies VdiConfig.
            if (feature.IoCfg.VdiEnabled == false)
            {
                return false;
            }

            // Virtual DI ports use the DI config and info types, so GetDiInfo returns each virtual
            // port's field description.
            DriveDIConfig config = feature.IoCfg.VdiConfig;
            DriveDIInfo info = null;

            // DiCount here is the number of virtual inputs.
            int size = config.DiCount;
            uint[] drivePnAddrItems = new uint[size];
            // Virtual ports have one function column, PST, so there is a single check per group
            // instead of three.
            config.GetFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // For example, two ports in one word 0x0312, port 0 with mask 0x000F and offset 0 and
            // port 1 with mask 0x0F00 and offset 8, give codes 2 and 3. They differ, so neither is
            // flagged even though both read the same word.
            for (int i = 0; i < size; i++)
            {
                // The info is reloaded for every port because mask and offset differ between
                // ports.
                info = config.GetDiInfo(i);
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                // A virtual port's function code is a bit field inside its Pn word. Only the bits
                // under FuncBitMask belong to this port, shifted down by FuncBitOffset. With raw
                // 0x1234, mask 0x00F0 and offset 4, the code is 0x0030 >> 4 = 3.
                currFuncItem = (ushort)((currFuncItem & info.FuncBitMask) >> info.FuncBitOffset);

                // The test runs on the extracted field, not the whole word. Two virtual ports
                // whose fields sit in different bits of one word are compared by their own codes
                // only.
                if (currFuncItem == 0)
                {
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    info = config.GetDiInfo(j);
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);
                    // Each j takes the mask and offset of its own port, because neighbouring ports
                    // can have different fields.
                    tarFuncItem = (ushort)((tarFuncItem & info.FuncBitMask) >> info.FuncBitOffset);
                    // The extracted fields are compared, not the raw words.
                    if (currFuncItem == tarFuncItem)
                    {
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            // True if two virtual inputs hold the same nonzero field value.
            return checkResult;
        }


        //-- VDO
        private bool VDO_Func_CheckSetup(bool[] errorFlagItems)
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Missing data counts as a duplicate.
                return true;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return false;
            }

            if (feature.IoCfg.VdoEnabled == false)
            {
                return false;
            }

            // Virtual DO ports use the DO config and info types, so GetDoInfo gives each port's
            // mask and offset.
            DriveDOConfig config = feature.IoCfg.VdoConfig;
            DriveDOInfo info = null;

            int size = config.DoCount;
            uint[] drivePnAddrItems = new uint[size];
            // Same masked comparison as VDI_Func_CheckSetup, using the VDO field masks.
            config.GetFuncPnItems(drivePnAddrItems);

            //ok, 默认为正常
            bool checkResult = false;

            byte[] btsFuncItem = null;
            ushort currFuncItem = 0;
            byte[] btsFuncItemT = null;
            ushort tarFuncItem = 0;

            // The outer port's mask and offset are fetched before its own field is extracted.
            for (int i = 0; i < size; i++)
            {
                info = config.GetDoInfo(i);
                btsFuncItem = thePortsData.GetPortFuncCode(drivePnAddrItems[i]);
                currFuncItem = BitConverter.ToUInt16(btsFuncItem, 0);
                currFuncItem = (ushort)((currFuncItem & info.FuncBitMask) >> info.FuncBitOffset);

                if (currFuncItem == 0)
                {
                    continue;
                }

                for (int j = i + 1; j < size; j++)
                {
                    // Each inner port brings its own mask and offset.
                    info = config.GetDoInfo(j);
                    btsFuncItemT = thePortsData.GetPortFuncCode(drivePnAddrItems[j]);
                    tarFuncItem = BitConverter.ToUInt16(btsFuncItemT, 0);
                    tarFuncItem = (ushort)((tarFuncItem & info.FuncBitMask) >> info.FuncBitOffset);
                    if (currFuncItem == tarFuncItem)
                    {
                        errorFlagItems[i] = true;
                        errorFlagItems[j] = true;
                        checkResult = true;
                    }
                }
            }

            // True if two virtual outputs hold the same nonzero field value.
            return checkResult;
        }

        #endregion


        //----
        #region ----- 端口设置：显示 ------

        //----
        private void IO_ShowPortConfig()
        {
            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // Without data the cells keep what they hold, which after Attach are the empty
                // cells just built.
                return;
            }

            // This writes the stored values into the cells IO_LoadPortConfigGrid built. It must
            // run after that method and after IO_CheckPortConfig.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // When IO configuration is disabled the grid was never built, so there is nothing to
            // fill.
            if (feature.IoCfgEnabled == false)
            {
                return;
            }

            DriveIOConfig ios = feature.IoCfg;
            if (ios == null)
            {
                return;
            }

            //使用空空间列表时，直接返回
            if (grid_IO == null)
            {
                // Without a grid control there is nothing to write into.
                return;
            }

            // The row walk must match IO_LoadPortConfigGrid exactly. Cells are found by position
            // only, and nothing in a row says which group it belongs to.
            int iRow = -1;
            // iCol is set before each cell write. The column numbers must match the layout
            // branches in IO_LoadPortConfigGrid.
            int iCol = 0;
            // funcItem is reset to 0 before each fetch, so a missing value shows as code 0 rather
            // than the previous column's code.
            ushort funcItem = 0;
            byte[] btsFuncItem = null;

            //DI
            if (ios.DiEnabled)
            {
                DriveDIConfig ioDi = ios.DiConfig;
                DriveDIInfo info = null;
                // polarityItem holds one bit per DI port. Bit i is the polarity of port i.
                ushort polarityItem = 0;
                // The polarity word is read once per group. If the data has no value for it, every
                // port shows polarity 0.
                btsFuncItem = thePortsData.GetPortFuncCode(ioDi.DiPolarityPnAddr);
                // The DI polarity word is read even when DiPolarityEnabled is false. It is then
                // never shown.
                if (btsFuncItem != null)
                {
                    polarityItem = BitConverter.ToUInt16(btsFuncItem, 0);
                }

                //DI 开 标签
                iRow++;

                //DI 标题
                iRow++;

                // The loop runs over the same DI count that created the rows.
                int diCount = ioDi.DiCount;
                for (int i = 0; i < diCount; i++)
                {
                    //DI 项 开
                    iRow++;

                    // The port info gives the three function addresses of this DI port.
                    info = ioDi.GetDiInfo(i);
                    if (info == null)
                    {
                        // iRow was already raised for this port, so skipping here still leaves
                        // every later row on its own port.
                        continue;
                    }

                    //校验
                    iCol = 0;
                    // The icon uses the flags of the last IO_CheckPortConfig run, which is why
                    // Attach and the refresh paths run the check first.
                    if (DI_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckOK_16x16;
                    }

                    //P
                    funcItem = 0;
                    // A code the data does not hold is shown as code 0.
                    btsFuncItem = thePortsData.GetPortFuncCode(info.PFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        // Two bytes are read in BitConverter order, as they were stored.
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 2;
                    // The code is turned into the text of the combo list, so the cell holds a
                    // display string. The change handlers turn that text back into a code.
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_DI_PFuncItem(funcItem);

                    //S
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.SFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 3;
                    // S codes use their own lookup table, separate from the P table.
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_DI_SFuncItem(funcItem);

                    //T
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.TFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 4;
                    // T codes likewise have their own table.
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_DI_TFuncItem(funcItem);


                    //PlcX功能是否可设置
                    if (ioDi.PlcXEnabled)
                    {
                        //PlcX Func
                        iCol = 5;

                        // The polarity column moves with PLC: column 7 when the PLC columns 5 and
                        // 6 are present, column 5 otherwise. This matches the spans set when the
                        // grid was built.
                        if (ioDi.DiPolarityEnabled)
                        {
                            //逻辑
                            funcItem = (ushort)((polarityItem >> i) & 0x1);
                            // With a polarity word of 0x0005, port 0 gets (5 >> 0) & 1 = 1, port 1
                            // gets 0 and port 2 gets 1. The word has 16 bits, so ports 16 to 31
                            // always read 0.
                            iCol = 7;
                            // PolarityName turns the bit, 0 or 1, into one of the texts of the
                            // polarity combo list.
                            grid_IO[iRow, iCol].Value = PortFuncHelperX.PolarityName(funcItem);

                            //eg. 优先显示PLC信息，这里不再显示信号名称
                            iCol = 8;
                            // When PLC is present, the signal name column is left blank.
                            grid_IO[iRow, iCol].Value = "";
                        }
                        else
                        {
                            //eg. 优先显示PLC信息，这里不再显示信号名称
                            iCol = 5;
                            // With PLC but no polarity, column 5 is the PLC cell. It is cleared,
                            // while the PLC_X label in column 6 stays as built.
                            grid_IO[iRow, iCol].Value = "";
                        }
                    }
                    else
                    {
                        //逻辑功能是否可设置
                        if (ioDi.DiPolarityEnabled)
                        {
                            //逻辑
                            funcItem = (ushort)((polarityItem >> i) & 0x1);
                            // Without PLC, polarity sits in column 5, whose cell spans columns 5
                            // and 6.
                            iCol = 5;
                            grid_IO[iRow, iCol].Value = PortFuncHelperX.PolarityName(funcItem);

                            //PlcX 不显示
                            iCol = 7;
                            // Column 7 is the blank cell spanning columns 7 and 8.
                            grid_IO[iRow, iCol].Value = "";                           
                        }
                        else
                        {
                            //PlcX 不显示
                            iCol = 5;
                            // With neither PLC nor polarity, column 5 is the single cell spanning
                            // columns 5 to 8.
                            grid_IO[iRow, iCol].Value = "";
                        }                     
                    }                    
                }
            }

            //DO
            if (ios.DoEnabled)
            {
                // DO reads its polarity word only when DO polarity is settable; otherwise it stays
                // 0 and is not shown.
                DriveDOConfig ioDo = ios.DoConfig;
                // The DO block reuses iRow, so its rows follow the last DI row.
                DriveDOInfo info = null;
                ushort polarityItem = 0;
                
                //DO逻辑功能是否可设置
                if (ioDo.DoPolarityEnabled)
                {
                    //初始化逻辑
                    btsFuncItem = thePortsData.GetPortFuncCode(ioDo.DoPolarityPnAddr);
                    if (btsFuncItem != null)
                    {
                        // The polarity word is decoded as an unsigned 16-bit value, one bit per DO
                        // port.
                        polarityItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                }

                //DO 开 标签
                iRow++;

                //DO 标题
                iRow++;

                int doCount = ioDo.DoCount;
                for (int i = 0; i < doCount; i++)
                {
                    //DO 项 开
                    iRow++;

                    // A missing port info leaves this row's cells untouched.
                    info = ioDo.GetDoInfo(i);
                    if (info == null)
                    {
                        continue;
                    }

                    //校验
                    iCol = 0;
                    // The DO icon reflects the DO flags from the latest check.
                    if (DO_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckOK_16x16;
                    }

                    //P
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.PFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 2;
                    // DO codes are turned into text with the DO tables of DrvPort700.
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_DO_PFuncItem(funcItem);

                    //S
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.SFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 3;
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_DO_SFuncItem(funcItem);

                    //T
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.TFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 4;
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_DO_TFuncItem(funcItem);


                    //PlcY功能是否可设置
                    if (ioDo.PlcYEnabled)
                    {
                        //PlcY Func
                        iCol = 5;
                        // Unlike DI, the PLC cell in column 5 is cleared for every DO port before
                        // the polarity branch.
                        grid_IO[iRow, iCol].Value = "";

                        if (ioDo.DoPolarityEnabled)
                        {
                            //逻辑
                            funcItem = (ushort)((polarityItem >> i) & 0x1);
                            iCol = 7;
                            // The bit for port i is shown as a polarity name, the same way as for
                            // DI.
                            grid_IO[iRow, iCol].Value = PortFuncHelperX.PolarityName(funcItem);

                            //eg. plcY不显示信号名称
                            iCol = 8;
                            grid_IO[iRow, iCol].Value = "";
                        }
                        else
                        {
                            //eg. plcY不显示信号名称
                            iCol = 7;
                            // Without DO polarity, the blank cell spanning columns 7 and 8 is
                            // cleared.
                            grid_IO[iRow, iCol].Value = "";
                        }                                       
                    }
                    else
                    {
                        //逻辑功能是否可设置
                        if (ioDo.DoPolarityEnabled)
                        {
                            //逻辑
                            funcItem = (ushort)((polarityItem >> i) & 0x1);
                            iCol = 5;
                            // Without PLC, DO polarity moves to column 5, as for DI.
                            grid_IO[iRow, iCol].Value = PortFuncHelperX.PolarityName(funcItem);

                            //eg. 不显示PLC和逻辑，只显示信号名称
                            iCol = 7;
                            grid_IO[iRow, iCol].Value = "";
                        }
                        else
                        {
                            //逻辑功能不可设置
                            iCol = 5;
                            // With neither PLC nor polarity, the single cell spanning columns 5 to
                            // 8 is cleared.
                            grid_IO[iRow, iCol].Value = "";
                        }
                    }                    
                }
            }


            //AI
            if (ios.AiEnabled)
            {
                DriveAIConfig ioAi = ios.AiConfig;
                // The AI block starts after DO, or wherever the enabled groups before it end.
                DriveAIInfo info = null;
                // The AI bias is signed, unlike the other AI values.
                short sFuncItem;

                //AI 开 标签
                iRow++;

                //AI 标题
                iRow++;

                // AiCount gives one row per analog input.
                int aiCount = ioAi.AiCount;
                for (int i = 0; i < aiCount; i++)
                {
                    //AI 项 开
                    iRow++;

                    info = ioAi.GetAiInfo(i);
                    if (info == null)
                    {
                        continue;
                    }

                    //校验
                    iCol = 0;
                    grid_IO[iRow, iCol].Image = Resource.CheckOK_16x16;

                    //P
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.PFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 2;
                    // AI names come from PortFuncHelperX, matching the lists the AI combos were
                    // built with.
                    grid_IO[iRow, iCol].Value = PortFuncHelperX.AI_PFuncName(funcItem);

                    //S
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.SFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 3;
                    grid_IO[iRow, iCol].Value = PortFuncHelperX.AI_SFuncName(funcItem);

                    //T
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.TFuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 4;
                    grid_IO[iRow, iCol].Value = PortFuncHelperX.AI_TFuncName(funcItem);

                    //滤波时间
                    funcItem = 0;
                    // The filter time has its own Pn address, separate from the three function
                    // codes.
                    btsFuncItem = thePortsData.GetPortFuncCode(info.AiFilterPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 5;
                    // The AI filter time and dead zone are shown as unsigned decimal numbers.
                    grid_IO[iRow, iCol].Value = funcItem.ToString();

                    //偏置
                    sFuncItem = 0;
                    // The bias address is read separately from the filter time and the dead zone.
                    btsFuncItem = thePortsData.GetPortFuncCode(info.AiBiasPnAddr);
                    if (btsFuncItem != null)
                    {
                        // The bias is read as Int16, so stored bytes 0xFF 0xFF show as -1, not
                        // 65535.
                        sFuncItem = BitConverter.ToInt16(btsFuncItem, 0);
                    }
                    iCol = 7;
                    // For example, stored bytes for -250 show as the text -250, which the bias
                    // editor parses back with short.TryParse.
                    grid_IO[iRow, iCol].Value = sFuncItem.ToString();

                    //死区
                    funcItem = 0;
                    // The dead zone is read as unsigned, like the filter time.
                    btsFuncItem = thePortsData.GetPortFuncCode(info.AiDeadZonePnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                    }
                    iCol = 8;
                    // The dead zone sits in column 8, the last column.
                    grid_IO[iRow, iCol].Value = funcItem.ToString();                    
                }
            }


            //VDI
            if (ios.VdiEnabled)
            {
                // VDI reuses the DI config and info types, through VdiConfig.
                DriveDIConfig ioVdi = ios.VdiConfig;
                DriveDIInfo info = null;
                ushort polarityItem = 0;

                //初始化逻辑
                btsFuncItem = thePortsData.GetPortFuncCode(ioVdi.DiPolarityPnAddr);
                // The VDI polarity word is read whether or not VDI polarity is shown.
                if (btsFuncItem != null)
                {
                    polarityItem = BitConverter.ToUInt16(btsFuncItem, 0);
                }

                //VDI 开 标签
                iRow++;

                //VDI 标题
                iRow++;

                int count = ioVdi.DiCount;

                for (int i = 0; i < count; i++)
                {
                    //VDI 项 开
                    iRow++;

                    info = ioVdi.GetDiInfo(i);
                    if (info == null)
                    {
                        continue;
                    }
                    
                    //检查
                    iCol = 0;
                    if (VDI_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckOK_16x16;
                    }

                    //PST
                    funcItem = 0;
                    // The Pn word at FuncPnAddr can hold the fields of several virtual ports, so
                    // only this port's bits are shown.
                    btsFuncItem = thePortsData.GetPortFuncCode(info.FuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                        // The field is extracted only when a value exists; a missing word shows
                        // code 0.
                        funcItem = (ushort)((funcItem & info.FuncBitMask) >> info.FuncBitOffset);
                    }
                    iCol = 2;
                    // The extracted field, not the raw word, is turned into the VDI list text.
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_VDI_FuncItem(funcItem);


                    //功能逻辑是否可设置                    
                    if (ioVdi.DiPolarityEnabled)
                    {
                        //逻辑
                        funcItem = (ushort)((polarityItem >> i) & 0x1);
                        // One bit per virtual input, as for physical DI.
                        iCol = 5;
                        grid_IO[iRow, iCol].Value = PortFuncHelperX.PolarityName(funcItem);

                        //VDI无PLC功能
                        iCol = 7;
                        // Column 7 is the blank cell spanning columns 7 and 8.
                        grid_IO[iRow, iCol].Value = "";
                    }
                    else
                    {
                        //功能逻辑不可设置                        
                        iCol = 5;
                        // Without polarity, column 5 spans columns 5 to 8 and is cleared.
                        grid_IO[iRow, iCol].Value = "";
                    }
                }
            }


            //VDO
            if (ios.VdoEnabled)
            {
                // VDO reuses the DO config and info types, through VdoConfig.
                DriveDOConfig ioVdo = ios.VdoConfig;
                DriveDOInfo info = null;
                ushort polarityItem = 0;

                //初始化逻辑
                btsFuncItem = thePortsData.GetPortFuncCode(ioVdo.DoPolarityPnAddr);
                if (btsFuncItem != null)
                {
                    // The VDO polarity word holds one bit per virtual output.
                    polarityItem = BitConverter.ToUInt16(btsFuncItem, 0);
                }

                //VDO 开 标签
                iRow++;

                //VDO 标题
                iRow++;

                int count = ioVdo.DoCount;
                for (int i = 0; i < count; i++)
                {
                    //VDO 项 开
                    iRow++;

                    // A missing port info leaves this row unchanged.
                    info = ioVdo.GetDoInfo(i);
                    if (info == null)
                    {
                        continue;
                    }

                    //检查
                    iCol = 0;
                    // VDO flags come from the masked VDO check.
                    if (VDO_Func_ErrorFlagItems[i])
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckError_16x16;
                    }
                    else
                    {
                        grid_IO[iRow, iCol].Image = Resource.CheckOK_16x16;
                    }

                    //PST
                    funcItem = 0;
                    btsFuncItem = thePortsData.GetPortFuncCode(info.FuncPnAddr);
                    if (btsFuncItem != null)
                    {
                        funcItem = BitConverter.ToUInt16(btsFuncItem, 0);
                        // Only this port's field is shown, shifted down to start at bit 0.
                        funcItem = (ushort)((funcItem & info.FuncBitMask) >> info.FuncBitOffset);
                    }
                    iCol = 2;
                    // The field value is turned into the VDO list text.
                    grid_IO[iRow, iCol].Value = DrvPort700.Get_VDO_FuncItem(funcItem);


                    //功能是否可设置
                    if (ioVdo.DoPolarityEnabled)
                    {
                        //逻辑
                        funcItem = (ushort)((polarityItem >> i) & 0x1);
                        iCol = 5;
                        // Bit i of the VDO polarity word is shown for port i.
                        grid_IO[iRow, iCol].Value = PortFuncHelperX.PolarityName(funcItem);

                        //eg. VDO无PLC功能
                        iCol = 7;
                        // The blank cell spanning columns 7 and 8 is cleared.
                        grid_IO[iRow, iCol].Value = "";
                    }
                    else
                    {
                        //功能逻辑不可设置                        
                        iCol = 5;
                        // Without polarity, the cell spanning columns 5 to 8 is cleared.
                        grid_IO[iRow, iCol].Value = "";
                    }
                }
            }

            // Values were written straight into cells, so the grid is repainted once at the end.
            grid_IO.Invalidate();
        }


        /// <summary>
        /// 在端口输入输出设置界面加载DI/DO/AI端口设置表格。
        /// 在本方法中，需要使用DrvPort700类中的相关方法读取PnInfoItem集合项目中的信息。
        /// 加载完表格后，再加载PortData数据，配置界面显示与之匹配的表格内容。
        /// </summary>
        /// <param name="drvInfo">产品信息对象</param>
        private void IO_LoadPortConfigGrid(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            // drvInfo must not be null; it is dereferenced without a test on the next line.
            if (theAxisInfo == null)
            {
                // Without an axis nothing is built, and the display and check methods also return
                // early for a missing axis.
                return;
            }

            // drvInfo here is the same object Attach stored in theDrvInfo.
            DriveFeature feature = drvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // When IO configuration is disabled no rows are built, and the display and check
            // refreshes return early for the same condition.
            if (feature.IoCfgEnabled == false)
            {
                return;
            }

            DriveIOConfig ios = feature.IoCfg;
            if (ios == null)
            {
                // A feature without an IO configuration gets no rows.
                return;
            }

            //使用空IO端口列表时，直接返回
            if (grid_IO == null)
            {
                // A missing grid control means there is nothing to build.
                return;
            }

            //列
            int colcount = 9;

            //行高
            int rowHeight = 28;

            // A single fixed border is drawn around the whole grid.
            this.grid_IO.BorderStyle = BorderStyle.FixedSingle;

            //禁用筛选功能
            this.grid_IO.EnableSort = false;

            // There are nine columns: 0 check icon, 1 port name, 2 P, 3 S, 4 T, and 5 to 8 for
            // PLC, polarity or AI values. This overrides the designer's count of 6. Sorting is
            // turned off so header clicks cannot reorder rows, which the row walks depend on.
            this.grid_IO.ColumnsCount = colcount;
            
            // DefaultHeight is the height new rows get. Each inserted row also has auto-sizing
            // turned off, so it stays at 28 px.
            this.grid_IO.DefaultHeight = rowHeight;

            //列宽
            this.grid_IO.Columns[0].Width = 80;
            // The columns total 1420 px: 80 each for the icon and the port, 260 each for P, S and
            // T, 80 each for columns 5 and 6, and 160 each for columns 7 and 8. A cell spanning
            // columns 5 to 8 is 480 px wide.
            this.grid_IO.Columns[1].Width = 80;             
            this.grid_IO.Columns[2].Width = 260;
            this.grid_IO.Columns[3].Width = 260;
            this.grid_IO.Columns[4].Width = 260;
            this.grid_IO.Columns[5].Width = 80;
            this.grid_IO.Columns[6].Width = 80;
            this.grid_IO.Columns[7].Width = 160;
            this.grid_IO.Columns[8].Width = 160;


            //选中单元格时不显示边框：http://sourcegrid.codeplex.com/Thread/View.aspx?ThreadId=38380            
            SourceGrid.Selection.SelectionBase selection1 = this.grid_IO.Selection as SourceGrid.Selection.SelectionBase;
            // This hides the selection frame and focus colour, so the active cell looks like the
            // others. Editing still follows the active position.
            if (selection1 != null)
            {
                DevAge.Drawing.RectangleBorder border = selection1.Border;
                border.SetWidth(0);
                selection1.Border = border;
                selection1.FocusBackColor = selection1.BackColor; 
            }

            DevAge.Drawing.VisualElements.ColumnHeader eleColumnHeader;
            SourceGrid.Cells.Views.ColumnHeader styleColumnHeader;

            // One header element and one header view are created and shared by every label and
            // header cell in all groups.
            eleColumnHeader = new DevAge.Drawing.VisualElements.ColumnHeader();
            // The header background is gray at alpha 32 out of 255.
            eleColumnHeader.BackColor = Color.FromArgb(32, Color.Gray);
                        
            styleColumnHeader = new SourceGrid.Cells.Views.ColumnHeader();
            styleColumnHeader.Background = eleColumnHeader;
            // The header font uses the form's font family at 10 pt bold. The designer sets the
            // form itself to 10.5 pt.
            styleColumnHeader.Font = new Font(this.Font.FontFamily, 10f, FontStyle.Bold);            
            styleColumnHeader.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            styleColumnHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;

            //设置列样式
            SourceGrid.Cells.Views.Cell cellRotateImage = new SourceGrid.Cells.Views.Cell();
            // Column 0 holds only the check icon, centred.
            cellRotateImage.ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;

            // Because iRow starts at -1 and is raised before every insert, the first inserted row
            // is 0.
            int iCol = 0;
            int iRow = -1;
            // cellValue is reused for every label and header text.
            string cellValue = "";

            //DI
            if (ios.DiEnabled)
            {
                // The DI config supplies the port count and the PLC and polarity switches that
                // choose the column layout below.
                DriveDIConfig ioDi = ios.DiConfig;

                //从主体表格的指定行开始添加DI配置表格  
                iRow++;
                // Rows are inserted at iRow as it climbs, so they appear in exactly the order that
                // the walks in IO_ShowPortConfig and CheckPortConfig_Show step through.
                this.grid_IO.Rows.Insert(iRow);
                // Rows keep DefaultHeight, 28 px, instead of resizing to their content.
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;
                
                //DI单元格
                iCol = 0;
                // The group label text comes from the language table.
                cellValue = GetUiText("PortCfg_DiInput");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                // The group label spans all nine columns, so the row has no other cells.
                this.grid_IO[iRow, iCol].ColumnSpan = colcount;
                // The label uses the header view shared by all header cells.
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                                
                //标题行
                iRow++;
                // The header row directly follows the label row.
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;
     
                iCol = 0;
                cellValue = GetUiText("PortCfg_Check");
                // Columns 0 to 4 have the same headers in every physical group: check, port, P, S
                // and T.
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 1;
                cellValue = GetUiText("PortCfg_Port");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 2;
                cellValue = GetUiText("PortCfg_FuncP");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 3;
                cellValue = GetUiText("PortCfg_FuncS");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 4;
                cellValue = GetUiText("PortCfg_FuncT");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                //PlcX功能逻辑是否可设置
                if (ioDi.PlcXEnabled)
                {
                    iCol = 5;
                    cellValue = GetUiText("PortCfg_FuncPlcX");
                    // The PLC header covers columns 5 and 6, above the PLC cell and the PLC_X
                    // label below it.
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    // Columns 5 to 8 must be covered by spans that add up to 4 in every layout.
                    // Here it is PLC 2, polarity 1 and blank 1, or PLC 2 and blank 2.
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;

                    //DI的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                    if (ioDi.DiPolarityEnabled)
                    {
                        // With PLC and polarity, the polarity header takes column 7 alone, and a
                        // blank header fills column 8.
                        iCol = 7;
                        cellValue = GetUiText("PortCfg_Polarity");
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;

                        iCol = 8;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        // A span of 1 keeps column 8 a cell of its own.
                        this.grid_IO[iRow, iCol].ColumnSpan = 1;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }
                    else
                    {
                        // With PLC but no polarity, one blank header covers columns 7 and 8.
                        iCol = 7;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }
                }
                else
                {
                    //不显示PLC功能
                    //DI逻辑是否可用
                    if (ioDi.DiPolarityEnabled)
                    {
                        // Without PLC, the polarity header moves to columns 5 and 6, and a blank
                        // header covers columns 7 and 8.
                        iCol = 5;
                        cellValue = GetUiText("PortCfg_Polarity");
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;

                        iCol = 7;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }
                    else
                    {
                        iCol = 5;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        // With neither PLC nor polarity, one blank cell spans all four trailing
                        // columns.
                        this.grid_IO[iRow, iCol].ColumnSpan = 4;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;                        
                    }                    
                }

                //初始化功能逻辑值项目集
                string[] polarityItemsOfDi700 = DrvPort700.Get_DI_PFuncItems();
                // One editor instance serves every DI row. The change handler cannot tell the row
                // from the sender, so it uses the grid's active cell and that cell's Tag.
                ComboBox comboPFunc = new ComboBox(typeof(string), polarityItemsOfDi700, true);
                // Editing starts on focus, one click, two clicks or F2, so one click on the cell
                // opens the drop-down.
                comboPFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                // DropDownList allows only listed items, so the handler decodes only texts from
                // the list.
                comboPFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                // SelectionChangeCommitted follows a user's choice. Values that IO_ShowPortConfig
                // writes into cells do not come back through these handlers and re-save data.
                comboPFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_PFunc_SelectionChangeCommitted);

                //初始化功能逻辑值项目集
                string[] polarityItemsOfDi = DrvPort700.Get_DI_SFuncItems();
                // The S column gets its own shared editor with the S list and handler.
                ComboBox comboSFunc = new ComboBox(typeof(string), polarityItemsOfDi, true);
                comboSFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 
                comboSFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboSFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_SFunc_SelectionChangeCommitted);

                //初始化功能逻辑值项目集
                string[] polarityItemsOfDiTemp = DrvPort700.Get_DI_TFuncItems();
                // The T column gets its own shared editor with the T list and handler.
                ComboBox comboTFunc = new ComboBox(typeof(string), polarityItemsOfDiTemp, true);
                comboTFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 
                comboTFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboTFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_TFunc_SelectionChangeCommitted);

                // Polarity uses one shared editor per group, like the function columns.
                string[] polaritys = PortFuncHelperX.GetPolarityNameItems();
                // GetPolarityNameItems gives the texts that PolarityValue decodes in the polarity
                // handlers and that PolarityName produces in IO_ShowPortConfig.
                ComboBox comboPolarity = new ComboBox(typeof(string), polaritys, true);
                comboPolarity.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboPolarity.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                // The DI polarity handler updates one bit of the DI polarity word.
                comboPolarity.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DI_Polarity_SelectionChangeCommitted);

                //DI item集
                int count = ioDi.DiCount;
                // One row per DI port, in port order. The Tag on each editable cell is the loop
                // index i.
                for (int i = 0; i < count; i++)
                {
                    //从主体表格的指定行开始添加DI配置表格                    
                    iRow++;
                    this.grid_IO.Rows.Insert(iRow);
                    this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //DI 校验
                    iCol = 0;
                    // The icon cell has no text. IO_ShowPortConfig and CheckPortConfig_Show set
                    // its Image.
                    this.grid_IO[iRow, iCol] = new Cell();
                    // cellRotateImage is one view, shared by every icon cell, that centres the
                    // image.
                    this.grid_IO[iRow, iCol].View = cellRotateImage;

                    //DI 端口
                    iCol = 1;
                    // Port names count in decimal, DI0, DI1 and so on, while the PLC labels count
                    // in octal.
                    this.grid_IO[iRow, iCol] = new Cell("DI" + i.ToString());

                    //P
                    iCol = 2;
                    // All P cells share comboPFunc, so the editor does not know its row. The Tag
                    // set next ties the cell to a port.
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboPFunc;                    
                    // The Tag is the port index that the handlers use to find the Pn address.
                    this.grid_IO[iRow, iCol].Tag = i;

                    //S
                    iCol = 3;
                    this.grid_IO[iRow, iCol] = new Cell();
                    // The S cells share comboSFunc and carry the same port Tag.
                    this.grid_IO[iRow, iCol].Editor = comboSFunc;                    
                    this.grid_IO[iRow, iCol].Tag = i;

                    //T
                    iCol = 4;
                    this.grid_IO[iRow, iCol] = new Cell();
                    // The T cells share comboTFunc and carry the same port Tag.
                    this.grid_IO[iRow, iCol].Editor = comboTFunc;                    
                    this.grid_IO[iRow, iCol].Tag = i;

                    //功能逻辑是否可设置
                    if (ioDi.PlcXEnabled)
                    {
                        //PLC X 端口
                        iCol = 5;
                        // The PLC cell has a Tag but no editor, so the user cannot change it in
                        // this form.
                        this.grid_IO[iRow, iCol] = new Cell();                        
                        this.grid_IO[iRow, iCol].Tag = i;

                        //PLC X 端口说明
                        iCol = 6;
                        // The PLC label counts in octal. Ports 0 to 7 become PLC_X0 to PLC_X7,
                        // port 8 becomes PLC_X10 and port 9 PLC_X11.
                        cellValue = "PLC_X" + System.Convert.ToString(i, 8).ToUpper();
                        // This label cell carries no Tag and no editor.
                        this.grid_IO[iRow, iCol] = new Cell(cellValue);
                                                                        
                        //DI的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                        if (ioDi.DiPolarityEnabled)
                        {
                            //Pin逻辑
                            iCol = 7;
                            // The polarity cell under the polarity header in column 7.
                            this.grid_IO[iRow, iCol] = new Cell();
                            // The polarity editor sits in column 7 when PLC columns take 5 and 6,
                            // and in column 5 otherwise. IO_ShowPortConfig writes to the same
                            // columns.
                            this.grid_IO[iRow, iCol].Editor = comboPolarity;
                            this.grid_IO[iRow, iCol].Tag = i;

                            //eg. 优先显示PLC信息，这里不再显示信号名称
                            iCol = 8;
                            this.grid_IO[iRow, iCol] = new Cell();                            
                            // Column 8 stays a single empty cell with a Tag, under the blank
                            // header.
                            this.grid_IO[iRow, iCol].ColumnSpan = 1;
                            this.grid_IO[iRow, iCol].Tag = i;
                        }
                        else
                        {
                            //eg. 优先显示PLC信息，这里不再显示信号名称
                            iCol = 7;
                            this.grid_IO[iRow, iCol] = new Cell();
                            // Without polarity, the empty cell covers columns 7 and 8, matching
                            // the header span.
                            this.grid_IO[iRow, iCol].ColumnSpan = 2;
                            this.grid_IO[iRow, iCol].Tag = i;                           
                        }
                    }
                    else
                    {
                        //DI的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                        if (ioDi.DiPolarityEnabled)
                        {
                            //DI的逻辑是否可用
                            iCol = 5;
                            this.grid_IO[iRow, iCol] = new Cell();
                            // Without PLC, the polarity editor cell covers columns 5 and 6, under
                            // the polarity header.
                            this.grid_IO[iRow, iCol].ColumnSpan = 2;
                            this.grid_IO[iRow, iCol].Editor = comboPolarity;
                            this.grid_IO[iRow, iCol].Tag = i;

                            //eg. 不显示PLC和逻辑，只显示信号名称
                            iCol = 7;
                            // The blank cell spanning columns 7 and 8 matches the header above.
                            this.grid_IO[iRow, iCol] = new Cell();
                            this.grid_IO[iRow, iCol].ColumnSpan = 2;
                            this.grid_IO[iRow, iCol].Tag = i;
                        }
                        else
                        {
                            //DI的逻辑是否可用
                            iCol = 5;
                            this.grid_IO[iRow, iCol] = new Cell();
                            this.grid_IO[iRow, iCol].ColumnSpan = 4;
                            this.grid_IO[iRow, iCol].Tag = i;                           
                        }
                    }
                }
            }


            //DO
            if (ios.DoEnabled)
            {
                // The DO config supplies the port count and the PLC_Y and polarity switches.
                DriveDOConfig ioDo = ios.DoConfig;

                //从主体表格的指定行开始添加DO配置表格
                iRow++;
                // The DO block starts on the row after the last DI port, or at row 0 when DI is
                // disabled.
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                cellValue = GetUiText("PortCfg_DoOutput");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                // The DO label spans all nine columns, like the DI label.
                this.grid_IO[iRow, iCol].ColumnSpan = colcount;
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                  
                iRow++;
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                cellValue = GetUiText("PortCfg_Check");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 1;
                cellValue = GetUiText("PortCfg_Port");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 2;
                cellValue = GetUiText("PortCfg_FuncP");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
                
                iCol = 3;
                cellValue = GetUiText("PortCfg_FuncS");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
               
                iCol = 4;
                cellValue = GetUiText("PortCfg_FuncT");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                //功能逻辑是否可设置
                if (ioDo.PlcYEnabled)
                {
                    // The PLC_Y header spans columns 5 and 6, like PLC_X for DI.
                    iCol = 5;
                    cellValue = GetUiText("PortCfg_FuncPlcY");
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;

                    //DO的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                    if (ioDo.DoPolarityEnabled)
                    {
                        // With PLC and polarity, the polarity header is column 7 alone.
                        iCol = 7;
                        cellValue = GetUiText("PortCfg_Polarity");
                        grid_IO[iRow, iCol] = new Cell(cellValue);                        
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;

                        iCol = 8;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 1;                        
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }
                    else
                    {
                        iCol = 7;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;                        
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }                    
                }
                else
                {
                    //DO的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                    if (ioDo.DoPolarityEnabled)
                    {
                        // Without PLC, the DO polarity header spans columns 5 and 6.
                        iCol = 5;
                        cellValue = GetUiText("PortCfg_Polarity");
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;

                        iCol = 7;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }
                    else
                    {
                        // With neither PLC nor polarity, one blank header spans columns 5 to 8.
                        iCol = 5;
                        cellValue = "";
                        grid_IO[iRow, iCol] = new Cell(cellValue);                        
                        this.grid_IO[iRow, iCol].ColumnSpan = 4;                        
                        this.grid_IO[iRow, iCol].View = styleColumnHeader;
                    }
                }

                //初始化功能逻辑值项目集
                string[] polarityItemsOfDo700 = null;
                // DO drop-down texts come from the 620 lists on 620-series drives and from the 700
                // lists otherwise.
                if (theDrvInfo.Is620Series())
                {
                    // Is620Series is asked separately for each of the three lists. The DO handlers
                    // ask it again when they decode the chosen text.
                    polarityItemsOfDo700 = DrvPort620.Get_DO_PFuncItems();
                }
                else
                {
                    polarityItemsOfDo700 = DrvPort700.Get_DO_PFuncItems();
                }
                // Like DI, one P editor serves every DO row.
                ComboBox comboPFunc = new ComboBox(typeof(string), polarityItemsOfDo700, true);
                comboPFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboPFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboPFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_PFunc_SelectionChangeCommitted);

                //初始化功能逻辑值项目集
                string[] polarityItemsOfDo = null;
                if (theDrvInfo.Is620Series())
                {
                    polarityItemsOfDo = DrvPort620.Get_DO_SFuncItems();
                }
                else
                {
                    polarityItemsOfDo = DrvPort700.Get_DO_SFuncItems();
                }
                ComboBox comboSFunc = new ComboBox(typeof(string), polarityItemsOfDo, true);
                comboSFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboSFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboSFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_SFunc_SelectionChangeCommitted);

                //初始化功能逻辑值项目集
                string[] polarityItemsOfDoTemp = null;
                if (theDrvInfo.Is620Series())
                {
                    polarityItemsOfDoTemp = DrvPort620.Get_DO_TFuncItems();
                }
                else
                {
                    polarityItemsOfDoTemp = DrvPort700.Get_DO_TFuncItems();
                }
                ComboBox comboTFunc = new ComboBox(typeof(string), polarityItemsOfDoTemp, true);
                comboTFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboTFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboTFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_TFunc_SelectionChangeCommitted);

                // DO polarity uses the same name list as DI polarity, with its own handler.
                string[] polaritys = PortFuncHelperX.GetPolarityNameItems();
                ComboBox comboPolarity = new ComboBox(typeof(string), polaritys, true);
                comboPolarity.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboPolarity.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboPolarity.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_DO_Polarity_SelectionChangeCommitted);

                //DO item集
                int count = ioDo.DoCount;
                // One row per DO port, in port order.
                for (int i = 0; i < count; i++)
                {
                    //从主体表格的指定行开始添加DO配置表格                                                          
                    iRow++;
                    this.grid_IO.Rows.Insert(iRow);
                    this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //DO 校验
                    iCol = 0;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].View = cellRotateImage;

                    //DO 端口
                    iCol = 1;
                    // DO port names count in decimal: DO0, DO1 and so on.
                    this.grid_IO[iRow, iCol] = new Cell("DO" + i.ToString());

                    //P
                    iCol = 2;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboPFunc;                    
                    this.grid_IO[iRow, iCol].Tag = i;

                    //S
                    iCol = 3;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboSFunc;                    
                    this.grid_IO[iRow, iCol].Tag = i;

                    //T
                    iCol = 4;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboTFunc;                    
                    this.grid_IO[iRow, iCol].Tag = i;

                    //功能逻辑是否可设置
                    if (ioDo.PlcYEnabled)
                    {
                        //PLC Y端口
                        iCol = 5;
                        // The PLC_Y cell has a Tag but no editor.
                        this.grid_IO[iRow, iCol] = new Cell();                        
                        this.grid_IO[iRow, iCol].Tag = i;
                        
                        //PLC Y端口说明
                        iCol = 6;
                        // This uses the same octal numbering as PLC_X: port 8 is labelled PLC_Y10.
                        cellValue = "PLC_Y" + System.Convert.ToString(i, 8).ToUpper();
                        // PLC_Y labels count in octal, like PLC_X.
                        this.grid_IO[iRow, iCol] = new Cell(cellValue);
                        
                        //DO的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                        if (ioDo.DoPolarityEnabled)
                        {
                            //DO的逻辑是否可用
                            iCol = 7;               
                            this.grid_IO[iRow, iCol] = new Cell();
                            // DO polarity is edited in column 7 when the PLC columns are present.
                            this.grid_IO[iRow, iCol].Editor = comboPolarity;
                            this.grid_IO[iRow, iCol].Tag = i;

                            //eg. 优先显示PLC信息，这里不再显示信号名称
                            iCol = 8;
                            this.grid_IO[iRow, iCol] = new Cell();
                            // Column 8 stays a single empty cell under the blank header.
                            this.grid_IO[iRow, iCol].ColumnSpan = 1;                            
                            this.grid_IO[iRow, iCol].Tag = i;
                        }
                        else
                        {
                            //DO的逻辑是否可用
                            iCol = 7;                            
                            this.grid_IO[iRow, iCol] = new Cell();
                            // Without polarity, one empty cell covers columns 7 and 8.
                            this.grid_IO[iRow, iCol].ColumnSpan = 2;
                            this.grid_IO[iRow, iCol].Tag = i;
                        }
                    }
                    else
                    {
                        //DO的PLC逻辑是否可用，决定了信号逻辑是否可用，从而控制正确几列的跨行选项
                        if (ioDo.DoPolarityEnabled)
                        {
                            //DO的逻辑是否可用
                            iCol = 5;
                            this.grid_IO[iRow, iCol] = new Cell();
                            // Without PLC, the DO polarity editor cell spans columns 5 and 6.
                            this.grid_IO[iRow, iCol].ColumnSpan = 2;
                            this.grid_IO[iRow, iCol].Editor = comboPolarity;                            
                            this.grid_IO[iRow, iCol].Tag = i;

                            //eg. 不显示PLC和逻辑，只显示信号名称
                            iCol = 7;
                            this.grid_IO[iRow, iCol] = new Cell();
                            this.grid_IO[iRow, iCol].ColumnSpan = 2;                            
                            this.grid_IO[iRow, iCol].Tag = i;
                        }
                        else
                        {
                            //DO的逻辑是否可用
                            iCol = 5;
                            this.grid_IO[iRow, iCol] = new Cell();
                            // With neither PLC nor polarity, one empty cell spans columns 5 to 8.
                            this.grid_IO[iRow, iCol].ColumnSpan = 4;
                            this.grid_IO[iRow, iCol].Tag = i;
                        }
                    }                    
                }
            }

            
            //AI
            if (ios.AiEnabled)
            {
                // The AI config supplies the count and, per port, the function, filter, bias and
                // dead zone addresses.
                DriveAIConfig ioAi = ios.AiConfig;

                //从主体表格的指定行开始添加AI配置表格                
                iRow++;
                // The AI block starts after the last DO row, or earlier if groups before it are
                // disabled.
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                // The AI label spans all nine columns.
                cellValue = GetUiText("PortCfg_AI");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].ColumnSpan = colcount;
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iRow++;
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                cellValue = GetUiText("PortCfg_Check");
                grid_IO[iRow, iCol] = new Cell(cellValue);               
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 1;
                cellValue = GetUiText("PortCfg_Port");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 2;
                cellValue = GetUiText("PortCfg_FuncP");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 3;
                cellValue = GetUiText("PortCfg_FuncS");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 4;
                cellValue = GetUiText("PortCfg_FuncT");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 5;
                cellValue = GetUiText("PortCfg_FilterTime");
                // The filter time header spans columns 5 and 6. With bias at 7 and dead zone at 8,
                // the AI header fills all nine columns.
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].ColumnSpan = 2;                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 7;
                // The bias header sits above the signed bias column.
                cellValue = GetUiText("PortCfg_OffsetVoltage");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 8;
                cellValue = GetUiText("PortCfg_DeadZone");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                
                //初始化功能逻辑值项目集
                string[] polarityItemsOfAi700Pfunc = PortFuncHelperX.Get_AI_PFuncNameItems();
                // AI combo lists come from PortFuncHelperX, and the AI handlers decode them with
                // the matching AI code methods.
                ComboBox comboPFunc = new ComboBox(typeof(string), polarityItemsOfAi700Pfunc, true);
                comboPFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboPFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboPFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_AI_PFunc_SelectionChangeCommitted);



                //初始化功能逻辑值项目集
                string[] polarityItemsOfAi700Sfunc = PortFuncHelperX.Get_AI_SFuncNameItems();
                // The AI S list and handler.
                ComboBox comboSFunc = new ComboBox(typeof(string), polarityItemsOfAi700Sfunc, true);
                comboSFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboSFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboSFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_AI_SFunc_SelectionChangeCommitted);
               

                string[] polarityItemsOfAi700Tfunc = PortFuncHelperX.Get_AI_TFuncNameItems();
                // The AI T list and handler.
                ComboBox comboTFunc = new ComboBox(typeof(string), polarityItemsOfAi700Tfunc, true);
                comboTFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboTFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboTFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_AI_TFunc_SelectionChangeCommitted);


                // AI values are edited as free text and checked against the Pn range when the edit
                // ends.
                TextBox editFilterTime = new TextBox(typeof(string));
                // The text editor holds strings. Parsing and range checks happen in the
                // CellEditEnded handlers, not in the editor.
                editFilterTime.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 

                // One repeater is shared by all AI rows. The handler finds the port from the
                // edited cell's position and Tag.
                GridCellEventRepeater ceventRepFilterTime = new GridCellEventRepeater();
                ceventRepFilterTime.CellEditEnded += new EventHandler<GridCellEventArgs>(aiFilterTime_CellEventRepeater_CellEditEnded);
                

                // The bias editor is also a plain text editor. Its handler parses with short, so
                // negative values are accepted.
                TextBox editBiasVoltage = new TextBox(typeof(string));
                editBiasVoltage.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 

                // Each AI value column has its own repeater, so each column's edits reach its own
                // handler.
                GridCellEventRepeater ceventRepBiasVoltage = new GridCellEventRepeater();
                ceventRepBiasVoltage.CellEditEnded += new EventHandler<GridCellEventArgs>(aiBiasVoltage_CellEventRepeater_CellEditEnded);

                // The dead zone editor is a plain text editor as well.
                TextBox editDeadZoneVoltage = new TextBox(typeof(string));
                editDeadZoneVoltage.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 

                // Dead zone edits reach their own handler through this repeater.
                GridCellEventRepeater ceventRepDeadZoneVoltage = new GridCellEventRepeater();
                ceventRepDeadZoneVoltage.CellEditEnded += new EventHandler<GridCellEventArgs>(aiDeadZoneVoltage_CellEventRepeater_CellEditEnded);

                
                //AI item集
                int count = ioAi.AiCount;
                // One row per analog input.
                for (int i = 0; i < count; i++)
                {
                    //从主体表格的指定行开始添加AI配置表格                                        
                    iRow++;
                    this.grid_IO.Rows.Insert(iRow);
                    this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //AI 校验
                    iCol = 0;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].View = cellRotateImage;

                    //AI 端口
                    iCol = 1;
                    // AI port names count in decimal: AI0, AI1 and so on.
                    this.grid_IO[iRow, iCol] = new Cell("AI" + i.ToString());
                    
                    //P
                    iCol = 2;
                    // The AI function cells carry the port index as Tag, like DI and DO.
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboPFunc;
                    this.grid_IO[iRow, iCol].Tag = i;

                    //S
                    iCol = 3;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboSFunc;
                    this.grid_IO[iRow, iCol].Tag = i;

                    //T
                    iCol = 4;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].Editor = comboTFunc;
                    this.grid_IO[iRow, iCol].Tag = i;

                    //滤波时间
                    iCol = 5;
                    this.grid_IO[iRow, iCol] = new Cell();
                    // The filter time spans columns 5 and 6, to line up with the header.
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;
                    // All filter cells share editFilterTime, and ceventRepFilterTime sends every
                    // edit to the same handler.
                    this.grid_IO[iRow, iCol].Editor = editFilterTime;                    
                    this.grid_IO[iRow, iCol].Tag = i;
                    // The controller raises CellEditEnded for this cell, which saves the value.
                    this.grid_IO[iRow, iCol].AddController(ceventRepFilterTime);

                    //偏置
                    iCol = 7;
                    // The bias cell occupies column 7 alone.
                    this.grid_IO[iRow, iCol] = new Cell();                    
                    this.grid_IO[iRow, iCol].Editor = editBiasVoltage;                    
                    this.grid_IO[iRow, iCol].Tag = i;
                    // Bias cells get the bias repeater, so their edits reach
                    // aiBiasVoltage_CellEventRepeater_CellEditEnded.
                    this.grid_IO[iRow, iCol].AddController(ceventRepBiasVoltage);
                   
                    //死区
                    iCol = 8;
                    this.grid_IO[iRow, iCol] = new Cell();                    
                    this.grid_IO[iRow, iCol].Editor = editDeadZoneVoltage;                    
                    this.grid_IO[iRow, iCol].Tag = i;
                    // Dead zone edits reach aiDeadZoneVoltage_CellEventRepeater_CellEditEnded.
                    this.grid_IO[iRow, iCol].AddController(ceventRepDeadZoneVoltage);               
                }
            }


            //VDI
            if (ios.VdiEnabled)
            {
                // VDI uses a DI-type config with its own port count and polarity switch. It has no
                // PLC switch.
                DriveDIConfig ioVdi = ios.VdiConfig;
                
                //从主体表格的指定行开始添加VDI配置表格                
                iRow++;
                // The VDI block starts after the last AI row, or earlier if groups before it are
                // disabled.
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                // The VDI label spans all nine columns.
                cellValue = GetUiText("PortCfg_VDI");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].ColumnSpan = colcount;
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iRow++;
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                cellValue = GetUiText("PortCfg_Check");
                grid_IO[iRow, iCol] = new Cell(cellValue);              
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 1;
                cellValue = GetUiText("PortCfg_Port");
                grid_IO[iRow, iCol] = new Cell(cellValue);                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 2;
                cellValue = GetUiText("PortCfg_FuncPST");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                // The PST header spans P, S and T, above the single function cell of each virtual
                // port.
                this.grid_IO[iRow, iCol].ColumnSpan = 3;                
                this.grid_IO[iRow, iCol].View = styleColumnHeader;
       
                //VDI的逻辑是否可用
                if (ioVdi.DiPolarityEnabled)
                {
                    // With polarity, the header spans columns 5 and 6, and a blank header covers
                    // columns 7 and 8.
                    iCol = 5;
                    cellValue = GetUiText("PortCfg_Polarity");
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;                    
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;

                    iCol = 7;
                    cellValue = "";
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;
                }
                else
                {
                    // Without polarity, a blank header spans columns 5 to 8.
                    iCol = 5;
                    cellValue = "";
                    grid_IO[iRow, iCol] = new Cell(cellValue);                    
                    this.grid_IO[iRow, iCol].ColumnSpan = 4;                    
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;                    
                }

                //初始化功能选择值项目集
                string[] polarityItemsOfVdi700 = DrvPort700.Get_VDI_FuncItems();
                // VDI texts come from DrvPort700's VDI list. The handler decodes them with
                // Get_VDI_FuncCode and packs the code into the port's bit field.
                ComboBox comboFunc = new ComboBox(typeof(string), polarityItemsOfVdi700, true);
                comboFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 
                comboFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_VDI_Func_SelectionChangeCommitted);

                string[] polaritys = PortFuncHelperX.GetPolarityNameItems();
                // VDI polarity has its own editor and handler, which update the VDI polarity word.
                ComboBox comboPolarity = new ComboBox(typeof(string), polaritys, true);
                comboPolarity.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboPolarity.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboPolarity.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_VDI_Polarity_SelectionChangeCommitted);

                //VDI item集
                int count = ioVdi.DiCount;
                // One row per virtual input.
                for (int i = 0; i < count; i++)
                {
                    //从主体表格的指定行开始添加VDI配置表格                    
                    iRow++;
                    this.grid_IO.Rows.Insert(iRow);
                    this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //VDI 校验
                    iCol = 0;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].View = cellRotateImage;

                    //VDI 端口
                    iCol = 1;
                    // Virtual port names also count in decimal: VDI0, VDI1 and so on.
                    this.grid_IO[iRow, iCol] = new Cell("VDI" + i.ToString());

                    //PST
                    iCol = 2;
                    this.grid_IO[iRow, iCol] = new Cell();
                    // Virtual ports have a single function code, so one cell spans the P, S and T
                    // columns.
                    this.grid_IO[iRow, iCol].ColumnSpan = 3;
                    // One shared editor serves every VDI function cell.
                    this.grid_IO[iRow, iCol].Editor = comboFunc;                    
                    this.grid_IO[iRow, iCol].Tag = i;

                    //功能逻辑是否可设置
                    if (ioVdi.DiPolarityEnabled)
                    {
                        //VDI的逻辑是否可用
                        iCol = 5;
                        this.grid_IO[iRow, iCol] = new Cell();
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        // The VDI polarity editor cell spans columns 5 and 6.
                        this.grid_IO[iRow, iCol].Editor = comboPolarity;
                        this.grid_IO[iRow, iCol].Tag = i;

                        //eg. VDI无PLC
                        iCol = 7;
                        // This blank cell has no Tag, so the handlers ignore any change made while
                        // it is the active cell.
                        this.grid_IO[iRow, iCol] = new Cell();
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;                       
                    }
                    else
                    {
                        //VDI的逻辑是否可用
                        iCol = 5;
                        this.grid_IO[iRow, iCol] = new Cell();
                        // Without polarity, one cell spans columns 5 to 8.
                        this.grid_IO[iRow, iCol].ColumnSpan = 4;
                    }
                }
            }


            //VDO
            if (ios.VdoEnabled)
            {
                // VDO uses a DO-type config with its own count and polarity switch.
                DriveDOConfig ioVdo = ios.VdoConfig;

                //从主体表格的指定行开始添加VDO配置表格
                iRow++;
                // VDO is the last block, so its rows end the grid.
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                // The VDO label spans all nine columns.
                cellValue = GetUiText("PortCfg_VDO");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].ColumnSpan = colcount;
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iRow++;
                this.grid_IO.Rows.Insert(iRow);
                this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                iCol = 0;
                cellValue = GetUiText("PortCfg_Check");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 1;
                cellValue = GetUiText("PortCfg_Port");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                iCol = 2;
                cellValue = GetUiText("PortCfg_FuncPST");
                grid_IO[iRow, iCol] = new Cell(cellValue);
                // The PST header spans columns 2 to 4, as for VDI.
                this.grid_IO[iRow, iCol].ColumnSpan = 3;
                this.grid_IO[iRow, iCol].View = styleColumnHeader;

                //VDO的逻辑是否可用
                if (ioVdo.DoPolarityEnabled)
                {
                    // With polarity, the header spans columns 5 and 6.
                    iCol = 5;
                    cellValue = GetUiText("PortCfg_Polarity");
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;

                    iCol = 7;
                    cellValue = "";
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    this.grid_IO[iRow, iCol].ColumnSpan = 2;
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;
                }
                else
                {
                    // Without polarity, a blank header spans columns 5 to 8.
                    iCol = 5;
                    cellValue = "";
                    grid_IO[iRow, iCol] = new Cell(cellValue);
                    this.grid_IO[iRow, iCol].ColumnSpan = 4;
                    this.grid_IO[iRow, iCol].View = styleColumnHeader;
                }

                //初始化功能选择值项目集
                string[] polarityItemsOfVdo700 = DrvPort700.Get_VDO_FuncItems();
                // VDO texts come from DrvPort700's VDO list and are decoded with Get_VDO_FuncCode.
                ComboBox comboFunc = new ComboBox(typeof(string), polarityItemsOfVdo700, true);
                comboFunc.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key; 
                comboFunc.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboFunc.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_VDO_Func_SelectionChangeCommitted);

                string[] polaritys = PortFuncHelperX.GetPolarityNameItems();
                // VDO polarity has its own editor and handler.
                ComboBox comboPolarity = new ComboBox(typeof(string), polaritys, true);
                comboPolarity.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.DoubleClick | EditableMode.F2Key;
                comboPolarity.Control.DropDownStyle = ComboBoxStyle.DropDownList;
                comboPolarity.Control.SelectionChangeCommitted += new EventHandler(ComboBoxCell_VDO_Polarity_SelectionChangeCommitted);

                //VDO item集
                int count = ioVdo.DoCount;
                // One row per virtual output.
                for (int i = 0; i < count; i++)
                {
                    //从主体表格的指定行开始添加VDO配置表格                    
                    iRow++;
                    this.grid_IO.Rows.Insert(iRow);
                    this.grid_IO.Rows[iRow].AutoSizeMode = SourceGrid.AutoSizeMode.None;

                    //VDO 校验
                    iCol = 0;
                    this.grid_IO[iRow, iCol] = new Cell();
                    this.grid_IO[iRow, iCol].View = cellRotateImage;

                    //VDO 端口
                    iCol = 1;
                    // VDO port names count in decimal.
                    this.grid_IO[iRow, iCol] = new Cell("VDO" + i.ToString());

                    //PST
                    iCol = 2;
                    this.grid_IO[iRow, iCol] = new Cell();
                    // The single function cell spans the P, S and T columns.
                    this.grid_IO[iRow, iCol].ColumnSpan = 3;
                    this.grid_IO[iRow, iCol].Editor = comboFunc;
                    this.grid_IO[iRow, iCol].Tag = i;

                    //功能逻辑是否可设置
                    if (ioVdo.DoPolarityEnabled)
                    {
                        //VDO的逻辑是否可用
                        iCol = 5;
                        this.grid_IO[iRow, iCol] = new Cell();
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        // The VDO polarity editor cell spans columns 5 and 6.
                        this.grid_IO[iRow, iCol].Editor = comboPolarity;
                        this.grid_IO[iRow, iCol].Tag = i;

                        //eg. VDO无PLC
                        iCol = 7;
                        this.grid_IO[iRow, iCol] = new Cell();
                        this.grid_IO[iRow, iCol].ColumnSpan = 2;
                        // Unlike the VDI row, this blank cell carries the port Tag.
                        this.grid_IO[iRow, iCol].Tag = i;
                    }
                    else
                    {
                        //VDO的逻辑是否可用
                        iCol = 5;
                        this.grid_IO[iRow, iCol] = new Cell();
                        this.grid_IO[iRow, iCol].ColumnSpan = 4;
                        // Without polarity, one cell with a Tag spans columns 5 to 8.
                        this.grid_IO[iRow, iCol].Tag = i;
                    }
                }
            }            
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DI_P ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DI_PFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The sender is the combo control inside the shared editor, not the grid cell.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            // The editor's control raises this event. A sender of any other type is ignored.
            if (combo == null)
            {
                return;
            }

            // No selection means nothing to save.
            if (combo.Value == null)
            {
                return;
            }

            // The selected item is one of the listed texts, so it can be decoded back to its
            // numeric code.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = DrvPort700.Get_DI_PFuncCode(itemText);

            // The combo editor is shared by every row of its group, so the edited port is found
            // from the active cell rather than from the sender.
            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            // The column is needed only to read the Tag of the active cell.
            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            // Label and header cells carry no Tag, so a change that lands on them is ignored.
            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            // The Tag holds the port index set in IO_LoadPortConfigGrid, and it is boxed as int.
            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                // With no data, drive info or axis, nothing can be stored.
                return;
            }

            // The configuration is fetched again on each change instead of kept from grid
            // building.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            // The DI configuration is reached through this feature.
            if (feature == null)
            {
                return;
            }

            // DI handlers always use the physical DI config, so Tag i means DI port i.
            DriveDIConfig config = feature.IoCfg.DiConfig;
            // GetDiInfo(cellTag) maps the port index back to the description that holds its P, S
            // and T addresses.
            DriveDIInfo info = config.GetDiInfo(cellTag);
            if (info == null)
            {
                // A Tag with no matching port is ignored.
                return;
            }

            // The new code is stored only when the address already has a value in the data. An
            // address the data does not hold is never added from here.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.PFuncPnAddr);

            if (btsFuncItem != null)
            {
                // This stores two bytes in BitConverter's byte order, the same order used when
                // reading.
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // For example, code 0x0102 becomes bytes 02 01 on a little-endian machine, and
                // ToUInt16 reads them back as 0x0102.
                thePortsData.SetPortFuncCode(info.PFuncPnAddr, btsTempItem);
            }

            // The icons are re-checked after every function change, because a new code can create
            // or clear a duplicate on another port too.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DI_S ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DI_SFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The handler for the DI S column works like the P handler.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            // An empty selection stores nothing and leaves the cell as it was.
            if (combo.Value == null)
            {
                return;
            }

            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = DrvPort700.Get_DI_SFuncCode(itemText);
                                                

            // The active cell is taken to be the S cell whose combo was used.
            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {               
                return;
            }

            // The chosen text is copied into the cell before saving, so the grid shows it even if
            // the save below is skipped.
            grid_IO[iRow, iCol].Value = combo.Value;      

            // Without a Tag, the text has already been copied into the cell but no data is
            // changed.
            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            // The Tag is the DI port index.
            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveDIConfig config = feature.IoCfg.DiConfig;
            // The port description supplies the S address.
            DriveDIInfo info = config.GetDiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // The current bytes are fetched only to confirm the address exists in the data.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.SFuncPnAddr);

            if (btsFuncItem != null)
            {                
                //显示项目改变，则保存改变的配置数据                
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Only the S address changes. P and T of the same port keep their values.
                thePortsData.SetPortFuncCode(info.SFuncPnAddr, btsTempItem);
            }

            // The check covers every column, so an S change can set or clear flags on other ports.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DI_T ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DI_TFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The handler for the DI T column works like the S handler.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }
                        
            // The text is decoded with the T table, separate from P and S.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = DrvPort700.Get_DI_TFuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            // The chosen text is shown in the cell before any data is saved.
            grid_IO[iRow, iCol].Value = combo.Value;

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            // The Tag is the DI port index.
            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveDIConfig config = feature.IoCfg.DiConfig;
            // The port description supplies the T address.
            DriveDIInfo info = config.GetDiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // A null result means the address is not held, and nothing is written.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.TFuncPnAddr);

            if (btsFuncItem != null)
            {
                //显示项目改变，则保存改变的配置数据                
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Only the T address of this port changes.
                thePortsData.SetPortFuncCode(info.TFuncPnAddr, btsTempItem);
            }

            // The icons are refreshed because T codes take part in the DI duplicate check.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DI ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DI_Polarity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The DI polarity handler edits one bit in the group's shared polarity word.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The chosen polarity text is turned into a number by PolarityValue.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort polarityItem = PortFuncHelperX.PolarityValue(itemText);            

            // The active cell is the polarity cell, in column 5 or 7 depending on the layout. Only
            // its Tag is used, so the column does not matter.
            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            // The Tag is the DI port index, which is also the bit number in the polarity word.
            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveDIConfig config = feature.IoCfg.DiConfig;
            // info is used only to confirm that the port exists. The polarity address comes from
            // the group config.
            DriveDIInfo info = config.GetDiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // Polarity is one 16-bit word for the whole group, not one address per port.
            byte[] btsPolarityItem = thePortsData.GetPortFuncCode(config.DiPolarityPnAddr);
            // Without a stored polarity word, the choice is dropped and nothing is written.
            if (btsPolarityItem != null)
            {
                // The whole word is read back from the data first, because it holds every port's
                // polarity and a full overwrite would reset the others.
                ushort polatityItem = BitConverter.ToUInt16(btsPolarityItem, 0);
                if (polarityItem == 1)
                {
                    // This sets the port's bit in the 16-bit polarity word. polarityItem is 1 on
                    // this branch, so shifting it equals 1 << cellTag. For port 3, word 0x0001
                    // becomes 0x0009.
                    polatityItem = (ushort)(polatityItem | (polarityItem << cellTag));
                }
                else
                {
                    // Any other polarity value clears only this port's bit. For port 0, word
                    // 0x0009 becomes 0x0008. The other ports' bits are kept, so one edit changes
                    // one port's polarity.
                    polatityItem = (ushort)(polatityItem & ~(1 << cellTag));
                }

                // Polarity is not part of the duplicate check, so polarity handlers do not refresh
                // the icons.
                byte[] btsTempItem = BitConverter.GetBytes(polatityItem);
                // The whole 16-bit word is written back, with every other port's bit unchanged.
                thePortsData.SetPortFuncCode(config.DiPolarityPnAddr, btsTempItem);
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置备注信息输入处理：DI ----

        /// <summary>
        /// 事件处理：界面中的端口设置备注信息输入处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void diNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //DI备注变更事件处理，读取新的DI备注内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;            
            string newText;
            if (context.Value != null)
            {
                newText = context.Value.ToString();
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DO_P ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DO_PFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The DO P handler follows the DI P handler, with the DO tables and config.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is decoded with the 620 or 700 table, the same choice IO_LoadPortConfigGrid
            // made when it filled this combo.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = theDrvInfo.Is620Series() ? DrvPort620.Get_DO_PFuncCode(itemText) : DrvPort700.Get_DO_PFuncCode(itemText);

            // The edited row and port are found from the grid's active position.
            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            // The Tag is the DO port index.
            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The DO handlers always use the physical DO config.
            DriveDOConfig config = feature.IoCfg.DoConfig;
            // GetDoInfo(cellTag) gives the DO port's function addresses.
            DriveDOInfo info = config.GetDoInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // The code is stored only when the data already holds this address.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.PFuncPnAddr);

            if (btsFuncItem != null)
            {
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Two bytes in BitConverter order, matching the reads in the checks and the
                // display.
                thePortsData.SetPortFuncCode(info.PFuncPnAddr, btsTempItem);
            }

            // The icons are refreshed because DO P codes are checked for duplicates.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DO_S ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DO_SFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The DO S handler works like the DO P handler.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The DO S text is decoded with the table of the drive's series.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = theDrvInfo.Is620Series() ? DrvPort620.Get_DO_SFuncCode(itemText) : DrvPort700.Get_DO_SFuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }            

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The physical DO config supplies the port description.
            DriveDOConfig config = feature.IoCfg.DoConfig;
            DriveDOInfo info = config.GetDoInfo(cellTag);
            if (info == null)
            {
                return;
            }

            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.SFuncPnAddr);

            if (btsFuncItem != null)
            {
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Only the S address of this DO port changes.
                thePortsData.SetPortFuncCode(info.SFuncPnAddr, btsTempItem);
            }

            // The DO icons are refreshed after the change.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DO_T ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DO_TFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The DO T handler works like the DO P handler.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The DO T text is decoded with the table of the drive's series.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = theDrvInfo.Is620Series() ? DrvPort620.Get_DO_TFuncCode(itemText) : DrvPort700.Get_DO_TFuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }
            
            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The physical DO config supplies the port description.
            DriveDOConfig config = feature.IoCfg.DoConfig;
            DriveDOInfo info = config.GetDoInfo(cellTag);
            if (info == null)
            {
                return;
            }

            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.TFuncPnAddr);

            if (btsFuncItem != null)
            {
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Only the T address of this DO port changes.
                thePortsData.SetPortFuncCode(info.TFuncPnAddr, btsTempItem);
            }

            // The DO icons are refreshed after the change.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：DO ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_DO_Polarity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The DO polarity handler edits one bit of the DO polarity word.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The polarity text becomes 0 or another value through PolarityValue.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort polarityItem = PortFuncHelperX.PolarityValue(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // info confirms that the DO port exists. The word's address comes from the group
            // config.
            DriveDOConfig config = feature.IoCfg.DoConfig;
            DriveDOInfo info = config.GetDoInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // Without a stored polarity word, nothing is written.
            byte[] btsPolarityItem = thePortsData.GetPortFuncCode(config.DoPolarityPnAddr);
            if (btsPolarityItem != null)
            {
                ushort polatityItem = BitConverter.ToUInt16(btsPolarityItem, 0);
                if (polarityItem == 1)
                {
                    // This sets the port's bit, as for DI. For port 2, 0x0000 becomes 0x0004.
                    polatityItem = (ushort)(polatityItem | (polarityItem << cellTag));
                }
                else
                {
                    // This clears the port's bit. For port 2, 0x0006 becomes 0x0002.
                    polatityItem = (ushort)(polatityItem & ~(1 << cellTag));
                }
                
                byte[] btsTempItem = BitConverter.GetBytes(polatityItem);
                // The whole DO polarity word is written back.
                thePortsData.SetPortFuncCode(config.DoPolarityPnAddr, btsTempItem);
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置备注信息输入处理：DO ----

        /// <summary>
        /// 事件处理：界面中的端口设置备注信息输入处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void doNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //DO备注变更事件处理，读取新的DO备注内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            string newText;
            if (context.Value != null)
            {
                newText = context.Value.ToString();
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：VDI ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_VDI_Func_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The VDI function handler packs the chosen code into the port's bit field.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is turned into a VDI code before it is placed in the field.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = DrvPort700.Get_VDI_FuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            // Cells without a Tag are not port cells, and the change is ignored.
            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // Virtual ports store their code inside a field of FuncPnAddr, so the write below
            // keeps the other bits.
            DriveDIConfig config = feature.IoCfg.VdiConfig;
            // The virtual port's info gives its address, mask and offset.
            DriveDIInfo info = config.GetDiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // The current word is needed first because other virtual ports may own the other bits.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.FuncPnAddr);

            if (btsFuncItem != null)
            {
                // The raw word is read in BitConverter order.
                ushort funcItemTemp = BitConverter.ToUInt16(btsFuncItem, 0);
                // This clears only this port's field, so any other bits in the same Pn word are
                // kept. With raw 0x1234 and mask 0x00F0 the result is 0x1204.
                funcItemTemp = (ushort)(funcItemTemp & ~info.FuncBitMask);
                // The new code is shifted into the field and ORed in. Code 5 at offset 4 turns
                // 0x1204 into 0x1254. The shifted code is not masked again, so it must fit the
                // field's width or it spills into the neighbouring bits.
                funcItemTemp = (ushort)(funcItemTemp | (funcItem << info.FuncBitOffset));

                // The updated word is turned back into two bytes.
                byte[] btsTempItem = BitConverter.GetBytes(funcItemTemp);
                // The whole word is written back, with the neighbouring fields unchanged.
                thePortsData.SetPortFuncCode(info.FuncPnAddr, btsTempItem);
            }

            // The icons are refreshed because the VDI check compares the fields.
            this.CheckPortConfig_Show();
        }

        #endregion
        

        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：VDI ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_VDI_Polarity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The VDI polarity handler edits one bit of the VDI polarity word.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is turned into a polarity value.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort polarityItem = PortFuncHelperX.PolarityValue(itemText);
            // The active cell is taken to be the VDI polarity cell.
            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The VDI config, not the DI config, supplies the word address.
            DriveDIConfig config = feature.IoCfg.VdiConfig;
            DriveDIInfo info = config.GetDiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // Without a stored word, the choice is dropped.
            byte[] btsPolarityItem = thePortsData.GetPortFuncCode(config.DiPolarityPnAddr);
            if (btsPolarityItem != null)
            {
                ushort polatityItem = BitConverter.ToUInt16(btsPolarityItem, 0);
                if (polarityItem == 1)
                {
                    // This sets the port's bit. For port 1, 0x0000 becomes 0x0002.
                    polatityItem = (ushort)(polatityItem | (polarityItem << cellTag));
                }
                else
                {
                    // This clears the port's bit. For port 1, 0x0003 becomes 0x0001.
                    polatityItem = (ushort)(polatityItem & ~(1 << cellTag));
                }

                byte[] btsTempItem = BitConverter.GetBytes(polatityItem);
                // The whole VDI polarity word is written back.
                thePortsData.SetPortFuncCode(config.DiPolarityPnAddr, btsTempItem);
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置备注信息输入处理：VDI ----

        /// <summary>
        /// 事件处理：界面中的端口设置备注信息输入处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void vdiNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //变更事件处理，读取新的信息内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            string newText;
            if (context.Value != null)
            {
                newText = context.Value.ToString();
            }
        }

        #endregion
    

        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：VDO ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_VDO_Func_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The VDO function handler packs the chosen code into the port's bit field.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is turned into a VDO code.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = DrvPort700.Get_VDO_FuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The VDO config supplies the virtual output's description.
            DriveDOConfig config = feature.IoCfg.VdoConfig;
            // The Tag picks the virtual output.
            DriveDOInfo info = config.GetDoInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // The field is changed only when the data holds the word.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.FuncPnAddr);

            if (btsFuncItem != null)
            {
                // The raw word is read in BitConverter order.
                ushort funcItemTemp = BitConverter.ToUInt16(btsFuncItem, 0);
                // The same field update as the VDI handler: clear the bits under FuncBitMask, then
                // OR in the code shifted by FuncBitOffset. The code must fit the field's width.
                funcItemTemp = (ushort)(funcItemTemp & ~info.FuncBitMask);
                funcItemTemp = (ushort)(funcItemTemp | (funcItem << info.FuncBitOffset));

                // The merged word is turned back into two bytes.
                byte[] btsTempItem = BitConverter.GetBytes(funcItemTemp);
                // The whole word is written, keeping the other fields.
                thePortsData.SetPortFuncCode(info.FuncPnAddr, btsTempItem);
            }

            // The icons are refreshed because the VDO check compares the fields.
            this.CheckPortConfig_Show();
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：VDO ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_VDO_Polarity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The VDO polarity handler edits one bit of the VDO polarity word.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is turned into a polarity value.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort polarityItem = PortFuncHelperX.PolarityValue(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The VDO config supplies the polarity word's address.
            DriveDOConfig config = feature.IoCfg.VdoConfig;
            DriveDOInfo info = config.GetDoInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // Without a stored word, nothing is written.
            byte[] btsPolarityItem = thePortsData.GetPortFuncCode(config.DoPolarityPnAddr);
            if (btsPolarityItem != null)
            {
                ushort polatityItem = BitConverter.ToUInt16(btsPolarityItem, 0);
                if (polarityItem == 1)
                {
                    // This sets the port's bit. For port 3, 0x0001 becomes 0x0009.
                    polatityItem = (ushort)(polatityItem | (polarityItem << cellTag));
                }
                else
                {
                    // This clears the port's bit. For port 3, 0x0009 becomes 0x0001.
                    polatityItem = (ushort)(polatityItem & ~(1 << cellTag));
                }

                byte[] btsTempItem = BitConverter.GetBytes(polatityItem);
                // The whole VDO polarity word is written back.
                thePortsData.SetPortFuncCode(config.DoPolarityPnAddr, btsTempItem);
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置备注信息输入处理：VDO ----

        /// <summary>
        /// 事件处理：界面中的端口设置备注信息输入处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void vdoNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //VDO备注变更事件处理，读取新的VDO备注内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;
            string newText;
            if (context.Value != null)
            {
                newText = context.Value.ToString();
            }
        }         

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：AI_P ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_AI_PFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The AI P handler stores the code and runs no check.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is decoded with AI_PFuncCode, matching the list the combo was built from.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = PortFuncHelperX.AI_PFuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The AI config supplies the port descriptions.
            DriveAIConfig config = feature.IoCfg.AiConfig;
            // GetAiInfo(cellTag) finds the AI port whose P address is written.
            DriveAIInfo info = config.GetAiInfo(cellTag);
            if (info == null)
            {
                return;
            }
                                   
            // The code is stored only when the address exists in the data.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.PFuncPnAddr);

            if (btsFuncItem != null)
            {
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // AI codes are not checked for duplicates, so no icon refresh follows.
                thePortsData.SetPortFuncCode(info.PFuncPnAddr, btsTempItem);
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理：AI ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_AI_SFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The AI S handler works like the AI P handler.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is decoded with AI_SFuncCode.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = PortFuncHelperX.AI_SFuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The AI config supplies the port description.
            DriveAIConfig config = feature.IoCfg.AiConfig;
            DriveAIInfo info = config.GetAiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // The S address of this AI port is looked up in the data.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.SFuncPnAddr);

            if (btsFuncItem != null)
            {
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Like AI P, an S change does not refresh the icons.
                thePortsData.SetPortFuncCode(info.SFuncPnAddr, btsTempItem);
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理 ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>        
        private void ComboBoxCell_AI_TFunc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The AI T handler works like the AI P handler.
            DevAgeComboBox combo = sender as DevAgeComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.Value == null)
            {
                return;
            }

            // The text is decoded with AI_TFuncCode.
            string itemText = combo.Value.ToString();

            //显示项目改变，则保存改变的配置数据
            ushort funcItem = PortFuncHelperX.AI_TFuncCode(itemText);

            int iRow = grid_IO.Selection.ActivePosition.Row;
            if (iRow < 0 || iRow > this.grid_IO.RowsCount)
            {
                return;
            }

            int iCol = grid_IO.Selection.ActivePosition.Column;
            if (iCol < 0 || iCol > this.grid_IO.ColumnsCount)
            {
                return;
            }

            if (grid_IO[iRow, iCol].Tag == null)
            {
                return;
            }

            int cellTag = (int)grid_IO[iRow, iCol].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // The AI config supplies the port description.
            DriveAIConfig config = feature.IoCfg.AiConfig;
            DriveAIInfo info = config.GetAiInfo(cellTag);
            if (info == null)
            {
                return;
            }

            // The T address of this AI port is looked up in the data.
            byte[] btsFuncItem = thePortsData.GetPortFuncCode(info.TFuncPnAddr);

            if (btsFuncItem != null)
            {
                byte[] btsTempItem = BitConverter.GetBytes(funcItem);
                // Only the T code of this AI port changes.
                thePortsData.SetPortFuncCode(info.TFuncPnAddr, btsTempItem);
            }
        }

        #endregion
        

        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理 ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>        
        private void aiFilterTime_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //变更事件处理，保存新的AI滤波时间内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;            

            // context.Position is the cell whose edit ended. The repeater is shared, so the
            // position identifies the port.
            if (grid_IO[context.Position].Tag == null)
            {
                return;
            }

            // The Tag holds the AI port index, boxed as int.
            int cellTag = (int)grid_IO[context.Position].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            // The AI config is reached through this feature.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveAIConfig config = feature.IoCfg.AiConfig;
            // The port description supplies the filter time address.
            DriveAIInfo aiinfo = config.GetAiInfo(cellTag);
            if (aiinfo == null)
            {
                return;
            }

            // The Pn range comes from the product info for this exact address.
            PnInfo pnInfo = theDrvInfo.PnInfoMgr.GetPnInfo(aiinfo.AiFilterPnAddr);
            // With no range information, the typed text stays in the cell and nothing is stored.
            if (pnInfo == null)
            {
                return;
            }

            // An empty cell is treated as "0" and written back into the cell, then range-checked
            // like any other entry.
            string strVal = "0";
            // Value is the text the TextBox editor left in the cell.
            if (grid_IO[context.Position].Value != null)
            {
                strVal = grid_IO[context.Position].Value.ToString();
            }
            else
            {
                // The empty cell is filled with 0 so the grid shows what will be checked.
                grid_IO[context.Position].Value = strVal;
            }

            // value keeps 0 when parsing fails, and is then replaced by the stored value.
            ushort value = 0;
            // This rejects text that is not a whole number from 0 to 65535, for example "-1",
            // "70000" or "1.5".
            if (ushort.TryParse(strVal, out value) == false)
            {
                //失败，重新读取值并显示                
                byte[] btsFuncitem = thePortsData.GetPortFuncCode(aiinfo.AiFilterPnAddr);
                // If the address holds no value either, the rejected text stays in the cell and
                // nothing is saved.
                if (btsFuncitem != null)
                {
                    value = BitConverter.ToUInt16(btsFuncitem, 0);
                    // The stored value is shown as unsigned decimal text.
                    grid_IO[context.Position].Value = value.ToString();
                    // The stored value is put back into the cell, which is selected again so the
                    // user sees it was rejected.
                    grid_IO.Selection.SelectCell(context.Position, true);
                }
            }
            else
            {                
                // MinValue and MaxValue are read as unsigned, matching how the filter time is
                // stored.
                ushort minVal = BitConverter.ToUInt16(pnInfo.MinValue, 0);
                // Both bounds are decoded from the first two bytes of the PnInfo arrays, in
                // BitConverter order.
                ushort maxVal = BitConverter.ToUInt16(pnInfo.MaxValue, 0);

                // The bounds are inclusive. With min 0 and max 1000, 1000 is accepted and 1001 is
                // rejected.
                if (value < minVal || value > maxVal)
                {
                    //值溢出，重新读取值并显示                    
                    byte[] btsFuncitem = thePortsData.GetPortFuncCode(aiinfo.AiFilterPnAddr);
                    if (btsFuncitem != null)
                    {
                        value = BitConverter.ToUInt16(btsFuncitem, 0);
                        grid_IO[context.Position].Value = value.ToString();
                        grid_IO.Selection.SelectCell(context.Position, true);
                    }
                }
                else
                {                    
                    // A valid value is stored only when the address already holds a value.
                    byte[] btsFuncItem = thePortsData.GetPortFuncCode(aiinfo.AiFilterPnAddr);
                    if (btsFuncItem != null)
                    {
                        // Accepted text such as 007 is stored as 7, while the cell keeps the text
                        // 007 as typed.
                        byte[] btsTempItem = BitConverter.GetBytes(value);
                        thePortsData.SetPortFuncCode(aiinfo.AiFilterPnAddr, btsTempItem);
                    }
                } 
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理 ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void aiBiasVoltage_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //变更事件处理，保存新的AI BIAS内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;            

            if (grid_IO[context.Position].Tag == null)
            {
                return;
            }

            // The Tag is the AI port index.
            int cellTag = (int)grid_IO[context.Position].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveAIConfig config = feature.IoCfg.AiConfig;
            DriveAIInfo aiinfo = config.GetAiInfo(cellTag);
            if (aiinfo == null)
            {
                return;
            }

            // The bias range comes from the PnInfo of the bias address.
            PnInfo pnInfo = theDrvInfo.PnInfoMgr.GetPnInfo(aiinfo.AiBiasPnAddr);
            if (pnInfo == null)
            {
                return;
            }

            // An empty cell is treated as 0.
            string strVal = "0";
            if (grid_IO[context.Position].Value != null)
            {
                strVal = grid_IO[context.Position].Value.ToString();
            }
            else
            {
                grid_IO[context.Position].Value = strVal;
            }

            // value stays 0 when parsing fails, and is then replaced by the stored value.
            short value = 0;
            // The bias is signed: only whole numbers from -32768 to 32767 parse.
            if (short.TryParse(strVal, out value) == false)
            {
                //失败，重新读取值并显示                
                byte[] btsFuncitem = thePortsData.GetPortFuncCode(aiinfo.AiBiasPnAddr);
                if (btsFuncitem != null)
                {
                    // The stored bias is shown as signed text.
                    value = BitConverter.ToInt16(btsFuncitem, 0);
                    grid_IO[context.Position].Value = value.ToString();

                    grid_IO.Selection.SelectCell(context.Position, true);
                }
            }
            else
            {                
                // Bounds are read as signed to match. Unsigned reads would turn negative limits
                // into large positive ones.
                short minVal = BitConverter.ToInt16(pnInfo.MinValue, 0);
                // For example, with limits -100 and 100, -100 is stored, while -101 is rejected
                // and replaced with the stored value.
                short maxVal = BitConverter.ToInt16(pnInfo.MaxValue, 0);

                if (value < minVal || value > maxVal)
                {
                    //值溢出，重新读取值并显示                    
                    byte[] btsFuncitem = thePortsData.GetPortFuncCode(aiinfo.AiBiasPnAddr);
                    if (btsFuncitem != null)
                    {
                        value = BitConverter.ToInt16(btsFuncitem, 0);
                        // An out-of-range entry is replaced with the stored value, and the cell is
                        // selected again.
                        grid_IO[context.Position].Value = value.ToString();

                        grid_IO.Selection.SelectCell(context.Position, true);
                    }
                }
                else
                {                    
                    byte[] btsFuncItem = thePortsData.GetPortFuncCode(aiinfo.AiBiasPnAddr);
                    if (btsFuncItem != null)
                    {
                        // GetBytes on a short gives the two's-complement bytes, so -1 is stored as
                        // FF FF.
                        byte[] btsTempItem = BitConverter.GetBytes(value);
                        thePortsData.SetPortFuncCode(aiinfo.AiBiasPnAddr, btsTempItem);
                    }
                } 
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置你选择项目改变处理 ----

        /// <summary>
        /// 事件处理：界面中的端口设置你选择项目改变处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void aiDeadZoneVoltage_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //变更事件处理，保存新的AI DeadZone内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;            

            if (grid_IO[context.Position].Tag == null)
            {
                return;
            }

            // The Tag is the AI port index.
            int cellTag = (int)grid_IO[context.Position].Tag;

            //数据对象无效
            if (thePortsData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            DriveAIConfig config = feature.IoCfg.AiConfig;
            DriveAIInfo aiinfo = config.GetAiInfo(cellTag);
            if (aiinfo == null)
            {
                return;
            }

            // The dead zone follows the same unsigned parse and range rules as the filter time.
            PnInfo pnInfo = theDrvInfo.PnInfoMgr.GetPnInfo(aiinfo.AiDeadZonePnAddr);
            if (pnInfo == null)
            {
                return;
            }

            // An empty cell is treated as 0.
            string strVal = "0";
            if (grid_IO[context.Position].Value != null)
            {
                strVal = grid_IO[context.Position].Value.ToString();
            }
            else
            {
                grid_IO[context.Position].Value = strVal;
            }

            ushort value = 0;
            // Decimals and values above 65535 fail to parse.
            if (ushort.TryParse(strVal, out value) == false)
            {
                //失败，重新读取值并显示                
                byte[] btsFuncitem = thePortsData.GetPortFuncCode(aiinfo.AiDeadZonePnAddr);
                if (btsFuncitem != null)
                {
                    value = BitConverter.ToUInt16(btsFuncitem, 0);
                    grid_IO[context.Position].Value = value.ToString();
                    grid_IO.Selection.SelectCell(context.Position, true);
                }
            }
            else
            {                
                ushort minVal = BitConverter.ToUInt16(pnInfo.MinValue, 0);
                ushort maxVal = BitConverter.ToUInt16(pnInfo.MaxValue, 0);

                // Out-of-range values are not clamped. The stored value is shown instead.
                if (value < minVal || value > maxVal)
                {
                    //值溢出，重新读取值并显示                    
                    byte[] btsFuncitem = thePortsData.GetPortFuncCode(aiinfo.AiDeadZonePnAddr);
                    if (btsFuncitem != null)
                    {
                        value = BitConverter.ToUInt16(btsFuncitem, 0);
                        grid_IO[context.Position].Value = value.ToString();
                        grid_IO.Selection.SelectCell(context.Position, true);
                    }
                }
                else
                {                    
                    byte[] btsFuncItem = thePortsData.GetPortFuncCode(aiinfo.AiDeadZonePnAddr);
                    if (btsFuncItem != null)
                    {
                        // The dead zone is stored as two unsigned bytes.
                        byte[] btsTempItem = BitConverter.GetBytes(value);
                        thePortsData.SetPortFuncCode(aiinfo.AiDeadZonePnAddr, btsTempItem);
                    }
                }
            }
        }

        #endregion


        //----
        #region ---- 事件处理：界面中的端口设置备注信息输入处理：AI ----

        /// <summary>
        /// 事件处理：界面中的端口设置备注信息输入处理
        /// </summary>
        /// <param name="sender">消息发送对象</param>
        /// <param name="e">消息发送对象中的数据</param>
        private void aiNote_CellEventRepeater_CellEditEnded(object sender, GridCellEventArgs e)
        {
            //备注变更事件处理，读取新的备注内容
            SourceGrid.CellContext context = (SourceGrid.CellContext)sender;            
            string newText;
            if (context.Value != null)
            {
                newText = context.Value.ToString();
            }
        }

        #endregion


        //页面控件事件：读取配置
        #region ---- 页面控件事件：读取配置 ----

        /// <summary>
        /// 页面控件事件：读取配置
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void button_Read_Click(object sender, EventArgs e)
        {
            // The Read button uses the same Read_Start as the automatic read, so a click during a
            // running read is ignored.
            Read_Start();
        }

        #endregion


        //页面控件事件：写入配置
        #region ---- 页面控件事件：写入配置 ----

        /// <summary>
        /// 页面控件事件：写入配置
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void button_Write_Click(object sender, EventArgs e)
        {
            string strInfo = GetUiText("PortCfg_CheckConfig");
            // The normal message shows first and is replaced by the error text if the check fails.
            Status_ShowNormalMessage(strInfo);

            // Writing is refused while any duplicate remains, so the drive does not receive a
            // clashing assignment.
            bool isOk = IO_CheckPortConfig();
            if (isOk == false)
            {
                strInfo = GetUiText("PortCfg_ConfigError");
                Status_ShowErrorMessage(strInfo);

                return;
            }

            // Write_Start sends thePortsData as it stands, including every edit made since the
            // last read.
            Write_Start();
        }

        #endregion
        

        //页面控件事件：导入配置
        #region ---- 页面控件事件：导入配置 ----

        /// <summary>
        /// 页面控件事件：导入配置
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void button_Import_Click(object sender, EventArgs e)
        {
            // Import runs no check first. The check runs after the merge, in the confirm handler.
            ImportConfig();
        }

        #endregion


        //页面控件事件：导出配置
        #region ---- 页面控件事件：导出配置 ----

        /// <summary>
        /// 页面控件事件：导出配置
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void button_Export_Click(object sender, EventArgs e)
        {
            string strInfo = GetUiText("PortCfg_CheckConfig");
            Status_ShowNormalMessage(strInfo);

            // Export is refused on the same check, so a file with duplicates cannot be written
            // from here.
            bool isOk = IO_CheckPortConfig();
            if (isOk == false)
            {
                strInfo = GetUiText("PortCfg_ConfigError");
                Status_ShowErrorMessage(strInfo);

                return;
            }

            ExportConfig();
        }

        #endregion
        

        //页面控件事件：数据同步
        #region ---- 页面控件事件：数据同步 ----

        /// <summary>
        /// 页面控件事件：数据同步
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void button_SyncToParamEditor_Click(object sender, EventArgs e)
        {
            // A new dialog is made on each click, so its handlers are never hooked twice.
            PortDataSyncForm syncForm = new PortDataSyncForm();
            // Handlers are hooked before ShowDialog, because both events can fire while the dialog
            // is open.
            syncForm.SyncFromParamEditorCompleted += new EventHandler<EventArgs>(this.ThePortsSyncForm_SyncFromParamEditorCompleted);
            syncForm.SyncToParamEditorCompleted += new EventHandler<EventArgs>(this.ThePortsSyncForm_SyncToParamEditorCompleted);
            // The dialog gets the project and axis so it can compare the data itself.
            syncForm.LoadToCompare(theDrvProj, theAxisInfo);
            // The sync dialog opens centred on the screen.
            syncForm.StartPosition = FormStartPosition.CenterScreen;
            // The call is modal: this form waits until the sync dialog closes.
            syncForm.ShowDialog(this);
        }

        /// <summary>
        /// 页面控件事件：确认从目标对象同步数据过来成功
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void ThePortsSyncForm_SyncFromParamEditorCompleted(object sender, EventArgs e)
        {
            //重新检查数据
            IO_CheckPortConfig();

            //刷新显示被更新过的数据
            IO_ShowPortConfig();

            // After a sync from the parameter editor the data can have changed, so the check and
            // display run again before the message.
            string strInfo = GetUiText("PortSync_FromParamEditorCompleted");
            Status_ShowOKMessage(strInfo);
        }

        /// <summary>
        /// 页面控件事件：确认同步数据到参数设置界面
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void ThePortsSyncForm_SyncToParamEditorCompleted(object sender, EventArgs e)
        {
            // Other windows learn through this event that the parameter editor was updated. The
            // event carries this form's axis.
            if (SyncToParameterEditorCompleted != null)
            {
                // A new args object carries this form's axis to the listeners.
                ActivateFormEventArgs args = new ActivateFormEventArgs();
                args.AxisInfoObject = theAxisInfo;

                SyncToParameterEditorCompleted(this, args);
            }

            // The OK message is shown whether or not anyone handled the event.
            string strInfo = GetUiText("PortSync_ToParamEditorCompleted");
            Status_ShowOKMessage(strInfo);
        }

        /// <summary>
        /// 数据同步完成时，用于提供参数设置界面处理用事件
        /// </summary>
        public event EventHandler<ActivateFormEventArgs> SyncToParameterEditorCompleted;

        #endregion


        //页面控件事件：视图转换
        #region ---- 页面控件事件：视图转换 ----

        /// <summary>
        /// 页面控件事件：视图转换
        /// </summary>
        /// <param name="sender">事件发送对象</param>
        /// <param name="e">事件参数</param>
        private void button_IoMonitor_Click(object sender, EventArgs e)
        {
            // With no listener the button does nothing.
            if (ActivatePortMonitor != null)
            {
                ActivateFormEventArgs args = new ActivateFormEventArgs();
                args.AxisInfoObject = theAxisInfo;

                // The button, not the form, is passed as sender.
                ActivatePortMonitor(sender, args);
            }
        }

        /// <summary>
        /// 打开I/O测试界面。
        /// </summary>
        public event EventHandler<ActivateFormEventArgs> ActivatePortMonitor;

        #endregion


        //导出配置
        #region ---- 导出配置 ----

        private void ExportConfig()
        {
            // The file is written from the live data object, not from the grid text.
            PortConfigData theData = thePortsData;
            // Nothing is exported without data or a project.
            if (theData == null || theDrvProj == null)
            {
                return;
            }

            if (theAxisInfo == null)
            {
                return;
            }

            // The extension comes from PortConfigFile, so Save and IsLegalFile agree on it.
            string extName = PortConfigFile.GetFileExtension();

            SaveFileDialog dlg = new SaveFileDialog();
            // The dialog title is this form's caption followed by the localized export text.
            dlg.Title = this.Text + " - " + GetUiText("PortCfg_ExportConfig");

            //设置为时间为文件名，便于区分
            dlg.FileName = theDrvInfo.VisibleModel + "_" + theAxisInfo.AxisText + "_" + GetDefaultFileName();                      
            // The filter has one entry whose pattern is *ext, where ext is the extension
            // PortConfigFile reports.
            dlg.Filter = "Lorvebex " + GetUiText("PortCfg_ConfigDataFile") + " ( *" + extName + " ) | *" + extName;
            dlg.CheckPathExists = true;
            // A new file name is allowed. Overwriting is handled by ExportConfig_CheckFileName.
            dlg.CheckFileExists = false;           
            // The dialog starts in the last folder used, or in the project's work path.
            dlg.InitialDirectory = this.GetDefaultFilePath();

            string strInfo;

            // Cancel leaves the recent folder unchanged and exports nothing.
            DialogResult res = dlg.ShowDialog(this);
            if (res != DialogResult.OK)
            {                
                return;
            }
            
            // The full path from the dialog is used both for remembering the folder and for the
            // save.
            string fileFullName = dlg.FileName;
            string defaultDirName = System.IO.Path.GetDirectoryName(fileFullName);
            // The folder is remembered as soon as a name is chosen, even if the checks below stop
            // the export.
            SetDefaultFilePath(defaultDirName);
            
            // An existing file that cannot be opened is not overwritten; the reason goes to the
            // status bar.
            if (ExportConfig_CheckFileName(fileFullName) == false)
            {                
                return;
            }

            try
            {
                //保存文件
                PortConfigFile.Save(fileFullName, theDrvInfo, theAxisInfo, theData);

                //通知成功
                strInfo = GetUiText("PortCfg_ExportConfigOK") + ": " + fileFullName;
                // Save errors are caught below and shown in the status bar; the form stays usable.
                Status_ShowOKMessage(strInfo);
            }
            catch (System.Exception ex)
            {
                //通知失败
                strInfo = GetUiText("PortCfg_ExportConfigFail") + ": " + ex.Message;
                // Only the exception's message is shown, after the localized failure text.
                Status_ShowErrorMessage(strInfo);
            }
        }

        /// <summary>
        /// True for a new file. For an existing file it tries to open it for reading and treats an
        /// IOException as the file being in use.
        /// </summary>
        private bool ExportConfig_CheckFileName(string fileFullName)
        {
            //不存在同名的文件，可以直接创建
            if (System.IO.File.Exists(fileFullName) == false)
            {
                // A name that does not exist yet needs no further test.
                return true;
            }

            FileInfo info = new FileInfo(fileFullName);
            if (info == null)
            {
                string strInfo = GetUiText("FileExistAndCantOverwrite") + ": " + fileFullName;
                Status_ShowErrorMessage(strInfo);

                return false;
            }

            try
            {
                //尝试打开文件，判断文件是否被占用
                FileStream stream = info.OpenRead();
                // The probe stream is used only to see whether opening throws.
                if (stream != null)
                {
                    // The probe stream is closed at once, so Save can open the file itself.
                    stream.Close();
                }

                // An existing file that opens for reading is passed on to Save.
                return true;
            }
            catch (IOException)
            {
                //文件被占用
                string strInfo = GetUiText("FileExistAndCantOverwrite") + ": " + fileFullName;
                Status_ShowErrorMessage(strInfo);

                // false stops ExportConfig before Save is called.
                return false;
            }
        }

        #endregion


        //导入配置
        #region ---- 导入配置 ----

        private void ImportConfig()
        {
            // Import needs the current data, because values are merged into it rather than
            // replacing it.
            PortConfigData data = thePortsData;
            if (data == null || theDrvProj == null)
            {
                return;
            }

            // Import uses the same extension as export.
            string extName = PortConfigFile.GetFileExtension();

            // The open dialog shares the filter and start folder with export.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = this.Text + " - " + GetUiText("PortCfg_ImportConfig");
            // The dialog starts with an empty file name.
            dlg.FileName = "";                        
            dlg.Filter = "Lorvebex " + GetUiText("PortCfg_ConfigDataFile") + " ( *" + extName + " ) | *" + extName;
            dlg.CheckPathExists = true;
            // The dialog does not require an existing file; ImportParameters_CheckFileName checks
            // that after it closes.
            dlg.CheckFileExists = false;            
            dlg.InitialDirectory = this.GetDefaultFilePath();

            string strInfo;

            // Cancel stops here, and the recent folder stays as it was.
            DialogResult res = dlg.ShowDialog(this);
            if (res != DialogResult.OK)
            {                
                return;
            }

            string fileFullName = dlg.FileName;
            string defaultDirName = System.IO.Path.GetDirectoryName(fileFullName);
            // The folder is remembered before the file checks, as in export.
            SetDefaultFilePath(defaultDirName);
            
            // Nothing is read unless the file exists, passes IsLegalFile and can be opened.
            if (this.ImportParameters_CheckFileName(fileFullName) == false)
            {                
                return;
            }

            // The loaded data does not touch thePortsData until the confirm event fires.
            try
            {                                
                //读取文件中的数据
                PortConfigData importData = new PortConfigData();
                
                //读取配置文件
                PortConfigFile.Load(fileFullName, importData);


                //导入前需要确认数据无误，显示导入提示界面
                PortImportInfoForm infoFrom = new PortImportInfoForm();
                // The file is loaded into a separate object and compared first. thePortsData is
                // changed only if the user confirms in the dialog.
                infoFrom.LoadToCompare(theDrvInfo, theAxisInfo, thePortsData, importData);
                // The confirm handler does the actual merge, so nothing is merged when the dialog
                // is cancelled.
                infoFrom.LoadImportPortConfig += new EventHandler<EventArgs>(this.TheImportInfoForm_LoadImportPortConfig);                
                infoFrom.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the import dialog closes. Any merge happens inside it,
                // through the confirm handler.
                infoFrom.ShowDialog(this);
            }
            catch (System.Exception ex)
            {
                //通知失败
                strInfo = GetUiText("PortCfg_ImportConfigFail") + ": " + ex.Message;
                // Load or dialog errors are shown in the status bar, and the current data is left
                // unchanged.
                Status_ShowErrorMessage(strInfo);
            }
        }

        /// <summary>
        /// This runs when the import dialog confirms. It merges the data, re-checks and refreshes
        /// the grid, then closes the dialog.
        /// </summary>
        private void TheImportInfoForm_LoadImportPortConfig(object sender, EventArgs e)
        {
            //导入前需要确认数据无误
            PortImportInfoForm infoFrom = sender as PortImportInfoForm;
            // sender is the import dialog, which also supplies the data to merge.
            if (infoFrom == null)
            {
                return;
            }
            
            // The dialog returns the data to import. Null means nothing to do, and the dialog
            // stays open.
            PortConfigData dataImport = infoFrom.GetImportPortsData();
            // A null import leaves the current data and grid as they are.
            if (dataImport == null)
            {
                return;
            }
            
            //导入参数数据
            this.Import_LoadPortConfig(dataImport);

            //重新检查数据
            IO_CheckPortConfig();

            //刷新显示被更新过的数据
            IO_ShowPortConfig();

            // The dialog is updated before it is closed, while it can still show the result.
            infoFrom.ImportSuccess_Update();
            // Closing the dialog returns control to ShowDialog in ImportConfig.
            infoFrom.Close();

            // The status names the file recorded in the imported data.
            string strInfo = GetUiText("PortCfg_ImportConfigOK") + ": " + dataImport.FileFullName;
            // The status shows the file name stored in the imported data.
            Status_ShowOKMessage(strInfo);           
        }

        /// <summary>
        /// This copies imported values into the form's data, one field at a time. It covers only
        /// groups enabled on both sides, and only fields whose offset from the axis base matches.
        /// Anything else keeps its current value.
        /// </summary>
        private void Import_LoadPortConfig(PortConfigData data_Import)
        {
            //目标对象
            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo_Current = theDrvInfo;
            // The current side is this form's drive, axis and data. The import side comes from the
            // loaded file.
            AxisInfo axisInfo_Current = theAxisInfo;
            PortConfigData data_Current = thePortsData;
            // All three current objects are needed before anything is copied.
            if (driveInfo_Current == null || axisInfo_Current == null || data_Current == null)
            {
                return;
            }

            // The current feature is looked up with this form's axis index.
            DriveFeature feature = driveInfo_Current.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // A current feature without an IO configuration means there is nothing to merge into.
            DriveIOConfig ioCfg_Current = feature.IoCfg;
            if (ioCfg_Current == null)
            {
                return;
            }

            //要导入的源
            IXRANEX.ProductInfo.Drive.DriveInfo driveinfo_Import = data_Import.DriveInfo_LoadFromFile;
            // The source drive and axis come from the file, so the addresses are compared relative
            // to each side's own base.
            AxisInfo axisInfo_Import = data_Import.AxisInfoObject;
            if (driveinfo_Import == null || axisInfo_Import == null || data_Import == null)
            {
                return;
            }

            // The same variable is reused for the import side's feature, looked up with the file's
            // own axis index.
            feature = driveinfo_Import.GetDriveFeature(axisInfo_Import.AxisIndex);
            if (feature == null)
            {
                return;
            }

            // An import feature without an IO configuration means there is nothing to copy.
            DriveIOConfig ioCfg_Import = feature.IoCfg;
            if (ioCfg_Import == null)
            {
                return;
            }

            // These are used by the PLC copies below, whose addresses come back as ushort.
            ushort pnAddressOld = 0;
            // Values are copied only between addresses at the same offset from their axis's base.
            // With current base 0x0100 and import base 0x0200, 0x0105 and 0x0205 both sit at
            // offset 5 and are copied; 0x0105 and 0x0206 are not.
            ushort pnAddressOfBase = axisInfo_Current.PnAddrBase;
            // pnAddressNew holds the import side's PLC address for the port being merged.
            ushort pnAddressNew = 0;
            ushort pnAddressOfBaseImport = axisInfo_Import.PnAddrBase;

            // One buffer variable serves every transfer. Each assignment replaces it with the
            // bytes of the next address.
            byte[] bytesNeedToTransfer = null;

            //DI
            if (ioCfg_Current.DiEnabled && ioCfg_Import.DiEnabled)
            {
                // The DI group is merged only when both sides have DI enabled.
                DriveDIConfig diConfigInCurrent = ioCfg_Current.DiConfig;
                DriveDIConfig diConfigInImport = ioCfg_Import.DiConfig;
                DriveDIInfo infoInCurrent = null;
                DriveDIInfo infoInImport = null;
                // The loop count comes from the current drive. Import ports beyond it are not
                // copied, and a missing import port is skipped by the null test below.
                int diCount = diConfigInCurrent.DiCount;
                // Ports are matched by index: import port i goes to current port i.
                for (int i = 0; i < diCount; i++)
                {
                    infoInCurrent = diConfigInCurrent.GetDiInfo(i);
                    infoInImport = diConfigInImport.GetDiInfo(i);

                    // A port is skipped unless both sides describe it.
                    if (infoInCurrent != null && infoInImport != null)
                    {
                        //PFunc
                        if ((infoInCurrent.PFuncPnAddr - pnAddressOfBase) == (infoInImport.PFuncPnAddr - pnAddressOfBaseImport))
                        {
                            // The bytes are read at the import side's address and written at the
                            // current side's address.
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.PFuncPnAddr);
                            // Addresses the imported data does not hold are left unchanged in the
                            // current data.
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.PFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //SFunc
                        if ((infoInCurrent.SFuncPnAddr - pnAddressOfBase) == (infoInImport.SFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.SFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.SFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //TFunc
                        if ((infoInCurrent.TFuncPnAddr - pnAddressOfBase) == (infoInImport.TFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.TFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.TFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        // PLC_X values come over only when both drives have PLC_X enabled.
                        if (diConfigInCurrent.PlcXEnabled && diConfigInImport.PlcXEnabled)
                        {
                            // PLC addresses are looked up per port and need PLC enabled on both
                            // sides.
                            pnAddressOld = diConfigInCurrent.GetPlcXPnAddr(i);
                            // GetPlcXPnAddr(i) gives the PLC address for port i on each side.
                            pnAddressNew = diConfigInImport.GetPlcXPnAddr(i);
                            // These are ushort subtractions done in int, so an address below its
                            // base gives a negative offset instead of wrapping.
                            if ((pnAddressOld - pnAddressOfBase) == (pnAddressNew - pnAddressOfBaseImport))
                            {
                                bytesNeedToTransfer = data_Import.GetPortFuncCode(pnAddressNew);
                                if (bytesNeedToTransfer != null)
                                {
                                    data_Current.SetPortFuncCode(pnAddressOld, bytesNeedToTransfer);
                                }
                            }
                        }
                    }                    
                }


                //polarity
                if (diConfigInCurrent.DiPolarityEnabled && diConfigInImport.DiPolarityEnabled)
                {
                    // The polarity word is copied whole, so all ports' polarity bits come over
                    // together.
                    if ((diConfigInCurrent.DiPolarityPnAddr - pnAddressOfBase) == (diConfigInImport.DiPolarityPnAddr - pnAddressOfBaseImport))
                    {
                        // The polarity word is read at the import side's address and written at
                        // the current one.
                        bytesNeedToTransfer = data_Import.GetPortFuncCode(diConfigInImport.DiPolarityPnAddr);
                        if (bytesNeedToTransfer != null)
                        {
                            data_Current.SetPortFuncCode(diConfigInCurrent.DiPolarityPnAddr, bytesNeedToTransfer);
                        }
                    }
                }
            }

            //DO
            if (ioCfg_Current.DoEnabled && ioCfg_Import.DoEnabled)
            {
                // DO is merged with the same rules as DI: both sides enabled, matching offsets and
                // non-null bytes.
                DriveDOConfig doConfigInCurrent = ioCfg_Current.DoConfig;
                DriveDOConfig doConfigInImport = ioCfg_Import.DoConfig;
                DriveDOInfo infoInCurrent = null;
                DriveDOInfo infoInImport = null;
                // The current drive's DO count limits the loop.
                int doCount = doConfigInCurrent.DoCount;
                for (int i = 0; i < doCount; i++)
                {
                    infoInCurrent = doConfigInCurrent.GetDoInfo(i);
                    infoInImport = doConfigInImport.GetDoInfo(i);

                    if (infoInCurrent != null && infoInImport != null)
                    {
                        //PFunc
                        if ((infoInCurrent.PFuncPnAddr - pnAddressOfBase) == (infoInImport.PFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.PFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.PFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //SFunc
                        if ((infoInCurrent.SFuncPnAddr - pnAddressOfBase) == (infoInImport.SFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.SFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.SFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //TFunc
                        if ((infoInCurrent.TFuncPnAddr - pnAddressOfBase) == (infoInImport.TFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.TFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.TFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        // PLC_Y addresses are copied only with PLC_Y enabled on both drives.
                        if (doConfigInCurrent.PlcYEnabled && doConfigInImport.PlcYEnabled)
                        {
                            pnAddressOld = doConfigInCurrent.GetPlcYPnAddr(i);
                            pnAddressNew = doConfigInImport.GetPlcYPnAddr(i);
                            if ((pnAddressOld - pnAddressOfBase) == (pnAddressNew - pnAddressOfBaseImport))
                            {
                                bytesNeedToTransfer = data_Import.GetPortFuncCode(pnAddressNew);
                                if (bytesNeedToTransfer != null)
                                {
                                    data_Current.SetPortFuncCode(pnAddressOld, bytesNeedToTransfer);
                                }
                            }
                        }
                    }                    
                }


                //polarity
                if (doConfigInCurrent.DoPolarityEnabled && doConfigInImport.DoPolarityEnabled)
                {
                    // The DO polarity word comes over whole, like the DI one.
                    if ((doConfigInCurrent.DoPolarityPnAddr - pnAddressOfBase) == (doConfigInImport.DoPolarityPnAddr - pnAddressOfBaseImport))
                    {
                        bytesNeedToTransfer = data_Import.GetPortFuncCode(doConfigInImport.DoPolarityPnAddr);
                        if (bytesNeedToTransfer != null)
                        {
                            data_Current.SetPortFuncCode(doConfigInCurrent.DoPolarityPnAddr, bytesNeedToTransfer);
                        }
                    }
                }                
            }


            //AI
            if (ioCfg_Current.AiEnabled && ioCfg_Import.AiEnabled)
            {
                // AI merges six values per port: the three function codes, the filter time, the
                // bias and the dead zone.
                DriveAIConfig aiConfigInCurrent = ioCfg_Current.AiConfig;
                DriveAIConfig aiConfigInImport = ioCfg_Import.AiConfig;
                DriveAIInfo infoInCurrent = null;
                DriveAIInfo infoInImport = null;

                // The current drive's AI count limits the loop.
                int aiCount = aiConfigInCurrent.AiCount;
                for (int i = 0; i < aiCount; i++)
                {
                    infoInCurrent = aiConfigInCurrent.GetAiInfo(i);
                    infoInImport = aiConfigInImport.GetAiInfo(i);

                    if (infoInCurrent != null && infoInImport != null)
                    {
                        //PFunc
                        if ((infoInCurrent.PFuncPnAddr - pnAddressOfBase) == (infoInImport.PFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.PFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.PFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //SFunc
                        if ((infoInCurrent.SFuncPnAddr - pnAddressOfBase) == (infoInImport.SFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.SFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.SFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //TFunc
                        if ((infoInCurrent.TFuncPnAddr - pnAddressOfBase) == (infoInImport.TFuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.TFuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.TFuncPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //Filter
                        if ((infoInCurrent.AiFilterPnAddr - pnAddressOfBase) == (infoInImport.AiFilterPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.AiFilterPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.AiFilterPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //Bias
                        if ((infoInCurrent.AiBiasPnAddr - pnAddressOfBase) == (infoInImport.AiBiasPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.AiBiasPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.AiBiasPnAddr, bytesNeedToTransfer);
                            }
                        }

                        //DeadZone
                        if ((infoInCurrent.AiDeadZonePnAddr - pnAddressOfBase) == (infoInImport.AiDeadZonePnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.AiDeadZonePnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.AiDeadZonePnAddr, bytesNeedToTransfer);
                            }
                        }
                    }                    
                }                                               
            }


            //VDI
            if (ioCfg_Current.VdiEnabled && ioCfg_Import.VdiEnabled)
            {
                // VDI is merged port by port through the virtual DI config.
                DriveDIConfig vdiConfigInCurrent = ioCfg_Current.VdiConfig;
                DriveDIConfig vdiConfigInImport = ioCfg_Import.VdiConfig;
                DriveDIInfo infoInCurrent = null;
                DriveDIInfo infoInImport = null;
                // Virtual ports copy the whole function word, not one bit field. Every field in
                // that word comes over from the import.
                int diCount = vdiConfigInCurrent.DiCount;
                // The current drive's VDI count limits the loop.
                for (int i = 0; i < diCount; i++)
                {
                    infoInCurrent = vdiConfigInCurrent.GetDiInfo(i);
                    infoInImport = vdiConfigInImport.GetDiInfo(i);

                    if (infoInCurrent != null && infoInImport != null)
                    {
                        //Func
                        if ((infoInCurrent.FuncPnAddr - pnAddressOfBase) == (infoInImport.FuncPnAddr - pnAddressOfBaseImport))
                        {
                            // The whole word at FuncPnAddr is copied, fields and all.
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.FuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.FuncPnAddr, bytesNeedToTransfer);
                            }
                        }
                    }                    
                }


                //polarity
                if (vdiConfigInCurrent.DiPolarityEnabled && vdiConfigInImport.DiPolarityEnabled)
                {
                    // The VDI polarity word is copied whole.
                    if ((vdiConfigInCurrent.DiPolarityPnAddr - pnAddressOfBase) == (vdiConfigInImport.DiPolarityPnAddr - pnAddressOfBaseImport))
                    {
                        bytesNeedToTransfer = data_Import.GetPortFuncCode(vdiConfigInImport.DiPolarityPnAddr);
                        if (bytesNeedToTransfer != null)
                        {
                            data_Current.SetPortFuncCode(vdiConfigInCurrent.DiPolarityPnAddr, bytesNeedToTransfer);
                        }
                    }
                }
            }


            //VDO
            if (ioCfg_Current.VdoEnabled && ioCfg_Import.VdoEnabled)
            {
                // VDO is merged port by port through the virtual DO config.
                DriveDOConfig vdoConfigInCurrent = ioCfg_Current.VdoConfig;
                DriveDOConfig vdoConfigInImport = ioCfg_Import.VdoConfig;
                DriveDOInfo infoInCurrent = null;
                DriveDOInfo infoInImport = null;
                int count = vdoConfigInCurrent.DoCount;
                for (int i = 0; i < count; i++)
                {
                    infoInCurrent = vdoConfigInCurrent.GetDoInfo(i);
                    infoInImport = vdoConfigInImport.GetDoInfo(i);

                    if (infoInCurrent != null && infoInImport != null)
                    {
                        //Func
                        if ((infoInCurrent.FuncPnAddr - pnAddressOfBase) == (infoInImport.FuncPnAddr - pnAddressOfBaseImport))
                        {
                            bytesNeedToTransfer = data_Import.GetPortFuncCode(infoInImport.FuncPnAddr);
                            if (bytesNeedToTransfer != null)
                            {
                                data_Current.SetPortFuncCode(infoInCurrent.FuncPnAddr, bytesNeedToTransfer);
                            }
                        }
                    }                    
                }


                //polarity
                if (vdoConfigInCurrent.DoPolarityEnabled && vdoConfigInImport.DoPolarityEnabled)
                {
                    // The VDO polarity word is copied whole when the offsets match.
                    if ((vdoConfigInCurrent.DoPolarityPnAddr - pnAddressOfBase) == (vdoConfigInImport.DoPolarityPnAddr - pnAddressOfBaseImport))
                    {
                        bytesNeedToTransfer = data_Import.GetPortFuncCode(vdoConfigInImport.DoPolarityPnAddr);
                        if (bytesNeedToTransfer != null)
                        {
                            data_Current.SetPortFuncCode(vdoConfigInCurrent.DoPolarityPnAddr, bytesNeedToTransfer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This checks in order: the file exists, IsLegalFile accepts it, and it can be opened.
        /// Each failure puts its own message in the status bar and returns false.
        /// </summary>
        private bool ImportParameters_CheckFileName(string fileName)
        {
            // A missing file gets its own message before the format check.
            if (System.IO.File.Exists(fileName) == false)
            {
                string strInfo = GetUiText("FileNotExist") + ": " + fileName;
                Status_ShowErrorMessage(strInfo);

                return false;
            }

            // PortConfigFile is asked whether it accepts this file. A refusal stops the import.
            if (PortConfigFile.IsLegalFile(fileName) == false)
            {
                string strInfo = GetUiText("UnsupportedFile") + ": " + fileName;
                Status_ShowErrorMessage(strInfo);

                return false;
            }           

            FileInfo info = new FileInfo(fileName);
            if (info == null)
            {
                string strInfo = GetUiText("ReadFileInfoFail") + ": " + fileName;
                Status_ShowErrorMessage(strInfo);

                return false;
            }

            try
            {
                //尝试打开文件，判断文件是否被占用
                FileStream stream = info.OpenRead();
                // The stream is opened only to prove the file is not locked, then closed at once.
                if (stream != null)
                {
                    stream.Close();
                }

                // True means all three checks passed, and ImportConfig goes on to Load.
                return true;
            }
            catch (IOException)
            {
                //文件被占用
                string strInfo = GetUiText("CanNotOpenOccupiedFile") + ": " + fileName;
                Status_ShowErrorMessage(strInfo);

                // false stops ImportConfig before anything is loaded.
                return false;
            }
        }

        #endregion


        //文件保存位置
        #region ---- 文件保存位置 ----

        /// <summary>
        /// 获取文件名
        /// </summary>
        /// <returns>文件名</returns>
        private string GetDefaultFileName()
        {
            // The default name has the form "IO_yyyyMMdd_HHmmss", with two-digit month, day, hour,
            // minute and second. ExportConfig puts the model and axis text in front.
            string defFileName = "IO";
            System.DateTime theTime = System.DateTime.Now;
            // The year is not padded, so a four-digit year gives eight date digits after IO_.
            defFileName += "_" + theTime.Year.ToString();
            defFileName += theTime.Month.ToString().PadLeft(2, '0');
            defFileName += theTime.Day.ToString().PadLeft(2, '0');
            // DateTime.Hour runs 0 to 23, so names sort in time order within a day.
            defFileName += "_" + theTime.Hour.ToString().PadLeft(2, '0');
            defFileName += theTime.Minute.ToString().PadLeft(2, '0');
            defFileName += theTime.Second.ToString().PadLeft(2, '0');
            return defFileName;
        }

        /// <summary>
        /// 获取文件保存位置地址
        /// </summary>
        /// <returns>最近操作地址，如果不存在，则设为默认位置</returns>
        private string GetDefaultFilePath()
        {
            // This returns an empty string when there is no project. The recent path is used
            // first; if it is empty or no longer exists, the project's work path is used.
            string fileFullName = "";

            if (theDrvProj != null)
            {          

                // The recent path is the one SetDefaultFilePath stores through the same
                // preferences object.
                fileFullName = theDrvProj.UserPreference.GetRecentPath();

                if (string.IsNullOrEmpty(fileFullName))
                {
                    fileFullName = theDrvProj.FileMgr.Workpath;
                }

                // A recent folder that no longer exists also falls back to the work path.
                if (System.IO.Directory.Exists(fileFullName) == false)
                {
                    fileFullName = theDrvProj.FileMgr.Workpath;
                }
            }

            return fileFullName;
        }

        /// <summary>
        /// 设置默认文件保存位置为当前位置
        /// </summary>
        /// <param name="filePath">指定路径</param>
        private void SetDefaultFilePath(string filePath)
        {
            // The folder is stored in the project's user preferences, so import and export share
            // it.
            if (theDrvProj != null)
            {
                // Without a project nothing is remembered, and GetDefaultFilePath then returns an
                // empty string.
                theDrvProj.UserPreference.SetRecentPath(filePath);
            }              
        }

        #endregion


        //成员操作：读取
        #region ---- 成员操作：读取 ----

        /// <summary>
        /// 读取端口配置
        /// </summary>
        private void Read_Start()
        {
            // A second read is ignored while one is running.
            if (theReadWorker.IsRunning || thePortsData == null)
            {
                return;
            }

            // A fresh parameter is built for every run, taking the device serial and the active
            // comm server at the moment the read starts.
            PortConfigWorkerParameter param = new PortConfigWorkerParameter();
            // theDrvProj is used without a test. A non-null thePortsData means Attach has run,
            // since only Attach sets it.
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;            
            param.DrvInfo = theDrvInfo;
            // The comm server is whichever one DriveCommService reports as active at this moment.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            // The data object is stamped with the current axis before the worker fills it.
            thePortsData.AxisInfoObject = theAxisInfo;
            // The worker reads into the form's own data object, which the grid refresh reads after
            // TaskEnd.
            param.Data = thePortsData;

            // Everything after this, including the grid refresh, happens in the worker's event
            // handlers.
            theReadWorker.Run(param);
        }

        private void Read_Stop()
        {
            // Stop is called only on a running worker.
            if (theReadWorker.IsRunning)
            {
                theReadWorker.Stop();
            }
        }

        private void InitializeReadWorker()
        {
            // The worker raises ten events. Each gets a handler here, and every handler hands its
            // event to the UI thread.
            theReadWorker = new PortConfigReadWorkerX();

            theReadWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_WorkStart);
            theReadWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_WorkEnd);

            theReadWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_MatchDriveInfoStart);
            theReadWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_MatchDriveInfoEnd);

            theReadWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_TaskStart);
            theReadWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_TaskEnd);

            theReadWorker.CommInsStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_CommInsStart);
            theReadWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_CommInsEnd);

            theReadWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_CommErrorRetry);
            theReadWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theReadWorker_HasException);
        }

        private void theReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle, so events after disposal or before the handle
            // exists are dropped.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke queues the update on the UI thread and returns at once, so the
                // worker does not wait for the UI.
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_WorkStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A read shows its status text on WorkStart, and again on TaskStart of task 1.
        /// </summary>
        private void ReadPortConfig_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            string strInfo = GetUiText("PortCfg_ReadCfg");
            Status_ShowNormalMessage(strInfo);

            // Buttons stay disabled until WorkEnd or an exception, so no other read, write, import
            // or export can start meanwhile.
            this.CommStart_Update();
        }

        private void theReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_WorkEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// WorkEnd turns the buttons back on whatever the read's result.
        /// </summary>
        private void ReadPortConfig_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {            
            this.CommEnd_Update();
        }

        private void theReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_MatchDriveInfoStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Nothing is shown when matching starts; only the result is reported.
        /// </summary>
        private void ReadPortConfig_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {            
        }

        private void theReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_MatchDriveInfoEnd_Update), new Object[] { e });
            }
        }

        private void ReadPortConfig_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 is shown as a warning text from CommStatusText. The read
            // itself is not stopped here.
            if (e.TheCommStatus != 10000)
            {
                string strInfo = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(strInfo);
            }
        }

        private void theReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_TaskStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A null Task carries nothing to report.
        /// </summary>
        private void ReadPortConfig_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // Only task ID 1 has messages; other IDs pass silently.
            switch (e.Task.ID)
            {                     
                case 1:
                    string strInfo = GetUiText("PortCfg_ReadCfg");
                    Status_ShowNormalMessage(strInfo);
                    break;

                default:
                    break;
            }
        }

        private void theReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_TaskEnd_Update), new Object[] { e });
            }
        }

        private void ReadPortConfig_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            switch (e.Task.ID)
            {                    
                case 1:
                    // Result 1 is the success path: flags are re-checked before the grid is
                    // refreshed, because the refresh reads them. Result 2 shows an error and
                    // leaves the grid as it was.
                    if (e.Task.Result == 1)
                    {
                        string strInfo = GetUiText("PortCfg_ReadCfgOK");
                        Status_ShowOKMessage(strInfo);

                        //检查页面数据
                        IO_CheckPortConfig();

                        //刷新显示被更新过的数据
                        IO_ShowPortConfig();
                    }
                    else if (e.Task.Result == 2)
                    {
                        // On result 2 the grid and flags keep their previous state, so the user
                        // still sees the last values shown.
                        string strInfo = GetUiText("PortCfg_ReadCfgError");
                        Status_ShowErrorMessage(strInfo);
                    }
                    // Results other than 1 and 2 pass without a message.
                    break;

                default:
                    break;
            }
        }

        private void TheReadWorker_CommInsStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_CommInsStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// No message is shown when a single command starts.
        /// </summary>
        private void Read_CommInsStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheReadWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_CommInsEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A null command carries nothing to show.
        /// </summary>
        private void Read_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {            
            if (e.Ins == null)
            {
                return;
            }

            // Element 1 of the command list is taken as the Pn address for the progress message.
            ushort pnAddress = (ushort)e.Ins.CmdList[1];

            if (e.Ins.Result == 2) //read
            {
                // The address is shown in decimal, padded to four digits: address 5 shows as
                // Pn0005.
                string strInfo = GetUiText("Comm_Read") + " Pn" + pnAddress.ToString().PadLeft(4, '0') + " " + GetUiText("Comm_Success");
                // Progress is zero-based, so the first of 12 commands shows "(1 / 12)".
                strInfo = strInfo + "（" + (e.Progress + 1).ToString() + " / " + e.MaxProgress.ToString() + "）";
                // Status_ShowProgress gets the zero-based index and the maximum, while the text
                // shows the one-based count.
                Status_ShowProgress(e.MaxProgress, e.Progress, strInfo);
            }
        }

        private void theReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_CommErrorRetry_Update), new Object[] { e });
            }
        }

        private void ReadPortConfig_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // This shows the retry count, for example "(2/3)", while the worker tries again.
            string strInfo = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningMessage(strInfo);
        }

        private void theReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.ReadPortConfig_HasException_Update), new Object[] { e });
            }
        }

        private void ReadPortConfig_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The exception's message is added after the localized prefix.
            string strInfo = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(strInfo);

            // After an exception the buttons are enabled again here as well as in WorkEnd.
            this.CommEnd_Update();
        }

        #endregion


        //成员操作：写入
        #region ---- 成员操作：写入 ----

        /// <summary>
        /// 写入端口配置
        /// </summary>
        private void Write_Start()
        {
            // A second write is ignored while one is running. Callers run the duplicate check
            // before this.
            if (theWriteWorker.IsRunning)
            {
                return;
            }

            // Write parameters are built the same way as for a read, from the current project,
            // drive and data.
            PortConfigWorkerParameter param = new PortConfigWorkerParameter();
            // theDrvProj is used without a test, so Write_Start needs Attach to have run.
            param.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;            
            param.DrvInfo = theDrvInfo;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            // The data is stamped with this form's axis before the writer takes it, as for reads.
            thePortsData.AxisInfoObject = theAxisInfo;
            param.Data = thePortsData;

            // The write's outcome arrives only through the write worker's events.
            theWriteWorker.Run(param);
        }

        private void Write_Stop()
        {
            if (theWriteWorker.IsRunning)
            {
                theWriteWorker.Stop();
            }
        }

        private void InitializeWriteWorker()
        {
            // The same ten events as the read worker are hooked, each to its write handler.
            theWriteWorker = new PortConfigWriteWorkerX();

            theWriteWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_WorkStart);
            theWriteWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_WorkEnd);

            theWriteWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_MatchDriveInfoStart);
            theWriteWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_MatchDriveInfoEnd);

            theWriteWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_TaskStart);
            theWriteWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_TaskEnd);

            theWriteWorker.CommInsStart += new EventHandler<DrvCommWorkerEventArgs>(TheWriteWorker_CommInsStart);
            theWriteWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheWriteWorker_CommInsEnd);

            theWriteWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_CommErrorRetry);
            theWriteWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theWriteWorker_HasException);
        }

        private void theWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_WorkStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A write shows no text on WorkStart. Its status text appears at TaskStart of task 1.
        /// </summary>
        private void WritePortConfig_WorkStart_Update(DrvCommWorkerEventArgs e)
        {            
            this.CommStart_Update();
        }

        private void theWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_WorkEnd_Update), new Object[] { e });
            }
        }

        private void WritePortConfig_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {            
            // The buttons come back after every write, successful or not.
            this.CommEnd_Update();
        }

        private void theWriteWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_MatchDriveInfoStart_Update), new Object[] { e });
            }
        }

        private void WritePortConfig_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {            
        }

        private void theWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_MatchDriveInfoEnd_Update), new Object[] { e });
            }
        }

        private void WritePortConfig_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Write uses the same status rule as read: anything other than 10000 becomes a
            // warning.
            if (e.TheCommStatus != 10000)
            {
                string strInfo = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(strInfo);
            }
        }

        private void theWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_TaskStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A null Task carries nothing to report.
        /// </summary>
        private void WritePortConfig_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            switch (e.Task.ID)
            {                    
                case 1:
                    string strInfo = GetUiText("PortCfg_WriteCfg");
                    Status_ShowNormalMessage(strInfo);
                    break;

                default:
                    break;
            }
        }

        private void theWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_TaskEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A null Task carries nothing to report.
        /// </summary>
        private void WritePortConfig_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            switch (e.Task.ID)
            {                    
                case 1:
                    // A successful write does not refresh the grid, since the data already matches
                    // it.
                    if (e.Task.Result == 1)
                    {
                        string strInfo = GetUiText("PortCfg_WriteCfgOK");
                        Status_ShowOKMessage(strInfo);                        
                    }
                    else if (e.Task.Result == 2)
                    {
                        // A failed write leaves the data and grid unchanged, so the user can try
                        // again.
                        string strInfo = GetUiText("PortCfg_WriteCfgError");
                        Status_ShowErrorMessage(strInfo);
                    }
                    break;

                default:
                    break;
            }
        }

        private void TheWriteWorker_CommInsStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Write_CommInsStart_Update), new Object[] { e });
            }
        }

        private void Write_CommInsStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheWriteWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Write_CommInsEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A null command carries nothing to show.
        /// </summary>
        private void Write_CommInsEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Ins == null)
            {
                return;
            }

            // Write progress is shown only for commands whose Result is 1.
            if (e.Ins.Result == 1)
            {
                // The address shown is taken from the command list the same way as in the read
                // progress.
                ushort pnAddress = (ushort)e.Ins.CmdList[1];
                string strInfo = GetUiText("Comm_Write") + " Pn" + pnAddress.ToString().PadLeft(4, '0') + " " + GetUiText("Comm_Success");
                // For the 5th of 20 commands, Progress is 4 and the text ends in (5 / 20).
                strInfo = strInfo + "（" + (e.Progress + 1).ToString() + " / " + e.MaxProgress.ToString() + "）";
                Status_ShowProgress(e.MaxProgress, e.Progress, strInfo);
            }
        }

        private void theWriteWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_CommErrorRetry_Update), new Object[] { e });
            }
        }

        private void WritePortConfig_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string strInfo = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            Status_ShowWarningMessage(strInfo);
        }

        private void theWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.WritePortConfig_HasException_Update), new Object[] { e });
            }
        }

        private void WritePortConfig_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string strInfo = GetUiText("Comm_HasException") + "：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(strInfo);

            // After an exception the buttons are enabled again here as well as in WorkEnd.
            this.CommEnd_Update();
        }

        #endregion


        //成员操作：状态
        #region ---- 成员操作：状态 ----

        private void CommStart_Update()
        {            
            // Every action button is disabled while the link is busy, including import and sync,
            // which change the same data.
            this.button_Read.Enabled = false;
            // The monitor button is disabled too, so the monitor cannot be opened during a
            // transfer.
            this.button_Write.Enabled = false;
            this.button_Export.Enabled = false;
            this.button_Import.Enabled = false;
            this.button_SyncToParamEditor.Enabled = false;
            this.button_IoMonitor.Enabled = false;
        }

        private void CommEnd_Update()
        {
            // All six buttons are enabled together. No button keeps a state of its own.
            this.button_Read.Enabled = true;
            this.button_Write.Enabled = true;
            this.button_Export.Enabled = true;
            this.button_Import.Enabled = true;
            this.button_SyncToParamEditor.Enabled = true;
            this.button_IoMonitor.Enabled = true;
        }

        #endregion


        //文字处理
        #region ---- 文字处理 ----

        private string GetUiText(string stringName)
        {
            // All UI text comes from the common language table, keyed by name.
            return LanguageManager.GetCommonString(stringName);
        }

        private string GetCommStatusString(uint commStatus)
        {
            // The status number is first mapped to a resource key, then to localized text.
            string resKey = CommStatusText.Get(commStatus);
            // A key with no text in the table gives whatever LanguageManager returns for it.
            return LanguageManager.GetCommonString(resKey);
        }

        #endregion


        //界面状态提示显示
        #region ---- 界面状态提示显示 ----

        public void Status_ShowOKMessage(string message)
        {
            // Each status kind has its own colours: green for OK, red for errors, orange for
            // warnings and light gray for normal messages.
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
        /// The maximum and position go to the same pane that shows messages.
        /// </summary>
        private void Status_ShowProgress(int maxProgress, int progress, string text)
        {
            // Progress replaces any message in the same pane.
            this.theProgressBar.ShowProgress(maxProgress, progress, text);
        }

        #endregion


        //窗体设计器生成的代码
        #region ---- 窗体设计器生成的代码 ----

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The layout has two columns, 180 px of buttons on the left and the grid on the right,
        /// with the status pane across a 36 px bottom row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Import;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_IoMonitor;
        /// <summary>
        /// grid_IO is the table that every display, check and handler method indexes by row and
        /// column.
        /// </summary>
        private SourceGrid.Grid grid_IO;
        private System.Windows.Forms.Panel panel_Operation;
        /// <summary>
        /// The sync button opens PortDataSyncForm for this axis.
        /// </summary>
        private System.Windows.Forms.Button button_SyncToParamEditor;
        /// <summary>
        /// The status pane used by every Status_ method, for messages and for progress.
        /// </summary>
        private ProgressPane theProgressBar;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the workers are stopped in
            // FormClosing.
            if (disposing && (components != null))
            {
                // components is never assigned in InitializeComponent, so it stays null here. The
                // child controls are disposed by the base Form.
                components.Dispose();
            }
            // The base class disposes the controls and the window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is created here with 6 columns. IO_LoadPortConfigGrid sets it to 9 when Attach
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.theProgressBar = new ProgressPane();
            this.grid_IO = new SourceGrid.Grid();
            this.panel_Operation = new System.Windows.Forms.Panel();
            this.button_SyncToParamEditor = new System.Windows.Forms.Button();
            this.button_IoMonitor = new System.Windows.Forms.Button();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Import = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.panel_Operation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.theProgressBar, 0, 1);
            this.tlp_Client.Controls.Add(this.grid_IO, 1, 0);
            this.tlp_Client.Controls.Add(this.panel_Operation, 0, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 362);
            this.tlp_Client.TabIndex = 0;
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
            this.theProgressBar.TabIndex = 6;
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
            this.grid_IO.SelectionMode = SourceGrid.GridSelectionMode.Row;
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
            this.button_IoMonitor.Text = "打开I/O监视";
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
            // PortConfigFormX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "PortConfigFormX";
            this.Text = "PortConfigForm";
            this.tlp_Client.ResumeLayout(false);
            this.panel_Operation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
