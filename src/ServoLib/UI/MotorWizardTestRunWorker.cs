/*
 * Runs a torque toggle test on one drive axis. After login and a drive-info match, DoWork calls
 * TestRun_RunService. That method reads two state parameters and refuses to start when either is
 * nonzero; otherwise it writes the three test settings and calls RunTorqueTest, which switches the
 * test on and polls until a stop is requested. Progress reaches listeners through the task
 * start/end events and the five events declared here. The theTestStopCtrl flag is shared between
 * TestStop and the polling loop. Nothing is sent unless the worker parameter is a
 * MotorWizardWorkerParameter with axis data and a motor.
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
    /// Each phase is wrapped in a DrvCommTask with ID 1, 2 or 3, so listeners can match TaskStart
    /// and TaskEnd events to the read, write and run steps.
    /// </summary>
    public class MotorWizardTestRunWorker : DrvCommWorker
    {
        #region -- Event --

        /// <summary>
        /// Raised instead of writing when the drive reports a nonzero Pn1200; Message carries the
        /// localized text.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                var e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        /// <summary>
        /// Raised when Pn1500 is already nonzero before the run; in that case no parameters are
        /// written.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DebugIsBusy;
        protected void DebugIsBusy_RaiseEvent()
        {
            if (DebugIsBusy != null)
            {
                var e = new DrvCommWorkerEventArgs();
                DebugIsBusy(this, e);
            }
        }

        /// <summary>
        /// Raised on every poll that reads Pn1500 as 1, so listeners can receive it many times
        /// during one run.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> TorqueTestRun;
        protected void TorqueTestRun_RaiseEvent()
        {
            if (TorqueTestRun != null)
            {
                var e = new DrvCommWorkerEventArgs();
                TorqueTestRun(this, e);
            }
        }

        /// <summary>
        /// Raised on each stop poll while Pn1500 is still nonzero after POFF was written.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> WaitTorqueTestStop;
        protected void WaitTorqueTestStop_RaiseEvent()
        {
            if (WaitTorqueTestStop != null)
            {
                var e = new DrvCommWorkerEventArgs();
                WaitTorqueTestStop(this, e);
            }
        }

        /// <summary>
        /// Raised once Pn1500 reads 0 within the stop-poll limit.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> TorqueTestStop;
        protected void TorqueTestStop_RaiseEvent()
        {
            if (TorqueTestStop != null)
            {
                var e = new DrvCommWorkerEventArgs();
                TorqueTestStop(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Stop request read by the polling loop in RunTorqueTest; it is cleared at the start of
        /// each run so an earlier stop does not end a new run at once.
        /// </summary>
        private bool theTestStopCtrl = false;

        /// <summary>
        /// Only sets the flag; the running loop notices it on its next poll, after one Delay(50)
        /// and one read.
        /// </summary>
        public void TestStop()
        {
            theTestStopCtrl = true;
        }

        /// <summary>
        /// The test runs only when MatchOnlineDriveInfo returns 10000. Login, logout and the
        /// match-end event with the result happen in both branches.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            var matchResult = MatchOnlineDriveInfo();
            if (matchResult != 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);

                TestRun_RunService();
            }

            LogOut();
            
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// A missing parameter, data, axis, feature or motor ends the run without touching the
        /// drive.
        /// </summary>
        private void TestRun_RunService()
        {
            var param = theWorkerParam as MotorWizardWorkerParameter;
            if (param == null) return;
            var data = param.Data;
            if (data == null) return;
            AxisInfo axisData = data.AxisInfoObject;
            if (axisData == null) return;
            DriveFeature theFeature = param.DrvInfo.GetDriveFeature(axisData.AxisIndex); if (theFeature == null) return;
            IXRANEX.MotorLib.Motor theMotor = theFeature.MotorCfg.TheMotor; if (theMotor == null) return;

            // Clears any stop request left over from a previous run.
            theTestStopCtrl = false;

            //Read Drive State
            {
                DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisData);
                TaskStart_RaiseEvent(task);
                int result = ExecuteDrvCommTask(task);
                // The buffers are parsed only on success, so a failed read leaves the previous
                // Pn1200 and TestRun_Pn1500 values in data.
                if (result == 1)
                {
                    ReadDriveState_ParseCommTask(task, data);
                }
                Delay(100);
                TaskEnd_RaiseEvent(task);
                // Returning after TaskEnd keeps the start and end events paired even when the read
                // fails.
                if (result != 1) return;
            }

            // The alarm check wins over the busy check: with Pn1200 = 3 and Pn1500 = 1, only
            // CheckErrorBeforeWrite is raised.
            if (data.Pn1200 != 0)
            {
                string strProtection = GetCommonString("Error_DrvAlarmUnableRun");
                CheckErrorBeforeWrite_RaiseEvent(strProtection);
            }
            else if (data.TestRun_Pn1500 != 0)
            {
                DebugIsBusy_RaiseEvent();
                Delay(100);
            }
            else
            {
                //Write TestRun Parameters
                {
                    // The settings go out before the run toggle, so the drive starts with the new
                    // torque, time and direction.
                    DrvCommTask task = WriteTestParameters_CreateCommTask(2, data, axisData);
                    TaskStart_RaiseEvent(task);
                    int result = ExecuteDrvCommTask(task);
                    Delay(100);
                    TaskEnd_RaiseEvent(task);
                    if (result != 1) return; 
                }

                //Run Toggle
                {
                    // Task 3 carries no instructions of its own; RunTorqueTest sends each
                    // instruction directly and records the outcome in task.Result.
                    DrvCommTask task = new DrvCommTask();
                    task.ID = 3;
                    TaskStart_RaiseEvent(task);
                    int result = RunTorqueTest(task, axisData);
                    Delay(50);
                    TaskEnd_RaiseEvent(task);
                }
            }
        }

        /// <summary>
        /// Addresses are offset by the axis's PnAddrBase; with base 0 the reads hit 1200 and 1500.
        /// The order of instructions fixes the indices the parser uses.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns cmd = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);
            task.AddCommIns(cmd); //0

            cmd = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);
            task.AddCommIns(cmd); //1

            return task;
        }
        /// <summary>
        /// Index 0 holds Pn1200 and index 1 holds Pn1500, each decoded from its buffer as an
        /// unsigned 16-bit value.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
        {
            int subId = 0;
            {
                DrvCommIns cmd = task.GetCommIns(subId);
                if (cmd != null) data.Pn1200 = BitConverter.ToUInt16(cmd.Buffer, 0);
            }
            subId += 1;
            {
                DrvCommIns cmd = task.GetCommIns(subId);
                if (cmd != null) data.TestRun_Pn1500 = BitConverter.ToUInt16(cmd.Buffer, 0);
            }
        }

        /// <summary>
        /// Each setting is written as a one-word parameter at 1501, 1502 and 1503 plus the axis
        /// base, all in one task.
        /// </summary>
        private DrvCommTask WriteTestParameters_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            byte[] pnBuf;
            DrvCommIns cmd;

            //Pn1501 T-REF
            pnBuf = BitConverter.GetBytes(data.TestRun_TargetTorque);
            cmd = CreateDrvCommIns_WritePn(1501 + pnAddrBase, 1, pnBuf);
            task.AddCommIns(cmd);

            //Pn1502 OutputTime
            pnBuf = BitConverter.GetBytes(data.TestRun_ToggleTime);
            cmd = CreateDrvCommIns_WritePn(1502 + pnAddrBase, 1, pnBuf);
            task.AddCommIns(cmd);

            //Pn1503
            pnBuf = BitConverter.GetBytes(data.TestRun_InitDirection);
            cmd = CreateDrvCommIns_WritePn(1503 + pnAddrBase, 1, pnBuf);
            task.AddCommIns(cmd);

            return task;
        }

        /// <summary>
        /// Writes 1 (POn) to Pn1500, polls until a stop is requested, writes 11 (POFF), then polls
        /// until Pn1500 returns to 0. Any failed write or read sets and returns a task.Result of 2.
        /// </summary>
        private int RunTorqueTest(DrvCommTask task, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            // POn
            {
                DrvCommIns cmd;
                ushort value = 1;
                byte[] pnBuf = BitConverter.GetBytes(value);
                cmd = CreateDrvCommIns_WritePn(1500 + pnAddrBase, 1, pnBuf);
                int result = ExecuteDrvCommIns(cmd);
                if (result != 1)
                {
                    task.Result = 2;
                    return task.Result;
                }
            }

            // Kept across both loops, so the stop loop starts from the last value seen while the
            // test was running.
            ushort PnValue = 0;

            {
                //Check Tst_Toggle Mode 
                DrvCommIns cmd;
                cmd = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);
                int result = 0;
                // Runs at least once and continues only while reads return 2 and neither stop flag
                // is set.
                do
                {
                    Delay(50);
                    //read tst_toggle
                    cmd.Reset();
                    result = ExecuteDrvCommIns(cmd);
                    if (result == 2)
                    {
                        PnValue = BitConverter.ToUInt16(cmd.Buffer, 0);
                        if (PnValue == (ushort)1)
                        {
                            TorqueTestRun_RaiseEvent();
                        }
                    }
                } while (isWaitToStop == false && result == 2 && theTestStopCtrl == false);

                // A failed read ends the run here without writing POFF.
                if (result != 2)
                {
                    task.Result = 2;
                    return task.Result;
                }

                // Past the failure check, one of the two flags must be set; mapping isWaitToStop
                // onto theTestStopCtrl means the POFF branch always runs here.
                if (isWaitToStop) //user click stop button
                {
                    TestStop();
                }
                if (theTestStopCtrl) //user click stop button
                {
                    ushort value = 11; // POFF
                    byte[] pnBuf = BitConverter.GetBytes(value);
                    cmd = CreateDrvCommIns_WritePn(1500 + pnAddrBase, 1, pnBuf);
                    result = ExecuteDrvCommIns(cmd);
                    if (result != 1)
                    {
                        task.Result = 2;
                        return task.Result;
                    }

                    // Allows up to 300 polls, each after Delay(50).
                    int waitTimeMax = 300;
                    int waitCount = 0;
                    cmd = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);
                    do
                    {
                        Delay(50);
                        cmd.Reset();
                        result = ExecuteDrvCommIns(cmd);
                        if (result == 2)
                        {
                            PnValue = BitConverter.ToUInt16(cmd.Buffer, 0);
                            if (PnValue != 0)
                            {
                                WaitTorqueTestStop_RaiseEvent();
                            }
                        }
                        waitCount++;
                    } while (PnValue != 0 && waitCount < waitTimeMax && result == 2);
                    //wait read is toggle is stop
                    if (result != 2)
                    {
                        task.Result = 2;
                    }
                    else
                    {
                        //not timed out
                        if (waitCount < waitTimeMax)
                        {
                            //is stop success
                            if (PnValue == 0)
                            {
                                TorqueTestStop_RaiseEvent();
                            }
                        }
                        // A timeout with Pn1500 still nonzero also gives Result 1, but without the
                        // TorqueTestStop event.
                        task.Result = 1;
                    }
                }
            }

            return task.Result;
        }

        /// <summary>
        /// Looks up localized text through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
    }
}
