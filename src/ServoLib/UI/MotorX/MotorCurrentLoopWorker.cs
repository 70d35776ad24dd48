/*
 * Runs one current-loop test on an online drive axis as a background worker. DoWork logs in and
 * matches the online drive; only on a match code of 10000 does it run the test sequence. The
 * sequence reads the alarm and configuration registers, writes the test gains and limits, starts
 * the chosen output mode, then sends a notice and polls until the drive echoes it. Each step is a
 * numbered task wrapped in start and end events. Any failed step ends the sequence early, but
 * logout and the work-end event still run.
 */
using System;
using System.Text;
using DeviceComm;
using DeviceComm.Drive;
using ServoLib.UI.LanguageX;
using ServoLib.Data;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Holds no fields of its own; the worker parameter, stop flag and communication calls come
    /// from the base worker.
    /// </summary>
    public class MotorCurrentLoopWorker : DrvCommWorker
    {
        /// <summary>
        /// Raised when a drive register read shows the test must not start, with a localized
        /// message, before any parameter has been written.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Message = message;
                CheckErrorBeforeWrite(this, args);
            }
        }

        /// <summary>
        /// Both branches raise the match-end event with the same result, so listeners always see
        /// the match outcome before work ends.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint result = MatchOnlineDriveInfo();
            if (result == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(result);
                TLoopTune_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(result);
            }
            // Runs whether or not matching or the test succeeded, so every login is paired with a
            // logout.
            LogOut();
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Each guard below returns silently without raising any task or error event, so a missing
        /// parameter, data, axis, feature or motor shows only as start and end events with nothing
        /// between.
        /// </summary>
        private void TLoopTune_RunService()
        {
            MotorWizardWorkerParameterX workerParam = theWorkerParam as MotorWizardWorkerParameterX;
            if (workerParam == null) return;

            MotorWizardDataX data = workerParam.Data;
            if (data == null) return;

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null) return;

            var feature = workerParam.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (feature == null) return;

            var theMotor = feature.MotorCfg.TheMotor;
            if (theMotor == null) return;

            DrvCommTask task;
            int result;

            //读取驱动器报警信息和系统配置
            task = ReadDriveState_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            // The buffers are parsed only on a result of 1; a failed read leaves Pn1200 and Pn1046
            // as they were.
            if (result == 1)
            {
                ReadDriveState_ParseCommTask(task, data);
            }
            // The delay and the end event run even when the read failed, so every started task is
            // closed before the early return.
            Delay(100);
            TaskEnd_RaiseEvent(task);

            if (result != 1) return;

            // Any nonzero alarm value blocks the test.
            if (data.Pn1200 != 0)
            {
                string strMessage = GetCommonString("Comm_DrvAlarmUnableRunMotorWizardError");
                CheckErrorBeforeWrite_RaiseEvent(strMessage);
                return;
            }

            // Bit 0x0002 of the system configuration must be set; otherwise the test stops here,
            // before any write.
            if ((data.Pn1046 & 0x0002) == 0)
            {
                string strMessage = GetCommonString("Comm_DrvDiscUnableRunError");
                CheckErrorBeforeWrite_RaiseEvent(strMessage);
                return;
            }
            //设置试验参数
            task = WriteTestParameters_CreateCommTask(2, data, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            Delay(100);
            TaskEnd_RaiseEvent(task);
            // A failed parameter write stops before the run command, so the test never starts with
            // partly written parameters.
            if (result != 1) return;
            //开始测试
            task = RunTest_CreateCommTask(3, data, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            Delay(100);
            TaskEnd_RaiseEvent(task);
            if (result != 1) return;
            //通知设置
            task = new DrvCommTask();
            task.ID = 4;
            TaskStart_RaiseEvent(task);
            result = WriteCMD_Confirm(task, axisInfo);
            // The wait scales with the output time, e.g. an OutputTime of 3000 gives
            // 3000/1000*2+500 = 506. The confirm result is not checked before this wait.
            Delay(data.OutputTime/1000*2 + 500);
            TaskEnd_RaiseEvent(task);
        }

        /// <summary>
        /// Every address is the parameter number plus the axis PnAddrBase; with a base of 5000,
        /// PN_1200 would be read at 6200.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardDataX data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //PN_1200  驱动器报警状态
            DrvCommIns ins = CreateDrvCommIns_ReadPn(1200u + pnAddrBase, 1);
            task.AddCommIns(ins);

            //PN_1046  系统配置
            ins = CreateDrvCommIns_ReadPn(1046u + pnAddrBase, 1);
            task.AddCommIns(ins);

            return task;
        }
        /// <summary>
        /// Instructions are fetched by position, so this order must match
        /// ReadDriveState_CreateCommTask: index 0 is PN_1200, index 1 is PN_1046. Each value is
        /// taken from the first two bytes of the buffer in the machine's byte order.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardDataX data)
        {
            int i = 0;

            //PN_1200 驱动器报警状态
            DrvCommIns ins = task.GetCommIns(i);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
            i++;
            //PN_1046 系统配置
            ins = task.GetCommIns(i);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        /// <summary>
        /// Writes four parameters in order as one task. Each value is encoded with BitConverter in
        /// the width of its declared type and written with a count of 1.
        /// </summary>
        private DrvCommTask WriteTestParameters_CreateCommTask(int id, MotorWizardDataX data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = null;
            byte[] buffer = null;

            //比例增益 PN242
            buffer = BitConverter.GetBytes(data.Kp);
            ins = CreateDrvCommIns_WritePn(242u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);
            //积分时间常数 PN243
            buffer = BitConverter.GetBytes(data.Ki);
            ins = CreateDrvCommIns_WritePn(243u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            //试验电流 PN1501
            buffer = BitConverter.GetBytes(data.TargetTorque);
            ins = CreateDrvCommIns_WritePn(1501u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);
            //输出时间 PN1520
            buffer = BitConverter.GetBytes(data.OutputTime);
            ins = CreateDrvCommIns_WritePn(1520u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Writes PN1519 twice: first 0, then after a 10-unit delay the mode code. OutputMode 0
        /// maps to 1, 1 to 5, 2 to 3 and 3 to 7.
        /// </summary>
        private DrvCommTask RunTest_CreateCommTask(int id, MotorWizardDataX data, AxisInfo axisInfo)
        {
            //使用单个指令集合，以保证命令写入的连续性

            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            ushort func = 0;
            byte[] buffer = BitConverter.GetBytes(func);
            DrvCommIns ins = CreateDrvCommIns_WritePn(1519u + pnAddrBase, 1, buffer);
            ins.DelayAfterExe = 10;
            task.AddCommIns(ins);

            // An OutputMode outside 0 to 3 leaves func at 0, so the second write repeats the 0
            // written just above.
            if (data.OutputMode == 0) //MTPA
            {
                func = 1;
            }
            else if (data.OutputMode == 1) //自动换相
            {
                func = 5;
            }
            else if (data.OutputMode == 2) //U相通电
            {
                func = 3;
            }
            else if (data.OutputMode == 3) //最大相通电
            {
                func = 7;
            }
            buffer = BitConverter.GetBytes(func);
            ins = CreateDrvCommIns_WritePn(1519u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);


            return task;
        }


        /// <summary>
        /// Returns 1 when the drive echoes the notice value, 7 when a stop was requested, and 2 in
        /// every other case.
        /// </summary>
        private int WriteCMD_Confirm(DrvCommTask task, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            ushort value = 0x103;
            byte[] buffer = BitConverter.GetBytes(value);

            //发送通知
            DrvCommIns ins = CreateDrvCommIns_WritePn(1514u + pnAddrBase, 1, buffer);
            // A failed notice write returns 2 at once without polling.
            int result = ExecuteDrvCommIns(ins);
            if (result != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            //检测返回
            ins = CreateDrvCommIns_ReadPn(1518u + pnAddrBase, 1);
            // Polls up to 300 times with Delay(5) before each read.
            int maxCount = 300;
            int counter = 0;
            bool isOK = false;
            do
            {
                Delay(5);
                // The same read instruction is reused on every pass, so it is reset before each
                // execution.
                ins.Reset();
                result = ExecuteDrvCommIns(ins); //这里可能返回0
                // Only a result of 2 lets the buffer be parsed. Any other result also ends the
                // loop through the while condition, and the method then returns 2.
                if (result == 2)
                {
                    ushort notice = BitConverter.ToUInt16(ins.Buffer, 0);
                    if (notice == value)
                    {
                        isOK = true;
                    }
                }
                counter++;
            }
            while (isOK == false && isWaitToStop == false && counter < maxCount && result == 2);

            // A stop request takes precedence: it gives 7 even if the echo already matched.
            if (isWaitToStop == false)
            {
                // Success needs both a match and a counter below 300, so a match on the 300th read
                // still returns 2.
                if (isOK == true && counter < maxCount)
                {
                    task.Result = 1;
                }
                else
                {
                    task.Result = 2;
                }
            }
            else
            {
                task.Result = 7;
            }
            return task.Result;
        }

        /// <summary>
        /// Looks up a localized message by its resource key.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
