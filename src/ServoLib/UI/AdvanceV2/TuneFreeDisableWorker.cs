/*
 * Runs one drive job on the worker thread: raise start, log in, match the online drive info, and
 * only on a match write one vendor parameter. The worker then logs out and raises end, whatever
 * the match result. The write takes its axis from TuneFreeData inside TuneFreeWorkerParameter, and
 * stops silently if any link in that chain is null.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI.AdvanceV2
{
    public class TuneFreeDisableWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            base.WorkStart_RaiseEvent();

            //登入狀態(read address table, mass production protected)
            base.LogIn();

            //配置driveinfo
            base.MatchDriveInfoStart_RaiseEvent();
            uint matchDriveInfoResult = this.MatchOnlineDriveInfo();
            // 10000 is the only result that goes on to the write; the end event fires in both
            // branches, so listeners get it either way.
            if (matchDriveInfoResult == 10000)
            {
                base.MatchDriveInfoEnd_RaiseEvent(matchDriveInfoResult);
                //TuneFree停用
                TuneFreeDisable_RunService();
            }
            else
            {
                base.MatchDriveInfoEnd_RaiseEvent(matchDriveInfoResult);
            }
            //登出狀態
            base.LogOut();

            base.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// TuneFree停用服務
        /// </summary>
        private void TuneFreeDisable_RunService()
        {
            TuneFreeWorkerParameter workerParam = this.theWorkerParam as TuneFreeWorkerParameter;
            // Each early return happens before a task is built, so no task start or end events are
            // raised.
            if (workerParam == null) { return; }
            TuneFreeData data = workerParam.Data;
            if (data == null) { return; }
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null) { return; }

            DrvCommTask task = this.DisableVibrationSuppress_CreateCommTask(1, data, axisInfo);
            base.TaskStart_RaiseEvent(task);
            int result = base.ExecuteDrvCommTask(task);
            base.Delay(500);
            base.TaskEnd_RaiseEvent(task);
        }

        //組DrvCommTask
        private DrvCommTask DisableVibrationSuppress_CreateCommTask(int id, TuneFreeData data, ServoLib.Data.AxisInfo axisInfo)
        {
            // The target address is the parameter number plus the axis base; with a base of 0 this
            // writes to 1545.
            uint baseAddr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            ushort pn = 1;
            // GetBytes turns the ushort into 2 bytes in the machine's byte order; these are passed
            // with a count of 1.
            byte[] data1 = BitConverter.GetBytes(pn);
            DrvCommIns comm1 = this.CreateDrvCommIns_WritePn(1545 + baseAddr, 1, data1);//減震控制設置為Off
            task.AddCommIns(comm1);
            return task;
        }
    }
}
