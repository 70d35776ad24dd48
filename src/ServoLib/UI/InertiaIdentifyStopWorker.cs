/*
 * Sends a stop command to one axis by writing 1 to Pn1544 at the axis offset. DoWork logs in and
 * matches drive info, runs the stop only on 10000, then logs out and raises the end event. The
 * stop needs the worker parameter, its Data, its MotionData and the AxisInfo to be present;
 * otherwise it returns before any task event.
 */
using System;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class InertiaIdentifyStopWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchPrdInfoError = MatchOnlineDriveInfo();
            if (matchPrdInfoError == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);

                /* 
                 * 執行服務 
                 */
                InertiaIdentify_Stop();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void InertiaIdentify_Stop()
        {
            InertiaIdentifyWorkerParameter inertiaIdentifyWorkerParam = theWorkerParam as InertiaIdentifyWorkerParameter;
            if (inertiaIdentifyWorkerParam == null)
            {
                return;
            }

            /* 
             * 讀取驅動器資訊 
             */
            InertiaIdentifyData data = inertiaIdentifyWorkerParam.Data;
            InertiaIdentifyMotionData motionData = inertiaIdentifyWorkerParam.MotionData;
            if( (data == null) || (motionData == null) )
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if( axisInfo == null )
            {
                return;
            }

            /* 
             * 執行停止
             */
            DrvCommTask task = WriteStopCmd_CreateCommTask(3, data, motionData, axisInfo);
            /* Run CommTask */
            TaskStart_RaiseEvent(task);
            int result = ExecuteDrvCommTask(task);
            // The 50 ms pause and the task-end event follow whatever the write returned.
            Delay(50);
            TaskEnd_RaiseEvent(task);
        }
        
        private DrvCommTask WriteStopCmd_CreateCommTask(int id, InertiaIdentifyData data, InertiaIdentifyMotionData motionData, AxisInfo axisInfo)
        {
            uint PnAddrBase = axisInfo.PnAddrBase;

            /* 建立CommTask */
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            /* 設定Pn1544 */
            ushort pn = 1;
            byte[] buffer = BitConverter.GetBytes(pn);
            // A single one-register write. With PnAddrBase 0 it targets register 1544 and sends
            // the bytes of the ushort value 1.
            DrvCommIns writePn1544 = CreateDrvCommIns_WritePn(1544 + PnAddrBase, 1, buffer);
            task.AddCommIns(writePn1544);

            return task;
        }

    }
}
