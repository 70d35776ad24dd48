/*
 * Sets the drive's current absolute position for one of two recorded position slots, then reads
 * the stored value back. DoWork logs in and matches the online drive. Only when the match returns
 * 10000u does it run RunSetAbsPosition; logout and work-end follow on both branches.
 * RunSetAbsPosition takes its inputs from theWorkerParam and sends a write task. Only after that
 * task returns 1 does it build and parse a read task. data.PositionAbsIndex chooses both the
 * control value written and which of PositionAbsolute1 or PositionAbsolute2 receives the result.
 */
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using System;
using System.Text;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI.Scope
{
    // 设置当前绝对位置工作线程。
    class PositionDebugAbsPositionWorker : DrvCommWorker
    {
        #region 私有方法

        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                var args = new DrvCommWorkerEventArgs();
                args.Message = message;
                CheckDriveState(this, args);
            }
        }

        // 工作线程入口方法。
        protected override void DoWork()
        {
            // 引发"工作开始"事件。
            WorkStart_RaiseEvent();

            // 登录设备。
            LogIn();

            // 引发"开始匹配驱动器"事件。
            MatchDriveInfoStart_RaiseEvent();
            // The match result goes to MatchDriveInfoEnd_RaiseEvent on both branches, so listeners
            // learn the outcome even when the set-position step is skipped.
            uint result = MatchOnlineDriveInfo();

            if (result == 10000u)
            {
                // 引发"结束匹配驱动器"事件。
                MatchDriveInfoEnd_RaiseEvent(result);
                RunSetAbsPosition();
            }
            else
            {
                // 引发"结束匹配驱动器"事件。
                MatchDriveInfoEnd_RaiseEvent(result);
            }

            // 登出设备。
            LogOut();

            // 引发"工作结束"事件。
            WorkEnd_RaiseEvent();
        }

        // 执行设置绝对位置
        private void RunSetAbsPosition()
        {
            // A missing param, data, axis info or drive info ends the step without an error, and
            // DoWork still logs out and raises work-end.
            var param = theWorkerParam as OscDebugWorkerParam;
            if (param == null)
            {
                return;
            }

            OscDebugData data = param.Data;
            if (data == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }

            // 写操作
            int taskId = 1;
            DrvCommTask task = WriteSetAbsPosition_CreateCommTask(taskId, data, axisInfo);

            TaskStart_RaiseEvent(task);
            int result = ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);

            // The read-back runs only after the write task returns 1, so a failed write leaves
            // PositionAbsolute1 and PositionAbsolute2 unchanged.
            if (result == 1)
            {
                // 读取当前绝对位置
                taskId = 2;
                task = ReadAbsPosition_CreateCommTask(taskId, data, axisInfo);

                TaskStart_RaiseEvent(task);
                result = ExecuteDrvCommTask(task);
                // Parsing happens only on a result of 1, but TaskEnd fires for the read task
                // either way, so start and end events stay paired.
                if (result == 1)
                {
                    ReadAbsPosition_ParseCommTask(task, data);
                }

                TaskEnd_RaiseEvent(task);
            }
        }

        // 读取当前绝对位置通讯任务。
        private DrvCommTask ReadAbsPosition_CreateCommTask(int taskId, OscDebugData data, AxisInfo axisInfo)
        {
            // Pn addresses are per axis: each enum value is offset by PnAddrBase, so a base of
            // 1000 and an enum value of 5 address parameter 1005.
            uint shift = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            DrvCommIns ins = null;
            if (data.PositionAbsIndex == 1)
            {
                //读取位置1绝对位置。
                ins = CreateDrvCommIns_ReadPn((uint)Pn.positionAbsolute1 + shift, 2);
            }
            else if (data.PositionAbsIndex == 2)
            {
                //读取位置2绝对位置。
                ins = CreateDrvCommIns_ReadPn((uint)Pn.positionAbsolute2 + shift, 2);
            }
            task.AddCommIns(ins);

            return task;
        }

        // 解析当前绝对位置通讯任务
        private void ReadAbsPosition_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            // Only the first instruction is used, and BitConverter.ToInt32 needs at least four
            // bytes from offset 0 in the platform's byte order.
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                if (data.PositionAbsIndex == 1)
                {
                    data.PositionAbsolute1 = BitConverter.ToInt32(ins.Buffer, 0);
                }
                else if (data.PositionAbsIndex == 2)
                {
                    data.PositionAbsolute2 = BitConverter.ToInt32(ins.Buffer, 0);
                }
            }
        }

        // 创建"设置绝对位置"通讯任务。
        private DrvCommTask WriteSetAbsPosition_CreateCommTask(int taskId, OscDebugData data, AxisInfo axisInfo)
        {
            uint shift = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            byte[] bytes;

            // 写控制参数。
            ushort word;
            // A PositionAbsIndex other than 1 or 2 falls back to 32, the same control value used
            // for slot 1.
            if (data.PositionAbsIndex == 1)
            {
                word = 32; // 记录位置1
            }
            else if (data.PositionAbsIndex == 2)
            {
                word = 64; // 记录位置2
            }
            else
            {
                word = 32;
            }

            bytes = BitConverter.GetBytes(word);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)Pn.positionAbsControl + shift, 1, bytes);
            task.AddCommIns(ins);

            // 设置绝对位置
            word = 3;
            bytes = BitConverter.GetBytes(word);
            ins = CreateDrvCommIns_WritePn((uint)Pn.controlWord + shift, 1, bytes);
            task.AddCommIns(ins);

            return task;
        }

        #endregion

    }
}
