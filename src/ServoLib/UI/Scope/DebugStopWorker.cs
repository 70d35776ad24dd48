/*
 * Runs a one-shot drive session that logs in, checks that the online drive matches, and reads
 * three state parameters for one axis. It writes 11 to the axis's offset 1500 only when CheckState
 * accepts that state. DoWork wraps the session in start and end events and in login and logout,
 * and calls DebugStop only when matching returns 10000. Inside DebugStop, a read task stores its
 * values in the shared OscDebugData. The write task is built only after that read succeeds and its
 * values pass the checks. A failed check is reported through the CheckDriveState event with a
 * message key.
 */
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using System;
using System.Text;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.Scope
{
    class DebugStopWorker : DrvCommWorker
    {
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise wraps the message in new event args
        /// and invokes the handlers synchronously.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();

                e.Message = message;

                CheckDriveState(this, e);
            }
        }

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();

            uint result = MatchOnlineDriveInfo();
            // Any code other than 10000 is reported through MatchDriveInfoEnd and goes straight to
            // logout with no delay.
            if (result == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(result);

                DebugStop();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(result);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void DebugStop()
        {
            // Missing parameter, data, axis info or drive info ends the stop silently; DoWork
            // still logs out.
            var p = theWorkerParam as OscDebugWorkerParam;
            if (p == null) { return; }

            var data = p.Data;
            if (data == null) { return; }

            var axisInfo = data.AxisInfoObject;
            if (axisInfo == null) { return; }

            DriveInfo drvInfo = p.DrvInfo;
            if (drvInfo == null) { return; }

            #region 检查驱动器状态
            int taskId = 1;

            DrvCommTask task = ReadDriveState_CreateCommTask(taskId, axisInfo);

            TaskStart_RaiseEvent(task);

            var result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                ReadDriveState_ParseCommTask(task, data);
            }

            TaskEnd_RaiseEvent(task);

            // If the state read does not return 1, no check is made and nothing is written.
            if (result != 1) { return; }

            // CheckState raises its own message before returning false, so this caller only needs
            // to stop.
            if (!CheckState(data)) { return; }
            #endregion


            taskId = 2;

            #region Task
            task = WriteDebugStop_CreateCommTask(taskId, data, axisInfo);

            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);
            #endregion
        }

        /// <summary>
        /// Reads base-relative offsets 1046, 1200 and 1500 in that order;
        /// ReadDriveState_ParseCommTask relies on indexes 0, 1 and 2 matching it.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int taskId, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            DrvCommIns com = CreateDrvCommIns_ReadPn(1046 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);
            task.AddCommIns(com);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            DrvCommIns com = task.GetCommIns(0);
            if (com != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(1);
            if (com != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(2);
            if (com != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(com.Buffer, 0);
            }
        }


        private DrvCommTask WriteDebugStop_CreateCommTask(int taskId, OscDebugData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            UInt16 val = 11;
            // GetBytes on a UInt16 yields exactly two bytes, the same width the single-unit reads
            // decode.
            byte[] buffer = BitConverter.GetBytes(val);

            DrvCommIns com = CreateDrvCommIns_WritePn(1500 + pnAddrBase, 1, buffer);
            task.AddCommIns(com);

            return task;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, raising one message key:
        /// Pn1200 must be 0, 51 or 57, bit 1 of Pn1046 must be set, and Pn1500 must be neither 0
        /// nor 11.
        /// </summary>
        private bool CheckState(OscDebugData data)
        {
            if (data.Pn1200 != 0
              && data.Pn1200 != 51
              && data.Pn1200 != 57)
            {
                string message = "Osci_DrvAlarm";

                CheckDriveState_RaiseEvent(message);

                return false;
            }

            // Example: Pn1046 = 5 (binary 101) gives 5 & 2 = 0, so Osci_DrvDisconn is raised; a
            // value of 6 would pass.
            if ((data.Pn1046 & 2) == 0)
            {
                string message = "Osci_DrvDisconn";

                CheckDriveState_RaiseEvent(message);

                return false;
            }

            // A value of 11 already equals what WriteDebugStop_CreateCommTask writes, so the write
            // is also skipped in that case.
            if (data.Pn1500 == 0 || data.Pn1500 == 11)
            {
                string message = "Osci_DrvOnNotDebug";

                CheckDriveState_RaiseEvent(message);

                return false;
            }

            return true;
        }

    }
}
