/*
 * Turns progress events from three drive-communication workers into status messages on the motor
 * wizard's panes: one worker toggles the drive enable (SON) state, one writes basic motor
 * parameters, and one runs magnetic pole alignment. Each worker event handler checks that the form
 * has a handle and is not disposed, then queues a matching _Update method with BeginInvoke, so all
 * pane changes run on the UI thread. SON messages are copied to every non-null pane among encoder,
 * gain, run and no-load; basic-write messages go to the basic pane, and pole-align messages go to
 * the encoder pane. The Initialize methods create the workers and subscribe the handlers, so they
 * must run before any Start, Stop or IsRunning call. Both Start methods hand the same shared
 * theWizardData object to their worker.
 */
using System;
using System.Windows.Forms;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.UI.Motor;

namespace ServoLib.UI
{
    public partial class MotorWizardForm : Form
    {
        #region excuate comm toggling SON

        /// <summary>
        /// Reports the end of drive-info matching for the SON toggle. Any status other than 10000u
        /// is turned into text by GetCommStatusString and shown as an error. A status of 10000u
        /// leaves every pane unchanged. Null panes are skipped, so the method works whichever of
        /// the four panes exist.
        /// </summary>
        private void SonToggle_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);

                if (theEncoderPane != null)
                {
                    theEncoderPane.SON_ShowErrorMessage(msg);
                }
                if (theGainPane != null)
                {
                    theGainPane.SON_ShowErrorMessage(msg);
                }
                if (theRunPane != null)
                {
                    theRunPane.SON_ShowErrorMessage(msg);
                }
                if (theNoLoadPane != null)
                {
                    theNoLoadPane.SON_ShowErrorMessage(msg);
                }
            }
        }

        /// <summary>
        /// The handle and disposal checks are needed because BeginInvoke throws on a control
        /// without a handle. Events raised before the form has a handle, or after it is disposed,
        /// are therefore dropped. BeginInvoke returns at once, so the raising code does not wait
        /// for the pane update.
        /// </summary>
        private void theSonToggleWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SonToggle_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Picks a progress text by task ID: 1 uses the read-status text, 2 the switching text, and
        /// 3 the confirming text. Any other ID leaves msg empty. That empty text is still sent to
        /// every non-null pane as a warning, replacing what the pane showed.
        /// </summary>
        private void SonToggle_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string msg = "";

            if (e.Task.ID == 1)
            {
                msg = GetCommonString("Reading_DrvStatus");

            }
            else if (e.Task.ID == 2)
            {
                msg = GetCommonString("Switching_DrvEnableState");
            }
            else if (e.Task.ID == 3)
            {
                msg = GetCommonString("Confirming_DrvEnableStatus");
            }

            if (theEncoderPane != null)
            {
                theEncoderPane.SON_ShowWarningMessage(msg);
            }
            if (theGainPane != null)
            {
                theGainPane.SON_ShowWarningMessage(msg);
            }
            if (theRunPane != null)
            {
                theRunPane.SON_ShowWarningMessage(msg);
            }
            if (theNoLoadPane != null)
            {
                theNoLoadPane.SON_ShowWarningMessage(msg);
            }
        }

        private void theSonToggleWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SonToggle_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows only failures and the final outcome. For tasks 1 and 2, any Result other than 1
        /// counts as an error. A Result of 1 for those tasks sends nothing, so the panes keep the
        /// progress text set at task start.
        /// </summary>
        private void SonToggle_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string msg = "";

            if (e.Task.ID == 1)// drive status can accessed
            {
                if (e.Task.Result != 1)
                {
                    msg = GetCommonString("CommError_ReadStatus");

                    if (theEncoderPane != null)
                    {
                        theEncoderPane.SON_ShowErrorMessage(msg);
                    }
                    if (theGainPane != null)
                    {
                        theGainPane.SON_ShowErrorMessage(msg);
                    }
                    if (theRunPane != null)
                    {
                        theRunPane.SON_ShowErrorMessage(msg);
                    }
                    if (theNoLoadPane != null)
                    {
                        theNoLoadPane.SON_ShowErrorMessage(msg);
                    }
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result != 1)
                {
                    msg = GetCommonString("CommError_SwitchEnableStatus");

                    if (theEncoderPane != null)
                    {
                        theEncoderPane.SON_ShowErrorMessage(msg);
                    }
                    if (theGainPane != null)
                    {
                        theGainPane.SON_ShowErrorMessage(msg);
                    }
                    if (theRunPane != null)
                    {
                        theRunPane.SON_ShowErrorMessage(msg);
                    }
                    if (theNoLoadPane != null)
                    {
                        theNoLoadPane.SON_ShowErrorMessage(msg);
                    }
                }
            }
            else if (e.Task.ID == 3)
            {
                // A Result of 1 on task 3 means the confirm step succeeded. The on/off wording
                // comes from theSonToggleData.SonIsOn, read here on the UI thread, not from the
                // event args. For example, SonIsOn true shows DrvEnable_On in the active style,
                // and false shows DrvEnable_Disc in the normal style.
                if (e.Task.Result == 1)
                {
                    if (theSonToggleData.SonIsOn == true)
                    {
                        msg = GetCommonString("DrvEnable_On");

                        if (theEncoderPane != null)
                        {
                            theEncoderPane.SON_ShowActiveMessage(msg);
                        }
                        if (theGainPane != null)
                        {
                            theGainPane.SON_ShowActiveMessage(msg);
                        }
                        if (theRunPane != null)
                        {
                            theRunPane.SON_ShowActiveMessage(msg);
                        }
                        if (theNoLoadPane != null)
                        {
                            theNoLoadPane.SON_ShowActiveMessage(msg);
                        }
                    }
                    else
                    {
                        msg = GetCommonString("DrvEnable_Disc");

                        if (theEncoderPane != null)
                        {
                            theEncoderPane.SON_ShowNormalMessage(msg);
                        }
                        if (theGainPane != null)
                        {
                            theGainPane.SON_ShowNormalMessage(msg);
                        }
                        if (theRunPane != null)
                        {
                            theRunPane.SON_ShowNormalMessage(msg);
                        }
                        if (theNoLoadPane != null)
                        {
                            theNoLoadPane.SON_ShowNormalMessage(msg);
                        }
                    }
                }
                else
                {
                    // Every non-1 result of the confirm step lands here, not only 2.
                    msg = GetCommonString("CommError_ConfirmEnableStatus");

                    if (theEncoderPane != null)
                    {
                        theEncoderPane.SON_ShowErrorMessage(msg);
                    }
                    if (theGainPane != null)
                    {
                        theGainPane.SON_ShowErrorMessage(msg);
                    }
                    if (theRunPane != null)
                    {
                        theRunPane.SON_ShowErrorMessage(msg);
                    }
                    if (theNoLoadPane != null)
                    {
                        theNoLoadPane.SON_ShowErrorMessage(msg);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same guarded BeginInvoke dispatch as the other SON handlers.
        /// </summary>
        private void theSonToggleWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SonToggle_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void SonToggle_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // For TryIndex 2 and TryCount 3 this builds the localized retry text followed by （2/3）
            // .... The full-width parentheses and the trailing dots are part of the shown string.
            string msg = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            if (theEncoderPane != null)
            {
                theEncoderPane.SON_ShowErrorMessage(msg);
            }
            if (theGainPane != null)
            {
                theGainPane.SON_ShowErrorMessage(msg);
            }
            if (theRunPane != null)
            {
                theRunPane.SON_ShowErrorMessage(msg);
            }
            if (theNoLoadPane != null)
            {
                theNoLoadPane.SON_ShowErrorMessage(msg);
            }
        }

        /// <summary>
        /// Runs on the same dispatch pattern; e is carried to the UI thread in the object array.
        /// </summary>
        private void theSonToggleWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SonToggle_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Calls CommEnd_Update first, the same call the basic and pole-align WorkEnd updates make,
        /// so the form leaves its communicating state on an exception too.
        /// </summary>
        private void SonToggle_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            // The exception's own Message is appended straight after the localized prefix with no
            // separator. e.ExceptionObject is dereferenced without a check.
            string msg = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;

            if (theEncoderPane != null)
            {
                theEncoderPane.SON_ShowErrorMessage(msg);
            }
            if (theGainPane != null)
            {
                theGainPane.SON_ShowErrorMessage(msg);
            }
            if (theRunPane != null)
            {
                theRunPane.SON_ShowErrorMessage(msg);
            }
            if (theNoLoadPane != null)
            {
                theNoLoadPane.SON_ShowErrorMessage(msg);
            }
        }

        #endregion excuate comm toggling SON

        #region excuate comm motor wizard writing basic parameters

        /// <summary>
        /// Reads the worker's flag directly, so it throws NullReferenceException if
        /// InitializeWriteBasicWorker has not yet created the worker.
        /// </summary>
        private bool WriteBasicParameters_IsRunning()
        {
            return theMotorWizardWriteBasicWorker.IsRunning;
        }

        /// <summary>
        /// Starting does nothing while a run is in progress. It also does nothing when the basic
        /// pane's WriteParameters_Update returns false, so the worker only starts after that pane
        /// call succeeds.
        /// </summary>
        private void WriteBasicParameters_Start()
        {
            if (theMotorWizardWriteBasicWorker.IsRunning)
            {
                return;
            }

            if (theBasicPane.WriteParameters_Update() == false)
            {
                return;
            }

            // Each run gets a fresh parameter object. Data, however, is the form's shared
            // theWizardData, the same instance MagneticPoleAlign_Start passes to its worker.
            MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            // The active comm server is looked up at each start, so a change of server takes
            // effect on the next run.
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;

            // AxisInfoObject is set from theAxisInfo before every run, so the worker receives the
            // form's current axis object.
            theWizardData.AxisInfoObject = theAxisInfo;
            param.Data = theWizardData;

            theMotorWizardWriteBasicWorker.Run(param);
        }

        /// <summary>
        /// Stop is only called while a run is active; with no run, this method does nothing.
        /// </summary>
        private void WriteBasicParameters_Stop()
        {
            if (theMotorWizardWriteBasicWorker.IsRunning)
            {
                theMotorWizardWriteBasicWorker.Stop();
            }
        }

        /// <summary>
        /// Creates a new worker and subscribes nine handlers. Calling it again replaces the field,
        /// but the old worker instance keeps its subscriptions to this form.
        /// </summary>
        private void InitializeWriteBasicWorker()
        {
            theMotorWizardWriteBasicWorker = new MotorWizardWriteBasicWorker();
            theMotorWizardWriteBasicWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_WorkStart);
            theMotorWizardWriteBasicWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_WorkEnd);
            theMotorWizardWriteBasicWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_MatchDriveInfoStart);
            theMotorWizardWriteBasicWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_MatchDriveInfoEnd);
            theMotorWizardWriteBasicWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_CheckErrorBeforeWrite);
            theMotorWizardWriteBasicWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_TaskStart);
            theMotorWizardWriteBasicWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_TaskEnd);
            theMotorWizardWriteBasicWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_CommErrorRetry);
            theMotorWizardWriteBasicWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorWizardWriteBasicWorker_HasException);
        }

        /// <summary>
        /// Same guarded dispatch as the SON handlers. The event args travel to the UI thread inside
        /// the object array.
        /// </summary>
        private void theMotorWizardWriteBasicWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Goes through the shared CommStart_Update, which the pole-align WorkStart also calls, so
        /// both workers use the same start handling.
        /// </summary>
        private void WriteBasicParameters_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void theMotorWizardWriteBasicWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Ends through the same CommEnd_Update used on exceptions and by the pole-align worker.
        /// </summary>
        private void WriteBasicParameters_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void theMotorWizardWriteBasicWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows the matching text in normal style before the worker reports the result.
        /// </summary>
        private void WriteBasicParameters_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Matching_ModelInfo");

            if (theBasicPane != null)
            {
                theBasicPane.Status_ShowNormalMessage(msg);
            }
        }

        private void theMotorWizardWriteBasicWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Only 10000u shows nothing. Any other status is converted by GetCommStatusString and
        /// shown on the basic pane as an error.
        /// </summary>
        private void WriteBasicParameters_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);

                if (theBasicPane != null)
                {
                    theBasicPane.Status_ShowErrorMessage(msg);
                }
            }
        }

        private void theMotorWizardWriteBasicWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_CheckErrorBeforeWrite_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows the worker's own e.Message as an error, as given, without a localized lookup.
        /// </summary>
        private void WriteBasicParameters_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
            if (theBasicPane != null)
            {
                theBasicPane.Status_ShowErrorMessage(e.Message);
            }
        }

        private void theMotorWizardWriteBasicWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Task IDs 1 to 3 get the read-status, write-specification and confirm-specification
        /// texts, all in normal style. Any other ID, or a null basic pane, leaves the status
        /// unchanged.
        /// </summary>
        private void WriteBasicParameters_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                string msg = GetCommonString("Reading_DrvStatus");

                if (theBasicPane != null)
                {
                    theBasicPane.Status_ShowNormalMessage(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                string msg = GetCommonString("Writing_MotorSpecificationParam");

                if (theBasicPane != null)
                {
                    theBasicPane.Status_ShowNormalMessage(msg);
                }
            }
            else if (e.Task.ID == 3)
            {
                string msg = GetCommonString("Confirming_MotorSpecificationParam");

                if (theBasicPane != null)
                {
                    theBasicPane.Status_ShowNormalMessage(msg);
                }
            }
        }

        private void theMotorWizardWriteBasicWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Unlike the SON handler, only a Result of 2 produces an error text here. A Result of 1 on
        /// tasks 1 and 2 sends nothing, and any other result value also sends nothing.
        /// </summary>
        private void WriteBasicParameters_TaskEnd_Update(DrvCommWorkerEventArgs e)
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
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("CommError_ReadStatus");
                    theBasicPane.Status_ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {

                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("CommError_WriteMotorSpecifications");
                    theBasicPane.Status_ShowErrorMessage(msg);
                }
            }
            else if (e.Task.ID == 3)
            {
                // Only a confirmed write, task 3 with a Result of 1, shows the OK text and calls
                // ToggleWizardPage(1). The page change therefore follows the confirm step and
                // never an earlier task.
                if (e.Task.Result == 1)
                {
                    string msg = GetCommonString("Success_WriteMotorSpecificationsDrvIntoWizard");
                    theBasicPane.Status_ShowOKMessage(msg);

                    ToggleWizardPage(1);
                }
                else if (e.Task.Result == 2)
                {
                    string msg = GetCommonString("CommError_ConfirmWriteMotorSpecificationsFail");
                    theBasicPane.Status_ShowErrorMessage(msg);
                }
            }
        }

        private void theMotorWizardWriteBasicWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Builds the same retry text as the SON handler; for example, TryIndex 1 and TryCount 5
        /// give （1/5） .... Here it is shown as a warning, not an error.
        /// </summary>
        private void WriteBasicParameters_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            if (theBasicPane != null)
            {
                string msg = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
                theBasicPane.Status_ShowWarningMessage(msg);
            }
        }

        private void theMotorWizardWriteBasicWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteBasicParameters_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// CommEnd_Update runs even when theBasicPane is null, so the end handling does not depend
        /// on the pane being present.
        /// </summary>
        private void WriteBasicParameters_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            if (theBasicPane != null)
            {
                string msg = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
                theBasicPane.Status_ShowErrorMessage(msg);
            }
        }

        #endregion

        #region excuate comm pole align

        /// <summary>
        /// Like the basic-write check, this needs InitializePoleAlignWorker to have run first.
        /// </summary>
        private bool MagneticPoleAlign_IsRunning()
        {
            return thePoleAlignWorker.IsRunning;
        }

        /// <summary>
        /// Unlike WriteBasicParameters_Start, there is no pane validation step; only an active run
        /// blocks a new one. The parameter setup is the same, including the refreshed
        /// AxisInfoObject on the shared theWizardData.
        /// </summary>
        private void MagneticPoleAlign_Start()
        {
            if (thePoleAlignWorker.IsRunning)
            {
                return;
            }

            MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();
            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = theDrvInfo;

            theWizardData.AxisInfoObject = theAxisInfo;
            param.Data = theWizardData;

            thePoleAlignWorker.Run(param);
        }

        /// <summary>
        /// Guarded by IsRunning, so with no active run this does nothing.
        /// </summary>
        private void MagneticPoleAlign_Stop()
        {
            if (thePoleAlignWorker.IsRunning)
            {
                thePoleAlignWorker.Stop();
            }
        }

        /// <summary>
        /// Uses the same IsRunning guard as MagneticPoleAlign_Stop but calls the worker's StopTest
        /// instead of Stop.
        /// </summary>
        private void MagneticPoleAlign_StopTest()
        {
            if (thePoleAlignWorker.IsRunning)
            {
                thePoleAlignWorker.StopTest();
            }
        }

        /// <summary>
        /// Subscribes fifteen handlers, including the pole-align events for run, finish, error,
        /// cancel, drive alarm and debug mode. As with the basic worker, a second call replaces the
        /// field while the old instance stays subscribed.
        /// </summary>
        private void InitializePoleAlignWorker()
        {
            thePoleAlignWorker = new MotorWizardPoleAlignWorker();
            thePoleAlignWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_WorkStart);
            thePoleAlignWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_WorkEnd);
            thePoleAlignWorker.MagneticPoleAlignFinish += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignFinish);
            thePoleAlignWorker.MagneticPoleAlignRun += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignRun);
            thePoleAlignWorker.MagneticPoleAlignError += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignError);
            thePoleAlignWorker.MagneticPoleAlignCancelled += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MagneticPoleAlignCancelled);
            thePoleAlignWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_CheckErrorBeforeWrite);
            thePoleAlignWorker.DriveHasAlarm += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_DriveHasAlarm);
            thePoleAlignWorker.DriveRunDebugMode += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_DriveRunDebugMode);
            thePoleAlignWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MatchDriveInfoStart);
            thePoleAlignWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_MatchDriveInfoEnd);
            thePoleAlignWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_TaskStart);
            thePoleAlignWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_TaskEnd);
            thePoleAlignWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_CommErrorRetry);
            thePoleAlignWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(thePoleAlignWorker_HasException);
        }

        private void thePoleAlignWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shares CommStart_Update with the basic-write worker.
        /// </summary>
        private void PoleAlign_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void thePoleAlignWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shares CommEnd_Update with the basic-write worker and the exception paths.
        /// </summary>
        private void PoleAlign_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void thePoleAlignWorker_MagneticPoleAlignRun(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignRun_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Running and cancellation both use the warning style; finish uses the OK style, and
        /// failure uses the error style. Each of these four updates shows a fixed localized text
        /// and skips a null encoder pane.
        /// </summary>
        private void PoleAlign_PoleAlignRun_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                string msg = GetCommonString("Running_PoleAlignment");
                theEncoderPane.Status_ShowWarningMessage(msg);
            }
        }

        private void thePoleAlignWorker_MagneticPoleAlignFinish(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignFinish_Update), new object[] { e });
            }
        }

        private void PoleAlign_PoleAlignFinish_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                string msg = GetCommonString("PoleAlignment_Finish");
                theEncoderPane.Status_ShowOKMessage(msg);
            }
        }

        private void thePoleAlignWorker_MagneticPoleAlignError(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignError_Update), new object[] { e });
            }
        }

        /// <summary>
        /// The failure text is fixed and does not use anything from the event args.
        /// </summary>
        private void PoleAlign_PoleAlignError_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                string msg = GetCommonString("PoleAlignment_FailChangeUVWOutput");
                theEncoderPane.Status_ShowErrorMessage(msg);
            }
        }

        private void thePoleAlignWorker_MagneticPoleAlignCancelled(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_PoleAlignCancelled_Update), new object[] { e });
            }
        }

        private void PoleAlign_PoleAlignCancelled_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                string msg = GetCommonString("PoleAlignment_Cancel");
                theEncoderPane.Status_ShowWarningMessage(msg);
            }
        }

        private void thePoleAlignWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_CheckErrorBeforeWrite_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows the worker's e.Message as an error, as given, in the same way as the basic-write
        /// version.
        /// </summary>
        private void PoleAlign_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                theEncoderPane.Status_ShowErrorMessage(e.Message);
            }
        }

        private void thePoleAlignWorker_DriveHasAlarm(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_DriveHasAlarm_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Alarm and debug-mode events each show their own fixed error text on the encoder pane.
        /// This code only reports the event and does not stop the worker.
        /// </summary>
        private void PoleAlign_DriveHasAlarm_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                string msg = GetCommonString("Error_DrvAlarmUnableRunPoleAlignment");
                theEncoderPane.Status_ShowErrorMessage(msg);
            }
        }

        private void thePoleAlignWorker_DriveRunDebugMode(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_DriveRunDebugMode_Update), new object[] { e });
            }
        }

        private void PoleAlign_DriveRunDebugMode_Update(DrvCommWorkerEventArgs e)
        {
            if (theEncoderPane != null)
            {
                string msg = GetCommonString("Error_DrvDebugUnableRunPoleAlignment");
                theEncoderPane.Status_ShowErrorMessage(msg);
            }
        }

        private void thePoleAlignWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void PoleAlign_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetCommonString("Matching_ModelInfo");

            if (theEncoderPane != null)
            {
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
        }

        private void thePoleAlignWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Mirrors the basic-write version: only 10000u is silent, and any other status is shown as
        /// an error on the encoder pane.
        /// </summary>
        private void PoleAlign_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string msg = GetCommStatusString(e.TheCommStatus);

                if (theEncoderPane != null)
                {
                    theEncoderPane.Status_ShowErrorMessage(msg);
                }
            }
        }

        private void thePoleAlignWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Six task IDs get progress texts: 1 reads status, 2 writes encoder parameters, 3 confirms
        /// them, 4 starts alignment, 5 reads the encoder offset, and 6 writes it. IDs outside 1 to
        /// 6 leave the pane unchanged.
        /// </summary>
        private void PoleAlign_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                string msg = GetCommonString("Reading_DrvStatus");
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
            else if (e.Task.ID == 2)
            {
                string msg = GetCommonString("Writing_EncoderParam");
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
            else if (e.Task.ID == 3)
            {
                string msg = GetCommonString("Confirming_WriteEncoderParam");
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
            else if (e.Task.ID == 4)
            {
                string msg = GetCommonString("Starting_PoleAlignment");
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
            else if (e.Task.ID == 5)
            {
                string msg = GetCommonString("Reading_EncoderOffset");
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
            else if (e.Task.ID == 6)
            {
                string msg = GetCommonString("Writing_EncoderOffset");
                theEncoderPane.Status_ShowNormalMessage(msg);
            }
        }

        /// <summary>
        /// Queues PoleAlign_TaskEnd_Update on the UI thread under the same handle and disposal
        /// guard as the other handlers.
        /// </summary>
        private void thePoleAlignWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(PoleAlign_TaskEnd_Update), new object[] { e });
            }
        }

        #endregion
    }
}
