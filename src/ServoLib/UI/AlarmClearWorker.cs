/*
 * Clears a drive alarm for one axis. DoWork logs in and matches the online drive, and it builds
 * and runs the write task only when the match result equals 10000. The task is a single
 * instruction that writes 1 to the parameter at the axis's Pn base plus 4. Start, match-end, task
 * and end events are raised around each stage, and LogOut and the end event run whether or not the
 * match succeeded.
 */
using System;
using System.Data;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;

using IXRANEX.UI;
using IXRANEX.ProductInfo.Drive;




namespace ServoLib.UI
{
    public class AlarmClearWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            // Match drive information
            this.MatchDriveInfoStart_RaiseEvent();
            uint matchReult = this.MatchOnlineDriveInfo();

            if (matchReult == 10000u)
            {
                // The match-end event is raised on both branches, so listeners get the result even
                // when the clear is skipped.
                this.MatchDriveInfoEnd_RaiseEvent(matchReult);

                this.AlarmClear_Run();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchReult);
            }

            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }


        private void AlarmClear_Run()
        {
            // If the parameter isn't an AlarmClearWorkerParameter or has no AxisInfo object, the
            // method returns before any task events are raised.
            AlarmClearWorkerParameter workParam = this.theWorkerParam as AlarmClearWorkerParameter;
            if (workParam == null) { return; }


            if (workParam.AxisInfoObject == null) { return; }
            ServoLib.Data.AxisInfo axisInfo = workParam.AxisInfoObject as ServoLib.Data.AxisInfo;
            if (axisInfo == null) { return; }


            DrvCommTask onlineTask = this.AlarmClear_CreateCommTask(1, axisInfo);

            this.TaskStart_RaiseEvent(onlineTask);

            int taskrt = this.ExecuteDrvCommTask(onlineTask);

            this.TaskEnd_RaiseEvent(onlineTask);
        }

        protected DrvCommTask AlarmClear_CreateCommTask(int id, ServoLib.Data.AxisInfo axisInfo)
        {
            DrvCommTask cmdTask = new DrvCommTask();
            cmdTask.ID = id;

            // For example, a PnAddrBase of 100 gives address 104; the value 1 is packed into two
            // bytes in machine byte order and written as one register.
            uint pnAddr = (uint)(4 + axisInfo.PnAddrBase);

            UInt16 value = 1;
            byte[] buffer = BitConverter.GetBytes(value);   
            DrvCommIns cmdIns = base.CreateDrvCommIns_WritePn(pnAddr, (ushort)1, buffer);
            cmdIns.DelayAfterExe = 10;
            cmdTask.AddCommIns(cmdIns);

            return cmdTask;
        }

    }

    public class AlarmClearWorkerParameter : DrvCommWorkerParam
    {
    }

}
