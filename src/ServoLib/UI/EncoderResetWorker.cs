/*
 * Runs an encoder clear on one servo axis as a background drive-communication job. Once the online
 * drive matches, it reads the encoder type, resolution, position, turns and motor speed. It then
 * checks that the encoder type accepts a reset command and that the motor is stopped, writes the
 * clear sequence, and reads the encoder again. Task IDs 1, 2 and 3 mark these three stages, each
 * bracketed by TaskStart and TaskEnd events, and a failed check is reported through
 * CheckErrorBeforeReset instead of running the write. The EncoderResetData taken from
 * theWorkerParam is both the input (axis, which clear to perform) and the output that the reads
 * fill in.
 */
using System;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    #region 编码器清零
    /// <summary>
    /// Uses the inherited login, drive matching, task execution, Delay and isWaitToStop members,
    /// and adds three events for the reset stage.
    /// </summary>
    public class EncoderResetWorker : DrvCommWorker
    {
        //在检查驱动器错误完成后产生的事件
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeReset;

        /// <summary>
        /// Called only from EncoderReset_RunService when a check fails, and always followed by a
        /// return, so no write reaches the drive after it; the message text is the only payload.
        /// </summary>
        protected void CheckErrorBeforeReset_RaiseEvent(string message)
        {
            if (CheckErrorBeforeReset != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeReset(this, e);
            }
        }

        //在编码器清零执行前产生事件
        public event EventHandler<DrvCommWorkerEventArgs> ResetEncoderRun;

        /// <summary>
        /// Raised on each successful Pn1046 poll whose completion bit is still clear, so
        /// subscribers see it repeatedly while the clear is in progress.
        /// </summary>
        protected void ResetEncoderRun_RaiseEvent()
        {
            if (ResetEncoderRun != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                ResetEncoderRun(this, e);
            }
        }

        //当编码器清零动作完成时产生事件
        public event EventHandler<DrvCommWorkerEventArgs> ResetEncoderFinish;

        /// <summary>
        /// Raised at most once per reset, on the poll that first sees the completion bit, just
        /// before the loop exits.
        /// </summary>
        protected void ResetEncoderFinish_RaiseEvent()
        {
            if (ResetEncoderFinish != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                ResetEncoderFinish(this, e);
            }
        }

        /// <summary>
        /// Clearing runs only when MatchOnlineDriveInfo returns 10000, but MatchDriveInfoEnd is
        /// raised with the match code on both paths, and LogOut and WorkEnd follow either way.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint match = MatchOnlineDriveInfo();
            if (match == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(match);
                EncoderReset_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(match);
            }

            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void EncoderReset_RunService()
        {
            // A wrong parameter type, missing data or missing axis ends the job silently, before
            // any task event is raised.
            var encoderParam = theWorkerParam as EncoderResetWorkerParameter;
            if (encoderParam == null)
                return;

            EncoderResetData data = encoderParam.Data;
            if (data == null)
                return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            // Task 1 refreshes EncoderType and MotorSpeed, which the checks below depend on; if
            // this read does not return 1, those fields keep their earlier values and the method
            // stops right after TaskEnd.
            DrvCommTask task = ReadEncoder_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            int result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                ReadEncoder_ParseCommTask(task, data);
            }
            TaskEnd_RaiseEvent(task);

            if (result != 1)
                return;

            //检查编码器类型是否支持复位命令
            if (!EncoderHelper.EncoderSupportResetCMD(data.EncoderType))
            {
                String msg = "错误：当前编码器类型不支持复位命令！";
                CheckErrorBeforeReset_RaiseEvent(msg);
                return;
            }
            //判断当前电机速度是否为0
            if (data.MotorSpeed != 0)
            {
                // Any nonzero speed, positive or negative, blocks the reset; the value is the one
                // just read from Pn1002 in task 1.
                String msg = "错误：电机运行中，禁止执行编码器复位命令！";
                CheckErrorBeforeReset_RaiseEvent(msg);
                return;
            }

            //Pn1522写入	0000H	清楚所有编码器报警代码
            //Pn1522写入	0008H	清除报警和多圈计数信息
            //Pn1521写入	0000H	清楚所有编码器报警代码
            //Pn1521写入	0008H	清除报警和多圈计数信息
            task = new DrvCommTask();
            // Task 2 carries no instructions of its own; EncoderReset executes individual writes
            // and reads and reports the outcome through task.Result, where 1 lets the job
            // continue.
            task.ID = 2;
            TaskStart_RaiseEvent(task);
            result = EncoderReset(task, data, axisInfo);
            // The pause comes before TaskEnd, so task 3 starts reading at least 100 ms after the
            // last Pn1046 poll.
            Delay(100);
            TaskEnd_RaiseEvent(task);
            if (result != 1)
                return;
            // Task 3 repeats the task 1 read so data reflects the encoder after the clear,
            // including the new TurnsNumber and SingleAbsPosition.
            task = ReadEncoder_CreateCommTask(3, data, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                ReadEncoder_ParseCommTask(task, data);
            }
            //上次读数与本次读数之间至少要有100ms的时间间隔，避免读数不变
            Delay(100);
            TaskEnd_RaiseEvent(task);
        }

        #region 读编码器信息

        /// <summary>
        /// The instructions are added in the fixed order ReadEncoder_ParseCommTask indexes them by:
        /// Pn1605, Pn1607, Pn1016, Pn1002, each offset by the axis's PnAddrBase. For example, with
        /// PnAddrBase 2000 the type is read from address 3605.
        /// </summary>
        private DrvCommTask ReadEncoder_CreateCommTask(int id, EncoderResetData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns comIns = CreateDrvCommIns_ReadPn(1605u + pnAddrBase, 1);
            task.AddCommIns(comIns);
            comIns = CreateDrvCommIns_ReadPn(1607u + pnAddrBase, 2);
            task.AddCommIns(comIns);
            comIns = CreateDrvCommIns_ReadPn(1016u + pnAddrBase, 4);
            task.AddCommIns(comIns);
            comIns = CreateDrvCommIns_ReadPn(1002u + pnAddrBase, 4);
            task.AddCommIns(comIns);
            return task;
        }

        /// <summary>
        /// Each instruction is fetched by the same index used when building the task; a null
        /// instruction leaves its fields unchanged. For example, a raw Pn1605 value of 0x1411 gives
        /// EncoderType 0x11 (low byte) and TurnsBitNumber 0x14 (high byte).
        /// </summary>
        private void ReadEncoder_ParseCommTask(DrvCommTask task, EncoderResetData data)
        {
            //编码器类型  Pn1605
            int index = 0;
            DrvCommIns comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                ushort pnValue = BitConverter.ToUInt16(comIns.Buffer, 0);
                data.EncoderType = (ushort)(pnValue & 0xFF);
                data.TurnsBitNumber = (ushort)((pnValue >> 8) & 0xFF);
            }

            //编码器分辨率  Pn1607
            index++;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                data.Resolution = BitConverter.ToUInt32(comIns.Buffer, 0);
            }

            //绝对值编码器单圈绝对位置  Pn1016
            index++;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                // Pn1016 is read with a count of 4, and its buffer holds two 32-bit values: bytes
                // 0 to 3 are the single-turn position and bytes 4 to 7 the turns count.
                data.SingleAbsPosition = BitConverter.ToInt32(comIns.Buffer, 0);
                data.TurnsNumber = BitConverter.ToInt32(comIns.Buffer, 4);
            }

            //Pn1002
            index++;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                // Only the first four bytes of the Pn1002 read are used; this value feeds the
                // stopped-motor check before a reset.
                data.MotorSpeed = BitConverter.ToInt32(comIns.Buffer, 0);
            }
        }

        #endregion 读编码器信息

        #region 编码器清除操作

        /// <summary>
        /// Both flags true selects the error-and-turns clear, and ResetErrorCMD alone selects the
        /// error-only clear. When ResetErrorCMD is false nothing is written, and the returned value
        /// is whatever task.Result already held.
        /// </summary>
        private int EncoderReset(DrvCommTask task, EncoderResetData data, AxisInfo axisInfo)
        {
            if (data.ResetErrorCMD && data.ResetTurnsNumberCMD)
            {
                ResetEncoderErrorAndTurnsNumber(task, data, axisInfo);
            }
            else if (data.ResetErrorCMD && !data.ResetTurnsNumberCMD)
            {
                ResetEncoderError(task, data, axisInfo);
            }
            return task.Result;
        }

        /// <summary>
        /// Writes 0 then 8 to Pn1522, pauses 10 ms, writes 0 then 8 to Pn1521, and then polls
        /// Pn1046 until bit 0x8 is set. A write returning anything but 1 stops at once with
        /// task.Result 2, and the later parameters stay unwritten.
        /// </summary>
        private void ResetEncoderError(DrvCommTask task, EncoderResetData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            ushort pnValue = 0;
            byte[] pnBuffer = BitConverter.GetBytes(pnValue);
            DrvCommIns comIns = CreateDrvCommIns_WritePn(1522u + pnAddrBase, 1, pnBuffer);
            int result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }
            pnValue = 8;
            pnBuffer = BitConverter.GetBytes(pnValue);
            comIns = CreateDrvCommIns_WritePn(1522u + pnAddrBase, 1, pnBuffer);
            result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }
            Delay(10);
            pnValue = 0;
            pnBuffer = BitConverter.GetBytes(pnValue);
            comIns = CreateDrvCommIns_WritePn(1521u + pnAddrBase, 1, pnBuffer);
            result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }
            pnValue = 8;
            pnBuffer = BitConverter.GetBytes(pnValue);
            comIns = CreateDrvCommIns_WritePn(1521u + pnAddrBase, 1, pnBuffer);
            result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }

            bool complete = false;
            ushort value = 0;
            // The single read instruction is built once and reused on every pass. Unlike the
            // writes, it counts as successful when ExecuteDrvCommIns returns 2, and only then is
            // its buffer parsed.
            comIns = CreateDrvCommIns_ReadPn(1046u + pnAddrBase, 2);
            do
            {
                Delay(10);
                //此处单独读取命令来获取返回的值
                comIns.Reset();
                result = ExecuteDrvCommIns(comIns);
                if (result == 2)
                {
                    value = BitConverter.ToUInt16(comIns.Buffer, 0);
                    data.Pn1046 = value;
                    // For example, a value of 0x000C has bit 0x8 set and ends the loop, while
                    // 0x0004 does not and raises ResetEncoderRun for another pass.
                    if ((value & 0x8) == 0x8)
                    {
                        complete = true;
                        ResetEncoderFinish_RaiseEvent();
                    }
                    else
                    {
                        ResetEncoderRun_RaiseEvent();
                    }
                }

            } while (!isWaitToStop && !complete && result == 2);

            // A poll that returned anything other than 2 ends the loop and marks the task failed.
            if (result != 2)
            {
                task.Result = 2;
                return;
            }

            task.Result = 1;
        }

        /// <summary>
        /// Follows the same sequence as ResetEncoderError, including the 10 ms pause between the
        /// Pn1522 and Pn1521 writes, but writes 4 instead of 8 and waits for bit 0x4 of Pn1046.
        /// </summary>
        private void ResetEncoderErrorAndTurnsNumber(DrvCommTask task, EncoderResetData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            ushort pnValue = 0;
            byte[] pnBuffer = BitConverter.GetBytes(pnValue);
            DrvCommIns comIns = CreateDrvCommIns_WritePn(1522u + pnAddrBase, 1, pnBuffer);
            int result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }
            pnValue = 4;
            pnBuffer = BitConverter.GetBytes(pnValue);
            comIns = CreateDrvCommIns_WritePn(1522u + pnAddrBase, 1, pnBuffer);
            result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }
            Delay(10);
            pnValue = 0;
            pnBuffer = BitConverter.GetBytes(pnValue);
            comIns = CreateDrvCommIns_WritePn(1521u + pnAddrBase, 1, pnBuffer);
            result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }
            pnValue = 4;
            pnBuffer = BitConverter.GetBytes(pnValue);
            comIns = CreateDrvCommIns_WritePn(1521u + pnAddrBase, 1, pnBuffer);
            result = ExecuteDrvCommIns(comIns);
            if (result != 1)
            {
                task.Result = 2;
                return;
            }

            bool complete = false;
            ushort value = 0;
            comIns = CreateDrvCommIns_ReadPn(1046u + pnAddrBase, 2);
            do
            {
                Delay(10);
                //此处单独读取命令来获取返回的值
                comIns.Reset();
                result = ExecuteDrvCommIns(comIns);
                if (result == 2)
                {
                    value = BitConverter.ToUInt16(comIns.Buffer, 0);
                    data.Pn1046 = value;
                    // For example, 0x0004 or 0x000C completes the wait, while 0x0008 alone does
                    // not.
                    if ((value & 0x4) == 0x4)
                    {
                        complete = true;
                        ResetEncoderFinish_RaiseEvent();
                    }
                    else
                    {
                        ResetEncoderRun_RaiseEvent();
                    }
                }

            } while (!isWaitToStop && !complete && result == 2);

            if (result != 2)
            {
                task.Result = 2;
                return;
            }

            task.Result = 1;
        }

        #endregion 编码器清除操作
    }
    #endregion 编码器清零


}
