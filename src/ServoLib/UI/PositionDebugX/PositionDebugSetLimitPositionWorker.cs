/*
 * Sets one limit position on a drive axis, then reads the position back into the shared
 * PositionDebugData. DoWork logs in, checks the online drive, and only when that check passes
 * calls SetLimitPositionPositionDebug; it logs out in both cases. That method runs a write task
 * with the limit mode and start command. Only after that write succeeds does it run a read task.
 * The read task takes its register from LimitDirection and stores the result in the positive or
 * negative field.
 */
using System;

using DeviceComm.Drive;
using ServoLib.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI.PositionDebugX
{
    public class PositionDebugSetLimitPositionWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();

            uint matchDrvOnlineRet = MatchOnlineDriveInfo();
            // As in the run worker, only 10000 counts as a match.
            if (matchDrvOnlineRet == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvOnlineRet);

                SetLimitPositionPositionDebug();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvOnlineRet);

                // Only the failed-match branch waits, calling Delay(100) before logging out.
                Delay(100);
            }

            LogOut();									// Logout

            WorkEnd_RaiseEvent();
        }

        private void SetLimitPositionPositionDebug()
        {
            // Any missing piece returns silently, so neither task runs.
            PositionDebugWorkerParameter param = theWorkerParam as PositionDebugWorkerParameter;
            if (param == null)
                return;

            PositionDebugData data = param.Data;
            if (data == null)
                return;

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
                return;

            DriveFeature feature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (feature == null)
                return;

            PositionTuneConfig posTuneCfg = feature.PositionTuneCfg;
            if (posTuneCfg == null)
                return;

            int taskID = 1;
            DrvCommTask setLimitPosition_task = SetLimitPosition_CreateCommTask(taskID, data, posTuneCfg);
            TaskStart_RaiseEvent(setLimitPosition_task);
            int ret = ExecuteDrvCommTask(setLimitPosition_task);
            TaskEnd_RaiseEvent(setLimitPosition_task);
            // The read-back task runs only when the write task returned 1.
            if (ret != 1)
            {
                return;
            }

            taskID = 2;
            DrvCommTask posTargetPosition_task = PosTargetPosition_CreateCommTask(taskID, data, posTuneCfg);
            TaskStart_RaiseEvent(posTargetPosition_task);
            ret = ExecuteDrvCommTask(posTargetPosition_task);
            if (ret == 1)
            {
                PosTargetPosition_ParseCommTask(posTargetPosition_task, data);
            }
            TaskEnd_RaiseEvent(posTargetPosition_task);
        }

        private DrvCommTask PosTargetPosition_CreateCommTask(int id, PositionDebugData data, PositionTuneConfig posTuneCfg)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = null;
            // LimitDirection 1 reads offset 0x0607 and any other value reads 0x0609, in both cases
            // plus PnAddrBase; each read takes two registers.
            if (data.LimitDirection == 1)
            {
                ins = CreateDrvCommIns_ReadPn((uint)(0x0607 + data.AxisInfoObject.PnAddrBase), 2);    // 读驱动器目标位置
            }
            else
            {
                ins = CreateDrvCommIns_ReadPn((uint)(0x0609 + data.AxisInfoObject.PnAddrBase), 2);    // 读驱动器目标位置
            }

            task.AddCommIns(ins);

            return task;
        }

        private void PosTargetPosition_ParseCommTask(DrvCommTask task, PositionDebugData data)
        {
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                // A value of 2 stores into NegativeTargetPosition; any value other than 1 or 2
                // reads 0x0609 but stores nothing.
                if (data.LimitDirection == 1)
                {
                    // Four bytes from the start of the buffer are read as a signed Int32.
                    data.PositiveTargetPosition = BitConverter.ToInt32(ins.Buffer, 0x0);           // 目标位置
                }
                else if (data.LimitDirection == 2)
                {
                    data.NegativeTargetPosition = BitConverter.ToInt32(ins.Buffer, 0x0);           // 目标位置
                }
            }
        }

        private DrvCommTask SetLimitPosition_CreateCommTask(int id, PositionDebugData data, PositionTuneConfig posTuneCfg)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            byte[] buffer = null;
            DrvCommIns ins = null;

            // 设定限位
            UInt16 value = 0;
            // LimitDirection 1 writes 0x20 and 2 writes 0x40; any other value leaves 0, which is
            // still written to RunModePn.
            if (data.LimitDirection == 1)
            {
                value = 0x20;
            }
            else if (data.LimitDirection == 2)
            {
                value = 0x40;
            }

            buffer = BitConverter.GetBytes(value);
            ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.RunModePn, 1, buffer);
            task.AddCommIns(ins);

            // 开始JOG
            value = 3;
            // The same start value 3 as in the run worker is written to ControlPn after the mode.
            buffer = BitConverter.GetBytes(value);
            ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.ControlPn, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }
    }
}
