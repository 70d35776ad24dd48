/*
 * Runs the no-load inertia identification sequence of the motor wizard on a drive-communication
 * worker. DoWork logs in and checks the online drive info, runs NoLoadTune_RunService only when
 * that check returns 10000, then logs out. The service takes its axis and data from the
 * MotorWizardData in the worker parameter and runs its steps in order: read drive state, refuse on
 * an alarm, a state bit or a busy servo, write the tuning inputs, start identification and poll
 * until it ends or a stop is requested, then read the float result. The steps report through
 * TaskStart/TaskEnd and the four events declared here, and their values land in the shared data
 * object.
 */
using System.Text;
using System;

namespace ServoLib.UI
{
    public class MotorWizardNoLoadTuneWorker : DeviceComm.Drive.DrvCommWorker
    {
        /// <summary>
        /// Raised with a localized message when a pre-check refuses to run. It fires before any
        /// parameter is written.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> CheckErrorBeforeWrite;

        /// <summary>
        /// Like the other raisers here, it does nothing when no handler is attached.
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (this.CheckErrorBeforeWrite != null)
            {
                var eventArg = new DeviceComm.Drive.DrvCommWorkerEventArgs();
                eventArg.Message = message;
                this.CheckErrorBeforeWrite.Invoke(this, eventArg);
            }
        }


        /// <summary>
        /// Raised when the servo-state value read in step 1 is nonzero. The worker then waits 100
        /// ms and ends without writing.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> DebugIsBusy;

