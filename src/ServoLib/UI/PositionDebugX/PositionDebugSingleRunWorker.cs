/*
 * Runs one Position Debug start sequence on a drive as a background communication worker. DoWork
 * logs in and matches the online drive, runs SingleRunPositionDebug only when matching returns
 * 10000, and then logs out. That method reads three state parameters for the axis and checks them
 * against fixed allowed values. Only if every check passes does it write the run parameters from
 * PositionDebugData to addresses named in the axis PositionTuneConfig, ending with the control
 * write. A failed precondition is reported through CheckDriveState as a message key rather than as
 * an exception.
 */
using DeviceComm.Drive;
using System;
using System.Text;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI.PositionDebugX
{
    class PositionDebugSingleRunWorker : DeviceComm.Drive.DrvCommWorker
    {
        #region 定义 Debug 运行控制 的自定义事件

        /// <summary>
        /// 检查驱动器状态消息事件
        /// </summary>
        /// <remarks>
        /// 如果驱动器已经报警或Position Debug 未开启，则触发此事件。
        /// 通知外部用户进行 相应提示 或 操作
        /// </remarks>
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>
        /// Wraps the message key in DrvCommWorkerEventArgs; when nothing is subscribed the message
        /// is dropped without error.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (this.CheckDriveState != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                this.CheckDriveState(this, e);
            }
        }

        #endregion


        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            #region 登录服务器

            this.LogIn();

            #endregion


            #region 匹配驱动器

            this.MatchDriveInfoStart_RaiseEvent();
            uint errCode = MatchOnlineDriveInfo();
            // MatchDriveInfoEnd is raised in both branches, so the UI always receives the match
            // code; LogOut and WorkEnd run whether or not the drive matched.
            if (errCode == 10000)
            {
                // 向UI通知匹配结果
                this.MatchDriveInfoEnd_RaiseEvent(errCode);

                SingleRunPositionDebug();
            }
            else
            {
                // 向UI通知匹配结果
                this.MatchDriveInfoEnd_RaiseEvent(errCode);
            }

            #endregion


            #region 下线、断开连接

            this.LogOut();

            #endregion

            this.WorkEnd_RaiseEvent();
        }

        void SingleRunPositionDebug()
        {
            // Each lookup below returns silently on null, so a missing parameter, data, axis,
            // drive info, feature or tuning config ends the run with no event or message.
            PositionDebugWorkerParameter param = this.theWorkerParam as PositionDebugWorkerParameter;
            if (param == null)
            {
                return;
            }
            PositionDebugData data = param.Data;
            if (data == null)
            {
                return;
            }
            ServoLib.Data.AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }
            DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }
            DriveFeature drvFeature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }
            PositionTuneConfig posDebugCfg = drvFeature.PositionTuneCfg;
            if (posDebugCfg == null)
            {
                return;
            }

            #region 读取相关PN参数，检查驱动器状态

            int commId = 1;
            DrvCommTask drvCommTask1 = ReadDriveState_CreateCommTask(commId, axisInfo);
            // 向上层通知，通信开始
            this.TaskStart_RaiseEvent(drvCommTask1);
            // Only a result of 1 counts as success, and the values are parsed into data only then.
            // TaskEnd is still raised before returning, so every TaskStart gets a matching
            // TaskEnd.
            int execResult = this.ExecuteDrvCommTask(drvCommTask1);
            if (execResult == 1)
            {
                ReadDriveState_ParseCommTask(drvCommTask1, data);
            }
            // 向上层通知，通信结束
            this.TaskEnd_RaiseEvent(drvCommTask1);

            if (execResult != 1)
            {
                return;
            }

            #region 判断前提条件

            // Pn1200 must be 0x00, 0x33 or 0x39 to continue; any other value stops the run with
            // the alarm message key.
            if (data.Pn1200 != 0x00 && data.Pn1200 != 0x33 && data.Pn1200 != 0x39)
            {
                string message = "Error_DrvAlarmUnableRunPositionDebug";
                CheckDriveState_RaiseEvent(message);
                return;
            }

            // Bit 1 of Pn1046 must be set: 0x0003 passes, while 0x0001 stops the run with the
            // disabled message key.
            if ((data.Pn1046 & 0x0002) == 0)    // 禁用状态
            {
                string message = "Error_DrvDiscUnableRunPositionDebug";
                CheckDriveState_RaiseEvent(message);
                return;
            }

            // Together with the next check, the run goes on only when Pn1500 is 0; a value of 3
            // gives the tips message and any other value gives the other-mode error.
            if (data.Pn1500 != 0x00 && data.Pn1500 != 0x03)
            {
                string message = "Error_DrvOnOtherModelUnableRunPositionDebug";
                CheckDriveState_RaiseEvent(message);
                return;
            }
            if (data.Pn1500 == 0x03)   // 驱动器已运行
            {
                string message = "DrvOnPositionDebug_Tips";
                CheckDriveState_RaiseEvent(message);
                return;
            }

            #endregion

            #endregion


            #region 配置Position Debug Pn参数，启动Position Debug

            commId = 2;
            // All writes go into one task, so a single execution result covers the whole
            // configuration and the start.
            DrvCommTask drvCommTask2 = SingleRunPositionDebug_CreateCommTask(commId, data, posDebugCfg);
            // 向上层通知，通信开始
            this.TaskStart_RaiseEvent(drvCommTask2);
            execResult = this.ExecuteDrvCommTask(drvCommTask2);
            // 向上层通知，通信结束
            this.TaskEnd_RaiseEvent(drvCommTask2);

            if (execResult != 1)
            {
                return;
            }

            #endregion
        }

        /// <summary>
        /// Builds task 1 from three one-unit reads at 1046, 1200 and 1500 plus the axis PnAddrBase;
        /// a base of 100 reads 1146, 1246 and 1600. The order of the reads fixes the instruction
        /// indices the parser uses.
        /// </summary>
        DrvCommTask ReadDriveState_CreateCommTask(int id, ServoLib.Data.AxisInfo axisInfo)
        {
            uint pnAddrOffset = axisInfo.PnAddrBase;

            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;

            // Read Pn1046
            DrvCommIns drvCommIns = this.CreateDrvCommIns_ReadPn(1046 + pnAddrOffset, 1);
            drvCommTask.AddCommIns(drvCommIns);

            // Read Pn1200
            drvCommIns = this.CreateDrvCommIns_ReadPn(1200 + pnAddrOffset, 1);
            drvCommTask.AddCommIns(drvCommIns);

            // Read Pn1500
            drvCommIns = this.CreateDrvCommIns_ReadPn(1500 + pnAddrOffset, 1);
            drvCommTask.AddCommIns(drvCommIns);

            return drvCommTask;
        }

        /// <summary>
        /// Maps instructions 0, 1 and 2 back to Pn1046, Pn1200 and Pn1500, so it must follow the
        /// add order in ReadDriveState_CreateCommTask. Each value is the first two bytes of its
        /// buffer in machine byte order, and a null instruction leaves the old value in data.
        /// </summary>
        void ReadDriveState_ParseCommTask(DrvCommTask task, PositionDebugData data)
        {
            DrvCommIns drvCommIns = task.GetCommIns(0);
            if (drvCommIns != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(drvCommIns.Buffer, 0);
            }

            drvCommIns = task.GetCommIns(1);
            if (drvCommIns != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(drvCommIns.Buffer, 0);
            }

            drvCommIns = task.GetCommIns(2);
            if (drvCommIns != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(drvCommIns.Buffer, 0);
            }
        }

        /// <summary>
        /// Each value becomes bytes through BitConverter.GetBytes, so the buffer length follows the
        /// declared type of the PositionDebugData property; the three position writes pass a count
        /// of 2 and the others pass 1.
        /// </summary>
        DrvCommTask SingleRunPositionDebug_CreateCommTask(int id, PositionDebugData data, PositionTuneConfig posDebugCfg)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;

            // Write Pn1501
            byte[] buffer = BitConverter.GetBytes(data.RunSpeed);
            DrvCommIns drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.TargetVelocityPn, 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1502
            buffer = BitConverter.GetBytes(data.AccDecTime);
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.AccDecTimePn, 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1503
            buffer = BitConverter.GetBytes(data.ToggleTime);
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.ToggleTimePn, 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1542
            buffer = BitConverter.GetBytes(data.RunNumber);
            // Unlike the other writes here, 1542, 1543 and 1545 are not taken from the config;
            // they are offset by the axis PnAddrBase.
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)(1542 + data.AxisInfoObject.PnAddrBase), 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);


            // Write Pn1504
            buffer = BitConverter.GetBytes(data.TargetPosition);
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.TargetPositionPn, 2, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1543
            buffer = BitConverter.GetBytes(data.PositiveTargetPosition);
            // These offset addresses read AxisInfoObject without a null check, relying on
            // SingleRunPositionDebug having checked it before calling this builder.
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)(1543 + data.AxisInfoObject.PnAddrBase), 2, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1545
            buffer = BitConverter.GetBytes(data.NegativeTargetPosition);
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)(1545 + data.AxisInfoObject.PnAddrBase), 2, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1505
            buffer = BitConverter.GetBytes(data.RunMode);
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.RunModePn, 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            // Write Pn1500
            UInt16 control = 3;
            // The control value 3 is added last, after every run parameter, which matches the
            // configure-then-start order of the region; a Pn1500 of 3 is also what the
            // precondition check treats as already running.
            buffer = BitConverter.GetBytes(control);
            drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.ControlPn, 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            return drvCommTask;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public PositionDebugSingleRunWorker()
        {
        }

    }
}
