/*
 * Runs the load-inertia-ratio write as a drive communication job. DoWork raises the start event,
 * logs in and matches the online drive. Only when the match returns 10000 does it send a
 * single-instruction task that writes data.LoadInertiaRatio to register 226 offset by the axis's
 * PnAddrBase. Logout and the end event follow on every path.
 */
using DeviceComm.Drive;
using ServoLib.Data;
using System;

namespace ServoLib.UI
{
    /// <summary>
    /// TuneFreeLoad业务的工作线程
    /// </summary>
    public class TuneFreeWriteWorker : DrvCommWorker
    {
        /// <summary>
        /// 业务的工作过程，该过程将在单独的线程上执行。
        /// </summary>
        protected override void DoWork()
        {
            //1, 开始事件
            WorkStart_RaiseEvent();
            //2, 登录
            LogIn();
            //3, 匹配connectdriveInfo信息
            MatchDriveInfoStart_RaiseEvent();
            uint res = MatchOnlineDriveInfo();
            // The match-end event is raised in both branches with the result, so listeners get it
            // whether or not the write runs.
            if (res == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(res);
                TuneFreeWrite_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(res);
            }
            // Logout runs on every path, including a failed match or an early return from the
            // service method.
            LogOut();
            //结束事件
            WorkEnd_RaiseEvent();
            return;
        }

        /// <summary>
        /// tunefree
        /// </summary>
        private void TuneFreeWrite_RunService()
        {
            // A non-TuneFreeWorkerParameter, null Data or null AxisInfoObject each returns
            // silently, and no task events are raised.
            var param = theWorkerParam as TuneFreeWorkerParameter;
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

            // 针对每个驱动器生成一个任务
            DrvCommTask task = this.WriteInertiaRatio_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            // 执行读/写动作, 返回正数代表命令执行状态, 负数代表异常码
            int taskRes = this.ExecuteDrvCommTask(task);
            // The 500 delay sits between execution and TaskEnd, so the end event fires only after
            // the pause.
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        /// <summary>
        /// 创建写负载惯量比的命令任务
        /// </summary>
        /// <param name="id">驱动器ID</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        private DrvCommTask WriteInertiaRatio_CreateCommTask(int id, TuneFreeData data, AxisInfo axisInfo)
        {
            // 通信参数
            uint addrBase = axisInfo.PnAddrBase;
            // 创建任务, 没有任何命令的空任务
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            // 第一条，写惯量比寄存器
            byte[] buffReg = BitConverter.GetBytes(data.LoadInertiaRatio);
            // The address is the base plus 226; for example, a PnAddrBase of 1000 writes register
            // 1226. The bytes sent follow BitConverter's encoding of LoadInertiaRatio in the
            // machine's byte order.
            DrvCommIns insWritePn = this.CreateDrvCommIns_WritePn(226u + addrBase, 1, buffReg);
            task.AddCommIns(insWritePn);

            return task;
        }
    }
}
