/*
 * Runs a drive-communication job that logs in and matches the online drive information. Only when
 * that match returns 10000 does it write tuned current-loop gains and fixed control words to the
 * selected axis, then poll a status parameter until it reads back 7. DoWork drives the whole
 * sequence and raises start and end events around the job, the match and the single task, so
 * listeners can follow progress. The worker's parameter object supplies the axis, the wizard data
 * and the drive feature. A missing piece at any lookup ends the task before anything is written.
 */
using System;
using System.Windows.Forms;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// 电机在电机库的调谐后数据存储作业任务
    /// </summary>
    public class MotorSaveToMotorLibWorker : DrvCommWorker
    {
        /// <summary>
        /// 写命令之前检查
        /// 用来检查是否允许开伺服和正常向驱动器发命令
        /// </summary>
        /// <param name="message">如果检查失败，返回消息</param>
        public event System.EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;

        /// <summary>
        /// Builds fresh event args carrying the message and raises CheckErrorBeforeWrite; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs ();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();                       //开始匹配驱动信息

            uint result = MatchOnlineDriveInfo();

            // MatchDriveInfoEnd is raised with the result in both branches, so listeners always
            // see the outcome; only the value 10000 lets the write sequence run.
            if (result == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(result);
                TLoopTune_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(result);
            }

            // LogOut and WorkEnd run whether or not the match returned 10000, so each LogIn here
            // is paired with a LogOut.
            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void TLoopTune_RunService()
        {
            // Each cast and lookup below must give a non-null value; otherwise the method returns
            // before TaskStart is raised, so no task events are seen and nothing is written.
            MotorWizardWorkerParameterX para = theWorkerParam as MotorWizardWorkerParameterX;
            if (para == null) { return; }

            MotorWizardDataX data = para.Data as MotorWizardDataX;
            if (data == null) { return; }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null) { return; }

            DriveFeature driveFeature = para.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (driveFeature == null) { return; }

            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null) { return; }

            // TaskEnd listeners read the result code that WriteCMD_SaveToMotorLib leaves in
            // task.Result.
            DrvCommTask task = new DrvCommTask();
            task.ID = 1;

            TaskStart_RaiseEvent(task);
            int r = WriteCMD_SaveToMotorLib(task, axisInfo, data);
            TaskEnd_RaiseEvent(task);
        }
        
        

        private int WriteCMD_SaveToMotorLib(DrvCommTask task, AxisInfo axisInfo, MotorWizardDataX data)
        {
            // Every Pn number written below is offset by the axis's PnAddrBase, so the same
            // sequence targets whichever axis is selected.
            uint pnBase = axisInfo.PnAddrBase;
            DrvCommIns ins = null;
            int execResult = 0;
            byte[] byteArray = null;

            //写 Pn242.1 电流环比例增益
            byteArray = BitConverter.GetBytes((ushort)data.Kp);
            // Each write must return 1; any other value stops the sequence with task result 2 and
            // leaves the later parameters unwritten.
            ins = CreateDrvCommIns_WritePn(242 + pnBase, 1, byteArray);
            execResult = ExecuteDrvCommIns(ins);
            if (execResult != 1) { task.Result = 2; return task.Result; }
            //写 Pn243.1 电流环积分增益
            byteArray = BitConverter.GetBytes((ushort)data.Ki);
            ins = CreateDrvCommIns_WritePn(243 + pnBase, 1, byteArray);
            execResult = ExecuteDrvCommIns(ins);
            if (execResult != 1) { task.Result = 2; return task.Result; }
            //写 Pn1515 速度环比例增益
            ushort executeWord = 44204;
            // Pn1515 and Pn1516 both receive the same constant word 44204 rather than a value
            // taken from the wizard data.
            byteArray = BitConverter.GetBytes(executeWord);
            ins = CreateDrvCommIns_WritePn(1515+pnBase, 1, byteArray);
            execResult = ExecuteDrvCommIns(ins);
            if (execResult != 1) { task.Result = 2; return task.Result; }
            //写 Pn1516 速度环积分增益
            executeWord = 44204;
            byteArray = BitConverter.GetBytes(executeWord);
            ins = CreateDrvCommIns_WritePn(1516+pnBase, 1, byteArray);
            execResult = ExecuteDrvCommIns(ins);
            if (execResult != 1) { task.Result = 2; return task.Result; }
            //写 Pn1514 调谐控制字设置为7
            executeWord = 7;
            byteArray = BitConverter.GetBytes(executeWord);
            // Pn1514 gets the word 7, and the polling below waits until Pn1518 reports that same
            // value.
            ins = CreateDrvCommIns_WritePn(1514 + pnBase, 1, byteArray);
            execResult = ExecuteDrvCommIns(ins);
            if (execResult != 1) { task.Result = 2; return task.Result; }
            //检查收敛
            ins = CreateDrvCommIns_ReadPn(1518 + pnBase, 1);
            int tryCount = 300;
            int count = 0;
            bool converaged = false;

            do
            {
                // Delay comes before every read, including the first. The loop ends on a read of
                // 7, a stop request, 300 attempts, or any read that does not return 2.
                Delay(5);
                ins.Reset();
                execResult = ExecuteDrvCommIns(ins);
                if (execResult == 2)
                {
                    // The first two bytes of the reply buffer are decoded as an unsigned 16-bit
                    // value in the platform's byte order.
                    executeWord = BitConverter.ToUInt16(ins.Buffer, 0);
                    if (executeWord == 7) { converaged = true; }
                }
                count++;
            }
            while (converaged == false && !isWaitToStop && count < tryCount && execResult == 2);

            if (!isWaitToStop)
            {
                // A read of 7 on attempt 12 leaves count at 12 and gives result 1. If the 7 only
                // arrives on attempt 300, count is 300 and the result is 2. A stop request
                // overrides both and gives 7.
                if (converaged == true && count < tryCount) { task.Result = 1; }
                else { task.Result = 2; }
            }
            else { task.Result = 7; }

            return task.Result;
        }


    }
}
