/*
 * Hosts the motor configuration pane for one drive axis and connects the pane's commands to a
 * background read worker, a background write worker, a per-axis parameter buffer and import or
 * export of motor files. Attach supplies the drive project and axis, fills the shared buffer from
 * the axis's motor parameter list and hands it to the pane; the first time the form becomes
 * visible, a read from the drive starts on its own. Both workers get that same buffer through a
 * fresh parameter object on every run. They report progress through events, and each event handler
 * queues a matching _Update method onto the form's thread with BeginInvoke. Those methods turn
 * task IDs and result codes into status-line and monitor-line messages on the pane. Export and
 * import build a file data object shaped by the same parameter list, then copy defined-value bytes
 * between it and the buffer.
 */
using System;
using System.Windows.Forms;

using System.IO;


using ServoLib.Device;
using DeviceComm;
using DeviceComm.Drive;

using ServoLib.Project;
using ServoLib.Data;

using ServoLib.Language;


using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

using IXRANEX.MotorLib;
using IXRANEX.MotorFile;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;


namespace ServoLib.UI
{
    public partial class MotorConfigForm : Form
    {
        /// <summary>
        /// The order matters here. InitializeComponent creates theCfgPane, so it must run before
        /// InitializeMotorConfigPane subscribes to the pane's events. Both workers are created
        /// before any handler can reach ReadFromDrive_Start or WriteToDrive_Start, because those
        /// read IsRunning on the worker fields. The data buffer stays empty until Attach is called.
        /// </summary>
        public MotorConfigForm()
        {
            InitializeComponent();
            LoadUiText();

            InitializeMotorInfoReadWorker();
            InitializeMotorInfoWriteWorker();

            InitializeMotorConfigPane();
        }

        /// <summary>
        /// Replaces the literal caption set by the designer with the localized text for the current
        /// language.
        /// </summary>
        private void LoadUiText()
        {
            Text = GetCommonString("MotorConfig_Motorconfiguration");//电机配置
        }

        /// <summary>
        /// Axis being configured. Its AxisIndex selects the drive feature, and its PnAddrBase
        /// offsets parameter numbers in monitor messages and in motor files.
        /// </summary>
        private AxisInfo theAxisInfo = null;

        private DriveProject theDrvPrj = null;
        private uint theDbusSn = 0;
        private DriveInfo theDrvInfo = null;

        /// <summary>
        /// Binds the form to a project and an axis. drvPrj is dereferenced directly, so it must not
        /// be null. InitializeDataBuffer runs before the pane's Attach, so the pane gets the buffer
        /// after it has been filled, or left empty when the drive feature does not allow motor
        /// configuration.
        /// </summary>
        public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;

            theDrvPrj = drvPrj;
            theDrvInfo = drvPrj.DrvInfo;

            theDbusSn = drvPrj.DataMgr.CommSetInfo.DeviceSn;


            InitializeDataBuffer();

            // theCfgPane is created by InitializeComponent. This check keeps Attach from failing
            // if the pane is absent.
            if (theCfgPane != null)
            {
                theCfgPane.Attach(theDrvInfo, theDataBuffer, theAxisInfo);
            }

        }

        /// <summary>
        /// Subscribes the form to the pane's six command events. The ActiveMotorWizard handler has
        /// an empty body, so that command has no effect in this form.
        /// </summary>
        private void InitializeMotorConfigPane()
        {
            theCfgPane.ActiveMotorWizard += new EventHandler<EventArgs>(theCfgPane_ActiveMotorWizard);
            theCfgPane.ReadFromDrive += new EventHandler<EventArgs>(theCfgPane_ReadFromDrive);
            theCfgPane.WriteToDrive += new EventHandler<EventArgs>(theCfgPane_WriteToDrive);
            
            theCfgPane.CopyToDefine += new EventHandler<EventArgs>(theCfgPane_CopyToDefine);

            theCfgPane.ImportMotorConfigData += new EventHandler<EventArgs>(theCfgPane_ImportMotorConfigData);
            theCfgPane.ExportMotorConfigData += new EventHandler<EventArgs>(theCfgPane_ExportMotorConfigData);
        }

        #region MotorInfoDataBuffer

        /// <summary>
        /// One buffer instance, created with the form and never reassigned. It is filled by
        /// InitializeDataBuffer, shown by the pane, passed to both workers, changed by CopyToDefine
        /// and import, and read by export, so all of them see the same data.
        /// </summary>
        private MotorInfoBuffer theDataBuffer = new MotorInfoBuffer();


        /// <summary>
        /// Fills the buffer with one entry per motor parameter of this axis. It returns silently
        /// and leaves the buffer empty when drive info, the axis, the drive feature, the motor
        /// object or the parameter ID list is null, or when MotorConfigEnabled is false. Later
        /// lookups through theDataBuffer.GetParamByID then find nothing.
        /// </summary>
        private void InitializeDataBuffer()
        {
            if (theDrvInfo == null)
            {
                return;
            }

            if (theAxisInfo == null)
            {
                return;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }

            if (!drvFeature.MotorConfigEnabled)
            {
                return;
            }

            IXRANEX.MotorLib.Motor motorObj = drvFeature.MotorCfg.TheMotor;
            if (motorObj == null)
            {
                return;
            }


            //电机参数列表
            uint[] paramList = motorObj.GetParamIDList();
            if (paramList == null)
            {
                return;
            }

            MotorParam mp = null;

            MotorParamBuffer paramBuffer = null;

            // The ID list sets only the loop count; each parameter is fetched by position with
            // GetParamByIndex. Null results are skipped. For example, three IDs where position 1
            // returns null give a buffer with two entries.
            int paramCount = paramList.Length;

            for (int i = 0; i < paramCount; i++)
            {
                mp = motorObj.GetParamByIndex(i);
                if (mp != null)
                {
                    paramBuffer = new MotorParamBuffer();
                    paramBuffer.ID = mp.ID;

                    // ByteSize recorded here later sets how many bytes Array.Copy moves during
                    // both export and import.
                    paramBuffer.ByteSize = mp.DataByteSize;

                    theDataBuffer.Add(paramBuffer.ID, paramBuffer);
                }
            }
        }

