/*
 * Reads and writes a drive's CANopen configuration through two background workers, a read worker
 * and a write worker, and reports their progress in the status label. Both workers get a fresh
 * parameter object on each run, built from the loaded project, the active communication server and
 * one shared CANopenConfigData instance. Worker events are passed to the UI thread with
 * BeginInvoke and turned into coloured status messages and button enable states. LoadProject must
 * be called before the form is first shown, because becoming visible starts a read that
 * dereferences the project. Closing the form stops both workers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Project;
using ServoLib.Language;
using ServoLib.UI.Utility;
using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public partial class CANopenConfigForm : Form
    {
        /// <summary>
        /// Caches the project, its drive info and its device serial number, then builds the
        /// configuration grid. It must run before the form becomes visible, since Read_Start reads
        /// DeviceSn through theDrvProj.
        /// </summary>
        public void LoadProject(DriveProject proj)
        {
            this.theDrvProj = proj;
            this.theDrvInfo = proj.DrvInfo;
            this.theDbusSn = (uint)proj.DataMgr.CommSetInfo.DeviceSn;

            LoadConfigGrid();
        }

        /// <summary>
        /// Stays null until LoadProject runs; Read_Start and Write_Start dereference it without a
        /// null check.
        /// </summary>
        private DriveProject theDrvProj = null;
        private DriveInfo theDrvInfo = null;
        /// <summary>
        /// Filled by LoadProject, but Read_Start and Write_Start read DeviceSn from the project
        /// again on every run, so a serial number changed after loading still reaches the workers.
        /// </summary>
        private UInt32 theDbusSn = 0;

        /// <summary>
        /// Created once in Initialize and passed as arg.Data to both workers, so a read and a write
        /// work on the same object.
        /// </summary>
        private CANopenConfigData theCfgData = null;

        /// <summary>
        /// While true, every time the form becomes visible a read starts; nothing in this class
        /// sets it to false.
        /// </summary>
        private bool EnableAutoRead = true;
        /// <summary>
        /// Holds the text of the most recent failure. Retry, match-failure and exception handlers
        /// set it, and a successful drive-info match resets it to the empty string.
        /// </summary>
        private string theErrorMessage = "";
        private CANopenConfigReadWorker theReadWorker = null;
        private CANopenConfigWriteWorker theWriteWorker = null;

        /// <summary>
        /// Matches the signature of the *_Update methods, so BeginInvoke can pass the worker's
        /// event args as the single argument.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public CANopenConfigForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist. It also creates the workers
            // before VisibleChanged is hooked, so the handler never sees a null worker.
            Initialize();
        }

        /// <summary>
        /// Order matters here: both workers are created and subscribed before the form events are
        /// attached, so any visibility change can safely call Read_Start.
        /// </summary>
        private void Initialize()
        {
            this.theCfgData = new CANopenConfigData();
            LoadReadWorker();
            LoadWriteWorker();

            this.VisibleChanged += CANopenConfigForm_VisibleChanged;
            this.FormClosing += CANopenConfigForm_FormClosing;
        }
        private void CANopenConfigForm_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both show and hide; the Visible check starts a read only when the form is
            // shown. Read_Start ignores the call if a read is already running.
            if (this.Visible && this.EnableAutoRead)
            {
                Read_Start();
            }
        }

        private void CANopenConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any running read and write so their events stop arriving once the form is
            // gone. Each stop is skipped if that worker is idle.
            Read_Stop();
            Write_Stop();
        }

        private void button_Write_Click(object sender, EventArgs e)
        {
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            Read_Start();
        }

        private void button_Import_Click(object sender, EventArgs e)
        {
        }
        private void button_Export_Click(object sender, EventArgs e)
        {
        }
        private void button_Monitor_Click(object sender, EventArgs e)
        {
        }

        private void LoadConfigGrid()
        {
        }

        #region 读取参数通讯

        /// <summary>
        /// Starts one read run. A second call while a run is active does nothing, so repeated
        /// clicks or visibility changes never start overlapping reads.
        /// </summary>
        private void Read_Start()
        {
            if (this.theReadWorker.IsRunning)
            {
                return;
            }

            CANopenConfigWorkerParameter arg = new CANopenConfigWorkerParameter();
            arg.DrvInfo = this.theDrvInfo;
            arg.DeviceSn = (UInt32)this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            // The communication server is looked up at call time, so each run uses whichever
            // server is active at that moment.
            arg.TheCommServer = DriveCommService.GetActiveCommServer();
            arg.Data = this.theCfgData;
            this.theReadWorker.Run(arg);
        }
        private void Read_Stop()
        {
            if (this.theReadWorker.IsRunning)
            {
                this.theReadWorker.Stop();
            }
        }

        /// <summary>
        /// Subscribes all eight worker events once, at construction. Each handler follows the same
        /// pattern: a guard, then BeginInvoke to a matching *_Update method on the UI thread.
        /// </summary>
        private void LoadReadWorker()
        {
            this.theReadWorker = new CANopenConfigReadWorker();
            this.theReadWorker.WorkStart += TheReadWorker_WorkStart;
            this.theReadWorker.WorkEnd += TheReadWorker_WorkEnd;
            this.theReadWorker.MatchDriveInfoStart += TheReadWorker_MatchDriveInfoStart;
            this.theReadWorker.MatchDriveInfoEnd += TheReadWorker_MatchDriveInfoEnd;
            this.theReadWorker.TaskStart += TheReadWorker_TaskStart;
            this.theReadWorker.TaskEnd += TheReadWorker_TaskEnd;
            this.theReadWorker.CommErrorRetry += TheReadWorker_CommErrorRetry;
            this.theReadWorker.HasException += TheReadWorker_HasException;
        }
        private void TheReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle. Events that arrive before the handle exists or
            // after disposal are dropped, not queued.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_WorkStart_Update), e);
            }
        }
        private void Read_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Disables all buttons for the length of the run, so a read and a write cannot be
            // started together from the UI.
            CommStart_Update();

            string message = "读取配置...";
            Status_ShowNormalMessage(message);
        }

        private void TheReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_WorkEnd_Update), e);
            }
        }
        private void Read_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void TheReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_MatchDriveInfoStart_Update), e);
            }
        }
        private void Read_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string message = "正在验证机型信息...";
            Status_ShowWarningMessage(message);
        }
        private void TheReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_MatchDriveInfoEnd_Update), e);
            }
        }
        private void Read_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {

            // Any status other than 10000u counts as a failed match. The code is mapped to
            // localized text through GetCommStatusString and shown as a warning; otherwise a
            // success message appears and the stored error is cleared.
            if (e.TheCommStatus != 10000u)
            {
                string message = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(message);
                this.theErrorMessage = message;
                return;
            }

            string message1 = "机型信息验证成功...";
            Status_ShowOKMessage(message1);
            this.theErrorMessage = "";
        }

        private void TheReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_TaskStart_Update), e);
            }
        }
        private void Read_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_TaskEnd_Update), e);
            }
        }
        private void Read_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Events that carry no task are ignored; only a task with ID 1 is examined further.
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                }
            }
        }

        private void TheReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_CommErrorRetry_Update), e);
            }
        }
        private void Read_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows progress of the retry as index/count, for example TryIndex 2 and TryCount 3
            // give "（2/3）". The stored error gets a fixed generic text, not this progress text.
            string message = "发生通信错误，正在重试（" + e.TryIndex + "/" + e.TryCount + "） ...";
            Status_ShowWarningMessage(message);
            this.theErrorMessage = "发生通信错误！";
        }

        private void TheReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Read_HasException_Update), e);
            }
        }
        private void Read_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Re-enables the buttons here instead of relying on WorkEnd, so after an exception the
            // user can start another read or write whether or not WorkEnd follows.
            CommEnd_Update();

            string message = "发生异常：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(message);
            this.theErrorMessage = message;
        }
        #endregion

        #region 回写参数通讯

        /// <summary>
        /// Mirrors Read_Start for the write worker: it does nothing while a write is running and
        /// otherwise builds a fresh parameter object with the shared theCfgData.
        /// </summary>
        private void Write_Start()
        {
            if (this.theWriteWorker.IsRunning)
            {
                return;
            }

            CANopenConfigWorkerParameter arg = new CANopenConfigWorkerParameter();
            arg.DrvInfo = this.theDrvInfo;
            arg.DeviceSn = (UInt32)this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            arg.TheCommServer = DriveCommService.GetActiveCommServer();
            arg.Data = this.theCfgData;
            this.theWriteWorker.Run(arg);
        }
        private void Write_Stop()
        {
            if (this.theWriteWorker.IsRunning)
            {
                this.theWriteWorker.Stop();
            }
        }

        /// <summary>
        /// Hooks the write worker's eight events to UI-thread update methods, in the same way
        /// LoadReadWorker does for reads.
        /// </summary>
        private void LoadWriteWorker()
        {
            this.theWriteWorker = new CANopenConfigWriteWorker();
            this.theWriteWorker.WorkStart += TheWriteWorker_WorkStart;
            this.theWriteWorker.WorkEnd += TheWriteWorker_WorkEnd;
            this.theWriteWorker.MatchDriveInfoStart += TheWriteWorker_MatchDriveInfoStart;
            this.theWriteWorker.MatchDriveInfoEnd += TheWriteWorker_MatchDriveInfoEnd;
            this.theWriteWorker.TaskStart += TheWriteWorker_TaskStart;
            this.theWriteWorker.TaskEnd += TheWriteWorker_TaskEnd;
            this.theWriteWorker.CommErrorRetry += TheWriteWorker_CommErrorRetry;
            this.theWriteWorker.HasException += TheWriteWorker_HasException;
        }
        private void TheWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_WorkStart_Update), e);
            }
        }
        private void Write_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();

            string message = "写入配置...";
            Status_ShowNormalMessage(message);
        }

        private void TheWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_WorkEnd_Update), e);
            }
        }
        private void Write_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void TheWriteWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_MatchDriveInfoStart_Update), e);
            }
        }
        private void Write_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string message = "正在验证机型信息...";
            Status_ShowWarningMessage(message);
        }
        private void TheWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_MatchDriveInfoEnd_Update), e);
            }
        }
        private void Write_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {

            // Uses the same rule as the read side: only status 10000u leads to the success
            // message; any other value is shown as localized warning text and stored as the error.
            if (e.TheCommStatus != 10000u)
            {
                string message = GetCommStatusString(e.TheCommStatus);
                Status_ShowWarningMessage(message);
                this.theErrorMessage = message;
                return;
            }

            string message1 = "机型信息验证成功...";
            Status_ShowOKMessage(message1);
            this.theErrorMessage = "";
        }

        private void TheWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_TaskStart_Update), e);
            }
        }
        private void Write_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void TheWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_TaskEnd_Update), e);
            }
        }
        private void Write_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                }
            }
        }

        private void TheWriteWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_CommErrorRetry_Update), e);
            }
        }
        private void Write_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string message = "发生通信错误，正在重试（" + e.TryIndex + "/" + e.TryCount + "） ...";
            Status_ShowWarningMessage(message);
            this.theErrorMessage = "发生通信错误！";
        }

        private void TheWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(Write_HasException_Update), e);
            }
        }
        private void Write_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // As on the read side, an exception restores the buttons immediately and shows the
            // message in red.
            CommEnd_Update();

            string message = "发生异常：" + e.ExceptionObject.Message;
            Status_ShowErrorMessage(message);
            this.theErrorMessage = message;
        }
        #endregion

        #region 通讯相关
        /// <summary>
        /// Together with CommEnd_Update, controls all five operation buttons as one group;
        /// button_Monitor is toggled even though the designer hides it.
        /// </summary>
        private void CommStart_Update()
        {
            this.button_Read.Enabled = false;
            this.button_Write.Enabled = false;
            this.button_Import.Enabled = false;
            this.button_Export.Enabled = false;
            this.button_Monitor.Enabled = false;
        }
        private void CommEnd_Update()
        {
            this.button_Read.Enabled = true;
            this.button_Write.Enabled = true;
            this.button_Import.Enabled = true;
            this.button_Export.Enabled = true;
            this.button_Monitor.Enabled = true;
        }
        #endregion

        #region 输出消息

        // 绿色OK消息
        public void Status_ShowOKMessage(string message)
        {
            // Each Status_Show method sets background, foreground and text together, so the label
            // always takes the full colour scheme of the latest call: dark green for OK, red for
            // errors, dark orange for warnings and light gray with black text for normal progress.
            label_Message.BackColor = Color.DarkGreen;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        // 红色ERROR消息
        public void Status_ShowErrorMessage(string message)
        {
            label_Message.BackColor = Color.Red;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        // 橙色WARNNING消息
        public void Status_ShowWarningMessage(string message)
        {
            label_Message.BackColor = Color.DarkOrange;
            label_Message.ForeColor = Color.White;
            label_Message.Text = message;
        }
        // 灰色NORMAL消息
        public void Status_ShowNormalMessage(string message)
        {
            label_Message.BackColor = Color.LightGray;
            label_Message.ForeColor = Color.Black;
            label_Message.Text = message;
        }
        #endregion

        #region 语言
        /// <summary>
        /// Thin wrappers over LanguageManager, kept so the form's code looks up localized text in
        /// one place.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }

        private string GetCommStatusString(UInt32 commStatus)
        {
            // Translates a numeric communication status into a language key through
            // CommStatusText, then resolves that key to localized display text.
            string key = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(key);
        }
        #endregion
    }
}
