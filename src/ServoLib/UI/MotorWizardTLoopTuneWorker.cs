/*
 * Runs a torque-loop tuning sequence for one axis as a drive worker. DoWork logs in, checks the
 * online drive info and calls TLoopTune_RunService only when the match result is 10000, then
 * always logs out. The service reads Pn1200 and Pn1046 and raises CheckErrorBeforeWrite instead of
 * writing when either check fails. Otherwise it runs tasks 2 to 4 in order: it writes the test
 * parameters, writes the output mode to Pn1519, then writes the confirm command to Pn1514 and
 * polls Pn1518 for its echo. Each task is wrapped in start and end events, and a failed task stops
 * the steps after it.
 */
using System;
using System.Text;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.Language;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    /// <summary>
    /// Tunes the torque loop for one axis. It writes the test settings and output mode, then sends
    /// the confirm command and waits for the drive to echo it.
    /// </summary>
    public class MotorWizardTLoopTuneWorker : DrvCommWorker
    {
        #region -- Event --

        /// <summary>
        /// Raised with a localized message when the drive state blocks tuning; no write task runs
        /// after it.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            // With no subscribers the message is dropped and the run simply ends.
            if (CheckErrorBeforeWrite != null)
            {
                var e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        #endregion

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            // LogIn is paired with the LogOut below, which runs whether or not the match succeeds.
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            var matchResult = MatchOnlineDriveInfo();
            // The end event is raised in both branches, so listeners always see the match finish
            // even when tuning is skipped.
            if (matchResult != 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);

                TLoopTune_RunService();
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void TLoopTune_RunService()
        {
            // Any missing parameter, data, axis, feature or motor ends the run silently, with no
            // task events raised; theMotor is fetched here only for this check.
            var param = theWorkerParam as MotorWizardWorkerParameter;
            if (param == null) return;
            var data = param.Data;
            if (data == null) return;
            AxisInfo axisData = data.AxisInfoObject;
            if (axisData == null) return;
            DriveFeature theFeature = param.DrvInfo.GetDriveFeature(axisData.AxisIndex); if (theFeature == null) return;
            IXRANEX.MotorLib.Motor theMotor = theFeature.MotorCfg.TheMotor; if (theMotor == null) return;


            //Read Drive State
            {
                DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisData);
                TaskStart_RaiseEvent(task);
                // The state fields are parsed only on success, so after a failed read they keep
                // their old values and the run returns after the end event.
                int result = ExecuteDrvCommTask(task);
                if (result == 1)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }
                Delay(100);
                TaskEnd_RaiseEvent(task);
                if (result != 1) return;
            }

            // Pn1200 is checked first, so its message takes precedence when both checks would
            // fail.
            if (data.Pn1200 != 0)
            {
                string strProtection = GetCommonString("Error_DrvAlarmUnableRunMotorWizard");
                CheckErrorBeforeWrite_RaiseEvent(strProtection);
            }
            else if ((data.Pn1046 & (1 << 1)) == 0)
            {
                // Reached when bit 1 of Pn1046 is clear; for example Pn1046 = 2 passes the check,
                // while 5 (binary 101) fails it.
                string strProtection = GetCommonString("Error_DrvDiscUnableRun");
                CheckErrorBeforeWrite_RaiseEvent(strProtection);
            }
            else
            {
                //Write TestRun Parameters
                {
                    // Task 2 writes Pn1602, Pn1603, Pn1501 and Pn1520; a failure skips the mode
                    // write and the confirm.
                    DrvCommTask task = WriteTestParameters_CreateCommTask(2, data, axisData);
                    TaskStart_RaiseEvent(task);
                    int result = ExecuteDrvCommTask(task);
                    Delay(100);
                    TaskEnd_RaiseEvent(task);
                    if (result != 1) return;
                }

                //Torque Test
                {
                    // Task 3 writes the output mode only after the test parameters were written.
                    DrvCommTask task = RunTest_CreateCommTask(3, data, axisData);
                    TaskStart_RaiseEvent(task);
                    int result = ExecuteDrvCommTask(task);
                    Delay(100);
                    TaskEnd_RaiseEvent(task);
                    if (result != 1) return;
                }

                //Confirm
                {
                    // Task 4 holds no queued instructions; WriteCMD_Confirm executes its writes
                    // directly and sets task.Result itself.
                    DrvCommTask task = new DrvCommTask();
                    task.ID = 4;
                    TaskStart_RaiseEvent(task);
                    // The result is not checked because this is the last step; listeners read the
                    // outcome from task.Result at the end event.
                    int result = WriteCMD_Confirm(task, axisData);
                    // OutputTime / 1000 uses integer division, so any value under 1000 adds
                    // nothing. For example, OutputTime 2500 gives 2*2 + 500 = 504 ms of delay
                    // after the confirm.
                    Delay((data.OutputTime / 1000 * 2) + 500);
                    TaskEnd_RaiseEvent(task);
                }
            }
        }

        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // The order of the reads fixes the indexes used by the parse: 0 is Pn1200 and 1 is
            // Pn1046.
            DrvCommIns cmd = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);
            task.AddCommIns(cmd); //0

            cmd = CreateDrvCommIns_ReadPn(1046 + pnAddrBase, 1);
            task.AddCommIns(cmd);

            return task;
        }
        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
        {
            int subId = 0;
            {
                DrvCommIns cmd = task.GetCommIns(subId);
                // ToUInt16 reads the first two buffer bytes in platform byte order; a missing
                // instruction leaves the field unchanged.
                if (cmd != null) data.Pn1200 = BitConverter.ToUInt16(cmd.Buffer, 0);
            }
            subId += 1;
            {
                DrvCommIns cmd = task.GetCommIns(subId);
                if (cmd != null) data.Pn1046 = BitConverter.ToUInt16(cmd.Buffer, 0);
            }
        }

        private DrvCommTask WriteTestParameters_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns cmd = null;

            uint motorCanId;

            //Pn1602, Pn1603

            motorCanId = (1602+ pnAddrBase) * 100;
            // The lookup key is the register number times 100, so with base 0 this asks for
            // 160200; if no entry exists the write is skipped.
            MotorParamBuffer param0 = data.GetMotorParamByID(motorCanId);
            if (param0 != null)
            {
                // ByteSize / 2 converts bytes to 16-bit registers, so a 4-byte parameter writes 2
                // registers.
                cmd = CreateDrvCommIns_WritePn(1602 + pnAddrBase, (uint)(param0.ByteSize / 2), param0.WriteBuffer);
                task.AddCommIns(cmd); //0
            }

            motorCanId = (1603 + pnAddrBase) * 100;
            MotorParamBuffer param1 = data.GetMotorParamByID(motorCanId);
            if (param1 != null)
            {
                cmd = CreateDrvCommIns_WritePn(1603 + pnAddrBase, (uint)(param1.ByteSize / 2), param1.WriteBuffer);
                // When Pn1602 is skipped this write takes index 0, so the index markers hold only
                // when both motor entries exist.
                task.AddCommIns(cmd); //1
            }

            //Pn1501 T-REF
            byte[] pnBuf;
            // T-REF and OutputTime are always written, even when both motor entries are missing.
            pnBuf = BitConverter.GetBytes(data.TargetTorque);
            cmd = CreateDrvCommIns_WritePn(1501 + pnAddrBase, 1, pnBuf);
            task.AddCommIns(cmd);

            //Pn1520 OutputTime
            pnBuf = BitConverter.GetBytes(data.OutputTime);
            cmd = CreateDrvCommIns_WritePn(1520 + pnAddrBase, 1, pnBuf);
            task.AddCommIns(cmd);

            return task;
        }

        private DrvCommTask RunTest_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            ushort value = (ushort)0;
            byte[] pnBuf = BitConverter.GetBytes(value);

            // Pn1519 is first cleared to 0, then the mode signal is written 10 ms later, so the
            // drive sees a fresh edge. If the mode matches none of the four cases, 0 is written
            // again.
            DrvCommIns cmd = CreateDrvCommIns_WritePn(1519 + pnAddrBase, 1, pnBuf);
            cmd.DelayAfterExe = 10;
            task.AddCommIns(cmd);

            //Write Signal
            if (data.OutputMode == (int)TLoopOutputMode.ForwardSuccessivelyOutput)
            {
                value = (ushort)1;
            }
            else if (data.OutputMode == (int)TLoopOutputMode.ReverseSuccessivelyOutput)
            {
                value = (ushort)5;
            }
            //output command = step delay
            else if (data.OutputMode == (int)TLoopOutputMode.ForwardStepDelayOutput)
            {
                value = (ushort)3;
            }
            //output command = step delay
            else if (data.OutputMode == (int)TLoopOutputMode.ReverseStepDelayOutput)
            {
                value = (ushort)7;
            }

            pnBuf = BitConverter.GetBytes(value);
            // The second Pn1519 write has no delay set after it and ends task 3.
            cmd = CreateDrvCommIns_WritePn(1519 + pnAddrBase, 1, pnBuf);

            task.AddCommIns(cmd); 

            return task;
        }

        private int WriteCMD_Confirm(DrvCommTask task, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            //清除 等待操作確認回應
            ushort value = 0;
            byte[] pnBuf = BitConverter.GetBytes(value);
            // Pn1518 is cleared first so the poll matches only a fresh echo of 0x103; if the clear
            // fails the command is never sent and the result is 2.
            DrvCommIns cmd = CreateDrvCommIns_WritePn(1518 + pnAddrBase, 1, pnBuf);
            int result = ExecuteDrvCommIns(cmd);
            if (result != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            ushort cmdConfirm = 0x103;
            pnBuf = BitConverter.GetBytes(cmdConfirm);
            // A failure here also returns 2 before any polling starts.
            cmd = CreateDrvCommIns_WritePn(1514 + pnAddrBase, 1, pnBuf);
            result = ExecuteDrvCommIns(cmd);
            if (result != 1)
            {
                task.Result = 2;
                return task.Result;
            }
        
            //Check P03.02 Response
            cmd = CreateDrvCommIns_ReadPn(1518 + pnAddrBase, 1);
            // The confirm is polled every 5 ms for up to 300 tries. Result 1 means the drive
            // echoed 0x103 in Pn1518, 2 means a failure or timeout, and 7 means the worker was
            // cancelled.
            int waitTimeMax = 300;
            int waitCount = 0;
            bool isReady = false;
            do
            {
                Delay(5);
                // The same read instruction is reset and reused on each poll.
                cmd.Reset();
                result = ExecuteDrvCommIns(cmd);
                // Reads report success as 2 here, while writes report success as 1; any other
                // result ends the loop and yields result 2.
                if (result == 2)
                {
                    value = BitConverter.ToUInt16(cmd.Buffer, 0);
                    if ( value == (ushort)cmdConfirm)
                    {
                        isReady = true;
                    }
                }
                waitCount++;
            } while (isReady == false && isWaitToStop == false && waitCount < waitTimeMax && result == 2);

            // A cancel is checked first, so result 7 wins even if the echo had already arrived.
            if (isWaitToStop == false)
            {
                if (isReady && waitCount < waitTimeMax)
                {
                    task.Result = 1;
                }
                else
                {
                    task.Result = 2;
                }
            }
            else
            {
                task.Result = 7;
            }

            return task.Result;
        }

        private string GetCommonString(string stringName)
        {
            // Looks the key up through LanguageManager so the error text shown to listeners is
            // localized.
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
    }
}
