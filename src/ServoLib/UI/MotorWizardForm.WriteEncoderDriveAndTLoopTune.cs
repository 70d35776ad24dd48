/*
 * Runs three background drive-communication jobs for the motor wizard (writing encoder parameters,
 * writing drive parameters and the TLoop tune) and reports their progress on the encoder, drive
 * and gain panes. Each Start method returns early if its worker is busy. Otherwise it builds a
 * MotorWizardWorkerParameter from the project's device serial, the active comm server, the drive
 * info and the shared wizard data, then calls Run. Worker events arrive off the UI thread, so each
 * handler posts a matching _Update method through BeginInvoke, and those methods switch on task ID
 * and result. A confirmed encoder write moves the wizard to page 2, and a confirmed drive write to
 * page 3.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.Project;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    // ------------------------------------------------------------------------
    public partial class MotorWizardForm : Form
    {
        /// <summary>
        /// The MatchDriveInfoEnd updates treat this communication status as success. Any other
        /// value of e.TheCommStatus is turned into text by GetCommStatusString and shown as an
        /// error on the relevant pane.
        /// </summary>
        private const uint CommStatus_NoError = 10000;

        /// <summary>
        /// Task IDs for the pole-alignment steps, numbered 1 to 6 in the listed order.
        /// PoleAlign_TaskEnd_Update compares e.Task.ID against these values cast to int, so each
        /// value must equal the ID the reporting worker gives that task.
        /// </summary>
        private enum PoleAlignTaskID
        {
            ReadStatus = 1,
            BeforePoleAlignmentWriteEncoder = 2,
            ConfirmWriteEncoder = 3,
            PoleAlignment = 4,
            ReadEncodeOffset = 5,
            WriteEncodeOffset = 6
        }

        /// <summary>
        /// Task IDs shared by the encoder and drive parameter writers. Both TaskStart updates and
        /// both TaskEnd updates switch on these, so both workers must report the same numbering for
        /// read, write and confirm.
        /// </summary>
        private enum WriteParamTaskID
        {
            Read = 1,
            Write = 2,
            ConfirmWrite = 3
        }

        /// <summary>
        /// Task IDs reported by the TLoop worker and matched in TLoopTune_TaskStart_Update and
        /// TLoopTune_TaskEnd_Update. An ID outside 1 to 4 falls through every branch and leaves the
        /// gain pane unchanged.
        /// </summary>
        private enum TLoopTuneTaskID
        {
            ReadStatus = 1,
            WriteControlParam = 2,
            TLoopTune = 3,
            ConfirmControlCommand = 4
        }

        // (1) Encoder

        private void PoleAlign_TaskEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            // A null task has no ID to match, so nothing is reported. Otherwise Result 1 counts as
            // success and any other value as failure. Failures of every step are shown in normal
            // style on the encoder pane, while on success only the two offset steps produce any
            // output.
            if (e.Task == null) return;

            if (e.Task.ID == (int)PoleAlignTaskID.ReadStatus)
            {
                // A successful status read shows nothing, so the pane keeps whatever message it
                // showed last.
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_ReadStatus");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)PoleAlignTaskID.BeforePoleAlignmentWriteEncoder)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_BeforePoleAlignmentWriteEncoderFail");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)PoleAlignTaskID.ConfirmWriteEncoder)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_ConfirmWriteEncoderFail");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)PoleAlignTaskID.PoleAlignment)
            {
                // The alignment step follows the same pattern as the steps above, where only a
                // failure is reported. This method does not cancel any later tasks.
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_PoleAlignmentRunning");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)PoleAlignTaskID.ReadEncodeOffset)
            {
                if (e.Task.Result == 1)
                {
                    // A successful offset read calls EncoderOffset_Show on the encoder pane and
                    // shows no status text.
                    theEncoderPane.EncoderOffset_Show();
                }
                else
                {
                    string str = GetCommonString("CommError_ReadEncodeOffsetFail");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)PoleAlignTaskID.WriteEncodeOffset)
            {
                if (e.Task.Result == 1)
                {
                    // A successful offset write is the only pole-alignment outcome shown in OK
                    // style.
                    string str = GetCommonString("Success_GetEncodeOffset");
                    theEncoderPane.Status_ShowOKMessage(str);
                }
                else
                {
                    string str = GetCommonString("CommError_WriteEncodeOffsetFail");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            #endregion ...
        }

        /// <summary>
        /// The pole-alignment worker raises this event on its own thread. BeginInvoke throws if the
        /// form has no window handle, so the event is dropped when no handle exists yet or when the
        /// form is disposed.
        /// </summary>
        private void thePoleAlignWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            // BeginInvoke queues the update on the UI thread and returns at once, so the pane
            // update does not block the worker. The event args are passed as the update's only
            // argument.
            this.BeginInvoke(new AsyncMethod(PoleAlign_CommErrorRetry_Update), new object[] { e });
        }
        private void PoleAlign_CommErrorRetry_Update(
              DrvCommWorkerEventArgs e)
        {
            // If the encoder pane has not been created, the retry notice is dropped.
            if (theEncoderPane == null) return;

            string str;
            // For TryIndex 2 and TryCount 3 this yields the localized retry text followed by （2/3）
            // ..., with full-width parentheses, shown in warning style.
            str = GetCommonString("CommError_Retrying") + "（"
                + e.TryIndex.ToString() + "/" + e.TryCount.ToString()
                + "） ...";
            theEncoderPane.Status_ShowWarningMessage(str);
        }

        private void thePoleAlignWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(PoleAlign_HasException_Update), new object[] { e });
        }
        private void PoleAlign_HasException_Update(
              DrvCommWorkerEventArgs e)
        {
            // CommEnd_Update runs before the pane check so that the end-of-communication update
            // still happens when there is no encoder pane to show the message on.
            CommEnd_Update();

            if (theEncoderPane == null) return;

            string str;
            // The exception's Message is appended directly after the localized prefix, with no
            // separator added here.
            str = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
            theEncoderPane.Status_ShowErrorMessage(str);
        }

        /// <summary>
        /// Reports whether the encoder write worker is busy. InitializeWriteEncoderWorker must
        /// already have created theWriteEncoderWorker, because this method dereferences it.
        /// </summary>
        private bool WriteEncoderParameters_IsRunning()
        {
            return theWriteEncoderWorker.IsRunning;
        }

        private void WriteEncoderParameters_Start()
        {
            MotorWizardWorkerParameter param;

            // The busy check turns a repeated start into a no-op, so a second concurrent run of
            // the same worker is never started.
            if (theWriteEncoderWorker.IsRunning) return;

            // Both pane checks must pass before anything is sent. Because || short-circuits, a
            // failed parameter check skips the offset check entirely, and the method returns
            // without building a parameter object.
            if (!theEncoderPane.EncoderParameters_CheckAndUpdate()
                || !theEncoderPane.EncoderOffset_CheckAndUpdate())
            {
                return;
            }
            // -------------------------

            param = new MotorWizardWorkerParameter();
            // The device serial comes from the project's communication settings. The comm server
            // is whichever one DriveCommService reports as active at the moment of the start call.
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            // The current axis info is attached to the shared wizard data before that data is
            // handed to the worker, so the worker receives theAxisInfo as it is at this call.
            theWizardData.AxisInfoObject = theAxisInfo;
            param.Data = theWizardData;

            // Run starts the job. Its progress then comes back through the events wired in
            // InitializeWriteEncoderWorker.
            theWriteEncoderWorker.Run(param);
        }

        private void WriteEncoderParameters_Stop()
        {
            // Stop is only called on a running worker, so calling this method while idle does
            // nothing.
            if (theWriteEncoderWorker.IsRunning)
            {
                theWriteEncoderWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the encoder write worker and subscribes all nine of its events to
        /// encoder-specific handlers. It must run before any WriteEncoderParameters_ method, since
        /// those methods use theWriteEncoderWorker directly.
        /// </summary>
        private void InitializeWriteEncoderWorker()
        {
            theWriteEncoderWorker = new MotorWizardWriteEncoderWorker();
            theWriteEncoderWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_WorkStart);
            theWriteEncoderWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_WorkEnd);
            theWriteEncoderWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_MatchDriveInfoStart);
            theWriteEncoderWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_MatchDriveInfoEnd);
            theWriteEncoderWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_CheckErrorBeforeWrite);
            theWriteEncoderWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_TaskStart);
            theWriteEncoderWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_TaskEnd);
            theWriteEncoderWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_CommErrorRetry);
            theWriteEncoderWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theWriteEncoderWorker_HasException);
        }

        private void theWriteEncoderWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // This check guards BeginInvoke in the same way as in the pole-alignment handlers:
            // without a live handle the event is discarded.
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_WorkStart_Update), new object[] { e });
        }
        private void WriteEncoderParameters_WorkStart_Update(
              DrvCommWorkerEventArgs e)
        {
            // Calls the form-wide CommStart_Update, which the drive and TLoop workers' start
            // updates also call.
            CommStart_Update();
        }

        private void theWriteEncoderWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_WorkEnd_Update), new object[] { e });
        }
        private void WriteEncoderParameters_WorkEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            // Pairs with CommStart_Update. The HasException updates also call CommEnd_Update.
            CommEnd_Update();
        }

        private void theWriteEncoderWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_MatchDriveInfoStart_Update), new object[] { e });
        }
        private void WriteEncoderParameters_MatchDriveInfoStart_Update(
              DrvCommWorkerEventArgs e)
        {
            string str;
            // The matching notice text is built before the null check, but it is only shown when
            // the encoder pane exists.
            str = GetCommonString("Matching_ModelInfo");
            if (theEncoderPane != null)
            {
                theEncoderPane.Status_ShowNormalMessage(str);
            }
        }

        private void theWriteEncoderWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_MatchDriveInfoEnd_Update), new object[] { e });
        }
        private void WriteEncoderParameters_MatchDriveInfoEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            // On success nothing is shown, so the matching notice stays until a task message
            // replaces it. Any other status is shown as an error.
            if (e.TheCommStatus != CommStatus_NoError)
            {
                string msgstr = GetCommStatusString(e.TheCommStatus);
                if (theEncoderPane != null)
                {
                    theEncoderPane.Status_ShowErrorMessage(msgstr);
                }
            }
        }

        private void theWriteEncoderWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_CheckErrorBeforeWrite_Update), new object[] { e });
        }
        private void WriteEncoderParameters_CheckErrorBeforeWrite_Update(
              DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                // The worker supplies this message text itself, and it is shown unchanged in error
                // style.
                theEncoderPane.Status_ShowErrorMessage(e.Message);
            }
        }

        private void theWriteEncoderWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_TaskStart_Update), new object[] { e });
        }
        private void WriteEncoderParameters_TaskStart_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            // Maps each write-step ID to a progress notice in normal style. A null task or an
            // unknown ID leaves the pane as it is.
            if (e.Task == null) return;

            if (e.Task.ID == (int)WriteParamTaskID.Read)
            {
                string str;
                str = GetCommonString("Reading_Param");
                theEncoderPane.Status_ShowNormalMessage(str);
            }
            else if (e.Task.ID == (int)WriteParamTaskID.Write)
            {
                string str;
                str = GetCommonString("Writing_Param");
                theEncoderPane.Status_ShowNormalMessage(str);
            }
            else if (e.Task.ID == (int)WriteParamTaskID.ConfirmWrite)
            {
                string str;
                str = GetCommonString("Confirming_WriteParam");
                theEncoderPane.Status_ShowNormalMessage(str);
            }
            #endregion ...
        }

        private void theWriteEncoderWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_TaskEnd_Update), new object[] { e });
        }
        private void WriteEncoderParameters_TaskEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            if (e.Task == null) return;

            // Successes of the read and write steps show nothing, and each failure is reported in
            // normal style. Only a successful confirm both shows the OK message and advances the
            // wizard.
            if (e.Task.ID == (int)WriteParamTaskID.Read)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_ReadParam");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)WriteParamTaskID.Write)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_WriteParam");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            else if (e.Task.ID == (int)WriteParamTaskID.ConfirmWrite)
            {
                if (e.Task.Result == 1)
                {
                    string str = GetCommonString("Success_WriteParam");
                    theEncoderPane.Status_ShowOKMessage(str);

                    // Advancing to page 2 depends on the confirm step succeeding, not on the write
                    // step.
                    ToggleWizardPage(2);
                }
                else
                {
                    string str = GetCommonString("CommError_ConfirmWriteFail");
                    theEncoderPane.Status_ShowNormalMessage(str);
                }
            }
            #endregion ...
        }

        private void theWriteEncoderWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            // This handler posts the event in the same way as the pole-alignment retry handler,
            // but its update reports on the encoder pane for the write worker.
            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_CommErrorRetry_Update), new object[] { e });
        }
        private void WriteEncoderParameters_CommErrorRetry_Update(
              DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane == null) return;

            string str;
            // For TryIndex 1 and TryCount 3 the notice ends in （1/3） ...
            str = GetCommonString("CommError_Retrying") + "（"
                + e.TryIndex.ToString() + "/" + e.TryCount.ToString()
                + "） ...";
            theEncoderPane.Status_ShowWarningMessage(str);
        }

        private void theWriteEncoderWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteEncoderParameters_HasException_Update), new object[] { e });
        }
        private void WriteEncoderParameters_HasException_Update(
              DrvCommWorkerEventArgs e)
        {
            // Same order as the pole-alignment exception update: the end-of-communication update
            // runs first, then the pane message if a pane exists.
            CommEnd_Update();

            if (theEncoderPane == null) return;

            string str;
            str = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
            theEncoderPane.Status_ShowErrorMessage(str);
        }

        // (2) Drive

        private bool WriteDriveParameters_IsRunning()
        {
            // Reports whether the drive write worker is busy. InitializeWriteDriveWorker must have
            // created it first.
            return theWriteDriveWorker.IsRunning;
        }

        /// <summary>
        /// Follows the same flow as WriteEncoderParameters_Start, but validates only the drive pane
        /// and runs the drive worker. Both writers receive the same theWizardData field.
        /// </summary>
        private void WriteDriveParameters_Start()
        {
            MotorWizardWorkerParameter param;

            if (theWriteDriveWorker.IsRunning) return;

            // A failed drive-pane check returns before any parameter object is built, so nothing
            // is sent to the drive.
            if (!theDrivePane.DriveParameters_CheckAndUpdate())
            {
                return;
            }
            // -------------------------

            param = new MotorWizardWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            // As in the encoder start, the axis info is attached to the wizard data before the
            // data is passed to the worker.
            theWizardData.AxisInfoObject = theAxisInfo;
            param.Data = theWizardData;

            theWriteDriveWorker.Run(param);
        }

        private void WriteDriveParameters_Stop()
        {
            // Stop is only called while the worker is running, so calling this method while idle
            // is harmless.
            if (theWriteDriveWorker.IsRunning)
            {
                theWriteDriveWorker.Stop();
            }
        }

        /// <summary>
        /// Wires the same nine events as the encoder worker, each to a drive-specific handler that
        /// reports on theDrivePane.
        /// </summary>
        private void InitializeWriteDriveWorker()
        {
            theWriteDriveWorker = new MotorWizardWriteDriveWorker();
            theWriteDriveWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_WorkStart);
            theWriteDriveWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_WorkEnd);
            theWriteDriveWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_MatchDriveInfoStart);
            theWriteDriveWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_MatchDriveInfoEnd);
            theWriteDriveWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_CheckErrorBeforeWrite);
            theWriteDriveWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_TaskStart);
            theWriteDriveWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_TaskEnd);
            theWriteDriveWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_CommErrorRetry);
            theWriteDriveWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theWriteDriveWorker_HasException);
        }

        private void theWriteDriveWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_WorkStart_Update), new object[] { e });
        }
        private void WriteDriveParameters_WorkStart_Update(
              DrvCommWorkerEventArgs e)
        {
            // Uses the same start update as the other two workers.
            CommStart_Update();
        }

        private void theWriteDriveWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_WorkEnd_Update), new object[] { e });
        }
        private void WriteDriveParameters_WorkEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            // Uses the same end update as the other two workers.
            CommEnd_Update();
        }

        private void theWriteDriveWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_MatchDriveInfoStart_Update), new object[] { e });
        }
        private void WriteDriveParameters_MatchDriveInfoStart_Update(
              DrvCommWorkerEventArgs e)
        {
            string str;
            str = GetCommonString("Matching_ModelInfo");
            // The matching notice appears only when the drive pane exists.
            if (theDrivePane != null)
            {
                theDrivePane.Status_ShowNormalMessage(str);
            }
        }

        private void theWriteDriveWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_MatchDriveInfoEnd_Update), new object[] { e });
        }
        private void WriteDriveParameters_MatchDriveInfoEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            // Applies the same status rule as the encoder version, but shows the error on the
            // drive pane.
            if (e.TheCommStatus != CommStatus_NoError)
            {
                string msgstr = GetCommStatusString(e.TheCommStatus);
                if (theDrivePane != null)
                {
                    theDrivePane.Status_ShowErrorMessage(msgstr);
                }
            }
        }

        private void theWriteDriveWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_CheckErrorBeforeWrite_Update), new object[] { e });
        }
        private void WriteDriveParameters_CheckErrorBeforeWrite_Update(
              DrvCommWorkerEventArgs e)
        {
            if (theDrivePane != null)
            {
                // The worker's own text is shown in error style, unchanged.
                theDrivePane.Status_ShowErrorMessage(e.Message);
            }
        }

        private void theWriteDriveWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_TaskStart_Update), new object[] { e });
        }
        private void WriteDriveParameters_TaskStart_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            // The progress texts are the same as the encoder writer's, since both use
            // WriteParamTaskID. Only the target pane differs.
            if (e.Task == null) return;

            if (e.Task.ID == (int)WriteParamTaskID.Read)
            {
                string str;
                str = GetCommonString("Reading_Param");
                theDrivePane.Status_ShowNormalMessage(str);
            }
            else if (e.Task.ID == (int)WriteParamTaskID.Write)
            {
                string str;
                str = GetCommonString("Writing_Param");
                theDrivePane.Status_ShowNormalMessage(str);
            }
            else if (e.Task.ID == (int)WriteParamTaskID.ConfirmWrite)
            {
                string str;
                str = GetCommonString("Confirming_WriteParam");
                theDrivePane.Status_ShowNormalMessage(str);
            }
            #endregion ...
        }

        private void theWriteDriveWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_TaskEnd_Update), new object[] { e });
        }
        private void WriteDriveParameters_TaskEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            // Unlike the encoder version, read, write and confirm failures are shown in error
            // style rather than normal style.
            if (e.Task == null) return;

            if (e.Task.ID == (int)WriteParamTaskID.Read)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_ReadParam");
                    theDrivePane.Status_ShowErrorMessage(str);
                }
            }
            else if (e.Task.ID == (int)WriteParamTaskID.Write)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_WriteParam");
                    theDrivePane.Status_ShowErrorMessage(str);
                }
            }
            else if (e.Task.ID == (int)WriteParamTaskID.ConfirmWrite)
            {
                if (e.Task.Result == 1)
                {
                    string str = GetCommonString("Success_WriteParam");
                    theDrivePane.Status_ShowOKMessage(str);

                    // A confirmed drive write advances the wizard to page 3, one page after the
                    // encoder step's page 2.
                    ToggleWizardPage(3);
                }
                else
                {
                    string str = GetCommonString("CommError_ConfirmWriteFail");
                    theDrivePane.Status_ShowErrorMessage(str);
                }
            }
            #endregion ...
        }

        private void theWriteDriveWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_CommErrorRetry_Update), new object[] { e });
        }
        private void WriteDriveParameters_CommErrorRetry_Update(
              DrvCommWorkerEventArgs e)
        {
            // If the drive pane does not exist, the retry notice is dropped.
            if (theDrivePane == null) return;

            string str;
            // This builds the same retry text as the other retry updates, with the attempt count
            // shown in full-width parentheses.
            str = GetCommonString("CommError_Retrying") + "（"
                + e.TryIndex.ToString() + "/" + e.TryCount.ToString()
                + "） ...";
            theDrivePane.Status_ShowWarningMessage(str);
        }

        private void theWriteDriveWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(WriteDriveParameters_HasException_Update), new object[] { e });
        }
        private void WriteDriveParameters_HasException_Update(
              DrvCommWorkerEventArgs e)
        {
            // The end-of-communication update runs before the pane null check, so it still happens
            // when the drive pane is missing.
            CommEnd_Update();

            if (theDrivePane == null) return;

            string str;
            str = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
            theDrivePane.Status_ShowErrorMessage(str);
        }

        // (3) Control

        private bool TLoopTune_IsRunning()
        {
            // Reports whether the TLoop worker is busy. InitializeTLoopTuneWorker must have
            // created it first.
            return theTLoopTuneWorker.IsRunning;
        }

        private void TLoopTune_Start()
        {
            MotorWizardWorkerParameter param;

            // Unlike the two write starts, no pane validation runs before this job, so
            // theWizardData is sent as it currently stands.
            if (theTLoopTuneWorker.IsRunning) return;

            // -------------------------

            param = new MotorWizardWorkerParameter();
            // The parameter object is assembled the same way as for the write workers, including
            // attaching theAxisInfo to the wizard data.
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;
            theWizardData.AxisInfoObject = theAxisInfo;
            param.Data = theWizardData;

            // Run starts the TLoop job, and its progress is reported on the gain pane.
            theTLoopTuneWorker.Run(param);
        }

        private void TLoopTune_Stop()
        {
            // Calling this method while idle does nothing.
            if (theTLoopTuneWorker.IsRunning)
            {
                theTLoopTuneWorker.Stop();
            }
        }

        /// <summary>
        /// Subscribes the same nine events for the TLoop worker, each to a handler whose update
        /// reports on theGainPane.
        /// </summary>
        private void InitializeTLoopTuneWorker()
        {
            theTLoopTuneWorker = new MotorWizardTLoopTuneWorker();
            theTLoopTuneWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_WorkStart);
            theTLoopTuneWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_WorkEnd);

            theTLoopTuneWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_MatchDriveInfoStart);
            theTLoopTuneWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_MatchDriveInfoEnd);

            theTLoopTuneWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_CheckErrorBeforeWrite);
            theTLoopTuneWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_TaskStart);

            theTLoopTuneWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_TaskEnd);
            theTLoopTuneWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_CommErrorRetry);
            theTLoopTuneWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theTLoopTuneWorker_HasException);
        }

        private void theTLoopTuneWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_WorkStart_Update), new object[] { e });
        }
        private void TLoopTune_WorkStart_Update(
              DrvCommWorkerEventArgs e)
        {
            // Uses the shared start update, as the write workers do.
            CommStart_Update();
        }

        private void theTLoopTuneWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_WorkEnd_Update), new object[] { e });
        }
        private void TLoopTune_WorkEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            // Uses the shared end update, as the write workers do.
            CommEnd_Update();
        }

        private void theTLoopTuneWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_MatchDriveInfoStart_Update), new object[] { e });
        }
        private void TLoopTune_MatchDriveInfoStart_Update(
              DrvCommWorkerEventArgs e)
        {
            string str;
            str = GetCommonString("Matching_ModelInfo");
            // If the gain pane does not exist, the matching notice is dropped.
            if (theGainPane != null)
            {
                theGainPane.Status_ShowNormalMessage(str);
            }
        }

        private void theTLoopTuneWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_MatchDriveInfoEnd_Update), new object[] { e });
        }
        private void TLoopTune_MatchDriveInfoEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            // On success nothing is shown. Any other status is converted to text and shown as an
            // error on the gain pane.
            if (e.TheCommStatus != CommStatus_NoError)
            {
                string msgstr = GetCommStatusString(e.TheCommStatus);
                if (theGainPane != null)
                {
                    theGainPane.Status_ShowErrorMessage(msgstr);
                }
            }
        }

        private void theTLoopTuneWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_CheckErrorBeforeWrite_Update), new object[] { e });
        }
        private void TLoopTune_CheckErrorBeforeWrite_Update(
              DrvCommWorkerEventArgs e)
        {
            if (theGainPane != null)
            {
                // The worker's message is shown in error style, unchanged.
                theGainPane.Status_ShowErrorMessage(e.Message);
            }
        }

        private void theTLoopTuneWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_TaskStart_Update), new object[] { e });
        }
        private void TLoopTune_TaskStart_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            // Every TLoop progress notice uses warning style, unlike the normal style the write
            // workers use. Null tasks and unknown IDs are ignored.
            if (e.Task == null) return;

            if (e.Task.ID == (int)TLoopTuneTaskID.ReadStatus)
            {
                string strmsg = GetCommonString("Reading_DrvStatus");
                theGainPane.Status_ShowWarningMessage(strmsg);
            }
            else if (e.Task.ID == (int)TLoopTuneTaskID.WriteControlParam)
            {
                string str;
                str = GetCommonString("Writing_ControlParam");
                theGainPane.Status_ShowWarningMessage(str);
            }
            else if (e.Task.ID == (int)TLoopTuneTaskID.TLoopTune)
            {
                string str;
                str = GetCommonString("Writing_ControlCommand");
                theGainPane.Status_ShowWarningMessage(str);
            }
            else if (e.Task.ID == (int)TLoopTuneTaskID.ConfirmControlCommand)
            {
                string str;
                str = GetCommonString("Confirming_ControlCommand");
                theGainPane.Status_ShowWarningMessage(str);
            }
            #endregion ...
        }

        private void theTLoopTuneWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_TaskEnd_Update), new object[] { e });
        }
        private void TLoopTune_TaskEnd_Update(
              DrvCommWorkerEventArgs e)
        {
            #region ...
            // A failure at any step is shown as an error on the gain pane. Success of the final
            // confirm step shows an OK message but does not change the wizard page, unlike a
            // confirmed parameter write.
            if (e.Task == null) return;

            if (e.Task.ID == (int)TLoopTuneTaskID.ReadStatus)
            {
                // A successful status read shows nothing, so the warning notice from the task
                // start stays visible.
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_ReadStatus");
                    theGainPane.Status_ShowErrorMessage(str);
                }
            }
            else if (e.Task.ID == (int)TLoopTuneTaskID.WriteControlParam)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_WriteControlParam");
                    theGainPane.Status_ShowErrorMessage(str);
                }
            }
            else if (e.Task.ID == (int)TLoopTuneTaskID.TLoopTune)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    string str = GetCommonString("CommError_WriteControlCommand");
                    theGainPane.Status_ShowErrorMessage(str);
                }
            }
            else if (e.Task.ID == (int)TLoopTuneTaskID.ConfirmControlCommand)
            {
                if (e.Task.Result == 1)
                {
                    // Only the confirm step's success produces an OK-style message in this job.
                    string str = GetCommonString("Success_WriteRunCommandOscilloscopeResult");
                    theGainPane.Status_ShowOKMessage(str);
                }
                else
                {
                    string str = GetCommonString("CommError_ConfirmControlCommandFail");
                    theGainPane.Status_ShowErrorMessage(str);
                }
            }
            #endregion ...
        }

        /// <summary>
        /// Posts the retry event to the UI thread like the other retry handlers, after the same
        /// check that the form has a handle and is not disposed.
        /// </summary>
        private void theTLoopTuneWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed) return;

            this.BeginInvoke(new AsyncMethod(TLoopTune_CommErrorRetry_Update), new object[] { e });
        }
    }
}
