/*
 * Reads two consecutive drive parameters for one axis and stores them in SLoopKp and SLoopKi on
 * the InertiaIdData carried by the worker parameter. DoWork wraps the work in start and end events
 * and LogIn/LogOut. It runs the read only when MatchOnlineDriveInfo returns 10000. The read builds
 * one task of two read instructions and executes it, and it parses the replies back into the data
 * only when execution returns 1.
 */
using ServoLib.Data;
using System;

namespace ServoLib.UI.AdvanceV2
{
    public class InertiaIdReadWorker : DeviceComm.Drive.DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();
            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            uint matchResult = this.MatchOnlineDriveInfo();
            // Both branches raise the match-end event with the result, and LogOut and WorkEnd
            // follow in either case.
            if (matchResult == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
                this.InertiaIdentifyRead_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }

            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }

        private void InertiaIdentifyRead_RunService()
        {
            InertiaIdWorkerParameter workerParam = this.theWorkerParam as InertiaIdWorkerParameter;
            if (workerParam == null)
                return;
            InertiaIdData data = workerParam.Data;
            if (data == null)
                return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;
            
            DeviceComm.Drive.DrvCommTask task = this.Read_CreateCommTask(1, data, axisInfo);
            this.TaskStart_RaiseEvent(task);
            int taskExecutedResult = this.ExecuteDrvCommTask(task);
            // A result other than 1 leaves SLoopKp and SLoopKi unchanged, but the delay and the
            // task-end event still happen.
            if (taskExecutedResult == 1)
            {
                this.Read_ParseCommTask(task, data);
            }
            this.Delay(10);
            this.TaskEnd_RaiseEvent(task);

            return;
        }

        private DeviceComm.Drive.DrvCommTask Read_CreateCommTask(int id, InertiaIdData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            // Addresses are offsets from the axis base, so a PnAddrBase of 1000 reads 1214 and
            // 1215, each with a length of 1.
            DeviceComm.Drive.DrvCommIns ins1 = this.CreateDrvCommIns_ReadPn(214u + pnAddrBase, 1);
            task.AddCommIns(ins1);

            DeviceComm.Drive.DrvCommIns ins2 = this.CreateDrvCommIns_ReadPn(215u + pnAddrBase, 1);
            task.AddCommIns(ins2);

            return task;
        }

        private void Read_ParseCommTask(DeviceComm.Drive.DrvCommTask task, InertiaIdData data)
        {
            int insIndex = 0;

            // Instructions are fetched in the order they were added, so index 0 is the 214 read
            // and index 1 is the 215 read. Changing the creation order would swap the fields.
            DeviceComm.Drive.DrvCommIns ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                // ToUInt16 takes the first two reply bytes in machine byte order. A null
                // instruction leaves the field's old value.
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
