/*
 * Writes the wizard's Pn1602 and Pn1603 values for one drive axis and commits them through
 * Pn1518/Pn1514. After login and an online-drive match, a read task fills data.Pn1200 and
 * data.Pn1046. A nonzero Pn1200 raises CheckErrorBeforeWrite and skips both the write and the
 * commit. The commit writes 259 to Pn1514 and polls Pn1518 until it reads 259 back. Task IDs 1, 2
 * and 3 mark the read, write and commit steps for the TaskStart/TaskEnd listeners.
 */
using System;
using System.Text;

using DeviceComm.Drive;

using ServoLib.Data;
using ServoLib.Language;

using IXRANEX.MotorLib;

namespace ServoLib.UI
{
    /// <summary>
    /// Worker for the wizard's Pn1602/Pn1603 step; the DrvCommWorker base runs DoWork and supplies
    /// the communication helpers used here.
    /// </summary>
    public class MotorWizardWriteTGainWorker : DrvCommWorker
    {
        /// <summary>
        /// 在写入参数前检查错误
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        /// <summary>
        /// Raises CheckErrorBeforeWrite with the given text; with no subscribers the message is
        /// dropped.
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        /// <summary>
        /// LogIn/LogOut and WorkStart/WorkEnd bracket the run on every path, including a failed
        /// match.
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            LogIn();
            //连接驱动器
            MatchDriveInfoStart_RaiseEvent();
            uint rst = MatchOnlineDriveInfo();
            // Only a match result of exactly 10000 proceeds to the write; MatchDriveInfoEnd
            // reports the result on both branches.
            if (rst == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
                WriteTLoopGainParameters();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
            }
            LogOut();

            this.WorkEnd_RaiseEvent();
        }

