/*
 * Runs the live parameter monitor on a worker thread. After login and a drive-match check, it
 * builds one read task for fixed built-in blocks and, optionally, one for user-chosen items, then
 * repeats them on a timer. Built-in values are packed into ParamMonitorData.Buffer in 20-byte
 * slots, while each custom item receives its own copy in ParamMonitorItem.Buffer. Both task
 * objects are built once and reset before every run. The loop ends on the first failed read or
 * when a stop is requested, and ParamMonitorWorkerParameter supplies the shared data object and
 * the cycle time.
 */
using System;
using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    #region 参数监控项类

    /// <summary>
    /// 存储每次监控需要进行通讯的单项参数
    /// </summary>
    public class ParamMonitorItem
    {
        /// <summary>
        /// 用于通讯的参数地址
        /// </summary>
        public ushort PnAddr
        {
            get { return this.pnAddr; }
            set { this.pnAddr = value; }
        }

        /// <summary>
        /// 需要监控的相对Pn地址数
        /// </summary>
        public ushort PnCount
        {
            get { return this.pnCount; }
            set { this.pnCount = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public uint DataType
        {
            get { return this.dataType; }
            set { this.dataType = value; }
        }

        /// <summary>
        /// 存储读取返回的辅助缓冲
        /// </summary>
        public byte[] Buffer
        {
            get { return this.buffer; }
            // The default buffer is 32 bytes. ReadCustomParameters_ParseTask copies PnCount*2
            // bytes into it, so it holds up to 16 Pn words unless it is replaced with a larger
            // array.
            set { this.buffer = value; }
        }

        /// <summary>
        /// Buffer的有效字节数
        /// </summary>
        public int BufferSize
        {
            get { return this.bufferSize; }
            set { this.bufferSize = value; }
        }



        public ParamMonitorItem()
        {
        }

        #region 变量

        /// <summary>
        /// 用于通讯的参数地址
        /// </summary>
        private ushort pnAddr = 0;

        /// <summary>
        /// 需要监控的相对Pn地址数
        /// </summary>
        private ushort pnCount = 0;

        /// <summary>
        /// 数据类型
        /// </summary>
        private uint dataType = 0;

        /// <summary>
        /// 存储读取返回的辅助缓冲
        /// </summary>
        private byte[] buffer = new byte[4 * 8];

        /// <summary>
        /// Buffer的有效字节数
        /// </summary>
        private int bufferSize = 0;

        #endregion
    }

    #endregion

    #region 参数监控任务类
    /// <summary>
    /// 参数监控工作类
    /// </summary>
    public class ParamMonitorWorker : DrvCommWorker
    {
        #region 重载实现 DoWork

        /// <summary>
        /// 重载 DoWork 方法
        /// </summary>
        protected override void DoWork()
        {
            // 进入开始工作状态
            this.WorkStart_RaiseEvent();

            // 驱动器登入
            this.LogIn();

            // 匹配实际连接的驱动器信息
            this.MatchDriveInfoStart_RaiseEvent();
            uint miDriveInfo = 0;
            miDriveInfo = this.MatchOnlineDriveInfo();

            // Only the code 10000 from MatchOnlineDriveInfo starts monitoring. Any other code is
            // still reported through MatchDriveInfoEnd before the worker logs out.
            if (miDriveInfo == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
                // 确保在参数测量界面控制驱动器前保证驱动器上电及为运行状态
                Delay(300);
                // 参数监控服务
                this.ParamMonitor_RunService();
            }
            else  // 与实际正确连接的驱动器类别不匹配则不执行监控
            {
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
                Delay(300);
            }

            // 驱动器登出
            this.LogOut();

            // 退出工作状态
            this.WorkEnd_RaiseEvent();
        }

        #endregion

        #region 参数监控服务功能			

        /// <summary>
        /// 执行实时参数监控功能
        /// </summary>
        private void ParamMonitor_RunService()
        {
            // worker param			
            ParamMonitorWorkerParameter workParam = this.theWorkerParam as ParamMonitorWorkerParameter;
            // A missing worker parameter, data object or axis info ends the service quietly.
            // DoWork then still logs out and raises WorkEnd.
            if(workParam == null) return ;

            ParamMonitorData data = workParam.Data;
            if (data == null) return;

            // 生成地址构造包含参数访问的命令数组
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null) return;

            // Task ID 1 is built once here and reused in every cycle.
            DrvCommTask task1 = ReadDefaultParameters_CreateCommTask(1, axisInfo);

            // 扩展参数
            DrvCommTask task2 = null;
            if (data.CustomEnabled)
            {
                // The custom task exists only if CustomEnabled is set when the service starts. The
                // loop checks the flag again each cycle before running task2.
                task2 = ReadCustomParameters_CreateCommTask(2, data);
            }

            // read forever							
            int nExeResult = -1;
            bool fExit = false;
            do
            {
                // 读内置参数
                this.TaskStart_RaiseEvent(task1);
                // 重置命令状态
                this.ResetDrvCommTask(task1);
                // task1 runs again every cycle, so it is reset first. A result of 1 means success.
                nExeResult = this.ExecuteDrvCommTask(task1);
                // 参数读取成功则，刷新
                if (nExeResult == 1)
                {
                    ReadDefaultParameters_ParseTask(task1, data);
                }
                this.TaskEnd_RaiseEvent(task1);

                // 读扩展参数
                if (nExeResult == 1 && data.CustomEnabled)
                {
                    // Custom items are read only after the built-in read succeeded in the same
                    // cycle. The loop's continue test then uses this custom result instead of the
                    // built-in one.
                    this.TaskStart_RaiseEvent(task2);
                    this.ResetDrvCommTask(task2);
                    nExeResult = this.ExecuteDrvCommTask(task2);
                    if (nExeResult == 1)
                    {
                        ReadCustomParameters_ParseTask(task2, data);
                    }
                    this.TaskEnd_RaiseEvent(task2);
                }

                // The worker waits MonitorCycle (default 100) between cycles, including after the
                // last one.
                this.Delay(workParam.MonitorCycle);

                // fExit being true keeps the loop running. It repeats while the last executed read
                // returned 1 and no stop is pending, so a single failed read ends monitoring.
                fExit = (nExeResult == 1 && !this.isWaitToStop);

            } while (fExit);	// read forever			
        }
        #endregion
        #region 读取默认参数

        /// <summary>
        /// 创建读取缺省参数CommTask
        /// </summary>
        /// <param name="id"></param>
        /// <param name="axisInfo"></param>
        /// <returns></returns>
        private DrvCommTask ReadDefaultParameters_CreateCommTask(int id, AxisInfo axisInfo)
        {
            DrvCommTask taskReadDefault = new DrvCommTask();
            taskReadDefault.ID = id;

            // 1000, 1010, 1020, 1030, 1040
            DrvCommIns commIns = null;
            int index = 0;
            int count = 5;
            while (index < count)
            {
                // There are five reads of 10 Pn words each, at 1000, 1010, … 1040 plus PnAddrBase.
                // With base 0 this covers Pn1000 to Pn1049. Each read has TryCount 10.
                commIns = this.CreateDrvCommIns_ReadPn((ushort)(1000 + axisInfo.PnAddrBase + index * 10), 10);
                commIns.TryCount = 10;
                taskReadDefault.AddCommIns(commIns);

                index++;
            }

            return taskReadDefault;
        }

        /// <summary>
        /// 产生内置实时监控参数的Buffer组织数据
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        private void ReadDefaultParameters_ParseTask(DrvCommTask task, ParamMonitorData data)
        {
            // disp data
            DrvCommIns commIns = null;
            int index = 0;
            int offset = 0;
            int count = task.CommInsCount;
            // 在ParamMonitorData的Buffer内分层数据存储
            while (index < count)
            {
                commIns = task.GetCommIns(index);
                if (commIns != null)
                {
                    // Each block is 10 words, so 20 bytes go into consecutive slots: block 0 at
                    // offset 0, block 4 at 80. A null command leaves its slot unchanged but still
                    // advances the offset, which keeps later slots at fixed positions.
                    Array.Copy(commIns.Buffer, 0, data.Buffer, offset, 20);
                }
                offset += 20;

                index++;
            }

            // BufferSize ends as 20 times the command count, which is 100 for the five built-in
            // blocks.
            data.BufferSize = offset;
        }


        #endregion

        #region 读取扩展参数

        /// <summary>
        /// 读取用户自定义参数CommTask
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private DrvCommTask ReadCustomParameters_CreateCommTask(int id, ParamMonitorData data)
        {
            DrvCommTask taskReadCustom = new DrvCommTask();
            taskReadCustom.ID = id;

            DrvCommIns commIns = null;
            ParamMonitorItem item = null;

            int index = 0;
            int count = data.CustomItemCount;
            while (index < count)
            {
                item = data.GetCustomItem(index);
                if (item != null)
                {
                    // Each non-null item becomes one read of PnCount words starting at its PnAddr.
                    commIns = this.CreateDrvCommIns_ReadPn(item.PnAddr, item.PnCount);
                    commIns.TryCount = 10;
                    taskReadCustom.AddCommIns(commIns);
                }
                index++;
            }

            return taskReadCustom;
        }

        /// <summary>
        /// 产生自定义实时监控参数的Buffer组织数据
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        private void ReadCustomParameters_ParseTask(DrvCommTask task, ParamMonitorData data)
        {
            // disp data
            DrvCommIns commIns = null;
            ParamMonitorItem item = null;
            int index = 0;
            int count = task.CommInsCount;
            while (index < count)
            {
                commIns = task.GetCommIns(index);
                // Command i is paired with custom item i by position.
                item = data.GetCustomItem(index);
                if (commIns != null && item != null)
                {
                    // Two bytes are copied per Pn word, so PnCount 3 gives 6 bytes.
                    item.BufferSize = item.PnCount * 2;
                    // Every item is copied to offset 0 of its own Buffer, so items do not overwrite
                    // one another or the built-in values.
                    Array.Copy(commIns.Buffer, 0, item.Buffer, 0, item.BufferSize);
                }

                index++;
            }
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Carries the cycle time and the shared data object for ParamMonitorWorker. MonitorCycle is
    /// passed to Delay after each cycle, and a null Data makes the service return before any read.
    /// </summary>
    public class ParamMonitorWorkerParameter : DrvCommWorkerParam
    {
        /// <summary>
        /// 实时监控的周期
        /// </summary>
        public int MonitorCycle
        {
            get { return this.monitorCycle; }
            set { this.monitorCycle = value; }
        }

        /// <summary>
        /// 数据管理对象
        /// </summary>
        public ParamMonitorData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }

        #region 变量

        /// <summary>
        /// 实时监控的周期
        /// </summary>
        private int monitorCycle = 100;

        /// <summary>
        /// 数据管理对象
        /// </summary>
        private ParamMonitorData data = null;

        #endregion
    }
}
