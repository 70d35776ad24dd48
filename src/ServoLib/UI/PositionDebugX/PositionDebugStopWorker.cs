/*
 * Stops a running Position Debug on one axis as a background communication worker, but only when
 * the drive reports that it is running. DoWork logs in and matches the online drive, calls
 * StopPositionDebug only for match code 10000, and then logs out. That method reads three state
 * parameters and requires Pn1500 to equal 3, reporting a message key through CheckDriveState when
 * it does not. It then writes the value 16 to the RunModePn address from the axis
 * PositionTuneConfig.
 */
using DeviceComm.Drive;
using System;
using System.Text;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI.PositionDebugX
{
    public class PositionDebugStopWorker : DeviceComm.Drive.DrvCommWorker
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
        /// Wraps the message key in DrvCommWorkerEventArgs; when nothing is subscribed it is
        /// dropped.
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
            // MatchDriveInfoEnd receives the code in both branches; LogOut and WorkEnd run whether
            // or not the drive matched.
            if (errCode == 10000)
            {
                // 向UI通知匹配结果
                this.MatchDriveInfoEnd_RaiseEvent(errCode);

                StopPositionDebug();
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

        /// <summary>
        /// 停止 Position Debug 运行
        /// </summary>
        void StopPositionDebug()
        {
            // A null anywhere in the parameter, data, axis, drive info, feature and config chain
            // ends the stop silently, with no CheckDriveState message.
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
            // Only a result of 1 is success, and the state is parsed into data only then. TaskEnd
            // is raised either way, and a failed read returns before any check or write.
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

            // The condition is true for every value except 3, since 0 is already not 3. A Pn1500
            // of 0, 5 or any other value that is not 3 raises the not-running message and stops.
            if (data.Pn1500 == 0x00 || data.Pn1500 != 0x03)
            {
                string message = "DrvNotRunOnPositionDebug_OperationInvalid";
                CheckDriveState_RaiseEvent(message);

                return;
            }

            #endregion

            #endregion


            #region 停止Position Debug运行

            commId = 2;
            // Any value that reaches this point is 3, so this branch runs whenever the check above
            // passed.
            if (data.Pn1500 == 0x03)    // 驱动器已运行
            {
                DrvCommTask drvCommTask2 = StopPositionDebug_CreateCommTask(commId, data, posDebugCfg);
                // 向上层通知，通信开始
                this.TaskStart_RaiseEvent(drvCommTask2);
                execResult = this.ExecuteDrvCommTask(drvCommTask2);
                // 向上层通知，通信结束
                this.TaskEnd_RaiseEvent(drvCommTask2);
            }

            #endregion
        }

        /// <summary>
        /// Reads 1046, 1200 and 1500 plus the axis PnAddrBase, one unit each; with a base of 100
        /// they become 1146, 1246 and 1600. The order of the reads sets the parser's indices.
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
        /// Indices 0, 1 and 2 map to Pn1046, Pn1200 and Pn1500 and must follow the read order. Each
        /// value is the first two bytes of its buffer in machine byte order, and a null instruction
        /// keeps the old value.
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
        /// Builds one write: the UInt16 value 16, as two bytes, to the config's RunModePn with a
        /// count of 1; the data argument is not read.
        /// </summary>
        DrvCommTask StopPositionDebug_CreateCommTask(int id, PositionDebugData data, PositionTuneConfig posDebugCfg)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;

            // Write Pn1505
            UInt16 control = 16;
            byte[] buffer = BitConverter.GetBytes(control);
            DrvCommIns drvCommIns = this.CreateDrvCommIns_WritePn((uint)posDebugCfg.RunModePn, 1, buffer);
            drvCommTask.AddCommIns(drvCommIns);

            return drvCommTask;
        }
    }
}
