/*
 * Hosts a seven-page motor setup wizard covering motor basics, encoder, drive current loop, gain,
 * test run, no-load tuning and saving, each page backed by a pane. The constructor creates the
 * shared MotorWizardData, every background worker and all pane event wiring. Attach then binds the
 * form to a drive project and axis and hands the drive info and the shared data to each pane. The
 * wizard's own Back/Next paging is cancelled, so pages change only when code sets
 * SelectedPageIndex. On most pages Next starts that page's write worker instead of turning the
 * page, Back moves one page only when that page's workers are idle, and closing the form stops all
 * workers.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;

using System.ComponentModel;
using System.IO;

using DeviceComm.Drive;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

using ServoLib.Data;

using ServoLib.UI.Motor;
using ServoLib.Project;
using System.IO.MemoryMappedFiles;
using IXRANEX.MotorFile;

namespace ServoLib.UI
{
    public partial class MotorWizardForm : Form
    {
        // 轴信息
        private AxisInfo theAxisInfo = null;

        /// <summary>
        /// Set by Attach; the read and toggle workers take the device serial from its comm settings
        /// each time they start.
        /// </summary>
        private DriveProject theDrvPrj = null;

        /// <summary>
        /// Taken from the project in Attach; used to look up the axis's drive feature and handed to
        /// every pane and to the workers.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;

        // 设备唯一号
        private uint theDeviceSn = 0;

        /// <summary>
        /// Created once in Initialize and shared by all panes and the read worker, so values set on
        /// one page are visible to the others.
        /// </summary>
        private MotorWizardData theWizardData = null;

        // 读取电机参数
        MotorInfoReadWorker theMotorInfoReadWorker = null;

        /// <summary>
        /// Created with the form and reused for every servo-on toggle run.
        /// </summary>
        DriveSonToggleData theSonToggleData = new DriveSonToggleData();

        // 开/关使能
        DriveSonToggleWorker theSonToggleWorker = null;

        // 写驱动器基本参数
        MotorWizardWriteBasicWorker theMotorWizardWriteBasicWorker = null;

        // 磁极定位
        MotorWizardPoleAlignWorker thePoleAlignWorker = null;

        MotorWizardWriteEncoderWorker theWriteEncoderWorker = null;

        MotorWizardWriteDriveWorker theWriteDriveWorker = null;

        MotorWizardTLoopTuneWorker theTLoopTuneWorker = null;

        MotorWizardWriteTGainWorker theWriteTGainWorker = null;

        MotorWizardTestRunWorker theTestRunWorker = null;

        MotorWizardNoLoadTuneWorker theNoLoadTuneWorker = null;

        MotorWizardWriteNoLoadWorker theWriteNoLoadWorker = null;

        MotorWizardSaveAllWorker theSaveAllWorker = null;

        #region 窗体控件
        private System.ComponentModel.IContainer components = null;

        private Wizard theWizard;
        private WizardPage wizardPage_Basic;
        private WizardPage wizardPage_Encoder;
        private WizardPage wizardPage_Gain;
        private WizardPage wizardPage_Run;
        private WizardPage wizardPage_Finish;
        private MotorWizardBasicPane theBasicPane;
        private MotorWizardEncoderPane theEncoderPane;
        private MotorWizardGainPane theGainPane;
        private MotorWizardRunPane theRunPane;
        private MotorWizardFinishPane theFinishPane;
        private WizardPage wizardPage_DriveOut;
        private MotorWizardDrivePane theDrivePane;
        private WizardPage wizardPage_NoLoadTune;
        private MotorWizardNoLoadPane theNoLoadPane;
        #endregion

        #region 窗体事件处理
        /// <summary>
        /// 窗体控制
        /// </summary>
        public event EventHandler<EventArgs> RequestCloseTab;

        public event EventHandler<ActivateFormEventArgs> OpenScope;

        /// <summary>
        /// InitializeComponent must come first, because Initialize sets texts and events on the
        /// wizard, its pages and the panes, which must already exist.
        /// </summary>
        public MotorWizardForm()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// drvPrj must carry DrvInfo and comm settings; a null project or a null DrvInfo throws a
        /// NullReferenceException before any pane is attached.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvPrj = drvPrj;
            theDrvInfo = drvPrj.DrvInfo;
            theDeviceSn = drvPrj.DataMgr.CommSetInfo.DeviceSn;

            // If the drive has no feature for this axis index, Attach returns after storing the
            // project fields. In that case the wizard data is not reinitialized and no pane is
            // attached.
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature theDriveFeature = theDrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (theDriveFeature == null)
            {
                return;
            }

            if (theWizardData != null)
            {
                // Seeds the shared data from the motor configured for this axis before any pane is
                // attached to it.
                theWizardData.Initialize(theDriveFeature.MotorCfg.TheMotor);
            }

            // Every pane gets the same drive info, shared data and axis, so all pages work on one
            // motor.
            if (theBasicPane != null)
            {
                theBasicPane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
            if (theEncoderPane != null)
            {
                theEncoderPane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
            if (theDrivePane != null)
            {
                theDrivePane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
            if (theGainPane != null)
            {
                theGainPane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
            if (theRunPane != null)
            {
                theRunPane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
            if (theNoLoadPane != null)
            {
                theNoLoadPane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
            if (theFinishPane != null)
            {
                theFinishPane.Attach(theDrvInfo, theWizardData, axisInfo);
            }
        }

        private void Initialize()
        {
            // Page titles and button texts are looked up by key through GetCommonString; the step
            // titles run from Step1 to Step7 in page order.
            LoadUiText();

            this.DoubleBuffered = true;

            // The shared data is created before the workers and panes are set up, so handlers that
            // read theWizardData find an instance.
            InitializeMotorWizardData();

            // Each worker is created and its events are wired exactly once here; the matching
            // _Start methods rely on these fields being set.
            InitializeMotorInfoReadWorker();
            InitializeSonToggleWorker();
            InitializeWriteBasicWorker();
            InitializePoleAlignWorker();
            InitializeWriteEncoderWorker();
            InitializeWriteDriveWorker();
            InitializeTLoopTuneWorker();
            InitializeWriteTGainWorker();
            InitializeTestRunWorker();         
            InitializeNoLoadTuneWorker();
            InitializeWriteNoLoadWorker();
            InitializeSaveAllWorker();

            // Each pane setup tags the pane with its step ID and connects the pane's buttons to
            // worker starts.
            LoadWizardPage_BasicPane();

            LoadWizardPage_EncoderPane();

            LoadWizardPage_DrivePane();

            LoadWizardPage_GainPane();

            LoadWizardPage_RunPane();

            LoadWizardPage_NoLoadTune();

            LoadWizardPage_FinishPane();

            // Page-change and button events are hooked last, after all panes are set up.
            LoadWizardEvent();
        }

        private void LoadUiText()
        {
            theWizard.BackButtonText = GetCommonString("MotorWizard_PrevStep");
            theWizard.CancelButtonText = GetCommonString("MotorWizard_Cancel");
            theWizard.FinishButtonText = GetCommonString("MotorWizard_ExitWizard");
            theWizard.NextButtonText = GetCommonString("MotorWizard_NextStep");

            wizardPage_Basic.PageDescription = GetCommonString("MotorWizard_SetMotorSpecificationParam");
            wizardPage_Basic.PageTitle = GetCommonString("MotorWizard_Step1");

            wizardPage_Encoder.PageDescription = GetCommonString("MotorWizard_SetMotorEncoderParam");
            wizardPage_Encoder.PageTitle = GetCommonString("MotorWizard_Step2");;

            wizardPage_DriveOut.PageDescription = GetCommonString("MotorWizard_SetDrvCurrentLoop");
            wizardPage_DriveOut.PageTitle = GetCommonString("MotorWizard_Step3");

            wizardPage_Gain.PageDescription = GetCommonString("MotorWizard_CurentLoopSetting");
            wizardPage_Gain.PageTitle = GetCommonString("MotorWizard_Step4");

            wizardPage_Run.PageDescription = GetCommonString("MotorWizard_MotorTestRun");
            wizardPage_Run.PageTitle = GetCommonString("MotorWizard_Step5");

            wizardPage_NoLoadTune.PageDescription = GetCommonString("MotorWizard_MotorNoLoadCurrentSetting");
            wizardPage_NoLoadTune.PageTitle = GetCommonString("MotorWizard_Step6");

            wizardPage_Finish.PageDescription = GetCommonString("MotorWizard_NewMotorInfoSave");
            wizardPage_Finish.PageTitle = GetCommonString("MotorWizard_Step7");

            this.Text = GetCommonString("MotorWizard_MotorInstallGuide");
        }

        /// <summary>
        /// Every worker, including the servo toggle, is asked to stop so none keeps using the comm
        /// server after the form closes; each _Stop method only acts when its worker is running.
        /// </summary>
        private void MotorWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReadFromDrive_Stop();
            WriteBasicParameters_Stop();
            MagneticPoleAlign_Stop();
            WriteEncoderParameters_Stop();
            WriteDriveParameters_Stop();
            TLoopTune_Stop();
            WriteTLoopGainParameters_Stop();
            TestRun_Stop();
            NoLoad_TLoopTune_Stop();
            WriteNoLoadParameters_Stop();
            SaveAllParameters_Stop();
            SonToggle_Stop();
        }

        #endregion

        #region 数据接口
        private void InitializeMotorWizardData()
        {
            theWizardData = new MotorWizardData();
        }
        #endregion

        #region 页面初始化与事件处理
        private void LoadWizardPage_BasicPane()
        {
            // The Tag values 0 to 6 given to the panes equal the STEP_ID constants of their pages.
            theBasicPane.Tag = 0;
            theBasicPane.ReadMotorParametersFromDrive += new EventHandler<EventArgs>(TheBasicPane_ReadMotorParametersFromDrive);
            theBasicPane.ImportMotorParametersFromFile += new EventHandler<EventArgs>(TheBasicPane_ImportMotorParametersFromFile);
        }

        //从文件导入 电机参数
        void TheBasicPane_ImportMotorParametersFromFile(object sender, EventArgs e)
        {
            ImportMotorParamtersFromFile();
        }

        //从驱动器 读取电机参数
        void TheBasicPane_ReadMotorParametersFromDrive(object sender, EventArgs e)
        {
            ReadFromDrive_Start();
        }

        private void LoadWizardPage_EncoderPane()
        {
            theEncoderPane.Tag = 1;
            theEncoderPane.ToggleSon += new EventHandler<EventArgs>(theEncoderPane_ToggleSon);
            theEncoderPane.MagneticPoleAlignStart += new EventHandler<EventArgs>(theEncoderPane_MagneticPoleAlignStart);
            theEncoderPane.MagneticPoleAlignStop += new EventHandler<EventArgs>(theEncoderPane_MagneticPoleAlignStop);
        }

        void theEncoderPane_ToggleSon(object sender, EventArgs e)
        {
            SonToggle_Start();
        }

        void theEncoderPane_MagneticPoleAlignStart(object sender, EventArgs e)
        {
            MagneticPoleAlign_Start();
        }

        void theEncoderPane_MagneticPoleAlignStop(object sender, EventArgs e)
        {
            MagneticPoleAlign_StopTest();
        }

        private void LoadWizardPage_DrivePane()
        {
            theDrivePane.Tag = 2;
        }

        private void LoadWizardPage_GainPane()
        {
            theGainPane.Tag = 3;
            theGainPane.ToggleSon += new EventHandler<EventArgs>(theGainPane_ToggleSon);
            theGainPane.OpenScope += new EventHandler<EventArgs>(theGainPane_OpenScope);
            theGainPane.RunTLoopGainTuneTest += new EventHandler<EventArgs>(theGainPane_RunTLoopGainTuneTest);
        }

        void theGainPane_ToggleSon(object sender, EventArgs e)
        {
            SonToggle_Start();
        }

        void theGainPane_OpenScope(object sender, EventArgs e)
        {
            // The request is forwarded only when the host has subscribed, and it carries the
            // attached axis.
            if (OpenScope != null)
            {
                ActivateFormEventArgs epa = new ActivateFormEventArgs();
                epa.AxisInfoObject = theAxisInfo;
                OpenScope(this, epa);
            }
        }

        void theGainPane_RunTLoopGainTuneTest(object sender, EventArgs e)
        {
            TLoopTune_Start();
        }

        private void LoadWizardPage_RunPane()
        {
            theRunPane.Tag = 4;
            theRunPane.ToggleSon += new EventHandler<EventArgs>(theRunPane_ToggleSon);
            theRunPane.RunTest += new EventHandler<EventArgs>(theRunPane_RunTest);
            theRunPane.StopTest += new EventHandler<EventArgs>(theRunPane_StopTest);
        }

        void theRunPane_ToggleSon(object sender, EventArgs e)
        {
            SonToggle_Start();
        }

        void theRunPane_RunTest(object sender, EventArgs e)
        {
            TestRun_Start();
        }

        void theRunPane_StopTest(object sender, EventArgs e)
        {
            TestRun_Stop();
        }

        private void LoadWizardPage_NoLoadTune()
        {
            theNoLoadPane.Tag = 5;
            theNoLoadPane.ToggleSon += new EventHandler<EventArgs>(theNoLoadPane_ToggleSon);
            theNoLoadPane.RunNoLoadTune += new EventHandler<EventArgs>(theNoLoadPane_RunNoLoadTune);
        }

        void theNoLoadPane_ToggleSon(object sender, EventArgs e)
        {
            SonToggle_Start();
        }

        void theNoLoadPane_RunNoLoadTune(object sender, EventArgs e)
        {
            NoLoad_TLoopTune_Start();
        }

        private void LoadWizardPage_FinishPane()
        {
            theFinishPane.Tag = 6;
            theFinishPane.SaveToDrive += new EventHandler<EventArgs>(theFinishPane_SaveToDrive);
            theFinishPane.Export += new EventHandler<EventArgs>(theFinishPane_Export);
            theFinishPane.SaveToMotorLib += new EventHandler<EventArgs>(theFinishPane_SaveToMotorLib);
        }

        void theFinishPane_SaveToDrive(object sender, EventArgs e)
        {
            SaveAllParameters_Start();
        }

        void theFinishPane_Export(object sender, EventArgs e)
        {
            ExportMotorConfigData();
        }

        void theFinishPane_SaveToMotorLib(object sender, EventArgs e)
        {
        }
        #endregion

        #region Wizard控件
        /// <summary>
        /// These values are used directly as SelectedPageIndex, so they must follow the page order
        /// in theWizard, from Basic at 0 to Finish at 6.
        /// </summary>
        private const int STEP_ID_BASIC = 0;
        private const int STEP_ID_ENCODER = 1;
        private const int STEP_ID_DRIVE = 2;
        private const int STEP_ID_GAIN = 3;
        private const int STEP_ID_RUN = 4;
        private const int STEP_ID_NOLOADTUNE = 5;
        private const int STEP_ID_FINISH = 6;

        /// <summary>
        /// Changes the page from code, which is the one source theWizard_WizardPageChanging lets
        /// through.
        /// </summary>
        private void ToggleWizardPage(int stepId)
        {
            theWizard.SelectedPageIndex = stepId;
        }

        private void LoadWizardEvent()
        {
            theWizard.WizardPageChanging += new WizardCancelPageChangeEventHandler(theWizard_WizardPageChanging);
            theWizard.WizardPageChanged += new WizardPageChangeEventHandler(theWizard_WizardPageChanged);

            theWizard.BackButtonClick += new CancelEventHandler(theWizard_BackButtonClick);
            theWizard.NextButtonClick += new CancelEventHandler(theWizard_NextButtonClick);
            theWizard.HelpButtonClick += new CancelEventHandler(theWizard_HelpButtonClick);
            theWizard.CancelButtonClick += new CancelEventHandler(theWizard_CancelButtonClick);
            theWizard.FinishButtonClick += new CancelEventHandler(theWizard_FinishButtonClick);
        }

        /// <summary>
        /// Because Back and Next are cancelled here, the only page moves are the ones the click
        /// handlers below make by setting SelectedPageIndex; with Next, the page stays put until
        /// code changes it.
        /// </summary>
        void theWizard_WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
        {
            // Page changes are driven by code from the back/next button handlers.

            if (e.PageChangeSource == eWizardPageChangeSource.BackButton)
            {
                // User selected back button.
                e.Cancel = true;
            }
            else if (e.PageChangeSource == eWizardPageChangeSource.NextButton)
            {
                // User selected next button.
                e.Cancel = true;
            }
            else if (e.PageChangeSource == eWizardPageChangeSource.Code)
            {
                // Page changed from code.
            }
        }

        void theWizard_WizardPageChanged(object sender, WizardPageChangeEventArgs e)
        {
            // Each time the finish page is entered, its grid is refilled, so it shows the current
            // state of the shared data.
            if (theWizard.SelectedPageIndex == STEP_ID_FINISH) //<-
            {
                theFinishPane.ShowMotorParametersInGrid();
            }
        }

        void theWizard_BackButtonClick(object sender, CancelEventArgs e)
        {
            // Back moves exactly one page, and only when the current page's workers are idle. For
            // example, on the gain page with tuning running, TLoopTune_IsRunning is true and the
            // click does nothing. On the first page Back does nothing.
            if (theWizard.SelectedPageIndex == STEP_ID_BASIC)//<-
            {
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_ENCODER) //<-
            {
                if (!WriteEncoderParameters_IsRunning() && !MagneticPoleAlign_IsRunning())
                {
                    theWizard.SelectedPageIndex = STEP_ID_BASIC;
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_DRIVE) //<-
            {
                if (!WriteDriveParameters_IsRunning())
                {
                    theWizard.SelectedPageIndex = STEP_ID_ENCODER;
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_GAIN) //<-
            {
                if (!WriteTLoopGainParameters_IsRunning() 
                    && !TLoopTune_IsRunning() && !SonToggle_IsRunning())
                {
                    theWizard.SelectedPageIndex = STEP_ID_DRIVE;
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_RUN) //<-
            {
                if (!TestRun_IsRunning())
                {
                    theWizard.SelectedPageIndex = STEP_ID_GAIN;
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_NOLOADTUNE) //<-
            {
                if (!WriteNoLoadParameters_IsRunning()
                    && !NoLoad_TLoopTune_IsRunning() && !SonToggle_IsRunning())
                {
                    theWizard.SelectedPageIndex = STEP_ID_RUN;
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_FINISH) //<-
            {
                if(!SaveAllParameters_IsRunning())
                {
                    theWizard.SelectedPageIndex = STEP_ID_NOLOADTUNE;
                }
            }
        }

        void theWizard_NextButtonClick(object sender, CancelEventArgs e)
        {
            // On the first four pages Next only starts that page's write worker; this handler does
            // not change the page itself.
            if (theWizard.SelectedPageIndex == STEP_ID_BASIC)//->
            {
                WriteBasicParameters_Start();
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_ENCODER) // ->
            {
                WriteEncoderParameters_Start();
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_DRIVE) // ->
            {
                WriteDriveParameters_Start();
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_GAIN) //->
            {
                WriteTLoopGainParameters_Start();
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_RUN) //-> 测试运行页
            {
                // The run page starts no write worker, so Next moves straight to no-load tuning
                // once the test run has stopped.
                if (!TestRun_IsRunning())
                {
                    ToggleWizardPage(STEP_ID_NOLOADTUNE);
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_NOLOADTUNE) //->
            {
                // The no-load write starts only when no write, tune or servo toggle is running;
                // otherwise the click is ignored.
                if (!WriteNoLoadParameters_IsRunning()
                    && !NoLoad_TLoopTune_IsRunning() && !SonToggle_IsRunning())
                {
                    WriteNoLoadParameters_Start();
                }
            }
            else if (theWizard.SelectedPageIndex == STEP_ID_FINISH) // ->
            {
            }
        }

        void theWizard_HelpButtonClick(object sender, CancelEventArgs e)
        {
        }

        void theWizard_CancelButtonClick(object sender, CancelEventArgs e)
        {
        }

        void theWizard_FinishButtonClick(object sender, CancelEventArgs e)
        {
            // Finish asks the host to close this form's tab; nothing happens if no one has
            // subscribed.
            if (RequestCloseTab != null)
            {
                RequestCloseTab(this, e);
            }
        }
        #endregion
    }
}
