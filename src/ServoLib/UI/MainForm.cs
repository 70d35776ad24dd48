/*
 * Main window of the servo drive tool. The constructor first lets the designer build the controls,
 * then fills in icons and localized text, builds the menus, toolbars, dock sites and status bars,
 * and sets up the form managers and the project tree. It then creates the background workers:
 * read-before-open, device monitor, and two separate sets each for servo on, servo off, alarm
 * confirmation and emergency stop. Attach binds a DriveProject to the form, copies its serial
 * number and drive info, and picks a project tree loader from the drive series. On closing, an
 * open standalone project must close first; the form then stops the read-before-open worker,
 * closes its windows and stops every worker.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using PortComm.Server;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.OEMManager;


using ServoLib.Project;
using ServoLib.File;

namespace ServoLib.UI
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The two values that runMode takes through SetRunMode. The form starts in StandAloneMode,
        /// and MainForm_VisibleChanged and MainForm_FormClosing branch on the mode.
        /// </summary>
        public const string StandAloneMode = "StandAloneMode";
        public const string ComponentMode = "ComponentMode";

        /// <summary>
        /// Null until Attach assigns it. LoadProjectText() checks it for null before use.
        /// </summary>
        private ServoLib.Project.DriveProject theDrvPrj = null;
        private PortComm.Server.CommServer theActiveCommServer = null;

        private ServoLib.File.UserPreferenceBase userPreference = null;

        private MessageBase msgMgr = null;
        private ServoLib.Project.DriveProjectName nameMgr = null;

        private ProjectTree projectTree = null;
        /// <summary>
        /// Tool windows are held in this manager, apart from theClientFormMgr, so they can be
        /// closed as their own group on shutdown.
        /// </summary>
        private SingletonFormManager singletonToolForms = new SingletonFormManager();

        private DotNetBarManager dotNetBarManagerMain;
        private DockSite dockSite4;
        private DockSite dockSite1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite8;
        private StyleManager styleManagerMain;
        private Bar barMainMenu;
        private ButtonItem menuItem_Project;
        private Bar barStandard;
        private Bar barStatus;
        private ButtonItem menuItem_Setup;
        private ButtonItem menuItem_Tool;
        private ButtonItem menuItem_Window;
        private ButtonItem menuItem_Help;
        private ButtonItem buttonItemNew;
        private ButtonItem buttonItemOpen;
        private ButtonItem buttonItemSave;
        private ButtonItem buttonItemRecent;
        private ButtonItem buttonItemExit;
        private ButtonItem buttonItemClose;
        private ButtonItem buttonItemSaveAs;
        private ButtonItem menuItem_CommSetup;
        private ButtonItem menuItem_AlarmInfo;
        private ButtonItem menuItemOverlapArrange;
        private ButtonItem buttonItemHorizontalArrange;
        private ButtonItem buttonItemVerticalArrange;
        private ButtonItem buttonItemMinimizeAll;
        private ButtonItem menuItem_CloseAllWindow;
        private ButtonItem menuItem_About;
        private ButtonItem menuItem_Scope;
        private ButtonItem buttonItemAutoGain;
        private ButtonItem menuItem_DiDoSetting;
        private ButtonItem menuItem_Debug;
        private ButtonItem menuItem_StatusMonitor;
        private ButtonItem buttonItemSystemAnalysis;
        private ButtonItem toolbarItem_DigitalIoMonitor;
        private ButtonItem toolbarItem_ParamEditor;
        private ButtonItem toolbarItem_CommSetting;
        private ButtonItem menuItem_ParamEditor;
        private ButtonItem buttonItemParamWizard;
        private ButtonItem memuItem_ECam;
        private ButtonItem buttonItemPosCapCmp;
        private ButtonItem toolbarItem_Debug;
        private ButtonItem toolbarItem_StatusMonitor;
        private Bar barProject;
        private PanelDockContainer panelDockContainerProject;
        private DockContainerItem dockContainerItemProject;
        private DevComponents.AdvTree.AdvTree advTreeProject;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private ElementStyle elementStyle1;
        private ButtonItem menuItem_Online;
        private ButtonItem toolbarItem_AlarmInfoA;
        private ButtonItem toolbarItem_Oscilloscope;
        private ButtonItem toolbarItem_SaveProject;
        private ButtonItem toolbarItem_NewProject;
        private ButtonItem toolbarItem_OpenProject;
        private ButtonItem toolbarItem_DigitalIoSetting;
        private ButtonItem menuItem_DiDoMonitor;
        private ButtonItem toolbarItem_MotionDebug;
        private ButtonItem toolbarItem_PnMonitor;
        private ButtonItem menuItem_PSTLoopWizard;
        private ButtonItem toolbarItem_PSTLoopWizard;
        private StatusPane statusPane;
        private Bar bar_DriveState;
        private DeviceStatePane deviceStatePane_RebootFlag;
        private ButtonItem menuItem_DeviceInfo;
        private ButtonItem toolbarItem_ECam;
        private ButtonItem menuItem_MCDebug;
        private ButtonItem toolbarItem_DeviceInfo;
        private ButtonItem menuItem_UserManual;
        private ButtonItem menuItem_MotorConfig;
        private ButtonItem toolbarItem_MotorConfig;
        private ButtonItem toolbarItem_Online;
        private LabelItem toolbarItem_SonInfo;
        private LabelItem toolbarItem_DriveInfo;
        private ButtonItem toolbarItem_DriveSonOn;
        private ButtonItem toolbarItem_DriveEmg;
        private ButtonItem toolbarItem_DriveReboot;
        private LabelItem toolbarItem_OperationNote;
        private LabelItem toolbarItem_AlarmInfo;
        private ButtonItem toolbarItem_ConfirmAlarm;
        private ButtonItem menuItem_EncoderReset;
        private ButtonItem menuItem_DriveHotReboot;
        private ButtonItem toolbarItem_DriveSonOff;
        private DockSite dockSite_Client;
        private Bar bar_Document;
        private DockContainerItem dockContainerItem1;
        private DockContainerItem dockContainerItem2;
        private ButtonItem menuItem_Axis1;
        private ButtonItem menuItem_Axis2;
        private Bar bar_Axis1;
        private Bar bar_Axis2;
        private LabelItem labelItem_Axis1Caption;
        private LabelItem labelItem_Axis2Caption;
        private LabelItem labelItem_Axis1_SonState;
        private LabelItem labelItem_Axis1_AlarmCode;
        private LabelItem labelItem_Axis1_PVT;
        private LabelItem labelItem_Axis2_SonState;
        private LabelItem labelItem_Axis2_AlarmCode;
        private LabelItem labelItem_Axis2_PVT;
        private ButtonItem menuItem_Option;
        private ButtonItem toolbarItem_Axis1_SonOn;
        private ButtonItem toolbarItem_Axis1_SonOff;
        private ButtonItem toolbarItem_Axis1_ConfirmAlarm;
        private ButtonItem toolbarItem_Axis1_EmcyStop;
        private ButtonItem toolbarItem_Axis2_SonOn;
        private ButtonItem toolbarItem_Axis2_SonOff;
        private ButtonItem toolbarItem_Axis2_ConfirmAlarm;
        private ButtonItem toolbarItem_Axis2_EmcyStop;
        private Bar bar_DeviceControl;
        private ButtonItem toolbarItem_NewProject2;
        private ButtonItem toolbarItem_OpenProject2;
        private ButtonItem toolbarItem_SaveProject2;
        private ButtonItem toolbarItem_CommSetting2;
        private ButtonItem toolbarItem_Online2;
        private LabelItem toolbarItem_OperationNote2;
        private ButtonItem toolbarItem_HotReboot2;
        private ButtonItem toolbarItem_RwPn;
        private ButtonItem toolbarItem_DeviceInfo2;
        private LabelItem labelItem_Version;

        /// <summary>
        /// These start-up colors are provisional. Initialize replaces all three, and the normal
        /// background becomes RGB (0, 124, 240) instead of DarkOrange.
        /// </summary>
        private Color statusForeColor = Color.White;
        private Color statusNormalBackColor = Color.DarkOrange;
        private Color statusWarningBackColor = Color.DarkOrange;

        /// <summary>
        /// Copied from the attached project's CommSetInfo.DeviceSn in Attach, and 0 until then.
        /// </summary>
        private uint theDbusSn = 0;
        /// <summary>
        /// Taken from theDrvPrj.DrvInfo in Attach. Attach reads its series checks at once, so it
        /// must not be null there.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;

        private string SoftwareTitle = "";
        /// <summary>
        /// Starts in standalone mode until SetRunMode gives a different value.
        /// </summary>
        private string runMode = StandAloneMode;

        /// <summary>
        /// Data, worker and note form for the read-before-open step. The worker is created by
        /// LoadReadBeforeOpenWorker in the constructor, and MainForm_FormClosing stops it before
        /// any window is closed.
        /// </summary>
        private ReadBeforeOpenData theReadBeforeOpenData = new ReadBeforeOpenData();
        private ReadBeforeOpenWorker theReadBeforeOpenWorker = null;
        private ReadBeforeOpenNoteForm theReadBeforeOpenNoteForm = null;

        /// <summary>
        /// Manager for the client windows. It is separate from singletonToolForms, and
        /// CloseAllChildForms and CloseAllToolForms close the two groups one after the other.
        /// </summary>
        private SingletonFormManager theClientFormMgr = new SingletonFormManager();

        /// <summary>
        /// Each data object pairs with the worker below it. The unsuffixed fields and those ending
        /// in 2 form two independent sets, each set up by its own Initialize...Worker call in the
        /// constructor and stopped by its own ..._Stop call when the form closes.
        /// </summary>
        private DriveSonToggleData theSonOnData = new DriveSonToggleData();
        private DriveSonOnWorker theSonOnWorker = null;

        private DriveSonToggleData theSonOnData2 = new DriveSonToggleData();
        private DriveSonOnWorker theSonOnWorker2 = null;

        private DriveSonToggleData theSonOffData = new DriveSonToggleData();
        private DriveSonOffWorker theSonOffWorker = null;
        
        private DriveSonToggleData theSonOffData2 = new DriveSonToggleData();
        private DriveSonOffWorker theSonOffWorker2 = null;


        /// <summary>
        /// Alarm confirmation uses the same two-set layout as servo on and servo off, set up by
        /// InitializeConfirmAlarmWorker and InitializeConfirmAlarmWorker2.
        /// </summary>
        private ConfirmAlarmData theConfirmAlarmData = new ConfirmAlarmData();
        private ConfirmAlarmWorker theConfirmAlarmWorker = null;

        private ConfirmAlarmData theConfirmAlarmData2 = new ConfirmAlarmData();
        private ConfirmAlarmWorker theConfirmAlarmWorker2 = null;


        /// <summary>
        /// Emergency stop pairs, one per set. On close these are the first workers stopped, after
        /// the windows are shut.
        /// </summary>
        private DriveEmgData theEmgData = new DriveEmgData();
        private DriveEmgWorker theEmgWorker = null;

        private DriveEmgData theEmgData2 = new DriveEmgData();
        private DriveEmgWorker theEmgWorker2 = null;

        /// <summary>
        /// Caption and tooltip pairs for four device states: match error, connect error, reboot
        /// needed and connected. They stay empty until InitializeText loads them from the common
        /// string resources.
        /// </summary>
        private string devS_MatchErr = "";
        private string devS_MatchErrTip = "";
        private string devS_ConnectErr = "";
        private string devS_ConnectErrTip = "";
        private string devS_NeedReboot = "";
        private string devS_NeedRebootTip = "";
        private string devS_ConnectOK = "";
        private string devS_ConnectOKTip = "";

        /// <summary>
        /// State for the device monitor worker, which InitializeDeviceMonitorWorker creates and
        /// DeviceMonitor_Stop stops. It holds the shared data, the last error message and an update
        /// counter that starts at 0.
        /// </summary>
        private DriveMonitorData theDrvMonitorData = new DriveMonitorData();
        private string theDrvMonitorErrorMessage = "";
        private int theDrvMonitorUpdateCounter = 0;
        private DriveMonitorWorker theDrvMonitorWorker = null;

        /// <summary>
        /// Designer-managed container for components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        ////////////////////////////////////////////////////////////////////////////////////
        public event EventHandler CreateNewProject;
        
        /// <summary>
        /// A plain stored reference, with no validation. Null is accepted and handed back as it is.
        /// </summary>
        public ServoLib.File.UserPreferenceBase UserPreference
        {
            set
            {
                userPreference = value;
            }

            get
            {
                return userPreference;
            }
        }

        /// <summary>
        /// Holds the message manager as given. Setting or reading it has no side effects.
        /// </summary>
        public MessageBase MsgMgr
        {
            set
            {
                msgMgr = value;
            }

            get
            {
                return msgMgr;
            }
        }

        /// <summary>
        /// Stores the project-name manager as it is. Nothing else in the form changes when it is
        /// set.
        /// </summary>
        public ServoLib.Project.DriveProjectName NameMgr
        {
            set
            {
                nameMgr = value;
            }

            get
            {
                return nameMgr;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////
        public MainForm()
        {
            // Must run first, because every initializer below writes to controls that the designer
            // code creates.
            InitializeComponent();

            Initialize();
            // Runs before the device state bar and status bar are built, so the cached
            // device-state strings are already loaded when those initializers run.
            InitializeText();
            
            InitializeMenuBar();
            InitializeToolBar();

            InitializeDockSite_Client();
            InitializeDeviceStateBar();
            InitializeStatusBar();

            InitializeFormManager();
            InitializeToolFormManager();

            InitializeProjectTree();
            
            // The workers are created only after all controls, managers and the project tree
            // exist.
            LoadReadBeforeOpenWorker();
            InitializeDeviceMonitorWorker();
            
            InitializeSonOnWorker();
            InitializeSonOnWorker2();

            InitializeSonOffWorker();
            InitializeSonOffWorker2();

            InitializeConfirmAlarmWorker();
            InitializeConfirmAlarmWorker2();

            InitializeEmgWorker();
            InitializeEmgWorker2();

            ((BaseItem)toolbarItem_PnMonitor).Click += new EventHandler(toolbarItemPnMonitor_Click);
        }

        /// <summary>
        /// Hiding the form does nothing. Each time it becomes visible, the project-related items
        /// are refreshed by the updater that matches the current run mode.
        /// </summary>
        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;

            if (IsStandAloneMode())
            {
                StandaloneProjectRelatedItems_UpdateState();
            }
            else
            {
                ComponentProjectRelatedItems_UpdateState();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a standalone form with an active project asks to close it. If CloseProject
            // returns false, closing is cancelled and the method returns before any worker is
            // stopped, so everything keeps running.
            if (IsStandAloneMode() && HasAvtiveProject())
            {
                if (!CloseProject())
                {
                    e.Cancel = true;
                    return;
                }
            }

            // The read-before-open worker is stopped before the windows are closed. The remaining
            // workers are stopped after the windows are gone.
            ReadBeforeOpen_Stop();
            CloseAllChildForms();
            CloseAllToolForms();
            
            Emg_Stop();
            Emg2_Stop();

            ConfirmAlarm_Stop();
            ConfirmAlarm2_Stop();

            DeviceMonitor_Stop();

            SonOn_Stop();
            SonOn2_Stop();
            SonOff_Stop();
            SonOff2_Stop();
        }
        
        ////////////////////////////////////////////////////////////////////////////////////
        public void Attach(ServoLib.Project.DriveProject project)
        {
            // A null project fails at the next line with a NullReferenceException, because DataMgr
            // is read without a check.
            theDrvPrj = project;
            theDbusSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            theDrvInfo = theDrvPrj.DrvInfo;

            // Subscribes to the project's dirty-flag changes, then applies the project's
            // communication settings before the tree is built.
            theDrvPrj.DirtyFlagChanged += new EventHandler(srvProject_DirtyFlagChanged);
            CommServer_InitializeCommParams();

            // Tree loader choice: an Rx-platform 620 drive uses LoadProjectTree_620, an
            // Rx-platform LTS600 or LES600 drive uses LoadProjectTree_V3, any other Rx-platform
            // drive uses LoadProjectTree_V2, and any non-Rx drive uses LoadProjectTree.
            if (theDrvInfo.IsRxPlatformSeries())
            {
                if (theDrvInfo.Is620Series())
                {
                    LoadProjectTree_620(theDrvPrj);
                }
                else if (theDrvInfo.IsLTS600Series() || theDrvInfo.IsLES600Series())
                {
                    LoadProjectTree_V3(theDrvPrj);
                }
                else
                {
                    LoadProjectTree_V2(theDrvPrj);
                }
            }
            else
            {
                LoadProjectTree(theDrvPrj);
            }

            // After the tree is loaded, the form shows the project text, refreshes the recent-file
            // menu and sets the status bar to the localized "Ready" string.
            LoadProjectText(theDrvPrj.Property.Text);
            MenuItem_UpdateRecentFileList();
            String strValue = GetCommonString("Ready");
            StatusBar_Update(strValue);
        }

        /// <summary>
        /// Reloads the attached project's text. It does nothing when no project has been attached.
        /// </summary>
        public void LoadProjectText()
        {
            if (theDrvPrj != null)
            {
                LoadProjectText(theDrvPrj.Property.Text);
            }
        }

        /// <summary>
        /// Any string is accepted. RunMode_Update runs only when the value actually changes, so
        /// setting the same mode twice refreshes nothing.
        /// </summary>
        public void SetRunMode(string mode)
        {
            if (runMode != mode)
            {
                runMode = mode;
                RunMode_Update();
            }
        }

        /// <summary>
        /// Public entry point that passes the file name straight to OpenProjectFile.
        /// </summary>
        public void LoadProject(string fileName)
        {
            OpenProjectFile(fileName);
        }

        /// <summary>
        /// An internal model unknown to ProductInfoService returns null, and then the method
        /// returns without creating anything or reporting an error.
        /// </summary>
        public void CreateDefaultProject(string internalModel)
        {
            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo = IXRANEX.ProductInfo.ProductInfoService.GetDriveInfo(internalModel);
            if (driveInfo != null)
            {
                IXRANEX.UI.Project.ProjectSetup projectSetup = new IXRANEX.UI.Project.ProjectSetup();

                projectSetup.ProductInternalID = driveInfo.InternalID;
                projectSetup.ProductInternalModel = driveInfo.InternalModel;
                projectSetup.ProductSeries = driveInfo.Series;

                projectSetup.BusType = driveInfo.BusType;
                projectSetup.FirmwareVersion = driveInfo.FirmwareVersion;
                // The new project uses station type 0. It is not saved after creation and has an
                // empty path, so it exists only in memory until the user saves it.
                projectSetup.DbusStationType = 0;
                
                // The name is the visible model, an underscore, then the GetDateTimeString stamp.
                projectSetup.ProjectName = driveInfo.VisibleModel + "_" + GetDateTimeString();
                projectSetup.SaveProjectAfterCreated = false;
                projectSetup.ProjectPath = "";

                CreateProject(projectSetup);
            }
        }

        /// <summary>
        /// Builds a local-time stamp laid out as yyyyMMdd_HHmmss. The year is written unpadded, and
        /// every other field is padded to two digits, so month 3 becomes "03" and hour 9 becomes
        /// "09". All fields come from one DateTime.Now snapshot, so they stay consistent even if a
        /// second rolls over during formatting.
        /// </summary>
        private string GetDateTimeString()
        {
            DateTime dtNow = System.DateTime.Now;
            string text = dtNow.Year.ToString();
            text += dtNow.Month.ToString().PadLeft(2, '0');
            text += dtNow.Day.ToString().PadLeft(2, '0');

            text += "_";
            text += dtNow.Hour.ToString().PadLeft(2, '0');
            text += dtNow.Minute.ToString().PadLeft(2, '0');
            text += dtNow.Second.ToString().PadLeft(2, '0');

            return text;
        }

        /// <summary>
        /// Public wrapper that refreshes the status bar after the communication settings change.
        /// </summary>
        public void StatusBar_UpdateCommParams()
        {
            CommSettingChanged_Update();
        }

        public void SuspendDeviceMonitor()
        {
        }

        public void ResumeDeviceMonitor()
        {
        }
        ////////////////////////////////////////////////////////////////////////////////////
        private void Initialize()
        {
            // The window icon and version label come from the OEM resource manager, not from the
            // designer.
            this.Icon = IXRANEX.OEMManager.OEMResourceManager.GetLorvebexAppIcon();
            labelItem_Version.Text = IXRANEX.OEMManager.OEMResourceManager.GetString("ServoVersion");

            statusForeColor = Color.White;
            // Replaces the normal background color that the field was initialized with. The
            // warning color stays DarkOrange.
            statusNormalBackColor = Color.FromArgb(0, 124, 240);
            statusWarningBackColor = Color.DarkOrange;
        }

        //此功能是用與多國語言選擇後，重新讀取語言檔
        private void InitializeText()
        {
            // Each state keeps a short caption and a longer tooltip text in fields, so they are
            // read only when this method runs.
            devS_MatchErr = GetCommonString("DevS_MatchErr");
            devS_MatchErrTip = GetCommonString("DevS_MatchErrTip");

            devS_ConnectErr = GetCommonString("DevS_ConnectErr");
            devS_ConnectErrTip = GetCommonString("DevS_ConnectErrTip");

            devS_NeedReboot = GetCommonString("DevS_NeedReboot");
            devS_NeedRebootTip = GetCommonString("DevS_NeedRebootTip");

            devS_ConnectOK = GetCommonString("DevS_ConnectOK");
            devS_ConnectOKTip = GetCommonString("DevS_ConnectOKTip");
        }

        /// <summary>
        /// Each menu caption is a localized string with an "(&amp;X)" mnemonic appended, so the
        /// letter in parentheses works as the keyboard accelerator whatever the language.
        /// </summary>
        private void InitializeMenuBar()
        {
            //////////////////////////////////////////////////////////////////////
            menuItem_Project.Text = GetCommonString("File") + "(&F)";

            buttonItemNew.Image = Resource.New_16x16;
            buttonItemNew.Text = GetCommonString("NewProject") + "(&N)";

            buttonItemOpen.Image = Resource.Open_16x16;
            buttonItemOpen.Text = GetCommonString("OpenProject") + "(&O)";

            buttonItemClose.Text = GetCommonString("CloseProject") + "(&C)";

            buttonItemSave.Image = Resource.Save_16x16;
            buttonItemSave.Text = GetCommonString("SaveProject") + "(&S)";
            buttonItemSaveAs.Text = GetCommonString("SaveAsProject") + "...";

            buttonItemRecent.Text = GetCommonString("RecentProject") + "(&R)";
            buttonItemExit.Text = GetCommonString("Exit") + "(&X)";

            //////////////////////////////////////////////////////////////////////
            menuItem_Setup.Text = GetCommonString("Setting") + "(&S)";

            menuItem_ParamEditor.Text = GetCommonString("ParameterEditor") + "(&E)";
            menuItem_ParamEditor.Image = Resource.ParamEditor_16x16;

            menuItem_PSTLoopWizard.Text = GetCommonString("PSTLoopWizard") + "(&L)";
            menuItem_PSTLoopWizard.Image = Resource.PSTLoopWizard_16x16;

            menuItem_MotorConfig.Text = GetCommonString("MotorConfig") + "(&M)";
            menuItem_MotorConfig.Image = Resource.MotorConfig;

            menuItem_DiDoSetting.Text = GetCommonString("DigitalIoSetting") + "(&C)";
            menuItem_DiDoSetting.Image = Resource.DiDoSetting_16x16;

            menuItem_Online.Text = GetCommonString("Online") + "(&O)";
            menuItem_CommSetup.Text = GetCommonString("CommSetting") + "(&M)";
            menuItem_CommSetup.Image = Resource.CommSetting_16x16;

            menuItem_Debug.Text = GetCommonString("DebugRun") + "(&D)";
            menuItem_Debug.Image = Resource.Debug_16x16;

            menuItem_MCDebug.Text = GetCommonString("MotionDebug") + "(&P)";
            menuItem_MCDebug.Image = Resource.MotionDebug_16x16;

            menuItem_DiDoMonitor.Text = GetCommonString("DigitalIoMonitor") + "(&P)";
            menuItem_DiDoMonitor.Image = Resource.DiDoMonitor_16x16;

            menuItem_StatusMonitor.Text = GetCommonString("StatusMonitor") + "(&S)";
            menuItem_StatusMonitor.Image = Resource.StatusMonitor_16x16;

            menuItem_AlarmInfo.Text = GetCommonString("AlarmInfo") + "(&A)";
            menuItem_AlarmInfo.Image = Resource.AlarmInfo_16x16;


            //////////////////////////////////////////////////////////////////////
            menuItem_Tool.Text = GetCommonString("Tool") + "(&T)";

            menuItem_Scope.Text = GetCommonString("Oscilloscope") + "(&O)";
            menuItem_Scope.Image = Resource.Scope_16x16;

            memuItem_ECam.Text = GetCommonString("ECam") + "(&E)";
            memuItem_ECam.Image = Resource.ECam_16x16;


            // These three items get only localized text, with no mnemonic suffix and no image.
            menuItem_EncoderReset.Text = GetCommonString("Main_EncoderReset");

            menuItem_DriveHotReboot.Text = GetCommonString("Main_Reboot");

            menuItem_Option.Text = GetCommonString("Main_Option");

            //////////////////////////////////////////////////////////////////////
            menuItem_Window.Text = GetCommonString("Window") + "(&W)";

            menuItemOverlapArrange.Text = GetCommonString("OverlapArrange") + "(&O)";
            buttonItemHorizontalArrange.Text = GetCommonString("HorizontalArrange") + "(&H)";
            buttonItemVerticalArrange.Text = GetCommonString("VerticalArrange") + "(&V)";
            buttonItemMinimizeAll.Text = GetCommonString("MinimizeAll") + "(&M)";
            menuItem_CloseAllWindow.Text = GetCommonString("CloseAll") + "(&C)";

            // Fixed at false here, so the five window-arrangement items all start disabled when
            // the form is built.
            bool isActiveProjectLoaded = false;
            
            menuItemOverlapArrange.Enabled = isActiveProjectLoaded;
            buttonItemHorizontalArrange.Enabled = isActiveProjectLoaded;
            buttonItemVerticalArrange.Enabled = isActiveProjectLoaded;
            buttonItemMinimizeAll.Enabled = isActiveProjectLoaded;
            menuItem_CloseAllWindow.Enabled = isActiveProjectLoaded;

            //////////////////////////////////////////////////////////////////////
            menuItem_Help.Text = GetCommonString("Help") + "(&H)";
            menuItem_UserManual.Text = GetCommonString("Manual") + "(&M)";

            menuItem_DeviceInfo.Text = GetCommonString("DeviceInfo") + "(&I)...";
            menuItem_About.Text = GetCommonString("About") + "(&A)...";
            
            // Runs last in the menu setup, after the Help menu captions have been set.
            LoadMenuItem_UserManual();
        }
    }
}
