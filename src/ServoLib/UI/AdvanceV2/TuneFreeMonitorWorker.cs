/*
 * Keeps reading two drive parameters for one axis into a shared TuneFreeData until a stop is
 * requested or a read does not return 1. DoWork logs in and matches the online drive. Polling runs
 * only when that match returns 10000, and logout and the end event follow on either branch. One
 * task is built once and reused, and parsing relies on its reads staying in the order they were
 * added.
 */
using System;

using DevComponents.DotNetBar;
using DeviceComm.Drive;
using ServoLib.Data;


namespace ServoLib.UI.AdvanceV2
{ 
    public class TuneFreeMonitorWorker : DrvCommWorker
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

                Delay(300);

                TuneFreeMonitor_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                Delay(300);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        void TuneFreeMonitor_RunService()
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


            // The task is built once outside the loop, and ResetDrvCommTask on each pass lets the
            // same instructions be sent again.
            DrvCommTask task =
                ReadTuneFreeData_CreateCommTask(1, axisInfo);



            int ret = -1;
            do
            {
                TaskStart_RaiseEvent(task);

                ResetDrvCommTask(task);

                ret = ExecuteDrvCommTask(task);
                if (ret == 1)
                {
                    ReadTuneFreeData_ParseTask(task, data);
                }

                TaskEnd_RaiseEvent(task);

                // The wait also runs after a failed read, so a stop request is seen only after up
                // to one more MonitorCycle.
                Delay(param.MonitorCycle);


            } while (ret == 1 && isWaitToStop == false);


        }
      

        DrvCommTask ReadTuneFreeData_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins;

            
            // The address is the parameter number plus the axis base, so a base of 1000 reads 1271
            // here and 1283 next.
            ins = CreateDrvCommIns_ReadPn(271 + pnAddrBase, 1);
            task.AddCommIns(ins);


            ins = CreateDrvCommIns_ReadPn(283 + pnAddrBase, 1);
            task.AddCommIns(ins);            


            return task;
        }

        void ReadTuneFreeData_ParseTask(DrvCommTask task, TuneFreeData data)
        {
            int index = 0;
            
            DrvCommIns ins;
            
            // Index 0 is the Pn271 read and index 1 is Pn283, matching the add order. ToUInt16
            // takes the first two buffer bytes in platform byte order.
            ins = task.GetCommIns(index);
            if (ins != null)
            { 
                data.Pn271 = BitConverter.ToUInt16(ins.Buffer,0); 
            }
            index++;


            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn283 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

        }
    }
}
