/*
 * Runs inertia identification on a servo axis as a sequence of communication tasks. It reads the
 * drive state and refuses to start on an alarm, a missing bit 0x02 in Pn1046, or a nonzero Pn1500.
 * It then saves the current inertia ratio, writes the test motion parameters, and sends the start
 * command. Next it polls the progress words until the drive reports step 4 or 5 or the inherited
 * isWaitToStop flag is set, and finally reads the resulting ratio. A task failure at any step ends
 * the sequence, which skips every later task.
 */
using System;
using System.Text;

using ServoLib.Data;
using ServoLib.Language;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class InertiaIdentifyRunWorker : DrvCommWorker
    {
        #region Event Raise

        /// <summary>
        /// Raised with a localized message when a pre-run state check fails. Nothing has been
        /// written to the drive at that point.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;

        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        /// <summary>
        /// Raised when Pn1500 is nonzero. The run stops after a 100 ms delay.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DebugIsBusy;

        protected void DebugIsBusy_RaiseEvent()
        {
            if (DebugIsBusy != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                DebugIsBusy(this, e);
            }
        }

        /// <summary>
        /// Raised on every successful poll whose step code is neither 4 nor 5, which can be once
        /// every 10 ms or so.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> InertiaIdentifyRun;

        protected void InertiaIdentifyRun_RaiseEvent()
        {
            if (InertiaIdentifyRun != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                InertiaIdentifyRun(this, e);
            }
        }

        /// <summary>
        /// Raised only when the drive itself ends the loop with step 4 or 5, not when the loop
        /// leaves because of isWaitToStop.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> InertiaIdentifyStop;

        protected void InertiaIdentifyStop_RaiseEvent()
        {
            if (InertiaIdentifyStop != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                InertiaIdentifyStop(this, e);
            }
        }

        #endregion

        /// <summary>
        /// The same frame as the other workers: the service runs only after a match result of
        /// 10000, and logout and WorkEnd follow on both branches.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchResult = MatchOnlineDriveInfo();
            if (matchResult == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
                InertiaIdentify_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Task IDs 1 to 5 run in a fixed order. Each one must return 1 before the next starts,
        /// except the last ratio read, which has nothing after it.
        /// </summary>
        private void InertiaIdentify_RunService()
        {
            InertiaIdentifyWorkerParameter parameter = theWorkerParam as InertiaIdentifyWorkerParameter;
            if (parameter == null)
            {
                return;
            }

            InertiaIdentifyData data = parameter.Data;
            InertiaIdentifyMotionData motionData = parameter.MotionData;
            // MotionData is required as well as Data, because the test parameters come from it.
            if (data == null || motionData == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            int executeResult = ExecuteDrvCommTask(task);
            if (executeResult == 1)
            {
                ReadDriveState_ParseCommTask(task, data);
            }
            TaskEnd_RaiseEvent(task);
            // TaskEnd is raised before this early return, so listeners see a matching end for the
            // failed state read.
            if (executeResult != 1)
            {
                return;
            }

            // The checks run in order alarm, then bit 0x02, then Pn1500, and only the first
            // failure is reported. Example: Pn1200=0 and Pn1046=0x0003 pass the first two checks,
            // while Pn1046=0x0001 fails the bit test.
            if (data.Pn1200 != 0)
            {
                string errorMsg = GetCommonString("Error_DrvAlarmUnableRunInertia");
                CheckErrorBeforeWrite_RaiseEvent(errorMsg);
                return;
            }
            else if ((data.Pn1046 & 0x02) == 0)
            {
                string errorMsg = GetCommonString("Error_DrvDiscUnableRunInertia");
                CheckErrorBeforeWrite_RaiseEvent(errorMsg);
                return;
            }
            else if (data.Pn1500 != 0)
            {
                // The busy case raises DebugIsBusy instead of CheckErrorBeforeWrite.
                DebugIsBusy_RaiseEvent();
                Delay(100);
                return;
            }


            DrvCommTask task1 = ReadInertiaRatio_CreateCommTask(2, data, axisInfo);
            TaskStart_RaiseEvent(task1);
            executeResult = ExecuteDrvCommTask(task1);
            if (executeResult == 1)
            {
                ReadInertiaRatio_ParseCommTask(task1, data);
                // This runs only after a successful read, so OldInertiaRatio holds the pre-run
                // ratio. The final read later updates only NewInertiaRatio.
                data.OldInertiaRatio = data.NewInertiaRatio;
            }
            Delay(100);
            TaskEnd_RaiseEvent(task1);
            if (executeResult != 1)
            {
                return;
            }


            // The write result is not parsed. Only the return code decides whether the sequence
            // continues.
            DrvCommTask task2 = WriteTestParameters_CreateCommTask(3, data, motionData, axisInfo);
            TaskStart_RaiseEvent(task2);
            executeResult = ExecuteDrvCommTask(task2);
            Delay(100);
            TaskEnd_RaiseEvent(task2);
            if (executeResult != 1)
            {
                return;
            }

            // Task 4 has no instructions of its own. RunInertiaIdentify executes single
            // instructions directly and reports its outcome through task.Result.
            DrvCommTask task3 = new DrvCommTask();
            task3.ID = 4;
            TaskStart_RaiseEvent(task3);
            executeResult = RunInertiaIdentify(task3, data, axisInfo);
            Delay(50);
            TaskEnd_RaiseEvent(task3);
            if (executeResult != 1)
            {
                return;
            }

            // The final read overwrites NewInertiaRatio and leaves OldInertiaRatio alone, so
            // callers can compare the ratio before and after.
            DrvCommTask task4 = ReadInertiaRatio_CreateCommTask(5, data, axisInfo);
            TaskStart_RaiseEvent(task4);
            executeResult = ExecuteDrvCommTask(task4);
            if (executeResult == 1)
            {
                ReadInertiaRatio_ParseCommTask(task4, data);
            }
            Delay(100);
            TaskEnd_RaiseEvent(task4);
        }

        #region Read Drive State

        private DrvCommTask ReadDriveState_CreateCommTask(int id, InertiaIdentifyData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // The instruction order must match ReadDriveState_ParseCommTask: 1500, then 1200, then
            // 1046.
            DrvCommIns ins = CreateDrvCommIns_ReadPn(1500u + pnAddrBase, 1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1200u + pnAddrBase, 1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1046U + pnAddrBase, 1);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// The index advances in step with the creation order. If an instruction is null, its field
        /// keeps its earlier value.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, InertiaIdentifyData data)
        {
            int index = 0;

            DrvCommIns ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            index++;
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            index++;
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        #endregion

        #region Write Test Parameters

        /// <summary>
        /// Three timing values come from motionData, and the starting ratio comes from data. Each
        /// value is written to its own single register, from 1531 to 1536 plus the base, skipping
        /// 1534 and 1535.
        /// </summary>
        private DrvCommTask WriteTestParameters_CreateCommTask(int id, InertiaIdentifyData data, InertiaIdentifyMotionData motionData, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            byte[] buffer = BitConverter.GetBytes(motionData.AccTime);
            DrvCommIns ins = CreateDrvCommIns_WritePn(1531u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(motionData.ConstTime);
            ins = CreateDrvCommIns_WritePn(1532u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(motionData.RunSpeed);
            ins = CreateDrvCommIns_WritePn(1533u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.InitInertiaRatio);
            ins = CreateDrvCommIns_WritePn(1536u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }

        #endregion

        #region Run Inertia Identify

        /// <summary>
        /// Returns 1 when polling ends because of step 4 or 5 or because of isWaitToStop. It
        /// returns 2 if the start write fails or a poll does not return 2.
        /// </summary>
        private int RunInertiaIdentify(DrvCommTask task, InertiaIdentifyData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            // Send command of run inertia identify
            ushort controlWord = 13;
            byte[] buffer = BitConverter.GetBytes(controlWord);
            // The start command is control word 13, written to register 1500 plus the base.
            DrvCommIns ins = CreateDrvCommIns_WritePn(1500u + pnAddrBase, 1, buffer);

            int result = ExecuteDrvCommIns(ins);
            // The start write counts as failed when its result is not 1. The poll below is tested
            // against 2 instead.
            if (result != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            bool isStop = false;
            ushort stepCode = 0;
            ushort errorCode = 0;

            // Read state
            ins = CreateDrvCommIns_ReadPn(1539u + pnAddrBase, 2);
            // The 10 ms delay runs before each poll, including the first one.
            do
            {
                Delay(10);

                // The same read instruction is reused, so it is reset before each execution.
                ins.Reset();
                result = ExecuteDrvCommIns(ins);
                if (result == 2)
                {
                    // Bytes 0-1 hold the step code and bytes 2-3 the error code. Example: the
                    // bytes 04 00 00 00 on a little-endian host give step 4 and error 0, which
                    // ends the loop.
                    stepCode = BitConverter.ToUInt16(ins.Buffer, 0);
                    errorCode = BitConverter.ToUInt16(ins.Buffer, 2);
                    data.Pn1539 = stepCode;
                    data.Pn1540 = errorCode;

                    if (stepCode == 4 || stepCode == 5)
                    {
                        isStop = true;
                    }
                    else
                    {
                        InertiaIdentifyRun_RaiseEvent();
                    }
                }
            } while (isWaitToStop == false && isStop == false && result == 2);

            // A poll that does not return 2 ends the loop and is reported as failure, even if the
            // steps before it succeeded.
            if (result != 2)
            {
                task.Result = 2;
                return task.Result;
            }

            // Result is 1 on both stop paths. The stop write that follows does not change it.
            task.Result = 1;
            // Send command of stop run inertia identify
            if (isWaitToStop)
            {
                // Control word 11 goes to register 1500 plus the base. Its return code is ignored.
                controlWord = 11;
                buffer = BitConverter.GetBytes(controlWord);
                ins = CreateDrvCommIns_WritePn(1500u + pnAddrBase, 1, buffer);
                ExecuteDrvCommIns(ins);
            }
            else
            {
                if (isStop)
                {
                    InertiaIdentifyStop_RaiseEvent();
                }
            }
            
            return task.Result;
        }

        #endregion

        #region Read Inertia Ratio

        /// <summary>
        /// Reads two words from 226 plus the base, but only the first word is parsed.
        /// </summary>
        private DrvCommTask ReadInertiaRatio_CreateCommTask(int id, InertiaIdentifyData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = CreateDrvCommIns_ReadPn(226u + pnAddrBase, 2);
            task.AddCommIns(ins);

            return task;
        }

        private void ReadInertiaRatio_ParseCommTask(DrvCommTask task, InertiaIdentifyData data)
        {
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                // Only bytes 0-1 are used. Bytes 2-3 of the two-word read are ignored.
                data.NewInertiaRatio = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        #endregion

        /// <summary>
        /// Looks up the text by key through LanguageManager, so the message shown follows the
        /// current language.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
