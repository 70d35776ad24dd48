/*
 * Confirms a drive alarm using the same login, drive-match and event sequence as the clear worker.
 * The written address is the fixed Pn 1210 rather than one derived from an axis. Only a match
 * result of 10000 leads to the write, while LogOut and the end event run either way.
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
    public class AlarmConfirmWorker : DrvCommWorker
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
                this.MatchDriveInfoEnd_RaiseEvent(matchReult);

                this.AlarmConfirm_Run();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchReult);
            }

            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }


        private void AlarmConfirm_Run()
        {
           // A null or mistyped parameter returns before any task events; beyond this check the
           // parameter's contents are not read.
           AlarmConfirmWorkerParameter workParam = this.theWorkerParam as AlarmConfirmWorkerParameter;
            if (workParam == null) { return; }


            DrvCommTask onlineTask = this.AlarmConfirm_CreateCommTask(1);

            this.TaskStart_RaiseEvent(onlineTask);

            int taskrt = this.ExecuteDrvCommTask(onlineTask);

            this.TaskEnd_RaiseEvent(onlineTask);
        }

        protected DrvCommTask AlarmConfirm_CreateCommTask(int id)
        {
            DrvCommTask cmdTask = new DrvCommTask();
            cmdTask.ID = id;

            // The value 1 is packed as two bytes in machine byte order and written as one
            // register, with a DelayAfterExe of 10.
            UInt16 value = 1;
            byte[] buffer = BitConverter.GetBytes(value);   
            DrvCommIns cmdIns = base.CreateDrvCommIns_WritePn(1210, (ushort)1, buffer);
            cmdIns.DelayAfterExe = 10;
            cmdTask.AddCommIns(cmdIns);

            return cmdTask;
        }

    }

}
