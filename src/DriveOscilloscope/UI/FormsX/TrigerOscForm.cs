/*
 * Hosts a triggered oscilloscope view for one drive axis: Attach overloads store the axis index,
 * pn address base, bus serial number, drive info and the active DriveOscData, and only the
 * overload that sets the active data runs Initialize. Until that data exists every loader returns
 * at once, so the call from the constructor does nothing and the form becomes usable only after
 * Attach(oscData, info). Initialize fills the toolbar, control panels, channel panels, graph pane
 * and status bar, then prepares three background workers. Toolbar clicks either forward to
 * graphPane_* helpers or flip flags on the active data. Drive info is read the first time the form
 * becomes visible, and all three workers are stopped when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DriveOscilloscope.DataX;
using DriveOscilloscope.CommX;
using DriveOscilloscope.UI.PanesX;
using _ProductInfo = IXRANEX.ProductInfo;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        // 监视轴编号
        int theAxisIndex;

        // pn 地址基址
        uint thePnAddrBase;

        // 驱动器信息
        _ProductInfo.Drive.DriveInfo theDrvInfo;

        // 示波器，当前活动示波器
        DriveOscData theOscData_Active = null;

        /// <summary>
        /// Bus serial number, set only through the Attach(uint) overload.
        /// </summary>
        uint theDbusSn;

        // 读取驱动器信息工作类
        OscReadDriveInfoWorkerLegacy theReadDriveInfoWorker;

        // 运行示波工作类
        TrigerOscRunWorkerLegacy theRunWorker;

        // 用于示波运行过程的进度条刷新计数
        int RunProgress_UpdateCoutner = 0;

        // 直接读取数据工作类
        TrigerOscReadDataWorkerLegacy theDirectlyReadDataWorker;

        // 控件
        private IContainer components;
        /// <summary>
        /// The CH1 to CH8 groups share one layout: an expandable panel holding an indicator label,
        /// a curve-visible check box, scale and offset labels with combo boxes, and a data source
        /// combo box. ChN in a control name matches channel index N-1 in
        /// ListForm_UpdateDateSourceByOD.
        /// </summary>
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
        private OscTrigerGraphPane theGraphPane;
        private ButtonItem buttonItem_YCursors;
        private ButtonItem buttonItem_Setup;
        private ButtonItem buttonItem_Help;
        private StyleManager styleManager_Client;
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
        private DriveOscilloscope.UI.PanesX.ProgressPane theProgressBar;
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
        private Button button_AddDataSource;

        // 文件路径
        public event EventHandler GetFilePath;
        public event EventHandler SetFilePath;
        /// <summary>
        /// Plain wrapper over theDefaultFilePath with no checks; it reads as an empty string until
        /// a value is assigned.
        /// </summary>
        public string DefaultFilePath
        {
            get { return theDefaultFilePath; }
            set { theDefaultFilePath = value; }
        }
        string theDefaultFilePath = "";

        // 属性设置
        public void Attach(int _axisIndex, uint _pnAddrBase)
        {
            // Only stores the values; unlike the overload that takes the oscilloscope data, it
            // reloads no panel and starts no worker.
            theAxisIndex = _axisIndex;
            thePnAddrBase = _pnAddrBase;
        }

        /// <summary>
        /// The parameter theDrvInfo has the same name as the field, so the assignment below needs
        /// "this." to reach the field.
        /// </summary>
        public void Attach(DriveOscData oscData, _ProductInfo.Drive.DriveInfo theDrvInfo)
        {
            theOscData_Active = oscData;
            this.theDrvInfo = theDrvInfo;
            // Initialize runs again here because the call from the constructor returned early
            // while theOscData_Active was still null.
            Initialize();
        }

        public void Attach(uint dbusSn) { theDbusSn = dbusSn; }

        public event GetUint getLatestDeviceSn;


        /// <summary>
        /// True until the form is first shown, so drive info is read automatically once and not on
        /// every later show.
        /// </summary>
        bool EnabledAutoShow = true;

        // 示波控制周期设置检查报错信息
        string theOscSetup_CheckErrorMessage = "";

        /// <summary>
        /// Back and fore colour pairs for four display states: normal, warning, error and success.
        /// </summary>
        private Color normalBackColor = Color.LightGray;
        private Color normalForeColor = Color.Black;
        private Color warningBackColor = Color.DarkOrange;
        private Color warningForeColor = Color.White;
        private Color errorBackColor = Color.Red;
        private Color errorForeColor = Color.White;
        private Color successBackColor = Color.DarkGreen;
        private Color successForeColor = Color.White;


        /*
        Constructors
        构造函数
        */

        public TrigerOscForm()
        {
            // Controls must exist before Initialize, since every loader writes text, check states
            // or handlers into them.
            InitializeComponent();
            // At construction theOscData_Active is null, so this call returns at its first check.
            Initialize();
        }


        /*
        Initialize
        属性初始化
        */

        private void Initialize()
        {
            // Every loader below reads theOscData_Active, so without it nothing is loaded or
            // subscribed.
            if (theOscData_Active == null) { return; }
            bar_Tools_Load();
            expandablePanel_OscControl_Load();
            expandablePanel_OscChannels_Load();
            graphPane_Load();
            bar_Status_Load();
            // The three workers are prepared after the user interface loaders; ReadDriveInfo_Start
            // in the VisibleChanged handler relies on the drive-info worker being loaded here.
            LoadReadDriveInfoWorker();
            LoadOscRunWorker();
            LoadOscDirectlyReadDataWorker();
            button_AddDataSource.Click += Button_AddDataSource_Click;
        }

        private void Button_AddDataSource_Click(object sender, EventArgs e)
        {
            // The list dialog is opened modal and centred on this form; its selections come back
            // through the UpdateDateSourceByOD event.
            ObjectDictionaryListForm theListForm = new ObjectDictionaryListForm()
            {
                StartPosition = FormStartPosition.CenterParent
            };
            // Unsubscribing before subscribing keeps exactly one copy of the handler on the event.
            theListForm.UpdateDateSourceByOD -= ListForm_UpdateDateSourceByOD;
            theListForm.UpdateDateSourceByOD += ListForm_UpdateDateSourceByOD;
            // The dialog gets the channel parameter manager and drive info, and then the channel
            // count from the run setup, so it sees the channel count currently configured for
            // running.
            theListForm.Attach(theOscData_Active.ChParamManager, theDrvInfo);
            theListForm.Attach(theOscData_Active.OscSetup_Run.SampleSetup.ChannelsCount);
            theListForm.ShowDialog(this);
        }
        
        /// <summary>
        /// Handles a data source chosen in the list dialog: it optionally rebuilds the channel
        /// panels, then selects the new source in one channel's combo box.
        /// </summary>
        private void ListForm_UpdateDateSourceByOD(object sender, EventArgs e)
        {
            ChDataSourceEventArgs data = e as ChDataSourceEventArgs;
            // Rebuilding first lets the combo boxes hold the newly added source before an index
            // into them is chosen below.
            if (data.Load)
            {
                expandablePanel_OscChannels_Load();
            }
            // ChIdx is nullable; null and -1 both mean no channel was targeted, so only the panel
            // reload (if any) takes effect.
            if (data.ChIdx != null && data.ChIdx != -1)
            {
                // The index within the channel parameter list is used directly as the combo box
                // index, which relies on the combo boxes listing sources in the same order as that
                // list.
                int SelectedIndex = theOscData_Active.ChParamManager.ChParamListIndex(data.Index, data.SubIndex);
                // -1 means the (Index, SubIndex) pair was not found, so no combo box is changed.
                if (SelectedIndex != -1)
                {
                    // ChIdx 0 to 7 maps to CH1 to CH8; for example ChIdx 2 sets
                    // comboBox_CH3_DataSource. Any other value falls to default and nothing is
                    // selected.
                    switch (data.ChIdx)
                    {
                        default:
                            return;
                        case 0:
                            // Assigning SelectedIndex in code does not raise
                            // SelectionChangeCommitted in WinForms, so the matching handler is
                            // called by hand right after to apply the new source.
                            comboBox_CH1_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH1_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 1:
                            comboBox_CH2_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH2_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 2:
                            comboBox_CH3_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH3_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 3:
                            comboBox_CH4_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH4_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 4:
                            comboBox_CH5_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH5_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 5:
                            comboBox_CH6_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH6_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 6:
                            comboBox_CH7_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH7_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                        case 7:
                            comboBox_CH8_DataSource.SelectedIndex = SelectedIndex;
                            ComboBox_CH8_DataSource_SelectionChangeCommitted(this, new EventArgs());
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds all channel panels so their data source lists reflect any change made in the
        /// list dialog.
        /// </summary>
        private void ListForm_UpdateDateSourceItems(object sender, EventArgs e)
        {
            expandablePanel_OscChannels_Load();
        }

        private void TrigerOscForm_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only on the first time the form becomes visible; hiding and showing again later
            // does not re-read drive info.
            if (Visible && EnabledAutoShow)
            {
                ReadDriveInfo_Start();
                EnabledAutoShow = false;
            }
        }

        /// <summary>
        /// All three workers are asked to stop on close, whether or not each one is currently
        /// running.
        /// </summary>
        private void TrigerOscForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // when Closing, stop backgroudworker
            ReadDriveInfo_Stop();
            OscRun_Stop();
            OscDirectlyReadData_Stop();
        }


        /*
        bar_Tools
        */

        private void bar_Tools_Load()
        {
            // The Checked states below are read from the active data, so this must run after it
            // has been attached.
            if (theOscData_Active == null) { return; }

            // File
            buttonItem_ResetAll.Text = GetUiText("OSC_AllResetDefault");
            buttonItem_ResetAll.Click += buttonItem_ResetAll_Click;

            buttonItem_Import.Text = GetUiText("OSC_Import");
            buttonItem_Import.Click += buttonItem_Import_Click;

            buttonItem_Export.Text = GetUiText("OSC_Export");
            buttonItem_Export.Click += buttonItem_Export_Click;

            buttonItem_Print.Text = GetUiText("OSC_Print");
            buttonItem_Print.Click += buttonItem_Print_Click;

            // Curves
            buttonItem_ResetCurvesView.Text = GetUiText("OSC_ResetAllCurves");
            buttonItem_ResetCurvesView.Click += buttonItem_ResetCurvesView_Click;

            buttonItem_ClearAllCurves.Text = GetUiText("OSC_ClearAllCurves");
            buttonItem_ClearAllCurves.Click += buttonItem_ClearAllCurves_Click;

            // HistoryCompare
            buttonItem_HistoryCompare.Text = GetUiText("OSC_HistoryCompare");

            buttonItem_EnableHistoryCompare.Text = GetUiText("OSC_Enable");
            buttonItem_EnableHistoryCompare.Click += buttonItem_EnableHistoryCompare_Click;

            buttonItem_DisableHistoryCompare.Text = GetUiText("OSC_Disable");
            buttonItem_DisableHistoryCompare.Click += buttonItem_DisableHistoryCompare_Click;

            // cursor
            buttonItem_TrigerLine.Text = GetUiText("OSC_TrigerLine");

            buttonItem_ShowTrigerLine.Text = GetUiText("OSC_Show");
            // Show is checked only when both X and Y trigger lines are enabled and Hide only when
            // both are disabled; with only X enabled, neither item is checked.
            buttonItem_ShowTrigerLine.Checked = theOscData_Active.EnableXTrigerLine && theOscData_Active.EnableYTrigerLine;
            buttonItem_ShowTrigerLine.Click += buttonItem_ShowTrigerLine_Click;

            buttonItem_HideTrigerLine.Text = GetUiText("OSC_Hide");
            buttonItem_HideTrigerLine.Checked = !theOscData_Active.EnableXTrigerLine && !theOscData_Active.EnableYTrigerLine;
            buttonItem_HideTrigerLine.Click += buttonItem_HideTrigerLine_Click;

            buttonItem_DataCursor.Text = GetUiText("OSC_DataCursor");

            buttonItem_ShowDataCursor.Text = GetUiText("OSC_Show");
            // Each Show/Hide or Lock/Unlock pair is set from one flag and its negation, so exactly
            // one item of the pair starts checked.
            buttonItem_ShowDataCursor.Checked = theOscData_Active.EnableDataCursor;
            buttonItem_ShowDataCursor.Click += buttonItem_ShowDataCursor_Click;

            buttonItem_HideDataCursor.Text = GetUiText("OSC_Hide");
            buttonItem_HideDataCursor.Checked = !theOscData_Active.EnableDataCursor;
            buttonItem_HideDataCursor.Click += buttonItem_HideDataCursor_Click;

            buttonItem_XCursors.Text = GetUiText("OSC_X1X2Cursors");

            buttonItem_ShowXCursors.Text = GetUiText("OSC_Show");
            buttonItem_ShowXCursors.Checked = theOscData_Active.EnableXCursors;
            buttonItem_ShowXCursors.Click += buttonItem_ShowXCursors_Click;

            buttonItem_HideXCursors.Text = GetUiText("OSC_Hide");
            buttonItem_HideXCursors.Checked = !theOscData_Active.EnableXCursors;
            buttonItem_HideXCursors.Click += buttonItem_HideXCursors_Click;

            buttonItem_LockXCursors.Text = GetUiText("OSC_LockX1X2Cursors");
            buttonItem_LockXCursors.Checked = theOscData_Active.EnableXCursorsLock;
            buttonItem_LockXCursors.Click += buttonItem_LockXCursors_Click;

            buttonItem_UnlockXCursors.Text = GetUiText("OSC_UnlockX1X2Cursors");
            buttonItem_UnlockXCursors.Checked = !theOscData_Active.EnableXCursorsLock;
            buttonItem_UnlockXCursors.Click += buttonItem_UnlockXCursors_Click;

            buttonItem_YCursors.Text = GetUiText("OSC_Y1Y2Cursors");

            buttonItem_ShowYCursors.Text = GetUiText("OSC_Show");
            buttonItem_ShowYCursors.Checked = theOscData_Active.EnableYCursors;
            buttonItem_ShowYCursors.Click += buttonItem_ShowYCursors_Click;

            buttonItem_HideYCursors.Text = GetUiText("OSC_Hide");
            buttonItem_HideYCursors.Checked = !theOscData_Active.EnableYCursors;
            buttonItem_HideYCursors.Click += buttonItem_HideYCursors_Click;

            buttonItem_LockYCursors.Text = GetUiText("OSC_LockY1Y2Cursors");
            buttonItem_LockYCursors.Checked = theOscData_Active.EnableYCursorsLock;
            buttonItem_LockYCursors.Click += buttonItem_LockYCursors_Click;

            buttonItem_UnlockYCursors.Text = GetUiText("OSC_UnlockY1Y2Cursors");
            buttonItem_UnlockYCursors.Checked = !theOscData_Active.EnableYCursorsLock;
            buttonItem_UnlockYCursors.Click += buttonItem_UnlockYCursors_Click;

            // XUnit
            buttonItem_XUnit.Text = GetUiText("OSC_XUnit");

            buttonItem_XUnit_ms.Text = GetUiText("OSC_XUnit_ms");
            // SampleTimeViewMode 1 checks the millisecond unit and 0 checks the control cycle
            // unit; any other value leaves both unchecked.
            buttonItem_XUnit_ms.Checked = (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == 1);
            buttonItem_XUnit_ms.Click += ButtonItem_XUnit_ms_Click;

            buttonItem_XUnit_Cycle.Text = GetUiText("OSC_XUnit_ControlCycle");
            buttonItem_XUnit_Cycle.Checked = (theOscData_Active.OscSetup_Data.SampleSetup.SampleTimeViewMode == 0);
            buttonItem_XUnit_Cycle.Click += ButtonItem_XUnit_Cycle_Click;

            // Tool
            buttonItem_Setup.Text = GetUiText("OSC_Setup");
            buttonItem_Help.Text = GetUiText("OSC_Help");

            // Text
            button_AddDataSource.Text = GetUiText("OSC_AddDataSource");
        }

        private void buttonItem_ResetAll_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Import and Export do nothing until an active data object is attached.
        /// </summary>
        private void buttonItem_Import_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            ImportAll();
        }

        private void buttonItem_Export_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            ExportAll();
        }

        private void buttonItem_Print_Click(object sender, EventArgs e)
        {

        }

        private void buttonItem_ResetCurvesView_Click(object sender, EventArgs e)
        {
            graphPane_ResetAllCurves();
        }

        private void buttonItem_ClearAllCurves_Click(object sender, EventArgs e)
        {
            graphPane_ClearAllCurves();
        }

        /// <summary>
        /// The flag is written only when it actually changes, so a repeated click leaves the data
        /// object untouched.
        /// </summary>
        private void buttonItem_EnableHistoryCompare_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            if (theOscData_Active.EnableHistoryCompare == false)
            {
                theOscData_Active.EnableHistoryCompare = true;
            }
        }

        /// <summary>
        /// Mirror of the enable handler: the flag is cleared only when it is currently set.
        /// </summary>
        private void buttonItem_DisableHistoryCompare_Click(object sender, EventArgs e)
        {
            if (theOscData_Active == null)
            {
                return;
            }
            if (theOscData_Active.EnableHistoryCompare)
            {
                theOscData_Active.EnableHistoryCompare = false;
            }
        }

        private void buttonItem_ShowTrigerLine_Click(object sender, EventArgs e)
        {
            graphPane_ShowTrigerLine();
        }

        private void buttonItem_HideTrigerLine_Click(object sender, EventArgs e)
        {
            graphPane_HideTrigerLine();
        }
        
        private void buttonItem_ShowDataCursor_Click(object sender, EventArgs e)
        {
            graphPane_ShowCurveCursor();
        }

        private void buttonItem_HideDataCursor_Click(object sender, EventArgs e)
        {
            graphPane_HideCurveCursor();
        }
  
        private void buttonItem_ShowXCursors_Click(object sender, EventArgs e)
        {
            graphPane_ShowXCursors();
        }

        private void buttonItem_HideXCursors_Click(object sender, EventArgs e)
        {
            graphPane_HideXCursors();
        }

        private void buttonItem_LockXCursors_Click(object sender, EventArgs e)
        {
            graphPane_LockXCursors();
        }

        private void buttonItem_UnlockXCursors_Click(object sender, EventArgs e)
        {
            graphPane_UnlockXCursors();
        }

        private void buttonItem_ShowYCursors_Click(object sender, EventArgs e)
        {
            graphPane_ShowYCursors();
        }

        private void buttonItem_HideYCursors_Click(object sender, EventArgs e)
        {
            graphPane_HideYCursors();
        }

        private void buttonItem_LockYCursors_Click(object sender, EventArgs e)
        {
            graphPane_LockYCursors();
        }

        private void buttonItem_UnlockYCursors_Click(object sender, EventArgs e)
        {
            graphPane_UnlockYCursors();
        }

        /// <summary>
        /// The X unit items only forward to the graph pane helpers; their Checked states are set
        /// once in bar_Tools_Load.
        /// </summary>
        private void ButtonItem_XUnit_Cycle_Click(object sender, EventArgs e)
        {
            graphPane_EnableControlCycleAsXUnit();
        }

        private void ButtonItem_XUnit_ms_Click(object sender, EventArgs e)
        {
            graphPane_EnableMilisesecondAsXUnit();
        }


        /*
         * OscControl
         */

        private void ReloadOscSetupFromData()
        {
            theOscData_Active.OscSetup_Run.Copy(theOscData_Active.OscSetup_Data);
            expandablePanel_OscControl_Load();
            expandablePanel_OscChannels_Load();

            // 显示驱动器控制周期
            ReadDriveInfoOK_ShowSampleCycleTime();

            // ChannelsCount
            ChannelsCountChanged_Update();
        }

        /// <summary>
        /// When drive info has not been read successfully, the text box keeps whatever text it
        /// already had.
        /// </summary>
        private void ReadDriveInfoOK_ShowSampleCycleTime()
        {
            if (theOscData_Active.DrvInfoRead.ControlCycleReadOK)
            {
                // The read control cycle value is shown with a " ms" suffix; for a value of 0.125
                // the box shows "0.125 ms".
                string SampleCycleStr = theOscData_Active.DrvInfoRead.ControlCycleRead.ToString() + " ms";
                textBox_MinSampleCycleTime.Text = SampleCycleStr;
            }
        }

        /// <summary>
        /// The three sub-panels are loaded before the parent panel's title is set and it is
        /// expanded.
        /// </summary>
        private void expandablePanel_OscControl_Load()
        {
            expandablePanel_SampleParams_Load();
            expandablePanel_TrigerParams_Load();
            expandablePanel_RunOperation_Load();

            expandablePanel_OscControl.TitleText = GetUiText("OSC_Control");
            expandablePanel_OscControl.Expanded = true;
        }

        /// <summary>
        /// Loaders run in this order: channel count, sample time set mode, sample cycle, total
        /// cycle and the read-minimum button.
        /// </summary>
        private void expandablePanel_SampleParams_Load()
        {
            comboBox_ChannelsCount_Load();
            comboBox_SampleTimeSetMode_Load();
            comboBox_SampleCycle_Load();
            textBox_SampleCycleTotal_Load();
            button_ReadMinSampleCycle_Load();

            expandablePanel_SampleParams.TitleText = GetUiText("OSC_SampleSetup");
            expandablePanel_SampleParams.Expanded = true;
        }

        /// <summary>
        /// Items are cleared before being added, so reloading the panel does not duplicate them;
        /// ChannelsCount_Load is called only after the item list exists.
        /// </summary>
        private void comboBox_ChannelsCount_Load()
        {
            label_ChannelsCount.Text = GetUiText("OSC_SampleChannelsCount");

            string[] ChannelsCountItems = GetChannelsCountItems();
            comboBox_ChannelsCount.Items.Clear();
            comboBox_ChannelsCount.Items.AddRange(ChannelsCountItems);
            ChannelsCount_Load(theOscData_Active);
        }

        /// <summary>
        /// Builds one string per allowed channel count from 1 up to MaxChannelsCount; with
        /// MaxChannelsCount 8 it returns "1" to "8", and with 0 or less it returns an empty array.
        /// </summary>
        public string[] GetChannelsCountItems()
        {
            List<string> ChannelsCountList = new List<string>();
            string ChannelsCount = null;
            for (int i = 0; i < theOscData_Active.OscSetup_Run.SampleSetup.MaxChannelsCount; i++)
            {
                // Item k reads k+1, so combo box index 0 stands for one channel.
                ChannelsCount = (i + 1).ToString();
                ChannelsCountList.Add(ChannelsCount);
            }
            return ChannelsCountList.ToArray();
        }
    }
}
