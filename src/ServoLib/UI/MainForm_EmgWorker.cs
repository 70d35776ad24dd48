/*
 * Handles events from three background drive-communication workers in MainForm: two DriveEmgWorker
 * instances, one per axis, and one DriveMonitorWorker that polls drive data. Each Initialize
 * method creates a worker and subscribes the same eight events to handlers here. Each handler
 * checks that the form still has a live window handle and posts a matching *_Update method to the
 * UI thread with BeginInvoke. The Update methods turn the event arguments into status-bar messages
 * and toolbar text and colors, using the shared drive info to decide whether an axis prefix is
 * needed. The monitor path keeps two fields across events, an error message and an update counter:
 * WorkStart resets them, MatchDriveInfoEnd and TaskEnd set or clear the error, and WorkEnd reports
 * it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using ServoLib.Project;
using DevComponents.DotNetBar;
using DeviceComm.Drive;

namespace ServoLib.UI
{
	public partial class MainForm : Form
	{
        #region EmgWorker

        /// <summary>
        /// Creates the first emergency worker and subscribes all eight of its events. On LTS or LES
        /// 600 series drives, this worker's messages carry the Axis1 prefix.
        /// </summary>
        private void InitializeEmgWorker()
        {
            theEmgWorker = new DriveEmgWorker();
            theEmgWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_WorkStart);
            theEmgWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_WorkEnd);
            theEmgWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_MatchDriveInfoStart);
            theEmgWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_MatchDriveInfoEnd);
            theEmgWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_TaskStart);
            theEmgWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_TaskEnd);
            theEmgWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_CommErrorRetry);
            theEmgWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker_HasException);
        }

        /// <summary>
        /// The event may be raised on the worker's thread, so BeginInvoke queues
        /// Emg_WorkStart_Update on the form's thread without blocking the worker. The guard skips
        /// the post once the form has no handle or is disposed, because BeginInvoke needs a created
        /// handle. Every handler in this file uses the same guard-and-post shape.
        /// </summary>
        private void theEmgWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_WorkStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Work start only switches the shared communication display through CommStart_Update and
        /// does not read the arguments.
        /// </summary>
        private void Emg_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void theEmgWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_WorkEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// A finished run hands the display back through CommEnd_Update, again without reading the
        /// arguments.
        /// </summary>
        private void Emg_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void theEmgWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_MatchDriveInfoStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Shows the status text for the start of drive-info matching. On LTS or LES 600 series
        /// drives, the message gets the localized Axis1 label and ": " in front; on other drives it
        /// is the plain text.
        /// </summary>
        private void Emg_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis1") + ": ";
            }

            tempString += GetCommonString("Comm_MatchDriveInfoStart");
            StatusBar_ShowMessage(tempString);
        }

        private void theEmgWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_MatchDriveInfoEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Only a failed match produces output. Any comm status other than DATA_OK is turned into
        /// text by GetCommStatusString and shown as a warning. On success, the status bar keeps the
        /// start message.
        /// </summary>
        private void Emg_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                String tempString = "";
                if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
                {
                    tempString = GetCommonString("Axis1") + ": ";
                }

                tempString += GetCommStatusString(e.TheCommStatus);
                StatusBar_ShowWarningMessage(tempString);
            }
        }

        private void theEmgWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_TaskStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Maps the task ID to a message for the step now running, and a null Task posts nothing.
        /// An ID outside the three known ones still calls StatusBar_ShowMessage, but with only the
        /// axis prefix or, on other series, an empty string.
        /// </summary>
        private void Emg_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis1") + ": ";
            }

            if (e.Task.ID == DriveEmgWorkerTaskID.ReadDriveStatus)
            {
                tempString += GetCommonString("Main_ReadDriveStatus");
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.WriteEmgCmd)
            {
                tempString += GetCommonString("Main_WriteEmgCmd");
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.EnsureDriveStatus)
            {
                tempString += GetCommonString("Main_EnsureDriveStatus");
            }

            StatusBar_ShowMessage(tempString);
        }

        private void theEmgWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_TaskEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Reports how a task ended, treating Result 1 as success and any other value as failure. A
        /// successful drive-status read shows nothing. The EMG write and the status check each show
        /// a normal message on success and a warning on failure.
        /// </summary>
        private void Emg_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis1") + ": ";
            }

            if (e.Task.ID == DriveEmgWorkerTaskID.ReadDriveStatus)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    tempString += GetCommonString("Main_FailToReadDriveStatus");
                    StatusBar_ShowWarningMessage(tempString);
                }
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.WriteEmgCmd)
            {
                if (e.Task.Result == 1)
                {
                    tempString += GetCommonString("Main_FinishWriteEMG");
                    StatusBar_ShowMessage(tempString);
                }
                else
                {
                    tempString += GetCommonString("Main_FailToWriteEMG");
                    StatusBar_ShowWarningMessage(tempString);
                }
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.EnsureDriveStatus)
            {
                if (e.Task.Result == 1)
                {
                    // After a successful status check, the alarm code in theEmgData sets the
                    // toolbar button. Code 50, marked EMG==1 here, makes the button offer
                    // Main_EmgReset; any other code, including zero, makes it offer Main_EmgStop.
                    // The second worker and the monitor write the same button, so whichever
                    // updates last sets its text.
                    if (theEmgData.AlarmCode == 50)       //EMG==1
                    {
                        toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgReset");
                        tempString += GetCommonString("Main_DriveIsEMG");
                    }
                    else                                //EMG==0
                    {
                        toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgStop");
                        tempString += GetCommonString("Main_DriveQuitEMG");
                    }

                    StatusBar_ShowMessage(tempString);
                }
                else
                {
                    // A failed check reuses the Main_EnsureDriveStatus text shown when the task
                    // started, but shows it as a warning.
                    tempString += GetCommonString("Main_EnsureDriveStatus");
                    StatusBar_ShowWarningMessage(tempString);
                }
            }
        }

        private void theEmgWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_CommErrorRetry_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Builds the retry notice with full-width parentheses around the attempt count. With
        /// TryIndex 2 and TryCount 3 on an LTS 600 drive, the text is the Axis1 prefix, then the
        /// retry text, then "（2/3） ...". A warning is shown each time the worker reports a retry.
        /// </summary>
        private void Emg_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis1") + ": ";
            }

            tempString = tempString + GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            StatusBar_ShowWarningMessage(tempString);
        }

        private void theEmgWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg_HasException_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// On an exception, the communication display is ended first through CommEnd_Update. Then
        /// the localized exception text is shown, followed by " &gt;&gt; " and the exception's own
        /// Message.
        /// </summary>
        private void Emg_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis1") + ": ";
            }

            tempString = tempString + GetCommonString("Comm_HasException") + " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(tempString);
        }

        #endregion


        #region EmgWorker2

        /// <summary>
        /// Starts the second-axis emergency worker; if it is already running, the call does
        /// nothing. The parameter carries the device serial number from the project's comm
        /// settings, the active comm server and the shared drive info.
        /// </summary>
        private void Emg2_Start()
        {
            if (theEmgWorker2.IsRunning)
            {
                return;
            }

            DriveEmgWorkerParameter tempEmgParameter = new DriveEmgWorkerParameter();
            tempEmgParameter.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            tempEmgParameter.TheCommServer = theActiveCommServer;
            tempEmgParameter.DrvInfo = theDrvInfo;

            // Index 1 selects the second axis's info, the same index DeviceMonitor_Start uses for
            // Axis2Info, where index 0 is the first axis.
            int tempAxisIndex = 1;

            // theEmgData2 receives the axis info and is also handed over as Data. It is the object
            // Emg2_TaskEnd_Update later reads AlarmCode from.
            theEmgData2.AxisInfoObject = theDrvPrj.DataMgr.GetAxisInfo(tempAxisIndex);
            tempEmgParameter.Data = theEmgData2;
            theEmgWorker2.Run(tempEmgParameter);
        }

        /// <summary>
        /// Stops the second worker only while it runs; when the worker is idle, the call has no
        /// effect.
        /// </summary>
        private void Emg2_Stop()
        {
            if (theEmgWorker2.IsRunning)
            {
                theEmgWorker2.Stop();
            }
        }

        /// <summary>
        /// Wires theEmgWorker2 the same way as InitializeEmgWorker. Its handlers below use the
        /// Axis2 prefix instead of Axis1.
        /// </summary>
        private void InitializeEmgWorker2()
        {
            theEmgWorker2 = new DriveEmgWorker();
            theEmgWorker2.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_WorkStart);
            theEmgWorker2.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_WorkEnd);
            theEmgWorker2.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_MatchDriveInfoStart);
            theEmgWorker2.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_MatchDriveInfoEnd);
            theEmgWorker2.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_TaskStart);
            theEmgWorker2.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_TaskEnd);
            theEmgWorker2.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_CommErrorRetry);
            theEmgWorker2.HasException += new EventHandler<DrvCommWorkerEventArgs>(theEmgWorker2_HasException);
        }

        /// <summary>
        /// Uses the same guard and BeginInvoke post as the first worker's handlers, targeting the
        /// Emg2 update methods.
        /// </summary>
        private void theEmgWorker2_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_WorkStart_Update), new Object[] { e });
            }
        }

        private void Emg2_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void theEmgWorker2_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_WorkEnd_Update), new Object[] { e });
            }
        }

        private void Emg2_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        private void theEmgWorker2_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_MatchDriveInfoStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Matches the first worker's match-start message except for the Axis2 prefix on LTS or LES
        /// 600 series drives.
        /// </summary>
        private void Emg2_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis2") + ": ";
            }

            tempString += GetCommonString("Comm_MatchDriveInfoStart");
            StatusBar_ShowMessage(tempString);
        }

        private void theEmgWorker2_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_MatchDriveInfoEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Warns only on a status other than DATA_OK, with the Axis2 prefix on LTS or LES 600
        /// series drives.
        /// </summary>
        private void Emg2_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                String tempString = "";
                if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
                {
                    tempString = GetCommonString("Axis2") + ": ";
                }

                tempString += GetCommStatusString(e.TheCommStatus);
                StatusBar_ShowWarningMessage(tempString);
            }
        }

        private void theEmgWorker2_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_TaskStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Uses the same task-to-message mapping as Emg_TaskStart_Update, labeled for the second
        /// axis.
        /// </summary>
        private void Emg2_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis2") + ": ";
            }

            if (e.Task.ID == DriveEmgWorkerTaskID.ReadDriveStatus)
            {
                tempString += GetCommonString("Main_ReadDriveStatus");
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.WriteEmgCmd)
            {
                tempString += GetCommonString("Main_WriteEmgCmd");
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.EnsureDriveStatus)
            {
                tempString += GetCommonString("Main_EnsureDriveStatus");
            }

            StatusBar_ShowMessage(tempString);
        }

        private void theEmgWorker2_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_TaskEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Handles success and failure the same way as Emg_TaskEnd_Update, but reads the status
        /// check's alarm code from theEmgData2.
        /// </summary>
        private void Emg2_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis2") + ": ";
            }

            if (e.Task.ID == DriveEmgWorkerTaskID.ReadDriveStatus)
            {
                if (e.Task.Result == 1)
                {
                }
                else
                {
                    tempString += GetCommonString("Main_FailToReadDriveStatus");
                    StatusBar_ShowWarningMessage(tempString);
                }
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.WriteEmgCmd)
            {
                if (e.Task.Result == 1)
                {
                    tempString += GetCommonString("Main_FinishWriteEMG");
                    StatusBar_ShowMessage(tempString);
                }
                else
                {
                    tempString += GetCommonString("Main_FailToWriteEMG");
                    StatusBar_ShowWarningMessage(tempString);
                }
            }
            else if (e.Task.ID == DriveEmgWorkerTaskID.EnsureDriveStatus)
            {
                if (e.Task.Result == 1)
                {
                    // Alarm code 50 on the second axis switches the shared toolbar button to
                    // Main_EmgReset, and any other code sets Main_EmgStop. This overwrites
                    // whatever the first worker or the monitor set last.
                    if (theEmgData2.AlarmCode == 50)       //EMG==1
                    {
                        toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgReset");
                        tempString += GetCommonString("Main_DriveIsEMG");
                    }
                    else                                //EMG==0
                    {
                        toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgStop");
                        tempString += GetCommonString("Main_DriveQuitEMG");
                    }

                    StatusBar_ShowMessage(tempString);
                }
                else
                {
                    tempString += GetCommonString("Main_EnsureDriveStatus");
                    StatusBar_ShowWarningMessage(tempString);
                }
            }
        }

        private void theEmgWorker2_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_CommErrorRetry_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Uses the same retry format as the first worker. For example, TryIndex 1 and TryCount 5
        /// give "（1/5） ..." after the Axis2 prefix and the retry text.
        /// </summary>
        private void Emg2_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis2") + ": ";
            }

            tempString = tempString + GetCommonString("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            StatusBar_ShowWarningMessage(tempString);
        }

        private void theEmgWorker2_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Emg2_HasException_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Ends the communication display, then warns with the exception message, labeled Axis2 on
        /// LTS or LES 600 series drives.
        /// </summary>
        private void Emg2_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            String tempString = "";
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempString = GetCommonString("Axis2") + ": ";
            }

            tempString = tempString + GetCommonString("Comm_HasException") + " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(tempString);
        }

        #endregion


        #region DeviceMonitor

        /// <summary>
        /// Returns the monitor worker's IsRunning flag as it is at the moment of the call.
        /// </summary>
        private Boolean DeviceMonitor_IsRunning()
        {
            return theDrvMonitorWorker.IsRunning;
        }

        /// <summary>
        /// Starts drive monitoring unless it is already running. The parameter gets the project
        /// serial number, the active comm server, the drive info and theDrvMonitorData.
        /// DeviceMonitor_Show later receives theDrvMonitorData after each successful GetData task.
        /// </summary>
        private void DeviceMonitor_Start()
        {
            if (theDrvMonitorWorker.IsRunning)
            {
                return;
            }

            DriveMonitorWorkerParameter tempMonitorParameter = new DriveMonitorWorkerParameter();
            tempMonitorParameter.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            tempMonitorParameter.TheCommServer = theActiveCommServer;
            tempMonitorParameter.DrvInfo = theDrvInfo;
            tempMonitorParameter.Data = theDrvMonitorData;

            // Axis index 0 is sent as Axis1Info for every drive type.
            int tempAxisIndex = 0;
            tempMonitorParameter.Axis1Info = theDrvPrj.DataMgr.GetAxisInfo(tempAxisIndex);

            // Only LTS and LES 600 series drives get a second axis info, at index 1. For other
            // drives, Axis2Info keeps whatever value a new DriveMonitorWorkerParameter gives it.
            if ((theDrvInfo.IsLTS600Series() == true) || (theDrvInfo.IsLES600Series() == true))
            {
                tempAxisIndex = 1;
                tempMonitorParameter.Axis2Info = theDrvPrj.DataMgr.GetAxisInfo(tempAxisIndex);
            }

            // Passes a cycle value of 100 to the worker; DriveMonitorWorker decides how it is
            // applied.
            tempMonitorParameter.MonitorCycle = 100;

            theDrvMonitorWorker.Run(tempMonitorParameter);
        }

        /// <summary>
        /// Stops monitoring only while the worker runs, so calling this with the monitor idle has
        /// no effect.
        /// </summary>
        private void DeviceMonitor_Stop()
        {
            if (theDrvMonitorWorker.IsRunning)
            {
                theDrvMonitorWorker.Stop();
            }
        }

        /// <summary>
        /// Wires all eight monitor events to the handlers below. Unlike the emergency workers, the
        /// monitor's messages carry no axis prefix.
        /// </summary>
        private void InitializeDeviceMonitorWorker()
        {
            theDrvMonitorWorker = new DriveMonitorWorker();
            theDrvMonitorWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_WorkStart);
            theDrvMonitorWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_WorkEnd);
            theDrvMonitorWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_MatchDriveInfoStart);
            theDrvMonitorWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_MatchDriveInfoEnd);
            theDrvMonitorWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_TaskStart);
            theDrvMonitorWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_TaskEnd);
            theDrvMonitorWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_CommErrorRetry);
            theDrvMonitorWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theDrvMonitorWorker_HasException);
        }

        private void theDrvMonitorWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.DriveMonitor_WorkStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Besides updating the comm display and showing the connecting message, a new run clears
        /// the stored error text. It also resets the counter to 0, so the first sample in
        /// DeviceMonitor_Show shows one group of dots.
        /// </summary>
        private void DriveMonitor_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();

            String tempString = GetCommonString("Main_IsConnectToDrive");
            StatusBar_ShowMessage(tempString);

            theDrvMonitorErrorMessage = "";
            theDrvMonitorUpdateCounter = 0;
        }

        private void theDrvMonitorWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.DriveMonitor_WorkEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// On stop, the stored error message is joined with " &gt;&gt; " and the stopped text. A
        /// blank error gives a normal message that starts with " &gt;&gt; "; otherwise the text is
        /// shown as a warning. For example, after a failed match, the comm-status text kept by
        /// DriveMonitor_MatchDriveInfoEnd_Update is repeated here.
        /// </summary>
        private void DriveMonitor_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
            MonitorStop_Update();

            String tempString = (theDrvMonitorErrorMessage + " >> " + GetCommonString("Main_MonitorStopped"));

            if (String.IsNullOrWhiteSpace(theDrvMonitorErrorMessage))
            {
                StatusBar_ShowMessage(tempString);
            }
            else
            {
                StatusBar_ShowWarningMessage(tempString);
            }
        }

        private void theDrvMonitorWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.DriveMonitor_MatchDriveInfoStart_Update), new Object[] { e });
            }
        }

        private void DriveMonitor_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            String tempString = GetCommonString("Comm_MatchDriveInfoStart");
            StatusBar_ShowMessage(tempString);
        }

        private void theDrvMonitorWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.DriveMonitor_MatchDriveInfoEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// The match result decides the error state that the WorkEnd handler later reports. A
        /// failed status is shown as a warning and kept in theDrvMonitorErrorMessage; DATA_OK shows
        /// the running message and clears it.
        /// </summary>
        private void DriveMonitor_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                String tempString = GetCommStatusString(e.TheCommStatus);
                StatusBar_ShowWarningMessage(tempString);
                theDrvMonitorErrorMessage = tempString;
            }
            else
            {
                String tempString = GetCommonString("Main_MonitorIsRunning");
                StatusBar_ShowMessage(tempString);

                //成功开始运行监控，清空之前的错误消息
                theDrvMonitorErrorMessage = "";
            }
        }

        private void theDrvMonitorWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.DriveMonitor_TaskStart_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// The start of a task changes nothing on screen. A null task returns early, and the
        /// GetData branch is empty.
        /// </summary>
        private void DriveMonitor_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == DriveMonitorWorkerTaskID.GetData)
            {
            }
        }

        private void theDrvMonitorWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.DriveMonitor_TaskEnd_Update), new Object[] { e });
            }
        }

        /// <summary>
        /// Only a successful GetData (Result 1) changes the display. It renders theDrvMonitorData,
        /// restores the monitor state through MonitorRun_Update and clears any stored error. A
        /// failed read leaves both the display and the error message as they were.
        /// </summary>
        private void DriveMonitor_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == DriveMonitorWorkerTaskID.GetData)
            {
                if (e.Task.Result == 1)
                {
                    DeviceMonitor_Show(theDrvMonitorData);

                    //监控成功运行一次，还原监控状态
                    MonitorRun_Update();

                    //成功获取监控数据，清空之前的错误消息
                    theDrvMonitorErrorMessage = "";
                }
            }
        }

        /// <summary>
        /// Renders one monitor sample. LxS600 projects update only the online note on
        /// toolbarItem_OperationNote2 and pass each axis's data to its own method. Other projects
        /// fill the single-drive toolbar items: mode, alarm, EMG button, note and SON state.
        /// </summary>
        private void DeviceMonitor_Show(DriveMonitorData data)
        {
            if (IsLxS600Proj())
            {
                // The counter cycles 1, 2, 3, 1, and so on. Starting from 0 after WorkStart,
                // successive calls give one, two and three groups of dots, so the note text
                // changes with every sample.
                theDrvMonitorUpdateCounter++;
                if (theDrvMonitorUpdateCounter > 3)
                {
                    theDrvMonitorUpdateCounter = 1;
                }

                String tempCounterString = "";
                if (theDrvMonitorUpdateCounter == 1)
                {
                    tempCounterString = " ...";
                }
                else if (theDrvMonitorUpdateCounter == 2)
                {
                    tempCounterString = " ... ...";
                }
                else if (theDrvMonitorUpdateCounter == 3)
                {
                    tempCounterString = " ... ... ...";
                }

                // RebootFlag 1 switches the note to the reboot text on gold; any other value shows
                // the online text on green.
                if (data.RebootFlag == 1)
                { 
                    toolbarItem_OperationNote2.Text = GetCommonString("Main_OnlineRebootNote") + tempCounterString;
                    toolbarItem_OperationNote2.BackColor = System.Drawing.Color.Gold;
                }
                else
                {
                    toolbarItem_OperationNote2.Text = GetCommonString("Main_OnlineInfo") + tempCounterString;
                    toolbarItem_OperationNote2.BackColor = System.Drawing.Color.LimeGreen;
                }

                LxS600_DeviceMonitor_ShowAxis1(data.Axis1Data);
                LxS600_DeviceMonitor_ShowAxis2(data.Axis2Data);
            }
            else
            {
                String tempDriveModeString = "";
                // DriveMode 0, 1 and 2 map to position, speed and torque mode. Any other value is
                // shown as invalid rather than rejected.
                if (data.DriveMode == 0)
                {
                    tempDriveModeString = GetCommonString("Main_PositionMode");
                }
                else if (data.DriveMode == 1)
                {
                    tempDriveModeString = GetCommonString("Main_SpeedMode");
                }
                else if (data.DriveMode == 2)
                {
                    tempDriveModeString = GetCommonString("Main_TorqueMode");
                }
                else
                {
                    tempDriveModeString = GetCommonString("Main_InvalidMode");
                }

                // Appends feedback pulses, speed and torque. For example, mode 1 with 1200 pulses,
                // 300 rpm and torque 15 gives the speed-mode text followed by "，P= 1200 PLS，V= 300
                // RPM，T= 15%", all inside 【 】 brackets.
                tempDriveModeString = tempDriveModeString + "，P= " + data.FeedbackPulseAcculation.ToString() + " PLS";
                tempDriveModeString = tempDriveModeString + "，V= " + data.MotorSpeedRpm.ToString() + " RPM";
                tempDriveModeString = tempDriveModeString + "，T= " + data.InstantTorque.ToString() + "%";

                toolbarItem_DriveInfo.Text = "【 " + tempDriveModeString + " 】";
                toolbarItem_DriveInfo.BackColor = System.Drawing.Color.LimeGreen;

                // Alarm 0 disables the confirm button and shows AL00 in black on green.
                if (data.AlarmCode == 0)
                {
                    toolbarItem_ConfirmAlarm.Enabled = false;
                    toolbarItem_AlarmInfo.Text = "【 AL00 】";
                    toolbarItem_AlarmInfo.BackColor = System.Drawing.Color.LimeGreen;
                    toolbarItem_AlarmInfo.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Code 50 leaves the confirm button in whatever state the previous sample set;
                    // every other non-zero code enables it.
                    if (data.AlarmCode != 50)
                    {
                        toolbarItem_ConfirmAlarm.Enabled = true;
                    }

                    // PadLeft only adds digits and never cuts them: code 7 shows as AL07, and code
                    // 123 stays AL123. Any non-zero code is shown in white on red.
                    toolbarItem_AlarmInfo.Text = "【 AL" + data.AlarmCode.ToString().PadLeft(2, '0') + " 】";
                    toolbarItem_AlarmInfo.BackColor = System.Drawing.Color.Red;
                    toolbarItem_AlarmInfo.ForeColor = System.Drawing.Color.White;
                }

                // The EMG button text follows the alarm code on every sample, so the monitor keeps
                // overriding what the emergency workers last set.
                if (data.AlarmCode == 50)
                {
                    toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgReset");
                }
                else
                {
                    toolbarItem_DriveEmg.Text = GetCommonString("Main_EmgStop");
                }

                // Uses the same one-to-three dot cycle as the LxS600 branch, here for
                // toolbarItem_OperationNote.
                theDrvMonitorUpdateCounter++;
                if (theDrvMonitorUpdateCounter > 3)
                {
                    theDrvMonitorUpdateCounter = 1;
                }

                String tempCounterString = "";
                if (theDrvMonitorUpdateCounter == 1)
                {
                    tempCounterString = " ...";
                }
                else if (theDrvMonitorUpdateCounter == 2)
                {
                    tempCounterString = " ... ...";
                }
                else if (theDrvMonitorUpdateCounter == 3)
                {
                    tempCounterString = " ... ... ...";
                }

                if (data.RebootFlag == 1)
                {
                    toolbarItem_OperationNote.Text = GetCommonString("Main_OnlineRebootNote") + tempCounterString;
                    toolbarItem_OperationNote.BackColor = System.Drawing.Color.Gold;
                }
                else
                {
                    toolbarItem_OperationNote.Text = GetCommonString("Main_OnlineInfo") + tempCounterString;
                    toolbarItem_OperationNote.BackColor = System.Drawing.Color.LimeGreen;
                }

				// Updates the SON display only when drive info exists and reports an Rx platform
				// drive. Otherwise toolbarItem_SonInfo keeps its last text and color.
				if (theDrvInfo != null)
				{
					if (theDrvInfo.IsRxPlatformSeries())
					{
						// Bit 0x02 of DriveStatus gives the SON state. A status of 0x03 shows ON
						// in green; 0x01 shows OFF on gold.
						if ((data.DriveStatus & 0x02) == 0x02)
						{
							toolbarItem_SonInfo.Text = "【SON = ON】";
							toolbarItem_SonInfo.BackColor = System.Drawing.Color.LimeGreen;
						}
						else
						{
							toolbarItem_SonInfo.Text = "【SON = OFF】";
							toolbarItem_SonInfo.BackColor = System.Drawing.Color.Gold;
						}
					}
				}
			}
        }

        #endregion
    }
}
