/*
 * Sends a stop request for inertia identification as a separate worker. It logs in and matches the
 * drive the same way the run worker does. Only when the match returns 10000 does it write 1 to
 * Pn1544 at the axis's address offset. It then logs out and raises WorkEnd in every case. The
 * write is one task with ID 3, bracketed by TaskStart/TaskEnd with a 50 ms delay.
 */
using System;
using System.Text;
using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI.AdvanceV2
{
    public class InertiaIdStopWorker : DrvCommWorker
    {
        #region 覆盖函数

        protected override void DoWork()
        {
            // 系统开始工作(包括业务逻辑)
            base.WorkStart_RaiseEvent();

            // Login of miniservoview
            base.LogIn();

            // 上机匹配之前
            base.MatchDriveInfoStart_RaiseEvent();

            // 上机匹配操作
            uint matchResult = this.MatchOnlineDriveInfo();

            if (matchResult == 10000u)
            {
                base.MatchDriveInfoEnd_RaiseEvent(matchResult);

                // 执行停止惯量辨识的运行服务
                this.InertiaIdentify_Stop();
            }
            else
            {
                base.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }

            // Logout of miniservoview
            base.LogOut();

            // 系统结束工作(包括业务逻辑)
            base.WorkEnd_RaiseEvent();
        }

        #endregion

        // 执行停止惯量辨识的运行服务
        private void InertiaIdentify_Stop()
        {
            // As in the run worker, a missing parameter, data, motion data or axis info returns
            // silently without any task events.
            InertiaIdWorkerParameter theInertiaIdWorkerParam = this.theWorkerParam as InertiaIdWorkerParameter;
            if (theInertiaIdWorkerParam == null)
                return;

            InertiaIdData data = theInertiaIdWorkerParam.Data;
            InertiaIdMotionData motionData = theInertiaIdWorkerParam.MotionData;
            // 检查数据是否可用
            if (data == null || motionData == null)
                return;

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            // 第一阶段 写停止命令
            DrvCommTask task1 = this.WriteStopCmd_CreateCommTask(3, data, motionData, axisInfo);
            this.TaskStart_RaiseEvent(task1);

            int result1 = this.ExecuteDrvCommTask(task1);

            this.Delay(50);
            this.TaskEnd_RaiseEvent(task1);
        }

 

        #region 写入停止命令
        private DrvCommTask WriteStopCmd_CreateCommTask(int id, InertiaIdData data, InertiaIdMotionData motionData,
            AxisInfo axisInfo)
        {
            // The address is Pn1544 plus PnAddrBase, so the stop command reaches the same axis the
            // run used.
            uint offset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 写入Pn1544(停止命令)
            ushort stopCmd = 1;
            byte[] Pn1544 = BitConverter.GetBytes(stopCmd);
            DrvCommIns commIns = base.CreateDrvCommIns_WritePn((uint)(1544 + offset), 1, Pn1544);
            task.AddCommIns(commIns);

            return task;
        }
        #endregion


    }
}
