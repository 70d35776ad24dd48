/*
 * Runs a four-step motor setup wizard for one drive axis, with one page control for each step:
 * motor parameters, encoder parameters, pole calibration and current-loop tuning. The pages are
 * stacked in panel_param. All pages and seven background workers share one MotorWizardDataX
 * object. Attach initializes it from the axis's motor definition, and each worker run receives it
 * together with the project's device serial, the active comm server and the drive info. Worker
 * events are posted with BeginInvoke to small _Update methods, which set the colour-coded status
 * label, lock or unlock buttons, move the step, or ask the user through message boxes whose answer
 * goes back to the worker. Import and export move the same parameter ids between the wizard
 * buffers and .mtr files, and import checks the drive series first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ServoLib.UI.Utility;

using ServoLib.UI.LanguageX;
using ServoLib.Data;
using ServoLib.Project;

using DeviceComm;
using DeviceComm.Drive;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

using IXRANEX.MotorLib;
using IXRANEX.MotorFile;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// 电机向导窗体
    /// </summary>
    public class MotorForm : Form
    {
        /// <summary>
        /// Raised when the current-loop page asks for the scope; the args carry this form's axis.
        /// </summary>
        public event EventHandler<ActivateFormEventArgs> OpenScope;

        /// <summary>
        /// Null until Attach; import and export return at once while it is null.
        /// </summary>
        private AxisInfo theAxisInfo = null;//窗体自身包含的轴信息，关联时更新
        /// <summary>
        /// Set only by Attach. Every worker start reads the device serial from it, and the
        /// recent-path helpers read the user preferences and work path from it, so these uses need
        /// Attach to have run first.
        /// </summary>
        private ServoLib.Project.DriveProject theDrvPrj;

        /// <summary>
        /// The project's drive info, taken in Attach. It supplies the drive feature for this axis,
        /// is passed to every worker run, and provides the series and the five identification
        /// values that import compares and export writes.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null; //具体/抽象电机信息
        private uint theDbusSn = 0;
        /// <summary>
        /// The pages are built by field initializers, which run before the constructor body, so
        /// they exist when Initialize adds them to panel_param.
        /// </summary>
        private MotorMotorControl theMotorControl = new MotorMotorControl();
        private MotorEncoderControl theEncoderControl= new MotorEncoderControl();
        private MotorCalibrationControl theCalibrationControl = new MotorCalibrationControl();
        /// <summary>
        /// Besides its parameters, the current-loop page raises OpenScope and RunLoopGainTune.
        /// LoadWizardPage_CurrentLoop wires both to this form.
        /// </summary>
        private MotorCurrentLoopControl theCurrentLoopControl = new MotorCurrentLoopControl();

        /// <summary>
        /// InitializeComponent must run first, because Initialize sets the button captions and
        /// subscribes to their events.
        /// </summary>
        public MotorForm()
        {
            InitializeComponent();
            // After this call the pages, the wizard data and all workers exist. None of them has
            // project or axis data until Attach runs.
            Initialize();
        }

        /// <summary>
        /// 关联项目和轴信息
        /// </summary>
        public void Attach(ServoLib.Project.DriveProject drvPrj, AxisInfo axisInfo)
        {
            // Call once after construction and before the form is shown, because the first show
            // starts a read that dereferences theDrvPrj. Message handlers are added on every call,
            // so a second Attach would show each page message twice.
            theAxisInfo = axisInfo;
            theDrvPrj = drvPrj;
            // The drive info and the serial are copied out of the project here. The worker Start
            // methods still read the serial from the project again on every run.
            theDrvInfo = drvPrj.DrvInfo;
            theDbusSn = drvPrj.DataMgr.CommSetInfo.DeviceSn;
            // The feature for this axis index carries MotorCfg.TheMotor. That motor definition
            // initializes the wizard data here, and import and export look up parameter
            // definitions in it again.
            DriveFeature feature = theDrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            // Without a drive feature for this axis, the method stops after storing the project,
            // and the wizard data and pages stay unattached.
            if (feature == null) { return; }

            theWizardData.AxisInfoObject = theAxisInfo;
            if (theWizardData != null)
            {
                // The pages receive theWizardData in their Attach calls below, so it is
                // initialized from the motor definition before any page sees it.
                theWizardData.Initialize(feature.MotorCfg.TheMotor);
            }
            if (theMotorControl != null)
            {
                // All four pages get the same drive info, wizard data and axis, so they edit one
                // shared set of parameter buffers rather than separate copies.
                theMotorControl.Attach(theDrvInfo, theWizardData, axisInfo);
                // The four page message events all feed the form's single status label, with the
                // same colours the form uses for its own messages.
                theMotorControl.ShowNormalMessage += new MotorMotorControl.ShowMessage(ShowNormalMessage);
                theMotorControl.ShowOkMessage += new MotorMotorControl.ShowMessage(ShowOKMessage);
                theMotorControl.ShowWarningMessage += new MotorMotorControl.ShowMessage(ShowWarningMessage);
                theMotorControl.ShowErrorMessage += new MotorMotorControl.ShowMessage(ShowErrorMessage);
            }
            if (theEncoderControl != null)
            {
                theEncoderControl.Attach(theDrvInfo, theWizardData, axisInfo);
                theEncoderControl.ShowNormalMessage += new MotorEncoderControl.ShowMessage(ShowNormalMessage);
                theEncoderControl.ShowOkMessage += new MotorEncoderControl.ShowMessage(ShowOKMessage);
                theEncoderControl.ShowWarningMessage += new MotorEncoderControl.ShowMessage(ShowWarningMessage);
                theEncoderControl.ShowErrorMessage += new MotorEncoderControl.ShowMessage(ShowErrorMessage);
            }
            if (theCalibrationControl != null)
            {
                theCalibrationControl.Attach(theDrvInfo, theWizardData, axisInfo);
                theCalibrationControl.ShowNormalMessage += new MotorCalibrationControl.ShowMessage(ShowNormalMessage);
                theCalibrationControl.ShowOkMessage += new MotorCalibrationControl.ShowMessage(ShowOKMessage);
                theCalibrationControl.ShowWarningMessage += new MotorCalibrationControl.ShowMessage(ShowWarningMessage);
                theCalibrationControl.ShowErrorMessage += new MotorCalibrationControl.ShowMessage(ShowErrorMessage);
            }
            if (theCurrentLoopControl != null)
            {
                // The current-loop page gets no message handlers here.
                theCurrentLoopControl.Attach(theDrvInfo, theWizardData, axisInfo);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // The order matters. Texts come first. The wizard data must exist before anything
            // reads it. The step list sets step 1 before ChangeControl brings page 1 forward. The
            // pages are in panel_param before BringToFront is called. Every worker exists before
            // LoadEventBinding, so no button event can reach a null worker.
            LoadUiText();
            // Double buffering lets the form paint off-screen first, which cuts flicker when
            // BringToFront swaps the stacked pages.
            this.DoubleBuffered = true;

            InitializeMotorWizardData();
            initStepViewData();
            LoadControls();
            ChangeControl();
            LoadWizardPage_MagneticPole();
            LoadWizardPage_CurrentLoop();

            InitializeMotorInfoReadWorker();

            InitializeWriteHiddenWorker();

            InitializeWriteParametersWorker();
            InitializePoleAlignWorker();
            InitializeMotorMonitorWorker();
            InitializeSaveToMotorLibWorker();

            InitializeCurretLoopWorker();
            LoadEventBinding();
        }


        /// <summary>
        /// 加载文字信息
        /// </summary>
        private void LoadUiText()
        {
            // Every caption comes from the language resources, so the Chinese default texts set in
            // InitializeComponent are replaced on every construction.
            this.Text = GetCommonString("MotorWizard");
            button_Import.Text = GetCommonString("Motor_ImportParam");
            button_Export.Text = GetCommonString("Motor_ExportParam");
            button_Next.Text = GetCommonString("Motor_NextStep");
            button_Previous.Text = GetCommonString("Motor_PrevStep");
            button_Read.Text = GetCommonString("Motor_ReadParam");
            button_Write.Text = GetCommonString("Motor_WriteParam");
            button_MonitorStart.Text = GetCommonString("Motor_MonitorStart");
            button_MonitorStop.Text = GetCommonString("Motor_MonitorStop");
            // Clears the designer's placeholder text, so the label starts empty until the first
            // operation reports something.
            label_Message.Text = "";
        }

        /// <summary>
        /// 加载事件绑定
        /// </summary>
        private void LoadEventBinding()
        {
            // FormClosing stops the workers and VisibleChanged triggers the first read. Both are
            // wired only after every worker has been created.
            this.FormClosing += MotorForm_FormClosing;
            this.VisibleChanged += MotorConfigForm_VisibleChanged;

            // The step bar handles mouse clicks itself, through JumpStep with the click location,
            // rather than through buttons.
            this.stepViewer.MouseClick += new MouseEventHandler(stepViewer_MouseClick);
            button_Next.Click += new EventHandler(button_Next_Click);
            button_Previous.Click += new EventHandler(button_Previous_Click);

            this.button_Import.Click += new EventHandler(button_Import_Click);
            this.button_Export.Click += new EventHandler(button_Export_Click);
            this.button_Read.Click += new EventHandler(button_Read_Click);
            this.button_Write.Click += new EventHandler(button_Write_Click);

            this.button_MonitorStart.Click += new EventHandler(Button_MonitorStart_Click);
            this.button_MonitorStop.Click += new EventHandler(Button_MonitorStop_Click);
        }

        //窗体关闭
        private void MotorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every worker is stopped so that none keeps talking to the drive after the form
            // closes. Pole alignment gets StopTest, which ends at once, and then Stop.
            MotorMonitor_Stop();
            ReadFromDrive_Stop();
            WriteHiddenParameters_Stop();
            WriteParameters_Stop();
            MagneticPoleAlign_StopTest();
            MagneticPoleAlign_Stop();
            CurrentLoopWorker_Stop();
            SaveToMotorLib_Stop();
        }

        //窗体显示改变
        private void MotorConfigForm_VisibleChanged(object sender, EventArgs e)
        {
            // The handle must exist because the read worker's callbacks are posted with
            // BeginInvoke. The flag makes this a one-time read on the first show, so hiding and
            // showing the form again does not re-read. Only a read starts here; the monitor starts
            // only from its button.
            if (this.Visible && !EnableAutoStartMonitor && this.IsHandleCreated)
            {
                ReadFromDrive_Start();
                EnableAutoStartMonitor = true;
            }
        }








        //向导数据包

        private bool EnableAutoStartMonitor = false;

        /// <summary>
        /// 初始化向导数据包
        /// </summary>
        private void InitializeMotorWizardData()
        {
            // The new object has no motor definition yet. Attach supplies one through Initialize,
            // and until then the pages have nothing to edit.
            theWizardData = new MotorWizardDataX();
        }

        //向导显示
        private MotorWizardDataX theWizardData = null;
        /// <summary>
        /// 初始化向导显示的步骤数据
        /// </summary>
        private void initStepViewData()
        {
            // Step numbers 1–4 must match the switches in ChangeControl, button_Next_Click and
            // UpdateView, and the CurrentStep checks in the write handlers.
            List<StepEntity> stepList = new List<StepEntity>();
            // The fourth constructor argument is the step number the rest of the form compares
            // against. All four steps start as Uncompleted.
            stepList.Add(new StepEntity("1", GetCommonString("Motor_StepOne"), GetCommonString("Motor_MotorParam"), 1, enumStepState.Uncompleted, null));
            stepList.Add(new StepEntity("2", GetCommonString("Motor_StepTwo"), GetCommonString("Motor_EncoderParam"), 2, enumStepState.Uncompleted, null));
            stepList.Add(new StepEntity("3", GetCommonString("Motor_StepThree"), GetCommonString("Motor_OneClickCalibration"), 3, enumStepState.Uncompleted, null));
            stepList.Add(new StepEntity("4", GetCommonString("Motor_StepFour"), GetCommonString("Motor_CurrentLoopTune"), 4, enumStepState.Uncompleted, null));
            // Replaces the designer's value of 0, so ChangeControl, called next in Initialize,
            // raises the motor page and UpdateView sees step 1.
            stepViewer.CurrentStep = 1;
            stepViewer.ListDataSource = stepList;
        }

        /// <summary>
        /// 加载每个步骤对应的控件
        /// </summary>
        private void LoadControls()
        {
            // All four pages stay loaded in panel_param, and ChangeControl only changes their
            // z-order, so values entered on one page survive moving to another.
            panel_param.Controls.Add(theMotorControl);
            panel_param.Controls.Add(theEncoderControl);
            panel_param.Controls.Add(theCalibrationControl);
            panel_param.Controls.Add(theCurrentLoopControl);
        }

        /// <summary>
        /// 从文件中读取参数
        /// </summary>
        private void button_Import_Click(object sender, EventArgs e)
        {
            // Import runs wholly on the UI thread, with a modal file dialog and a synchronous
            // load, and it uses no worker.
            ImportMotorParamtersFromFile();
        }
        /// <summary>
        /// 从文件中导出参数
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            // Export also runs synchronously. It first refreshes the page write buffers, and it
            // may jump to a failing page instead of saving.
            ExportMotorConfigData();
        }

        //读取
        /// <summary>
        /// 读取
        /// </summary>
        private void button_Read_Click(object sender, EventArgs e)
        {
            // Ignored while a read is already running. The controls are locked when the worker
            // reports WorkStart.
            ReadFromDrive_Start();
        }
        /// <summary>
        /// 写入
        /// </summary>
        private void button_Write_Click(object sender, EventArgs e)
        {
            // Write can start on any step. WriteParameters_TaskEnd_Update decides after the reset
            // whether the step changes.
            WriteParameters_Start();
        }

        //监视
        /// <summary>
        /// 停止监视
        /// </summary>
        private void Button_MonitorStop_Click(object sender, EventArgs e)
        {
            // Stop is sent only to a running monitor. The Start and Stop buttons flip back when
            // the worker's WorkEnd arrives.
            MotorMonitor_Stop();
        }

        /// <summary>
        /// 开启监视
        /// </summary>
        private void Button_MonitorStart_Click(object sender, EventArgs e)
        {
            // The buttons are not changed here; MonitorStart_Update runs when the worker reports
            // WorkStart.
            MotorMonitor_Start();
        }



        /// <summary>
        /// 点击步骤
        /// </summary>
        private void stepViewer_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the step bar jumps straight to any step, without the gain check or the
            // step-2 write that Next performs.
            stepViewer.JumpStep(e.Location);
            // ChangeControl raises the page for whatever step JumpStep chose and refreshes
            // captions and visibility through UpdateView.
            ChangeControl();
        }
        /// <summary>
        /// 上一步
        /// </summary>
        private void button_Previous_Click(object sender, EventArgs e)
        {
            // Step 1 is the lower bound; UpdateView also hides Previous there.
            if (stepViewer.CurrentStep > 1)
            {
                stepViewer.CurrentStep = stepViewer.CurrentStep - 1;
                // Refreshes the page and, through UpdateView, the Next caption, which differs on
                // steps 2 and 4.
                ChangeControl();
            }
        }
        /// <summary>
        /// 下一步
        /// </summary>
        private void button_Next_Click(object sender, EventArgs e)
        {
            // Step 2's Next does not advance the wizard by itself. It starts the full write, and
            // the step moves to 3 only when the reset task later reports success (see
            // WriteParameters_TaskEnd_Update). Step 4's Next saves to the motor library, and only
            // when the current-loop gains pass their check. Any other step value does nothing.
            if (stepViewer.CurrentStep == 1)
            {
                // Step 1 advances without checking or writing the motor page. Its values are
                // checked by the write that step 2's Next starts.
                stepViewer.CurrentStep = stepViewer.CurrentStep + 1;
                ChangeControl();
            }
            else if (stepViewer.CurrentStep == 2)
            {
                WriteParameters_Start();
            }
            else if (stepViewer.CurrentStep == 3)
            {
                // Step 3 advances even if no pole alignment has run or finished. Only the step
                // number changes.
                stepViewer.CurrentStep = stepViewer.CurrentStep + 1;
                ChangeControl();
            }
            else if (stepViewer.CurrentStep == 4)
            {
                // If the gain check fails, nothing is saved and the wizard stays on step 4.
                if (!theCurrentLoopControl.GainParameters_CheckAndUpdate()) 
                { return; }
                // The save runs on its own worker with the shared wizard data. The wizard stays on
                // step 4 after it.
                SaveToMotorLib_Start();
            }
        }

        /// <summary>
        /// 修正零点传感器电气角
        /// </summary>
        private void LoadWizardPage_MagneticPole()
        {
            // The form owns the pole-align worker, so the calibration page only raises requests
            // and this form starts or stops the worker.
            theCalibrationControl.MagneticPoleAlignStart += theEncoderPane_MagneticPoleAlignStart;
            theCalibrationControl.MagneticPoleAlignStop += theEncoderPane_MagneticPoleAlignStop;
        }
        //开始磁极对准
        private void theEncoderPane_MagneticPoleAlignStart(object sender, EventArgs e)
        {
            // A start request while an alignment runs is ignored by the worker guard in
            // MagneticPoleAlign_Start.
            MagneticPoleAlign_Start();
        }
        //停止
        private void theEncoderPane_MagneticPoleAlignStop(object sender, EventArgs e)
        {
            // The page's stop request uses only StopTest. The waiting Stop is called only while
            // the form closes.
            MagneticPoleAlign_StopTest();
        }

        /// <summary>
        /// 电流环增益调试
        /// </summary>
        private void LoadWizardPage_CurrentLoop()
        {
            // OpenScope is passed on as this form's own event, and RunLoopGainTune starts the
            // current-loop worker.
            theCurrentLoopControl.OpenScope += CurrentLoop_OpenScope; 
            theCurrentLoopControl.RunLoopGainTune += CurrentLoop_RunLoopGain; 
        }
        //开始优化电流环
        private void CurrentLoop_RunLoopGain(object sender, EventArgs e)
        {
            // Ignored while tuning is already running.
            CurrentLoopWorker_Start();
        }
        //保存文件
        private void CurrentLoop_SaveToMotorLib(object sender, EventArgs e)
        {
            SaveToMotorLib_Start();
        }
        
        //打开示波器
        private void CurrentLoop_OpenScope(object sender, EventArgs e)
        {
            // Raised only when there is a subscriber; the args carry this form's axis.
            if (OpenScope != null)
            {
                // A new args object for each request. It carries the axis set in Attach, which is
                // still null before Attach.
                ActivateFormEventArgs data = new ActivateFormEventArgs();
                data.AxisInfoObject = theAxisInfo;
                OpenScope(this, data);
            }
        }

        /// <summary>
        /// 改变步骤
        /// </summary>
        private void ChangeControl()
        {
            //窗体选择
            switch (stepViewer.CurrentStep)
            {
                case 1: 
                    theMotorControl.BringToFront(); 
                    break; 
                case 2: 
                    theEncoderControl.BringToFront(); 
                    break; 
                case 3: 
                    theCalibrationControl.BringToFront(); 
                    break; 
                case 4:
                    theCurrentLoopControl.BringToFront();
                    break;
                // Steps outside 1–4 leave the z-order unchanged, but UpdateView below still runs.
                default: 
                    break; 
            }
            //同时更新视图
            UpdateView();
        }


        //2 读取参数
        private MotorInfoReadWorkerX theMotorInfoReadWorker = null;

        /// <summary>
        /// 开始读取 按键响应
        /// </summary>
        private void ReadFromDrive_Start()
        {
            // A second start while the worker runs is ignored, not queued. The same guard opens
            // every Start method below.
            if (theMotorInfoReadWorker.IsRunning) { return; }

            // A fresh parameter object is built for every run, so nothing from an earlier run
            // carries over through it.
            MotorInfoReadWorkerParameter param = new MotorInfoReadWorkerParameter();
            // The device serial is read from the project's communication settings on each start,
            // so changes made there apply to the next run.
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.DrvInfo = theDrvInfo;
            // The active comm server is looked up at each start, so the run uses whatever
            // connection is active at that moment.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            // The axis must be set on both the wizard data and its read buffer before the worker
            // reads into them.
            theWizardData.AxisInfoObject = theAxisInfo;
            theWizardData.MotorInfoBuffer.AxisInfoObject = theAxisInfo; 
            // The worker fills MotorInfoBuffer. When task 1 succeeds, the task-end handler reads
            // MotorDataSource from this same buffer.
            param.MotorData = theWizardData.MotorInfoBuffer;
            theMotorInfoReadWorker.Run(param);
        }
        /// <summary>
        /// 停止
        /// </summary>
        private void ReadFromDrive_Stop()
        {
            // Stop goes only to a running worker, so calling this while idle does nothing.
            if (theMotorInfoReadWorker.IsRunning)
            {
                theMotorInfoReadWorker.Stop();
            }
        }
        /// <summary>
        /// 初始化 工作类
        /// </summary>
        private void InitializeMotorInfoReadWorker()
        {
            // The worker is created once, here, and reused for every read. Its handlers are
            // subscribed only here, so each event reaches its handler once.
            theMotorInfoReadWorker = new MotorInfoReadWorkerX();
            // WorkStart and WorkEnd bracket a whole run and drive the locking and unlocking of the
            // buttons.
            theMotorInfoReadWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_WorkStart);
            theMotorInfoReadWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_WorkEnd);
            // The match events show a start text, and at the end a status text when the code is
            // not 10000.
            theMotorInfoReadWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_MatchDriveInfoStart);
            theMotorInfoReadWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_MatchDriveInfoEnd);

            // Task events carry a task with an ID and a Result, which the _Update methods turn
            // into messages.
            theMotorInfoReadWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_TaskStart);
            theMotorInfoReadWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_TaskEnd);
            theMotorInfoReadWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_CommErrorRetry);
            theMotorInfoReadWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_HasException);
        }
        //开始
        private void theMotorInfoReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Worker events arrive on the worker's thread. BeginInvoke posts the update to the UI
            // thread and returns at once, so the worker never waits for the UI. Events raised
            // before the handle exists or after disposal are dropped. Every worker handler below
            // follows this pattern.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_WorkStart_Update), e);
            }
        }
        //开始
        private void ReadFromDrive_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Locks the buttons for the whole read, so no import, write or step change can run
            // against half-read buffers.
            ReadStart_Update();
        }
        //结束
        private void theMotorInfoReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_WorkEnd_Update), e);
            }
        }

        //结束
        private void ReadFromDrive_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Unlocks exactly the controls that ReadStart_Update disabled.
            ReadEnd_Update();
        }

        //核对
        private void theMotorInfoReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_MatchDriveInfoStart_Update), e);
            }
        }
        //核对
        private void ReadFromDrive_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // Progress text only. The outcome of the match is shown by the MatchDriveInfoEnd
            // update.
            string stepString = GetCommonString("Comm_MatchDriveInfoStart");
            ShowNormalMessage(stepString);
        }
        //核对
        private void theMotorInfoReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对
        private void ReadFromDrive_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 is turned into localized text. Read and monitor show it
            // as a warning; write and pole alignment show it as an error.
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);
                ShowWarningMessage(msg);
            }
        }

        //任务·开始
        private void theMotorInfoReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_TaskStart_Update), e);
            }
        }
        //任务·开始
        private void ReadFromDrive_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // Events without a task carry nothing to show and are ignored.
            if (e.Task == null) { return; }
            // Read task 1 reads the motor data source setting and task 2 reads the current values.
            // Other ids show nothing.
            if (e.Task.ID == 1)
            {
                string stepString = GetCommonString("Motor_Comm_ReadingMotorConfigDataSource");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 2)
            {
                string stepString = GetCommonString("Motor_Comm_ReadingMotorConfigDataNowValue");
                ShowNormalMessage(stepString);
            }
        }
        //任务·结束
        private void theMotorInfoReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_TaskEnd_Update), e);
            }
        }
        //任务·结束
        private void ReadFromDrive_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Task-less events are ignored, the same as at task start.
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                // Results other than 1 and 2 leave the label as it is.
                if (e.Task.Result == 1)
                {
                    // The value comes from the buffer the worker just filled. Only 0 and 1 have
                    // texts.
                    ReadMotorDataSource_OK_Update(theWizardData.MotorInfoBuffer.MotorDataSource);
                }
                else if (e.Task.Result == 2)
                {
                    ReadMotorDataSource_CommError_Update();
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)//都读取
                {
                    // Reloads the motor, encoder and current-loop pages from the wizard data.
                    // Their write buffers are refreshed only when a write or export runs.
                    LoadAllParameters();//更新到界面
                    // A good read clears the flag, so later writes stop adding the hidden ids. Ids
                    // already added stay in the tracked list.
                    needSetHiddenParam = false;

                    string msg = GetCommonString("Motor_Comm_ReadMotorConfigDataVerifySuccess");
                    // The green verification message replaces the task 1 data-source text.
                    ShowOKMessage(msg);
                }
                else if (e.Task.Result == 2) //都读取出错
                {
                    string msg = GetCommonString("Motor_Comm_ReadMotorConfigDataError");
                    ShowErrorMessage(msg);
                }
                else if (e.Task.Result == 4) //校验出错
                {
                    // After a failed verification, the three pages fall back to their defaults and
                    // the hidden parameters are prepared. The flag makes the next write or export
                    // include them.
                    theMotorControl.SetDefaultParamAfterCheckError();
                    theCalibrationControl.SetDefaultParamAfterCheckError();
                    theCurrentLoopControl.SetDefaultParamAfterCheckError();

                    needSetHiddenParam = true;
                    // The hidden buffers are filled at once here. needSetHiddenParam then keeps
                    // re-adding their ids on each write or export until a good read clears it.
                    SetHiddenParamAfterCheckError();

                    string msg = GetCommonString("Motor_Comm_VerifyMotorConfigDataError");
                    ShowWarningMessage(msg);
                }
            }
        }
        //错误 重试
        private void theMotorInfoReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void ReadFromDrive_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // TryIndex 2 and TryCount 3 give "…（2/3） ...".
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void theMotorInfoReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_HasException_Update), e);
            }
        }
        //错误 异常
        private void ReadFromDrive_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The buttons are re-enabled here as well, so the form is not left locked after an
            // exception.
            string msg = GetCommonString("Comm_HasException") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
            // ReadEnd_Update re-enables the six controls that ReadStart_Update locked.
            ReadEnd_Update();
        }


        /// <summary>
        /// 显示消息
        /// </summary>
        /// <param name="motorDataSource"></param>
        private void ReadMotorDataSource_OK_Update(ushort motorDataSource)
        {
            // Any other value leaves info empty, so the label turns green with no text.
            string info = "";
            //0为参数优先，1为文件优先 
            if (motorDataSource == 0)
            {
                info = GetCommonString("Motor_Pn029_0"); 
            }
            else if (motorDataSource == 1)
            {
                info = GetCommonString("Motor_Pn029_1");
            }
            // Both texts show as OK messages, because reading the setting succeeded whichever
            // value it holds.
            ShowOKMessage(info);
        }
        /// <summary>
        /// 错误提示
        /// </summary>
        private void ReadMotorDataSource_CommError_Update()
        {
            // Uses the same text as a failed read of the values in task 2.
            string readMotorConfigDataError = GetCommonString("Motor_Comm_ReadMotorConfigDataError");
            ShowErrorMessage(readMotorConfigDataError);
        }


        //读取开始/结束
        private void ReadStart_Update()
        {
            // Locks every control that could start another drive operation or change the step. The
            // monitor buttons stay usable.
            button_Import.Enabled = false;
            button_Export.Enabled = false;
            button_Read.Enabled = false;
            button_Write.Enabled = false;
            button_Next.Enabled = false;
            stepViewer.Enabled = false;
        }
        /// <summary>
        /// Unlike WriteEnd_Update, this does not call UpdateView, so step-specific captions set
        /// before the read stay as they were.
        /// </summary>
        private void ReadEnd_Update()
        {
            button_Import.Enabled = true;
            button_Export.Enabled = true;
            button_Read.Enabled = true;
            button_Write.Enabled = true;
            button_Next.Enabled = true;
            stepViewer.Enabled = true;
        }








        //发送隐藏参数
        private MotorWriteHiddenParamWorker theWriteHiddenWorker = null;
        /// <summary>
        /// 发送隐藏参数
        /// </summary>
        private void WriteHiddenParameters_Start()
        {
            // Same guard as the other Start methods: a run already in progress is not restarted.
            if (theWriteHiddenWorker.IsRunning) { return; }

            MotorWizardWorkerParameterX param = new MotorWizardWorkerParameterX();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;  
            // The whole wizard data goes to the worker, including the tracked id list that
            // AddHiddenParam and SetHiddenParamAfterCheckError extend.
            param.Data = theWizardData;
            theWriteHiddenWorker.Run(param);
        }
        /// <summary>
        /// 停止发送隐藏参数
        /// </summary>
        private void WriteHiddenParameters_Stop()
        {
            if (theWriteHiddenWorker.IsRunning)
            {
                // Called while the form closes, like every other worker's Stop.
                theWriteHiddenWorker.Stop();
            }
        }
        /// <summary>
        /// 初始化发送隐藏参数工作类
        /// </summary>
        private void InitializeWriteHiddenWorker()
        {
            // Like the others, this worker is created once and its handlers are wired only here.
            theWriteHiddenWorker = new MotorWriteHiddenParamWorker();
            theWriteHiddenWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_WorkStart);
            theWriteHiddenWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_WorkEnd);
            theWriteHiddenWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_MatchDriveInfoStart);
            theWriteHiddenWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_MatchDriveInfoEnd);
            theWriteHiddenWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_CheckErrorBeforeWrite);

            theWriteHiddenWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_TaskStart);
            theWriteHiddenWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_TaskEnd);
            theWriteHiddenWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_CommErrorRetry);
            theWriteHiddenWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theWriteHiddenWorker_HasException);
        }
        //开始
        private void theWriteHiddenWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // Posted to the UI thread like every other worker event, because it touches
                // button_Read.
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_WorkStart_Update), e);
            }
        }
        //开始
        private void WriteHiddenParameters_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // A hidden-parameter write locks only the Read button.
            button_Read.Enabled = false;
        }
        //结束
        private void theWriteHiddenWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_WorkEnd_Update), e);
            }
        }
        //结束
        private void WriteHiddenParameters_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Read is enabled again when the hidden write ends.
            button_Read.Enabled = true;
        }
        //核对开始
        private void theWriteHiddenWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_MatchDriveInfoStart_Update), e);
            }
        }
        //核对开始
        private void WriteHiddenParameters_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }
        //核对结束
        private void theWriteHiddenWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对结束
        private void WriteHiddenParameters_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
        }
        //写入之前检查错误
        private void theWriteHiddenWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_CheckErrorBeforeWrite_Update), e);
            }
        }
        //写入之前检查错误
        private void WriteHiddenParameters_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
        }


        //开始
        private void theWriteHiddenWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_TaskStart_Update), e);
            }
        }
        //开始
        private void WriteHiddenParameters_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                string stepString = GetCommonString("WritingHiddenParam");
                // Only task 1 has a start text for this worker.
                ShowNormalMessage(stepString);
            }
        }
        //结束
        private void theWriteHiddenWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_TaskEnd_Update), e);
            }
        }
        //结束
        private void WriteHiddenParameters_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                // Results other than 1 show nothing here. Failures reach the label only through
                // the retry and exception events.
                if (e.Task.Result == 1)
                {
                    string msg = GetCommonString("Motor_WriteHiddenParamSuccess");
                    ShowOKMessage(msg);
                }
            }
        }
        //错误 重试
        private void theWriteHiddenWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void WriteHiddenParameters_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void theWriteHiddenWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteHiddenParameters_HasException_Update), e);
            }
        }
        //错误 异常
        private void WriteHiddenParameters_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Read is unlocked here too, so an exception does not leave it disabled.
            button_Read.Enabled = true;
            string msg = GetCommonString("Comm_HasException") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// 增加写入隐藏参数
        /// </summary>
        private void AddHiddenParam()
        {
            // Needs theAxisInfo from Attach. The address base shifts every register number, so the
            // ids differ from axis to axis.
            uint pnAddrBase = theAxisInfo.PnAddrBase;
            uint paramId = 0;
            // Ids are (register + PnAddrBase) * 100 + sub-index. With PnAddrBase 0 the four ids
            // are 163200, 160101, 160102 and 164000. With PnAddrBase 10 the first becomes 164200.
            paramId = (1632u + pnAddrBase) * 100u;//Pn-016 机械型号，在线参数不存在隐藏参数
            // The Contains check keeps the list free of duplicates, so calling this on every write
            // adds each id only once.
            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }
            paramId = (1601u + pnAddrBase) * 100u + 1u; //Pn-100.01
            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }
            paramId = (1601u + pnAddrBase) * 100u + 2u; //Pn-100.02
            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }
            paramId = (1640u + pnAddrBase) * 100u; //pn148
            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }
        }

        /// <summary>
        /// 校验出错后设置隐藏参数
        /// </summary>
        private void SetHiddenParamAfterCheckError()
        {
            // Builds the same four ids as AddHiddenParam, but also writes fixed values into their
            // write buffers.
            uint pnAddrBase = theAxisInfo.PnAddrBase;
            uint paramId = 0;
            paramId = (1632u + pnAddrBase) * 100u;//Pn-016 机械型号，在线参数不存在隐藏参数
            // The wizard data must hold a buffer for this id, because pb is used with no null
            // check.
            MotorParamBuffer pb = theWizardData.GetMotorParamByID(paramId);
            string manu = " ";//manufactory
            byte[] manus = Encoding.ASCII.GetBytes(manu);
            // The ASCII text goes into a zeroed 16-byte array and is cut off after 16 bytes. " "
            // gives 0x20 followed by fifteen zero bytes.
            byte[] manusarray = new byte[16];//隐藏参数为16字节
            if (manus.Length > 16)
            {
                Array.Copy(manus, manusarray, 16);
            }
            else
            {
                Array.Copy(manus, manusarray, manus.Length);
            }
            // Copies pb.ByteSize bytes, so that size must not exceed 16, or Array.Copy throws
            // ArgumentException.
            Array.Copy(manusarray, pb.WriteBuffer, pb.ByteSize);

            // Tracked after the buffer is filled, so a later write sends the value just stored.
            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }

            paramId = (1601u + pnAddrBase) * 100u + 1u; //Pn-100.01
            // As before, this id must exist in the wizard data, because pb is dereferenced
            // directly.
            pb = theWizardData.GetMotorParamByID(paramId);
            // BitConverter gives the bytes in machine order, which is little-endian on x86 and x64
            // Windows, so 0x0002 becomes 02 00. The buffer's ByteSize must be at most 2 for the
            // copy below.
            UInt16 wValue = 0x0002;
            manus = BitConverter.GetBytes(wValue);
            Array.Copy(manus, pb.WriteBuffer,  pb.ByteSize);

            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }
                        
            paramId = (1601u + pnAddrBase) * 100u + 2u; //Pn-100.02
            pb = theWizardData.GetMotorParamByID(paramId);
            // The second sub-index gets 0, which BitConverter turns into two zero bytes.
            wValue = 0;
            manus = BitConverter.GetBytes(wValue);
            Array.Copy(manus, pb.WriteBuffer, pb.ByteSize);

            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }


            paramId = (1640u + pnAddrBase) * 100u; //pn148
            // The fourth hidden id gets the float 210.0.
            pb = theWizardData.GetMotorParamByID(paramId);
            // A float is 4 bytes in IEEE 754 single format, so this parameter's ByteSize must be
            // at most 4.
            float fValue = 210.0f;
            manus = BitConverter.GetBytes(fValue);
            Array.Copy(manus, pb.WriteBuffer, pb.ByteSize);

            // All four ids end up tracked even if AddHiddenParam never runs, so the hidden values
            // go with the next write.
            if (!theWizardData.theParameterTrackIDList.Contains(paramId))
            {
                theWizardData.theParameterTrackIDList.Add(paramId);
            }
        }
        










        /// <summary>
        /// 写入用的线程
        /// </summary>
        private MotorWizardWriteParametersWorker theMotorWizardWriteParametersWorker = null;
        /// <summary>
        /// Set true only when a read ends with verification result 4, and cleared by a read with
        /// result 1. While it is true, every write and export first adds the four hidden parameter
        /// ids to the tracked list.
        /// </summary>
        bool needSetHiddenParam = false;

        /// <summary>
        /// 写入数据
        /// </summary>
        private bool WriteParameters_IsRunning()
        {
            return theMotorWizardWriteParametersWorker.IsRunning;
        }

        /// <summary>
        /// 写入数据
        /// </summary>
        private void WriteParameters_Start()
        {
            // A write already in progress is not restarted, and none of the page updates below
            // run.
            if (theMotorWizardWriteParametersWorker.IsRunning) { return; }

            // All four pages refresh their write buffers before any result is checked, so every
            // page's buffer is current even when an earlier page fails.
            bool updateMotorOK = theMotorControl.WriteParameters_Update();
            bool updateEncoderOK = theEncoderControl.WriteParameters_Update();
            bool calibrationOk = theCalibrationControl.WriteParameters_Update();
            bool currentLoopOk = theCurrentLoopControl.GainParameters_CheckAndUpdate();

            // The hidden ids are added before the checks below, so they stay tracked even if the
            // write is abandoned.
            if (needSetHiddenParam)
            { AddHiddenParam(); }

            //单步写入
            if (!updateMotorOK)
            {
                // Only a motor or encoder page failure cancels the write, and the wizard jumps to
                // that page. The calibration and current-loop results do not stop it.
                stepViewer.CurrentStep = 1;
                // ChangeControl raises the motor page and refreshes the buttons for step 1.
                ChangeControl();
                return;
            }
            else if (!updateEncoderOK)
            {
                stepViewer.CurrentStep = 2;
                // The encoder page is raised. The motor page passed, so the motor buffers already
                // hold fresh values.
                ChangeControl();
                return;
            }

            //整体写入
            MotorWizardWorkerParameterX param = new MotorWizardWorkerParameterX();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn; //设置通讯
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;  
            param.Data = theWizardData;
            // The buttons lock only when the worker raises WorkStart, through WriteStart_Update.
            theMotorWizardWriteParametersWorker.Run(param);
        }
        /// <summary>
        /// 停止写入
        /// </summary>
        private void WriteParameters_Stop()
        {
            if (theMotorWizardWriteParametersWorker.IsRunning)
            {
                theMotorWizardWriteParametersWorker.Stop();
            }
        }
        /// <summary>
        /// 初始化写入工作类
        /// </summary>
        private void InitializeWriteParametersWorker()
        {
            // Created once. Besides the common events, this worker reports a failed check before
            // the reset, reboot progress and the end of the reboot.
            theMotorWizardWriteParametersWorker = new MotorWizardWriteParametersWorker();
            theMotorWizardWriteParametersWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_WorkStart);
            theMotorWizardWriteParametersWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_WorkEnd);
            theMotorWizardWriteParametersWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_MatchDriveInfoStart);
            theMotorWizardWriteParametersWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_MatchDriveInfoEnd);
            theMotorWizardWriteParametersWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_CheckErrorBeforeWrite);
            // A failed check before the reset arrives with worker-supplied text in e.Message.
            theMotorWizardWriteParametersWorker.CheckNotOkAtBeforeReset += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_CheckNotOkAtBeforeReset);
            theMotorWizardWriteParametersWorker.WaitRebootFinish += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_WaitRebootFinish);
            theMotorWizardWriteParametersWorker.RebootFinish += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_RebootFinish);

            theMotorWizardWriteParametersWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_TaskStart);
            theMotorWizardWriteParametersWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_TaskEnd);
            theMotorWizardWriteParametersWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_CommErrorRetry);
            theMotorWizardWriteParametersWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteParametersWorker_HasException);
        }
        //开始
        private void theMotorWizardWriteParametersWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_WorkStart_Update), e);
            }
        }
        //开始
        private void WriteParameters_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Locks the same controls that a read locks.
            WriteStart_Update();
        }
        //结束
        private void theMotorWizardWriteParametersWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_WorkEnd_Update), e);
            }
        }
        //结束
        private void WriteParameters_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Ends with UpdateView, which brings back the step's Next caption and width.
            WriteEnd_Update();
        }
        //核对开始
        private void theMotorWizardWriteParametersWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_MatchDriveInfoStart_Update), e);
            }
        }
        //核对开始
        private void WriteParameters_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // The match start text is shared with the read and pole-alignment workers.
            string stepString = GetCommonString("Comm_MatchDriveInfoStart");
            ShowNormalMessage(stepString);
        }
        //核对结束
        private void theMotorWizardWriteParametersWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对结束
        private void WriteParameters_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);
                ShowErrorMessage(msg);
            }
        }
        //写入之前检查错误
        private void theMotorWizardWriteParametersWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_CheckErrorBeforeWrite_Update), e);
            }
        }
        //写入之前检查错误
        private void WriteParameters_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
            // This text comes from the worker, not from the resource file.
            ShowErrorMessage(e.Message);
        }
        //重启之前检查失败
        private void theMotorWizardWriteParametersWorker_CheckNotOkAtBeforeReset(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // Posted to the UI thread, like every other event.
                this.BeginInvoke(new AsyncMethod(WriteParametersWorker_CheckNotOkAtBeforeReset_Update), e);
            }
        }
        //重启之前检查失败
        private void WriteParametersWorker_CheckNotOkAtBeforeReset_Update(DrvCommWorkerEventArgs e)
        {
            // A failed check before the reset is shown as a warning, not an error.
            ShowWarningMessage(e.Message);
        }
        //等待重启
        private void theMotorWizardWriteParametersWorker_WaitRebootFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // Raised repeatedly while the reboot is waited for, each time with a new progress
                // value.
                this.BeginInvoke(new AsyncMethod(WriteParametersWorker_WaitRebootFinish_Update), e);
            }
        }
        //等待重启
        private void WriteParametersWorker_WaitRebootFinish_Update(DrvCommWorkerEventArgs e)
        {
            // e.Progress appears in brackets, for example "…【3】...".
            string msg = GetCommonString("Comm_DrvRebooting") + "【" + e.Progress + "】...";
            ShowWarningMessage(msg);
        }
        //重启完成
        private void theMotorWizardWriteParametersWorker_RebootFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParametersWorker_RebootFinish_Update), e);
            }
        }
        //重启完成
        private void WriteParametersWorker_RebootFinish_Update(DrvCommWorkerEventArgs e)
        {
            // After the reboot, the calibration page shows VectorIntensity from the wizard data.
            theCalibrationControl.Update_VectorIntensity(theWizardData.VectorIntensity.ToString());
            string msg = GetCommonString("Comm_DrvRebootSuccess");
            // The reboot success message overwrites the warning-coloured reboot progress text.
            ShowOKMessage(msg);
        }


        //开始
        private void theMotorWizardWriteParametersWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_TaskStart_Update), e);
            }
        }
        //开始
        private void WriteParameters_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            // The write tasks are: 1 reads the drive status, 2 reads the current values, 3 writes
            // the motor parameters, 4 confirms the specification parameters, and 5 resets the
            // drive.
            if (e.Task.ID == 1)
            {
                // Task 1 of the write shares its text with task 1 of the current-loop worker.
                string stepString = GetCommonString("Reading_DrvStatus");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 2)
            {
                string stepString = GetCommonString("Motor_Comm_ReadingMotorConfigDataNowValue");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 3)
            {
                string stepString = GetCommonString("Comm_WritingMotorParam");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 4)
            {
                string stepString = GetCommonString("Motor_Comm_ConfirmingMotorSpecificationParam");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 5)
            {
                string stepString = GetCommonString("Motor_Comm_SentReset");
                ShowNormalMessage(stepString);
            }
        }
        //结束
        private void theMotorWizardWriteParametersWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_TaskEnd_Update), e);
            }
        }
        //结束
        private void WriteParameters_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                // Successful tasks 1 to 3 show nothing. The next task's start text replaces the
                // label instead.
                if (e.Task.Result == 1)
                {
                }
                else if (e.Task.Result == 2)
                {
                    // A failed status read is shown in red; whether the worker continues is
                    // decided by the worker.
                    string msg = GetCommonString("Comm_ReadDrvStatusFailed");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("Motor_Comm_ConfirmWriteMotorSpecificationsFail");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 3)
            {
                if (e.Task.Result == 1)
                {
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("Motor_Comm_ConfirmWriteMotorSpecificationsFail");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 4)
            {
                if (e.Task.Result == 1)
                {
                    // On task 4 success, the user confirms the reset with OK/Cancel, and the
                    // answer goes to the worker through dialogResult. Updates posted while the box
                    // is open still run through its message loop.
                    DialogResult msgdatares;
                    string s1 = GetCommonString("Motor_WillReset");
                    string s2 = GetCommonString("Motor_OperationTip");
                    msgdatares = System.Windows.Forms.MessageBox.Show(s1, s2, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    theMotorWizardWriteParametersWorker.dialogResult = msgdatares;
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("Motor_Comm_ConfirmWriteMotorSpecificationsFail");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 5)
            {
                if (e.Task.Result == 1)
                {
                    // The wizard advances only if it is still on step 2. A write started from the
                    // Write button on step 1, 3 or 4, or after the user has moved away, leaves the
                    // current step as it is.
                    if (stepViewer.CurrentStep == 2) { stepViewer.CurrentStep = 3; ChangeControl(); }

                    // Shown whichever step the wizard is on, after the step check above.
                    string msg = GetCommonString("Motor_ResetSuccess");
                    ShowOKMessage(msg);
                }
                else
                {
                    // Any result other than 1 for the reset task is reported as an error.
                    string msg = GetCommonString("Motor_Comm_ResetException");
                    // This else also catches results such as 0 or 3, not only 2.
                    ShowErrorMessage(msg);
                }
            }
        }
        //错误 重试
        private void theMotorWizardWriteParametersWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void WriteParameters_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void theMotorWizardWriteParametersWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_HasException_Update), e);
            }
        }
        //错误 异常
        private void WriteParameters_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Restores the buttons, so the form is not left locked after an exception.
            WriteEnd_Update();
            string msg = GetCommonString("Comm_HasException") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// 写入开始更新界面
        /// </summary>
        private void WriteStart_Update()
        {
            // Same controls as ReadStart_Update. Previous and the monitor buttons stay usable
            // during a write.
            button_Import.Enabled = false;
            button_Export.Enabled = false;
            button_Read.Enabled = false;
            button_Write.Enabled = false;
            button_Next.Enabled = false;
            stepViewer.Enabled = false;
        }
        private void WriteEnd_Update()
        {
            button_Import.Enabled = true;
            button_Export.Enabled = true;
            button_Read.Enabled = true;
            button_Write.Enabled = true;
            button_Next.Enabled = true;
            stepViewer.Enabled = true;
            // UpdateView restores the per-step captions and visibility and re-enables Read and
            // Write.
            UpdateView();
        }




        #region 参数监视方式工作线程





        /// <summary>
        /// 参数监视方式工作类
        /// </summary>
        private MotorMonitorWorker theMotorMonitorWorker = null;
        /// <summary>
        /// 开启参数监视
        /// </summary>
        private void MotorMonitor_Start()
        {
            // Only the monitor's own IsRunning is checked. A monitor can start while a read, write
            // or alignment runs.
            if (theMotorMonitorWorker.IsRunning) { return; }

            MotorWizardWorkerParameterX param = new MotorWizardWorkerParameterX();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;  
            param.Data = theWizardData;
            // The monitor receives the same shared wizard data. Its samples refresh the
            // calibration page through the task-end handler.
            theMotorMonitorWorker.Run(param);
        }
        /// <summary>
        /// 停止参数监视
        /// </summary>
        private void MotorMonitor_Stop()
        {
            if (theMotorMonitorWorker.IsRunning)
            {
                theMotorMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// 初始化工作类
        /// </summary>
        private void InitializeMotorMonitorWorker()
        {
            // Created once. Its handlers drive the Start and Stop buttons and the calibration page
            // refresh.
            theMotorMonitorWorker = new MotorMonitorWorker();
            theMotorMonitorWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_WorkStart);
            theMotorMonitorWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_WorkEnd);
            theMotorMonitorWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_MatchDriveInfoStart);
            theMotorMonitorWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_MatchDriveInfoEnd);

            theMotorMonitorWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_TaskStart);
            theMotorMonitorWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_TaskEnd);
            theMotorMonitorWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_CommErrorRetry);
            theMotorMonitorWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorMonitorWorker_HasException);
        }
        //开始
        private void theMotorMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_WorkStart_Update), e);
            }
        }
        private void MotorMonitorWorker_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            MonitorStart_Update();
            // Cleared so that the first successful sample after a start shows the OK message once.
            monitorFlagTips = false;
        }
        //结束
        private void theMotorMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_WorkEnd_Update), e);
            }
        }
        private void MotorMonitorWorker_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Each WorkEnd from the monitor shows the stop text as a warning and enables Start
            // again.
            string msg = GetCommonString("Motor_MonitorParamStop");
            ShowWarningMessage(msg);
            MonitorStop_Update();
        }

        //核对开始
        private void theMotorMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_MatchDriveInfoStart_Update), e);
            }
        }
        //核对开始
        private void MotorMonitorWorker_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }
        //核对结束
        private void theMotorMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对结束
        private void MotorMonitorWorker_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);
                ShowWarningMessage(msg);  
            }
        }

        //开始
        private void theMotorMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_TaskStart_Update), e);
            }
        }
        //开始
        private void MotorMonitorWorker_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // A task start shows nothing, so the label changes only when a sample ends.
            if (e.Task == null)
            {
                return;
            }
            else if (e.Task.ID == 1)
            {
            }
        }
        //结束
        private void theMotorMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_TaskEnd_Update), e);
            }
        }
        //结束
        private void MotorMonitorWorker_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    // Every successful sample refreshes the calibration page. Only the first after
                    // a start or retry writes the label, so later samples do not overwrite
                    // messages from other operations.
                    theCalibrationControl.Update_MotorMonitorParam();
                    if (!monitorFlagTips)
                    {
                        string msg = GetCommonString("Motor_MonitorParam");
                        ShowOKMessage(msg);
                        monitorFlagTips = true;
                    }
                }
                else if (e.Task.Result == 2)
                {
                    // A failed sample shows an error each time but leaves monitorFlagTips as it
                    // is, so a later success does not repeat the OK text.
                    string msg = GetCommonString("Motor_MonitorParamFailed");
                    ShowErrorMessage(msg);
                }
            }
        }
        //错误 重试
        private void theMotorMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void MotorMonitorWorker_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // A retry clears the flag, so the OK message appears once more when sampling recovers.
            monitorFlagTips = false;
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void theMotorMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(MotorMonitorWorker_HasException_Update), e);
            }
        }
        //错误 异常
        private void MotorMonitorWorker_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Restores Start and Stop as if the monitor had ended normally.
            MonitorStop_Update();
            // This text puts a full-width colon between the prefix and the exception message.
            string msg = GetCommonString("Comm_HasException") + "：" + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// Shared by the WorkStart, TaskEnd and retry updates. All of them run on the UI thread
        /// through BeginInvoke, so no locking is needed.
        /// </summary>
        private bool monitorFlagTips = false;
        /// <summary>
        /// 监视停止更新
        /// </summary>
        private void MonitorStop_Update()
        {
            // Start is enabled and Stop disabled. MonitorStart_Update sets the reverse.
            button_MonitorStart.Enabled = true;
            button_MonitorStop.Enabled = false;
        }
        /// <summary>
        /// 监视启动更新
        /// </summary>
        private void MonitorStart_Update()
        {
            button_MonitorStart.Enabled = false;
            button_MonitorStop.Enabled = true;
        }

        #endregion




        #region 磁极对准工作线程


        //在第三步骤

        /// <summary>
        /// 磁极对准方式工作线程
        /// </summary>
        private MotorPoleAlignWorker thePoleAlignWorker = null;
        /// <summary>
        /// 开始磁极对准测试
        /// </summary>
        private void MagneticPoleAlign_Start()
        {
            // Only this worker's IsRunning is checked; the other workers are not.
            if (thePoleAlignWorker.IsRunning) { return; }

            MotorWizardWorkerParameterX param = new MotorWizardWorkerParameterX();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;  
            param.Data = theWizardData;
            // The worker gets the shared wizard data. EnableDirectionIdentification on it also
            // decides the graph offsets used below.
            thePoleAlignWorker.Run(param);
        }
        /// <summary>
        /// 停止磁极对准，等待线程完成操作后停止磁极对准
        /// </summary>
        private void MagneticPoleAlign_Stop()
        {
            if (thePoleAlignWorker.IsRunning)
            {
                thePoleAlignWorker.Stop();
            }
        }
        /// <summary>
        /// 停止磁极对准测试，不等线程完成读写操作，直接结束
        /// </summary>
        private void MagneticPoleAlign_StopTest()
        {
            if (thePoleAlignWorker.IsRunning)
            {
                thePoleAlignWorker.StopTest();
            }
        }

        /// <summary>
        /// 初始化磁极对准工作类
        /// </summary>
        private void InitializePoleAlignWorker()
        {
            // Created once. Besides the common events, this worker reports drive conditions, each
            // alignment phase, cancellation and communication errors.
            thePoleAlignWorker = new MotorPoleAlignWorker();
            thePoleAlignWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_WorkStart);
            thePoleAlignWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_WorkEnd);
            thePoleAlignWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_CheckErrorBeforeWrite);
            // Both events report a drive state in which the function cannot run, and both are
            // shown as errors.
            thePoleAlignWorker.DriveHasAlarm += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_DriveHasAlarm);
            thePoleAlignWorker.DriveRunDebugMode += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_DriveRunDebugMode);
            //驱动器在调试模式中不允许执行功能

            thePoleAlignWorker.MagneticPoleAlignForwardRun += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignForwardRun);
            thePoleAlignWorker.MagneticPoleAlignReverseRun += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignReverseRun);
            // Each phase event is posted to an update that moves the calibration graph and shows
            // the phase text.
            thePoleAlignWorker.MagneticPoleAlignForwardZp += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignForwardZp);
            thePoleAlignWorker.MagneticPoleAlignReverseZp += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignReverseZp);
            thePoleAlignWorker.MagneticPoleAlignInitialize += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignInitialize);

            thePoleAlignWorker.MagneticPoleAlignFinish += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignFinish);

            // The error and cancel events set negative graph states, -3 and -2.
            thePoleAlignWorker.MagneticPoleAlignError += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignError);
            thePoleAlignWorker.MagneticPoleAlignCancelled += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignCancelled);

            thePoleAlignWorker.IdentificationStateHasException += new EventHandler<DrvCommWorkerEventArgs>(ThePoleAlignWorker_IdentificationStateHasException);
            // The identification cancel sets graph state -5. Its exception event shows only a
            // message.
            thePoleAlignWorker.IdentificationStateCanceled += new EventHandler<DrvCommWorkerEventArgs>(ThePoleAlignWorker_IdentificationStateCanceled);

            // A lasting communication error is reported as an error text, with no graph change.
            thePoleAlignWorker.CommunicationError += new EventHandler<DrvCommWorkerEventArgs>(ThePoleAlignWorker_CommunicationError);

            thePoleAlignWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MatchDriveInfoStart);
            thePoleAlignWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MatchDriveInfoEnd);
            
            thePoleAlignWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_TaskStart);
            thePoleAlignWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_TaskEnd);
            thePoleAlignWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_CommErrorRetry);
            thePoleAlignWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_HasException);
        }
        //开始
        private void thePoleAlignWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_WorkStart_Update), e);
            }
        }
        private void PoleAlign_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // PoleStart_Update locks Write and Read and informs the calibration page.
            PoleStart_Update();
        }
        //结束
        private void thePoleAlignWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_WorkEnd_Update), e);
            }
        }
        private void PoleAlign_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // PoleEnd_Update unlocks Write and Read, informs the page and runs UpdateView.
            PoleEnd_Update();
        }

        //初始化
        private void thePoleAlignWorker_MagneticPoleAlignInitialize(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_MagneticPoleAlignInitialize_Update), e);
            }
        }
        /// <summary>
        /// Graph states 0–5 are initialise, forward run, forward zero point, reverse run, reverse
        /// zero point and finish. With direction identification enabled, state 0 belongs to the
        /// identification run, so each later state moves up by one; for example, the forward zero
        /// point becomes 3 instead of 2. Negative states mark the ends: -2 alignment cancelled, -3
        /// alignment error, -4 start failure, -5 identification cancelled.
        /// </summary>
        private void PoleAlign_MagneticPoleAlignInitialize_Update(DrvCommWorkerEventArgs e)
        {
            int step = 0;
            if (theWizardData.EnableDirectionIdentification) { step = step + 1; }
            theCalibrationControl.graph_Calibration1.ChangeState(step);

            string commString = GetCommonString("Motor_PoleCalibration_Initial");
            ShowNormalMessage(commString);
        }
        //正转
        private void thePoleAlignWorker_MagneticPoleAlignForwardRun(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignRunForward_Update), e);
            }
        }
        private void PoleAlign_PoleAlignRunForward_Update(DrvCommWorkerEventArgs e)
        {
            // Forward run is state 1, or 2 with direction identification.
            int step = 1;
            if (theWizardData.EnableDirectionIdentification) { step = step + 1; }
            theCalibrationControl.graph_Calibration1.ChangeState(step);

            string commString = GetCommonString("Motor_PoleCalibration_Positive");
            ShowNormalMessage(commString);
        }
        //正转零点
        private void thePoleAlignWorker_MagneticPoleAlignForwardZp(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignForwardZp_Update), e);
            }
        }
        private void PoleAlign_PoleAlignForwardZp_Update(DrvCommWorkerEventArgs e)
        { 
            // Forward zero point is state 2, or 3 with direction identification.
            int step = 2;
            if (theWizardData.EnableDirectionIdentification) { step = step  + 1; }
            theCalibrationControl.graph_Calibration1.ChangeState(step);

            string commString = GetCommonString("Motor_PoleCalibration_PositiveZp");
            ShowNormalMessage(commString);
        }
        //反转
        private void thePoleAlignWorker_MagneticPoleAlignReverseRun(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignRunReverse_Update), e);
            }
        }
        private void PoleAlign_PoleAlignRunReverse_Update(DrvCommWorkerEventArgs e)
        {
            // Reverse run is state 3, or 4 with direction identification.
            int step = 3;
            if (theWizardData.EnableDirectionIdentification) { step = step + 1; }
            theCalibrationControl.graph_Calibration1.ChangeState(step);

            string commString = GetCommonString("Motor_PoleCalibration_Negative");
            ShowNormalMessage(commString);
        }
        //反转零点
        private void thePoleAlignWorker_MagneticPoleAlignReverseZp(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignReverseZp_Update), e);
            }
        }
        private void PoleAlign_PoleAlignReverseZp_Update(DrvCommWorkerEventArgs e)
        {
            // Reverse zero point is state 4, or 5 with direction identification.
            int step = 4;
            if (theWizardData.EnableDirectionIdentification) { step = step + 1; }
            theCalibrationControl.graph_Calibration1.ChangeState(step);

            string commString = GetCommonString("Motor_PoleCalibration_NegativeZp");
            ShowNormalMessage(commString);
        }
        //完成
        private void thePoleAlignWorker_MagneticPoleAlignFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignFinish_Update), e);
            }
        }
        private void PoleAlign_PoleAlignFinish_Update(DrvCommWorkerEventArgs e)
        {
            // Finish is state 5, or 6 with identification. It is the only alignment phase shown as
            // an OK message.
            int step = 5;
            if (theWizardData.EnableDirectionIdentification) { step = step + 1; }
            theCalibrationControl.graph_Calibration1.ChangeState(step);

            string commString = GetCommonString("Motor_PoleCalibration_Finish");
            ShowOKMessage(commString);
        }
        //错误
        private void thePoleAlignWorker_MagneticPoleAlignError(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignError_Update), e);
            }
        }
        private void PoleAlign_PoleAlignError_Update(DrvCommWorkerEventArgs e)
        {
            theCalibrationControl.graph_Calibration1.ChangeState(-3);

            // The failure text is joined with the Motor_MakeSureMotorTurningForward text into one
            // message.
            string msg = GetCommonString("Motor_PoleCalibrationFailed") + GetCommonString("Motor_MakeSureMotorTurningForward");
            ShowErrorMessage(msg);
        }
        //取消
        private void thePoleAlignWorker_MagneticPoleAlignCancelled(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignCancelled_Update), e);
            }
        }
        private void PoleAlign_PoleAlignCancelled_Update(DrvCommWorkerEventArgs e)
        {
            string commString = GetCommonString("Motor_PoleCalibrationCancel");
            // -2 marks a cancelled alignment, and it is shown as a warning.
            theCalibrationControl.graph_Calibration1.ChangeState(-2);
            ShowWarningMessage(commString);
        }
        //写入之前检查错误
        private void thePoleAlignWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_CheckErrorBeforeWrite_Update), e);
            }
        }
        private void PoleAlign_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
            ShowErrorMessage(e.Message);
        }
        /// <summary>
        /// 驱动器有报警
        /// </summary>
        private void thePoleAlignWorker_DriveHasAlarm(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_DriveHasAlarm_Update), e);
            }
        }
        private void PoleAlign_DriveHasAlarm_Update(DrvCommWorkerEventArgs e)
        {
            // Shown in red; this handler does not unlock any button.
            string msg = GetCommonString("Motor_DrvAlarmUnableRun");
            ShowErrorMessage(msg);
        }
        /// <summary>
        /// 驱动器在调试模式运行
        /// </summary>
        private void thePoleAlignWorker_DriveRunDebugMode(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_DriveRunDebugMode_Update), e);
            }
        }
        private void PoleAlign_DriveRunDebugMode_Update(DrvCommWorkerEventArgs e)
        {
            // As with the alarm, only a message is shown.
            string msg = GetCommonString("Motor_DrvDebugUnableRun");
            ShowErrorMessage(msg);
        }

        //出现长时间的通讯错误
        private void ThePoleAlignWorker_CommunicationError(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ThePoleAlignWorker_CommunicationError_Update), e);
            }
        }

        //出现长时间的通讯错误
        private void ThePoleAlignWorker_CommunicationError_Update(DrvCommWorkerEventArgs e)
        {
            // Only a message is shown; the buttons and graph are left as they are.
            string msg = GetCommonString("Comm_DirectionCommunicationError");
            ShowErrorMessage(msg);
        }

        //监视功能报错
        private void ThePoleAlignWorker_IdentificationStateHasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ThePoleAlignWorker_IdentificationStateHasException_Update), e);
            }
        }

        //监视功能报错
        private void ThePoleAlignWorker_IdentificationStateHasException_Update(DrvCommWorkerEventArgs e)
        {
            // Only a message is shown; the graph state is not changed.
            string msg = GetCommonString("Comm_IdentificationStateHasException");
            ShowErrorMessage(msg);
        }

        //取消
        private void ThePoleAlignWorker_IdentificationStateCanceled(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ThePoleAlignWorker_IdentificationStateCanceled_Update), e);
            }
        }

        //取消
        private void ThePoleAlignWorker_IdentificationStateCanceled_Update(DrvCommWorkerEventArgs e)
        {
            theCalibrationControl.graph_Calibration1.ChangeState(-5);

            // Shown in the normal colour rather than as a warning.
            string msg = GetCommonString("Motor_CancelledIdentification");
            ShowNormalMessage(msg);
        }

        //核对开始
        private void thePoleAlignWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_MatchDriveInfoStart_Update), e);
            }
        }
        private void PoleAlign_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            // The same start text as the read and write workers.
            string stepString = GetCommonString("Comm_MatchDriveInfoStart");
            ShowNormalMessage(stepString);
        }
        //核对结束
        private void thePoleAlignWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对结束
        private void PoleAlign_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);
                ShowErrorMessage(msg);
            }
        }
        //任务开始
        private void thePoleAlignWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_TaskStart_Update), e);
            }
        }
        //任务开始
        private void PoleAlign_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            // The alignment tasks are: 1 checks the drive status, 2 runs forward to identify the
            // direction, 4 reads the status, 5 starts the alignment, 6 reads the encoder offset,
            // and 7 and 8 write and read back the parameters. Task 3 shows nothing.
            if (e.Task.ID == 1)//检测驱动器状态
            {
            }
            // These are separate if statements, so IDs 1 and 2 are checked on their own, apart
            // from the else-if chain that begins at ID 4.
            if (e.Task.ID == 2) //点动正转识别方向
            {
                // Direction identification takes graph state 0, which is why the alignment states
                // shift by one when it is enabled.
                theCalibrationControl.graph_Calibration1.ChangeState(0);
                string stepString = GetCommonString("Motor_RunningDirectionIdentification");
                ShowNormalMessage(stepString);
            }
            if (e.Task.ID == 4)//读取驱动器状态
            {
                // Task 4 start shows the status-reading text.
                string stepString = GetCommonString("Comm_ReadingDrvStatus");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 5)//开始磁极对准
            {
                string stepString = GetCommonString("Motor_StartingPole");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 6)//读取编码器偏移
            {
                string stepString = GetCommonString("Motor_ReadingEncoderOffset");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 7)//写入Pn077和Pn085
            {
                string stepString = GetCommonString("Motor_WritingRefreshParam");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 8)//读取Pn077和Pn085
            {
                string stepString = GetCommonString("Motor_ReadingConfirmParam");
                ShowNormalMessage(stepString);
            }
        }
        //任务结束
        private void thePoleAlignWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_TaskEnd_Update), e);
            }
        }
        //任务结束
        private void PoleAlign_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                // On task 1 success, the user is asked with OK/Cancel to watch the motor's
                // direction, and the answer goes to the worker through dialogResult. While the box
                // is open, other updates posted with BeginInvoke still run through its message
                // loop.
                if (e.Task.Result == 1)
                {
                    DialogResult msgDataRes;
                    string s1 = GetCommonString("Motor_MessageContentObserveDirection");
                    string s2 = GetCommonString("Motor_MessageTitleDirection");
                    msgDataRes = System.Windows.Forms.MessageBox.Show(s1, s2, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    thePoleAlignWorker.dialogResult = msgDataRes;
                }
                else
                {
                    // A failed status read at task 1 is shown only in the normal colour, not as an
                    // error.
                    string msg = GetCommonString("Comm_ReadDrvStatusFailed");
                    ShowNormalMessage(msg);
                }
            }

            if (e.Task.ID == 2) //点动正转识别方向
            {
                // On task 2 success, a Yes/No box asks whether the motor turned forward, and the
                // answer goes to the worker through dialogResult.
                if (e.Task.Result == 1)
                {
                    DialogResult msgDataRes;
                    string s1 = GetCommonString("Motor_MessageContentIfForward");
                    string s2 = GetCommonString("Motor_MessageTitleDirection");
                    msgDataRes = System.Windows.Forms.MessageBox.Show(s1, s2, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    // The Yes/No answer replaces any value left in dialogResult by the task 1 box.
                    thePoleAlignWorker.dialogResult = msgDataRes;
                }
                else
                {
                }
            }

            if (e.Task.ID == 3)
            {
            }
            if (e.Task.ID == 4)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string msg = GetCommonString("Comm_ReadDrvStatusFailed");
                    ShowNormalMessage(msg);
                }
            }
            else if (e.Task.ID == 5)//开始磁极对准
            {
                if (e.Task.Result == 1)
                {
                }
                else if (e.Task.Result == 2)
                {
                    // -4 marks a failure to start the alignment, separate from -3, which the error
                    // event sets.
                    theCalibrationControl.graph_Calibration1.ChangeState(-4);
                    string msg = GetCommonString("Motor_Comm_PoleCalibrationError");
                    ShowErrorMessage(msg);
                }
                else if (e.Task.Result == 7)//7.磁极对准被取消
                {
                    // A cancel reported by task 5 shows a warning but leaves the graph as it is,
                    // unlike the cancelled event, which sets -2.
                    string msg = GetCommonString("Motor_PoleCalibrationCancel");
                    ShowWarningMessage(msg);
                }
            }
            else if (e.Task.ID == 6)//读取编码器偏移
            {
                if (e.Task.Result == 1)
                {
                    // Only a successful offset read updates the offset text box.
                    theCalibrationControl.Update_textBox_MagneticPoleOffset();
                }
                else
                {
                    // Any result other than 1 counts as a failed offset read.
                    string msg = GetCommonString("Motor_ReadingEncoderOffsetFailed");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 7)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string msg = GetCommonString("Motor_WritingRefreshParam");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 8)
            {
                if (e.Task.Result == 1)
                {
                    // Success of the whole alignment is reported only here, after the read-back.
                    string msg = GetCommonString("Motor_ConfirmParamPoleCalibrationSuccess");
                    ShowOKMessage(msg);
                }
                else
                {
                    // Any result other than 1 at the read-back is reported as a confirmation
                    // error.
                    string info = GetCommonString("Motor_ConfirmParamException");
                    ShowErrorMessage(info);
                }
            }
        }
        //错误 重试
        private void thePoleAlignWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void PoleAlign_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Write and Read are re-enabled at every retry, not only when the worker ends.
            PoleEnd_Update();
            // The retry text follows the same "(index/count) ..." form as the other workers.
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void thePoleAlignWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(PoleAlign_HasException_Update), e);
            }
        }
        //错误 异常
        private void PoleAlign_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Unlocks Write and Read and refreshes the view, so an exception does not leave them
            // disabled.
            PoleEnd_Update();
            string msg = GetCommonString("Comm_HasException") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// Alignment locks only Write and Read here; the step bar and Next stay enabled.
        /// </summary>
        private void PoleStart_Update()
        {
            bool msgp = false;
            button_Write.Enabled = msgp;
            button_Read.Enabled = msgp;
            // The calibration page is told too, so its own controls can follow the worker state.
            theCalibrationControl.CommStart_Update();
        }
        private void PoleEnd_Update()
        {
            bool msgp = true;
            button_Write.Enabled = msgp;
            button_Read.Enabled = msgp;
            theCalibrationControl.CommStop_Update();
            // UpdateView re-applies the step's captions and visibility, and enables Read and Write
            // again on steps 1 to 4.
            UpdateView();
        }

        #endregion
        

        #region 保存到电机参数库文件


        /// <summary>
        /// The library-save worker, started from step 4's Next after the gain check passes.
        /// </summary>
        private MotorSaveToMotorLibWorker theSaveToMotorLibWorker = null;

        //保存
        private void SaveToMotorLib_Start()
        {
            // A save already in progress is not restarted.
            if (theSaveToMotorLibWorker.IsRunning) { return; }

            MotorWizardWorkerParameterX param = new MotorWizardWorkerParameterX();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn; 
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;  
            param.Data = theWizardData;
            // The save gets the same shared wizard data, including the gains the check has just
            // updated.
            theSaveToMotorLibWorker.Run(param);
        }
        /// <summary>
        /// 停止保存
        /// </summary>
        private void SaveToMotorLib_Stop()
        {
            if (theSaveToMotorLibWorker.IsRunning)
            {
                theSaveToMotorLibWorker.Stop();
            }
        }
        /// <summary>
        /// 初始化保存工作类
        /// </summary>
        private void InitializeSaveToMotorLibWorker()
        {
            // Created once. Start and end drive Comm_SaveStartUpdate and Comm_SaveEndUpdate.
            theSaveToMotorLibWorker = new MotorSaveToMotorLibWorker();
            theSaveToMotorLibWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_WorkStart);
            theSaveToMotorLibWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_WorkEnd);
            theSaveToMotorLibWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_MatchDriveInfoStart);
            theSaveToMotorLibWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_MatchDriveInfoEnd);
            theSaveToMotorLibWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_CheckErrorBeforeWrite);

            theSaveToMotorLibWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_TaskStart);
            theSaveToMotorLibWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_TaskEnd);
            theSaveToMotorLibWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_CommErrorRetry);
            theSaveToMotorLibWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theSaveToMotorLibWorker_HasException);
        }
        //开始
        private void theSaveToMotorLibWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_WorkStart_Update), e);
            }
        }
        //开始
        private void SaveToMotorLibWorker_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Locks Previous, Write and the step bar, and informs the current-loop page.
            Comm_SaveStartUpdate();
        }
        //结束
        private void theSaveToMotorLibWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_WorkEnd_Update), e);
            }
        }
        //结束
        private void SaveToMotorLibWorker_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Unlocks what Comm_SaveStartUpdate locked.
            Comm_SaveEndUpdate();
        }
        //核对开始
        private void theSaveToMotorLibWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_MatchDriveInfoStart_Update), e);
            }
        }
        //核对开始
        private void SaveToMotorLibWorker_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }
        //核对结束
        private void theSaveToMotorLibWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对结束
        private void SaveToMotorLibWorker_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        //写入之前检查错误
        private void theSaveToMotorLibWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_CheckErrorBeforeWrite_Update), e);
            }
        }
        //写入之前检查错误
        private void SaveToMotorLibWorker_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
        }

        //开始
        private void theSaveToMotorLibWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_TaskStart_Update), e);
            }
        }
        //开始
        private void SaveToMotorLibWorker_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                // Only task 1 has a start text for the save.
                string stepString = GetCommonString("Motor_SavingParameterToMotorLib");
                ShowNormalMessage(stepString);
            }
        }
        //结束
        private void theSaveToMotorLibWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_TaskEnd_Update), e);
            }
        }
        //结束
        private void SaveToMotorLibWorker_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    string msg = GetCommonString("Motor_SaveSuccess");
                    // Only a result of 1 shows text. Other results leave the label as it was.
                    ShowOKMessage(msg);
                }
            }
        }
        //错误 重试
        private void theSaveToMotorLibWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void SaveToMotorLibWorker_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // The buttons are re-enabled at every retry, not only when the worker ends.
            Comm_SaveEndUpdate();
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void theSaveToMotorLibWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SaveToMotorLibWorker_HasException_Update), e);
            }
        }
        //错误 异常
        private void SaveToMotorLibWorker_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Unlocks the controls, so an exception does not leave the save locking in place.
            Comm_SaveEndUpdate();
            string msg = GetCommonString("Comm_HasException") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// 保存开始更新界面
        /// </summary>
        private void Comm_SaveStartUpdate()
        {
            // Next stays enabled while saving; a second click is ignored by the IsRunning guard in
            // SaveToMotorLib_Start.
            button_Previous.Enabled = false;
            button_Write.Enabled = false;
            
            // The step bar is locked, so no step change can hide the current-loop page during the
            // save.
            stepViewer.Enabled = false;

            // The current-loop page is told that an operation has started, so it can lock its own
            // controls.
            theCurrentLoopControl.Comm_StartUpdate();
        }
        /// <summary>
        /// 保存结束更新界面
        /// </summary>
        private void Comm_SaveEndUpdate()
        {
            // Read, Import and Export are not touched by the save's locking, so they stay as they
            // were.
            button_Previous.Enabled = true;
            button_Write.Enabled = true;

            stepViewer.Enabled = true;
            theCurrentLoopControl.Comm_EndUpdate();
        }



       
        #endregion


        #region 电流环增益调试线程

        /// <summary>
        /// The tuning worker, started by the current-loop page's RunLoopGainTune through
        /// CurrentLoop_RunLoopGain.
        /// </summary>
        private MotorCurrentLoopWorker theCurrentLoopWorker = null;

        //优化电流环
        private void CurrentLoopWorker_Start()
        {
            // A tuning run already in progress is not restarted.
            if (theCurrentLoopWorker.IsRunning) { return; }

            MotorWizardWorkerParameterX param = new MotorWizardWorkerParameterX();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;  
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;  
            param.Data = theWizardData;
            // The tuning gets the shared wizard data, so the gains it writes come from the same
            // buffers the pages edit.
            theCurrentLoopWorker.Run(param);
        }
        /// <summary>
        /// 停止优化电流环
        /// </summary>
        private void CurrentLoopWorker_Stop()
        {
            if (theCurrentLoopWorker.IsRunning)
            {
                theCurrentLoopWorker.Stop();
            }
        }
        /// <summary>
        /// 初始化电流环工作类
        /// </summary>
        private void InitializeCurretLoopWorker()
        {
            // Created once. Its start and end drive Comm_CurrentLoopStartUpdate and
            // Comm_CurrentLoopEndUpdate.
            theCurrentLoopWorker = new MotorCurrentLoopWorker();
            theCurrentLoopWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_WorkStart);
            theCurrentLoopWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_WorkEnd);
            theCurrentLoopWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_MatchDriveInfoStart);
            theCurrentLoopWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_MatchDriveInfoEnd);
            theCurrentLoopWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_CheckErrorBeforeWrite);

            theCurrentLoopWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_TaskStart);
            theCurrentLoopWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_TaskEnd);
            theCurrentLoopWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_CommErrorRetry);
            theCurrentLoopWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theCurrentLoopWorker_HasException);
        }
        //开始
        private void theCurrentLoopWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_WorkStart_Update), e);
            }
        }
        //开始
        private void CurrentLoopWorker_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Locks the same controls as the save, in a different order.
            Comm_CurrentLoopStartUpdate();
        }
        //结束
        private void theCurrentLoopWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_WorkEnd_Update), e);
            }
        }
        //结束
        private void CurrentLoopWorker_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Unlocks what Comm_CurrentLoopStartUpdate locked.
            Comm_CurrentLoopEndUpdate();
        }
        //核对开始
        private void theCurrentLoopWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_MatchDriveInfoStart_Update), e);
            }
        }
        //核对开始
        private void CurrentLoopWorker_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }
        //核对结束
        private void theCurrentLoopWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_MatchDriveInfoEnd_Update), e);
            }
        }
        //核对结束
        private void CurrentLoopWorker_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        //写入之前检查错误
        private void theCurrentLoopWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_CheckErrorBeforeWrite_Update), e);
            }
        }
        //写入之前检查错误
        private void CurrentLoopWorker_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
            // The worker supplies the text for a failed check before the write.
            ShowErrorMessage(e.Message);
        }

        //开始
        private void theCurrentLoopWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_TaskStart_Update), e);
            }
        }
        //开始
        private void CurrentLoopWorker_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            // The current-loop tasks are: 1 reads the drive status, 2 writes the gains, 3 writes
            // to the chip, and 4 reads them back.
            if (e.Task.ID == 1)
            {
                // The same status-reading text as task 1 of the full write.
                string stepString = GetCommonString("Reading_DrvStatus");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 2)
            {
                string stepString = GetCommonString("Comm_WritingParam");
                ShowNormalMessage(stepString);
            }
            else if (e.Task.ID == 3)
            {
                //写入芯片无需显示
            }
            else if (e.Task.ID == 4)
            {
                string stepString = GetCommonString("Motor_ReadingConfirmParam");
                ShowNormalMessage(stepString);
            }
        }
        //结束
        private void theCurrentLoopWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_TaskEnd_Update), e);
            }
        }
        //结束
        private void CurrentLoopWorker_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }
            if (e.Task.ID == 1)
            {
                // Successful tasks 1 and 2 show nothing, and task 3 has no end handling here at
                // all.
                if (e.Task.Result == 1)
                {
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("Comm_ReadDrvStatusFailed");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                }
                else if (e.Task.Result == 2)
                {
                    // A failed gain write is shown in red. Locking is released only by WorkEnd, a
                    // retry or an exception.
                    string msg = GetCommonString("Comm_WriteParamFailed");
                    ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 4)
            {
                // Only the read-back task reports success for the whole tuning.
                if (e.Task.Result == 1)
                {
                    string msg = GetCommonString("Motor_CurrentLoopSuccess");
                    ShowOKMessage(msg);
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("Motor_ConfirmParamException");
                    ShowErrorMessage(msg);
                }
            }
        }
        //错误 重试
        private void theCurrentLoopWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_CommErrorRetry_Update), e);
            }
        }
        //错误 重试
        private void CurrentLoopWorker_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // The buttons are re-enabled at every retry, not only when the worker ends.
            Comm_CurrentLoopEndUpdate();
            string msg = GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex + "/" + e.TryCount + "） ...";
            ShowWarningMessage(msg);
        }
        //错误 异常
        private void theCurrentLoopWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CurrentLoopWorker_HasException_Update), e);
            }
        }
        //错误 异常
        private void CurrentLoopWorker_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Unlocks the controls and informs the page before the error text is shown.
            Comm_CurrentLoopEndUpdate();
            string msg = GetCommonString("Comm_HasException") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// 电流环优化开始更新界面
        /// </summary>
        private void Comm_CurrentLoopStartUpdate()
        {
            // Next stays enabled during tuning; a repeated tuning request is ignored by the
            // IsRunning guard in CurrentLoopWorker_Start.
            button_Write.Enabled = false;
            button_Previous.Enabled = false;
            
            // The step bar is locked, so the tuning page cannot be left while tuning runs.
            stepViewer.Enabled = false;

            theCurrentLoopControl.Comm_StartUpdate();
        }
        /// <summary>
        /// 电流环优化结束更新界面
        /// </summary>
        private void Comm_CurrentLoopEndUpdate()
        {
            // Restores Write, Previous, the step bar and the page. Next was never disabled.
            button_Write.Enabled = true;
            button_Previous.Enabled = true;

            stepViewer.Enabled = true;
            theCurrentLoopControl.Comm_EndUpdate();
        }



        #endregion
        
        #region 以MDF方式导入导出文件



        /// <summary>
        /// 委托
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);


        /// <summary>
        /// 设置最近操作路径值
        /// </summary>
        private void SetRecentWorkPath(string recentPath)
        {
            // Does nothing before Attach.
            if (theDrvPrj != null)
            {
                // Stored through the project's UserPreference, and GetRecentWorkPath reads it back
                // for the next dialog.
                theDrvPrj.UserPreference.SetRecentPath(recentPath);
            }
        }

        /// <summary>
        /// 获取最近操作路径值
        /// </summary>
        private string GetRecentWorkPath()
        {
            // Falls back to the project work path when no recent path is stored or the stored
            // folder no longer exists. The work path itself is not checked. Before Attach this
            // returns an empty string, which leaves the dialog on its default folder.
            string recentPath = "";
            // Before Attach, theDrvPrj is null and the empty string is returned unchanged.
            if (theDrvPrj != null)
            {
                recentPath = theDrvPrj.UserPreference.GetRecentPath();
                if (string.IsNullOrEmpty(recentPath))
                {
                    recentPath = theDrvPrj.FileMgr.Workpath;
                }
                if (!Directory.Exists(recentPath))
                {
                    recentPath = theDrvPrj.FileMgr.Workpath;
                }
            }
            // The returned path goes to the file dialogs as their InitialDirectory.
            return recentPath;
        }

        /// <summary>
        /// 加载所有的参数
        /// </summary>
        private void LoadAllParameters()
        {
            // The calibration page is not reloaded here. Its values change through the monitor and
            // alignment updates.
            if (theMotorControl != null) { theMotorControl.LoadParameters(); }
            // Each page reloads from the shared wizard data, so all pages show the same values the
            // buffers hold.
            if (theEncoderControl != null) { theEncoderControl.LoadParameters(); }
            if (theCalibrationControl != null) { }
            if (theCurrentLoopControl != null) { theCurrentLoopControl.LoadParameters(); }
        }







        #endregion




        #region 从文件中导入


        /// <summary>
        /// 从文件中导入参数
        /// </summary>
        private void ImportMotorParamtersFromFile()
        {
            // Import needs an attached axis, because its PnAddrBase is passed to MotorFile.Load.
            if (this.theAxisInfo == null) { return; }

            // A new dialog for each import. ShowDialog(this) makes it modal to this form.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The title is the form caption, " - ", and the import text.
            openFileDialog.Title = this.Text+" - " + GetCommonString("Motor_ImportFromFile");
            openFileDialog.FileName = "";
            // Only *.mtr files are listed.
            openFileDialog.Filter = "Lorvebex" + GetCommonString("Motor_MotorFile") + "(*.mtr)|*.mtr";
            // Starts in the last folder used, or in the project work path when that folder is
            // missing.
            openFileDialog.InitialDirectory = GetRecentWorkPath();
            
            DialogResult result = openFileDialog.ShowDialog(this);
            // Cancel ends the import before anything is loaded or remembered.
            if (result != DialogResult.OK) { return; }
            
            string filePath = openFileDialog.FileName;

            // A file that fails the checks ends the import here, and its folder is not remembered.
            if (!Import_CheckFileName(filePath)) { return; }

            try
            {
                MotorFileData data = new MotorFileData();
                MotorFileData_Initialize(data);//TheDefine.Parameters等于空，不初始化则无法使用这些参数
                // Load fills the registered parameters and the five drive identification values,
                // using this axis's address base, the same base export passes to Save.
                MotorFile.Load(filePath, data, theAxisInfo.PnAddrBase);

                // The pages reload only when the parse accepted the file. A rejected file has
                // already shown its own error and gets no success message.
                if (Import_ParseMotorFileData(data))
                {
                    this.LoadAllParameters(); //更新到界面

                    // The success text is followed by ": " and the full path.
                    string msg = GetCommonString("Comm_ImportDataSuccess") + ": " + filePath;
                    ShowOKMessage(msg);
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading or copying ends up here and is shown on the label,
                // not in a message box.
                string msg = GetCommonString("Comm_ImportDataFail") + ": " + ex.Message;
                ShowErrorMessage(msg);
            }

            // Reached whenever the file passed the name check, so the folder is remembered even if
            // loading threw.
            string recentPath = Path.GetDirectoryName(filePath);
            // Stored for the next import or export dialog.
            SetRecentWorkPath(recentPath);
        }

        /// <summary>
        /// 把电机档案文件的参数数据填入电机数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Import_ParseMotorFileData(MotorFileData data)
        {
            // The file is accepted only when its five drive identification values resolve to a
            // drive of the same series as the attached drive. An unknown drive or a different
            // series shows the model-mismatch error and returns false with no buffer changed.
            if (theWizardData == null ||theDrvInfo == null || theAxisInfo==null ) { return false; }

            // The motor definition is looked up again from the feature, so the copy only touches
            // parameters the motor defines.
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null) { return false; }
            IXRANEX.MotorLib.Motor motor = feature.MotorCfg.TheMotor;
            if (motor == null) { return false; }

            string commString = GetCommonString("Comm_ModelNotMatchImportFail");
            // The five identification values come from the file. DriveInfoService maps them to a
            // known drive, or gives null.
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = DriveInfoService.GetDriveInfo(data.Pn1327, data.Pn1330, data.Pn1333, data.Pn1334, data.Pn1335);
            if (drvInfo != null)
            {
                // A file from a different drive series is refused even when all its parameter ids
                // exist.
                if (drvInfo.DrvSeries != theDrvInfo.DrvSeries)
                {
                    ShowErrorMessage(commString);
                    return false;
                }
            }
            else
            {
                ShowErrorMessage(commString);
                return false;
            }

            //数据校验
            uint paramId = 0;
            MotorParam motorParam = null;
            MotorParamBuffer paramBuff = null;
            MotorFileParam fileParam = null;
            // ToArray takes a snapshot of the id list before the loop starts.
            uint[] paramIDs = theWizardData.theParamIDList.ToArray();
            int tempCount = paramIDs.Length;
            for (int i = 0; i < tempCount; i++)
            {
                paramId = paramIDs[i];
                // A null from any of the three lookups skips the id without an error.
                motorParam = motor.GetParamByID(paramId);
                paramBuff = theWizardData.GetMotorParamByID(paramId);
                fileParam = data.GetParam(paramId);

                // For every wizard id present in the motor definition, the wizard buffers and the
                // file, the file value goes into the defined, write and read buffers, so all three
                // agree after import. Ids missing from any of the three keep their old values.
                if (motorParam != null && paramBuff != null && fileParam != null)
                {
                    // Copies ByteSize bytes, so a shorter file buffer throws. The exception
                    // reaches the catch in ImportMotorParamtersFromFile, and parameters copied
                    // before it keep their new values.
                    Array.Copy(fileParam.DataBuffer, paramBuff.DefinedBuffer, paramBuff.ByteSize);
                    Array.Copy(fileParam.DataBuffer, paramBuff.WriteBuffer, paramBuff.ByteSize);
                    Array.Copy(fileParam.DataBuffer, paramBuff.ReadBuffer, paramBuff.ByteSize);
                }
            }
            // Returns true even when no id matched, as long as the series check passed.
            return true;
        }

        /// <summary>
        /// 检查文件路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool Import_CheckFileName(string fileName)
        {
            // Checks run in order: the file exists, MotorFile recognises it, and it can be opened
            // for reading. Each failure shows a modal message box rather than the status label,
            // and returns false.
            if (!System.IO.File.Exists(fileName))
            {
                // The path is added on a new line under the message.
                string msg = GetCommonString("Comm_FileNotExist") + "\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
            // Recognition is left to MotorFile.IsMotorFile.
            if (!IsMotorFile(fileName))
            {
                string msg = GetCommonString("Comm_UnsupportedFile") + "\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
            // FileInfo is built only after both checks above have passed.
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
                string msg = GetCommonString("Comm_ReadFileInfoFail") + "\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
            try
            {
                // Opening and closing the file only probes access. An IOException, for example a
                // file locked by another process, is reported as an occupied file.
                FileStream stream = fileInfo.OpenRead();
                if (stream != null)
                {
                    stream.Close();
                }
                // Reached only when the open and close succeed.
                return true;
            }
            catch (IOException)
            {
                string msg = GetCommonString("Comm_CanNotOpenOccupiedFile") + "\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
        }

        /// <summary>
        /// 判断是否是电机配置文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool IsMotorFile(string fileName)
        {
            // Delegates to MotorFile.IsMotorFile, which decides how a file is recognised.
            return MotorFile.IsMotorFile(fileName);
        }

        #endregion


        #region 导出配置文件

        /// <summary>
        /// 保存到文件中电机参数
        /// </summary>
        private void ExportMotorConfigData()
        {
            // Export needs an attached axis, because its PnAddrBase is passed to MotorFile.Save.
            if (this.theAxisInfo == null) { return; }
            //由于窗体及控件值改变，重设一次WriteBuffer的值
            bool motorOk = theMotorControl.WriteParameters_Update();
            // The pages are refreshed first because the file is built from the write buffers.
            // Unlike the write, a current-loop failure also blocks export and jumps to step 4; the
            // calibration result still does not.
            bool encoderOk = theEncoderControl.WriteParameters_Update();
            bool calibrationOK = theCalibrationControl.WriteParameters_Update();
            bool currentLoopOk = theCurrentLoopControl.GainParameters_CheckAndUpdate();

            // As in WriteParameters_Start, the hidden ids are added before the page checks, so a
            // failed check still leaves them tracked.
            if (needSetHiddenParam)
            { AddHiddenParam(); }

            //单步
            if (!motorOk)
            {
                stepViewer.CurrentStep = 1;
                ChangeControl();
                return;
            }
            else if (!encoderOk)
            {
                stepViewer.CurrentStep = 2;
                ChangeControl();
                return;
            }
            else if (!currentLoopOk)
            {
                // Raises the current-loop page so the failing gains are visible.
                stepViewer.CurrentStep = 4;
                ChangeControl(); 
                return;
            }

            // A new dialog for each export, modal to this form.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = this.Text+" - " + GetCommonString("Motor_ExporMotorDataDefined");
            // The file name suggested in the save dialog.
            saveFileDialog.FileName = "motor.mtr";
            saveFileDialog.Filter = "Lorvebex" + GetCommonString("MotorFile") + "(*.mtr)|*.mtr";
            // CheckPathExists makes the dialog refuse a folder that does not exist, and
            // CheckFileExists false lets the user type a new file name.
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.CheckFileExists = false;
            // Shares the remembered folder with import.
            saveFileDialog.InitialDirectory = GetRecentWorkPath();
            
            DialogResult dialogResult = saveFileDialog.ShowDialog(this);
            if (dialogResult != DialogResult.OK) { return; }
            string filePath = saveFileDialog.FileName;
             
            // An existing file that cannot be opened stops the export with a message box before
            // anything is written.
            if (!Export_CheckFileName(filePath)) { return; }

            try
            {
                MotorFileData data = new MotorFileData();
                // The parameters are registered first, because Export_GetMotorConfigData fills
                // only registered ones.
                MotorFileData_Initialize(data);
                Export_GetMotorConfigData(data);
                // Saved with this axis's address base, so the file matches the ids that import
                // with the same base expects.
                MotorFile.Save(filePath, data, theAxisInfo.PnAddrBase);

                string msg = GetCommonString("Comm_ExportSuccess") + ": " + filePath;
                // The success text is followed by ": " and the full path.
                ShowOKMessage(msg);
            }
            catch (Exception ex)
            {
                // Any exception from building or saving the file is shown on the label.
                string msg = GetCommonString("Fail_ExportMotorData") + ": " + ex.Message;
                ShowErrorMessage(msg);
            }

            string recentPath = Path.GetDirectoryName(filePath);
            // The folder is remembered even after a failed save, as long as the path check passed.
            SetRecentWorkPath(recentPath);

        }

        /// <summary>
        /// Registers one empty file parameter, with index, sub-index, bit mask and bit offset, for
        /// each wizard id found both in the motor definition and in the wizard buffers. Import and
        /// export then handle only these ids, because both skip an id for which data.GetParam gives
        /// null. Callers return early when theAxisInfo is null, and this method relies on that.
        /// </summary>
        private void MotorFileData_Initialize(MotorFileData data)
        {
            // Without wizard data, nothing is registered, so a later load or save finds no
            // parameters.
            if (theWizardData == null) { return; }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null) { return; }
            IXRANEX.MotorLib.Motor motor = feature.MotorCfg.TheMotor;
            if (motor == null) { return; }

            uint paramId = 0;
            MotorParam motorParam = null;
            MotorParamBuffer paramBuff = null;
            MotorFileParam fileParam = null;
            // The same snapshot pattern as import, so registration and copy walk the same ids in
            // the same order.
            uint[] paramIDs = theWizardData.theParamIDList.ToArray();
            int tempCount = paramIDs.Length;
            for (int i = 0; i < tempCount; i++)
            {
                paramId = paramIDs[i];
                motorParam = motor.GetParamByID(paramId);
                paramBuff = theWizardData.GetMotorParamByID(paramId);
                if (motorParam != null && paramBuff != null)
                {
                    fileParam = new MotorFileParam();
                    fileParam.Index = motorParam.Index; //pn-000 nn序号
                    // SubIndex is narrowed to ushort for the file record.
                    fileParam.SubIndex = (ushort)motorParam.SubIndex; //pn-000.nn
                    fileParam.BitMask = motorParam.BitMask16Bit; //校验位
                    fileParam.BitOffset = motorParam.BitOffset; //bit偏移
                    // Registered with an empty data buffer; the data is filled later by import or
                    // by Export_GetMotorConfigData.
                    data.AddParam(fileParam); //到文件参数
                }
            }
        }

        /// <summary>
        /// Copies the drive identification values and, for every registered parameter, the write
        /// buffer into data. It returns early and leaves data unfilled when the wizard data, drive
        /// info, axis, feature or motor is missing.
        /// </summary>
        private void Export_GetMotorConfigData(MotorFileData data)
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) { return; }

            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null) { return; }
            IXRANEX.MotorLib.Motor motor = feature.MotorCfg.TheMotor;
            if (motor == null) { return; }

            // These five drive identification values go into the file so that a later import can
            // check the drive series against them.
            data.Pn1327 = theDrvInfo.Pn1327;
            // Together these five values let DriveInfoService find the drive again on import.
            data.Pn1330 = theDrvInfo.Pn1330;
            data.Pn1333 = theDrvInfo.Pn1333;
            data.Pn1334 = theDrvInfo.Pn1334;
            data.Pn1335 = theDrvInfo.Pn1335;

            uint paramId = 0;
            MotorParam motorParam = null;
            MotorParamBuffer paramBuff = null;
            MotorFileParam fileParam = null;
            uint[] paramIDs = theWizardData.theParamIDList.ToArray();
            int tempCount = paramIDs.Length;
            for (int i = 0; i < tempCount; i++)
            {
                paramId = paramIDs[i];
                motorParam = motor.GetParamByID(paramId);
                paramBuff = theWizardData.GetMotorParamByID(paramId);
                fileParam = data.GetParam(paramId);

                if (motorParam != null && paramBuff != null && fileParam != null)
                {
                    // The file takes the write buffers, which hold the values last pushed from the
                    // pages, not the values read from the drive. The file's DataBuffer must hold
                    // at least ByteSize bytes.
                    fileParam.DataByteSize = (UInt16)paramBuff.ByteSize;
                    // DataByteSize is set first, so the file records exactly how many of the
                    // copied bytes are valid.
                    Array.Copy(paramBuff.WriteBuffer, fileParam.DataBuffer, paramBuff.ByteSize);
                }
            }
        }

        /// <summary>
        /// 检查文件路径
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool Export_CheckFileName(string fileName)
        {
            // A path that does not exist always passes. An existing file passes only if it can be
            // opened for reading; an IOException, such as a file held open by another process,
            // rejects it with a message box. The overwrite confirmation comes from SaveFileDialog,
            // whose OverwritePrompt defaults to true.
            if (!System.IO.File.Exists(fileName)) { return true; }
            // Reached only for a file that already exists.
            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
               string msg = GetCommonString("Comm_FileExistAndCantOverwrite") + ":\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
            try
            {
                // The stream is closed at once; only whether it opens matters.
                FileStream stream = fileInfo.OpenRead();
                if (stream != null)
                {
                    stream.Close();
                }
                return true;
            }
            catch (IOException)
            {
                // The same text is used whether the file's info or the open fails.
                string msg = GetCommonString("Comm_FileExistAndCantOverwrite") + ":\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
        }
        #endregion





        /// <summary>
        /// 错误对话框
        /// </summary>
        /// <param name="msg"></param>
        private void ShowErrorMessageBox(string msg)
        {
            // Import and export checks report through this modal box, while the status label is
            // used for runtime messages.
            ShowMessageBox(msg, MessageIcon.Error, MessageBoxButtons.OK);
        }
        /// <summary>
        /// 显示信息对话框
        /// </summary>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        /// <param name="button"></param>
        private void ShowMessageBox(string message, MessageIcon icon, MessageBoxButtons button)
        {
            // MessageService shows the box with this form as owner.
            MessageService.ShowMessageBox(this, message, icon, button);
        }




        #region 显示信息

        /// <summary>
        /// 显示多种类型的消息信息
        /// </summary>
        /// <param name="message"></param>
        private void ShowNormalMessage(string message)
        {
            // Each call replaces the previous text and colours, so the latest event wins: grey for
            // normal, orange for warning, red for error, dark green for OK.
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
            label_Message.Text = message;
        }
        /// <summary>
        /// 显示多种类型的消息信息
        /// </summary>
        /// <param name="message"></param>
        private void ShowWarningMessage(string message)
        {
            label_Message.BackColor = Color.Orange;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        /// <summary>
        /// 显示多种类型的消息信息
        /// </summary>
        /// <param name="message"></param>
        private void ShowErrorMessage(string message)
        {
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        /// <summary>
        /// 显示多种类型的消息信息
        /// </summary>
        /// <param name="message"></param>
        private void ShowOKMessage(string message)
        {
            label_Message.BackColor = Color.DarkGreen;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }

        /// <summary>
        /// 一次性更新界面视图
        /// </summary>
        private void UpdateView()
        {
            // Next is reset to Previous's width on each call and widened to 153 only on step 4,
            // where its caption is the longer save-to-library text. Read and Write are enabled on
            // every step.
            button_Next.Size = button_Previous.Size;
            if (stepViewer.CurrentStep == 1)
            {
                // Only step 1 hides Previous; steps 2 to 4 show it.
                button_Previous.Visible = false;
                button_Next.Visible = true;

                button_Read.Enabled = true;
                button_Write.Enabled = true;
                button_Next.Text = GetCommonString("Motor_NextStep");
            }
            else if (stepViewer.CurrentStep == 2)
            {
                button_Previous.Visible = true;
                button_Next.Visible = true;

                button_Read.Enabled = true;
                button_Write.Enabled = true;
                // Step 2's caption says Next also writes, because button_Next_Click starts the
                // full write on this step.
                button_Next.Text = GetCommonString("Motor_NextStepAndWriteParam");
            }
            else if (stepViewer.CurrentStep == 3)
            {
                button_Previous.Visible = true;
                button_Next.Visible = true;

                button_Read.Enabled = true;
                button_Write.Enabled = true;
                button_Next.Text = GetCommonString("Motor_NextStep");
            }
            else if (stepViewer.CurrentStep == 4)
            {
                button_Previous.Visible = true;
                button_Next.Visible = true;

                button_Read.Enabled = true;
                button_Write.Enabled = true;
                // The longer save caption needs the wider button set just below.
                button_Next.Text = GetCommonString("Motor_SaveToMotorLib");
                button_Next.Size = new Size(153,button_Previous.Size.Height);
            }
        }


        /// <summary>
        /// 从资源文件中读取信息
        /// </summary>
        private string GetCommonString(string stringName)
        {
            // Every text in this form is fetched by name at call time, so it follows the language
            // in effect at that call.
            return LanguageManager.GetCommonString(stringName);
        }




        /// 加载通讯状态对应的字符
        private string GetCommStatusString(uint commStatus)
        {
            // The status code maps to a resource name through CommStatusText, and then to
            // localized text.
            string name = CommStatusText.Get(commStatus);
            // A status code with no matching name returns whatever CommStatusText and
            // LanguageManager give for it.
            return LanguageManager.GetCommonString(name);
        }
        #endregion

        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null and the check
        /// in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ui部分
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base form disposes.
            if (disposing && (components != null))
            {
                // Only designer-owned components are disposed here; the pages and workers are not
                // disposed by this method.
                components.Dispose();
            }
            // The base Form dispose also releases the controls in the Controls tree, including the
            // four pages added to panel_param.
            base.Dispose(disposing);
        }

        #region 亲自编写UI
        /// <summary>
        /// The outer table has a 170-pixel button column and a 35-pixel message row. tpl_Client
        /// stacks the step bar (70), a separator (3), the pages (fill) and the navigation buttons
        /// (50).
        /// </summary>
        private void InitializeComponent()
        {
            this.tpl_Client = new System.Windows.Forms.TableLayoutPanel();
            this.panel_StepView = new System.Windows.Forms.Panel();
            this.stepViewer = new StepViewer();
            this.panel_param = new System.Windows.Forms.Panel();
            this.label_Split1 = new System.Windows.Forms.Label();
            this.panel_MoveButton = new System.Windows.Forms.Panel();
            this.button_Previous = new System.Windows.Forms.Button();
            this.button_Next = new System.Windows.Forms.Button();
            this.label_Message = new System.Windows.Forms.Label();
            this.panel_button = new System.Windows.Forms.Panel();
            this.button_Write = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Import = new System.Windows.Forms.Button();
            this.tpl_MotorForm = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Tab = new System.Windows.Forms.Panel();
            this.button_MonitorStop = new System.Windows.Forms.Button();
            this.button_MonitorStart = new System.Windows.Forms.Button();
            this.tpl_Client.SuspendLayout();
            this.panel_StepView.SuspendLayout();
            this.panel_MoveButton.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.tpl_MotorForm.SuspendLayout();
            this.panel_Tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpl_Client
            // 
            this.tpl_Client.AutoScroll = true;
            this.tpl_Client.ColumnCount = 2;
            this.tpl_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpl_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpl_Client.Controls.Add(this.panel_StepView, 0, 0);
            this.tpl_Client.Controls.Add(this.panel_param, 0, 2);
            this.tpl_Client.Controls.Add(this.label_Split1, 0, 1);
            this.tpl_Client.Controls.Add(this.panel_MoveButton, 0, 3);
            this.tpl_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpl_Client.Location = new System.Drawing.Point(0, 0);
            this.tpl_Client.Margin = new System.Windows.Forms.Padding(0);
            this.tpl_Client.Name = "tpl_Client";
            this.tpl_Client.RowCount = 4;
            this.tpl_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tpl_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tpl_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpl_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tpl_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tpl_Client.Size = new System.Drawing.Size(862, 518);
            this.tpl_Client.TabIndex = 0;
            // 
            // panel_StepView
            // 
            this.tpl_Client.SetColumnSpan(this.panel_StepView, 2);
            this.panel_StepView.Controls.Add(this.stepViewer);
            this.panel_StepView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StepView.Location = new System.Drawing.Point(0, 0);
            this.panel_StepView.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StepView.Name = "panel_StepView";
            this.panel_StepView.Size = new System.Drawing.Size(862, 70);
            this.panel_StepView.TabIndex = 35;
            // 
            // stepViewer
            // 
            this.stepViewer.CurrentStep = 0;
            this.stepViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepViewer.ListDataSource = null;
            this.stepViewer.Location = new System.Drawing.Point(0, 0);
            this.stepViewer.Name = "stepViewer";
            this.stepViewer.Size = new System.Drawing.Size(862, 70);
            this.stepViewer.TabIndex = 1;
            // 
            // panel_param
            // 
            this.tpl_Client.SetColumnSpan(this.panel_param, 2);
            this.panel_param.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_param.Location = new System.Drawing.Point(0, 73);
            this.panel_param.Margin = new System.Windows.Forms.Padding(0);
            this.panel_param.Name = "panel_param";
            this.panel_param.Size = new System.Drawing.Size(862, 395);
            this.panel_param.TabIndex = 38;
            // 
            // label_Split1
            // 
            this.label_Split1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpl_Client.SetColumnSpan(this.label_Split1, 2);
            this.label_Split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split1.Location = new System.Drawing.Point(0, 70);
            this.label_Split1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split1.Name = "label_Split1";
            this.label_Split1.Size = new System.Drawing.Size(862, 3);
            this.label_Split1.TabIndex = 41;
            // 
            // panel_MoveButton
            // 
            this.tpl_Client.SetColumnSpan(this.panel_MoveButton, 2);
            this.panel_MoveButton.Controls.Add(this.button_Previous);
            this.panel_MoveButton.Controls.Add(this.button_Next);
            this.panel_MoveButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_MoveButton.Location = new System.Drawing.Point(3, 471);
            this.panel_MoveButton.Name = "panel_MoveButton";
            this.panel_MoveButton.Size = new System.Drawing.Size(856, 44);
            this.panel_MoveButton.TabIndex = 42;
            // 
            // button_Previous
            // 
            this.button_Previous.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Previous.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Previous.Location = new System.Drawing.Point(156, 6);
            this.button_Previous.Name = "button_Previous";
            this.button_Previous.Size = new System.Drawing.Size(109, 33);
            this.button_Previous.TabIndex = 39;
            this.button_Previous.Text = "上一步";
            this.button_Previous.UseVisualStyleBackColor = true;
            // 
            // button_Next
            // 
            this.button_Next.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Next.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Next.Location = new System.Drawing.Point(317, 6);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(109, 33);
            this.button_Next.TabIndex = 38;
            this.button_Next.Text = "下一步";
            this.button_Next.UseVisualStyleBackColor = true;
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.DarkGray;
            this.tpl_MotorForm.SetColumnSpan(this.label_Message, 2);
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Message.Location = new System.Drawing.Point(3, 529);
            this.label_Message.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(1034, 30);
            this.label_Message.TabIndex = 8;
            this.label_Message.Text = "操作流程：编辑电机类型->编辑编码器类型->（写入参数）磁校验";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_button
            // 
            this.panel_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_button.Controls.Add(this.button_MonitorStop);
            this.panel_button.Controls.Add(this.button_MonitorStart);
            this.panel_button.Controls.Add(this.button_Write);
            this.panel_button.Controls.Add(this.button_Export);
            this.panel_button.Controls.Add(this.button_Read);
            this.panel_button.Controls.Add(this.button_Import);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_button.Location = new System.Drawing.Point(3, 3);
            this.panel_button.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.panel_button.Name = "panel_button";
            this.panel_button.Size = new System.Drawing.Size(164, 521);
            this.panel_button.TabIndex = 9;
            // 
            // button_Write
            // 
            this.button_Write.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Write.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Write.Location = new System.Drawing.Point(18, 180);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(126, 33);
            this.button_Write.TabIndex = 45;
            this.button_Write.Text = "写入参数";
            this.button_Write.UseVisualStyleBackColor = true;
            // 
            // button_Export
            // 
            this.button_Export.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Export.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Export.Location = new System.Drawing.Point(18, 80);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(126, 33);
            this.button_Export.TabIndex = 44;
            this.button_Export.Text = "导出参数";
            this.button_Export.UseVisualStyleBackColor = true;
            // 
            // button_Read
            // 
            this.button_Read.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Read.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Read.Location = new System.Drawing.Point(18, 130);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(126, 33);
            this.button_Read.TabIndex = 43;
            this.button_Read.Text = "读取参数";
            this.button_Read.UseVisualStyleBackColor = true;
            // 
            // button_Import
            // 
            this.button_Import.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Import.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Import.Location = new System.Drawing.Point(18, 30);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(126, 33);
            this.button_Import.TabIndex = 40;
            this.button_Import.Text = "导入参数";
            this.button_Import.UseVisualStyleBackColor = true;
            // 
            // tpl_MotorForm
            // 
            this.tpl_MotorForm.ColumnCount = 2;
            this.tpl_MotorForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tpl_MotorForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpl_MotorForm.Controls.Add(this.panel_button, 0, 0);
            this.tpl_MotorForm.Controls.Add(this.label_Message, 0, 1);
            this.tpl_MotorForm.Controls.Add(this.panel_Tab, 1, 0);
            this.tpl_MotorForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpl_MotorForm.Location = new System.Drawing.Point(0, 0);
            this.tpl_MotorForm.Name = "tpl_MotorForm";
            this.tpl_MotorForm.RowCount = 2;
            this.tpl_MotorForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpl_MotorForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tpl_MotorForm.Size = new System.Drawing.Size(1040, 561);
            this.tpl_MotorForm.TabIndex = 1;
            // 
            // panel_Tab
            // 
            this.panel_Tab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Tab.Controls.Add(this.tpl_Client);
            this.panel_Tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Tab.Location = new System.Drawing.Point(173, 3);
            this.panel_Tab.Name = "panel_Tab";
            this.panel_Tab.Size = new System.Drawing.Size(864, 520);
            this.panel_Tab.TabIndex = 10;
            // 
            // button_MonitorStop
            // 
            this.button_MonitorStop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_MonitorStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_MonitorStop.Location = new System.Drawing.Point(18, 280);
            this.button_MonitorStop.Name = "button_MonitorStop";
            this.button_MonitorStop.Size = new System.Drawing.Size(126, 33);
            this.button_MonitorStop.TabIndex = 47;
            this.button_MonitorStop.Text = "停止监视";
            this.button_MonitorStop.UseVisualStyleBackColor = true;
            // 
            // button_MonitorStart
            // 
            this.button_MonitorStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_MonitorStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_MonitorStart.Location = new System.Drawing.Point(18, 230);
            this.button_MonitorStart.Name = "button_MonitorStart";
            this.button_MonitorStart.Size = new System.Drawing.Size(126, 33);
            this.button_MonitorStart.TabIndex = 46;
            this.button_MonitorStart.Text = "启动监视";
            this.button_MonitorStart.UseVisualStyleBackColor = true;
            // 
            // MotorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1040, 561);
            this.Controls.Add(this.tpl_MotorForm);
            this.Name = "MotorForm";
            this.Text = "电机向导";
            this.tpl_Client.ResumeLayout(false);
            this.panel_StepView.ResumeLayout(false);
            this.panel_MoveButton.ResumeLayout(false);
            this.panel_button.ResumeLayout(false);
            this.tpl_MotorForm.ResumeLayout(false);
            this.panel_Tab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tpl_Client;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Import;
        /// <summary>
        /// Its caption and width change per step in UpdateView, and its click does different work
        /// on each step.
        /// </summary>
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Button button_Previous;
        private System.Windows.Forms.Panel panel_StepView;
        /// <summary>
        /// CurrentStep on this control is the form's only record of the active step; every step
        /// decision reads it.
        /// </summary>
        private StepViewer stepViewer;
        /// <summary>
        /// Holds all four pages at once. ChangeControl selects one by bringing it to the front.
        /// </summary>
        private System.Windows.Forms.Panel panel_param;
        private System.Windows.Forms.Label label_Split1;
        /// <summary>
        /// The single status label that every Show*Message method overwrites.
        /// </summary>
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.Button button_Write;
        private System.Windows.Forms.Panel panel_MoveButton;
        private System.Windows.Forms.TableLayoutPanel tpl_MotorForm;
        private System.Windows.Forms.Panel panel_Tab;
        private System.Windows.Forms.Button button_MonitorStop;
        private System.Windows.Forms.Button button_MonitorStart;
     
        #endregion

       
    }
}