        protected void DebugIsBusy_RaiseEvent()
        {
            if (this.DebugIsBusy != null)
            {
                this.DebugIsBusy.Invoke(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        /// Raised on each poll that reads a Pn1539 value other than 4 or 5, so listeners hear it
        /// repeatedly, about every 50 ms plus the read time, while identification runs.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> InertiaIdentifyRun;

        protected void InertiaIdentifyRun_RaiseEvent()
        {
            if (this.InertiaIdentifyRun != null)
            {
                this.InertiaIdentifyRun.Invoke(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        /// Raised once when polling ends because Pn1539 reached 4 or 5. It is not raised when the
        /// loop ended on a stop request.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> InertiaIdentifyStop;

        protected void InertiaIdentifyStop_RaiseEvent()
        {
            if (this.InertiaIdentifyStop != null)
            {
                this.InertiaIdentifyStop.Invoke(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }



        /// <summary>
        /// LogIn and LogOut bracket the work whatever the match result is, and MatchDriveInfoEnd is
        /// raised on both branches with the same code, so listeners get a start/end pair either
        /// way.
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            uint ret_MatchDrive = this.MatchOnlineDriveInfo();
            // Only the return value 10000 lets tuning run. Any other code is only reported.
            if (ret_MatchDrive == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(ret_MatchDrive);

                this.NoLoadTune_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(ret_MatchDrive);
            }

            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Each guard returns quietly, with no event, when the worker parameter is not a
        /// MotorWizardWorkerParameter or when its data, axis, drive feature or motor is missing.
        /// </summary>
        private void NoLoadTune_RunService()
        {
            var workerParam = this.theWorkerParam as MotorWizardWorkerParameter;
            if (workerParam == null)
            {
                return;
            }

            MotorWizardData data = workerParam.Data;
            if (data == null)
            {
                return;
            }
            ServoLib.Data.AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature driveFeature = workerParam.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (driveFeature == null)
            {
                return;
            }
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }

            //1. read drive states

            DeviceComm.Drive.DrvCommTask task = null;

            // Step 1 reads three registers into data. The 100 ms delay and TaskEnd happen even
            // when the read fails, and only after them does a result other than 1 stop the run.
            task = this.ReadDriveState_CreateCommTask(1, data, axisInfo);
            this.TaskStart_RaiseEvent(task);
            int result = this.ExecuteDrvCommTask(task);
            if (result == 1)
            {
                this.ReadDriveState_ParseCommTask(task, data);
            }
            this.Delay(100);
            this.TaskEnd_RaiseEvent(task);
            if (result != 1)
            {
                return;
            }

            //2. check state

            if (data.Pn1200 != 0)
            {
                string strMsg = this.GetCommonString("Error_DrvAlarmUnableRun");
                this.CheckErrorBeforeWrite_RaiseEvent(strMsg);
                return;
            }
            // The checks run in the order alarm, Pn1046 bit 1, servo state. Example: Pn1046 =
            // 0x0005 gives 0x0005 & 0x02 = 0, so the run stops with Error_DrvDiscUnableRun even
            // when Pn1200 is zero.
            if ((data.Pn1046 & 0x02) == 0x00)//1046 bit1
            {
                string strMsg = this.GetCommonString("Error_DrvDiscUnableRun");
                this.CheckErrorBeforeWrite_RaiseEvent(strMsg);
                return;
            }
            // NoLoad_Pn1500 holds the value just read in step 1.
            if ((data.NoLoad_Pn1500 != 0))
            {
                this.DebugIsBusy_RaiseEvent();
                this.Delay(100);
                return;
            }

            //3. write parameters

            DeviceComm.Drive.DrvCommTask task2 = null;

            // Step 3 sends the four tuning inputs as one task, and any failure ends the run before
            // identification is started.
            task2 = this.WriteTestParameters_CreateCommTask(2, data, axisInfo);
            this.TaskStart_RaiseEvent(task2);
            result = this.ExecuteDrvCommTask(task2);
            this.Delay(100);
            this.TaskEnd_RaiseEvent(task2);
            if (result != 1)
            {
                return;
            }

            //4. execute identify

            DeviceComm.Drive.DrvCommTask task3 = new DeviceComm.Drive.DrvCommTask();
            // Step 4 has no instructions of its own. The task only carries an ID and the Result
            // that RunInertiaIdentify sets, so TaskStart/TaskEnd listeners can follow it.
            task3.ID = 3;

            this.TaskStart_RaiseEvent(task3);

            result = this.RunInertiaIdentify(task3, data, axisInfo);

            this.Delay(50);
            this.TaskEnd_RaiseEvent(task3);

            if (result != 1)
            {
                return;
            }

            //5. read result

            if (data.Pn1539 != 4)
            {
                // A stop request still makes step 4 return 1, so this check keeps the result from
                // being read unless the last poll saw 4. A final 5, or any earlier value, ends the
                // run here.
                return;
            }

            DeviceComm.Drive.DrvCommTask task4 = null;

            // Step 5 reads two registers (four bytes) and decodes them as one float. When the read
            // fails, NoLoad_TuneResult keeps its old value.
            task4 = this.ReadTuneResult_CreateCommTask(4, data, axisInfo);
            this.TaskStart_RaiseEvent(task4);
            result = this.ExecuteDrvCommTask(task4);
            if (result == 1)
            {
                this.ReadTuneResult_ParseCommTask(task4, data);
            }
            this.Delay(100);
            this.TaskEnd_RaiseEvent(task4);
        }

        #region step1 read states

        /// <summary>
        /// Builds one task with three one-register reads in a fixed order, 1200, 1500 and 1046,
        /// each offset by the axis PnAddrBase. The parser relies on that order because it reads
        /// instructions by index.
        /// </summary>
        private DeviceComm.Drive.DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, ServoLib.Data.AxisInfo axisInfo)
        {
            uint axisAddrBase = axisInfo.PnAddrBase;
            var task = new DeviceComm.Drive.DrvCommTask();

            task.ID = id;

            DeviceComm.Drive.DrvCommIns ins = null;

            // drv state
            ins = this.CreateDrvCommIns_ReadPn(1200u + axisAddrBase, 1u);
            task.AddCommIns(ins);

            // servo state
            ins = this.CreateDrvCommIns_ReadPn(1500u + axisAddrBase, 1u);
            task.AddCommIns(ins);

            // bit state
            ins = this.CreateDrvCommIns_ReadPn(1046u + axisAddrBase, 1u);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Takes instructions by position 0, 1 and 2 and decodes the first two bytes of each as a
        /// ushort with BitConverter. A missing instruction leaves its field unchanged.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DeviceComm.Drive.DrvCommTask task, MotorWizardData data)
        {
            int insIndex = 0;
            DeviceComm.Drive.DrvCommIns ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            insIndex++;
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                data.NoLoad_Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            insIndex++;
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }
        #endregion

        #region step3 write params

        /// <summary>
        /// Encodes each ushort with BitConverter.GetBytes into two bytes and writes it as one
        /// register. 1534 and 1535 are skipped between 1533 and 1536; step 5 reads those two as the
        /// result.
        /// </summary>
        private DeviceComm.Drive.DrvCommTask WriteTestParameters_CreateCommTask(int id, MotorWizardData data, ServoLib.Data.AxisInfo axisInfo)
        {
            uint axisAddrBase = axisInfo.PnAddrBase;
            var task = new DeviceComm.Drive.DrvCommTask();

            task.ID = id;

            DeviceComm.Drive.DrvCommIns ins = null;
            byte[] bufferToSend = null;

            bufferToSend = BitConverter.GetBytes(data.NoLoad_AccTime);
            ins = this.CreateDrvCommIns_WritePn(1531u + axisAddrBase, 1u, bufferToSend);
            task.AddCommIns(ins);

            bufferToSend = BitConverter.GetBytes(data.NoLoad_ConstTime);
            ins = this.CreateDrvCommIns_WritePn(1532u + axisAddrBase, 1u, bufferToSend);
            task.AddCommIns(ins);

            bufferToSend = BitConverter.GetBytes(data.NoLoad_RunSpeed);
            ins = this.CreateDrvCommIns_WritePn(1533u + axisAddrBase, 1u, bufferToSend);
            task.AddCommIns(ins);

            bufferToSend = BitConverter.GetBytes(data.NoLoad_InitInertiaRatio);
            ins = this.CreateDrvCommIns_WritePn(1536u + axisAddrBase, 1u, bufferToSend);
            task.AddCommIns(ins);

            return task;
        }
        #endregion

        #region step4 run inertia identify

        /// <summary>
        /// Starts identification by writing 13 to register 1500 of the axis, then reads 1539 and
        /// 1540 together every 50 ms. The outcome goes back through task.Result: 2 if the start
        /// write or a poll fails, otherwise 1. Polling ends when a poll returns something other
        /// than 2, when isWaitToStop is set, or when Pn1539 reads 4 or 5.
        /// </summary>
        private int RunInertiaIdentify(DeviceComm.Drive.DrvCommTask task, MotorWizardData data, ServoLib.Data.AxisInfo axisInfo)
        {
            uint axisAddrBase = axisInfo.PnAddrBase;

            //1. start identify

            ushort pnValue = 13;
            byte[] bufferToSend = BitConverter.GetBytes(pnValue);

            DeviceComm.Drive.DrvCommIns ins = this.CreateDrvCommIns_WritePn(1500u + axisAddrBase, 1u, bufferToSend);
            int result = this.ExecuteDrvCommIns(ins);
            if (result != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            //2. wait to finish

            bool identifyFinish = false;

            ushort pn1539Value = 0;
            ushort pn1540Value = 0;

            // The same read instruction is reused for every poll, so Reset is called before each
            // execution.
            ins = this.CreateDrvCommIns_ReadPn(1539u + axisAddrBase, 2u);

            do
            {
                this.Delay(50);

                ins.Reset();
                result = this.ExecuteDrvCommIns(ins);

                // The start write must return 1 to go on, while the poll loop treats only a return
                // of 2 as a completed read. Any other value leaves data untouched and ends the
                // loop.
                if (result == 2)
                {
                    pn1539Value = BitConverter.ToUInt16(ins.Buffer, 0);
                    pn1540Value = BitConverter.ToUInt16(ins.Buffer, 2);

                    data.Pn1539 = pn1539Value;
                    data.Pn1540 = pn1540Value;

                    if ((pn1539Value == 4) || (pn1539Value == 5))
                    {
                        identifyFinish = true;
                    }
                    else
                    {
                        this.InertiaIdentifyRun_RaiseEvent();
                    }
                }
            }
            while (!this.isWaitToStop && !identifyFinish && (result == 2));

            // Trace: if the third poll returns something other than 2, the method reports 2 even
            // though the first two polls already updated Pn1539 and Pn1540.
            if (result != 2)
            {
                task.Result = 2;
                return task.Result;
            }

            task.Result = 1;

            // On a stop request the worker writes 11 to register 1500 and does not check that
            // write's result. The method still reports 1.
            if (this.isWaitToStop)
            {
                //3. stop identify

                ushort pnValue2 = 11;
                bufferToSend = BitConverter.GetBytes(pnValue2);
                ins = this.CreateDrvCommIns_WritePn(1500u + axisAddrBase, 1u, bufferToSend);
                this.ExecuteDrvCommIns(ins);
            }
            else
            {
                //3. identify is finished
                if (identifyFinish)
                {
                    this.InertiaIdentifyStop_RaiseEvent();
                }
            }

            return task.Result;
        }
        #endregion

        #region step5 read result

        /// <summary>
        /// One two-register read at 1534 plus the axis base, giving the four bytes that
        /// ReadTuneResult_ParseCommTask decodes as a float.
        /// </summary>
        private DeviceComm.Drive.DrvCommTask ReadTuneResult_CreateCommTask(int id, MotorWizardData data, ServoLib.Data.AxisInfo axisInfo)
        {
            uint axisAddrBase = axisInfo.PnAddrBase;
            var task = new DeviceComm.Drive.DrvCommTask();

            task.ID = id;

            DeviceComm.Drive.DrvCommIns ins = null;

            ins = this.CreateDrvCommIns_ReadPn(1534u + axisAddrBase, 2u);
            task.AddCommIns(ins);

            return task;
        }

        private void ReadTuneResult_ParseCommTask(DeviceComm.Drive.DrvCommTask task, MotorWizardData data)
        {
            DeviceComm.Drive.DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                data.NoLoad_TuneResult = BitConverter.ToSingle(ins.Buffer, 0);
            }
        }
        #endregion

        #region UDC String

        /// <summary>
        /// Looks up the key through LanguageManager. The returned text is what
        /// CheckErrorBeforeWrite listeners receive.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
        #endregion
    }
}
