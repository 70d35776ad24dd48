/*
 * Hosts a dialog that hot-reboots a servo drive through a background DriveRebootWorker and reports
 * each stage in one colored status label. Attach supplies the drive project. Clicking the button
 * builds a DriveRebootWorkerParameter from that project and the active communication server, then
 * starts the worker unless a run is already active. Every worker event is relayed with BeginInvoke
 * to a matching _Update method, which recolors label_Message or toggles the button. The button
 * stays disabled from WorkStart until WorkEnd or an exception, and closing the form stops a
 * running worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Project;
using ServoLib.Language;
using ServoLib.UI.Utility;

namespace ServoLib.UI
{
    /// <summary>
    /// 驱动器热重启窗口类。
    /// 重启前，会对有无关键故障进行检查，
    /// 如无关键故障，执行重启操作。
    /// </summary>
    public partial class DriveHotRebootForm : Form
    {
        /// <summary>
        /// Sets up the controls, localized texts, warning image and worker event subscriptions; the
        /// form cannot reboot anything until Attach has been called.
        /// </summary>
        public DriveHotRebootForm()
        {
            InitializeComponent();
            
            // Must follow InitializeComponent, because Initialize assigns text and an image to
            // controls that InitializeComponent creates; before that call those fields are still
            // null.
            Initialize();
        }

        #region 初始化函数集（Initialize Functions）
        ///<summary>
        ///初始化。
        ///</summary>
        private void Initialize()
        {
            // 界面文本
            LoadUiText();
            // The designer leaves the picture box empty, so the warning icon is set here from the
            // embedded resources.
            pictureBox_Warning.Image = Resource.Warning_48x48;

            // 重启工作器
            InitializeRebootWorker();
        }
        ///<summary>
        ///载入界面显示文本。
        ///</summary>
        private void LoadUiText()
        {
            // These localized strings replace the texts set in the designer; the window title and
            // the button share one string key.
            label_Warning.Text = GetCommonString("DriveHotReboot_SaveTips");
            button_Reboot.Text = GetCommonString("DriveHotReboot_DrvReboot");
            this.Text = GetCommonString("DriveHotReboot_DrvReboot");
        }
        #endregion 结束 - 初始化函数集（Initialize Functions）


        #region 设置驱动器项目（Set Drive Project）
        ///<summary>
        ///设置驱动器项目。
        ///</summary>
        ///<param name="drvPrj">驱动器项目，类型为 DriveProject。</param>
        public void Attach(DriveProject drvPrj)
        {
            // Attach must be called before the reboot button is used, because Reboot_Start reads
            // theDrvPrj.DataMgr without a null check and a missing project throws there.
            theDrvPrj = drvPrj;
            theDrvInfo = drvPrj.DrvInfo;
            // This serial number is captured at attach time, while Reboot_Start reads DeviceSn
            // again from the project at each click, so the worker gets the value current at that
            // moment.
            theDbusSn = drvPrj.DataMgr.CommSetInfo.DeviceSn;
        }

        private DriveProject  theDrvPrj = null;
        private DriveInfo     theDrvInfo = null;
        private UInt32        theDbusSn = 0;  // DBUS串口号
        #endregion 结束 - 设置驱动器项目（Set Drive Project）


        #region 重启参数（Restart Parameter）
        /// <summary>
        /// 重启参数。
        /// </summary>
        private DriveRebootData theRebootData = new DriveRebootData();
        #endregion 结束 - 重启参数（Restart Parameter）

        #region 后台重启工作器（Restart Thread）
        /// <summary>
        /// 重启后台工作器。
        /// </summary>
        private DriveRebootWorker theRebootWorker = null;

        /// <summary>
        /// 初始化重启工作器。
        /// </summary>
        private void InitializeRebootWorker()
        {
            // 重启后台工作器。
            theRebootWorker = new DriveRebootWorker();
            // Subscribed once, at construction. Each handler below only forwards its event to the
            // UI thread; the actual display work happens in the matching _Update method.
            theRebootWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_WorkStart);
            theRebootWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_WorkEnd);
            theRebootWorker.MatchDriveInfoStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_MatchDriveInfoStart);
            theRebootWorker.MatchDriveInfoEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_MatchDriveInfoEnd);
            theRebootWorker.CheckErrorBeforeReboot += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_CheckErrorBeforeReboot);
            theRebootWorker.CheckErrorAfterReboot += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_CheckErrorAfterReboot);
            theRebootWorker.WaitRebootFinish += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_WaitRebootFinish);
            theRebootWorker.RebootFinish += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_RebootFinish);
            theRebootWorker.TaskStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_TaskStart);
            theRebootWorker.TaskEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_TaskEnd);
            theRebootWorker.CommErrorRetry += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_CommErrorRetry);
            theRebootWorker.HasException += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theRebootWorker_HasException);
        }
        #endregion 结束 - 重启工作器（Restart Thread）


        #region 通讯操作函数（Communication Operation Function）
        /// <summary>
        /// 重启按钮。
        /// </summary>
        private void button_Reboot_Click(object sender, EventArgs e)
        {
            // Clicks are accepted only while the button is enabled; CommStart_Update disables it
            // once the worker reports WorkStart.
            Reboot_Start();
        }
        /// <summary>
        /// 重启是否正在运行。
        /// </summary>
        private bool Reboot_IsRunning()
        {
            return theRebootWorker.IsRunning;
        }
        /// <summary>
        /// 重启开始。
        /// </summary>
        private void Reboot_Start()
        {
            // Ignores the request while a run is active. WorkStart reaches the UI asynchronously,
            // so a fast second click can get here before the button is disabled; this check covers
            // that gap.
            if (theRebootWorker.IsRunning)
            {
                return;
            }

            DriveRebootWorkerParameter rebootPara = new DriveRebootWorkerParameter();
            rebootPara.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            // The communication server is looked up on every start, so the server that is active
            // at click time is the one used.
            rebootPara.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            rebootPara.DrvInfo = theDrvInfo;
            // The same theRebootData instance is handed to every run.
            rebootPara.Data = theRebootData;
            theRebootWorker.Run(rebootPara);
        }
        /// <summary>
        /// 重启停止。
        /// </summary>
        private void Reboot_Stop()
        {
            if (theRebootWorker.IsRunning)
            {
                // Stop is called only for a running worker; when idle, closing the form does
                // nothing here.
                theRebootWorker.Stop();
            }
        }
        #endregion 结束 - 通讯操作函数（Communication Operation Function）


        #region 重启进度情况（Restart Progress）
        /// <summary>
        /// 重启工作开始
        /// </summary>
        private void theRebootWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // BeginInvoke throws when the form has no window handle, so events that arrive before
            // the handle exists or after disposal are dropped instead. The same guard is repeated
            // in every relay below.
            if (IsHandleCreated && !IsDisposed)
            {
                // Queues the update on the form's UI thread without waiting, passing the worker's
                // event args through unchanged as the single argument.
                BeginInvoke(new AsyncMethod(Reboot_WorkStart_Update), new object[] { e });
            }
        }
        private void Reboot_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }
        /// <summary>
        /// 重启工作结束
        /// </summary>
        private void theRebootWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_WorkEnd_Update), new object[] { e });
            }
        }
        private void Reboot_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }
        /// <summary>
        /// 驱动器独特信息匹配开始
        /// </summary>
        private void theRebootWorker_MatchDriveInfoStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_MatchDriveInfoStart_Update), new object[] { e });
            }
        }
        private void Reboot_MatchDriveInfoStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Matching_ModelInfo");
            ShowWarningMessage(msg);
        }
        /// <summary>
        /// 驱动器独特信息匹配结束
        /// </summary>
        private void theRebootWorker_MatchDriveInfoEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }
        private void Reboot_MatchDriveInfoEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Only a status different from 10000 counts as a failure here. It is turned into text
            // through GetCommStatusString and shown in error colors; on 10000 the previous message
            // stays.
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);
                ShowErrorMessage(msg);
            }
        }
        /// <summary>
        /// Reboot前的驱动器错误检查
        /// </summary>
        private void theRebootWorker_CheckErrorBeforeReboot(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_CheckErrorBeforeReboot_Update), new object[] { e });
            }
        }
        private void Reboot_CheckErrorBeforeReboot_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // The worker supplies the message text itself. It is always shown in error colors,
            // whatever it says.
            ShowErrorMessage(e.Message);
        }
        /// <summary>
        /// Reboot后的驱动器错误检查
        /// </summary>
        private void theRebootWorker_CheckErrorAfterReboot(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_CheckErrorAfterReboot_Update), new object[] { e });
            }
        }
        private void Reboot_CheckErrorAfterReboot_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            ShowErrorMessage(e.Message);
        }
        /// <summary>
        /// 等待Reboot完成
        /// </summary>
        private void theRebootWorker_WaitRebootFinish(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_WaitRebootFinish_Update), new object[] { e });
            }
        }
        private void Reboot_WaitRebootFinish_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Appends the progress value in brackets; for example, Progress 3 produces the
            // localized rebooting text followed by 【3】....
            string msg = GetCommonString("DrvRebooting") + "【" + e.Progress.ToString() + "】...";
            ShowWarningMessage(msg);
        }
        /// <summary>
        /// Reboot完成
        /// </summary>
        private void theRebootWorker_RebootFinish(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_RebootFinish_Update), new object[] { e });
            }
        }
        private void Reboot_RebootFinish_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Without a task nothing is shown, and the label keeps whatever the previous event
            // wrote.
            if (e.Task == null)
            {
                return;
            }

            string msg = GetCommonString("DrvReboot_WriteRebootCmdAck");
            ShowOKMessage(msg);
        }
        /// <summary>
        /// 任务开始
        /// </summary>
        private void theRebootWorker_TaskStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_TaskStart_Update), new object[] { e });
            }
        }
        private void Reboot_TaskStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // Task 1 reads the status word and task 2 writes the hot-reboot command. Any other ID
            // leaves the label unchanged.
            if (e.Task.ID == 1)
            {
                // 读取状态字
                string msg = GetCommonString("Reading_DrvStatus");
                ShowWarningMessage(msg);
            }
            else if (e.Task.ID == 2)
            {
                // 写入热重启命令
                string msg = GetCommonString("Writing_HotRebootComm");
                ShowWarningMessage(msg);
            }
        }
        /// <summary>
        /// 任务结束
        /// </summary>
        private void theRebootWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_TaskEnd_Update), new object[] { e });
            }
        }
        private void Reboot_TaskEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            // A Result of 1 means success and shows nothing. Any other Result shows the error text
            // of task 1 or task 2; other IDs are ignored.
            UInt16 taskID = (UInt16)e.Task.ID;
            if (taskID == 1)
            {
                if (e.Task.Result != 1)
                {
                    string msg = GetCommonString("CommError_ReadStatus");
                    ShowErrorMessage(msg);
                }
            }
            else if (taskID == 2)
            {
                if (e.Task.Result != 1)
                {
                    string msg = GetCommonString("CommError_WriteRebootComm");
                    ShowErrorMessage(msg);
                }
            }
        }
        /// <summary>
        /// 通讯失败,重试
        /// </summary>
        private void theRebootWorker_CommErrorRetry(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_CommErrorRetry_Update), new object[] { e });
            }
        }
        private void Reboot_CommErrorRetry_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Shows the attempt counter; for example, TryIndex 2 and TryCount 3 give the localized
            // retry text followed by （2/3） ....
            string msg = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString()
                + "/" + e.TryCount.ToString() + "） ...";
            ShowWarningMessage(msg);
        }
        /// <summary>
        /// 重启工作器遇到异常。
        /// </summary>
        private void theRebootWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(Reboot_HasException_Update), new object[] { e });
            }
        }
        private void Reboot_HasException_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // 通讯结束
            CommEnd_Update();

            // The button was just re-enabled by CommEnd_Update so another attempt can be started.
            // The exception's own message is then appended to the localized prefix.
            string msg = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
            ShowErrorMessage(msg);
        }

        /// <summary>
        /// One delegate shape fits every _Update method, so each relay can hand its event args to
        /// BeginInvoke as a one-element object array.
        /// </summary>
        private delegate void AsyncMethod(DeviceComm.Drive.DrvCommWorkerEventArgs e);
        #endregion 结束 - 重启进度情况（Restart Progress）


        #region 更新状态信息函数集（Update Status Information Functions）
        /// <summary>
        /// 通讯开始时执行的更新操作。
        /// </summary>
        private void CommStart_Update()
        {
            // Disabled at WorkStart and re-enabled by CommEnd_Update at WorkEnd or on an
            // exception, so only one reboot can be started from the UI at a time.
            button_Reboot.Enabled = false;
        }
        /// <summary>
        /// 通讯结束时执行的更新操作。
        /// </summary>
        private void CommEnd_Update()
        {
            button_Reboot.Enabled = true;
        }

        /// <summary>
        /// 显示错误信息。
        /// </summary>
        private void ShowErrorMessage(string message)
        {
            // Each Show method overwrites the text and both colors, so the label always reflects
            // only the most recent event that reached the UI thread.
            label_Message.Text = message;
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
        }
        /// <summary>
        /// 显示警告信息。
        /// </summary>
        private void ShowWarningMessage(string message)
        {
            label_Message.Text = message;
            label_Message.BackColor = Color.Gold;
            label_Message.ForeColor = Color.Black;
        }
        /// <summary>
        /// 显示OK信息。
        /// </summary>
        private void ShowOKMessage(string message)
        {
            label_Message.Text = message;
            label_Message.BackColor = Color.LimeGreen;
            label_Message.ForeColor = Color.Black;
        }
        /// <summary>
        /// 显示普通信息。
        /// </summary>
        private void ShowNormalMessage(string message)
        {
            label_Message.Text = message;
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
        }
        #endregion 结束 - 更新状态信息函数集（Update Status Information Functions）


        #region 界面文本函数集（User Interface Text Functions）
        /// <summary>
        /// Thin wrappers that look up localized text by key through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }
        private string GetCommStatusString(uint commStatus)
        {
            // Two steps: the numeric status is first mapped to a string ID, and that ID is then
            // localized like any other common string.
            string strID = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(strID);
        }
        #endregion 结束 - 界面文本函数集（User Interface Text Functions）


        #region 窗体事件
        /// <summary>
        /// Stops a running worker when the window closes. Events raised after this still pass
        /// through the IsHandleCreated and IsDisposed guards before any control is touched.
        /// </summary>
        private void DriveHotRebootForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 停止重启后台工作
            Reboot_Stop();
        }
        #endregion 结束 - 窗体事件
    }
}
