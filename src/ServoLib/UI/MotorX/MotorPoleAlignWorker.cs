/*
 * Runs a magnetic-pole alignment for one drive axis on a background worker, as a fixed sequence of
 * parameter reads and writes that starts only after the online drive info matches.
 * RunMagneticPoleAlign drives the sequence: an optional direction-identification phase that pauses
 * for operator answers, then a status check, the alignment itself, an offset read, a flash write
 * with a polled confirmation, and a final read of UVW and reverse values into the wizard data.
 * Each step is wrapped in a DrvCommTask that is announced through TaskStart and TaskEnd events,
 * and most failed steps end the run early. The worker and the UI thread share dialogResult and
 * theStopTestCtrl, and progress, alarms, cancels and errors reach the UI only through the events
 * declared below.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceComm.Drive;
using ServoLib.Data;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Builds on DrvCommWorker, whose parameter object, drive instruction helpers, Delay and
    /// isWaitToStop flag it uses throughout. DoWork is the entry point the base worker calls.
    /// </summary>
    class MotorPoleAlignWorker : DrvCommWorker
    {
        #region Event
        #region CheckErrorBeforeWrite
        /// <summary>
        /// Raised with a text message, unlike every other event in this class.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        /// <summary>
        /// Fills Message on the event arguments; each other raiser sends an empty
        /// DrvCommWorkerEventArgs. Handlers are called on the worker thread, not the UI thread.
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
            e.Message = message;
            if (CheckErrorBeforeWrite != null)
            {
                CheckErrorBeforeWrite(this, e);
            }
        }
        #endregion

        #region DriveHasAlarm
        /// <summary>
        /// Raised when the error-code value read into data.Pn1200 is nonzero, either before the
        /// direction identification or before the alignment.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DriveHasAlarm;
        protected void DriveHasAlarm_RaiseEvent()
        {
            if (DriveHasAlarm != null)
            {
                DriveHasAlarm(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region DriveRunDebugMode
        /// <summary>
        /// Raised when data.Pn1500 holds a value the current check does not accept: the first check
        /// allows 0 and 7, the check before alignment allows 0, 7 and 8.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DriveRunDebugMode;
        protected void DriveRunDebugMode_RaiseEvent()
        {
            if (DriveRunDebugMode != null)
            {
                DriveRunDebugMode(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignInitialize
        /// <summary>
        /// This and the next four events follow the status value polled in MagneticPoleAlign: 0
        /// raises Initialize, 1 ForwardRun, 2 ForwardZp, 3 ReverseRun and 4 ReverseZp. They fire on
        /// every poll that reads the value, so a handler may receive the same event many times in a
        /// row.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignInitialize;
        protected void MagneticPoleAlignInitialize_RaiseEvent()
        {
            if (MagneticPoleAlignInitialize != null)
            {
                MagneticPoleAlignInitialize(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignForwardRun
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignForwardRun;
        protected void MagneticPoleAlignForwardRun_RaiseEvent()
        {
            if (MagneticPoleAlignForwardRun != null)
            {
                MagneticPoleAlignForwardRun(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignReverseRun
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignReverseRun;
        protected void MagneticPoleAlignReverseRun_RaiseEvent()
        {
            if (MagneticPoleAlignReverseRun != null)
            {
                MagneticPoleAlignReverseRun(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignForwardZp
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignForwardZp;
        protected void MagneticPoleAlignForwardZp_RaiseEvent()
        {
            if (MagneticPoleAlignForwardZp != null)
            {
                MagneticPoleAlignForwardZp(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignReverseZp
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignReverseZp;
        protected void MagneticPoleAlignReverseZp_RaiseEvent()
        {
            if (MagneticPoleAlignReverseZp != null)
            {
                MagneticPoleAlignReverseZp(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignFinish
        /// <summary>
        /// Raised from MagneticPoleAlign when the status poll ends on value 6 with no stop request
        /// pending.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignFinish;
        protected void MagneticPoleAlignFinish_RaiseEvent()
        {
            if (MagneticPoleAlignFinish != null)
            {
                MagneticPoleAlignFinish(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignError
        /// <summary>
        /// Raised when the alignment status poll reads 7; this outcome is checked before any stop
        /// request.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignError;
        protected void MagneticPoleAlignError_RaiseEvent()
        {
            if (MagneticPoleAlignError != null)
            {
                MagneticPoleAlignError(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region MagneticPoleAlignCancelled
        /// <summary>
        /// Raised when the alignment loop ends because isWaitToStop or theStopTestCtrl was set, and
        /// no read had failed and no status 7 had been seen.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignCancelled;
        protected void MagneticPoleAlignCancelled_RaiseEvent()
        {
            if (MagneticPoleAlignCancelled != null)
            {
                MagneticPoleAlignCancelled(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region IdentificationStateHasException
        /// <summary>
        /// Raised by the direction-identification writes when MonitorPn1550 returns neither 2 nor
        /// -1, that is when the wanted status was not seen within the poll limit or a read failed.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> IdentificationStateHasException;
        protected void IdentificationStateHasException_RaiseEvent()
        {
            if (IdentificationStateHasException != null)
            {
                IdentificationStateHasException(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region IdentificationStateCanceled
        /// <summary>
        /// Raised by the direction-identification writes after MonitorPn1550 returns -1 and the
        /// cleanup writes have been sent.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> IdentificationStateCanceled;
        protected void IdentificationStateCanceled_RaiseEvent()
        {
            if (IdentificationStateCanceled != null)
            {
                IdentificationStateCanceled(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region CommunicationError
        /// <summary>
        /// Raised only by the two direction-identification write methods when a single write fails;
        /// failures in the alignment and flash steps set the task result without raising it.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CommunicationError;
        protected void CommunicationError_RaiseEvent()
        {
            if (CommunicationError != null)
            {
                CommunicationError(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Only sets a flag. The identification wait, the start confirmation wait and the alignment
        /// loop check it on their next poll; the second operator-answer wait and the flash confirm
        /// do not.
        /// </summary>
        public void StopTest()
        {
            theStopTestCtrl = true;
        }


        /// <summary>
        /// Written by StopTest from another thread and read in polling loops, so it is volatile.
        /// RunMagneticPoleAlign clears it after a successful first status read and again before
        /// step 4, so a request that did not end the identification phase does not cancel the
        /// alignment.
        /// </summary>
        private volatile bool theStopTestCtrl = false;
        /// <summary>
        /// Handshake with the UI thread. The worker sets it to None before and after each wait and
        /// the UI writes the operator's answer. The first wait continues only on OK; the second
        /// maps Yes to 1 and No or Cancel to 2.
        /// </summary>
        public volatile DialogResult dialogResult = DialogResult.None;
        #region DoWork
        /// <summary>
        /// Logs in, checks that the online drive matches, runs the alignment only on a match, then
        /// logs out. LogOut and WorkEnd run whatever the match or alignment outcome was.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            // Only the code 10000 counts as a match. MatchDriveInfoEnd is raised with the code in
            // both branches, so the UI learns the outcome before any alignment step starts.
            uint retValue = MatchOnlineDriveInfo();
            if (retValue == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(retValue);
                RunMagneticPoleAlign();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(retValue);
            }

            // Reached after every early return inside RunMagneticPoleAlign too, because that
            // method only ends by returning.
            LogOut();

            WorkEnd_RaiseEvent();
        }
        #endregion

        #region RunMagneticPoleAlign
        /// <summary>
        /// Runs the steps whose task IDs are 1 to 9, and stepIndex carries the ID that TaskStart
        /// and TaskEnd handlers see. A missing link anywhere in the chain of parameter, data, axis
        /// info, drive feature and motor ends the run before any drive access and without raising
        /// an event. The identification phase, steps 1 to 3, runs only when
        /// data.EnableDirectionIdentification is set.
        /// </summary>
        void RunMagneticPoleAlign()
        {
            MotorWizardWorkerParameterX param = theWorkerParam as MotorWizardWorkerParameterX;
            if (param == null)
            {
                return;
            }

            MotorWizardDataX data = param.Data;
            if (data == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            // the matching drive info
            DriveFeature driveFeature = param.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (driveFeature == null)
            {
                return;
            }

            // motor
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }

            // Start value only; each step assigns its own ID before building its task.
            int stepIndex = 1;
            DrvCommTask task = null;
            int retValue;

            #region  方向判定
            if (data.EnableDirectionIdentification)
            {
                stepIndex = 1;

                // Step 1 reads error code, debug mode and operation mode in one task; the parse
                // method depends on that order.
                task = ReadDriveStatus_CreateCommTask(stepIndex, axisInfo);

                TaskStart_RaiseEvent(task);
                retValue = ExecuteDrvCommTask(task);
                // The values are parsed only on a successful read, so data keeps its older Pn
                // values when the read fails.
                if (retValue == DrvCommTaskResult.OK)
                {
                    ReadDriveStatus_ParseCommTask(task, data);

                    // Cleared here, before the confirmation wait, so an answer or stop request
                    // left from an earlier run cannot end the wait at once.
                    dialogResult = DialogResult.None;
                    theStopTestCtrl = false;
                }
                // The delay and TaskEnd come before the failure check, so every TaskStart gets a
                // matching TaskEnd even when the run stops.
                Delay(100);
                TaskEnd_RaiseEvent(task);

                if (retValue != DrvCommTaskResult.OK)
                {
                    return;
                }

                // 驅動器回應異常訊息.
                if (data.Pn1200 != 0)//ErrorCode
                {
                    // The run stops here before anything has been written to the drive.
                    DriveHasAlarm_RaiseEvent();
                    Delay(100);
                    return;
                }
                else
                {
                    // 驅動器進入除錯模式.
                    if (data.Pn1500 != 0 && data.Pn1500 != 7)
                    {
                        DriveRunDebugMode_RaiseEvent();
                        Delay(100);
                        return;
                    }
                    else
                    {
                        #region  step: wait for confirm of start magneticpole align work
                        // This waits until the UI thread sets dialogResult; the worker stays here
                        // until the operator answers, or until StopTest or isWaitToStop ends the
                        // wait, which is then treated as a refusal.
                        while (dialogResult == DialogResult.None && !isWaitToStop && !theStopTestCtrl)
                        {
                        }

                        // Setting it back to None in both branches keeps this answer from being
                        // taken as the reply to the next wait.
                        if (dialogResult != DialogResult.OK)
                        {
                            dialogResult = DialogResult.None;
                            return;
                        }
                        dialogResult = DialogResult.None;
                        #endregion

                        #region  第一步:流程: 參數設定
                        {
                            // Step 2's task starts with no instructions;
                            // RunDirectionIdentification_WriteStartParam sends each write itself
                            // and stores the outcome in task.Result.
                            stepIndex = 2;
                            task = new DrvCommTask();
                            task.ID = stepIndex;

                            TaskStart_RaiseEvent(task);
                            retValue = RunDirectionIdentification_WriteStartParam(task, data, axisInfo);
                            Delay(100);
                            TaskEnd_RaiseEvent(task);

                            if (retValue != DrvCommTaskResult.OK)
                            {
                                return;
                            }
                        }
                        #endregion

                        #region  第二步: 取得確認交織訊號位置方向輸出值
                        // Stays 0 only when the answer is some other DialogResult such as Abort or
                        // Retry, and that 0 is then written to the phase flag in step 3.
                        ushort confirmResult = 0;
                        {
                            // Ends only when the UI thread writes a value other than None, so the
                            // UI must always answer this prompt for the worker to go on.
                            while (dialogResult == DialogResult.None)
                            {
                            }

                            // Example: the operator clicks No, so dialogResult is No,
                            // confirmResult becomes 2, and step 3 writes 2 to the phase-convert
                            // parameter.
                            if (dialogResult == DialogResult.Yes)
                            {
                                confirmResult = 1;
                            }
                            else if (dialogResult == DialogResult.No || dialogResult == DialogResult.Cancel)
                            {
                                confirmResult = 2;
                            }
                            dialogResult = DialogResult.None;
                        }
                        #endregion

                        #region  第三步: 方向判定流程之交織訊號位置方向設定參數
                        {
                            // Step 3 writes the answer and then waits for the drive to report
                            // status 6.
                            stepIndex = 3;
                            task = new DrvCommTask();
                            task.ID = stepIndex;

                            TaskStart_RaiseEvent(task);

                            retValue = RunDirectionIdentification_WriteChangeDirection(task, confirmResult, axisInfo);

                            Delay(100);
                            TaskEnd_RaiseEvent(task);

                            if (retValue != DrvCommTaskResult.OK)
                            {
                                return;
                            }
                        }
                        #endregion
                    }
                }
            }
            #endregion 方向判定

            // Both paths meet here, whether identification ran or was skipped.
            theStopTestCtrl = false;

            #region  第四步:讀取驅動器狀態位
            // Step 4 repeats the status read so the checks below see the values after any
            // identification writes.
            stepIndex = 4;
            task = ReadDriveStatus_CreateCommTask(stepIndex, axisInfo);

            TaskStart_RaiseEvent(task);
            retValue = ExecuteDrvCommTask(task);
            if (retValue == DrvCommTaskResult.OK)
            {
                ReadDriveStatus_ParseCommTask(task, data);
            }
            Delay(100);
            TaskEnd_RaiseEvent(task);

            if (retValue != DrvCommTaskResult.OK)
            {
                return;
            }
            #endregion

            // 驅動器回應異常訊息.
            if (data.Pn1200 != 0)//ErrorCode
            {
                // No further step runs after an alarm; the method falls through to its end.
                DriveHasAlarm_RaiseEvent();
                Delay(100);
            }
            else
            {
                // 驅動器進入除錯模式.
                if ((data.Pn1500 != 0) && (data.Pn1500 != 8) && (data.Pn1500 != 7))
                {
                    DriveRunDebugMode_RaiseEvent();
                    Delay(100);
                }
                else
                {
                    #region  第五步: 磁極調整
                    // Step 5 sends its own instructions one by one, and its result decides whether
                    // the offset read and flash write happen at all.
                    stepIndex = 5;
                    task = new DrvCommTask();
                    task.ID = stepIndex;

                    TaskStart_RaiseEvent(task);
                    retValue = MagneticPoleAlign(task, data, axisInfo);
                    Delay(100);
                    TaskEnd_RaiseEvent(task);

                    if (retValue != DrvCommTaskResult.OK)
                    {
                        return;
                    }
                    #endregion

                    #region  第六步:讀取磁極原點偏移
                    // Step 6 stores the offset in data.MagneticPoleOffset through the parse
                    // method.
                    stepIndex = 6;
                    task = ReadMagneticPoleOffset_CreateCommTask(stepIndex, axisInfo);

                    TaskStart_RaiseEvent(task);
                    retValue = ExecuteDrvCommTask(task);
                    if (retValue == DrvCommTaskResult.OK)
                    {
                        ReadMagneticPoleOffset_ParseCommTask(task, data);
                    }
                    Delay(100);
                    TaskEnd_RaiseEvent(task);

                    if (retValue != DrvCommTaskResult.OK)
                    {
                        return;
                    }
                    #endregion

                    #region  第七步:確認後寫出到非揭發性記憶體(EEPROM)
                    // Step 7 runs only after the offset read succeeded, and it sends the flash
                    // write keys and command as one task.
                    stepIndex = 7;
                    task = WriteFlushParam_CreateCommTask(stepIndex, axisInfo);

                    TaskStart_RaiseEvent(task);
                    retValue = ExecuteDrvCommTask(task);
                    Delay(50);
                    TaskEnd_RaiseEvent(task);

                    if (retValue != DrvCommTaskResult.OK)
                    {
                        return;
                    }
                    #endregion

                    #region  第八步:等待驅動器確認寫出
                    {
                        // Step 8 uses a fixed ID. The confirmation result is stored on the task
                        // for TaskEnd handlers, and the sequence goes on to step 9 in every case.
                        task = new DrvCommTask();
                        task.ID = 8;

                        TaskStart_RaiseEvent(task);
                        task.Result = WriteParam_Confirm(axisInfo);
                        Delay(100);
                        TaskEnd_RaiseEvent(task);
                    }
                    #endregion

                    #region  第九步:讀取UVW與方逆轉設定值
                    // Step 9 is the last one, so a failed read here only leaves data unchanged;
                    // there is nothing after it to skip.
                    stepIndex = 9;
                    task = ReadUVWAndReverse_CreateCommTask(stepIndex, axisInfo);

                    TaskStart_RaiseEvent(task);
                    retValue = ExecuteDrvCommTask(task);
                    if (retValue == DrvCommTaskResult.OK)
                    {
                        ReadUVWAndReverse_ParseCommTask(task, data, axisInfo);
                    }
                    Delay(100);
                    TaskEnd_RaiseEvent(task);
                    #endregion
                }
            }
        }
        #endregion

        #region 第一步:讀取驅動器狀態位
        /// <summary>
        /// Builds three reads at the axis's parameter base in a fixed order: error code, debug
        /// mode, operation mode. ReadDriveStatus_ParseCommTask reads them back by index 0, 1 and 2.
        /// </summary>
        DrvCommTask ReadDriveStatus_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins;
            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_ErrorCode + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_ErrorCode);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_DebugMode + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_DebugMode);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_OperationMode + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_OperationMode);
            task.AddCommIns(ins);

            return task;
        }


        /// <summary>
        /// Each value is taken from the first two bytes of its instruction buffer in BitConverter's
        /// platform byte order. An index with no instruction leaves the matching field unchanged.
        /// </summary>
        void ReadDriveStatus_ParseCommTask(DrvCommTask task, MotorWizardDataX data)
        {
            DrvCommIns comm;

            comm = task.GetCommIns(0);
            if (comm != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(comm.Buffer, 0);
            }

            comm = task.GetCommIns(1);
            if (comm != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(comm.Buffer, 0);
            }

            comm = task.GetCommIns(2);
            if (comm != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(comm.Buffer, 0);
            }
        }
        #endregion

        #region 第五步:磁極調整
        /// <summary>
        /// Writes the vector intensity, puts debug mode to 8, sends the align command 0 then 1 when
        /// bit 1 of Pn1046 is clear, and polls the status. After polling it writes the result
        /// parameter 0 then 1 and sets debug mode back to 0. A failed write before the poll returns
        /// at once, without resetting debug mode; failures after it set CommError but the remaining
        /// writes still go out.
        /// </summary>
        int MagneticPoleAlign(DrvCommTask task, MotorWizardDataX data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommIns ins;

            ushort data0 = data.VectorIntensity;
            // BitConverter.GetBytes gives two bytes in the platform byte order, matching the
            // ToUInt16 calls used to read values back.
            byte[] buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_VectorIntensity + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_VectorIntensity, buffer);
            int retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
                return task.Result;
            }

            data0 = 8;
            buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_DebugMode + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_DebugMode, buffer);
            retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
                return task.Result;
            }

            // Example: Pn1046 = 3 (binary 11) has bit 1 set, so 3 & 2 = 2 and the command writes
            // are skipped; Pn1046 = 5 (binary 101) gives 5 & 2 = 0, so the command is written.
            if ((data.Pn1046 & 2) == 0)
            {
                data0 = 0;
                buffer = BitConverter.GetBytes(data0);
                ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignCommand + pnAddrBase,
                                                ConstAPC.Motor.ByteSize_MagneticPoleAlignCommand, buffer);
                retValue = ExecuteDrvCommIns(ins);
                if (retValue != DrvCommTaskResult.OK)
                {
                    task.Result = DrvCommTaskResult.CommError;
                    return task.Result;
                }

                // Writing 0 first makes the command value go through 0 before it becomes 1, even
                // when it already held 1.
                data0 = 1;
                buffer = BitConverter.GetBytes(data0);
                ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignCommand + pnAddrBase,
                                                ConstAPC.Motor.ByteSize_MagneticPoleAlignCommand, buffer);
                retValue = ExecuteDrvCommIns(ins);
                if (retValue != DrvCommTaskResult.OK)
                {
                    task.Result = DrvCommTaskResult.CommError;
                    return task.Result;
                }
            }

            // One read instruction is reused for every poll; Reset is called before each run.
            // statusX starts at 0 so the loop condition is defined even if the first read fails.
            ushort statusX = 0;
            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_MagneticPoleAlignStatus + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleAlignStatus);
            do
            {
                Delay(50);

                ins.Reset();
                retValue = ExecuteDrvCommIns(ins);
                // Reads here count as successful only when the call returns 2, whereas writes are
                // checked against DrvCommTaskResult.OK.
                if (retValue == 2)
                {
                    statusX = BitConverter.ToUInt16(ins.Buffer, 0);

                    // Values 5 and above raise nothing here. Only 6 and 7 end the loop by status;
                    // any other value keeps it polling until a stop request or a failed read.
                    switch (statusX)
                    {
                        case 0: MagneticPoleAlignInitialize_RaiseEvent(); break;
                        case 1: MagneticPoleAlignForwardRun_RaiseEvent(); break;
                        case 2: MagneticPoleAlignForwardZp_RaiseEvent(); break;
                        case 3: MagneticPoleAlignReverseRun_RaiseEvent(); break;
                        case 4: MagneticPoleAlignReverseZp_RaiseEvent(); break;
                    }
                }
            } while (!isWaitToStop && !theStopTestCtrl
                        && (retValue == 2)
                        && (statusX != 6) && (statusX != 7));

            // The order of these checks sets the outcome. Example: the poll reads 6 while StopTest
            // has just been called; the loop ends, retValue is 2 and statusX is not 7, so the stop
            // branch wins and the result is Cancelled, not OK.
            if (retValue != 2)
            {
                task.Result = DrvCommTaskResult.CommError;
            }
            else if (statusX == 7)
            {
                task.Result = DrvCommTaskResult.HasException;
                MagneticPoleAlignError_RaiseEvent();
            }
            else if (isWaitToStop)
            {
                task.Result = DrvCommTaskResult.Cancelled;
                MagneticPoleAlignCancelled_RaiseEvent();
            }
            else if (theStopTestCtrl)
            {
                task.Result = DrvCommTaskResult.Cancelled;
                MagneticPoleAlignCancelled_RaiseEvent();
            }
            else if (statusX == 6 || statusX == 5)
            {
                task.Result = DrvCommTaskResult.OK;  
                MagneticPoleAlignFinish_RaiseEvent();
            }

            // These writes run for every outcome of the poll. A failure here replaces an earlier
            // OK with CommError but does not stop the debug-mode reset below.
            data0 = 0;
            buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
            retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
            }

            data0 = 1;
            buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
            retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
            }

            // Puts debug mode back to 0 after the alignment, so the drive leaves the mode set at
            // the start of this method.
            data0 = 0;
            buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_DebugMode + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_DebugMode, buffer);
            retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
            }
            return task.Result;
        }
        #endregion

        #region 第六步:取得磁極原點偏移
        /// <summary>
        /// One read of the pole offset, parsed by ReadMagneticPoleOffset_ParseCommTask from index
        /// 0.
        /// </summary>
        DrvCommTask ReadMagneticPoleOffset_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins;
            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_MagneticPoleOffset + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleOffset);
            task.AddCommIns(ins);
  
            return task;
        }

        /// <summary>
        /// Builds a 32-bit offset whose high word is at byte offset 0 and low word at byte offset
        /// 2. Example on a little-endian platform: buffer bytes 01 00 02 00 give high = 1 and low =
        /// 2, so the offset is (1 &lt;&lt; 16) | 2 = 65538.
        /// </summary>
        void ReadMagneticPoleOffset_ParseCommTask(DrvCommTask task, MotorWizardDataX data)
        {
            DrvCommIns comm;

            comm = task.GetCommIns(0);
            if (comm != null)
            {
                ushort data0Low = BitConverter.ToUInt16(comm.Buffer, 2);
                ushort data0High = BitConverter.ToUInt16(comm.Buffer, 0);
                // The high word is cast to uint before shifting, so a high word of 0xFFFF gives
                // 0xFFFF0000 as an unsigned value rather than going through a signed int.
                data.MagneticPoleOffset = (uint)data0High << 16 | data0Low;
            }
        }
        #endregion

        #region  第九步: 讀取UVW與方逆轉設定值
        /// <summary>
        /// Two reads in a fixed order, the revised UVW value first and the UVW-and-reverse value
        /// second, which the parse method reads back by index 0 and 1.
        /// </summary>
        DrvCommTask ReadUVWAndReverse_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins;
            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_UVWRevisedValue + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_Pn1601);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(ConstAPC.Motor.IDNO_UVWandReverse + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_Pn1611);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// For each read value, keeps only its high byte and stores it into the wizard's matching
        /// motor parameter buffer, then records the parameter ID in theParameterTrackIDList once. A
        /// parameter with no buffer in data is skipped without error.
        /// </summary>
        void ReadUVWAndReverse_ParseCommTask(DrvCommTask task, MotorWizardDataX data, AxisInfo axisInfo)
        {
            DrvCommIns comm;

            comm = task.GetCommIns(0);
            if (comm != null)
            {
                ushort data0 = BitConverter.ToUInt16(comm.Buffer, 0);
                // Example: a raw value of 0x1234 gives (0x1234 & 0xFF00) >> 8 = 0x12.
                data0 = (ushort)((data0 & 0xFF00) >> 8);

                // The lookup ID is the parameter number times 100 plus 2. Example: if
                // IDNO_UVWRevisedValue plus PnAddrBase were 20, pnId would be 20 * 100 + 2 = 2002.
                uint pnId = (ConstAPC.Motor.IDNO_UVWRevisedValue + axisInfo.PnAddrBase) * 100 + 2;
                MotorParamBuffer theBuffer = data.GetMotorParamByID(pnId);
                if (theBuffer != null)
                {
                    byte[] writeBuffer = BitConverter.GetBytes(data0);
                    // Copies theBuffer.ByteSize bytes from a two-byte array, so ByteSize must be
                    // at most 2; Array.Copy throws ArgumentException otherwise.
                    Array.Copy(writeBuffer, theBuffer.WriteBuffer, theBuffer.ByteSize);

                    // The Contains check keeps the ID from being listed twice when step 9 runs
                    // again in a later run on the same data.
                    if (!data.theParameterTrackIDList.Contains(pnId))
                    {
                        data.theParameterTrackIDList.Add(pnId);
                    }
                }
            }

            comm = task.GetCommIns(1);
            if (comm != null)
            {
                ushort data0 = BitConverter.ToUInt16(comm.Buffer, 0);
                data0 = (ushort)((data0 & 0xFF00) >> 8);

                uint pnId = (ConstAPC.Motor.IDNO_UVWandReverse + axisInfo.PnAddrBase) * 100 + 2;
                MotorParamBuffer theBuffer = data.GetMotorParamByID(pnId);
                if (theBuffer != null)
                {
                    byte[] writeBuffer = BitConverter.GetBytes(data0);
                    // Same copy as above, with the same rule that ByteSize must be at most 2.
                    Array.Copy(writeBuffer, theBuffer.WriteBuffer, theBuffer.ByteSize);
                    if (!data.theParameterTrackIDList.Contains(pnId))
                    {
                        data.theParameterTrackIDList.Add(pnId);
                    }
                }
            }
        }
        #endregion

        #region 第七步:確認後寫出到非揭發性記憶體(EEPROM)
        /// <summary>
        /// Adds two key writes and then the flash write command with value 6 to one task, in this
        /// order. The same key value is written to both key parameters.
        /// </summary>
        DrvCommTask WriteFlushParam_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins;

            ushort data0 = 44204;
            byte[] buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignFlashWriteKEY0 + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleAlignFlashWriteKEY0, buffer);
            task.AddCommIns(ins);

            data0 = 44204;
            buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignFlashWriteKEY1 + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleAlignFlashWriteKEY1, buffer);
            task.AddCommIns(ins);

            data0 = 6;
            buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignFlashWriteCommand + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_MagneticPoleAlignFlashWriteCommand, buffer);
            task.AddCommIns(ins);

            return task;
        }
        #endregion

        #region 第八步:等待驅動器確認寫出
        /// <summary>
        /// Polls the flash write status up to 300 times, with Delay(5) before each read, until it
        /// reads 6. The loop also ends on a failed read or when isWaitToStop is set. isWaitToStop
        /// gives Cancelled even if 6 was already seen; otherwise a status not found within the
        /// limit or a failed read gives CommError.
        /// </summary>
        int WriteParam_Confirm(AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommIns ins = CreateDrvCommIns_ReadPn
                                    (ConstAPC.Motor.IDNO_MagneticPoleAlignFlashWriteStatus + pnAddrBase,
                                        ConstAPC.Motor.ByteSize_MagneticPoleAlignFlashWriteStatus);

            int cycleMax = 300;//设定最大 300 个周期
            int cycle = 0;
            bool findStatus = false;
            int retValue = -1;
            do
            {
                Delay(5);

                ins.Reset();
                retValue = ExecuteDrvCommIns(ins);
                // A read counts as successful only when it returns 2; any other value ends the
                // loop on the next condition check.
                if (retValue == 2)
                {
                    int statusValue = BitConverter.ToUInt16(ins.Buffer, 0);

                    if (6 == statusValue)
                    {
                        findStatus = true;
                    }
                }

                cycle++;

            } while (!findStatus && !isWaitToStop && cycle < cycleMax 
                && retValue == 2);

            // Checked first, so a stop request outranks a status that was found in the same poll.
            if (!isWaitToStop)
            {
                if (findStatus && cycle < cycleMax)
                {
                    return DrvCommTaskResult.OK;
                }
                else
                {
                    return DrvCommTaskResult.CommError;
                }
            }
            else
            {
                return DrvCommTaskResult.Cancelled;
            }
        }
        #endregion

        #region 第二步:方向判定流程之設定參數
        /// <summary>
        /// Step 2 of identification: writes 7 to debug mode, sends the align command 0 then 1 when
        /// bit 1 of Pn1046 is clear, and then waits for status 3. On a cancel it resets the result
        /// parameter and debug mode before returning Cancelled. On a timeout or failed read it
        /// returns CommError with no reset writes.
        /// </summary>
        int RunDirectionIdentification_WriteStartParam(DrvCommTask task, 
            MotorWizardDataX data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommIns ins;

            ushort data0 = 7;
            byte[] buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_DebugMode + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_DebugMode, buffer);
            int retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
                CommunicationError_RaiseEvent();
                return task.Result;
            }

            // Same bit test as in MagneticPoleAlign: the command is only written when bit 1 of
            // Pn1046 is clear.
            if ((data.Pn1046 & 2) == 0)
            {
                data0 = 0;
                buffer = BitConverter.GetBytes(data0);
                ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignCommand + pnAddrBase,
                                                ConstAPC.Motor.ByteSize_MagneticPoleAlignCommand, buffer);
                retValue = ExecuteDrvCommIns(ins);
                if (retValue != DrvCommTaskResult.OK)
                {
                    task.Result = DrvCommTaskResult.CommError;
                    CommunicationError_RaiseEvent();
                    return task.Result;
                }

                data0 = 1;
                buffer = BitConverter.GetBytes(data0);
                ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignCommand + pnAddrBase,
                                                ConstAPC.Motor.ByteSize_MagneticPoleAlignCommand, buffer);
                retValue = ExecuteDrvCommIns(ins);
                if (retValue != DrvCommTaskResult.OK)
                {
                    task.Result = DrvCommTaskResult.CommError;
                    CommunicationError_RaiseEvent();
                    return task.Result;
                }
            }


            // 3.持续读取 Pn1550 的状态值
            retValue = MonitorPn1550(3, pnAddrBase);
            // Success leaves debug mode at 7, which the later checks in RunMagneticPoleAlign
            // accept.
            if (retValue == 2)
            {
                task.Result = DrvCommTaskResult.OK;
                return DrvCommTaskResult.OK;
            }
            else
            {
                // -1 comes from a StopTest request or isWaitToStop, not from a communication
                // failure.
                if (retValue == -1)
                {
                    // write 0
                    data0 = 0;
                    buffer = BitConverter.GetBytes(data0);
                    ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                                    ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
                    retValue = ExecuteDrvCommIns(ins);
                    if (retValue != DrvCommTaskResult.OK)
                    {
                        task.Result = DrvCommTaskResult.CommError;
                    }

                    // write 1
                    data0 = 1;
                    buffer = BitConverter.GetBytes(data0);
                    ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                                    ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
                    retValue = ExecuteDrvCommIns(ins);
                    if (retValue != DrvCommTaskResult.OK)
                    {
                        task.Result = DrvCommTaskResult.CommError;
                    }

                    // write 0
                    data0 = 0;
                    buffer = BitConverter.GetBytes(data0);
                    ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_DebugMode + pnAddrBase,
                                                    ConstAPC.Motor.ByteSize_DebugMode, buffer);
                    retValue = ExecuteDrvCommIns(ins);
                    if (retValue != DrvCommTaskResult.OK)
                    {
                        task.Result = DrvCommTaskResult.CommError;
                    }

                    // Assigned after the cleanup writes, so a CommError from any of them is
                    // replaced and the caller always sees Cancelled on this path.
                    task.Result = DrvCommTaskResult.Cancelled;
                    IdentificationStateCanceled_RaiseEvent();
                    return task.Result;
                }
                else
                {
                    task.Result = DrvCommTaskResult.CommError;
                    IdentificationStateHasException_RaiseEvent();
                    return task.Result;
                }
            }
        }
        #endregion

        #region  第三步:方向判定流程之交織訊號位置方向設定參數
        /// <summary>
        /// Step 3 of identification: writes the operator's answer (0, 1 or 2) to the phase-convert
        /// parameter and waits for status 6. On success it writes the result parameter 0 then 1 and
        /// leaves debug mode unchanged. On a cancel or a failed wait it follows the same paths as
        /// RunDirectionIdentification_WriteStartParam.
        /// </summary>
        int RunDirectionIdentification_WriteChangeDirection(DrvCommTask task, ushort confirmResult,
            AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommIns ins;

            // 1.Pn1547
            ushort data0 = confirmResult;
            byte[] buffer = BitConverter.GetBytes(data0);
            ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_PhaseConvertFlag + pnAddrBase,
                                            ConstAPC.Motor.ByteSize_PhaseConvertFlag, buffer);
            int retValue = ExecuteDrvCommIns(ins);
            if (retValue != DrvCommTaskResult.OK)
            {
                task.Result = DrvCommTaskResult.CommError;
                CommunicationError_RaiseEvent();
                return task.Result;
            }

            //2.持续读取 Pn1550 的状态值
            retValue = MonitorPn1550(6, pnAddrBase);

            // A failed write on this path raises CommunicationError and returns at once, so the
            // second result write is not sent after a failed first one.
            if (retValue == 2)
            {
                // 3.向 Pn1522 写入0
                data0 = 0;
                buffer = BitConverter.GetBytes(data0);
                ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                                ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
                retValue = ExecuteDrvCommIns(ins);
                if (retValue != DrvCommTaskResult.OK)
                {
                    task.Result = DrvCommTaskResult.CommError;
                    CommunicationError_RaiseEvent();
                    return task.Result;
                }

                // 4.向 Pn1522 写入1
                data0 = 1;
                buffer = BitConverter.GetBytes(data0);
                ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                                ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
                retValue = ExecuteDrvCommIns(ins);
                if (retValue != DrvCommTaskResult.OK)
                {
                    task.Result = DrvCommTaskResult.CommError;
                    CommunicationError_RaiseEvent();
                    return task.Result;
                }

                task.Result = DrvCommTaskResult.OK;
                return task.Result;
            }
            else
            {
                // Same cleanup as in step 2: result parameter 0 then 1, then debug mode 0. The
                // final Cancelled replaces any CommError from these writes.
                if (retValue == -1)
                {
                    // write 0
                    data0 = 0;
                    buffer = BitConverter.GetBytes(data0);
                    ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                                    ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
                    retValue = ExecuteDrvCommIns(ins);
                    if (retValue != DrvCommTaskResult.OK)
                    {
                        task.Result = DrvCommTaskResult.CommError;
                    }

                    // write 1
                    data0 = 1;
                    buffer = BitConverter.GetBytes(data0);
                    ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_MagneticPoleAlignResult + pnAddrBase,
                                                    ConstAPC.Motor.ByteSize_MagneticPoleAlignResult, buffer);
                    retValue = ExecuteDrvCommIns(ins);
                    if (retValue != DrvCommTaskResult.OK)
                    {
                        task.Result = DrvCommTaskResult.CommError;
                    }

                    // write 0
                    data0 = 0;
                    buffer = BitConverter.GetBytes(data0);
                    ins = CreateDrvCommIns_WritePn(ConstAPC.Motor.IDNO_DebugMode + pnAddrBase,
                                                    ConstAPC.Motor.ByteSize_DebugMode, buffer);
                    retValue = ExecuteDrvCommIns(ins);
                    if (retValue != DrvCommTaskResult.OK)
                    {
                        task.Result = DrvCommTaskResult.CommError;
                    }

                    task.Result = DrvCommTaskResult.Cancelled;
                    IdentificationStateCanceled_RaiseEvent();
                    return task.Result;
                }
                else
                {
                    task.Result = DrvCommTaskResult.CommError;
                    IdentificationStateHasException_RaiseEvent();
                    return task.Result;
                }
            }
        }

        /// <returns>-1:取消、2:找到狀態值、11:逾時</returns>
        int MonitorPn1550(int statusX, uint pnAddrBase)
        {

            // Polls the alignment status up to 500 times, with Delay(5) before each read, until it
            // equals statusX. It also stops on a failed read, on isWaitToStop or on StopTest. Both
            // identification steps use it, waiting for 3 and for 6.
            DrvCommIns ins = CreateDrvCommIns_ReadPn
                                    (ConstAPC.Motor.IDNO_MagneticPoleAlignStatus + pnAddrBase,
                                        ConstAPC.Motor.ByteSize_MagneticPoleAlignStatus);

            int cycleMax = 500;//设定最大 500 个周期
            int cycle = 0;
            bool findStatus = false;
            int retValue = -1;
            do
            {
                Delay(5);

                ins.Reset();
                retValue = ExecuteDrvCommIns(ins);
                // Only reads that return 2 are parsed; after a failed read the loop condition ends
                // polling at once.
                if (retValue == 2)
                {
                    int statusValue = BitConverter.ToUInt16(ins.Buffer, 0);

                    if (statusX == statusValue)
                    {
                        findStatus = true;
                    }
                }

                cycle++;

            } while (!findStatus && !isWaitToStop && cycle < cycleMax 
                && retValue == 2 && !theStopTestCtrl);

            // The stop flag is checked first, so -1 is returned even when the status was found.
            // The value 11 covers a failed read as well as running out of polls.
            if (theStopTestCtrl)
            {
                return -1;
            }
            else if (!isWaitToStop)
            {
                if (findStatus && cycle < cycleMax)
                {
                    return 2;
                }
                else
                {
                    return 11;
                }
            }
            else
            {
                return -1;
            }
        }
        #endregion
    }
}
