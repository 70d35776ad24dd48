/*
 * Turns progress events from background drive-communication workers into status-bar messages, and
 * starts and stops several of those workers. The workers cover a servo-enable toggle on two axes,
 * alarm confirmation on two axes, and an emergency stop. Each worker event handler runs on the
 * thread that raised it. It only forwards its event arguments through BeginInvoke to a matching
 * _Update method, which runs on the UI thread and builds text from localized strings. An _Start
 * method fills a fresh parameter object with the device serial number, the active comm server, the
 * drive info and a data object bound to one axis index, then runs its worker. The Initialize
 * methods must create each worker and wire its eight events before that worker is started.
 */
using DeviceComm.Drive;
using PortComm.Server;
using System;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {

        #region 讀取線程工作者(SonOff)事件處理

        /// <summary>
        /// 當驅動器Son On/Off工作開始事件處理
        /// (軸1: STX0_800h_0020h = 1/2/3/4 或 STX0_900h_0020h = 1/2/3/4)
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke throws if the form has no window handle, and a worker can raise this
            // event after the form has closed. The post is therefore skipped in both cases, and
            // the event is dropped without any message.
            if (IsHandleCreated && !IsDisposed)
            {
                // BeginInvoke queues SonOff_TaskStart_Update on the UI thread and returns at once,
                // so the worker thread never waits for the status bar. The event args travel as
                // the single element of the argument array that the AsyncMethod delegate receives.
                BeginInvoke(
                    new AsyncMethod(SonOff_TaskStart_Update),
                    new object[] { e }
                    );
            }
        }
        /// <summary>
        /// 用來顯示目標軸 伺服使能ON/OFF 訊息用。
        /// </summary>
        /// <param name="e">事件參數</param>
        private void SonOff_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // A start event without a task has nothing to report, so the method returns before any
            // status-bar text is written.
            if (e.Task == null) { return; }

            string msg = "";
            // The axis label is prepended only when theDrvInfo reports one of the two series
            // tested here; other drives get the bare message. Handlers for the first worker of
            // each pair use the "Axis1" key, and handlers for the second worker use "Axis2".
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true )
            { msg = GetCommonString("Axis1") + ": "; }

            // Task 1 is announced with the toggle text and task 2 with the check text. For any
            // other ID, only the prefix, if one applies, reaches the status bar. Example: ID 2 on
            // a matching series shows the "Axis1" string, then ": ", then the "Main_IsEnsureSon"
            // string.
            if (e.Task.ID == 1)
            {
                msg += GetCommonString("Main_IsToggleSon");
            }
            else if (e.Task.ID == 2)
            {
                msg += GetCommonString("Main_IsEnsureSon");
            }

            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器Son On/Off工作結束事件處理
        /// (軸1: STX0_800h_0020h = 1/2/3/4 或 STX0_900h_0020h = 1/2/3/4)
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // Same guard and UI-thread marshalling as theSonOffWorker_TaskStart, here targeting
            // SonOff_TaskEnd_Update.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff_TaskEnd_Update),
                    new object[] { e }
                    );
            }
        }
        /// <summary>
        /// 用來顯示目標軸 伺服使能ON/OFF 訊息用。
        /// </summary>
        /// <param name="e">事件參數</param>
        private void SonOff_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Without a task there is no ID or Result to branch on, so no end message is produced.
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                 theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }

            // Task 1 only reports failure. A Result of 1 posts nothing, and any other Result shows
            // the toggle-failure text as a warning, with the axis prefix in front when one
            // applies.
            if (e.Task.ID == 1 )
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    msg += GetCommonString("Main_FailToToggleSon");
                    StatusBar_ShowWarningMessage(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                // For task 2, a Result of 1 picks between the on and off texts according to
                // theSonOffData.SonIsOn. Any other Result shows the check-failure text as a
                // warning. Example: Result 1 with SonIsOn false on a non-matching series shows
                // only the "Main_SonIsOff" string as a normal message.
                if (e.Task.Result == 1)
                {
                    // SonIsOn comes from the theSonOffData field, not from the event args. It
                    // therefore holds whatever state that object has when this update finally runs
                    // on the UI thread.
                    if (theSonOffData.SonIsOn)
                    {//伺服準備好
                        msg += GetCommonString("Main_SonIsSon");
                        StatusBar_ShowMessage(msg);
                    }
                    else
                    {//伺服Off
                        msg += GetCommonString("Main_SonIsOff");
                        StatusBar_ShowMessage(msg);
                    }
                }
                else
                {
                    msg += GetCommonString("Main_FailToEnsureSon");
                    StatusBar_ShowWarningMessage(msg);
                }
            }
        }

        /// <summary>
        /// 當驅動器Son On/Off工作重試事件處理
        /// (軸1; STX0_800h_0020h = 1/2/3/4 或 STX0_900h_0020h = 1/2/3/4)
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            // Same guard and marshalling as the other handlers; retries can arrive several times
            // for one task.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff_CommErrorRetry_Update),
                    new object[] { e }
                    );
            }
        }
        /// <summary>
        /// 用來顯示目標軸 伺服使能ON/OFF 訊息用。
        /// </summary>
        /// <param name="e">事件參數</param>
        private void SonOff_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // The retry update does not check e.Task, because it uses only the try counters on the
            // event args.
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                 theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }
            // The counters are appended in full-width parentheses. Example: TryIndex 2 and
            // TryCount 5 give the localized retry text followed by "（2/5） ...", shown as a
            // warning.
            msg = msg + GetCommonString("Comm_ErrorOccurRetry") +
                "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            StatusBar_ShowWarningMessage(msg);
        }

        /// <summary>
        /// 當驅動器Son On/Off背景工作例外發生事件處理
        /// (軸1; STX0_800h_0020h = 1/2/3/4 或 STX0_900h_0020h = 1/2/3/4)
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            // Exception events are marshalled the same way, so the UI changes below also run on
            // the UI thread.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff_HasException_Update),
                    new object[] { e }
                    );
            }
        }
        /// <summary>
        /// 用來顯示目標軸 伺服使能ON/OFF 訊息用。
        /// </summary>
        /// <param name="e">事件參數</param>
        private void SonOff_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();//有例外表示目前的工作結束
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                 theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }
            // e.ExceptionObject.Message is read with no null check, so this update relies on every
            // HasException event carrying an exception object. Its text follows " >> " after the
            // localized exception string.
            msg = msg + GetCommonString("Comm_HasException") +
                " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(msg);
        }

        #endregion

        #region 讀取線程工作者2(SonOff2)事件處理

        /// <summary>
        /// 目前伺服使能Off工作者2 是否在執行。
        /// </summary>
        /// <returns></returns>
        private bool SonOff2_IsRunning()
        {
            // Returns the worker's own running flag, the same flag SonOff2_Start and SonOff2_Stop
            // use as their guards.
            return theSonOffWorker2.IsRunning;
        }
        /// <summary>
        /// 開始啟動伺服使能Off工作者2的執行。
        /// </summary>
        private void SonOff2_Start()
        {
            // Returning while the worker runs makes repeated calls harmless. A second run is never
            // started, and theSonOffData2 is not reassigned while the worker may still be using
            // it.
            if (theSonOffWorker2.IsRunning) { return; }

            // A new parameter object is built on each start. The serial number, comm server and
            // drive info are therefore taken as they are at this moment, not when the worker was
            // created.
            DriveSonToggleWorkerParameter thePara
                = new DriveSonToggleWorkerParameter();
            thePara.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            thePara.TheCommServer = theActiveCommServer;
            thePara.DrvInfo = theDrvInfo;
            // Index 1 selects the second axis from the data manager, while the first alarm worker
            // and the emergency-stop worker use index 0. The axis info is stored on
            // theSonOffData2, the object SonOff2_TaskEnd_Update later reads SonIsOn from.
            int targetAxisIndex = 1;
            theSonOffData2.AxisInfoObject
                = theDrvPrj.DataMgr.GetAxisInfo(targetAxisIndex);
            thePara.Data = theSonOffData2;
            // After Run, the worker reports progress only through the events wired in
            // InitializeSonOffWorker2, so that method has to have run first.
            theSonOffWorker2.Run(thePara);
        }
        /// <summary>
        /// 停止伺服使能Off工作者2的執行。
        /// </summary>
        private void SonOff2_Stop()
        {
            // Stop is called only while the worker reports running, so calling SonOff2_Stop when
            // the worker is idle does nothing.
            if (theSonOffWorker2.IsRunning)
            {
                theSonOffWorker2.Stop();
            }
        }

        /// <summary>
        /// 初始化伺服使能Off工作者2相關。
        /// </summary>
        private void InitializeSonOffWorker2()
        {
            // SonOff2_IsRunning, SonOff2_Start and SonOff2_Stop all dereference theSonOffWorker2,
            // so it must be created here before any of them is used. Calling this again replaces
            // the worker, and the earlier instance keeps its own subscriptions.
            theSonOffWorker2 = new DriveSonOffWorker();
            // All eight worker events are routed to handlers in this region, and each handler only
            // forwards to a matching SonOff2_*_Update method on the UI thread.
            theSonOffWorker2.WorkStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_WorkStart);
            theSonOffWorker2.WorkEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_WorkEnd);
            theSonOffWorker2.MatchDriveInfoStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_MatchDriveInfoStart);
            theSonOffWorker2.MatchDriveInfoEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_MatchDriveInfoEnd);
            theSonOffWorker2.TaskStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_TaskStart);
            theSonOffWorker2.TaskEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_TaskEnd);
            theSonOffWorker2.CommErrorRetry +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_CommErrorRetry);
            theSonOffWorker2.HasException +=
                new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker2_HasException);
        }

        /// <summary>
        /// 當驅動器讀取工作2開始事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // The worker-level start event arrives before any task events of a run and is
            // forwarded like the others.
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_WorkStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // The start and end of a whole run go to the shared CommStart_Update and
            // CommEnd_Update, the same routines the alarm workers call from their own work-start
            // and work-end updates.
            CommStart_Update();
        }

        /// <summary>
        /// 當驅動器讀取工作2結束事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_WorkEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Paired with CommStart_Update above; the exception updates also call CommEnd_Update,
            // so both paths reach it.
            CommEnd_Update();
        }

        /// <summary>
        /// 當驅動器讀取工作2開始匹配驅動器資訊事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_MatchDriveInfoStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = "";
            // Messages from this worker use the "Axis2" prefix because SonOff2_Start binds it to
            // axis index 1.
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }
            msg += GetCommonString("Comm_MatchDriveInfoStart");
            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取工作2結束匹配驅動器資訊事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_MatchDriveInfoEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only a comm status other than 10000u is reported, as a warning whose text comes from
            // GetCommStatusString. A status equal to 10000u posts nothing from this handler.
            if (e.TheCommStatus != 10000u)
            {
                string msg = "";
                if (theDrvInfo.IsLTS600Series() == true ||
                    theDrvInfo.IsLES600Series() == true)
                { msg = GetCommonString("Axis2") + ": "; }
                msg += GetCommStatusString(e.TheCommStatus);
                StatusBar_ShowWarningMessage(msg);
            }
        }

        /// <summary>
        /// 當驅動器讀取狀態2工作1開始事件處理
        /// (軸2: STX1_800h_0120h = 1/2/3/4  或  STX1_900h_0120h = 1/2/3/4)
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_TaskStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // The task-start logic matches SonOff_TaskStart_Update, differing only in the "Axis2"
            // prefix key.
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }


            // Task 1 gets the toggle text, task 2 the check text, and any other ID shows just the
            // prefix, if one applies.
            if (e.Task.ID == 1)
            {
                msg += GetCommonString("Main_IsToggleSon");
            }
            else if (e.Task.ID == 2)
            {
                msg += GetCommonString("Main_IsEnsureSon");
            }

            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取狀態2工作1結束事件處理
        /// (軸2: STX1_800h_0120h = DATA  或  STX1_900h_0120h = DATA)
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_TaskEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A missing task ends the update before any text is built, as in the first axis
            // handler.
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }

            // After task 1 is handled, the method returns, so the task 2 checks below never run
            // for it. A Result of 1 posts nothing, and any other Result posts the toggle-failure
            // warning.
            if (e.Task.ID == 1 )
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    msg += GetCommonString("Main_FailToToggleSon");
                    StatusBar_ShowWarningMessage(msg);
                }
                return;
            }

            if (e.Task.ID == 2)
            {
                // With Result 1, the text depends on theSonOffData2.SonIsOn, the object
                // SonOff2_Start passed to the worker. Example: SonIsOn true on a matching series
                // gives the "Axis2" string, ": ", then the "Main_SonIsSon" string.
                if (e.Task.Result == 1)
                {
                    if (theSonOffData2.SonIsOn)
                    {//伺服準備好
                        msg += GetCommonString("Main_SonIsSon");
                        StatusBar_ShowMessage(msg);
                    }
                    else
                    {//伺服Off
                        msg += GetCommonString("Main_SonIsOff");
                        StatusBar_ShowMessage(msg);
                    }
                }
                else
                {

                    // Any Result other than 1 for task 2 is shown as the check-failure warning.
                    msg += GetCommonString("Main_FailToEnsureSon");
                    StatusBar_ShowWarningMessage(msg);
                }
                return;
            }
        }

        /// <summary>
        /// 當驅動器狀態2工作中的驅動器重試事件處理通知
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_CommErrorRetry_Update),
                    new object[] { e }
                    );
            }
        }
        /// <summary>
        /// Retry text is built as in the first axis handler, with the "Axis2" prefix when
        /// theDrvInfo matches either series.
        /// </summary>
        private void SonOff2_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }
            // Example: TryIndex 1 and TryCount 3 append "（1/3） ..." after the localized retry
            // text, and the result is shown as a warning.
            msg = msg + GetCommonString("Comm_ErrorOccurRetry") +
                        "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            StatusBar_ShowWarningMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取工作2例外發生事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theSonOffWorker2_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(SonOff2_HasException_Update),
                    new object[] { e }
                    );
            }
        }
        private void SonOff2_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // As with the first axis, e.ExceptionObject is dereferenced without a check, so each
            // exception event from this worker must carry one.
            CommEnd_Update();//有例外表示目前的工作結束
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }
            msg = msg + GetCommonString("Comm_HasException") +
                " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(msg);
        }

        #endregion

        #region 讀取線程工作者(ConfirmAlarm)事件處理

        /// <summary>
        /// 目前異常警報確認工作者 是否在執行。
        /// </summary>
        /// <returns></returns>
        private bool ConfirmAlarm_IsRunning()
        {
            // Reports the alarm worker's running flag, the same flag that guards
            // ConfirmAlarm_Start and ConfirmAlarm_Stop.
            return theConfirmAlarmWorker.IsRunning;
        }
        /// <summary>
        /// 開始啟動異常警報確認工作者的執行。
        /// </summary>
        private void ConfirmAlarm_Start()
        {
            // A second call while the worker runs returns at once, without touching
            // theConfirmAlarmData or the worker.
            if (theConfirmAlarmWorker.IsRunning) { return; }

            // The alarm workers take a ConfirmAlarmWorkerParameter but fill the same four values
            // as the servo-enable parameter: serial number, comm server, drive info and data
            // object.
            ConfirmAlarmWorkerParameter thePara
               = new ConfirmAlarmWorkerParameter();
            thePara.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            thePara.TheCommServer = theActiveCommServer;
            thePara.DrvInfo = theDrvInfo;
            // Index 0 binds this worker to the first axis, which is why its messages use the
            // "Axis1" prefix. theConfirmAlarmData receives that axis info and is then handed to
            // the worker.
            int targetAxisIndex = 0;
            theConfirmAlarmData.AxisInfoObject
                = theDrvPrj.DataMgr.GetAxisInfo(targetAxisIndex);
            thePara.Data = theConfirmAlarmData;
            // Progress from this run arrives through the handlers wired in
            // InitializeConfirmAlarmWorker.
            theConfirmAlarmWorker.Run(thePara);
        }
        /// <summary>
        /// 停止異常警報確認工作者的執行。
        /// </summary>
        private void ConfirmAlarm_Stop()
        {
            // The running check makes ConfirmAlarm_Stop safe to call repeatedly or when the worker
            // never started.
            if (theConfirmAlarmWorker.IsRunning)
            {
                theConfirmAlarmWorker.Stop();
            }
        }

        /// <summary>
        /// 初始化異常警報確認工作者相關。
        /// </summary>
        private void InitializeConfirmAlarmWorker()
        {
            // ConfirmAlarm_IsRunning, ConfirmAlarm_Start and ConfirmAlarm_Stop all read
            // theConfirmAlarmWorker, so this must create it before any of them is called.
            theConfirmAlarmWorker = new ConfirmAlarmWorker();
            // The eight alarm-worker events are routed to the handlers below, and each one
            // forwards to a ConfirmAlarm_*_Update method through BeginInvoke.
            theConfirmAlarmWorker.WorkStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_WorkStart);
            theConfirmAlarmWorker.WorkEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_WorkEnd);
            theConfirmAlarmWorker.MatchDriveInfoStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_MatchDriveInfoStart);
            theConfirmAlarmWorker.MatchDriveInfoEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_MatchDriveInfoEnd);
            theConfirmAlarmWorker.TaskStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_TaskStart);
            theConfirmAlarmWorker.TaskEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_TaskEnd);
            theConfirmAlarmWorker.CommErrorRetry +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_CommErrorRetry);
            theConfirmAlarmWorker.HasException +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker_HasException);
        }

        /// <summary>
        /// 當驅動器讀取工作開始事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_WorkStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // A whole alarm run is bracketed by the same CommStart_Update and CommEnd_Update calls
            // that the servo-enable worker uses.
            CommStart_Update();
        }

        /// <summary>
        /// 當驅動器讀取工作結束事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_WorkEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        /// <summary>
        /// 當驅動器讀取工作開始匹配驅動器資訊事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_MatchDriveInfoStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = "";
            // The "Axis1" prefix appears only for the two series theDrvInfo tests; otherwise just
            // the matching text is shown.
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }
            msg += GetCommonString("Comm_MatchDriveInfoStart");
            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取工作結束匹配驅動器資訊事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_MatchDriveInfoEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // As with the other workers, only a status other than 10000u produces a warning from
            // GetCommStatusString, and equality leaves this handler silent.
            if (e.TheCommStatus != 10000u)
            {
                string msg = "";
                if (theDrvInfo.IsLTS600Series() == true ||
                    theDrvInfo.IsLES600Series() == true)
                { msg = GetCommonString("Axis1") + ": "; }
                msg += GetCommStatusString(e.TheCommStatus);
                StatusBar_ShowWarningMessage(msg);
            }
        }

        /// <summary>
        /// 當驅動器異常警報確認工作開始事件處理
        /// (軸1:  SSR0_z15_30(Z系列產品)    或 SSR0_000h_100Eh(以後系列產品))
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_TaskStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // Without a task there is no ID to check, so nothing is written.
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }

            // Only task 1 adds the alarm-check text; for any other ID the status bar gets just the
            // prefix, if one applies.
            if (e.Task.ID == 1)
            {
                msg += GetCommonString("Main_EnsureAlarm");
            }
            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器異常警報確認工作結束事件處理
        /// (軸1:  SSR0_z15_30(Z系列產品)    或 SSR0_000h_100Eh(以後系列產品))
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_TaskEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }

            // Only task 1 is handled, and unlike the servo toggle it reports success as well.
            // Result 1 shows the finished text as a normal message, and any other Result shows the
            // failure text as a warning.
            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)
                {
                    msg += GetCommonString("Main_EnsureAlarmFinish");
                    StatusBar_ShowMessage(msg);
                }
                else
                {
                    msg += GetCommonString("Main_FailToEnsureAlarm");
                    StatusBar_ShowWarningMessage(msg);
                }
            }
        }

        /// <summary>
        /// 當驅動器讀取工作中的驅動器重試事件處理通知
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_CommErrorRetry_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string msg = "";
            // The retry message uses the same layout as the servo-enable workers, with "Axis1" as
            // the prefix key.
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }
            // Example: TryIndex 3 and TryCount 3 give the retry text followed by "（3/3） ...".
            msg = msg + GetCommonString("Comm_ErrorOccurRetry") +
                        "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            StatusBar_ShowWarningMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取工作例外發生事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm_HasException_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // The localized exception text and the exception's own message are joined by " >> "
            // below; ExceptionObject must not be null here.
            CommEnd_Update();//有例外表示目前的工作結束
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis1") + ": "; }
            msg = msg + GetCommonString("Comm_HasException") +
                " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(msg);
        }

        #endregion

        #region 讀取線程工作者2(ConfirmAlarm2)事件處理

        /// <summary>
        /// 目前異常警報確認工作者2 是否在執行。
        /// </summary>
        /// <returns></returns>
        private bool ConfirmAlarm2_IsRunning()
        {
            // Returns the running flag of the second alarm worker, the same flag used by
            // ConfirmAlarm2_Start and ConfirmAlarm2_Stop.
            return theConfirmAlarmWorker2.IsRunning;
        }
        /// <summary>
        /// 開始啟動異常警報確認工作者2的執行。
        /// </summary>
        private void ConfirmAlarm2_Start()
        {
            // The guard keeps a second start from reassigning theConfirmAlarmData2 while a run is
            // active.
            if (theConfirmAlarmWorker2.IsRunning) { return; }

            ConfirmAlarmWorkerParameter thePara
               = new ConfirmAlarmWorkerParameter();
            thePara.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            thePara.TheCommServer = theActiveCommServer;
            thePara.DrvInfo = theDrvInfo;
            // Index 1 binds this worker to the second axis. The result goes into
            // theConfirmAlarmData2, a separate object from the first alarm worker's
            // theConfirmAlarmData, so the two axes never share alarm data.
            int targetAxisIndex = 1;
            theConfirmAlarmData2.AxisInfoObject
                = theDrvPrj.DataMgr.GetAxisInfo(targetAxisIndex);
            thePara.Data = theConfirmAlarmData2;
            // Events from this run come back through the handlers wired in
            // InitializeConfirmAlarmWorker2.
            theConfirmAlarmWorker2.Run(thePara);
        }
        /// <summary>
        /// 停止異常警報確認工作者2的執行。
        /// </summary>
        private void ConfirmAlarm2_Stop()
        {
            // Stop is issued only while the second alarm worker is running.
            if (theConfirmAlarmWorker2.IsRunning)
            {
                theConfirmAlarmWorker2.Stop();
            }
        }

        /// <summary>
        /// 初始化異常警報確認工作者2相關。
        /// </summary>
        private void InitializeConfirmAlarmWorker2()
        {
            // A second ConfirmAlarmWorker instance is created, so the two axes can run
            // independently, each with its own parameter and data object.
            theConfirmAlarmWorker2 = new ConfirmAlarmWorker();
            // Each of the eight events gets its own handler in this region, and those handlers
            // differ from the first alarm worker's only in the "Axis2" prefix and the data object.
            theConfirmAlarmWorker2.WorkStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_WorkStart);
            theConfirmAlarmWorker2.WorkEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_WorkEnd);
            theConfirmAlarmWorker2.MatchDriveInfoStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_MatchDriveInfoStart);
            theConfirmAlarmWorker2.MatchDriveInfoEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_MatchDriveInfoEnd);
            theConfirmAlarmWorker2.TaskStart +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_TaskStart);
            theConfirmAlarmWorker2.TaskEnd +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_TaskEnd);
            theConfirmAlarmWorker2.CommErrorRetry +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_CommErrorRetry);
            theConfirmAlarmWorker2.HasException +=
                new EventHandler<DrvCommWorkerEventArgs>(theConfirmAlarmWorker2_HasException);
        }

        /// <summary>
        /// 當驅動器讀取工作開始事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_WorkStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Uses the same shared start routine as every other worker here.
            CommStart_Update();
        }

        /// <summary>
        /// 當驅動器讀取工作結束事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_WorkEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Uses the same shared end routine, which the exception update below also calls.
            CommEnd_Update();
        }

        /// <summary>
        /// 當驅動器讀取工作開始匹配驅動器資訊事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_MatchDriveInfoStart_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = "";
            // Shown with the "Axis2" prefix when theDrvInfo matches either tested series.
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }
            msg += GetCommonString("Comm_MatchDriveInfoStart");
            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取工作結束匹配驅動器資訊事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_MatchDriveInfoEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // A status equal to 10000u is not reported; any other value is turned into text by
            // GetCommStatusString and shown as a warning.
            if (e.TheCommStatus != 10000u)
            {
                string msg = "";
                if (theDrvInfo.IsLTS600Series() == true ||
                    theDrvInfo.IsLES600Series() == true)
                { msg = GetCommonString("Axis2") + ": "; }
                msg += GetCommStatusString(e.TheCommStatus);
                StatusBar_ShowWarningMessage(msg);
            }
        }

        /// <summary>
        /// 當驅動器讀取狀態2工作1開始事件處理
        /// (軸2:  SSR1_z15_30(Z系列產品)    或 SSR1_000h_100Eh(以後系列產品))
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_TaskStart_Update),
                    new object[] { e}
                    );
            }
        }
        private void ConfirmAlarm2_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }

            // Task 1 adds the alarm-check text; any other ID leaves only the "Axis2" prefix, or no
            // text when no prefix applies.
            if (e.Task.ID == 1)
            {
                msg += GetCommonString("Main_EnsureAlarm");
            }
            StatusBar_ShowMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取狀態2工作1結束事件處理
        /// (軸2:  SSR1_z15_30(Z系列產品)    或 SSR1_000h_100Eh(以後系列產品))
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_TaskEnd_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) { return; }

            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }

            if (e.Task.ID == 1)
            {
                // Result 1 shows the finished text as a normal message, and any other value shows
                // the failure text as a warning. Example: Result 0 on a matching series gives the
                // "Axis2" string, ": ", then the "Main_FailToEnsureAlarm" string.
                if (e.Task.Result == 1)
                {
                    msg += GetCommonString("Main_EnsureAlarmFinish");
                    StatusBar_ShowMessage(msg);
                }
                else
                {
                    msg += GetCommonString("Main_FailToEnsureAlarm");
                    StatusBar_ShowWarningMessage(msg);
                }
            }
        }

        /// <summary>
        /// 當驅動器讀取工作中的驅動器重試事件處理通知
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_CommErrorRetry_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }
            // Example: TryIndex 2 and TryCount 4 append "（2/4） ..." after the retry text for the
            // second axis.
            msg = msg + GetCommonString("Comm_ErrorOccurRetry") +
                        "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            StatusBar_ShowWarningMessage(msg);
        }

        /// <summary>
        /// 當驅動器讀取工作例外發生事件處理
        /// </summary>
        /// <param name="sender">呼叫端物件</param>
        /// <param name="e">事件參數</param>
        private void theConfirmAlarmWorker2_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(
                    new AsyncMethod(ConfirmAlarm2_HasException_Update),
                    new object[] { e }
                    );
            }
        }
        private void ConfirmAlarm2_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // After the shared end routine, the status bar shows the exception text with the
            // "Axis2" prefix when one applies.
            CommEnd_Update();//有例外表示目前的工作結束
            string msg = "";
            if (theDrvInfo.IsLTS600Series() == true ||
                theDrvInfo.IsLES600Series() == true)
            { msg = GetCommonString("Axis2") + ": "; }
            msg = msg + GetCommonString("Comm_HasException") +
                " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(msg);
        }

        #endregion

        #region 讀取線程工作者(Emg)事件處理

        /// <summary>
        /// 目前緊急停止工作者 是否在執行。
        /// </summary>
        /// <returns></returns>
        private bool Emg_IsRunning()
        {
            // Returns the emergency-stop worker's running flag, the same flag that guards
            // Emg_Start and Emg_Stop.
            return theEmgWorker.IsRunning;
        }
        /// <summary>
        /// 開始啟動緊急停止工作者的執行。
        /// </summary>
        private void Emg_Start()
        {
            // Returning while the worker runs means a second request never starts another run or
            // reassigns theEmgData.
            if (theEmgWorker.IsRunning) { return; }

            // The emergency-stop parameter is filled with the same four values as the other
            // workers: serial number, comm server, drive info and data object.
            DriveEmgWorkerParameter thePara
                = new DriveEmgWorkerParameter();
            thePara.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            thePara.TheCommServer = theActiveCommServer;
            thePara.DrvInfo = theDrvInfo;
            // Index 0 binds the emergency-stop data to the first axis. theEmgData receives that
            // axis info before the worker is run with it.
            int targetAxisIndex = 0;
            theEmgData.AxisInfoObject
                = theDrvPrj.DataMgr.GetAxisInfo(targetAxisIndex);
            thePara.Data = theEmgData;
            theEmgWorker.Run(thePara);
        }
        /// <summary>
        /// 停止緊急停止工作者的執行。
        /// </summary>
        private void Emg_Stop()
        {
            // Stop is called only while the emergency-stop worker reports running, so calling
            // Emg_Stop when it is idle has no effect.
            if (theEmgWorker.IsRunning)
            {
                theEmgWorker.Stop();
            }
        }

        #endregion

    }
}
