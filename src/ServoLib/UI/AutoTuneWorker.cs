/*
 * Runs one auto-tune session on a drive axis over the DrvCommWorker link. DoWork logs in and
 * matches the online drive info; only on DATA_OK does it run the service, and it logs out on both
 * branches. The service reads three state words and refuses to tune on an alarm, a cleared
 * connection bit or a busy flag, reporting each through an event. Otherwise it writes the tuning
 * parameters, starts tuning by writing Pn1500, and polls Pn1539/Pn1540 about every 10 ms. Polling
 * ends on a finished status, a stop request (TestStop or the base isWaitToStop) or a failed read;
 * a stop request is carried out by writing Pn1527.
 */
using System;
using System.Text;

using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class AutoTuneWorker : DrvCommWorker
    {
        #region Event

        /// <summary>
        /// Raised with a localized message when the alarm or connection check blocks the run; no
        /// drive writes follow it.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            // Raising with no subscribers does nothing.
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        /// <summary>
        /// Raised when Pn1500 reads nonzero before tuning; the run then ends after a 100 ms delay.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DebugIsBusy;
        protected void DebugIsBusy_RaiseEvent()
        {
            if (DebugIsBusy != null)
            {
                DebugIsBusy(this, new DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        /// Raised once per successful poll whose status is neither 3 nor 4, so roughly every 10 ms
        /// plus the read time.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> AutoTuneRun;
        protected void AutoTuneRun_RaiseEvent()
        {
            if (AutoTuneRun != null)
            {
                AutoTuneRun(this, new DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        /// Raised once when polling ends on status 3 or 4 with no stop request pending.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> AutoTuneStop;
        protected void AutoTuneStop_RaiseEvent()
        {
            if (AutoTuneStop != null)
            {
                AutoTuneStop(this, new DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        /// Raised only after the force-stop write to Pn1527 reports WriteOK.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> AutoTuneCancelled;
        protected void AutoTuneCancelled_RaiseEvent()
        {
            if (AutoTuneCancelled != null)
            {
                AutoTuneCancelled(this, new DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region Services
        /// <summary>
        /// Takes effect at the next polling-loop condition check. The service clears the flag when
        /// it starts, so a call made before polling begins is discarded.
        /// </summary>
        public void TestStop()
        {
            theTestStopCtrl = true;
        }
        #endregion

        #region Work flow
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            // MatchDriveInfoEnd is raised on both branches, so listeners always see the match
            // result paired with the start event.
            if (ret == PortComm.Server.CommStatus.DATA_OK)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
                AutoTune_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            // Reached whether or not the match succeeded.
            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void AutoTune_RunService()
        {
            // A wrong parameter type, missing data or missing axis ends the service silently,
            // without any task events.
            AutoTuneWorkerParameter wp = theWorkerParam as AutoTuneWorkerParameter;
            if (wp == null)
            {
                return;
            }

            AutoTuneData autoTuneData = wp.Data;
            if (autoTuneData == null)
            {
                return;
            }

            AxisInfo axisInfo = autoTuneData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            // Cleared here so a stop from a previous run cannot cancel this one.
            theTestStopCtrl = false;

            DrvCommTask task = null;
            int execResult = -1;

            // Task 1 reads the state words that decide which of the four branches below runs.
            task = ReadDriveState_CreateCommTask(1, autoTuneData, axisInfo);
            TaskStart_RaiseEvent(task);
            execResult = ExecuteDrvCommTask(task);
            // Parsing happens only on OK; the 100 ms delay and TaskEnd happen on failure as well,
            // then the run ends.
            if (execResult == DrvCommTaskResult.OK)
            {
                ReadDriveState_ParseCommTask(task, autoTuneData);
            }
            Delay(100);
            TaskEnd_RaiseEvent(task);
            if (execResult != DrvCommTaskResult.OK)
            {
                return;
            }

            // The checks are ordered alarm, then connection, then busy, and only the first match
            // is reported. For example, Pn1200 = 5 with the connection bit clear reports only the
            // alarm.
            if (autoTuneData.Pn1200 != 0)
            {
                #region check alarm
                string strMessage = GetCommonString("Error_DrvAlarmUnableRunAutoTuning");
                CheckErrorBeforeWrite_RaiseEvent(strMessage);
                #endregion
            }
            else if ((autoTuneData.Pn1046 & 0x0002) == 0)
            {
                #region check communication disconnected
                string strMessage = GetCommonString("Error_DrvDiscUnableRunAutoTuning");
                CheckErrorBeforeWrite_RaiseEvent(strMessage);
                #endregion
            }
            else if (autoTuneData.Pn1500 != 0)
            {
                #region check debugging drive is busy
                // The busy case has no message text; the event alone informs the listener.
                DebugIsBusy_RaiseEvent();
                Delay(100);
                #endregion
            }
            else
            {
                DrvCommTask writeParamTask = null;
                DrvCommTask runAutoTuneTask = null;

                // Task 2 writes the tuning parameters; if it fails, tuning is never started.
                writeParamTask = WriteTestParameters_CreateCommTask(2, autoTuneData, axisInfo);
                TaskStart_RaiseEvent(writeParamTask);
                execResult = ExecuteDrvCommTask(writeParamTask);
                Delay(100);
                TaskEnd_RaiseEvent(writeParamTask);
                if (execResult != DrvCommTaskResult.OK)
                {
                    return;
                }

                // Task 3 has no instructions of its own. RunAutoTune executes its instructions
                // directly and only sets this task's Result for the start and end events.
                runAutoTuneTask = new DrvCommTask();
                runAutoTuneTask.ID = 3;
                TaskStart_RaiseEvent(runAutoTuneTask);
                execResult = RunAutoTune(runAutoTuneTask, autoTuneData, axisInfo);
                Delay(50);
                TaskEnd_RaiseEvent(runAutoTuneTask);
            }
        }

        /// <summary>
        /// Builds one-word reads of Pn1500, Pn1200 and Pn1046, each offset by PnAddrBase.
        /// ReadDriveState_ParseCommTask depends on this order, indexes 0 to 2.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, AutoTuneData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            ins = CreateDrvCommIns_ReadPn(1500 + aoff, (ushort)1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1200 + aoff, (ushort)1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1046 + aoff, (ushort)1);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Takes the first two bytes of each instruction buffer as a ushort in machine byte order.
        /// A missing instruction leaves that field at its previous value.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, AutoTuneData data)
        {
            int idx = 0;
            DrvCommIns ins = task.GetCommIns(idx);
            if (ins != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        /// <summary>
        /// Each ushort becomes two bytes through BitConverter.GetBytes and is written as one word.
        /// Pn1527 is deliberately left out here because writing it is the force-stop command.
        /// </summary>
        private DrvCommTask WriteTestParameters_CreateCommTask(int id, AutoTuneData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;
            byte[] bytes = null;

            bytes = BitConverter.GetBytes(data.Pn1523);
            ins = CreateDrvCommIns_WritePn(1523 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.Pn1524);
            ins = CreateDrvCommIns_WritePn(1524 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.Pn1525);
            ins = CreateDrvCommIns_WritePn(1525 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.Pn1526);
            ins = CreateDrvCommIns_WritePn(1526 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.Pn1528);
            ins = CreateDrvCommIns_WritePn(1528 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Drives one tuning session and returns the Result it stores on task: CommError on any
        /// failed exchange, OK on a finished or successfully cancelled run.
        /// </summary>
        private int RunAutoTune(DrvCommTask task, AutoTuneData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;
            DrvCommIns ins = null;
            byte[] bytes = null;
            int execResult = -1;

            #region write pn1500 for starting auto-tune
            // Writing 0x000E to Pn1500 starts tuning; a failed write returns CommError before any
            // polling.
            ushort pn1500 = 0x000E;
            bytes = BitConverter.GetBytes(pn1500);
            ins = CreateDrvCommIns_WritePn(1500 + aoff, (ushort)1, bytes);
            execResult = ExecuteDrvCommIns(ins);
            if (execResult != DrvCommInsResult.WriteOK)
            {
                task.Result = DrvCommTaskResult.CommError;
                return task.Result;
            }
            #endregion

            bool stopAutoTune = false;

            ushort pn1539 = 0;
            ushort pn1540 = 0;
            // One instruction reads two consecutive words, Pn1539 and Pn1540, and is reset and
            // reused on each iteration.
            ins = CreateDrvCommIns_ReadPn(1539 + aoff, (ushort)2);
            do
            {
                // The delay also comes before the first read, giving the drive time to act on the
                // start command.
                Delay(10);
                ins.Reset();
                execResult = ExecuteDrvCommIns(ins);
                // A result of 2 is treated as a good read. Buffer bytes 0 to 1 give the status and
                // bytes 2 to 3 give Pn1540.
                if (execResult == 2)
                {
                    pn1539 = BitConverter.ToUInt16(ins.Buffer, 0);
                    pn1540 = BitConverter.ToUInt16(ins.Buffer, 2);
                    data.Pn1539 = pn1539;
                    data.Pn1540 = pn1540;
                    // Status 3 or 4 ends polling as finished; any other value keeps polling and
                    // raises AutoTuneRun.
                    if (pn1539 == 3 ||
                        pn1539 == 4)
                    {
                        stopAutoTune = true;
                    }
                    else
                    {
                        AutoTuneRun_RaiseEvent();
                    }
                }
            } while (isWaitToStop == false &&
                     stopAutoTune == false &&
                     theTestStopCtrl == false &&
                     execResult == 2);

            // A failed read returns CommError even if a stop was requested, so Pn1527 is not
            // written in that case.
            if (execResult != 2)
            {
                task.Result = DrvCommTaskResult.CommError;
                return task.Result;
            }

            // Folds the base class stop request into the local flag so that both stop sources
            // share the force-stop path below.
            if (isWaitToStop)
            {
                theTestStopCtrl = true;
            }

            // This branch takes priority over a finished status; if the status reached 3 or 4
            // while a stop was pending, Pn1527 is still written.
            if (theTestStopCtrl)
            {
                #region write pn1527 force stop auto-tune
                // Writes 0x0001 to Pn1527; only a WriteOK result counts as a successful cancel.
                ushort pn1527 = 0x0001;
                bytes = BitConverter.GetBytes(pn1527);
                ins = CreateDrvCommIns_WritePn(1527 + aoff, (ushort)1, bytes);
                execResult = ExecuteDrvCommIns(ins);
                if (execResult == DrvCommInsResult.WriteOK)
                {
                    AutoTuneCancelled_RaiseEvent();
                    task.Result = DrvCommTaskResult.OK;
                }
                else
                {
                    task.Result = DrvCommTaskResult.CommError;
                }
                #endregion
            }
            else
            {
                // No stop was requested and the last read succeeded, so the session ended on its
                // own.
                task.Result = DrvCommTaskResult.OK;
                if (stopAutoTune)
                {
                    AutoTuneStop_RaiseEvent();
                }
            }

            return task.Result;
        }

        /// <summary>
        /// Looks up localized text by key through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        #endregion

        #region Data
        /// <summary>
        /// Set by TestStop from the caller's side, cleared when the service starts, and set when
        /// isWaitToStop is seen after polling.
        /// </summary>
        private bool theTestStopCtrl = false;
        #endregion
    }
}
