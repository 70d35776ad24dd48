/*
 * Sends one alarm-confirm write to a drive axis. After login and a successful drive-info match, it
 * runs a single one-instruction task that writes 0x0001 to Pn1294 plus the axis offset. It waits
 * 500 ms before reporting the task's end and then logs out.
 */
using System;
using System.Text;

using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class ConfirmAlarmWorker : DrvCommWorker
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
                ConfirmAlarm_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void ConfirmAlarm_RunService()
        {
            // A wrong parameter type, missing data or missing axis ends the service without any
            // task events.
            ConfirmAlarmWorkerParameter wp = theWorkerParam as ConfirmAlarmWorkerParameter;
            if (wp == null)
            {
                return;
            }

            ConfirmAlarmData confirmAlarmData = wp.Data;
            if (confirmAlarmData == null)
            {
                return;
            }

            AxisInfo axisInfo = confirmAlarmData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DrvCommTask task = null;
            int execResult = -1;

            task = ConfirmAlarm_CreateCommTask(1, confirmAlarmData, axisInfo);
            TaskStart_RaiseEvent(task);
            // The task result is not inspected; TaskEnd follows a 500 ms delay whatever the
            // outcome.
            execResult = ExecuteDrvCommTask(task);
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        private DrvCommTask ConfirmAlarm_CreateCommTask(int id, ConfirmAlarmData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            // Address is 1294 + PnAddrBase; for example, with a base of 0 the value 0x0001 goes to
            // 1294.
            ushort pn1294 = 0x0001;
            byte[] bytes = BitConverter.GetBytes(pn1294);
            ins = CreateDrvCommIns_WritePn(1294 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            return task;
        }
        #endregion
    }
}
