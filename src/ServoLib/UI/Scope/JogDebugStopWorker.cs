/*
 * Stops a JOG trial run on one servo axis by reading three drive parameters, checking them, and
 * only then writing the stop bit. DoWork logs in and matches the online drive, then calls
 * JogDebugStop only when the match result equals 10000; LogOut and WorkEnd follow either branch.
 * JogDebugStop runs a read task and parses it into the shared OscDebugData. It then checks that
 * data with CheckState and runs the write task only if the check passes. A failed check reaches
 * listeners through the CheckDriveState event.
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
    class JogDebugStopWorker : DrvCommWorker
    {
        /// <summary>
        /// Raised by CheckState with a short key string such as Osci_DrvAlarm when the drive is not
        /// in a state where the stop may be sent.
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
            // Only the result 10000 lets the stop sequence run; any other value is still reported
            // through MatchDriveInfoEnd before logging out.
            if (matchDrvRes == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvRes);
                {
                    JogDebugStop();
                }
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchDrvRes);
            }
            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void JogDebugStop()
        {
            // Each missing piece (parameter object, its data, the axis, the drive info) ends the
            // method silently without raising any task events.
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
            // A result of 1 counts as success and only then are the read buffers parsed, while
            // TaskEnd is raised either way so listeners see the task close.
            if (drvCommTaskRes == 1)
            {
                ReadDriveState_ParseCommTask(drvCommTask, debugData);
            }
            TaskEnd_RaiseEvent(drvCommTask);

            if (drvCommTaskRes != 1)
            {
                return;
            }
            if (CheckState(debugData)==false)
            {
                return;
            }

            taskId = 2;
            drvCommTask = WriteJogDebugStop_CreateCommTask(taskId, debugData, axisInfo);
            TaskStart_RaiseEvent(drvCommTask);
            drvCommTaskRes = ExecuteDrvCommTask(drvCommTask);
            TaskEnd_RaiseEvent(drvCommTask);
        }

        private DrvCommTask ReadDriveState_CreateCommTask(int taskId, AxisInfo axisInfo)
        {
            // Each parameter number is offset by the axis base, so with a base of 0x1000 the first
            // read goes to 0x1416; 0x416, 0x4B0 and 0x5DC are 1046, 1200 and 1500, matching the
            // fields they fill.
            uint pnAddr2Base = axisInfo.PnAddrBase;
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = taskId;

            DrvCommIns commIns1046 = CreateDrvCommIns_ReadPn(0x416 + pnAddr2Base, 1);
            drvCommTask.AddCommIns(commIns1046);
            DrvCommIns commIns1200 = CreateDrvCommIns_ReadPn(0x4B0 + pnAddr2Base, 1);
            drvCommTask.AddCommIns(commIns1200);
            DrvCommIns commIns1500 = CreateDrvCommIns_ReadPn(0x5DC + pnAddr2Base, 1);
            drvCommTask.AddCommIns(commIns1500);

            return drvCommTask;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            // Indices 0, 1 and 2 follow the order the reads were added in, and each buffer must
            // hold at least two bytes for ToUInt16.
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

        private DrvCommTask WriteJogDebugStop_CreateCommTask(int taskId, OscDebugData data, AxisInfo axisInfo)
        {
            uint pnAddr2Base = axisInfo.PnAddrBase;
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = taskId;

            //Trial run in internal speed control - stop JOG operation. 
            ushort value = 0x10;//位4=1：停止JOG运行
            byte[] bufferVal = System.BitConverter.GetBytes(value);
            // 0x5EF is 1519 past the axis base, the same register the start worker writes its
            // direction value into.
            DrvCommIns commIns = CreateDrvCommIns_WritePn(0x5EF + pnAddr2Base, 1, bufferVal);
            drvCommTask.AddCommIns(commIns);
            
            return drvCommTask;
        }

        private bool CheckState(OscDebugData data)
        {
            // Checks run in the order alarm, ready, mode, so only the first failing one is
            // reported; alarm codes 0x33 and 0x39 are let through like 0.
            if (data.Pn1200 != 0 && data.Pn1200 != 0x33 && data.Pn1200 != 0x39)//驱动器执行JOG运行之前，需要确保驱动器无报警产生
            {
                string errorHint ="Osci_DrvAlarm";
                CheckDriveState_RaiseEvent(errorHint);
                return false;
            }
            // Bit 1 (mask 0x0002) of Pn1046 must be set; for example 0x0003 passes and 0x0001
            // fails.
            if ((data.Pn1046 & 0x0002) == 0)//Servo READY 状态＝0
            {        
                string errorHint = "Osci_DrvDisconn";
                CheckDriveState_RaiseEvent(errorHint);
                return false;
            }
            // Stopping requires the mode register to read exactly 3, unlike the start worker,
            // which also accepts 0 and 11.
            if (data.Pn1500 != 0x3)//JOG Trial Run模式 
            {
                string errorHint = "Osci_DrvOnOtherModelUnableJogDebugStop";
                CheckDriveState_RaiseEvent(errorHint);
                return false;
            }
            return true;
        }
    }
}
