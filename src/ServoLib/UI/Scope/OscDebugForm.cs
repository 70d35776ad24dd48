/*
 * Hosts an oscilloscope with eight channel panels, trigger and sample settings, and torque, speed,
 * position and jog debug tabs for one drive axis. Data comes in through three Attach overloads:
 * one takes axis and drive info, one takes the project and its device serial number, and one takes
 * the debug data whose oscilloscope data gates all pane loading. The constructor builds the
 * controls and runs the comm worker loaders, but the panes stay empty until debug data is
 * attached. The first time the form becomes visible it starts reading drive info and monitoring.
 * On closing it stops all fourteen operations. The object dictionary dialog sends channel
 * data-source choices back into the matching channel combo box.
 */
namespace ServoLib.UI.Scope
{
    using DevComponents.DotNetBar;
    using DriveOscilloscope.CommX;
    using DriveOscilloscope.DataX;
    using DriveOscilloscope.UI.FormsX;
    using DriveOscilloscope.UI.PanesX;
    using ServoLib.Data;
    using ServoLib.DataX;
    using ServoLib.Project;
    using ServoOscData = DriveOscilloscope.DataX.DriveOscData;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class OscDebugForm : Form
    {
        private ButtonItem buttonItem_XCursors;
        private ButtonItem buttonItem_TrigerLine;
        private Label label_ChannelsCount;
        private ButtonItem buttonItem_ClearAllCurves;
        private Label label_SampleCycle;
        private ButtonItem buttonItem_ResetCurvesView;
        private ButtonItem buttonItem_Import;
        private ButtonItem buttonItem_Export;
        private Label label_CH2_Indicator;
        private ExpandablePanel expandablePanel_CH1;
        private Label label_CH1_Indicator;
        private CheckBox checkBox_CH1_CurveVisible;
        private Label label_CH1_Scale;
        private ComboBox comboBox_CH1_Scale;
        private Label label_CH1_Offset;
        private ComboBox comboBox_CH1_Offset;
        private ComboBox comboBox_CH1_DataSource;
        private ButtonItem buttonItem_DataCursor;
        private ExpandablePanel expandablePanel_OscControl;
        private ExpandablePanel expandablePanel_RunOperation;
        private Button button_DirectlyReadSampleData;
        private Button button_ManualTriger;
        private Button button_Stop;
        private Button button_Run;
        private ExpandablePanel expandablePanel_TrigerParams;
        private CheckBox checkBox_SaveSampleDataToFlash;
        private ComboBox comboBox_TrigerDataType;
        private Label label_TrigerDataType;
        private Label label_TrigerValue;
        private Label label_TrigerCondition;
        private ComboBox comboBox_TrigerCondition;
        private Label label_TrigerCHIndex;
        private ComboBox comboBox_TrigerCHIndex;
        private Label label_TrigerDelay;
        private ComboBox comboBox_TrigerDelay;
        private Label label_TrigerType;
        private ComboBox comboBox_TrigerType;
        private ExpandablePanel expandablePanel_SampleParams;
        private ComboBox comboBox_ChannelsCount;
        private Bar bar_Tools;
        private TableLayoutPanel tableLayoutPanel_Client;
        private ExpandablePanel expandablePanel_OscChannels;
        private ExpandablePanel expandablePanel_CH8;
        private Label label_CH8_Indicator;
        private CheckBox checkBox_CH8_CurveVisible;
        private Label label_CH8_Scale;
        private ComboBox comboBox_CH8_Scale;
        private Label label_CH8_Offset;
        private ComboBox comboBox_CH8_Offset;
        private ComboBox comboBox_CH8_DataSource;
        private ExpandablePanel expandablePanel_CH7;
        private Label label_CH7_Indicator;
        private CheckBox checkBox_CH7_CurveVisible;
        private Label label_CH7_Scale;
        private ComboBox comboBox_CH7_Scale;
        private Label label_CH7_Offset;
        private ComboBox comboBox_CH7_Offset;
        private ComboBox comboBox_CH7_DataSource;
        private ExpandablePanel expandablePanel_CH6;
        private Label label_CH6_Indicator;
        private CheckBox checkBox_CH6_CurveVisible;
        private Label label_CH6_Scale;
        private ComboBox comboBox_CH6_Scale;
        private Label label_CH6_Offset;
        private ComboBox comboBox_CH6_Offset;
        private ComboBox comboBox_CH6_DataSource;
        private ExpandablePanel expandablePanel_CH5;
        private Label label_CH5_Indicator;
        private CheckBox checkBox_CH5_CurveVisible;
        private Label label_CH5_Scale;
        private ComboBox comboBox_CH5_Scale;
        private Label label_CH5_Offset;
        private ComboBox comboBox_CH5_Offset;
        private ComboBox comboBox_CH5_DataSource;
        private ExpandablePanel expandablePanel_CH4;
        private Label label_CH4_Indicator;
        private CheckBox checkBox_CH4_CurveVisible;
        private Label label_CH4_Scale;
        private ComboBox comboBox_CH4_Scale;
        private Label label_CH4_Offset;
        private ComboBox comboBox_CH4_Offset;
        private ComboBox comboBox_CH4_DataSource;
        private ExpandablePanel expandablePanel_CH3;
        private Label label_CH3_Indicator;
        private CheckBox checkBox_CH3_CurveVisible;
        private Label label_CH3_Scale;
        private ComboBox comboBox_CH3_Scale;
        private Label label_CH3_Offset;
        private ComboBox comboBox_CH3_Offset;
        private ComboBox comboBox_CH3_DataSource;
        private ExpandablePanel expandablePanel_CH2;
        private CheckBox checkBox_CH2_CurveVisible;
        private Label label_CH2_Scale;
        private ComboBox comboBox_CH2_Scale;
        private Label label_CH2_Offset;
        private ComboBox comboBox_CH2_Offset;
        private ComboBox comboBox_CH2_DataSource;
        /// <summary>
        /// Graph pane that shows the curves and the trigger line; the toolbar buttons declared
        /// around it act on the view it shows.
        /// </summary>
        private OscTrigerGraphPane theGraphPane;
        private ButtonItem buttonItem_YCursors;
        private ButtonItem buttonItem_Setup;
        private ButtonItem buttonItem_Help;
        private StyleManager styleManager_Client;
        /// <summary>
        /// Designer container for components that have no visual parent; it starts null and is
        /// filled by InitializeComponent.
        /// </summary>
        private IContainer components = null;
        private ComboBox comboBox_TrigerValue;
        private ComboBox comboBox_SampleCycle;
        private Label label_SampleTimeSetMode;
        private ComboBox comboBox_SampleTimeSetMode;
        private Label label_SampleCycleTotal;
        private Label label_TrigerPnAddr;
        private ComboBox comboBox_TrigerPnAddr;
        private SuperTooltip superTooltip_Oscilloscope;
        private TableLayoutPanel tableLayoutPanel_Graph;
        private Button button_ReadMinSampleCycle;
        private TextBox textBox_SampleCycleTotal;
        private Label label_SampleCycleUnit;
        private Label label_SampleCycleTotalUnit;
        private TextBox textBox_MinSampleCycleTime;
        private Label label_MinSampleCycleTime;
        private ProgressPane theProgressBar;
        private ButtonItem buttonItem_HistoryCompare;
        private ButtonItem buttonItem_HideTrigerLine;
        private ButtonItem buttonItem_EnableHistoryCompare;
        private ButtonItem buttonItem_DisableHistoryCompare;
        private ButtonItem buttonItem_ShowXCursors;
        private ButtonItem buttonItem_HideXCursors;
        private ButtonItem buttonItem_LockXCursors;
        private ButtonItem buttonItem_UnlockXCursors;
        private ButtonItem buttonItem_ShowDataCursor;
        private ButtonItem buttonItem_HideDataCursor;
        private ButtonItem buttonItem_ShowYCursors;
        private ButtonItem buttonItem_HideYCursors;
        private ButtonItem buttonItem_LockYCursors;
        private ButtonItem buttonItem_UnlockYCursors;
        private ButtonItem buttonItem_ResetAll;
        private ButtonItem buttonItem_Print;
        private ButtonItem buttonItem_ShowTrigerLine;
        private Button button_Abort;
        private ButtonItem buttonItem_XUnit;
        private ButtonItem buttonItem_XUnit_ms;
        private ButtonItem buttonItem_XUnit_Cycle;
        private ExpandablePanel expandablePanel_Debug;
        private SuperTabControl superTabControl_Debug;
        private SuperTabControlPanel superTabControlPanel_TorqueDebug;
        private TorqueDebugPane ucTorqueDebugPane;
        private SuperTabItem superTabItem_TorqueDebug;
        private SuperTabControlPanel superTabControlPanel_SpeedDebug;
        private SpeedDebugPane ucSpeedDebugPane;
        private SuperTabItem superTabItem_VelocityDebug;
        private SuperTabControlPanel superTabControlPanel_PositionDebug;
        private PositionDebugPane ucPositionDebugPane;
        private SuperTabItem superTabItem_PositionDebug;
        private SuperTabControlPanel superTabControlPanel_JogDebug;
        private SuperTabItem superTabItem_JogDebug;
        private GroupBox groupBox_CommParamGroup;
        private Button button_UseParamGroup;
        private ComboBox comboBox_ParamGroup;
        private TableLayoutPanel tableLayoutPanel_Debug;
        private Label label_ParamGroup;
        private JogDebugPane ucJogDebugPane;
        private SuperTabControl superTabControl1;
        private SuperTabControlPanel superTabControlPanel1;
        private SuperTabItem superTabItem_ParamGroup;
        private SuperTabItem superTabItem1;
        private SuperTabItem superTabItem2;
        private SuperTabItem superTabItem3;
        private SuperTabControlPanel superTabControlPanel4;
        private SpeedDebugPane speedDebugPane1;
        private SuperTabItem superTabItem4;
        private ButtonItem buttonItem_ViewWatch;
        private Button button_AddDataSource;

        /// <summary>
        /// The expanded-state and file-path events are only declared here; the form keeps the
        /// matching state in theMainFormDirectoryHide and theDefaultFilePath.
        /// </summary>
        public event EventHandler GetMainFormExpanded;

        public event EventHandler SetMainFormExpanded;

        /// <summary>
        /// Plain pass-through to theMainFormDirectoryHide, which starts false.
        /// </summary>
        public bool TheMainFormDirectoryHide
        {
            get => 
                this.theMainFormDirectoryHide;
            set => 
                this.theMainFormDirectoryHide = value;
        }

        public event EventHandler GetFilePath;

        public event EventHandler SetFilePath;

        /// <summary>
        /// Plain pass-through to theDefaultFilePath, which starts as an empty string until a caller
        /// sets it.
        /// </summary>
        public string DefaultFilePath
        {
            get => 
                this.theDefaultFilePath;
            set => 
                this.theDefaultFilePath = value;
        }

        /// <summary>
        /// Copies the axis index and parameter address base out of the axis info, so later code can
        /// read them without going through theAxisInfo. The drive info kept here is what the
        /// data-source dialog receives when it is opened.
        /// </summary>
        public void Attach(AxisInfo _axisInfo, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            this.theAxisIndex = _axisInfo.AxisIndex;
            this.thePnAddrBase = _axisInfo.PnAddrBase;
            this.theAxisInfo = _axisInfo;
            this.theDrvInfo = drvInfo;
        }

        /// <summary>
        /// This is the overload that makes the form usable. Setting theOscData_Active before
        /// calling Initialize is required, because Initialize loads nothing while that field is
        /// null.
        /// </summary>
        public void Attach(OscDebugData debugData)
        {
            this.theDebugData = debugData;
            this.theOscData_Active = debugData.OscDataX;
            this.Initialize();
        }

        /// <summary>
        /// The device serial number is read from the project's comm settings once, at attach time.
        /// A later change in the project is not picked up unless Attach is called again.
        /// </summary>
        public void Attach(DriveProject proj)
        {
            this.theDrvProj = proj;
            this.theDeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
        }

        /// <summary>
        /// Initialize runs here while theOscData_Active is still null, so it loads nothing. The
        /// comm worker loaders, in contrast, run at construction regardless of attached data.
        /// </summary>
        public OscDebugForm()
        {
            this.InitializeComponent();
            this.Initialize();
            this.LoadCommWorkers();
        }

        /// <summary>
        /// Loads the toolbar, control panel, channel panels, graph, debug panel, status bar and
        /// parameter group, in that order, and then wires the add-data-source button.
        /// </summary>
        private void Initialize()
        {
            // With no oscilloscope data attached there is nothing to bind the panes to, so the
            // whole load is skipped.
            if (this.theOscData_Active != null)
            {
                this.bar_Tools_Load();
                this.expandablePanel_OscControl_Load();
                this.expandablePanel_OscChannels_Load();
                this.graphPane_Load();
                this.expandablePanel_Debug_Load();
                this.bar_Status_Load();
                this.group_Load();
                // The debug panel is collapsed after its contents are loaded, so the form opens
                // with the channel and control panels at their width and the debug panel folded.
                this.expandablePanel_Debug.Expanded = false;
                // The click handler is attached only after a successful load, so before debug data
                // is attached the button does nothing.
                this.button_AddDataSource.Click += new EventHandler(this.Button_AddDataSource_Click);
            }
        }

        /// <summary>
        /// Opens the object dictionary list as a modal dialog centered on this form. Channel
        /// data-source changes come back through the UpdateDateSourceByOD event while the dialog is
        /// open.
        /// </summary>
        private void Button_AddDataSource_Click(object sender, EventArgs e)
        {
            ObjectDictionaryListForm form = new ObjectDictionaryListForm {
                StartPosition = FormStartPosition.CenterParent
            };
            // Removing the handler before adding it keeps it attached exactly once to this dialog
            // instance.
            form.UpdateDateSourceByOD -= new EventHandler(this.ListForm_UpdateDateSourceByOD);
            form.UpdateDateSourceByOD += new EventHandler(this.ListForm_UpdateDateSourceByOD);
            // The dialog works on the same channel parameter manager as this form, so entries it
            // adds are visible to the lookups in ListForm_UpdateDateSourceByOD.
            form.Attach(this.theOscData_Active.ChParamManager, this.theDrvInfo);
            // The dialog is told the configured channel count, taken from the run setup's sample
            // settings.
            form.Attach(this.theOscData_Active.OscSetup_Run.SampleSetup.ChannelsCount);
            // Passing this form as owner makes the dialog modal to it; the call returns only after
            // the dialog closes.
            form.ShowDialog(this);
        }

        /// <summary>
        /// Applies one data-source choice made in the object dictionary dialog. An optional
        /// channel-panel reload happens first, then the chosen channel's combo box is set to the
        /// matching list entry.
        /// </summary>
        private void ListForm_UpdateDateSourceByOD(object sender, EventArgs e)
        {
            // The event data is expected to be ChDataSourceEventArgs; it carries the reload flag,
            // the target channel and the object Index and SubIndex.
            ChDataSourceEventArgs args = e as ChDataSourceEventArgs;
            // The channel panels are rebuilt before any selection is made, so the combo boxes hold
            // the current parameter list when SelectedIndex is set below.
            if (args.Load)
            {
                this.expandablePanel_OscChannels_Load();
            }
            // A channel index of -1 or null means no channel was chosen; in that case only the
            // reload above takes effect.
            int? chIdx = args.ChIdx;
            int num = -1;
            if (chIdx.HasValue && chIdx.GetValueOrDefault() != num)
            {
                DriveOscChParamManager chParamManager = this.theOscData_Active.ChParamManager;
                // Looks up the list position of the entry with the given Index and SubIndex in the
                // channel parameter manager; -1 means it is not in the list.
                int num2 = chParamManager.ChParamListIndex(args.Index, args.SubIndex);
                // An entry that is not found leaves every combo box as it is.
                if (num2 != -1)
                {
                    chIdx = args.ChIdx;
                    if (!chIdx.HasValue)
                    {
                        return;
                    }
                    // Channel indexes 0 to 7 map to CH1 to CH8, and any other value matches no
                    // case. Example: ChIdx 2 with a lookup result of 5 sets
                    // comboBox_CH3_DataSource.SelectedIndex to 5 and then runs the CH3 commit
                    // handler.
                    switch (chIdx.GetValueOrDefault())
                    {
                        case 0:
                            this.comboBox_CH1_DataSource.SelectedIndex = num2;
                            // Setting SelectedIndex from code does not raise
                            // SelectionChangeCommitted in WinForms, so each case calls the commit
                            // handler directly to apply the choice the same way a user pick would.
                            this.ComboBox_CH1_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 1:
                            this.comboBox_CH2_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH2_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 2:
                            this.comboBox_CH3_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH3_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 3:
                            this.comboBox_CH4_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH4_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 4:
                            this.comboBox_CH5_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH5_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 5:
                            this.comboBox_CH6_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH6_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 6:
                            this.comboBox_CH7_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH7_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;

                        case 7:
                            this.comboBox_CH8_DataSource.SelectedIndex = num2;
                            this.ComboBox_CH8_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the channel panels so a newly added monitor item shows up in their data-source
        /// lists.
        /// </summary>
        private void ListForm_AddMonitorItem(object sender, EventArgs e)
        {
            this.expandablePanel_OscChannels_Load();
        }

        /// <summary>
        /// Runs the fourteen worker loaders. Each one pairs by name with a Stop call in
        /// TrigerOscForm_FormClosing.
        /// </summary>
        private void LoadCommWorkers()
        {
            this.LoadReadDriveInfoWorker();
            this.LoadOscRunWorker();
            this.LoadOscDirectlyReadDataWorker();
            this.LoadMonitorWorker();
            this.LoadTorqueWriteWorker();
            this.LoadTorqueDebugWorker();
            this.LoadSpeedWriteWorker();
            this.LoadSpeedDebugWorker();
            this.LoadPositionWriteWorker();
            this.LoadPositionDebugWorker();
            this.LoadAbsPositionWorker();
            this.LoadDebugStopWorker();
            this.LoadJogDebugWorker();
            this.LoadJogDebugStopWorker();
        }

        /// <summary>
        /// Auto-start happens only once: the flag is cleared after the first visible show, so
        /// hiding and showing the form again does not restart reading or monitoring.
        /// </summary>
        private void TrigerOscForm_VisibleChanged(object sender, EventArgs e)
        {
            // Both conditions are needed. Becoming hidden also raises VisibleChanged, and that
            // case must not start anything.
            if (base.Visible && this.EnabledAutoShow)
            {
                this.ReadDriveInfo_Start();
                this.Monitor_Start();
                // Cleared only after both starts have been requested.
                this.EnabledAutoShow = false;
            }
        }

        /// <summary>
        /// Stops each operation before the form goes away, covering reading, running, direct
        /// reading, monitoring, gain writes, each debug mode, the debug stops and absolute
        /// position. This runs whether or not the operation was started.
        /// </summary>
        private void TrigerOscForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ReadDriveInfo_Stop();
            this.OscRun_Stop();
            this.OscDirectlyReadData_Stop();
            this.Monitor_Stop();
            this.TorqueGainWrite_Stop();
            this.TorqueDebug_Stop();
            this.SpeedGainWrite_Stop();
            this.SpeedDebug_Stop();
            this.PositionGainWrite_Stop();
            this.PositionDebug_Stop();
            this.JogDebug_Stop();
            this.DebugStop_Stop();
            this.JogDebugStop_Stop();
            this.AbsPosition_Stop();
        }

        /// <summary>
        /// Copied from AxisInfo in the first Attach overload; it stays 0 until then.
        /// </summary>
        private int theAxisIndex = 0;
        private uint thePnAddrBase = 0;
        private AxisInfo theAxisInfo = null;
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        private DriveProject theDrvProj = null;
        private uint theDeviceSn = 0;
        private OscDebugData theDebugData = null;
        /// <summary>
        /// Active oscilloscope data taken from the attached debug data. While it is null,
        /// Initialize loads nothing and the add-data-source button stays unwired.
        /// </summary>
        private ServoOscData theOscData_Active = null;
        private bool theMainFormDirectoryHide = false;
        private string theDefaultFilePath = "";
        /// <summary>
        /// True until the first visible show has started drive-info reading and monitoring.
        /// </summary>
        private bool EnabledAutoShow = true;
        /// <summary>
        /// Keyed by string with a bool per key; it starts empty.
        /// </summary>
        private Dictionary<string, bool> normalView = new Dictionary<string, bool>();
        private string theOscSetup_CheckErrorMessage = "";
        private DebugMonitorWorker theMonitorWorker = null;
        private bool activeFlag = false;
        /// <summary>
        /// These three nullable parameter values start as null.
        /// </summary>
        private ushort? pn1200 = null;
        private ushort? pn1046 = null;
        private ushort? pn1500 = null;
        private PositionDebugAbsPositionWorker thePositionDebugAbsPositionWorker = null;
        private JogDebugWorker theJogDebugWorker = null;
        private JogDebugStopWorker theJogDebugStopWorker = null;
        private TorqueWriteWorker theTorqueGainWriteWorker = null;
        private TorqueDebugWorker theTorqueDebugWorker = null;
        private SpeedWriteWorker theSpeedGainWriteWorker = null;
        private SpeedDebugWorker theSpeedDebugWorker = null;
        private PositionWriteWorker thePositionGainWriteWorker = null;
        private PositionDebugWorker thePositionDebugWorker = null;
        private DebugStopWorker theDebugStopWorker = null;
        private OscReadDriveInfoWorkerLegacy theReadDriveInfoWorker = null;
        private TrigerOscRunWorkerLegacyX theRunWorker = null;
        /// <summary>
        /// Counter for run progress updates; it starts at zero.
        /// </summary>
        private int RunProgress_UpdateCoutner = 0;
        private TrigerOscReadDataWorkerLegacy theDirectlyReadDataWorker = null;
        /// <summary>
        /// Status colors come in back and fore pairs for the normal, warning, error and success
        /// states.
        /// </summary>
        private Color normalBackColor = Color.LightGray;
        private Color normalForeColor = Color.Black;
        private Color warningBackColor = Color.DarkOrange;
        private Color warningForeColor = Color.White;
        private Color errorBackColor = Color.Red;
        private Color errorForeColor = Color.White;
        private Color successBackColor = Color.DarkGreen;
        private Color successForeColor = Color.White;
    }
}
