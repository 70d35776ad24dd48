/*
 * Polls live status from one or two drive axes until a read fails or a stop is requested. After
 * login and a successful match, it builds one read task, with axis 1 at fixed addresses and axis
 * 2, if configured, at addresses offset by its PnAddrBase. It re-executes that task every
 * MonitorCycle and parses each good result into DriveMonitorData. Building and parsing depend on
 * the same instruction order and the same Axis2Info, so a change to one must be mirrored in the
 * other.
 */
using System;

using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class DriveMonitorWorker : DrvCommWorker
    {
        #region Work flow
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            if (ret == PortComm.Server.CommStatus.DATA_OK)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
                DriveMonitor_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void DriveMonitor_RunService()
        {
            // A wrong parameter type or missing data ends the service silently.
            DriveMonitorWorkerParameter wp = theWorkerParam as DriveMonitorWorkerParameter;
            if (wp == null)
            {
                return;
            }

            DriveMonitorData monitorData = wp.Data;
            if (monitorData == null)
            {
                return;
            }


            // The task is built once and reused. With Axis2Info null it holds 6 instructions;
            // otherwise it holds 11.
            DrvCommTask task = ReadDrive_CreateCommTask(1, monitorData, wp.Axis2Info);

            int execResult = -1;
            do
            {
                TaskStart_RaiseEvent(task);

                // Clears the previous cycle's state before the task is re-executed.
                ResetDrvCommTask(task);
                execResult = ExecuteDrvCommTask(task);
                if (execResult == DrvCommTaskResult.OK)
                {
                    ReadDrive_ParseTask(task, monitorData, wp.Axis2Info);
                }
                
                TaskEnd_RaiseEvent(task);

                // The delay runs even after a failed read. The loop then exits on that failure or
                // on a stop request, which is checked only after the delay.
                Delay(wp.MonitorCycle);

            } while (execResult == DrvCommTaskResult.OK && isWaitToStop == false);
        }

        private DrvCommTask ReadDrive_CreateCommTask(int id, DriveMonitorData data, AxisInfo axis2Info)
        {
            DrvCommTask task = new DrvCommTask();

            // AXIS1
            task.ID = id;
            DrvCommIns ins = null;

            // Axis 1 uses unoffset addresses. Four words give 8 bytes, parsed as two Int32 values.
            // Each read is attempted up to 20 times.
            ins = CreateDrvCommIns_ReadPn(1000, (ushort)4);
            ins.TryCount = 20;
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1015, (ushort)1);
            ins.TryCount = 20;
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1024, (ushort)1);
            ins.TryCount = 20;
            task.AddCommIns(ins);

            // Pn1030 feeds the drive-level RebootFlag and is read for axis 1 only, so the axis-2
            // block has one fewer instruction.
            ins = CreateDrvCommIns_ReadPn(1030, (ushort)1);
            ins.TryCount = 20;
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1046, (ushort)1);
            ins.TryCount = 20;
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1200, (ushort)1);
            ins.TryCount = 20;
            task.AddCommIns(ins);

            if (axis2Info != null)
            {
                // AXIS2
                uint aoff = axis2Info.PnAddrBase;

                // Same reads as axis 1, minus Pn1030, at 1000 + PnAddrBase and onward.
                ins = CreateDrvCommIns_ReadPn(1000 + aoff, (ushort)4);
                ins.TryCount = 20;
                task.AddCommIns(ins);

                ins = CreateDrvCommIns_ReadPn(1015 + aoff, (ushort)1);
                ins.TryCount = 20;
                task.AddCommIns(ins);

                ins = CreateDrvCommIns_ReadPn(1024 + aoff, (ushort)1);
                ins.TryCount = 20;
                task.AddCommIns(ins);

                ins = CreateDrvCommIns_ReadPn(1046 + aoff, (ushort)1);
                ins.TryCount = 20;
                task.AddCommIns(ins);

                ins = CreateDrvCommIns_ReadPn(1200 + aoff, (ushort)1);
                ins.TryCount = 20;
                task.AddCommIns(ins);
            }

            return task;
        }

        /// <summary>
        /// Indexes 0 to 5 map to axis 1: 0 gives feedback (bytes 0 to 3) and speed (bytes 4 to 7),
        /// 1 torque, 2 mode, 3 RebootFlag, 4 status and 5 alarm. Indexes 6 to 10 map to axis 2
        /// without the reboot flag. A missing instruction leaves its field unchanged.
        /// </summary>
        private void ReadDrive_ParseTask(DrvCommTask task, DriveMonitorData data, AxisInfo axis2Info)
        {
            // This is the same object that the top-level DriveMonitorData properties expose.
            DriveMonitorAxisData axis1Data = data.Axis1Data;

            int idx = 0;
            DrvCommIns ins = task.GetCommIns(idx);
            if (ins != null)
            {
                axis1Data.FeedbackPulseAcculation = BitConverter.ToInt32(ins.Buffer, 0);
                axis1Data.MotorSpeedRpm = BitConverter.ToInt32(ins.Buffer, 4);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                axis1Data.InstantTorque = BitConverter.ToInt16(ins.Buffer, 0);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                axis1Data.DriveMode = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                data.RebootFlag = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                // Only two bytes are read here and are widened into the uint DriveStatus.
                axis1Data.DriveStatus = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                axis1Data.AlarmCode = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            if (axis2Info != null)
            {
                DriveMonitorAxisData axis2Data = data.Axis2Data;

                idx++;
                ins = task.GetCommIns(idx);
                if (ins != null)
                {
                    axis2Data.FeedbackPulseAcculation = BitConverter.ToInt32(ins.Buffer, 0);
                    axis2Data.MotorSpeedRpm = BitConverter.ToInt32(ins.Buffer, 4);
                }

                idx++;
                ins = task.GetCommIns(idx);
                if (ins != null)
                {
                    axis2Data.InstantTorque = BitConverter.ToInt16(ins.Buffer, 0);
                }

                idx++;
                ins = task.GetCommIns(idx);
                if (ins != null)
                {
                    axis2Data.DriveMode = BitConverter.ToUInt16(ins.Buffer, 0);
                }

                idx++;
                ins = task.GetCommIns(idx);
                if (ins != null)
                {
                    axis2Data.DriveStatus = BitConverter.ToUInt16(ins.Buffer, 0);
                }

                idx++;
                ins = task.GetCommIns(idx);
                if (ins != null)
                {
                    axis2Data.AlarmCode = BitConverter.ToUInt16(ins.Buffer, 0);
                }
            }
        }
        #endregion
    }
}
