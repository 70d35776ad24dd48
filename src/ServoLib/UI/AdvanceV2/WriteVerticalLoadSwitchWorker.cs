/*
 * Writes the fixed value 1 to drive parameter 279 after LogIn and a drive-info match that returns
 * 10000. Start and end events surround both the work and the single task. It reuses
 * InertiaIdWorkerParameter but only requires that Data is non-null, and it never reads
 * AxisInfoObject.
 */
using ServoLib.Data;
using System;
using System.Text;

namespace ServoLib.UI.AdvanceV2
{
    public class WriteVerticalLoadSwitchWorker : DeviceComm.Drive.DrvCommWorker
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
                this.SwitchOnVerticalLoad_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            
            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }

        private void SwitchOnVerticalLoad_RunService()
        {
            InertiaIdWorkerParameter workerParam = this.theWorkerParam as InertiaIdWorkerParameter;
            if (workerParam == null)
                return;
            InertiaIdData data = workerParam.Data;
            if (data == null)
                return;

            DeviceComm.Drive.DrvCommTask task = this.Write_CreateCommTask(1, data);
            this.TaskStart_RaiseEvent(task);
            // The execution result does not change the flow, so the delay and the task-end event
            // happen in every case.
            int taskExecutedResult = this.ExecuteDrvCommTask(task);
            this.Delay(10);
            this.TaskEnd_RaiseEvent(task);
        }

        private DeviceComm.Drive.DrvCommTask Write_CreateCommTask(int id, InertiaIdData data)
        {
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;
            // Declaring the value as ushort makes GetBytes yield two bytes, which are {0x01, 0x00}
            // on a little-endian machine.
            ushort loadType = 1;
            byte[] buffer1 = BitConverter.GetBytes(loadType);
            // Address 279 is used as is, with no PnAddrBase offset, so the same parameter is
            // written whichever axis the data refers to.
            DeviceComm.Drive.DrvCommIns ins1 = this.CreateDrvCommIns_WritePn(279u, 1, buffer1);
            task.AddCommIns(ins1);

            return task;
        }
    }
}
