/*
 * Writes SLoopKpNew and SLoopKiNew from InertiaIdData to two drive parameters of one axis, then
 * reads both back into SLoopKp and SLoopKi. DoWork wraps the service in start and end events and
 * LogIn/LogOut. It runs the service only when MatchOnlineDriveInfo returns 10000. The write task
 * and the read-back task run in that order, each with its own start and end events, and the
 * read-back runs only when the write returned 1.
 */
using ServoLib.Data;
using System;
using System.Text;

namespace ServoLib.UI.AdvanceV2
{
    public class InertiaIdWriteWorker : DeviceComm.Drive.DrvCommWorker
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
                this.InertiaIdentifyWriteSKp_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            
            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }

        private void InertiaIdentifyWriteSKp_RunService()
        {
            // A missing parameter, data object or axis info ends the service before any task event
            // is raised.
            InertiaIdWorkerParameter workerParam = this.theWorkerParam as InertiaIdWorkerParameter;
            if (workerParam == null)
                return;
            InertiaIdData data = workerParam.Data;
            if (data == null)
                return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            DeviceComm.Drive.DrvCommTask task = this.Write_CreateCommTask(1, data, axisInfo);
            this.TaskStart_RaiseEvent(task);
            // The end event is raised before the result check, so the write task's end is reported
            // even when execution did not return 1.
            int taskExecutedResult = this.ExecuteDrvCommTask(task);
            this.Delay(10);
            this.TaskEnd_RaiseEvent(task);

            // Any result other than 1 skips the read-back, which leaves SLoopKp and SLoopKi at
            // their previous values.
            if (taskExecutedResult != 1)
                return;

            // The read-back fills SLoopKp and SLoopKi from what the drive returns, not from the
            // values just requested.
            DeviceComm.Drive.DrvCommTask task2 = this.Read_CreateCommTask(2, data, axisInfo);
            this.TaskStart_RaiseEvent(task2);
            taskExecutedResult = this.ExecuteDrvCommTask(task2);
            if (taskExecutedResult == 1)
            {
                this.Read_ParseCommTask(task2, data);
            }
            this.Delay(10);
            this.TaskEnd_RaiseEvent(task2);
        }

        private DeviceComm.Drive.DrvCommTask Write_CreateCommTask(int id, InertiaIdData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            // The byte count follows the declared type of SLoopKpNew. The target is 214 plus the
            // axis base, the same address the read task uses for index 0.
            byte[] buffer1 = BitConverter.GetBytes(data.SLoopKpNew);
            DeviceComm.Drive.DrvCommIns ins1 = this.CreateDrvCommIns_WritePn(214u + pnAddrBase, 1, buffer1);
            task.AddCommIns(ins1);

            byte[] buffer2 = BitConverter.GetBytes(data.SLoopKiNew);
            DeviceComm.Drive.DrvCommIns ins2 = this.CreateDrvCommIns_WritePn(215u + pnAddrBase, 1, buffer2);
            task.AddCommIns(ins2);

            return task;
        }

        private DeviceComm.Drive.DrvCommTask Read_CreateCommTask(int id, InertiaIdData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            DeviceComm.Drive.DrvCommIns ins1 = this.CreateDrvCommIns_ReadPn(214u + pnAddrBase, 1);
            task.AddCommIns(ins1);

            DeviceComm.Drive.DrvCommIns ins2 = this.CreateDrvCommIns_ReadPn(215u + pnAddrBase, 1);
            task.AddCommIns(ins2);

            return task;
        }

        private void Read_ParseCommTask(DeviceComm.Drive.DrvCommTask task, InertiaIdData data)
        {
            int insIndex = 0;

            // Index 0 maps to the 214 read and index 1 to the 215 read. A null instruction leaves
            // that field unchanged.
            DeviceComm.Drive.DrvCommIns ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                // Only the first two bytes of the reply are decoded, in machine byte order.
                data.SLoopKp = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            insIndex++;

            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                data.SLoopKi = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }
    }
}
