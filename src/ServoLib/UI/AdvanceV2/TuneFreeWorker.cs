/*
 * Writes two values from TuneFreeData to the drive for one axis in one task: Pn284 to base plus
 * 284, then RigidityLevelSet to base plus 271. DoWork logs in, matches the online drive, and runs
 * the write only when the match returns 10000. Logout and the end event follow either way. Nothing
 * is read back, and a null parameter, data or axis info makes the service return before any task
 * event.
 */
using System;
using System.Text;

using DevComponents.DotNetBar;
using DeviceComm.Drive;
using ServoLib.Data;


namespace ServoLib.UI.AdvanceV2
{ 
    public class TuneFreeWorker : DrvCommWorker
    {          
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();

            uint ret = MatchOnlineDriveInfo();
            if (ret == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                TuneFree_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        void TuneFree_RunService()
        {
            TuneFreeWorkerParameter param = theWorkerParam as TuneFreeWorkerParameter;
            if (param == null)
            {
                return;
            }
            TuneFreeData data = param.Data;
            if (data == null)
            {
                return;
            }


            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }


            DrvCommTask task =
                WriteRigidityLevel_CreateCommTask(1, data, axisInfo);

            TaskStart_RaiseEvent(task);

            int ret = ExecuteDrvCommTask(task);            

            // The 500 ms wait sits between execution and TaskEnd, so the end event is raised only
            // after it.
            Delay(500);

            TaskEnd_RaiseEvent(task);
            
        }

        DrvCommTask WriteRigidityLevel_CreateCommTask(int id, TuneFreeData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins;

            // The byte count follows the declared type of Pn284, since GetBytes has one overload
            // per numeric type. This write is added first, ahead of the one to 271.
            byte[] buffer = BitConverter.GetBytes(data.Pn284);
              
            ins = CreateDrvCommIns_WritePn(284 + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            // RigidityLevelSet goes to the same base plus 271 address that the read workers load
            // into Pn271.
            buffer = BitConverter.GetBytes(data.RigidityLevelSet);

            ins = CreateDrvCommIns_WritePn(271 + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);


            return task;
        }
    }
}
