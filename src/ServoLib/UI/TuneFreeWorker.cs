/*
 * Runs a TuneFree job for one drive axis. DoWork raises the start event, logs in and matches the
 * online drive. Only when the match returns 10000 does it build and run a one-instruction task
 * that writes data.RigidityLevel to register 271 offset by the axis's PnAddrBase. Logout and the
 * end event follow on every path. The other helpers build a read of register 1529 and parse its
 * first two bytes into TuneFreeSwitchState, build writes for registers 1528 and 1530, or write 0
 * and then 1 to 1529 directly. The TuneFreeRun and TuneFreeStop events are raised through
 * protected helpers.
 */
using DeviceComm.Drive;
using ServoLib.Data;
using System;

namespace ServoLib.UI
{
    /// <summary>
    /// TuneFree业务的工作线程
    /// </summary>
    public class TuneFreeWorker : DrvCommWorker
    {
        /// <summary>
        /// TuneFreeRun事件,服务端，请求TuneFree run
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> TuneFreeRun;
        /// <summary>
        /// Raises TuneFreeRun only when at least one handler is attached, passing this worker and a
        /// new default DrvCommWorkerEventArgs.
        /// </summary>
        protected void TuneFreeRun_RaiseEvent()
        {
            if (TuneFreeRun != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                TuneFreeRun(this, args);
            }
        }

        /// <summary>
        /// TuneFreeStop事件,服务端，请求TuneFree stop
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> TuneFreeStop;

        /// <summary>
        /// Mirrors TuneFreeRun_RaiseEvent for the TuneFreeStop event, again skipping the call when
        /// no handler is attached.
        /// </summary>
        protected void TuneFreeStop_RaiseEvent()
        {
            if (TuneFreeStop != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                TuneFreeStop(this, args);
            }
        }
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
            // Both branches raise the match-end event with the result, so listeners learn the
            // outcome either way. Only a result of 10000 leads on to writing the rigidity level.
            if (res == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(res);
                //4, 加载到驱动器
                //没有做回读, 直接加载
                TuneFree_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(res);
            }
            //5, 登出
            LogOut();
            //结束事件
            WorkEnd_RaiseEvent();
            return;
        }