        #endregion

        #region EnableAutoReadDriveInfoFunction

        /// <summary>
        /// One-shot flag. It starts true and is cleared after the first automatic read, so hiding
        /// and showing the form again does not read from the drive a second time.
        /// </summary>
        private bool EnableAutoStartMonitor = true;

        /// <summary>
        /// VisibleChanged fires on both show and hide, so only a change to visible while the flag
        /// is still set starts a read. For example: first show starts a read, then hide, then show
        /// again does nothing.
        /// </summary>
        private void MotorConfigForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (EnableAutoStartMonitor)
                {
                    ReadFromDrive_Start();

                    EnableAutoStartMonitor = false;
                }
            }
        }

        /// <summary>
        /// Asks both workers to stop before the form closes, write first and then read. Each Stop
        /// call is made only when that worker reports IsRunning.
        /// </summary>
        private void MotorConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteToDrive_Stop();
            
            ReadFromDrive_Stop();
        }

        #endregion

        #region ActiveMotorWizard

        private void theCfgPane_ActiveMotorWizard(object sender, EventArgs e)
        {
        }

        #endregion

        #region ReadFromDrive

        /// <summary>
        /// Created by InitializeMotorInfoReadWorker in the constructor. Every read started from
        /// this form reuses the same worker object.
        /// </summary>
        private MotorInfoReadWorker theMotorInfoReadWorker = null;

        private void theCfgPane_ReadFromDrive(object sender, EventArgs e)
        {
            ReadFromDrive_Start();
        }

        /// <summary>
        /// A request made while a read is running is ignored, not queued. Each run builds a fresh
        /// parameter object, taking the device serial number from the project at call time and the
        /// comm server returned by GetActiveCommServer. AxisInfoObject is set on the shared buffer
        /// before the buffer is handed over, so the worker sees the current axis.
        /// </summary>
        private void ReadFromDrive_Start()
        {
            if (theMotorInfoReadWorker.IsRunning)
            {
                return;
            }

            MotorInfoReadWorkerParameter param = new MotorInfoReadWorkerParameter();

            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.DrvInfo = theDrvInfo;

            param.TheCommServer = DriveCommService.GetActiveCommServer();


            this.theDataBuffer.AxisInfoObject = theAxisInfo;

            param.MotorData = this.theDataBuffer;

            theMotorInfoReadWorker.Run(param);
        }

        /// <summary>
        /// Does nothing when no read is running, so it can be called from FormClosing at any time.
        /// </summary>
        private void ReadFromDrive_Stop()
        {
            if (theMotorInfoReadWorker.IsRunning)
            {
                theMotorInfoReadWorker.Stop();
            }
        }

        /// <summary>
        /// Subscribes to the eight read-worker events. Every handler only queues a matching
        /// ReadFromDrive_*_Update method onto the form's thread.
        /// </summary>
        private void InitializeMotorInfoReadWorker()
        {
            theMotorInfoReadWorker = new MotorInfoReadWorker();

            theMotorInfoReadWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_WorkStart);
            theMotorInfoReadWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_WorkEnd);

            theMotorInfoReadWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_MatchDriveInfoStart);
            theMotorInfoReadWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_MatchDriveInfoEnd);
            theMotorInfoReadWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_TaskStart);
            theMotorInfoReadWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_TaskEnd);

            theMotorInfoReadWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_CommErrorRetry);
            theMotorInfoReadWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoReadWorker_HasException);
        }


        /// <summary>
        /// Matches the signature of every _Update method, so BeginInvoke can pass the worker's
        /// event arguments as the single argument.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        /// <summary>
        /// BeginInvoke needs a window handle. Events that arrive before the handle exists, or after
        /// the form is disposed, are dropped without any update. BeginInvoke returns without
        /// waiting, so the worker is not held up by the UI.
        /// </summary>
        private void theMotorInfoReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_WorkStart_Update), e);
            }
        }
        /// <summary>
        /// Puts the pane into its communicating state. The same CommStart_Update is used by the
        /// write worker.
        /// </summary>
        private void ReadFromDrive_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }


        private void theMotorInfoReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_WorkEnd_Update), e);
            }
        }
        private void ReadFromDrive_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }


        private void theMotorInfoReadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_MatchDriveInfoStart_Update), e);
            }
        }
        private void ReadFromDrive_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }


        private void theMotorInfoReadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_MatchDriveInfoEnd_Update), e);
            }
        }
        /// <summary>
        /// Any TheCommStatus other than 10000u is converted through GetCommStatusString and shown
        /// as a warning on the status line. The value 10000u itself shows nothing.
        /// </summary>
        private void ReadFromDrive_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string notMatchMsg = GetCommStatusString(e.TheCommStatus);
                if (theCfgPane != null)
                {
                    theCfgPane.Status_ShowWarningMessage(notMatchMsg);
                }
            }
        }

        private void theMotorInfoReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_TaskStart_Update), e);
            }
        }
        /// <summary>
        /// Task ID 1 reports on the monitor line through ReadMotorDataSource_Start_Update. Task ID
        /// 2 reports on the status line. Other IDs and a null task are ignored.
        /// </summary>
        private void ReadFromDrive_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                ReadMotorDataSource_Start_Update();
            }
            else if (e.Task.ID == 2)
            {
                string readMotorStart = GetCommonString("Reading_MotorConfigDataNowValue");//"正在读取电机配置参数当前值 ..."
                if (theCfgPane != null)
                {
                    theCfgPane.Status_ShowNormalMessage(readMotorStart);
                }
            }
        }


        private void theMotorInfoReadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_TaskEnd_Update), e);
            }
        }
        /// <summary>
        /// Result 1 and 2 mark OK and communication error, as the inline comments note. For task 1,
        /// MotorDataSource is read from the shared buffer only after the task has ended. For task
        /// 2, result 4 still shows the current values but reports a warning. Any other result
        /// leaves the lines unchanged.
        /// </summary>
        private void ReadFromDrive_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (e.Task.ID == 1)
            {
                if (e.Task.Result == 1)//OK
                {
                    ReadMotorDataSource_OK_Update(theDataBuffer.MotorDataSource);        
                }
                else if (e.Task.Result == 2)//CommError
                {
                    ReadMotorDataSource_CommError_Update();
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)
                {
                    string readMotor_OK = GetCommonString("Success_ReadMotorConfigDataVerify");//"读取电机配置参数当前值成功 ！"

                    if (theCfgPane != null)
                    {
                        theCfgPane.ShowMotorParameters_CurrentValue();

                        theCfgPane.Status_ShowOKMessage(readMotor_OK);
                    }
                }
                else if (e.Task.Result == 2)
                {
                    string readMotor_CommError = GetCommonString("CommError_ReadMotorConfigData");//"传操作时发生通讯错误，请重试 ！"
                    if (theCfgPane != null)
                    {
                        theCfgPane.Status_ShowErrorMessage(readMotor_CommError);
                    }
                }
                else if (e.Task.Result == 4)
                {
                    string readMotor_Otherwise = GetCommonString("Error_VerifyMotorConfigData");//"读取电机配置参数当前值出现错误，请检查驱动器型号或配电机配置信息是否匹配！"

                    if (theCfgPane != null)
                    {
                        theCfgPane.ShowMotorParameters_CurrentValue();

                        theCfgPane.Status_ShowWarningMessage(readMotor_Otherwise);
                    }
                }
            }
        }


        private void theMotorInfoReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_CommErrorRetry_Update), e);
            }
        }
        /// <summary>
        /// The retry counters are put into full-width parentheses. For example, TryIndex 2 and
        /// TryCount 3 give the localized text followed by "（2/3） ...".
        /// </summary>
        private void ReadFromDrive_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            if (theCfgPane != null)
            {
                string msg = GetCommonString("CommError_Retrying")//"通讯出错,正在重试"
                    + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "）"
                    + " ...";
                theCfgPane.Status_ShowWarningMessage(msg);
            }
        }

        private void theMotorInfoReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(ReadFromDrive_HasException_Update), e);
            }
        }
        /// <summary>
        /// Shows the exception message on the status line and then calls CommEnd_Update, the same
        /// call WorkEnd makes. This means the pane also leaves its communicating state on this
        /// path. e.ExceptionObject is dereferenced, so the worker must supply it with this event.
        /// </summary>
        private void ReadFromDrive_HasException_Update(DrvCommWorkerEventArgs e)
        {
            if (theCfgPane != null)
            {
                string exMsg = GetCommonString("ExceptionOccurs")//发生异常：
                    + e.ExceptionObject.Message;
                theCfgPane.Status_ShowErrorMessage(exMsg);
            }

            CommEnd_Update();
        }


        //电机数据源
        private void ReadMotorDataSource_Start_Update()
        {
            // Writes to the pane's monitor line, which is separate from the status line. Task 1 of
            // the read worker and task 1 of the write worker both use this method.
            string readMotorDataSourceStart = GetCommonString("Reading_MotorConfigDataSource");//"正在读取电机配置参数 数据源：机械增益 ..."
            if (theCfgPane != null)
            {
                theCfgPane.Monitor_ShowNormalMessage(readMotorDataSourceStart);
            }
        }

        /// <summary>
        /// Builds a prefix from the parameter number and the value, then adds a localized
        /// description only for 0 or 1. For example, with PnAddrBase 100 and source 1 the prefix is
        /// "【Pn129=1】". The number is not zero-padded, so base 0 gives "Pn29", not "Pn029".
        /// </summary>
        private void ReadMotorDataSource_OK_Update(UInt16 motorDataSource)
        {

            string readMotorDataSourceOK = "【Pn" + (29 + theAxisInfo.PnAddrBase).ToString() + "=" + motorDataSource.ToString() + "】";
            if (motorDataSource == 0)
            {
                readMotorDataSourceOK += GetCommonString("SetMotorParam_Pn029_0");//"【Pn029=0】正在采用 机械增益方式 ..."
            }
            else if (motorDataSource == 1)
            {
                readMotorDataSourceOK += GetCommonString("SetMotorParam_Pn029_1");//"【Pn029=1】正在采用 电机参数方式 ..."
            }

            if (theCfgPane != null)
            {
                theCfgPane.Monitor_ShowOKMessage(readMotorDataSourceOK);
            }
        }

        /// <summary>
        /// Reports the communication error on the monitor line only. Callers add their own
        /// status-line message where needed.
        /// </summary>
        private void ReadMotorDataSource_CommError_Update()
        {
            string readMotorDataSourceCommError = GetCommonString("CommError_ReadMotorConfigData");//"通讯出错，无法获取电机配置参数 数据源！"
            if (theCfgPane != null)
            {
                theCfgPane.Monitor_ShowErrorMessage(readMotorDataSourceCommError);
            }
        }

        #endregion

        #region WriteToDrive

        /// <summary>
        /// Created by InitializeMotorInfoWriteWorker in the constructor and reused for every write
        /// started from this form.
        /// </summary>
        private MotorInfoWriteWorker theMotorInfoWriteWorker = null;


        private void theCfgPane_WriteToDrive(object sender, EventArgs e)
        {
            WriteToDrive_Start();
        }

        /// <summary>
        /// Works like ReadFromDrive_Start. A call made while a write is running is ignored, and
        /// each run gets a fresh parameter object holding the shared buffer. The worker therefore
        /// sees whatever the pane, CopyToDefine or import last placed in that buffer.
        /// </summary>
        private void WriteToDrive_Start()
        {
            if (theMotorInfoWriteWorker.IsRunning)
            {
                return;
            }

            MotorInfoWriteWorkerParameter param = new MotorInfoWriteWorkerParameter();

            param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            param.DrvInfo = theDrvInfo;

            param.TheCommServer = DriveCommService.GetActiveCommServer();

            theDataBuffer.AxisInfoObject = theAxisInfo;

            param.MotorData = this.theDataBuffer;

            theMotorInfoWriteWorker.Run(param);
        }

        private void WriteToDrive_Stop()
        {
            if (theMotorInfoWriteWorker.IsRunning)
            {
                theMotorInfoWriteWorker.Stop();
            }
        }

        /// <summary>
        /// Subscribes to nine write-worker events, one more than the reader: CheckErrorBeforeWrite.
        /// Each handler queues a WriteToDrive_*_Update method onto the form's thread.
        /// </summary>
        private void InitializeMotorInfoWriteWorker()
        {
            theMotorInfoWriteWorker = new MotorInfoWriteWorker();

            theMotorInfoWriteWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_WorkStart);
            theMotorInfoWriteWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_WorkEnd);

            theMotorInfoWriteWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_MatchDriveInfoStart);
            theMotorInfoWriteWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_MatchDriveInfoEnd);

            theMotorInfoWriteWorker.CheckErrorBeforeWrite += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_CheckErrorBeforeWrite);

            theMotorInfoWriteWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_TaskStart);
            theMotorInfoWriteWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_TaskEnd);

            theMotorInfoWriteWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_CommErrorRetry);
            theMotorInfoWriteWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theMotorInfoWriteWorker_HasException);
        }

        private void theMotorInfoWriteWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_WorkStart_Update), e);
            }
        }
        /// <summary>
        /// Unlike the read version, this also puts a start message on the status line as soon as
        /// the write begins.
        /// </summary>
        private void WriteToDrive_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            CommStart_Update();

            string writeMotorStart = GetCommonString("WriteMotorData_Defined");//"向驱动器中写入电机配置数据 定义值..."
            if (theCfgPane != null)
            {
                theCfgPane.Status_ShowNormalMessage(writeMotorStart);
            }
        }


        private void theMotorInfoWriteWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_WorkEnd_Update), e);
            }
        }
        private void WriteToDrive_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }


        private void theMotorInfoWriteWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_MatchDriveInfoStart_Update), e);
            }
        }
        private void WriteToDrive_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
        }


        private void theMotorInfoWriteWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_MatchDriveInfoEnd_Update), e);
            }
        }
        /// <summary>
        /// Uses the same rule as the read side: only a TheCommStatus other than 10000u produces a
        /// warning.
        /// </summary>
        private void WriteToDrive_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != 10000u)
            {
                string notMatchMsg = GetCommStatusString(e.TheCommStatus);
                if (theCfgPane != null)
                {
                    theCfgPane.Status_ShowWarningMessage(notMatchMsg);
                }
            }
        }

        private void theMotorInfoWriteWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_CheckErrorBeforeWrite_Update), e);
            }
        }
        /// <summary>
        /// Shows e.Message exactly as the worker supplies it, without looking it up in the language
        /// resources.
        /// </summary>
        private void WriteToDrive_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
        {
            if (theCfgPane != null)
            {
                theCfgPane.Status_ShowErrorMessage(e.Message);
            }
        }

        private void theMotorInfoWriteWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_TaskStart_Update), e);
            }
        }
        /// <summary>
        /// Returns early when the pane is null, so the branches below can call it without checks.
        /// Task 1 updates both the monitor line and the status line. Tasks 2 to 5 update only the
        /// status line, and any other ID shows nothing.
        /// </summary>
        private void WriteToDrive_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (theCfgPane == null)
            {
                return;
            }

            string txt = "";

            if (e.Task.ID == 1)
            {
                ReadMotorDataSource_Start_Update();

                txt = GetCommonString("Reading_MotorConfigDataPn029");//"正在读取 电机配置参数使用的数据源 并进行校验 ..."
                theCfgPane.Status_ShowNormalMessage(txt);
            }
            else if (e.Task.ID == 2)
            {
                txt = GetCommonString("Reading_MotorConfigDataNowValue");//"正在读取电机配置参数当前值 并进行校验 ..."
                theCfgPane.Status_ShowNormalMessage(txt);
            }
            else if (e.Task.ID == 3)
            {
                txt = GetCommonString("Writing_MotorConfigDataDefined");//"正在向驱动器中写入电机配置参数定义值 并进行校验 ..."
                theCfgPane.Status_ShowNormalMessage(txt);
            }
            else if (e.Task.ID == 4)
            {
                txt = GetCommonString("Saving_MotorConfigData");//"正在保存电机配置参数定义值 并校验 ..."
                theCfgPane.Status_ShowNormalMessage(txt);
            }
            else if (e.Task.ID == 5)
            {
                txt = GetCommonString("ReadingBack_MotorConfigDataNowValue");//"正在回读电机配置参数当前值 并进行校验 ..."
                theCfgPane.Status_ShowNormalMessage(txt);
            }
        }


        private void theMotorInfoWriteWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_TaskEnd_Update), e);
            }
        }
        /// <summary>
        /// A result of 2 at any of tasks 1 to 5 shows an error, with a separate save-error text for
        /// task 4. Success at tasks 2 to 4 shows nothing. Only task 5 with result 1 reports overall
        /// success and refreshes the current values. Task 5 with result 5 reports a readback
        /// mismatch but still shows the values. Any result not listed leaves the lines unchanged.
        /// </summary>
        private void WriteToDrive_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            if (theCfgPane == null)
            {
                return;
            }

            string txt = "";

            if (e.Task.ID == 1)
            {
                // The monitor line receives the data source read during the write sequence, in the
                // same format the read worker uses.
                if (e.Task.Result == 1)//OK
                {
                    ReadMotorDataSource_OK_Update(theDataBuffer.MotorDataSource);
                }
                else if (e.Task.Result == 2)//CommError
                {
                    ReadMotorDataSource_CommError_Update();

                    txt = GetCommonString("CommError_WriteMotorConfigData");//"通讯发生错误，数据未成功向驱动器中写入，请重试 ！"
                    theCfgPane.Status_ShowErrorMessage(txt);
                }
            }
            else if (e.Task.ID == 2)
            {
                if (e.Task.Result == 1)//验证OK
                {
                }
                else if (e.Task.Result == 2)
                {
                    txt = GetCommonString("CommError_WriteMotorConfigData");//"通讯发生错误，数据未成功向驱动器中写入，请重试 ！"
                    theCfgPane.Status_ShowErrorMessage(txt);
                }
            }
            else if (e.Task.ID == 3)
            {
                if (e.Task.Result == 1)//验证OK
                {
                }
                else if (e.Task.Result == 2)
                {
                    txt = GetCommonString("CommError_WriteMotorConfigData");//"通讯发生错误，数据未成功向驱动器中写入，请重试 ！"
                    theCfgPane.Status_ShowErrorMessage(txt);
                }
            }
            else if (e.Task.ID == 4)
            {
                if (e.Task.Result == 1)//验证OK
                {
                }
                else if (e.Task.Result == 2)
                {
                    txt = GetCommonString("Error_SaveMotorConfigData");//"未完全成功保存数据到驱动器中，通讯发生错误 ！"
                    theCfgPane.Status_ShowErrorMessage(txt);
                }
            }
            else if (e.Task.ID == 5)
            {
                if (e.Task.Result == 1)//验证OK
                {
                    txt = GetCommonString("Success_WriteDataDefinedReadValue");//"已成功将定义值写入驱动器中并读取当前值 ！"
                    theCfgPane.Status_ShowOKMessage(txt);

                    theCfgPane.ShowMotorParameters_CurrentValue();
                }
                else if (e.Task.Result == 5)//ReadbackVerifyError
                {
                    txt = GetCommonString("ParamVerifyError_ReadBackNotEqualWrite");//"读取校验错误：向驱动器中写入之后回读的数据并未与写入的数据相等 ！"
                    theCfgPane.Status_ShowErrorMessage(txt);

                    //还是要显示出来，而不是显示空白
                    theCfgPane.ShowMotorParameters_CurrentValue();
                }
                else if (e.Task.Result == 2)
                {
                    txt = GetCommonString("CommError_WriteMotorConfigData");//"通讯发生错误，数据未成功向驱动器中写入，请重试 ！"
                    theCfgPane.Status_ShowErrorMessage(txt);
                }
            }
        }


        private void theMotorInfoWriteWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated) && (!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_CommErrorRetry_Update), e);
            }
        }
        private void WriteToDrive_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            if (theCfgPane != null)
            {
                string msg = GetCommonString("CommError_Retrying")//"通讯出错,正在重试"
                    + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "）"
                    + " ...";
                theCfgPane.Status_ShowWarningMessage(msg);
            }
        }

        private void theMotorInfoWriteWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if ((this.IsHandleCreated)&&(!this.IsDisposed))
            {
                this.BeginInvoke(new AsyncMethod(WriteToDrive_HasException_Update), e);
            }
        }
        /// <summary>
        /// Mirrors ReadFromDrive_HasException_Update: the message goes to the status line, then the
        /// pane leaves its communicating state.
        /// </summary>
        private void WriteToDrive_HasException_Update(DrvCommWorkerEventArgs e)
        {
            if (theCfgPane != null)
            {
                string exMsg = GetCommonString("ExceptionOccurs")//发生异常：
                    + e.ExceptionObject.Message;        
                theCfgPane.Status_ShowErrorMessage(exMsg);
            }

            CommEnd_Update();
        }

        /// <summary>
        /// Null-checked wrappers. Read and write updates both go through them, so the pane's
        /// communicating state is switched the same way for either worker.
        /// </summary>
        private void CommStart_Update()
        {
            if (theCfgPane != null)
            {
                theCfgPane.CommStart_Update();
            }
        }
        private void CommEnd_Update()
        {
            if (theCfgPane != null)
            {
                theCfgPane.CommEnd_Update();
            }
        }

        #endregion

        #region CopyToDefine

        /// <summary>
        /// Has the buffer copy its values into the defined values, then refreshes only the pane's
        /// defined-value items. theDataBuffer is set when the field is declared, so the check
        /// always passes in this form.
        /// </summary>
        private void theCfgPane_CopyToDefine(object sender, EventArgs e)
        {
            if (theDataBuffer != null)
            {
                theDataBuffer.CopyToDefine();

                if (theCfgPane != null)
                {
                    theCfgPane.MotorParamDefinedValueItems_Show();
                }
            }
        }

        #endregion


        #region ExportMotorConfigData

        private void theCfgPane_ExportMotorConfigData(object sender, EventArgs e)
        {
            ExportMotorConfigData();
        }
        /// <summary>
        /// The flow is: choose a file, check the target, build a file data object shaped by
        /// MotorFileData_Initialize, fill its bytes, then save. Any exception from building or
        /// saving is shown both in a message box and on the status line. Once the target check
        /// passes, the chosen folder is stored as the recent path whether the save succeeded or
        /// not. A cancelled dialog or a failed check stores nothing.
        /// </summary>
        private void ExportMotorConfigData()
        {
            if (theAxisInfo == null)
            {
                return;
            }


            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Title = Text + " - " + GetCommonString("ExporMotorData_Defined");//"导出电机定义值数据"

            // For the two series tested here, the suggested name includes the axis text, so an
            // axis whose AxisText is "X" gives "X_Motor.mtr". theDrvInfo is dereferenced here, so
            // Attach must have set it.
            if ((theDrvInfo.IsLTS600Series()) || (theDrvInfo.IsLES600Series()))
            {
                dlg.FileName = theAxisInfo.AxisText + "_Motor.mtr";
            }
            else
            {
                dlg.FileName = "motor.mtr";
            }

            dlg.Filter = "Lorvebex" + GetCommonString("MotorFile") + "(*.mtr)|*.mtr";

            // CheckFileExists is false so the user can type a name that does not exist yet.
            // CheckPathExists still requires an existing folder.
            dlg.CheckPathExists = true;
            dlg.CheckFileExists = false;
            dlg.InitialDirectory = GetRecentWorkPath();


            DialogResult result = dlg.ShowDialog(this);

            if (result != DialogResult.OK)
            {
                return;
            }

            string filePath = dlg.FileName;

            if (!Export_CheckFileName(filePath))
            {
                return;
            }


            try
            {

                MotorFileData data = new MotorFileData();

                MotorFileData_Initialize(data);

                Export_GetMotorConfigData(data);


                // PnAddrBase is passed so the file is written relative to this axis's parameter
                // numbering. Import passes the same base to Load.
                MotorFile.Save(filePath, data, theAxisInfo.PnAddrBase);


                string exportOK = GetCommonString("Success_ExportMotorData")//成功导出电机配置数据 --->
                    + ": " + filePath;
                theCfgPane.Status_ShowOKMessage(exportOK);
            }
            catch (Exception ex)
            {
                string exportFail = GetCommonString("Fail_ExportMotorData")//导出电机配置数据失败 --->
                    + ": " + ex.Message;
                ShowErrorMessage(exportFail);
                theCfgPane.Status_ShowErrorMessage(exportFail);
            }


            //保存路径
            string filePath2 = Path.GetDirectoryName(filePath);
            // GetDirectoryName turns the chosen file path into its folder. For example, a file
            // named motor.mtr in folder "out" gives the path of "out", which the next dialog opens
            // in.
            SetRecentWorkPath(filePath2);
        }

        /// <summary>
        /// First copies the five drive identification values from the current drive info into the
        /// file data; import later uses them to check the drive model. Then, for each motor
        /// parameter ID, copies ByteSize bytes of the buffer's DefinedBuffer into the matching file
        /// entry. An ID is skipped when the motor, the buffer or the file data has no entry for it.
        /// </summary>
        private void Export_GetMotorConfigData(MotorFileData data)
        {
            if ((theDataBuffer == null) || (theAxisInfo == null))
            {
                return;
            }
            if (theDrvInfo == null)
            {
                return;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }


            data.Pn1327 = theDrvInfo.Pn1327;
            data.Pn1330 = theDrvInfo.Pn1330;
            data.Pn1333 = theDrvInfo.Pn1333;
            data.Pn1334 = theDrvInfo.Pn1334;
            data.Pn1335 = theDrvInfo.Pn1335;


            uint paramID = 0;
            MotorParam mp = null;
            MotorParamBuffer mpBuffer = null;
            MotorFileParam mpData = null;

            foreach (uint pn in drvFeature.MotorCfg.TheMotor.GetParamIDList())
            {
                paramID = pn;

                mp = (MotorParam)drvFeature.MotorCfg.TheMotor.GetParamByID(paramID);
                mpBuffer = theDataBuffer.GetParamByID(paramID);

                mpData = data.GetParam(paramID);

                if ((mp != null) && (mpBuffer != null) && (mpData != null))
                {
                    mpData.DataByteSize = (UInt16)(mpBuffer.ByteSize);

                    // Array.Copy moves exactly ByteSize bytes. If either array is shorter, it
                    // throws an ArgumentException, which the catch in ExportMotorConfigData
                    // reports.
                    Array.Copy(mpBuffer.DefinedBuffer, mpData.DataBuffer, mpBuffer.ByteSize);
                }
            }
        }

        #endregion

        #region ImportMotorConfigData

        private void theCfgPane_ImportMotorConfigData(object sender, EventArgs e)
        {
            ImportMotorConfigData();
        }
        /// <summary>
        /// The flow is: choose a file, validate it, build a file data object shaped by
        /// MotorFileData_Initialize, load the file into it relative to this axis's PnAddrBase, then
        /// parse it into the buffer. The success message and the refresh happen only when parsing
        /// returns true; a parse failure has already shown its own error. Load exceptions are
        /// reported in a message box and on the status line.
        /// </summary>
        private void ImportMotorConfigData()
        {
            if (theAxisInfo == null)
            {
                return;
            }


            OpenFileDialog dlg = new OpenFileDialog();
            
            dlg.Title = Text + " - " + GetCommonString("ImportMotorData_Defined");//"导入电机定义值数据"

            // An empty file name lets the dialog open with no preselected file in the recent
            // folder.
            dlg.FileName = "";
            dlg.Filter = "Lorvebex" + GetCommonString("MotorFile") + "(*.mtr)|*.mtr";

            dlg.InitialDirectory = GetRecentWorkPath();


            DialogResult result = dlg.ShowDialog(this);

            if (result != DialogResult.OK)
            {
                return;
            }

            string filePath = dlg.FileName;


            if (!Import_CheckFileName(filePath))
            {
                return;
            }


            try
            {

                MotorFileData data = new MotorFileData();

                MotorFileData_Initialize(data);

                MotorFile.Load(filePath, data, theAxisInfo.PnAddrBase);

                if (Import_ParseMotorConfigData(data))
                {
                    string importOK = GetCommonString("Success_ImportMotorData")//成功导入电机配置数据 --->
                        + ": " + filePath;
                    theCfgPane.Status_ShowOKMessage(importOK);

                    if (theCfgPane != null)
                    {
                        theCfgPane.MotorParamDefinedValueItems_Show();
                    }
                }
               
            }
            catch (Exception ex)
            {
                string importFail = GetCommonString("Fail_ImportMotorData")//导入电机配置数据失败 --->
                    + ": " + ex.Message;
                ShowErrorMessage(importFail);
                theCfgPane.Status_ShowErrorMessage(importFail);
            }


            //保存路径
            string filePath2 = Path.GetDirectoryName(filePath);
            SetRecentWorkPath(filePath2);
        }

        #endregion

        #region ImportMotorConfigData_Core

        /// <summary>
        /// Checks the drive first. The five identification values in the file are resolved to a
        /// DriveInfo; if none is found, or MatchMotor rejects it, an error is shown and the method
        /// returns false with the buffer untouched. Only after that check does it copy bytes into
        /// DefinedBuffer. It returns true even if some parameter IDs were skipped for lack of a
        /// matching entry.
        /// </summary>
        private bool Import_ParseMotorConfigData(MotorFileData data)
        {
            if ((theDataBuffer == null) || (theAxisInfo == null))
            {
                return false;
            }
            if (theDrvInfo == null)
            {
                return false;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return false;
            }


            string importError = GetCommonString("ImportFail_ModelNotMatch");//导入失败：文件中记录的驱动器 与 当前轴的驱动器型号不匹配！
    
            DriveInfo dInfoInFile = DriveInfoService.GetDriveInfo(data.Pn1327, data.Pn1330,data.Pn1333,data.Pn1334,data.Pn1335);

            if (dInfoInFile != null)
            {
                if (!theDrvInfo.MatchMotor(dInfoInFile))
                {
                    // The file's visible model name is appended in brackets, so the user can see
                    // which drive the file came from.
                    theCfgPane.Status_ShowErrorMessage(importError
                        + "【 " + dInfoInFile.VisibleModel + "】"
                        );

                    return false;
                }
            }
            else
            {
                theCfgPane.Status_ShowErrorMessage(importError);

                return false;
            }


            uint paramID = 0;
            MotorParam motorParam = null;
            MotorParamBuffer mpBuffer = null;
            MotorFileParam mpData = null;

            foreach (uint pn in drvFeature.MotorCfg.TheMotor.GetParamIDList())
            {
                paramID = pn;

                motorParam = (MotorParam)drvFeature.MotorCfg.TheMotor.GetParamByID(paramID);
                mpBuffer = theDataBuffer.GetParamByID(paramID);

                mpData = data.GetParam(paramID);

                if ((motorParam != null) && (mpBuffer != null) && (mpData != null))
                {
                    // The copy length is the buffer's ByteSize, not the DataByteSize stored in the
                    // file entry. A file array shorter than that throws, and the catch in
                    // ImportMotorConfigData reports it.
                    Array.Copy(mpData.DataBuffer, mpBuffer.DefinedBuffer, mpBuffer.ByteSize);
                }
            }

            return true;
        }



        #endregion

        #region ValidateOperation_Import

        /// <summary>
        /// Runs three checks in order: the file exists, MotorFile.IsMotorFile accepts its format,
        /// and it can be opened for reading. The first check that fails shows a message box and
        /// returns false. Only IOException from opening is handled here.
        /// </summary>
        private bool Import_CheckFileName(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                string fileNotExist = GetCommonString("FileNotExist")//文件不存在！
                   + "\n" + fileName;
                ShowErrorMessageBox(fileNotExist);
                return false;
            }
            if (!IsMotorFile(fileName))
            {
                string notMotorFile = GetCommonString("UnsupportedFile")//未包含电机定义值数据的文件或是不支持的文件格式 ！
                   + "\n" + fileName;
                ShowErrorMessageBox(notMotorFile);
                return false;
            }


            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
                string fileNotExist = GetCommonString("ReadFileInfoFail")//文件不存在，本操作无法读取该文件的信息 ！
                    + "\n" + fileName;
                ShowErrorMessageBox(fileNotExist);
                return false;
            }

            try
            {
                // The stream is opened and closed at once only to test access; nothing is read
                // from it.
                FileStream fs = fileInfo.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }

                return true;
            }
            catch (IOException)//文件已被其他程序占用
            {
                string fileOccupied = GetCommonString("CanNotOpenOccupiedFile")//目标文件已被其他应用程序占用，本操作无法打开该文件 ！ 
                    + "\n" + fileName;
                ShowErrorMessageBox(fileOccupied);
                return false;
            }
        }

        #endregion

        #region ValidateOperation_Export

        /// <summary>
        /// A file that does not exist passes immediately, because saving will create it. An
        /// existing file passes only if it can be opened for reading. An IOException, such as when
        /// another program holds the file, shows an error and stops the export.
        /// </summary>
        private bool Export_CheckFileName(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                return true;
            }

            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
                string fileOccupied = GetCommonString("FileExistAndCantOverwrite") //该文件存在但无法覆盖
                   + ":\n" + fileName;
                ShowErrorMessageBox(fileOccupied);
                return false;
            }

            try
            {
                FileStream fs = fileInfo.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }

                return true;
            }
            catch (IOException)//文件已被其他程序占用
            {
                string fileOccupied = GetCommonString("FileExistAndCantOverwrite") //该文件存在但无法覆盖
                   + ":\n" + fileName;
                ShowErrorMessageBox(fileOccupied);
                return false;
            }
        }

        #endregion

        #region ValidateOperation_Utility

        /// <summary>
        /// Format detection is left to MotorFile, the same class that loads and saves these files.
        /// </summary>
        private bool IsMotorFile(string fileName)
        {
            return MotorFile.IsMotorFile(fileName);
        }

        #endregion

        #region MotorFileDataOperation

        /// <summary>
        /// Adds one MotorFileParam to data for each parameter ID found in both the motor and the
        /// buffer. Each entry carries only its addressing fields, Index, SubIndex, BitMask16Bit and
        /// BitOffset, with no value bytes. Export and import call this before Save or Load and
        /// before their copy loops look entries up with data.GetParam. When any prerequisite is
        /// null, data is left without these entries and the copy loops find nothing to copy.
        /// </summary>
        private void MotorFileData_Initialize(MotorFileData data)
        {
            if ((theDataBuffer == null) || (theAxisInfo == null))
            {
                return;
            }
            if (theDrvInfo == null)
            {
                return;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }


            IXRANEX.MotorLib.Motor motorObj = drvFeature.MotorCfg.TheMotor;
            if (motorObj == null)
            {
                return;
            }


            uint paramID = 0;
            MotorParam mp = null;
            MotorParamBuffer mpBuffer = null;
            MotorFileParam muiData = null;

            foreach (uint pn in motorObj.GetParamIDList())
            {
                paramID = pn;

                mp = (MotorParam)motorObj.GetParamByID(paramID);
                mpBuffer = theDataBuffer.GetParamByID(paramID);


                if ((mp != null) && (mpBuffer != null))
                {

                    muiData = new MotorFileParam();

                    muiData.Index = mp.Index;
                    // SubIndex is converted to UInt16 to fit the file parameter's field.
                    muiData.SubIndex = (UInt16)(mp.SubIndex);
                    muiData.BitMask = mp.BitMask16Bit;
                    muiData.BitOffset = mp.BitOffset;



                    data.AddParam(muiData);
                }

            }

        }

        #endregion

        #region PathOfIOFile

        /// <summary>
        /// Stores the folder in the project's user preferences. Without a project it does nothing,
        /// so the next dialog does not remember the folder.
        /// </summary>
        private void SetRecentWorkPath(string recentPath)
        {
            if (theDrvPrj != null)
            {
                theDrvPrj.UserPreference.SetRecentPath(recentPath);
            }
        }
        /// <summary>
        /// Falls back to the project's Workpath when the saved path is empty, or when that folder
        /// no longer exists. For example, a saved folder that has since been deleted gives
        /// Workpath. Without a project it returns an empty string.
        /// </summary>
        private string GetRecentWorkPath()
        {
            string recentPath = "";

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

            return recentPath;
        }
        #endregion

        #region MessageOverride

        /// <summary>
        /// ShowErrorMessage and ShowErrorMessageBox both end in the same MessageService call with
        /// an error icon and an OK button; the second goes through ShowMessageBox.
        /// </summary>
        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }
        private void ShowErrorMessageBox(string msg)
        {
            this.ShowMessageBox(msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private void ShowMessageBox(string message, MessageIcon icon, MessageBoxButtons button)
        {
            MessageService.ShowMessageBox(this, message, icon, button);
        }

        #endregion

        #region LanguageUtility

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }

        /// <summary>
        /// Resolves text in two steps: CommStatusText maps the status code to a resource key, and
        /// LanguageManager turns that key into localized text.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            string key = ServoLib.UI.Utility.CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(key);
        }

        #endregion

        
    }

}
