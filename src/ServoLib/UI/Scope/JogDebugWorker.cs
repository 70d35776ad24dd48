/*
 * Starts a JOG trial run on one servo axis: it reads the alarm, ready and mode parameters, checks
 * them, then writes the ramp time, speed, direction and run mode in one task. DoWork logs in and
 * matches the online drive, running RunJogDebug only when the match result is 10000, and logs out
 * after either branch. RunJogDebug stores the read values in the shared OscDebugData and reports a
 * failed check through CheckDriveState instead of writing.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using ServoLib.DataX;
using DeviceComm.Drive;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Data;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI.Scope
{
    class JogDebugWorker : DrvCommWorker
    {
        /// <summary>
        /// Listeners get a key string such as Osci_DrvAlarm naming which check failed; the event is
        /// skipped when no handler is attached.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>驱动器状态检查事件</summary>
        /// <param name="message">错误提示字符串</param>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckDriveState(this, e);
            }
        }

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            MatchDriveInfoStart_RaiseEvent();
            uint matchDrvRes = MatchOnlineDriveInfo();
            if (matchDrvRes == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvRes);
                {
                    RunJogDebug();
                }
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvRes);
            }
            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void RunJogDebug()
        {
            // Any missing parameter object, data, axis or drive info ends the run before any task
            // starts.
            OscDebugWorkerParam param = theWorkerParam as OscDebugWorkerParam;
            if (param == null)
            {
                return;
            }

            OscDebugData debugData = param.Data;
            if (debugData == null)
            {
                return;
            }

            AxisInfo axisInfo = debugData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }

            int taskId = 1;
            DrvCommTask drvCommTask = ReadDriveState_CreateCommTask(taskId, axisInfo);
            TaskStart_RaiseEvent(drvCommTask);
            int drvCommTaskRes = ExecuteDrvCommTask(drvCommTask);
            // Parsing happens only on a result of 1, and a failed read returns after TaskEnd so
            // nothing is written.
            if (drvCommTaskRes == 1)
            {
                ReadDriveState_ParseCommTask(drvCommTask, debugData);
            }
            TaskEnd_RaiseEvent(drvCommTask);

            if (drvCommTaskRes != 1)
            {
                return;
            }
            if (CheckState(debugData) == false)
            {
                return;
            }

            taskId = 2;
            drvCommTask = WriteJogDebug_CreateCommTask(taskId, debugData, axisInfo);
            TaskStart_RaiseEvent(drvCommTask);
            drvCommTaskRes = ExecuteDrvCommTask(drvCommTask);
            TaskEnd_RaiseEvent(drvCommTask);
        }

        private DrvCommTask ReadDriveState_CreateCommTask(int taskId, AxisInfo axisInfo)
        {
            uint pnAddr2Base = axisInfo.PnAddrBase;
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = taskId;

            // Reads go to 0x416, 0x4B0 and 0x5DC plus the axis base; these are 1046, 1200 and 1500
            // and fill Pn1046, Pn1200 and Pn1500.
            DrvCommIns commIns1046 = CreateDrvCommIns_ReadPn(0x416 + pnAddr2Base, 1);
            drvCommTask.AddCommIns(commIns1046);
            DrvCommIns commIns1200 = CreateDrvCommIns_ReadPn(0x4B0 + pnAddr2Base, 1);// 报警码
            drvCommTask.AddCommIns(commIns1200);
            DrvCommIns commIns1500 = CreateDrvCommIns_ReadPn(0x5DC + pnAddr2Base, 1);
            drvCommTask.AddCommIns(commIns1500);

            return drvCommTask;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            // GetCommIns indices must match the order of AddCommIns above, and each value is taken
            // from the first two bytes of its buffer.
            DrvCommIns commIns = task.GetCommIns(0);
            if (commIns != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            commIns = task.GetCommIns(1);
            if (commIns != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            commIns = task.GetCommIns(2);
            if (commIns != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }
        }

        private DrvCommTask WriteJogDebug_CreateCommTask(int taskId, OscDebugData data, AxisInfo axisInfo)
        {
            uint pnAddr2Base = axisInfo.PnAddrBase;
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = taskId;

            //Trial Run Acceleration/Deceleration Rate
            byte[] bufferVal = System.BitConverter.GetBytes(data.JogAccDecTime);
            // 0x5E5 and 0x5E6 are 1509 and 1510 past the axis base; the buffer length follows the
            // type of JogAccDecTime and JogSpeed as GetBytes produces it.
            DrvCommIns commIns = CreateDrvCommIns_WritePn(0x5E5 + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            //Trial Run Operating Speed Reference
            bufferVal = System.BitConverter.GetBytes(data.JogSpeed);
            commIns = CreateDrvCommIns_WritePn(0x5E6 + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            //Trial Run Mode
            ushort valueDirection = 0x4;
            // Direction 0 maps to 4 and 1 maps to 8; any other value keeps the default of 4, so it
            // is sent the same as direction 0.
            if (data.JogDirection == 0)
            {
                valueDirection = 4;
            }
            else if (data.JogDirection == 1)
            {
                valueDirection = 8;
            }
            bufferVal = System.BitConverter.GetBytes(valueDirection);
            commIns = CreateDrvCommIns_WritePn(0x5EF + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            ushort valrunMode = 0x0003;//（运行模式->3 : JOG试运行）
            bufferVal = System.BitConverter.GetBytes(valrunMode);
            // The run mode is added last, so within the task the ramp, speed and direction writes
            // come before the mode change.
            commIns = CreateDrvCommIns_WritePn(0x5DC + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);

            return drvCommTask;
        }

        private bool CheckState(OscDebugData data)
        {
            // Alarm codes 0, 0x33 and 0x39 pass; any other value stops the run before the ready
            // and mode checks.
            if (data.Pn1200 != 0 && data.Pn1200 != 0x33 && data.Pn1200 != 0x39) //驱动器出现报警
            {
                string errorHint = "Osci_DrvAlarm";
                CheckDriveState_RaiseEvent(errorHint);
                return false;
            }
            // Bit 1 of Pn1046 must be set: 0x0002 passes, 0x0001 fails.
            if ((data.Pn1046 & 0x0002) == 0) //Servo READY 状态信息-准备好= 0
            {
                string errorHint = "Osci_DrvDisconn";
                CheckDriveState_RaiseEvent(errorHint);
                return false;
            }
            // Starting is allowed from mode 0, 3 or 11, so a drive already in mode 3 can be sent
            // the start sequence again.
            if (data.Pn1500 != 0x0 && data.Pn1500 != 0x3 && data.Pn1500 != 0xB)//空闲模式(0)、JOG Trial Run模式(3)或模式11
            {
                string errorHint = "Osci_DrvOnOtherModelUnableJogDebug";
                CheckDriveState_RaiseEvent(errorHint);
                return false;
            }
            return true;
        }
    }
}
