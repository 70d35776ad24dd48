/*
 * Runs one debug-run monitoring session: it raises the start event, logs in and matches drive info
 * online. Only when that match returns 10000u does it poll three drive parameters in a loop; in
 * every case it then logs out and raises the end event. The read task is built once and reset on
 * each cycle. Its three reads are decoded by position into the shared DebugRunData until a read
 * fails or a stop is requested.
 */
using System;
using System.Windows.Forms;


using DeviceComm.Drive;
using DevComponents.DotNetBar;

// 新建项目代码文件引用
using ErrCode = System.UInt32;

namespace ServoLib.UI
{
    /// <summary>
    /// 调试运行的服务
    /// </summary>
    public class DebugRunMonitorWorker : DrvCommWorker
    {
        #region
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            // 登入伺服
            LogIn();

            // 开始同步伺服信息：采取在线优先策略
            MatchDriveInfoStart_RaiseEvent();
            ErrCode err = MatchOnlineDriveInfo();
            // The end event gets err on both branches, so listeners see the match result whether
            // or not monitoring runs.
            if (err == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(err);

                // 调用 某个调试运行的服务函数
                DebugRunMonitor_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(err);
            }

            // 退出伺服
            LogOut();

            // 执行结束
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Returns quietly if the worker parameter is not a DebugRunWorkerParam or carries no data,
        /// so DoWork still goes on to log out.
        /// </summary>
        private void DebugRunMonitor_RunService()
        {
            DebugRunWorkerParam wParam = theWorkerParam as DebugRunWorkerParam;
            if (wParam == null)
                return;

            DebugRunData debugData = wParam.Data;
            if (debugData == null)
                return;

            DrvCommTask task = DebugRunMonitor_CreateCommTask(1, debugData);

            int execResult = -1;
            // Runs at least one cycle, and the delay also follows the last cycle. The loop ends
            // once ExecuteDrvCommTask returns anything but 1 or isWaitToStop is set.
            do
            {
                // 任务开始
                TaskStart_RaiseEvent(task);

                // 执行任务
                ResetDrvCommTask(task);
                execResult = ExecuteDrvCommTask(task);
                if (execResult == 1)
                {
                    DebugRunMonitor_ParseTask(task, debugData);
                }

                // 任务结束
                TaskEnd_RaiseEvent(task);

                // 监控周期
                Delay(wParam.MonitorCycle);
            }
            while (execResult == 1 && !isWaitToStop);
        }

        private DrvCommTask DebugRunMonitor_CreateCommTask(int id, DebugRunData data)
        {
            DrvCommTask task = new DrvCommTask(); task.ID = id;
            DrvCommIns ins = null;

            // 调试模式 PN1500
            uint address = data.DebugParamsObject.DebugModeAddress;
            // Each read asks for one unit at the configured address. The order of the AddCommIns
            // calls fixes the indexes that DebugRunMonitor_ParseTask reads back, so both must
            // change together.
            ins = CreateDrvCommIns_ReadPn(address, 1);
            task.AddCommIns(ins);

            // 报警代码 PN1200
            address = data.DebugParamsObject.AlarmCodeAddress;
            ins = CreateDrvCommIns_ReadPn(address, 1);
            task.AddCommIns(ins);

            // DO状态 PN726
            address = data.DebugParamsObject.DoStatusAddress;
            ins = CreateDrvCommIns_ReadPn(address, 1);
            task.AddCommIns(ins);

            // Return
            return task;
        }

        private void DebugRunMonitor_ParseTask(DrvCommTask task, DebugRunData data)
        {
            // Comm Ins
            DrvCommIns ins = null;

            int insIndex = 0;

            // 调试模式 PN1500
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                // Decodes the first two buffer bytes in machine byte order; a null instruction
                // leaves the previous value in data.
                data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            ++insIndex;

            // 报警代码 PN1200
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            ++insIndex;

            // DO 状态 PN726
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                data.Pn726 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }
        #endregion
    }
}
