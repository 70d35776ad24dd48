/*
 * A WinForms window that shows a servo drive's parameters in tabbed grids, one grid per parameter
 * group, and offers read, write, reset, import, export and clear actions through its toolbar.
 * Assigning SrvProject is what brings it to life: the setter takes the device serial number, PLC
 * ID and parameter editor data from the project. It then builds a ParamsView holding one string
 * row per parameter, binds each group's rows to its DataGridViewEx, localizes the captions and
 * shows the values. The selected tab index doubles as the group index into paramsView, grids and
 * groupNames. Clearing or marking setting values changes the ParamGroupData first and then
 * rebuilds that group's view buffer. Closing the form cancels the model check and any running
 * communication.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using ServoLib;
using ServoLib.Project;
using ServoLib.Device;
using ServoLib.Data;
using ServoLib.UI;
namespace ServoLib.UI
{
    public partial class ParamEditorForm : Form
    {
        ///////////////////////////////////////////////
        /// <summary> 驱动器的工程文件</summary>
        private DriveProject srvProject;
        /// <summary> 参数编辑器的数据（组）</summary>
        private ParamEditorData peData = null;
        /// <summary> 参数组的查看数据</summary>
        private ParamsView paramsView;
        /// <summary> 参数组的名 </summary>
        private string[] groupNames;
        /// <summary> 参数属性的名 </summary>
        private string[] attributeNames;
        /// <summary> 参数的数据表格控件 </summary>
        private DataGridViewEx[] grids;
        /// <summary> 参数表格的列——名  </summary>
        private const int COL_NAME = 0;
        /// <summary> 参数表格的列——地址  </summary>
        private const int COL_ADDR = 1;
        /// <summary> 参数表格的列——当前值 </summary>
        private const int COL_CURVAL = 2;
        /// <summary>  参数表格的列——设定值 </summary>
        private const int COL_SETVAL = 3;
        /// <summary> 参数表格的列——单位 </summary>
        private const int COL_UNIT = 4;
        /// <summary> 参数表格的列——是否使用P模式 </summary>
        private const int COL_P = 5;
        /// <summary> 参数表格的列——是否适用S模式 </summary>
        private const int COL_S = 6;
        /// <summary> 参数表格的列——是否适用T模式 </summary>
        private const int COL_T = 7;
        /// <summary> 参数表格的列——属性 </summary>
        private const int COL_PROPERTY = 8;
        /// <summary> 参数表格的列——范围最小值  </summary>
        private const int COL_MINVAL = 9;
        /// <summary> 参数表格的列——默认值  </summary>
        private const int COL_DEFVAL = 10;
        /// <summary> 参数表格的列——范围最大值  </summary>
        private const int COL_MAXVAL = 11;
        /// <summary> 参数表格的列——备注  </summary>
        private const int COL_NOTE = 12;
        /// <summary> 读写参数时允许Pn组成个数 </summary>
        private const uint MaxReadWritePnCount = 50;
        /// <summary> 通讯功能中，特殊操作的定义——读取所有参数 </summary>
        private const int ReadAll =  0;
        /// <summary> 通讯功能中，特殊操作的定义——下载所有参数 </summary>
        private const int WriteAll = 1;
        /// <summary> 通讯功能中，特殊操作的定义——下载当前组的参数 </summary>
        private const int WriteAGroup = 2;
        /// <summary> 通讯功能中，特殊操作的定义——复位 </summary>
        private const int ResetDevice = 3;
        /// <summary> Tab indices of the parameter groups the main form opens (ActivePage). </summary>
        public enum TabPageNameIndex
        {
            /// <summary>
            /// GAIN equals the slot of the gain/filter grid in grids (grids[1]), so
            /// ActivePage((int)TabPageNameIndex.GAIN) selects that tab.
            /// </summary>
            GAIN = 1,
            /// <summary>
            /// DIO equals the slot of the port grid (grids[3]), the same group index that
            /// PortsGroup_RefreshParamValueView refreshes.
            /// </summary>
            DIO = 3
        }

        /// <summary> 驱动器型号检查器 </summary>
        private ServoLib.UI.Device.ModelChecker modelChecker;
        /// <summary> 型号检查的异步方法 </summary>
        private AsyncMethod ModelCheckMethod;

        /// <summary>
        /// Designer-created controls, built in InitializeComponent; the seven DataGridViewEx fields
        /// are later gathered into the grids array by group index.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelClient;
        private DevComponents.DotNetBar.SuperTabControl superTabControlParams;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItemSystemParams;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.SuperTabItem superTabItemGainFilterParams;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.SuperTabItem superTabItemPortParams;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.SuperTabItem superTabItemModeParams;
        /// <summary>
        /// dgvSystemParams becomes grids[0], the system group shown on the first tab.
        /// </summary>
        private DataGridViewEx dgvSystemParams;
        private DevComponents.DotNetBar.Bar barParamEditorTool;
        private DevComponents.DotNetBar.ButtonItem buttonItemReadAllParams;
        private DevComponents.DotNetBar.ButtonItem buttonItemWriteAGroupParams;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.SuperTabItem superTabItemPLCParams;
        private DevComponents.DotNetBar.ButtonItem buttonItemWriteAllParams;
        private DataGridViewEx dgvGainFilterParams;
        private DataGridViewEx dgvModeParams;
        private DataGridViewEx dgvPortParams;
        private DataGridViewEx dgvPLCParams;
        private DevComponents.DotNetBar.ButtonItem buttonItemExport;
        private DevComponents.DotNetBar.ButtonItem buttonItemImport;
        private DevComponents.DotNetBar.ButtonItem buttonItemResetDevice;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private System.ComponentModel.BackgroundWorker bgWorkerReadAllParameters;
        private System.ComponentModel.BackgroundWorker bgWorkerReadAGroupParameters;
        private System.ComponentModel.BackgroundWorker bgWorkerWriteAllParameters;
        private System.ComponentModel.BackgroundWorker bgWorkerWriteAGroupParameters;
        private DevComponents.DotNetBar.ButtonItem buttonItemClearAllSettingValue;
        private DevComponents.DotNetBar.ButtonItem buttonItemClearAGroupSettingValue;
        /// <summary>
        /// Each grid's thirteen columns must stay in the order of the COL_ constants, because cells
        /// are addressed by those numbers, for example Columns[COL_SETVAL] being column 3.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGainFiltName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewImageColumn ColumnGainFiltP;
        private System.Windows.Forms.DataGridViewImageColumn ColumnGainFiltS;
        private System.Windows.Forms.DataGridViewImageColumn ColumnGainFiltT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCtrlModeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewImageColumn ColumnCtrlModeP;
        private System.Windows.Forms.DataGridViewImageColumn ColumnCtrlModeS;
        private System.Windows.Forms.DataGridViewImageColumn ColumnCtrlModeT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewImageColumn ColumnPortP;
        private System.Windows.Forms.DataGridViewImageColumn ColumnPortS;
        private System.Windows.Forms.DataGridViewImageColumn ColumnPortT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPlcName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewImageColumn ColumnPlcP;
        private System.Windows.Forms.DataGridViewImageColumn ColumnPlcS;
        private System.Windows.Forms.DataGridViewImageColumn ColumnPlcT;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSysParamsName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0CurrentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0SettingValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0Unit;
        private System.Windows.Forms.DataGridViewImageColumn ColumnSysParamsP;
        private System.Windows.Forms.DataGridViewImageColumn ColumnSysParamsS;
        private System.Windows.Forms.DataGridViewImageColumn ColumnSysParamT;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0Property;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0MinValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0DefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0MaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnP0Note;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DataGridViewEx dgvCustomParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DataGridViewEx dgvEcatParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        /// <summary>
        /// The EtherCAT and robot tab items are shown or hidden per drive model in
        /// InitializeTabPage.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabItem superTabItem_EcatParameters;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_RobotParams;

        /// <summary>  驱动器的设备序列号  </summary>
        private uint deviceNo = 0;
        /// <summary> 驱动器的设备识别码 </summary>
        private uint deviceID = 0;
        /// <summary> 列索引  </summary>
        private int[] COL_INDICES = { COL_NAME, COL_ADDR, COL_CURVAL, COL_SETVAL, COL_UNIT, COL_P, COL_S, COL_T, 
                                      COL_PROPERTY, COL_MINVAL, COL_DEFVAL, COL_MAXVAL, COL_NOTE};

        ///<summary> 参数的需重启标志值  </summary>
        private ushort VALID_REBOOT = 1;
        ///<summary> 参数的只读状态标志值  </summary>
        private ushort VALID_READONLY = 3;
        ///<summary>  参数控制模式的有效标志值  </summary>
        private ushort MODE_VALID = 1;
        /// <summary> 单轴模式暂存值 </summary>
        private string reservedSystemParamVlaue = "";
        /// <summary> 增益滤波器模式暂存值 </summary>
        private string reservedGainParamVlaue = "";
        /// <summary> 控制模式暂存值 </summary>
        private string reservedModeParamVlaue = "";
        /// <summary> 端口模式暂存值 </summary>
        private string reservedPortParamVlaue = "";
        /// <summary> 程序台控制暂存值 </summary>
        private string reservedPLCParamVlaue = "";
        /// <summary> EtherCAT参数暂存值 </summary>
        private string reservedEcatParamVlaue = "";
        /// <summary> 机器人参数暂存值 </summary>
        private string reservedRobotParamValue = "";

        /// <summary>  导出参数文件的文件类型过滤器 </summary>
        private string textPedFileFilter = "";
        /// <summary>  导入 </summary>
        private string textImport = "";
        /// <summary> 成功导入 </summary>
        private string textImportOK = "";
        /// <summary> 导入失败 </summary>
        private string textImportFail = "";
        /// <summary> 导出  </summary>
        private string textExport = "";
        /// <summary> 成功导出 </summary>
        private string textExportOK = "";
        /// <summary> 导出失败 </summary>
        private string textExportFail = "";
        ///////////////////////////////////////////////
        /// <summary> 组件容器； </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 参数编辑窗口的构造函数 </summary>
        public ParamEditorForm()
        {
            // InitializeComponent must run first so the controls exist; InitializeAttributeNames
            // must finish before SrvProject is assigned, since building the rows calls
            // ParamAttributeName.
            InitializeComponent();
            // Sets up the model check that FormClosing stops through ModelCheck_Cancel.
            ModelChecker_Initialize();
            // Fills attributeNames with localized strings indexed by a parameter's ValidTime
            // value.
            InitializeAttributeNames();
        }

        /// <summary>
        /// Shows the parameter values again each time visibility changes, whether the form is being
        /// shown or hidden.
        /// </summary>
        private void ParamEditorForm_VisibleChanged(object sender, EventArgs e)
        {
            // The guard keeps the update from touching controls before the window handle exists or
            // after the form is disposed.
            if (IsHandleCreated && !IsDisposed)
            {
                ParamsValueData_Show();
            }
        }

        /// <summary>
        /// Both asynchronous jobs are cancelled before the form goes away, so neither can report
        /// into closed controls.
        /// </summary>
        private void ParamEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the model check that ModelChecker_Initialize set up in the constructor.
            ModelCheck_Cancel();
            Communication_Cancel();
        }

        /// <summary>  驱动器的工程文件 </summary>
        public DriveProject SrvProject
        {
            set
            {
                // A null value throws NullReferenceException on the next line, because the
                // project's members are read without a check.
                srvProject = value;
                // deviceNo and deviceID are copied once here; later changes in the project are not
                // picked up until the property is assigned again.
                deviceNo = srvProject.DataMgr.CommSetInfo.DeviceSn;
                deviceID = srvProject.Property.PlcID;
                // peData is the source that InitializeParamsView reads group types and parameter
                // addresses from.
                peData = srvProject.DataMgr.PEditorData;

                // Each assignment rebuilds the whole view and grid setup from the new project's
                // data.
                Initialize();
            }
        }

        /// <summary> 激活指定索引的选项卡 </summary>
        /// <param name="pageIndex"> 选项卡的索引 </param>
        public void ActivePage(int pageIndex)
        {
            // Out-of-range indices are ignored without error; paramsView is created only by the
            // SrvProject setter, so that must be assigned first or this line throws.
            if (pageIndex >= 0 && pageIndex < paramsView.GroupsIndex.Length)
            {
                // Tab index and group index are the same number, so selecting the tab selects the
                // group.
                superTabControlParams.SelectedTabIndex = pageIndex;
                // The explicit call keeps CurrentGroup and the button state in step whether or not
                // the tab change raised SelectedTabChanged.
                ActiveGroupChanged_Update();
            }
        }

        /// <summary> 刷新当前参数组的参数值 </summary>
        public void RefreshParamValueView()
        {
            // Rebuilds every group's view buffer from the data and then redraws all grids, both
            // with the WriteAGroup operation code.
            AllParametersViewBuffer_Update(WriteAGroup);
            ShowAllParameters(WriteAGroup);
        }
        /// <summary> 刷新端口参数组的参数值 </summary>
        public void PortsGroup_RefreshParamValueView()
        {
            // Group index 3 is the port group: grids[3] is dgvPortParams and groupNames[3] is the
            // port caption.
            ParamGroupViewBuffer_Update(3, WriteAGroup);
            ShowAGroupParameters(3, WriteAGroup);
        }
        /// <summary> 刷新PLC参数组的参数值 </summary>
         public void PLCGroup_RefreshParamValueView()
        {
            // Group index 4 is the PLC group: grids[4] is dgvPLCParams.
            ParamGroupViewBuffer_Update(4, WriteAGroup);
            ShowAGroupParameters(4, WriteAGroup);
        }
        /// <summary> 初始化参数的属性名称集 </summary>
        private void InitializeAttributeNames()
        {
            // Five names, looked up by ValidTime; index 1 matches VALID_REBOOT (1) and index 3
            // matches VALID_READONLY (3).
            attributeNames = new string[5];
            attributeNames[0] = GetCommonString("ValidNow");
            attributeNames[1] = GetCommonString("ValidReboot");
            attributeNames[2] = GetCommonString("WriteOnly");
            attributeNames[3] = GetCommonString("ReadOnly");
            attributeNames[4] = GetCommonString("NotSaveAsPowerOff");
        }
        /// <summary> 初始化参数编辑器 </summary>
        private void Initialize()
        {
            // Order matters: tab visibility first, then paramsView from peData, then grids, which
            // need paramsView's groups and row counts, then text, which walks both grids and
            // paramsView.GroupsIndex.
            InitializeTabPage();
            InitializeParamsView();
            InitializeGrids();
            InitializeText();

            // Grids are filled from the freshly built buffers before the value data is shown.
            ShowAllParameters();
            ParamsValueData_Show();
        }
        /// <summary> 初始化选项卡上的面板 </summary>
        private void InitializeTabPage()
        {
            // With no project nothing changes, so every tab keeps its designer visibility.
            if (srvProject != null)
            {
                // GSD700 drives hide the PLC, EtherCAT and robot tabs, leaving the first four
                // groups.
                if (srvProject.DrvInfo.IsGSD700())
                {
                    this.superTabItemPLCParams.Visible = false;
                    this.superTabItem_EcatParameters.Visible = false;
                    this.superTabItem_RobotParams.Visible = false;
                }
                else if (srvProject.DrvInfo.IsGSD700_ECT()||srvProject.DrvInfo.IsGSD600_ECT())
                {
                    this.superTabItemPLCParams.Visible = false;
                    this.superTabItem_EcatParameters.Visible = true;
                    this.superTabItem_RobotParams.Visible = false;
                }
                else
                {
                    // Every other model shows the robot tab and hides EtherCAT; the PLC tab keeps
                    // whatever visibility it already had.
                    this.superTabItem_EcatParameters.Visible = false;
                    this.superTabItem_RobotParams.Visible = true;
                }
            }
        }
        /// <summary> 初始化查看器 </summary>
        private void InitializeParamsView()
        {
            // A new ParamsView replaces any previous one, so earlier rows do not survive a second
            // project assignment.
            paramsView = new ParamsView();
            // groupsType[i] is paired with GroupsIndex[i], so both arrays need at least GroupCount
            // entries.
            uint[] groupsType = peData.GetGroupsType();
            int[] GroupsIndex = paramsView.GroupsIndex;
            int proRowsCount = 0;
            int proColsCount = COL_INDICES.Length;
            ParamGroupData groupData;
            ParamGroupView groupView;
            int gCount = (int)peData.GroupCount;
            for (int i = 0; i < gCount; i++)
            {
                groupData = peData.GetParamGroupData(groupsType[i]);
                // Each group view gets exactly as many rows as its group data has parameters, and
                // one column per COL_ constant (13).
                proRowsCount = (int)groupData.ParamCount;
                groupView = paramsView.AddGroup(GroupsIndex[i], proRowsCount, proColsCount);
                IntializeParamsGroupView(groupView, groupData);
            }
            // The view's current group starts as whichever tab is selected at build time.
            paramsView.CurrentGroup = superTabControlParams.SelectedTabIndex;
        }
        /// <summary> 初始化一个参数状态集 </summary>
        private void IntializeParamsGroupView(ParamGroupView groupView, ParamGroupData groupData)
        {
            uint paramAddress;
            string[] initValue;
            ParamView paramView;
            ParameterInfo info;
            int rCount = groupView.RowsCount;
            int cCount = groupView.ColumnsCount;
            // The address array is read by row index, one address per row, so it must hold at
            // least RowsCount entries.
            uint[] paramsAddrSet = groupData.GetParamsAddress();
            for (int i = 0; i < rCount; i++)
            {
                paramAddress = paramsAddrSet[i];
                // 不允许显示的参数也需要保存！！！
                info = GetParameterInfo(paramAddress);
                // A parameter with no info leaves its row without an address, items or Visible
                // flag, and the loop moves on to the next row.
                if (info == null)
                {
                    paramAddress++;
                    continue;
                }
                // The row's view object is filled in place; the group view holds it.
                paramView = groupView.GetParamView(i);
                paramView.Address = paramAddress;
                // 初始化参数数据
                initValue = new string[cCount];
                initValue[COL_NAME] = GetParamNameString(paramView.Address);
                // The address column holds the Pn label, for example "Pn012".
                initValue[COL_ADDR] = ParamAddressName(paramView.Address, info.DataType);
                initValue[COL_CURVAL] = "";
                initValue[COL_SETVAL] = "";
                initValue[COL_UNIT] = GetParamUnitString(paramView.Address);
                // P, S and T columns store "VLD" when the mode flag equals MODE_VALID (1),
                // otherwise "IVD".
                initValue[COL_P] = info.PMode == MODE_VALID ? "VLD" : "IVD";
                initValue[COL_S] = info.SMode == MODE_VALID ? "VLD" : "IVD"; ;
                initValue[COL_T] = info.TMode == MODE_VALID ? "VLD" : "IVD"; ;
                // ValidTime selects the attribute caption; values of 5 or more give an empty
                // caption.
                initValue[COL_PROPERTY] = ParamAttributeName(info.ValidTime);
                // Min, default and max are formatted according to the parameter's data type.
                initValue[COL_MINVAL] = ParamValueToString(info.MinValue, info.DataType);
                initValue[COL_DEFVAL] = ParamValueToString(info.DefValue, info.DataType);
                initValue[COL_MAXVAL] = ParamValueToString(info.MaxValue, info.DataType);
                initValue[COL_NOTE] = GetParamNoteString(paramView.Address);
                // Only rows with info reach this point and are marked Visible; InitializeGrid
                // relies on that flag.
                paramView.Items = initValue;
                paramView.Visible = true;
                paramAddress++;
            }
        }
        /// <summary> 获取参数Pn地址 </summary>
        /// <param name="address"> 参数的地址索引号 </param>
        /// <param name="dataType"> 参数的数据类型 </param>
        /// <returns></returns>
        private string ParamAddressName(uint address, uint dataType)
        {
            // Address 7 gives "Pn007"; PadLeft only pads, so 1234 stays "Pn1234".
            string strAddr = "Pn" + (address).ToString().PadLeft(3, '0');
            // For data types 1, 3 and 4 the label names two consecutive addresses, for example
            // address 12 gives "Pn012:Pn013".
            if (dataType == 4 ||
                dataType == 3 ||
                dataType == 1)
            {
                strAddr = strAddr + ":Pn" + (address+1).ToString().PadLeft(3, '0');
            }

            return strAddr;
        }

        /// <summary>  获取参数的属性名 </summary>
        private string ParamAttributeName(ushort attributeValue)
        {
            // ushort cannot be negative, so only the upper bound is checked; 5 or more returns an
            // empty string rather than throwing.
            if (attributeValue >= attributeNames.Length)
            {
                return "";
            }
            return attributeNames[attributeValue];
        }
        /// <summary> 初始化表格 </summary>
        private void InitializeGrids()
        {
            // The array is sized from GroupsIndex, and the seven assignments below need that
            // length to be at least 7, or an IndexOutOfRangeException follows.
            grids = new DataGridViewEx[paramsView.GroupsIndex.Length];
            grids[0] = dgvSystemParams;
            grids[1] = dgvGainFilterParams;
            grids[2] = dgvModeParams;
            grids[3] = dgvPortParams;
            grids[4] = dgvPLCParams;
            grids[5] = dgvEcatParams;
            grids[6] = dgvCustomParams;
            
            // 初始化表格数据
            ParamGroupView groupView;
            int[] groupIndex = paramsView.GroupsIndex;
            // Each group's grid is picked by its group index value, so GroupsIndex values must be
            // valid slots in grids.
            foreach(int gIndex in groupIndex)
            {
                groupView = paramsView.GetGroup(gIndex);
                InitializeGrid(grids[gIndex], groupView);
            }
        }
        /// <summary> 初始化表格的数据 </summary>
        /// <param name="dgvParams"> 数据表格 </param>
        /// <param name="paramsGroupView"> 参数的组查看数据 </param>
        private void InitializeGrid(DataGridViewEx dgvParams, ParamGroupView paramsGroupView)
        {
            // One grid row per view row, including rows whose parameter had no info.
            dgvParams.RowCount = paramsGroupView.RowsCount;
            dgvParams.DefaultCellStyle.SelectionBackColor = Color.Gainsboro; 
            // A null NullValue makes the P/S/T image cells draw nothing when their value is null,
            // instead of the grid's default missing-image icon.
            dgvParams.Columns[COL_P].DefaultCellStyle.NullValue = null;
            dgvParams.Columns[COL_S].DefaultCellStyle.NullValue = null;
            dgvParams.Columns[COL_T].DefaultCellStyle.NullValue = null;
            dgvParams.Columns[COL_NAME].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvParams.Columns[COL_NAME].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvParams.Columns[COL_ADDR].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvParams.Columns[COL_ADDR].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvParams.Columns[COL_CURVAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_SETVAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_UNIT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_P].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_S].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_T].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_PROPERTY].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_MINVAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_DEFVAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_MAXVAL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvParams.Columns[COL_NOTE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvParams.Columns[COL_NOTE].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Mono lets a read-only column lock all its cells; as .NET does when one cell is
            // unlocked, the column is opened and its cells are locked one by one.
            dgvParams.Columns[COL_SETVAL].ReadOnly = false;
            // After this loop every set-value cell starts locked; the loop further down unlocks
            // the writable ones.
            foreach (DataGridViewRow row in dgvParams.Rows)
            {
                row.Cells[COL_SETVAL].ReadOnly = true;
            }

            ParamView paramView;
            ParameterInfo info;
            // j counts visible parameters separately from i, so hidden rows do not take a grid
            // row: with rows 0 and 2 visible and row 1 hidden, grid rows 0 and 1 map to parameters
            // 0 and 2.
            int j = 0;
            int gCount = paramsGroupView.RowsCount;
            for (int i = 0; i < gCount; i++)
            {
                paramView = paramsGroupView.GetParamView(i);
                info = GetParameterInfo(paramView.Address);
                if (paramView == null || info == null)
                {
                    continue;
                }
                // Invisible parameters do not advance j, so the next visible one takes the same
                // grid row.
                if (!paramView.Visible)
                {
                    continue;
                }
                // Only read-only parameters (ValidTime 3) keep a locked set-value cell; every
                // other attribute lets the user type a value.
                if (info.ValidTime != VALID_READONLY)
                {
                    dgvParams[COL_SETVAL, j].ReadOnly = false; // 设定值的单元逻辑值可写
                }
                j++;
            }
        }
        /// <summary> 为控件初始文本项 </summary>
        private void InitializeText()
        {
            // Toolbar captions come from the shared string table; export and import join two
            // looked-up strings.
            buttonItemReadAllParams.Text = GetCommonString("PE_ReadAllParameters");
            buttonItemWriteAllParams.Text = GetCommonString("PE_WriteAllParameters");
            buttonItemWriteAGroupParams.Text = GetCommonString("PE_WriteAGroupParameters");
            buttonItemResetDevice.Text =GetCommonString("PE_ResetDevice");
            buttonItemExport.Text = GetCommonString("Export") + GetCommonString("ParameterList");
            buttonItemImport.Text = GetCommonString("Import") + GetCommonString("ParameterList");
            buttonItemClearAllSettingValue.Text = GetCommonString("PE_ClearAllParameters");
            buttonItemClearAGroupSettingValue.Text = GetCommonString("PE_ClearAGroupParameters");

            // groupNames uses the same indices as grids and the tabs, and its seven assignments
            // need GroupsIndex to have at least 7 entries.
            groupNames = new string[paramsView.GroupsIndex.Length];
            groupNames[0] = GetCommonString("SystemParameter");
            groupNames[1] = GetCommonString("GainFilterParameter");
            groupNames[2] = GetCommonString("ControlParameter");
            groupNames[3] = GetCommonString("PortParameter");
            groupNames[4] = GetCommonString("PLCParameter");
            // The EtherCAT group name is a fixed literal, not looked up in the string table.
            groupNames[5] = "EtherCAT相关参数";
            groupNames[6] = GetCommonString("RobotParameter");

            // Tab captions take the names in group order, from system through robot.
            superTabItemSystemParams.Text = groupNames[0];
            superTabItemGainFilterParams.Text = groupNames[1];
            superTabItemModeParams.Text = groupNames[2];
            superTabItemPortParams.Text = groupNames[3];
            superTabItemPLCParams.Text = groupNames[4];
            superTabItem_EcatParameters.Text = (groupNames[5]);
            superTabItem_RobotParams.Text = groupNames[6];

            // Every grid gets the same localized headers; P, S and T stay as fixed letters.
            foreach (DataGridViewEx dgv in grids)
            {
                dgv.Columns[COL_NAME].HeaderText = GetCommonString("ParamName");
                dgv.Columns[COL_ADDR].HeaderText = GetCommonString("ParamAddress");
                dgv.Columns[COL_CURVAL].HeaderText = GetCommonString("ParamValue");
                dgv.Columns[COL_SETVAL].HeaderText = GetCommonString("ParamSettingValue");
                dgv.Columns[COL_UNIT].HeaderText = GetCommonString("ParamUnit");
                dgv.Columns[COL_P].HeaderText = "P";
                dgv.Columns[COL_S].HeaderText = "S";
                dgv.Columns[COL_T].HeaderText = "T";
                dgv.Columns[COL_PROPERTY].HeaderText = GetCommonString("Property");
                dgv.Columns[COL_MINVAL].HeaderText = GetCommonString("MinimalValue");
                dgv.Columns[COL_DEFVAL].HeaderText = GetCommonString("DefaultValue");
                dgv.Columns[COL_MAXVAL].HeaderText = GetCommonString("MaximalValue");
                dgv.Columns[COL_NOTE].HeaderText = GetCommonString("Note");
            }

            // These strings are kept in fields so the import and export paths can use them later
            // without looking them up again.
            textPedFileFilter = GetCommonString("PedFileFilter");
            textImport = GetCommonString("Import");
            textImportOK = GetCommonString("ImportSuccess");
            textImportFail = GetCommonString("ImportFail");
            textExport = GetCommonString("Export");
            textExportOK = GetCommonString("ExportSuccess");
            textExportFail = GetCommonString("ExportFail");
        }
        /// <summary> 激活选项卡页面变化事件处理函数 </summary>
        private void superTabControlParams_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            // Any tab change, by the user or by code, goes through the same update as ActivePage.
            ActiveGroupChanged_Update();
        }
        /// <summary> 激活参数组的改变后所需的界面更新 </summary>
        private void ActiveGroupChanged_Update()
        {
            // The selected tab index becomes the current group, since tab and group indices
            // coincide.
            paramsView.CurrentGroup = superTabControlParams.SelectedTabIndex;
            // Refreshes the write-a-group button's state for the newly selected group.
            WriteAGroupParameters_UpdateButtonState();
        }
         /// <summary>  清除所有参数组的设定值 </summary>
        private void AllParameters_ClearSettingValue()
        {
            // Clears each group in turn; each group's view buffer is rebuilt inside the per-group
            // call.
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                AGroupParameters_ClearSettingValue(groupIndex);
            }
        }
        /// <summary>  清除所有参数组的设定值 </summary>
        /// <param name="ignoreAddressList"> 忽略清除设定值的参数地址列表 </param>
        private void AllParameters_ClearSettingValue(List<uint> ignoreAddressList)
        {
            // Same as the overload above, but parameters whose addresses are in ignoreAddressList
            // keep their setting values in every group.
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                AGroupParameters_ClearSettingValue(groupIndex, ignoreAddressList);
            }
        }
        /// <summary>  清除指定组的设定值  </summary>
        private void AGroupParameters_ClearSettingValue(int groupIndex)
        {
            // The group index is turned into a group type through GetGroupsType, and that type
            // selects the group data.
            uint[] groupTypes = peData.GetGroupsType();
            ParamGroupData rwGroup =  peData.GetParamGroupData(groupTypes[groupIndex]);
            // If no data exists for that type, nothing is cleared and the view is left as it was.
            if (rwGroup != null)
            {
                // The data is cleared first, then the view buffer is rebuilt from it with the
                // ResetDevice operation code, so the buffer shows the emptied values.
                rwGroup.ClearAllSettingValue();
                ParamGroupViewBuffer_Update(groupIndex, ResetDevice);
            }
        }
        /// <summary>  清除指定组的设定值  </summary>
        /// <param name="ignoreAddressList"> 忽略清除设定值的参数地址列表 </param>
        private void AGroupParameters_ClearSettingValue(int groupIndex, List<uint> ignoreAddressList)
        {
            uint[] groupTypes = peData.GetGroupsType();
            // Looks up the group the same way as the overload above, from group index to type to
            // data.
            ParamGroupData rwGroup = peData.GetParamGroupData(groupTypes[groupIndex]);
            if (rwGroup != null)
            {
                // The ignore list is passed to the group data, which decides which addresses keep
                // their values.
                rwGroup.ClearAllSettingValue(ignoreAddressList);
                ParamGroupViewBuffer_Update(groupIndex, ResetDevice);
            }
        }
        /// <summary>  清除指定参数的设定值  </summary>
        /// <param name="paramAddress"> 要修改的参数地址 </param>
        private void AParameter_ClearSettingValue(uint paramAddress)
        {
            // Only the data changes here; no view buffer is rebuilt, so a caller must refresh the
            // grid to show the cleared value.
            peData.ClearParamSettingValue(paramAddress);
        }
        /// <summary>  将所有参数组中的错误值做标记 </summary>
        /// <param name="errorAddressList"> 错误的参数地址列表 </param>
        private void AllParameters_MarkWriteErrorSettingValue(List<uint> errorAddressList)
        {
            // Each group gets the whole error list, and each group's data marks the addresses it
            // finds among them.
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                AGroupParameters_MarkWriteErrorSettingValue(groupIndex, errorAddressList);
            }
        }
        /// <summary>  将一组中的错误值做标记 </summary>
        /// <param name="errorAddressList"> 错误的参数地址列表 </param>
        private void AGroupParameters_MarkWriteErrorSettingValue(int groupIndex, List<uint> errorAddressList)
        {
            // Looks up the group from index to type to data, as the clear methods do.
            uint[] groupTypes = peData.GetGroupsType();
            ParamGroupData rwGroup = peData.GetParamGroupData(groupTypes[groupIndex]);
            if (rwGroup != null)
            {
                // Marks the failed addresses in the data, then rebuilds the view buffer with
                // ResetDevice so the marks can show in the grid.
                rwGroup.MarkWriteErrorSettingValue(errorAddressList);
                ParamGroupViewBuffer_Update(groupIndex, ResetDevice);
            }
        }
        /// <summary>  清除所有参数组中错误值的标记 </summary>
        private void AllParameters_ClearSettingValueWriteErrorMark()
        {
            // Removes the error marks group by group through the per-group method.
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                AGroupParameters_ClearSettingValueWriteErrorMark(groupIndex);
            }
        }



    }//class
}//namespace
