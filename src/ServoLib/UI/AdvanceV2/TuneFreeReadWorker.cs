/*
 * Reads one drive parameter, at axis base plus 226, a single time and stores it in
 * TuneFreeData.LoadInertiaRatio. DoWork logs in and matches the online drive. The read runs only
 * when the match returns 10000, and logout plus the end event follow on both branches. A null
 * worker parameter, data object or axis info makes the service return before any task event is
 * raised.
 */
using System;

using DevComponents.DotNetBar;
using DeviceComm.Drive;
using ServoLib.Data;


namespace ServoLib.UI.AdvanceV2
{ 
    public class TuneFreeReadWorker : DrvCommWorker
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

                TuneFreeRead_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        void TuneFreeRead_RunService()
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
                ReadInetiaRatio_CreateCommTask(1, axisInfo);


            #region [ Update View ]


            TaskStart_RaiseEvent(task);


            #endregion  [ Update View ]



            // Parsing happens only for a result of 1. Otherwise LoadInertiaRatio keeps whatever
            // value it held before.
            int ret = ExecuteDrvCommTask(task);


            #region [ Update View ]

            if (ret == 1)
            {
                ReadInetiaRatio_ParseCommTask(task, data);
            }


            #endregion  [ Update View ]

            // TaskEnd is raised only after this 50 ms pause.
            Delay(50);


            #region [ Update View ]

            TaskEnd_RaiseEvent(task);


            #endregion  [ Update View ]
        }

        DrvCommTask ReadInetiaRatio_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins;

            
            // With a PnAddrBase of 1000, for example, this reads address 1226, one unit long.
            ins = CreateDrvCommIns_ReadPn(226 + pnAddrBase, 1);
            task.AddCommIns(ins);


            return task;
        }
        void ReadInetiaRatio_ParseCommTask(DrvCommTask task, TuneFreeData data)
        {
            int index = 0;
            
            DrvCommIns ins;
            
            // Index 0 is the only instruction added. Its first two buffer bytes are read as an
            // unsigned 16-bit value in platform byte order.
            ins = task.GetCommIns(index);
            if (ins != null)
            { 
                data.LoadInertiaRatio = BitConverter.ToUInt16(ins.Buffer,0); 
            }

        }
    }
}