        /// <summary>
        /// tunefreeRun
        /// </summary>
        private void TuneFree_RunService()
        {
            // Each missing piece returns without raising task events: theWorkerParam that is not a
            // TuneFreeWorkerParameter, null Data, or null AxisInfoObject. DoWork still logs out
            // afterwards.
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
            DrvCommTask task = this.WriteRigidityLevel_CreateCommTask(1, data, axisInfo);
            // TaskStart, execution, the 500 delay and TaskEnd run in that order, so TaskEnd
            // listeners are notified only after the pause.
            TaskStart_RaiseEvent(task);
            // 执行读/写动作, 返回正数代表命令执行状态, 负数代表异常码
            int taskRes = this.ExecuteDrvCommTask(task);
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        /// <summary>
        /// 创建读TuneFree开关的命令任务
        /// </summary>
        /// <param name="id">驱动器ID</param>
        /// <param name="axisInfo">驱动器信息</param>
        /// <returns></returns>
        private DrvCommTask ReadTuneFreeSwitch_CreateCommTask(int id, AxisInfo axisInfo)
        {
            // 通信参数
            uint addrBase = axisInfo.PnAddrBase;
            // 创建任务, 没有任何命令的空任务
            DrvCommTask task = new DrvCommTask();
            // The caller's id is copied onto the task; the run path passes 1.
            task.ID = id;
            // 读Pn529
            DrvCommIns insReadPn = this.CreateDrvCommIns_ReadPn(1529u + addrBase, 1);
            task.AddCommIns(insReadPn);
            return task;
        }

        /// <summary>
        /// 解析读TuneFree开关的命令任务
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        private void ReadTuneFreeSwitch_ParseCommTask(DrvCommTask task, TuneFreeData data)
        {
            // 执行顺序
            int insIndex = 0;
            // 获得通信命令
            DrvCommIns insGetServoSwitch = task.GetCommIns(insIndex);
            // The instruction at index 0 is the only one added by
            // ReadTuneFreeSwitch_CreateCommTask. BitConverter.ToUInt16 takes its first two buffer
            // bytes in the machine's byte order and throws when the buffer is null or shorter than
            // two bytes.
            if (null != insGetServoSwitch)
            {
                // 转换成设备的数据对象
                data.TuneFreeSwitchState = BitConverter.ToUInt16(insGetServoSwitch.Buffer, 0);
            }
        }

        /// <summary>
        /// 创建写振动抑制参数的命令任务
        /// </summary>
        /// <param name="id">驱动器ID</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        private DrvCommTask WriteVibrationSuppressParameters_CreateCommTask(int id, TuneFreeData data)
        {
            // 创建任务, 没有任何命令的空任务
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            // 第一条，写寄存器：Pn528
            byte[] buff1 = BitConverter.GetBytes(data.VibrationThreshold);
            // Register 1528 is written as given, with no axis base added. The byte count follows
            // the type of VibrationThreshold as BitConverter encodes it.
            DrvCommIns insWritePn528 = this.CreateDrvCommIns_WritePn(1528u, 1, buff1);
            task.AddCommIns(insWritePn528);
            // 第二条，写寄存器：Pn530
            ushort enable = (ushort)(data.VibrationSuppressEnabled ? 1 : 0);
            // The flag is sent as a two-byte ushort, 1 for enabled and 0 for disabled, to register
            // 1530.
            buff1 = BitConverter.GetBytes(enable);
            DrvCommIns insWritePn530 = this.CreateDrvCommIns_WritePn(1530u, 1, buff1);
            task.AddCommIns(insWritePn530);
            return task;
        }

        /// <summary>
        /// 创建写刚性等级的命令任务
        /// </summary>
        /// <param name="id">驱动器ID</param>
        /// <param name="data">数据</param>
        /// <returns></returns>
        private DrvCommTask WriteRigidityLevel_CreateCommTask(int id, TuneFreeData data, AxisInfo axisInfo)
        {
            // 通信参数
            uint addrBase = axisInfo.PnAddrBase;
            // 创建任务, 没有任何命令的空任务
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            // 第一条，写寄存器：Pn271
            byte[] buffReg = BitConverter.GetBytes(data.RigidityLevel);
            // The address is the base plus 271; for example, a PnAddrBase of 1000 targets register
            // 1271.
            DrvCommIns insWritePn = this.CreateDrvCommIns_WritePn(271u + addrBase, 1, buffReg);
            task.AddCommIns(insWritePn);

            return task;
        }

        /// <summary>
        /// tunefree
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private int TuneFree(DrvCommTask task, TuneFreeData data)
        {
            // 写Pn
            ushort modeTuneFreeDisable = 0;
            // Each instruction is executed on its own here rather than added to the task. The task
            // only carries the outcome in Result.
            byte[] buff1 = BitConverter.GetBytes(modeTuneFreeDisable);
            DrvCommIns insWriteVar = this.CreateDrvCommIns_WritePn(1529u, 1, buff1);
            int insRes = this.ExecuteDrvCommIns(insWriteVar);
            // Any result other than 1 stops the sequence and records 2 on the task. If the first
            // write fails, the write of 1 is never sent.
            if (insRes != 1)
            {
                task.Result = 2;
                return task.Result;
            }
            // The same register 1529 is then written with 1, only after the write of 0 has
            // succeeded.
            modeTuneFreeDisable = 1;
            buff1 = BitConverter.GetBytes(modeTuneFreeDisable);
            insWriteVar = this.CreateDrvCommIns_WritePn(1529u, 1, buff1);
            insRes = this.ExecuteDrvCommIns(insWriteVar);
            if (insRes != 1)
            {
                task.Result = 2;
                return task.Result;
            }
            // Reaching here means both writes returned 1, so Result and the return value are 1.
            task.Result = insRes;
            return task.Result;
        }
    }
}
