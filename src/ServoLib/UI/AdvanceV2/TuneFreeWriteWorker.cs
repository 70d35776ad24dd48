/*
 * Writes LoadInertiaRatio from TuneFreeData to one drive parameter of the data's axis. It does
 * this after LogIn and a drive-info match that returns 10000. The write runs only when the worker
 * parameter, its data and the axis info are all present. Otherwise only the match and work events
 * are raised around LogIn and LogOut.
 */
using ServoLib.Data;
using System;
using System.Text;

namespace ServoLib.UI.AdvanceV2
{
    public class TuneFreeWriteWorker : DeviceComm.Drive.DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();
            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            uint matchResult = this.MatchOnlineDriveInfo();
            if (matchResult == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
                this.TuneFreeWrite_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            
            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }

        private void TuneFreeWrite_RunService()
        {
            TuneFreeWorkerParameter workerParam = this.theWorkerParam as TuneFreeWorkerParameter;
            if (workerParam == null)
                return;
            TuneFreeData data = workerParam.Data;
            if (data == null)
                return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            DeviceComm.Drive.DrvCommTask task2 = this.WriteInertiaRatio_CreateCommTask(1, data, axisInfo);
            this.TaskStart_RaiseEvent(task2);
            // The task-end event follows the delay of 500 whatever the execution result. No
            // read-back follows the write.
            int taskExecutedResult2 = this.ExecuteDrvCommTask(task2);
            this.Delay(500);
            this.TaskEnd_RaiseEvent(task2);
        }

        private DeviceComm.Drive.DrvCommTask WriteInertiaRatio_CreateCommTask(int id, TuneFreeData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            // The buffer length follows the declared type of LoadInertiaRatio. The address is 226
            // plus PnAddrBase, so a base of 1000 writes to 1226, with a length of 1.
            byte[] buffer1 = BitConverter.GetBytes(data.LoadInertiaRatio);
            DeviceComm.Drive.DrvCommIns ins1 = this.CreateDrvCommIns_WritePn(226u + pnAddrBase, 1, buffer1);
            task.AddCommIns(ins1);
            return task;
        }
    }
}