        private void WriteTLoopGainParameters()
        {
            // A null at any prerequisite ends the step silently, before any task event is raised:
            // the wizard parameter, data, axis info, drive feature or motor.
            MotorWizardWorkerParameter param = theWorkerParam as MotorWizardWorkerParameter;

            if (param == null) return;

            MotorWizardData data = param.Data;
            if (data == null) return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null) return;

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFea = param.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFea == null) return;
            
            IXRANEX.MotorLib.Motor motor = drvFea.MotorCfg.TheMotor;
            if (motor == null) return;

            //读取状态
            DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            int rst = ExecuteDrvCommTask(task);
            if (rst == 1)
            {
                // data is updated only when the read task returns 1; a failed read still raises
                // TaskEnd and then returns.
                ReadDriveState_ParseCommTask(task, data);
            }
            Delay(100);
            TaskEnd_RaiseEvent(task);
            if (rst != 1)
                return;

            // A nonzero Pn1200 value stops the wizard here with the localized message and no
            // write.
            if (data.Pn1200 != 0)
            {
                string errorMessage = GetCommonString("Error_DrvAlarmUnableRunMotorWizard");
                this.CheckErrorBeforeWrite_RaiseEvent(errorMessage);
            }
            else
            {
                //写入参数
                DrvCommTask taskWrite = WriteTLoopGainParameters_CreateCommTask(2, data, motor, axisInfo);
                TaskStart_RaiseEvent(taskWrite);
                rst = ExecuteDrvCommTask(taskWrite);
                Delay(100);
                TaskEnd_RaiseEvent(taskWrite);
                // The commit handshake runs only after the write task returns 1.
                if (rst != 1)
                    return;

                //确认参数
                DrvCommTask taskConfirm = new DrvCommTask();
                // This task carries no instructions; it only gives listeners an ID 3 start/end
                // pair around the handshake.
                taskConfirm.ID = 3;
                TaskStart_RaiseEvent(taskConfirm);
                rst = WriteTLoopGainParameters_Confirm(taskConfirm, axisInfo);
                Delay(100);
                TaskEnd_RaiseEvent(taskConfirm);
            }
        }

        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, AxisInfo axisInfo)
        {
            // Read addresses are offset by the axis base, so the same numbers serve any axis.
            uint addr = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1200
            DrvCommIns ins = CreateDrvCommIns_ReadPn((uint)1200 + addr, 1);
            task.AddCommIns(ins);
            //Pn1046
            ins = CreateDrvCommIns_ReadPn((uint)1046 + addr, 1);
            // ReadDriveState_ParseCommTask reads by index, so Pn1200 must stay at index 0 and
            // Pn1046 at index 1.
            task.AddCommIns(ins);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
        {
            int index = 0;
            DrvCommIns ins = null;

            //Pn1200
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            index = index + 1;
            //Pn1046
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                // Each field takes the first two bytes of its reply; a missing instruction leaves
                // the field unchanged.
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        /// <summary>
        /// 根据参数由向导界面初始化的数据创建下载到驱动器的命令任务
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data">已设置数据的向导数据</param>
        /// <param name="motor"></param>
        /// <param name="axisInfo"></param>
        /// <returns>已设置下载数据的任务</returns>
        private DrvCommTask WriteTLoopGainParameters_CreateCommTask(int id, MotorWizardData data, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            // Adds one whole-parameter write each for Pn1602 and Pn1603, in that order, and skips
            // either one if the wizard data has no buffer for its ID.
            uint addr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = null;
            uint cx;
            MotorParamBuffer bufferInfo;

            //Pn1602
            cx = (1602 + addr) * 100;
            // The lookup ID is the offset Pn number times 100 with sub-index 0, so with a base of
            // 0 this is 160200.
            bufferInfo = data.GetMotorParamByID(cx);
            if (bufferInfo != null)
            {
                // The buffer is sent as ByteSize/2 consecutive words from the parameter's address,
                // so 2 bytes give 1 word.
                ins = CreateDrvCommIns_WritePn((uint)1602 + addr, (uint)(bufferInfo.ByteSize / 2), bufferInfo.WriteBuffer);
                task.AddCommIns(ins);
            }            

            //Pn1603
            cx = (1603 + addr) * 100;
            bufferInfo = data.GetMotorParamByID(cx);
            if (bufferInfo != null)
            {
                ins = CreateDrvCommIns_WritePn((uint)1603 + addr, (uint)(bufferInfo.ByteSize / 2), bufferInfo.WriteBuffer);
                task.AddCommIns(ins);
            }


            // The task may be empty if neither buffer exists.
            return task;
        }

        /// <summary>
        /// Commits the write: clears Pn1518, writes 259 to Pn1514, then polls Pn1518 for 259.
        /// Stores and returns 1 on a match, 7 on a stop request, and 2 on a failed setup write, a
        /// non-2 read or a timeout.
        /// </summary>
        private int WriteTLoopGainParameters_Confirm(DrvCommTask task, AxisInfo axisInfo)
        {
            uint addr = axisInfo.PnAddrBase;
            ushort state = 0;

            //设置Pn1518 = 0 目的：设置为非参数保存模式
            byte[] buffer = BitConverter.GetBytes(state);
            // A failed Pn1518 clear returns 2 at once, without touching Pn1514.
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)1518 + addr, 1, buffer);
            int rst = ExecuteDrvCommIns(ins);
            if (rst != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            //写入Pn1514 = 0x103 = 259 执行写入的倍率1 及执行写入
            state = 259;
            // 259 is written as one 16-bit word, the same value the poll below waits for.
            buffer = BitConverter.GetBytes(state);
            ins = CreateDrvCommIns_WritePn((uint)1514 + addr, 1, buffer);
            rst = ExecuteDrvCommIns(ins);
            if (rst != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            //读取写入状态 Pn1518
            ins = CreateDrvCommIns_ReadPn((uint)1518 + addr, 1);
            // At most 300 polls, each after Delay(5). A match first seen on poll 300 leaves
            // cycleNum equal to cycleCount and is reported as 2.
            int cycleCount = 300;               //最大循环轮询数
            int cycleNum = 0;
            bool finished = false;
            do
            {
                Delay(5);

                ins.Reset();
                rst = ExecuteDrvCommIns(ins);
                // Only a read result of 2 is decoded, and the loop continues only while reads keep
                // returning 2.
                if (rst == 2)
                {
                    state = BitConverter.ToUInt16(ins.Buffer, 0);
                    // The readback must equal 259 exactly; any other word, including a partial
                    // value, keeps the loop polling.
                    if (state == 259)
                    {
                        finished = true;
                    }
                }
                cycleNum++;
            } while (!finished && !this.isWaitToStop && cycleNum < cycleCount && rst == 2);
            // A stop request takes precedence over a finished readback.
            if (!this.isWaitToStop)
            {
                if (finished && cycleNum < cycleCount)
                {
                    task.Result = 1;
                }
                else
                {
                    task.Result = 2;
                }
            }
            else//退出，报告用户取消
            {
                // Result 7 is the cancel outcome reported to the caller.
                task.Result = 7;
            }
            return task.Result;
        }

        /// <summary>
        /// Looks up a localized common string by key through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
