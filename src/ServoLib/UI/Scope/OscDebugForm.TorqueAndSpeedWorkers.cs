/*
 * Turns progress events from five drive-communication workers (torque gain write, torque debug,
 * speed gain write, speed debug and position gain write) into status-bar messages on this
 * oscilloscope debug form. Each Load method creates one worker and subscribes a pair of methods
 * per event: a first handler that may be called off the UI thread, and an update method that
 * BeginInvoke queues onto the UI thread. The update method looks up a localized string and shows
 * it as normal, success, warning or error info. The Start and Run methods fill an
 * OscDebugWorkerParam from the form's drive info, the project's device serial number, the active
 * comm server and the form's theDebugData, setting theAxisInfo on theDebugData first. Task ID and
 * Result codes carried in the event arguments decide which message, if any, replaces the current
 * status text.
 */
#region Using Directives

using System;
using System.Windows.Forms;
//ServoLib
using ServoLib;
using ServoLib.Data;
using ServoLib.Project;
using ServoLib.DataX;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using DeviceComm;
using DeviceComm.Drive;

//IXRANEX.Platform
//IXRANEX.Platform.Workarea

using DevComponents.DotNetBar;


#endregion Using Directives

namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {

        // TorqueWriteWorker
        #region TorqueWriteWorker

        // TorqueWriteWorker
        private void LoadTorqueWriteWorker()
        {
            // Creates a new torque gain write worker and subscribes six of its events. This is
            // fewer than the debug workers below, so a gain write shows no retry or drive-state
            // messages through this form. Every event is routed through a guard-and-BeginInvoke
            // handler paired with a UI-thread update method.
            theTorqueGainWriteWorker = new TorqueWriteWorker();
            theTorqueGainWriteWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheTorqueGainWriteWorker_WorkStart);
            theTorqueGainWriteWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheTorqueGainWriteWorker_WorkEnd);
            theTorqueGainWriteWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheTorqueGainWriteWorker_MatchDriveInfoEnd);

            theTorqueGainWriteWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheTorqueGainWriteWorker_TaskStart);
            theTorqueGainWriteWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheTorqueGainWriteWorker_TaskEnd);
            theTorqueGainWriteWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheTorqueGainWriteWorker_HasException);
        }
        private void TheTorqueGainWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a created window handle and throws without one, so an event that
            // arrives before the handle exists, or after the form is disposed, is dropped instead
            // of marshalled.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // BeginInvoke queues the update onto the UI thread and returns at once, so the worker
            // is not held up while the status bar changes. The object array carries e as the
            // single argument the update method takes.
            this.BeginInvoke(new AsyncMethod(this.TorqueGainWrite_WorkStart), new object[] { e });
        }
        private void TorqueGainWrite_WorkStart(DrvCommWorkerEventArgs e)
        {
        }
        private void TheTorqueGainWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // Same handle and disposal guard as the other handlers, so a worker that finishes
            // after the form closes does not touch the form.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.TorqueGainWrite_WorkEnd), new object[] { e });
        }
        private void TorqueGainWrite_WorkEnd(DrvCommWorkerEventArgs e)
        {
        }
        private void TheTorqueGainWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // Only the end of drive matching is subscribed for the write workers; the start of
            // matching is not wired here.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.TorqueGainWrite_MatchDriveInfoEnd), new object[] { e });
        }
        private void TorqueGainWrite_MatchDriveInfoEnd(DrvCommWorkerEventArgs e)
        {
        }
        private void TheTorqueGainWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Task start and task end are marshalled separately, so the "writing" text and the
            // final result arrive as two queued updates in the order the worker raised them.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.TorqueGainWrite_TaskStart), new object[] { e });
        }
        private void TorqueGainWrite_TaskStart(DrvCommWorkerEventArgs e)
        {
            // An event with no task object has no ID to match on, so it leaves the status text
            // unchanged.
            if (e.Task == null) return;

            // The gain write is the worker's only task, ID 1, so only it updates the status line.
            if (e.Task.ID == 1)
            {
                // The key is resolved to display text by GetCommonString and shown as normal info
                // while the gain write is still running.
                string str = this.GetCommonString("Osci_WritingTorqueGain");
                this.Status_ShowNormalInfo(str);

            } 
        }
        private void TheTorqueGainWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Queues the result handling so it runs on the UI thread after any update already
            // queued for the task start.
            this.BeginInvoke(new AsyncMethod(this.TorqueGainWrite_TaskEnd), new object[] { e });
        }
        private void TorqueGainWrite_TaskEnd(DrvCommWorkerEventArgs e)
        {
            // As with task start, an event without a task object is ignored.
            if (e.Task == null) return;

            // Only task ID 1 produces a message; events for any other ID fall through without
            // changing the status bar.
            if (e.Task.ID == 1)
            {
                // Result 1 counts as success; any other value, for example 0 or 2, shows the
                // gain-failure message that the speed gain write also uses.
                if (e.Task.Result == 1)
                {
                    string str = this.GetCommonString("Osci_WriteTorqueGainSuccess");
                    this.Status_ShowSuccessInfo(str);
                }
                else
                {
                    string str = this.GetCommonString("Osci_WriteGainFailed");
                    this.Status_ShowErrorInfo(str);
                }
            }
        }
        private void TheTorqueGainWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Exceptions from the worker are shown on the UI thread like every other event, rather
            // than being raised back into the caller.
            this.BeginInvoke(new AsyncMethod(this.TorqueGainWrite_HasException), new object[] { e });
        }
        private void TorqueGainWrite_HasException(DrvCommWorkerEventArgs e)
        {
            // Builds the text from a localized prefix, a colon and the exception's own Message,
            // e.g. the prefix text followed by ": " and the raw exception message.
            string str = this.GetCommonString("Comm_HasException") + ": " + e.ExceptionObject.Message;
            this.Status_ShowErrorInfo(str);
        }
        #endregion TorqueWriteWorker




        // Torque Debug
        #region Torque Debug Func

        private void TorqueDebug_Start()
        {
            // A second start while the worker is still running is ignored; it neither restarts nor
            // queues another run.
            if (theTorqueDebugWorker.IsRunning)
            {
                return;
            }

            // A fresh parameter object is built for every start, so values read below reflect the
            // form's state at the moment of starting.
            OscDebugWorkerParam param = new OscDebugWorkerParam();

            param.DrvInfo = this.theDrvInfo;
            // The device serial number comes from the project's communication settings, so the
            // worker targets the device those settings name.
            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            // The active comm server is fetched on each start, so a server that became active
            // after the last run is the one used for this run.
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // The axis info is set on theDebugData before it is attached; the speed and position
            // runs below do the same with the same field, so the axis stamp is refreshed whichever
            // worker starts.
            theDebugData.AxisInfoObject = theAxisInfo;
            param.Data = this.theDebugData;

            // Run receives the completed parameter; from here on, progress arrives only through
            // the events wired in LoadTorqueDebugWorker.
            theTorqueDebugWorker.Run(param);
        }
        private void TorqueDebug_Stop()
        {
            // Stop is called only while the worker runs, so stopping an idle worker does nothing.
            if (theTorqueDebugWorker.IsRunning == true)
            {
                theTorqueDebugWorker.Stop();
            }
        }
        #endregion

        // TorqueDebugWorker
        #region TorqueDebugWorker

        // TorqueDebugWorker
        private void LoadTorqueDebugWorker()
        {
            // Creates the torque debug worker and subscribes nine events. Compared with the write
            // workers, it adds drive-match start, drive-state checks and retry notices.
            // TorqueDebug_Start reads this field, so this method has to have created the worker
            // before a start is requested.
            theTorqueDebugWorker = new TorqueDebugWorker();

            theTorqueDebugWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_WorkStart);
            theTorqueDebugWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_WorkEnd);
            theTorqueDebugWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_MatchDriveInfoStart);
            theTorqueDebugWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_MatchDriveInfoEnd);
            theTorqueDebugWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_CheckDriveState);
            theTorqueDebugWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_TaskStart);
            theTorqueDebugWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_TaskEnd);
            theTorqueDebugWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_CommErrorRetry);
            theTorqueDebugWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theTorqueDebugWorker_HasException);
        }
        private void theTorqueDebugWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Guards against a missing handle or a disposed form before marshalling, as for the
            // write worker.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_WorkStart_Update), new object[] { e });
        }
        private void TorqueDebug_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theTorqueDebugWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // The end-of-work event is marshalled like the others; its update method does not
            // change the status text.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_WorkEnd_Update), new object[] { e });
            
        }
        private void TorqueDebug_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theTorqueDebugWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Marshalled for symmetry with the end-of-match event; the update it queues leaves the
            // status bar as it is.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_MatchDriveInfoStart_Update), new object[] { e });

        }
        private void TorqueDebug_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theTorqueDebugWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // The comm status travels in e, so the update method can read it on the UI thread
            // after this handler has returned.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_MatchDriveInfoEnd_Update), new object[] { e });
        }
        private void TorqueDebug_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Only a status other than DATA_OK is shown, so a successful drive match leaves the
            // previous status text in place. The text comes from the numeric comm status code.
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                string str = this.GetCommStatusString(e.TheCommStatus);
                this.Status_ShowErrorInfo(str);

            }
        }

        private void theTorqueDebugWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Drive-state notices go through the same handle and disposal guard before reaching
            // the UI thread.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_CheckDriveState_Update), new object[] { e });
        }
        private void TorqueDebug_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // e.Message is used as a resource key for GetCommonString rather than shown as is, and
            // the resulting text is styled as a warning, not an error.
            string str = this.GetCommonString(e.Message);
            this.Status_ShowWarningInfo(str);

        }

        private void theTorqueDebugWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Task starts are marshalled like every other event; the update method below inspects
            // only the task ID.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_TaskStart_Update), new object[] { e });
        }
        private void TorqueDebug_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;

            if (e.Task.ID == 1)
            {
            }
            else if (e.Task.ID == 2)
            {
            }
        }

        private void theTorqueDebugWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Task results are handled on the UI thread, where the status methods can update the
            // form's controls.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_TaskEnd_Update), new object[] { e });
        }
        private void TorqueDebug_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Events without a task object are ignored before any ID or Result is read.
            if (e.Task == null) return;

            // Task 1 reports only on failure: Result 1 shows nothing, and any other value shows
            // the read-drive-state error.
            if (e.Task.ID == 1)
            {
                if (e.Task.Result != 1)
                {
                    string str = this.GetCommonString("Osci_ReadDriveStateError");
                    this.Status_ShowErrorInfo(str);

                }
            }

            else if (e.Task.ID == 2)
            {
                // Task 2 has three outcomes: Result 1 shows the run-command success text, Result 2
                // shows the failure text, and any other value, e.g. 0, leaves the status bar
                // unchanged.
                if (e.Task.Result == 1)
                {
                    string str = this.GetCommonString("Osci_WriteRunCommandOK");
                    this.Status_ShowSuccessInfo(str);


                }

                else if (e.Task.Result == 2)
                {
                    string str = this.GetCommonString("Osci_FailToWriteRunCommand");
                    this.Status_ShowErrorInfo(str);
                }
            }
        }

        private void theTorqueDebugWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Retry notices are marshalled so the retry count can be shown while the worker keeps
            // trying.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_CommErrorRetry_Update), new object[] { e });
        }
        private void TorqueDebug_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Builds the retry text with full-width parentheses, e.g. TryIndex 2 and TryCount 3
            // give the localized text followed by "（2/3） ...".
            string str = this.GetCommonString("Comm_ErrorOccurRetry")
                + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            // A retry is shown as a warning because the worker is still trying; a final failure
            // would arrive through another event.
            this.Status_ShowWarningInfo(str);
        }

        private void theTorqueDebugWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Exceptions from the debug worker reach the status bar the same way as those from the
            // write workers.
            this.BeginInvoke(new AsyncMethod(this.TorqueDebug_HasException_Update), new object[] { e });
        }
        private void TorqueDebug_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Same format as the other exception messages: localized prefix, colon, then the
            // exception's Message.
            string str = this.GetCommonString("Comm_HasException") + ": " + e.ExceptionObject.Message;
            this.Status_ShowErrorInfo(str);

        }

        #endregion TorqueDebugWorker




        // SpeedWriteWorker
        #region SpeedWriteWorker
        private void SpeedGainWrite_Run()
        {
            // Ignores the request while a speed gain write is already running, so repeated clicks
            // do not start overlapping writes.
            if (theSpeedGainWriteWorker.IsRunning)
            {
                return;
            }

            // Builds the parameter the same way as the torque debug start: drive info, device
            // serial number, active comm server and the debug data.
            OscDebugWorkerParam param = new OscDebugWorkerParam();

            param.DrvInfo = this.theDrvInfo;
            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // Sets the current axis info on the debug data before handing it to the worker, as
            // every start in this file does.
            theDebugData.AxisInfoObject = theAxisInfo;
            param.Data = this.theDebugData;

            // Starts the speed gain write; its progress returns through the handlers wired in
            // LoadSpeedWriteWorker.
            theSpeedGainWriteWorker.Run(param);
        }
        private void SpeedGainWrite_Stop()
        {
            // Only a running worker is stopped; calling this while idle has no effect.
            if (theSpeedGainWriteWorker.IsRunning == true)
            {
                theSpeedGainWriteWorker.Stop();
            }
        }


        // SpeedGainWriteWorker
        private void LoadSpeedWriteWorker()
        {
            // Creates the speed gain write worker and subscribes the same six events as the torque
            // gain write worker. SpeedGainWrite_Run reads this field, so the worker must exist
            // before a run is requested.
            theSpeedGainWriteWorker = new SpeedWriteWorker();
            theSpeedGainWriteWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheSpeedGainWriteWorker_WorkStart);
            theSpeedGainWriteWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheSpeedGainWriteWorker_WorkEnd);
            theSpeedGainWriteWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(TheSpeedGainWriteWorker_MatchDriveInfoEnd);

            theSpeedGainWriteWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheSpeedGainWriteWorker_TaskStart);
            theSpeedGainWriteWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheSpeedGainWriteWorker_TaskEnd);
            theSpeedGainWriteWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheSpeedGainWriteWorker_HasException);
        }
        private void TheSpeedGainWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Drops the event if the form has no handle yet or is disposed, since BeginInvoke
            // would fail.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.SpeedGainWrite_WorkStart), new object[] { e });
        }
        private void SpeedGainWrite_WorkStart(DrvCommWorkerEventArgs e)
        {
        }
        private void TheSpeedGainWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // End-of-work is marshalled but does not change the status text.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.SpeedGainWrite_WorkEnd), new object[] { e });
        }
        private void SpeedGainWrite_WorkEnd(DrvCommWorkerEventArgs e)
        {
        }
        private void TheSpeedGainWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // End of drive matching is marshalled; its update method leaves the status bar as it
            // is.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.SpeedGainWrite_MatchDriveInfoEnd), new object[] { e });
        }
        private void SpeedGainWrite_MatchDriveInfoEnd(DrvCommWorkerEventArgs e)
        {
        }
        private void TheSpeedGainWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Marshals the task start so the "writing speed gain" text is set on the UI thread.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.SpeedGainWrite_TaskStart), new object[] { e });
        }
        private void SpeedGainWrite_TaskStart(DrvCommWorkerEventArgs e)
        {
            // No task object means no ID to check, so the status text stays as it is.
            if (e.Task == null) return;

            // Only task ID 1 updates the status line for this worker.
            if (e.Task.ID == 1)
            {
                string str = this.GetCommonString("Osci_WritingSpeedGain");
                this.Status_ShowNormalInfo(str);

            }
        }
        private void TheSpeedGainWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Queues the result handling after the task-start update, preserving the order the
            // worker raised them.
            this.BeginInvoke(new AsyncMethod(this.SpeedGainWrite_TaskEnd), new object[] { e });
        }
        private void SpeedGainWrite_TaskEnd(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;

            // Any task ID other than 1 produces no message.
            if (e.Task.ID == 1)
            {
                // Result 1 is success; every other value shows the gain-failure message shared
                // with the torque write.
                if (e.Task.Result == 1)
                {
                    string str = this.GetCommonString("Osci_WriteSpeedGainSuccess");
                    this.Status_ShowSuccessInfo(str);
                }
                else
                {
                    string str = this.GetCommonString("Osci_WriteGainFailed");
                    this.Status_ShowErrorInfo(str);
                }
            }
        }
        private void TheSpeedGainWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Worker exceptions are marshalled to the UI thread before being shown.
            this.BeginInvoke(new AsyncMethod(this.SpeedGainWrite_HasException), new object[] { e });
        }
        private void SpeedGainWrite_HasException(DrvCommWorkerEventArgs e)
        {
            // Shows the localized exception prefix followed by the exception's Message as an
            // error.
            string str = this.GetCommonString("Comm_HasException") + ": " + e.ExceptionObject.Message;
            this.Status_ShowErrorInfo(str);
        }
        #endregion SpeedWriteWorker




        // Speed Debug
        #region Speed Debug Func

        private void SpeedDebug_Start()
        {
            // A start request is ignored while the speed debug worker is already running.
            if (theSpeedDebugWorker.IsRunning)
            {
                return;
            }

            // Parameter construction matches the other starts, so all workers target the same
            // device and comm server at the moment they start.
            OscDebugWorkerParam param = new OscDebugWorkerParam();

            param.DrvInfo = this.theDrvInfo;
            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // Sets the axis info on the debug data that is about to be attached to this worker's
            // parameter.
            theDebugData.AxisInfoObject = theAxisInfo;
            param.Data = this.theDebugData;

            // Starts the speed debug worker; its events arrive through the handlers wired in
            // LoadSpeedDebugWorker.
            theSpeedDebugWorker.Run(param);
        }
        private void SpeedDebug_Stop()
        {
            // Stops the worker only if it is running, so an idle stop is a no-op.
            if (theSpeedDebugWorker.IsRunning == true)
            {
                theSpeedDebugWorker.Stop();
            }
        }
        #endregion

        // SpeedDebugWorker
        #region SpeedDebugWorker

        // SpeedDebugWorker
        private void LoadSpeedDebugWorker()
        {
            // Creates the speed debug worker with the same nine-event wiring as the torque debug
            // worker, so both debug modes report status identically. SpeedDebug_Start reads this
            // field.
            theSpeedDebugWorker = new SpeedDebugWorker();

            theSpeedDebugWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_WorkStart);
            theSpeedDebugWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_WorkEnd);
            theSpeedDebugWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_MatchDriveInfoStart);
            theSpeedDebugWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_MatchDriveInfoEnd);
            theSpeedDebugWorker.CheckDriveState += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_CheckDriveState);
            theSpeedDebugWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_TaskStart);
            theSpeedDebugWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_TaskEnd);
            theSpeedDebugWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_CommErrorRetry);
            theSpeedDebugWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theSpeedDebugWorker_HasException);
        }
        private void theSpeedDebugWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Standard guard: without a live handle the event is dropped instead of marshalled.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_WorkStart_Update), new object[] { e });
        }
        private void SpeedDebug_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theSpeedDebugWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // End-of-work is marshalled; its update method leaves the status text unchanged.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_WorkEnd_Update), new object[] { e });
            
        }
        private void SpeedDebug_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theSpeedDebugWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Start of drive matching is marshalled for symmetry; nothing is shown for it.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_MatchDriveInfoStart_Update), new object[] { e });

        }
        private void SpeedDebug_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        private void theSpeedDebugWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Passes the event, including its comm status, to the UI-thread update method below.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_MatchDriveInfoEnd_Update), new object[] { e });
        }
        private void SpeedDebug_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Mirrors the torque debug drive-match check, so a successful match leaves the current
            // status text alone.
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                // GetCommStatusString turns the status value into display text, which is shown as
                // an error.
                string str = this.GetCommStatusString(e.TheCommStatus);
                this.Status_ShowErrorInfo(str);

            }
        }

        private void theSpeedDebugWorker_CheckDriveState(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Drive-state notices are marshalled to the UI thread before the warning is shown.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_CheckDriveState_Update), new object[] { e });
        }
        private void SpeedDebug_CheckDriveState_Update(DrvCommWorkerEventArgs e)
        {
            // As in the torque debug worker, e.Message is a resource key, and its localized text
            // is shown as a warning.
            string str = this.GetCommonString(e.Message);
            this.Status_ShowWarningInfo(str);

        }

        private void theSpeedDebugWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Task starts are marshalled like every other event from this worker.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_TaskStart_Update), new object[] { e });
        }
        private void SpeedDebug_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null) return;

            if (e.Task.ID == 1)
            {
            }
            else if (e.Task.ID == 2)
            {
            }
        }

        private void theSpeedDebugWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Task results are marshalled so the status methods run on the UI thread.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_TaskEnd_Update), new object[] { e });
        }
        private void SpeedDebug_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Ignores events without a task object before reading ID or Result.
            if (e.Task == null) return;

            // Task 1 is silent on Result 1; any other result shows the read-drive-state error.
            if (e.Task.ID == 1)
            {
                if (e.Task.Result != 1)
                {
                    string str = this.GetCommonString("Osci_ReadDriveStateError");
                    this.Status_ShowErrorInfo(str);

                }
            }

            else if (e.Task.ID == 2)
            {
                // Task 2: Result 1 shows success and Result 2 shows failure; any other value
                // changes nothing.
                if (e.Task.Result == 1)
                {
                    string str = this.GetCommonString("Osci_WriteRunCommandOK");
                    this.Status_ShowSuccessInfo(str);


                }

                else if (e.Task.Result == 2)
                {
                    string str = this.GetCommonString("Osci_FailToWriteRunCommand");
                    this.Status_ShowErrorInfo(str);
                }
            }
        }

        private void theSpeedDebugWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Retry notices are marshalled while the worker keeps retrying.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_CommErrorRetry_Update), new object[] { e });
        }
        private void SpeedDebug_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Same format as the torque debug retry text, e.g. TryIndex 1 of TryCount 5 gives
            // "（1/5） ..." after the localized text.
            string str = this.GetCommonString("Comm_ErrorOccurRetry")
                + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            // Shown as a warning because the worker has not given up yet.
            this.Status_ShowWarningInfo(str);
        }

        private void theSpeedDebugWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Exceptions are marshalled to the UI thread like every other event.
            this.BeginInvoke(new AsyncMethod(this.SpeedDebug_HasException_Update), new object[] { e });
        }
        private void SpeedDebug_HasException_Update(DrvCommWorkerEventArgs e)
        {
            // Localized prefix, colon, then the exception's Message, shown as an error.
            string str = this.GetCommonString("Comm_HasException") + ": " + e.ExceptionObject.Message;
            this.Status_ShowErrorInfo(str);

        }

        #endregion SpeedDebugWorker




        // Position WriteWorker
        #region Position WriteWorker
        private void PositionGainWrite_Run()
        {
            // Ignores the request while a position gain write is still running, so writes never
            // overlap on this worker.
            if (thePositionGainWriteWorker.IsRunning)
            {
                return;
            }

            // Same parameter set as the torque and speed runs: drive info, device serial number,
            // active comm server and debug data.
            OscDebugWorkerParam param = new OscDebugWorkerParam();

            param.DrvInfo = this.theDrvInfo;
            param.DeviceSn = this.theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();

            // Sets the current axis info on the debug data before it goes to the position worker.
            theDebugData.AxisInfoObject = theAxisInfo;
            param.Data = this.theDebugData;

            // Starts the position gain write; progress comes back through the handlers wired in
            // LoadPositionWriteWorker.
            thePositionGainWriteWorker.Run(param);
        }
        private void PositionGainWrite_Stop()
        {
            // Stop is issued only to a running worker.
            if (thePositionGainWriteWorker.IsRunning == true)
            {
                thePositionGainWriteWorker.Stop();
            }
        }


        // PositionGainWriteWorker
        private void LoadPositionWriteWorker()
        {
            // Creates the position gain write worker with the same six-event wiring as the torque
            // and speed gain writers. PositionGainWrite_Run reads this field, so the worker must
            // exist before a run is requested.
            thePositionGainWriteWorker = new PositionWriteWorker();
            thePositionGainWriteWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(ThePositionGainWriteWorker_WorkStart);
            thePositionGainWriteWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(ThePositionGainWriteWorker_WorkEnd);
            thePositionGainWriteWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(ThePositionGainWriteWorker_MatchDriveInfoEnd);

            thePositionGainWriteWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(ThePositionGainWriteWorker_TaskStart);
            thePositionGainWriteWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(ThePositionGainWriteWorker_TaskEnd);
            thePositionGainWriteWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(ThePositionGainWriteWorker_HasException);
        }
        private void ThePositionGainWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Drops events that arrive before the handle exists or after disposal, as BeginInvoke
            // cannot run without a live handle.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.PositionGainWrite_WorkStart), new object[] { e });
        }
        private void PositionGainWrite_WorkStart(DrvCommWorkerEventArgs e)
        {
        }
        private void ThePositionGainWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // End-of-work is marshalled; its update method does not change the status bar.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.PositionGainWrite_WorkEnd), new object[] { e });
        }
        private void PositionGainWrite_WorkEnd(DrvCommWorkerEventArgs e)
        {
        }
        private void ThePositionGainWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // End of drive matching is marshalled but leaves the status text unchanged.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.PositionGainWrite_MatchDriveInfoEnd), new object[] { e });
        }
        private void PositionGainWrite_MatchDriveInfoEnd(DrvCommWorkerEventArgs e)
        {
        }
        private void ThePositionGainWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            // Marshals the task start so the "writing position gain" text is set on the UI thread.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            this.BeginInvoke(new AsyncMethod(this.PositionGainWrite_TaskStart), new object[] { e });
        }
        private void PositionGainWrite_TaskStart(DrvCommWorkerEventArgs e)
        {
            // Events without a task object are ignored.
            if (e.Task == null) return;

            // Only task ID 1 shows the in-progress message for the position gain write.
            if (e.Task.ID == 1)
            {
                string str = this.GetCommonString("Osci_WritingPositionGain");
                this.Status_ShowNormalInfo(str);

            }
        }
        private void ThePositionGainWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            // The result event gets the same handle and disposal guard as the other handlers
            // before it is queued.
            if (this.IsHandleCreated == false) return;
            if (this.IsDisposed == true) return;

            // Queues the result handling after any queued task-start update, so the final message
            // replaces the "writing" text.
            this.BeginInvoke(new AsyncMethod(this.PositionGainWrite_TaskEnd), new object[] { e });
        }
        #endregion WriteWorker
    }
}
