/*
 * Reads one drive parameter, at axis base plus 271, a single time and stores it in
 * TuneFreeData.Pn271. DoWork logs in and matches the online drive. The read runs only when the
 * match returns 10000, and logout plus the end event follow either way. The service method returns
 * without raising any task event when the worker parameter, its data or the axis info is null.
 */
using System;

using DevComponents.DotNetBar;
using DeviceComm.Drive;
using ServoLib.Data;


namespace ServoLib.UI.AdvanceV2
{ 
    public class TuneFreeReadRLevelWorker : DrvCommWorker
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

                TuneFreeReadRLevel_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        void TuneFreeReadRLevel_RunService()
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
                ReadRLevel_CreateCommTask(1, axisInfo);


            #region [ Update View ]


            TaskStart_RaiseEvent(task);


            #endregion  [ Update View ]



            // Only a result of 1 leads to parsing. Any other value leaves data.Pn271 at its
            // earlier value, though TaskEnd is still raised.
            int ret = ExecuteDrvCommTask(task);


            #region [ Update View ]

            if (ret == 1)
            {
                ReadRLevel_ParseCommTask(task, data);
            }


            #endregion  [ Update View ]

            // The 50 ms pause comes before TaskEnd_RaiseEvent, so listeners get the end event only
            // after it.
            Delay(50);


            #region [ Update View ]

            TaskEnd_RaiseEvent(task);


            #endregion  [ Update View ]
        }

        DrvCommTask ReadRLevel_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins;

            
            ins = CreateDrvCommIns_ReadPn(271 + pnAddrBase, 1);
            task.AddCommIns(ins);


            return task;
        }
        void ReadRLevel_ParseCommTask(DrvCommTask task, TuneFreeData data)
        {
            int index = 0;
            
            DrvCommIns ins;
            
            // The task holds a single instruction, so index 0 is the Pn271 read. Its first two
            // buffer bytes become an unsigned 16-bit value in platform byte order.
            ins = task.GetCommIns(index);
            if (ins != null)
            { 
                data.Pn271 = BitConverter.ToUInt16(ins.Buffer,0); 
            }

        }
    }
}
