/*
 * Reads the motor configuration back from the drive for the wizard's first page and reports
 * progress in that page's status area. ReadFromDrive_Start fills a parameter object with the
 * device serial, the drive info, the active comm server and the shared MotorInfoBuffer, then runs
 * theMotorInfoReadWorker. Each worker event is posted to the UI thread with BeginInvoke and
 * handled by a matching _Update method, which mostly writes status text to theBasicPane. Task 1
 * reports the motor data source, and task 2 reloads all parameters when it succeeds.
 * InitializeMotorInfoReadWorker must have run, and Attach must have set theDrvPrj, before a read
 * is started.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;


using DeviceComm.Drive;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

using ServoLib.Data;

using ServoLib.UI.Motor;
using ServoLib.Project;
using System.IO.MemoryMappedFiles;
using IXRANEX.MotorFile;
using DeviceComm;

namespace ServoLib.UI
{
    public partial class MotorWizardForm : Form
    {
        #region 读取电机数据
        /// <summary>
        /// 从驱动器读取电机配置数据
        /// </summary>
        private void ReadFromDrive_Start()
        {
            // A second request while a read is in progress is ignored, so only one read runs at a
            // time and the shared buffer is never handed to two runs at once.
            if (theMotorInfoReadWorker.IsRunning)
            {
            }
            else
            {
                MotorInfoReadWorkerParameter theWorkParameter = new MotorInfoReadWorkerParameter();
                // theDrvPrj is set by Attach; starting a read before Attach throws a
                // NullReferenceException here.
                theWorkParameter.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
                theWorkParameter.DrvInfo = theDrvInfo;
                theWorkParameter.TheCommServer = DriveCommService.GetActiveCommServer();

                // The axis is written onto both the wizard data and its buffer before each run, so
                // the read always targets the axis most recently given to Attach.
                theWizardData.AxisInfoObject = theAxisInfo;
                theWizardData.MotorInfoBuffer.AxisInfoObject = theAxisInfo;

                // The worker gets the same MotorInfoBuffer object that the panes reach through
                // theWizardData, which is why TaskEnd can later read MotorDataSource from
                // theWizardData.
                theWorkParameter.MotorData = theWizardData.MotorInfoBuffer;

                theMotorInfoReadWorker.Run(theWorkParameter);
            }
        }

        /// <summary>
        /// Called from FormClosing; because it checks IsRunning first, it does nothing when no read
        /// is in progress.
        /// </summary>
        private void ReadFromDrive_Stop()
        {
            if (theMotorInfoReadWorker.IsRunning)
            {
                theMotorInfoReadWorker.Stop();
            }
        }

        //读取电机数据工人初始化
        private void InitializeMotorInfoReadWorker()
        {
            theMotorInfoReadWorker = new MotorInfoReadWorker();

            // Every worker event is wired to a handler that only marshals onto the UI thread; the
            // visible work happens in the ReadFromDrive_*_Update methods.
            theMotorInfoReadWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_WorkStart);
            theMotorInfoReadWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_WorkEnd);

            theMotorInfoReadWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_MatchDriveInfoStart);
            theMotorInfoReadWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_MatchDriveInfoEnd);

            theMotorInfoReadWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_TaskStart);
            theMotorInfoReadWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_TaskEnd);

            theMotorInfoReadWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_CommErrorRetry);
            theMotorInfoReadWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_HasException);
        }

        void theMotorInfoReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke throws if the form has no window handle, so the update is skipped before
            // the handle exists or after disposal. BeginInvoke queues the update and returns
            // without waiting for the UI thread; every handler below follows the same pattern.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_WorkStart_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            // Work start and end go through the same CommStart_Update and CommEnd_Update helpers
            // that the servo-on worker uses.
            CommStart_Update();
        }

        void theMotorInfoReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_WorkEnd_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }

        void theMotorInfoReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_MatchDriveInfoStart_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }

        void theMotorInfoReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            // Any status other than 10000 is turned into text by GetCommStatusString and shown as
            // a warning; status 10000 shows nothing.
            if (e.TheCommStatus != 10000)
            {
                string statusMessage = GetCommStatusString(e.TheCommStatus);

                if (theBasicPane != null)
                {
                    theBasicPane.Status_ShowWarningMessage(statusMessage);
                }
            }
        }

        void theMotorInfoReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_TaskStart_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // Events that carry no task have nothing to report, so they are dropped.
            if (e.Task == null)
            {
                return;
            }

            // Task 1 announces the data-source read and task 2 announces reading the current
            // config values; any other task ID shows nothing.
            if (e.Task.ID == 1) //读取配置数据
            {
                ReadMotorDataSource_Start_Update();
            }
            else if (e.Task.ID == 2)
            {
                string infoString = GetCommonString("Reading_MotorConfigDataNowValue");

                if (theBasicPane != null)
                {
                    theBasicPane.Status_ShowNormalMessage(infoString);
                }
            }
        }

        void theMotorInfoReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_TaskEnd_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1) //读取配置数据
            {
                // Result 1 reports the data source held in the shared buffer, and result 2 reports
                // a comm error; any other result leaves the status unchanged.
                if (e.Task.Result == 1)
                {
                    ReadMotorDataSource_OK_Update(theWizardData.MotorInfoBuffer.MotorDataSource);
                }
                else if (e.Task.Result == 2)
                {
                    ReadMotorDataSource_CommError_Update();
                }
            }
            else if (e.Task.ID == 2)
            {
                // On success LoadAllParameters runs before the verified-OK message is shown.
                // Result 2 shows a comm error, result 4 shows a verify warning, and any other
                // result shows nothing.
                if (e.Task.Result == 1)
                {
                    LoadAllParameters();

                    string infoString = GetCommonString("Success_ReadMotorConfigDataVerify");

                    if (theBasicPane != null)
                    {
                        theBasicPane.Status_ShowOKMessage(infoString);
                    }
                }
                else if (e.Task.Result == 2)
                {
                    string infoString = GetCommonString("CommError_ReadMotorConfigData");

                    if (theBasicPane != null)
                    {
                        theBasicPane.Status_ShowErrorMessage(infoString);
                    }
                }
                else if (e.Task.Result == 4)
                {
                    string infoString = GetCommonString("Error_VerifyMotorConfigData");

                    if (theBasicPane != null)
                    {
                        theBasicPane.Status_ShowWarningMessage(infoString);
                    }
                }
            }
        }

        void theMotorInfoReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // With TryIndex 2 and TryCount 3, the text is the retry prefix followed by （2/3） ...,
            // written with full-width parentheses.
            if (theBasicPane != null)
            {
                //读取电机配置数据时，如果通讯不成功，将会尝试重新读取
                string infoString = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

                theBasicPane.Status_ShowWarningMessage(infoString);
            }
        }

        void theMotorInfoReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_HasException_Update), new object[] { e });
            }
        }

        private void ReadFromDrive_HasException_Update(DrvCommWorkerEventArgs e)
        {
            if (theBasicPane != null)
            {
                // The exception's own Message is appended to the prefix; e.ExceptionObject is only
                // read when theBasicPane exists.
                string infoString = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
                theBasicPane.Status_ShowErrorMessage(infoString);
            }
            // CommEnd_Update is called here as on the WorkEnd path. It sits outside the pane
            // check, so it runs even when theBasicPane is null.
            CommEnd_Update();
        }

        private void ReadMotorDataSource_Start_Update()
        {
            string infoString = GetCommonString("Reading_MotorConfigDataSource");

            if (theBasicPane != null)
            {
                theBasicPane.Status_ShowNormalMessage(infoString);
            }
        }

        private void ReadMotorDataSource_OK_Update(ushort motorDataSource)
        {
            string infoString = "";
            // Source values 0 and 1 each get their own message. Any other value leaves infoString
            // empty, so an OK status with empty text is shown.
            if (motorDataSource == 0)
            {
                infoString = GetCommonString("SetMotorParam_Pn029_0");
            }
            else if (motorDataSource == 1)
            {
                infoString = GetCommonString("SetMotorParam_Pn029_1");
            }
            if (theBasicPane != null)
            {
                theBasicPane.Status_ShowOKMessage(infoString);
            }
        }

        private void ReadMotorDataSource_CommError_Update()
        {
            string infoString = GetCommonString("CommError_ReadMotorConfigData");

            if (theBasicPane != null)
            {
                theBasicPane.Status_ShowErrorMessage(infoString);
            }
        }
        #endregion
    }
}
