/*
 * Runs the encoder step of the motor wizard for one drive axis. After login and an online-drive
 * match, it reads Pn1601 and Pn1200, and if Pn1200 is nonzero it raises CheckErrorBeforeWrite and
 * writes nothing. Otherwise it sends one task that writes Pn1605, Pn1607, the encoder offset in
 * Pn1629 and the Pn1601.2 bit field, then commits through Pn1518/Pn1514 with the value 2. The
 * Pn1601 word cached by the read task is the base for the Pn1601.2 merge, so the read must run
 * first in the same pass. Task IDs 1, 2 and 3 mark the read, write and commit steps for the
 * TaskStart/TaskEnd listeners.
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
    /// 读取驱动器状态并写入编码器参数值
    /// </summary>
    public class MotorWizardWriteEncoderWorker : DrvCommWorker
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
        /// WorkStart/WorkEnd and LogIn/LogOut bracket the whole run on every path, including a
        /// failed drive match.
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            LogIn();
            //连接驱动器
            MatchDriveInfoStart_RaiseEvent();
            uint rst = MatchOnlineDriveInfo( );
            // The encoder write runs only for a match result of exactly 10000; MatchDriveInfoEnd
            // reports the result either way.
            if (rst == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
                WriteEncoderParameters();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
            }
            LogOut();

            this.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 向驱动器写入编码器参数
        /// </summary>
        private void WriteEncoderParameters()
        {
            // Any null prerequisite ends the method quietly, before any task event is raised: the
            // wizard parameter, its data, the axis info, the drive feature or the configured
            // motor.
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
            DrvCommTask task = ReadDriveState_CreateCommTask(1, data, motor, axisInfo);
            TaskStart_RaiseEvent(task);
            int rst = ExecuteDrvCommTask(task);
            // Parsing, and so the thePn1601Value update, happens only on a task result of 1;
            // TaskEnd is raised for the read even when it fails.
            if (rst == 1)
            {
                ReadDriveState_ParseCommTask(task, data);
            }
            Delay(100);
            TaskEnd_RaiseEvent(task);
            if (rst != 1)
                return;

            // A nonzero Pn1200 readback blocks every encoder write and reports the localized
            // message instead.
            if (data.Pn1200 != 0)
            {
                string errorMessage = GetCommonString("Error_DrvAlarmUnableRunMotorWizard");
                this.CheckErrorBeforeWrite_RaiseEvent(errorMessage);
            }
            else
            {
                //写入参数
                DrvCommTask taskWrite = WriteEncoderParameters_CreateCommTask(2, data, motor, axisInfo);
                TaskStart_RaiseEvent(taskWrite);
                rst = ExecuteDrvCommTask(taskWrite);
                Delay(100);
                TaskEnd_RaiseEvent(taskWrite);
                // A failed write task (result other than 1) skips the commit handshake entirely.
                if (rst != 1)
                    return;

                //确认参数
                DrvCommTask taskConfirm = new DrvCommTask();
                // This task has no instructions; it exists so listeners see a start/end pair with
                // ID 3 around the handshake.
                taskConfirm.ID = 3;
                TaskStart_RaiseEvent(taskConfirm);
                rst = WriteEncoderParameters_Confirm(taskConfirm, axisInfo);
                Delay(100);
                TaskEnd_RaiseEvent(taskConfirm);
            }
        }

        //State
        private ushort thePn1601Value = 0;

        /// <summary>
        /// 读取驱动器状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <param name="motor"></param>
        /// <param name="axisInfo"></param>
        /// <returns></returns>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            // Pn addresses are offset by the axis base, so the same numbers address any axis.
            uint addr = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1601.1
            DrvCommIns ins = CreateDrvCommIns_ReadPn((uint)1601 + addr, 1);
            task.AddCommIns(ins);

            //Pn1200
            ins = CreateDrvCommIns_ReadPn((uint)1200 + addr, 1);
            // ReadDriveState_ParseCommTask depends on this order: instruction 0 is Pn1601 and
            // instruction 1 is Pn1200.
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// 解析驱动器状态
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
        {
            int index = 0;
            DrvCommIns ins = null;

            //Pn1601.1
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                // Keeps the whole Pn1601 word so the write task can replace only the Pn1601.2
                // bits. If the instruction is missing, the previous value or the initial 0 stays.
                thePn1601Value = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            index = index + 1;

            //Pn1200
            ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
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
        private DrvCommTask WriteEncoderParameters_CreateCommTask(int id, MotorWizardData data, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            // Builds one task whose instructions, in order, are Pn1605, Pn1607 (only if known),
            // Pn1629 and Pn1601, all at the axis-offset addresses.
            uint addr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1605 上1下0 2执行一次  4执行重启驱动器一次
            ushort pn1605 = 0;
            // pn1605 starts from 0 rather than from a drive readback, so every bit outside the two
            // merged fields is written as 0.
            ushort reg = 0;
            // Sub-parameter ID is the offset Pn number times 100 plus the sub-index, so with a
            // base of 0 this is 160501.
            uint addrPn = (1605 + addr) * 100 + 1;
            IXRANEX.MotorLib.MotorParam mp = motor.GetParamByID(addrPn);
            MotorParamBuffer mpb = data.GetMotorParamByID(addrPn);
            if (mp != null && mpb != null)
            {
                reg = BitConverter.ToUInt16(mpb.WriteBuffer, 0);
                pn1605 = (ushort)(pn1605 & (~mp.BitMask16Bit));
                // Clears the field's mask bits, then ORs in the shifted wizard value. With mask
                // 0x000F, offset 0 and wizard value 2, the result is 0x0002.
                pn1605 = (ushort)(pn1605 | (((ushort)(reg << mp.BitOffset)) & mp.BitMask16Bit));
            }
            reg = 0;
            addrPn = (1605 + addr) * 100 + 2;
            mp = motor.GetParamByID(addrPn);
            mpb = data.GetMotorParamByID(addrPn);
            // The second field (sub-index 2) is merged into the same word, so both sub-fields go
            // out in one Pn1605 write; a missing definition leaves its bits at 0.
            if (mp != null && mpb != null)
            {
                reg = BitConverter.ToUInt16(mpb.WriteBuffer, 0);
                pn1605 = (ushort)(pn1605 & (~mp.BitMask16Bit));
                pn1605 = (ushort)(pn1605 | (((ushort)(reg << mp.BitOffset)) & mp.BitMask16Bit));
            }
            byte[] buffer = BitConverter.GetBytes(pn1605);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)1605 + addr, 1, buffer);
            task.AddCommIns(ins);

            //Pn1607 电机额定转速
            addrPn = (1607 + addr) * 100;
            // Pn1607 is looked up as a whole parameter (sub-index 0 in the ID). Its address is
            // mp.Index plus the axis base, and its word count is DataByteSize/2, so 4 bytes give 2
            // words. It is left out of the task if either side lacks the ID.
            mp = motor.GetParamByID(addrPn);
            mpb = data.GetMotorParamByID(addrPn);
            if (mp != null && mpb != null)
            {
                ins = CreateDrvCommIns_WritePn(mp.Index + addr, (uint)(ushort)(mp.DataByteSize / 2), mpb.WriteBuffer);
                task.AddCommIns(ins);
            }

            //Pn1629 Encoder Offset
            buffer = BitConverter.GetBytes(data.EncoderOffset);
            // The encoder offset is sent unconditionally as 2 words at Pn1629, using whatever
            // bytes BitConverter.GetBytes produces for data.EncoderOffset.
            ins = CreateDrvCommIns_WritePn((uint)1629 + addr, 2, buffer);
            task.AddCommIns(ins);

            //Pn1601.2
            ushort pn1601;
            pn1601 = thePn1601Value;

            // Unlike Pn1605, this merge starts from the cached drive word, so all other Pn1601
            // bits keep their current values.
            reg = 0;
            addrPn = (1601 + addr) * 100 + 2;
            mp = motor.GetParamByID(addrPn);
            mpb = data.GetMotorParamByID(addrPn);
            if (mp != null && mpb != null)
            {
                reg = BitConverter.ToUInt16(mpb.WriteBuffer, 0);
                pn1601 = (ushort)(pn1601 & (~mp.BitMask16Bit));
                // Same clear-then-OR merge as above, applied to the Pn1601.2 mask and offset.
                pn1601 = (ushort)(pn1601 | (((ushort)(reg << mp.BitOffset)) & mp.BitMask16Bit));
            }
            buffer = BitConverter.GetBytes(pn1601);
            // Pn1601 is the last instruction in the task, after the encoder values.
            ins = CreateDrvCommIns_WritePn((uint)1601 + addr, 1, buffer);
            task.AddCommIns(ins);
            return task;
        }

        /// <summary>
        /// Commits the encoder write: clears Pn1518, writes 2 to Pn1514, then polls Pn1518 for a
        /// readback of 2. Stores and returns 1 on a match, 7 on a stop request, and 2 on any
        /// failure or timeout.
        /// </summary>
        private int WriteEncoderParameters_Confirm(DrvCommTask task, AxisInfo axisInfo)
        {
            uint addr = axisInfo.PnAddrBase;
            ushort state = 0;

            //设置Pn1518 = 0 目的：设置为非参数保存模式
            byte[] buffer = BitConverter.GetBytes(state);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)1518 + addr, 1, buffer);
            int rst = ExecuteDrvCommIns(ins);
            if (rst != 1)
            {
                // A setup write returning anything but 1 ends with result 2 before polling starts.
                task.Result = 2;
                return task.Result;
            }

            //写入Pn1514 = 2 执行写入
            state = 2;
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
            // Up to 300 polls, each after Delay(5). A match found only on poll 300 leaves cycleNum
            // equal to cycleCount and is still reported as 2.
            int cycleCount = 300;               //最大循环轮询数
            int cycleNum = 0;
            bool finished = false;
            do
            {
                Delay(5);

                // The single read instruction is reused, so it is reset before every poll.
                ins.Reset();
                rst = ExecuteDrvCommIns(ins);
                // Only a read result of 2 is decoded; any other result also stops the loop on the
                // next condition check.
                if (rst == 2)
                {
                    state = BitConverter.ToUInt16(ins.Buffer, 0);
                    if (state == 2)
                    {
                        finished = true;
                    }
                }
                cycleNum++;
            } while (!finished && !this.isWaitToStop && cycleNum < cycleCount && rst == 2);
            // A stop request wins over a completed readback and yields result 7.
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
