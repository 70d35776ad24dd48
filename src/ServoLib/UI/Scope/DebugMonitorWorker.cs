/*
 * Runs a background drive session that logs in, checks that the online drive matches the expected
 * drive info, then keeps reading monitor values for one axis into the shared OscDebugData until
 * stopped. DoWork wraps the session in start and end events and in login and logout, and calls
 * DebugMonitor only when matching returns 10000. DebugMonitor runs a gain-read task once. If that
 * succeeds, it builds a second task once and runs it again every 50 ms. Each Create method and its
 * Parse partner share an instruction order: parse index N decodes the Nth read that was added.
 */
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using System;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.Scope
{
    public class DebugMonitorWorker : DrvCommWorker
    {
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>
        /// Does nothing when no handler is attached; otherwise wraps the message in a new
        /// DrvCommWorkerEventArgs and invokes the handlers synchronously on the calling thread.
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

            // Only 10000 leads to monitoring; any other code is still reported through
            // MatchDriveInfoEnd, after which the worker pauses 100 ms and logs out.
            uint result = MatchOnlineDriveInfo();
            if (result == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(result);

                DebugMonitor();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(result);
                Delay(100);
            }

            // Reached after both branches and after any early return inside DebugMonitor, so
            // logout precedes the end event on those paths.
            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void DebugMonitor()
        {
            // A missing parameter, data, axis info or drive info ends monitoring without any
            // event; DoWork still logs out.
            var p = theWorkerParam as OscDebugWorkerParam;
            if (p == null) { return; }

            var data = p.Data;
            if (data == null) { return; }

            var axisInfo = data.AxisInfoObject;
            if (axisInfo == null) { return; }

            DriveInfo drvInfo = p.DrvInfo;
            if (drvInfo == null) { return; }

            int taskId = 1;

            #region Task
            // Gains are read once up front; if this task returns anything other than 1, nothing is
            // parsed, the end event still fires, and the polling loop never starts.
            DrvCommTask task = MonitorReadGain_CreateCommTask(taskId, axisInfo);

            TaskStart_RaiseEvent(task);

            var result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                MonitorReadGain_ParseCommTask(task, data);
            }

            TaskEnd_RaiseEvent(task);

            if (result != 1) { return; }
            #endregion


            taskId = 2;

            #region Task
            // The task is built once and executed again on every pass, so each pass re-reads the
            // same four addresses into the same data object.
            task = MonitorRead_CreateCommTask(taskId, axisInfo);

            result = -1;
            while (true)
            {
                TaskStart_RaiseEvent(task);
                result = ExecuteDrvCommTask(task);
                if (result == 1)
                {
                    MonitorRead_ParseCommTask(task, data);
                }
                TaskEnd_RaiseEvent(task);
                // A failed read ends polling without parsing, so the data keeps the values from
                // the last successful pass.
                if (result != 1) { break; }

                Delay(50);

                // isWaitToStop is checked only after the 50 ms delay, so a stop request takes
                // effect after the current read and one more delay.
                bool exp = (result == 1) && (!isWaitToStop);
                if (!exp) { break; }
            }
            #endregion
        }

        /// <summary>
        /// Addresses are offsets from the axis's PnAddrBase; with a base of 2000 the reads go to
        /// 2801 (two units), 3500, 3200 and 3046. This order fixes the indexes
        /// MonitorRead_ParseCommTask uses.
        /// </summary>
        private DrvCommTask MonitorRead_CreateCommTask(int taskId, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            DrvCommIns com = CreateDrvCommIns_ReadPn(801 + pnAddrBase, 2);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(1046 + pnAddrBase, 1);
            task.AddCommIns(com);

            return task;
        }

        /// <summary>
        /// A null instruction leaves its field unchanged; single-unit reads are decoded from the
        /// first two buffer bytes as unsigned 16-bit values.
        /// </summary>
        private void MonitorRead_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            DrvCommIns com = task.GetCommIns(0);
            if (com != null)
            {
                // The two units read from offset 801 are decoded together as one signed 32-bit
                // value from the first four buffer bytes.
                data.PositionActivePosition = BitConverter.ToInt32(com.Buffer, 0);
            }

            com = task.GetCommIns(1);
            if (com != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(2);
            if (com != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(3);
            if (com != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(com.Buffer, 0);
            }

        }

        /// <summary>
        /// Reads five single-unit gain parameters at base-relative offsets 242, 243, 214, 215 and
        /// 202, in the order MonitorReadGain_ParseCommTask indexes them.
        /// </summary>
        private DrvCommTask MonitorReadGain_CreateCommTask(int taskId, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            #region Read GainPn
            DrvCommIns com;

            com = CreateDrvCommIns_ReadPn(242 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(243 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(214 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(215 + pnAddrBase, 1);
            task.AddCommIns(com);

            com = CreateDrvCommIns_ReadPn(202 + pnAddrBase, 1);
            task.AddCommIns(com);
            #endregion

            return task;
        }

        /// <summary>
        /// Indexes 0 to 4 map to the reads at 242, 243, 214, 215 and 202; reordering either method
        /// alone would store values in the wrong fields.
        /// </summary>
        private void MonitorReadGain_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            DrvCommIns com = task.GetCommIns(0);
            if (com != null)
            {
                data.TorqueKp = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(1);
            if (com != null)
            {
                data.TorqueKi = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(2);
            if (com != null)
            {
                data.SpeedGain1 = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(3);
            if (com != null)
            {
                data.SpeedIntegralTimeConst1 = BitConverter.ToUInt16(com.Buffer, 0);
            }

            com = task.GetCommIns(4);
            if (com != null)
            {
                data.PositionGain1 = BitConverter.ToUInt16(com.Buffer, 0);
            }
        }

    }
}
