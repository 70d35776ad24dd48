/*
 * Runs a position debug move on one servo drive axis and reports on it through events. DoWork logs
 * in, checks the online drive, calls RunPositionDebug only when that check passes, and always logs
 * out and raises WorkEnd. RunPositionDebug first runs a task that reads three state registers into
 * the shared PositionDebugData. It then checks them in order and raises CheckDriveState with a
 * message key on the first check that fails. When all checks pass, a second task writes the move
 * settings and then the start command.
 */
using System;

using DeviceComm.Drive;
using ServoLib.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI.PositionDebugX
{
    public class PositionDebugRunWorker : DrvCommWorker
    {
        /// <summary>
        /// Raised with a message key in Message when the drive state blocks the move; nothing else
        /// is sent to handlers.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;

        /// <summary>
        /// Does nothing when no handler is attached, so a blocked move then ends without any
        /// notice.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Message = message;

                CheckDriveState(this, args);
            }
        }

        protected override void DoWork()
        {
            PositionDebugWorkerParameter param = theWorkerParam as PositionDebugWorkerParameter;
            DriveInfo drvInfo = param.DrvInfo;

            WorkStart_RaiseEvent();                     // +WorkStart事件

            LogIn();                                    // 登录

            MatchDriveInfoStart_RaiseEvent();           // +MatchDriveInfoStart事件

            // Only a result of exactly 10000 leads to the move; any other value is still passed to
            // MatchDriveInfoEnd so listeners can see it.
            uint matchDrvOnlineRet = MatchOnlineDriveInfo();
            if (matchDrvOnlineRet == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvOnlineRet);    // +MatchDriveInfoEnd事件

                RunPositionDebug();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvOnlineRet);    // +MatchDriveInfoEnd事件
            }

            // Reached on both branches, so the session is closed whether or not the move ran.
            LogOut();                                   // 退出登录

            WorkEnd_RaiseEvent();                       // +WorkEnd事件
        }

        /// <summary>
        /// JOG试运行
        /// </summary>
        private void RunPositionDebug()
        {
            // Each null check returns without raising any event, so missing config ends the work
            // with only the outer start and end events.
            PositionDebugWorkerParameter param = theWorkerParam as PositionDebugWorkerParameter;
            if (param == null)
                return;

            PositionDebugData data = param.Data;
            if (data == null)
                return;

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
                return;

            DriveFeature feature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (feature == null)
                return;

            PositionTuneConfig posTuneCfg = feature.PositionTuneCfg;
            if (posTuneCfg == null)
                return;

            int taskID = 1;
            DrvCommTask readState_task = ReadDriveState_CreateCommTask(taskID, axisInfo);
            TaskStart_RaiseEvent(readState_task);
            // A result of 1 counts as success; the same test is used after each task in these
            // workers.
            int ret = ExecuteDrvCommTask(readState_task);
            if (ret == 1)
            {
                // Parsing runs before TaskEnd, so data already holds the register values when
                // TaskEnd is raised.
                ReadDriveState_ParseCommTask(readState_task, data);
            }
            // TaskEnd is raised even when the read failed, and only then does the method stop.
            TaskEnd_RaiseEvent(readState_task);
            if (ret != 1)
            {
                return;
            }

            // Only 0, 0x33 or 0x39 in Pn1200 let the move go on; any other value raises the alarm
            // message key.
            if (data.Pn1200 != 0 && data.Pn1200 != 0x33 && data.Pn1200 != 0x39)
            {
                String message = "Error_DrvAlarmUnableRunPositionDebug";
                CheckDriveState_RaiseEvent(message);

                return;
            }

            // Bit 1 (mask 0x2) of Pn1046 must be set; for example 0x3 passes and 0x1 stops here.
            if ((data.Pn1046 & 0x2) != 0x2)
            {
                String message = "Error_DrvDiscUnableRunPositionDebug";
                CheckDriveState_RaiseEvent(message);

                return;
            }

            // Only 0 or 3 pass this check, but 3 is stopped by the next one, so only Pn1500 == 0
            // reaches the write task.
            if (data.Pn1500 != 0 && data.Pn1500 != 3)
            {
                String message = "Error_DrvOnOtherModelUnableRunPositionDebug";
                CheckDriveState_RaiseEvent(message);

                return;
            }

            if (data.Pn1500 == 0x3)
            {
                String message = "DrvOnPositionDebug_Tips";
                CheckDriveState_RaiseEvent(message);

                return;
            }

            taskID = 2;
            DrvCommTask task = RunPositionDebug_CreateCommTask(taskID, data, posTuneCfg);
            TaskStart_RaiseEvent(task);
            // The write result is not checked; TaskEnd follows either way.
            ret = ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);
        }

        private DrvCommTask ReadDriveState_CreateCommTask(int id, AxisInfo axisInfo)
        {
            UInt32 axisBaseAddr = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // Each read takes one register at a fixed offset plus the axis PnAddrBase; the order
            // here must match the indexes used in ReadDriveState_ParseCommTask.
            DrvCommIns ins = CreateDrvCommIns_ReadPn((UInt32)(0x0416 + axisBaseAddr), 0x1);    // 读驱动器Pn1046状态
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn((UInt32)(0x04B0 + axisBaseAddr), 0x1);               // 读驱动器Pn1200状态
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn((UInt32)(0x05DC + axisBaseAddr), 0x1);               // 读驱动器Pn1500状态
            task.AddCommIns(ins);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, PositionDebugData data)
        {
            // Index 0, 1 and 2 match the Pn1046, Pn1200 and Pn1500 reads in the order they were
            // added.
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                // Only the first two bytes of the reply buffer are read as a UInt16, using the
                // machine byte order of BitConverter.
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0x0);           // Pn1046状态
            }

            ins = task.GetCommIns(1);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0x0);         // Pn1200状态
            }

            ins = task.GetCommIns(2);
            if (ins != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0x0);           // Pn1500状态
            }
        }

        private DrvCommTask RunPositionDebug_CreateCommTask(int id, PositionDebugData data, PositionTuneConfig posTuneCfg)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 写速度
            byte[] buffer = BitConverter.GetBytes(data.JogSpeed);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.TargetVelocityPn, 1, buffer);
            task.AddCommIns(ins);

            // 写加减速时间
            buffer = BitConverter.GetBytes(data.JogAccDecTime);
            ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.AccDecTimePn, 1, buffer);
            task.AddCommIns(ins);

            // 写停留时间
            buffer = BitConverter.GetBytes(data.ToggleTime);
            ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.ToggleTimePn, 1, buffer);
            task.AddCommIns(ins);

            // 写次数
            buffer = BitConverter.GetBytes(data.RunNumber);
            // The count is written to 0x0606 offset by the axis PnAddrBase, not to a
            // PositionTuneConfig field.
            ins = CreateDrvCommIns_WritePn((uint)(0x0606 + data.AxisInfoObject.PnAddrBase), 1, buffer);
            task.AddCommIns(ins);

            // 写方向
            UInt16 dirValue = 4;
            // JogDirection 1 gives 0x4, 2 gives 0x8, and any other value keeps the default of 4,
            // so it runs the same as direction 1.
            if (data.JogDirection == 1)
            {
                dirValue = 0x4;
            }
            else if (data.JogDirection == 2)
            {
                dirValue = 0x8;
            }

            buffer = BitConverter.GetBytes(dirValue);
            ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.RunModePn, 1, buffer);
            task.AddCommIns(ins);

            // 开始JOG
            dirValue = 3;
            // dirValue is reused to hold the start value 3; ControlPn is the last write in the
            // task, after all the move settings.
            buffer = BitConverter.GetBytes(dirValue);
            ins = CreateDrvCommIns_WritePn((uint)posTuneCfg.ControlPn, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }
    }
}
