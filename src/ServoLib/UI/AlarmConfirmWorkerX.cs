/*
 * Logs in and checks the connected drive against the expected drive info. Only when they match
 * does it write the value 1 to one parameter, whose address is 0x050E offset by the axis's
 * PnAddrBase. Start and end events bracket the work, the match and the write task, and LogOut and
 * WorkEnd run on both branches.
 */
using System;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.Data;

namespace ServoLib.UI
{
    public class AlarmConfirmWorkerX : DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            uint recvCode = MatchOnlineDriveInfo();
            if (recvCode == PortComm.Server.CommStatus.DATA_OK)
            {
                this.MatchDriveInfoEnd_RaiseEvent(recvCode);

                AlarmConfirm_Run();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(recvCode);
            }
            this.LogOut();

            this.WorkEnd_RaiseEvent();   
        }
        void AlarmConfirm_Run()
        {
            // Leaves silently, raising no task events, when the parameter isn't an
            // AlarmConfirmWorkerParameter or when its AxisInfoObject is missing or isn't an
            // AxisInfo.
            AlarmConfirmWorkerParameter param = theWorkerParam as AlarmConfirmWorkerParameter;
            if (param == null)
            {
                return;
            }
            if (param.AxisInfoObject == null)
            {
                return;
            }
            AxisInfo tmp = param.AxisInfoObject as AxisInfo;
            if (tmp == null)
            {
                return;
            }

            DrvCommTask confirmTask = AlarmConfirm_CreateCommTask(1, tmp);

            this.TaskStart_RaiseEvent(confirmTask);
            int exeState = ExecuteDrvCommTask(confirmTask);
            this.TaskEnd_RaiseEvent(confirmTask);
        }

        protected DrvCommTask AlarmConfirm_CreateCommTask(int id, AxisInfo axisInfo)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // The address moves with the axis: a PnAddrBase of 0x100 gives 0x060E.
            uint pn = (uint)(0x050E + axisInfo.PnAddrBase);
            ushort data = 0x1;
            byte[] val = (BitConverter.GetBytes(data));
            // A length of 1 pairs with the two bytes of the ushort, just as a length of 6 pairs
            // with 12 bytes in the table workers.
            DrvCommIns ins = CreateDrvCommIns_WritePn(pn, 1, val);
            ins.DelayAfterExe = 10;
            task.AddCommIns(ins);
            return task;
        }
    }
}
