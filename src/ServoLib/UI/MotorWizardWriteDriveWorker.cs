/*
 * Runs one motor-wizard download for a drive axis on the worker thread. After login and an
 * online-drive match, it reads Pn1601 and Pn1200, and if Pn1200 is nonzero it raises
 * CheckErrorBeforeWrite and writes nothing. Otherwise it writes the wizard's Pn1601.1 bit field
 * and then commits it through Pn1518/Pn1514 with polling. The Pn1601 word read by the first task
 * is kept in a field and reused by the write task, so the read must come before the write in the
 * same run. Each step is wrapped in TaskStart/TaskEnd events with IDs 1, 2 and 3.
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
    /// 读取驱动器状态并写入参数值
    /// </summary>
    public class MotorWizardWriteDriveWorker : DrvCommWorker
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
        /// Work always begins and ends with WorkStart/WorkEnd and a LogIn/LogOut pair, whether or
        /// not the drive match succeeds.
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            LogIn();
            //连接驱动器
            MatchDriveInfoStart_RaiseEvent();
            uint rst = MatchOnlineDriveInfo();
            // Only a match result of exactly 10000 lets the parameter write run; MatchDriveInfoEnd
            // reports the result on both branches.
            if (rst == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
                WriteDriveParameters();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(rst);
            }
            LogOut();

            this.WorkEnd_RaiseEvent();
        }

        private void WriteDriveParameters()
        {
            // Each prerequisite is checked in turn: a worker parameter of the wizard type, its
            // data, the axis info, the drive feature for that axis, and the configured motor. A
            // null from any of these checks ends the write silently, before any task event is
            // raised.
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
            this.TaskStart_RaiseEvent(task);
            int rst = this.ExecuteDrvCommTask(task);
            // The reply is parsed only when the task result is 1, but TaskEnd is still raised for
            // a failed read before returning.
            if (rst == 1)
            {
                ReadDriveState_ParseCommTask(task, data);
            }
            this.Delay(10);
            this.TaskEnd_RaiseEvent(task);
            if (rst != 1)
                return;

            // A nonzero Pn1200 value read back from the drive stops the wizard here: the localized
            // message goes out through CheckErrorBeforeWrite and no write or commit task is built.
            if (data.Pn1200 != 0)
            {
                string errorMessage = GetCommonString("Error_DrvAlarmUnableRunMotorWizard");
                this.CheckErrorBeforeWrite_RaiseEvent(errorMessage);
            }
            else
            {
                //写入参数
                DrvCommTask taskWrite = WriteDriveParameters_CreateCommTask(2, data, motor, axisInfo);
                TaskStart_RaiseEvent(taskWrite);
                rst = ExecuteDrvCommTask(taskWrite);
                Delay(10);
                TaskEnd_RaiseEvent(taskWrite);
                // The commit step runs only after the write task returns 1, so a failed write is
                // never followed by Pn1518/Pn1514 traffic.
                if (rst != 1)
                    return;

                //确认参数
                DrvCommTask taskConfirm = new DrvCommTask();
                // This task carries no instructions; it only gives listeners an ID 3 start/end
                // pair while WriteDriveParameters_Confirm sends single instructions and fills in
                // its Result.
                taskConfirm.ID = 3;
                TaskStart_RaiseEvent(taskConfirm);
                rst = WriteDriveParameters_Confirm(taskConfirm, axisInfo);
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
            // Every Pn address below is offset by the axis base, so the same Pn numbers serve any
            // axis.
            uint addr = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1601.1
            DrvCommIns ins = CreateDrvCommIns_ReadPn((uint)1601 + addr, 1);
            task.AddCommIns(ins);

            //Pn1200
            ins = CreateDrvCommIns_ReadPn((uint)1200 + addr, 1);
            // Order matters: ReadDriveState_ParseCommTask takes instruction 0 as Pn1601 and
            // instruction 1 as Pn1200.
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
                // Caches the whole Pn1601 word so the later write can change only the Pn1601.1
                // bits. If the instruction is missing, the value from an earlier run, or the
                // initial 0, is kept.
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
        private DrvCommTask WriteDriveParameters_CreateCommTask(int id, MotorWizardData data, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            uint addr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //Pn1601.1
            ushort pn1601;
            pn1601 = thePn1601Value;

            ushort reg;
            reg = 0;
            // Motor parameter IDs are the axis-offset Pn number times 100 plus the sub-index; with
            // a base of 0, Pn1601.1 becomes 160101.
            uint addrPn = (1601 + addr) * 100 + 1;
            IXRANEX.MotorLib.MotorParam mp = motor.GetParamByID(addrPn);
            MotorParamBuffer mpb = data.GetMotorParamByID(addrPn);
            // If either the motor definition or the wizard buffer lacks this sub-parameter, the
            // cached Pn1601 word is written back unchanged.
            if (mp != null && mpb != null)
            {
                reg = BitConverter.ToUInt16(mpb.WriteBuffer, 0);
                pn1601 = (ushort)(pn1601 & (~mp.BitMask16Bit));
                // Read-modify-write of the bit field: clear the mask bits, shift the wizard value
                // into place and mask it. With mask 0x00F0, offset 4, cached 0x1234 and wizard
                // value 5, clearing gives 0x1204, and OR-ing 0x0050 gives 0x1254.
                pn1601 = (ushort)(pn1601 | (((ushort)(reg << mp.BitOffset)) & mp.BitMask16Bit));
            }
            byte[] buffer = BitConverter.GetBytes(pn1601);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)1601 + addr, 1, buffer);
            task.AddCommIns(ins);

            return task;
        } 
       
        /// <summary>
        /// Commits the written values: clears Pn1518, writes 3 to Pn1514, then polls Pn1518 until
        /// it reads 3. Stores and returns 1 on a matching readback, 7 on a stop request, and 2
        /// otherwise.
        /// </summary>
        private int WriteDriveParameters_Confirm(DrvCommTask task, AxisInfo axisInfo)
        {
            uint addr = axisInfo.PnAddrBase;
            ushort state = 0;

            //设置Pn1518 = 0 目的：设置为非参数保存模式
            byte[] buffer = BitConverter.GetBytes(state);
            DrvCommIns ins = CreateDrvCommIns_WritePn((uint)1518 + addr, 1, buffer);
            int rst = ExecuteDrvCommIns(ins);
            if (rst != 1)
            {
                // Either setup write returning anything but 1 ends with result 2 and no polling.
                task.Result = 2;
                return task.Result;
            }

            //写入Pn1514 = 3 执行写入
            state = 3;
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
            // At most 300 polls, each after Delay(5). A match on the 300th poll leaves cycleNum
            // equal to cycleCount, so it is still reported as 2.
            int cycleCount = 300;               //最大循环轮询数
            int cycleNum = 0;
            bool finished = false;
            do
            {
                Delay(5);

                // The same read instruction is reused across polls, so it is reset before each
                // execution.
                ins.Reset();
                rst = ExecuteDrvCommIns(ins);
                // Only a read result of 2 has its buffer decoded; any other result also ends the
                // loop.
                if (rst == 2)
                {
                    state = BitConverter.ToUInt16(ins.Buffer, 0);
                    if (state == 3)
                    {
                        finished = true;
                    }
                }
                cycleNum++;
            } while (!finished && !this.isWaitToStop && cycleNum < cycleCount && rst == 2);
            // A stop request takes precedence, so result 7 is reported even if the readback had
            // already matched.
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
