/*
 * Runs a position test on one servo axis as a background drive communication job. It logs in,
 * checks that the online drive matches, reads three status registers and checks them, then writes
 * the test settings in one batch. DoWork runs these steps in order and raises the base class's
 * start and end events around each one. RunPositionDebug takes its inputs from the worker
 * parameter held by the base class. Every register address is a base number plus the axis's
 * PnAddrBase, and a failed check raises CheckDriveState instead of writing anything.
 */
using System;
using System.Text;
using DeviceComm.Drive;
using ServoLib.DataX;

namespace ServoLib.UI.Scope
{
    internal class PositionDebugWorker : DrvCommWorker
    {
        /// <summary>
        /// Raised by CheckState when a status check fails. The Message is a text key such as
        /// Osci_DrvAlarm, not display text.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;
        /// <summary>
        /// Does nothing when no handler is attached, so a failed check is then silent apart from
        /// CheckState returning false.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckDriveState(this, e);
            }
        }

        /// <summary>
        /// LogOut and WorkEnd_RaiseEvent run whether or not drive matching succeeds. The test
        /// itself runs only when matching returns 10000.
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

                RunPositionDebug();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(result);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Returns quietly when the worker parameter is not an OscDebugWorkerParam or when its
        /// data, axis info or drive info is null, and no event reports why.
        /// </summary>
        private void RunPositionDebug()
        {
            OscDebugWorkerParam param = theWorkerParam as OscDebugWorkerParam;
            if (param == null)
            {
                return;
            }

            OscDebugData data = param.Data;
            if (data == null)
            {
                return;
            }

            ServoLib.Data.AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }

            int taskId = 1;
            DrvCommTask task = ReadDriveState_CreateCommTask(taskId, axisInfo);
            TaskStart_RaiseEvent(task);
            // A result of 1 counts as success, and only then are the read buffers parsed. TaskEnd
            // is raised either way, so each TaskStart gets its end.
            int result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                ReadDriveState_ParseCommTask(task, data);
            }
            TaskEnd_RaiseEvent(task);

            if (result != 1)
            {
                return;
            }

            // The write task is built and sent only after the read values pass CheckState.
            if (!CheckState(data))
            {
                return;
            }

            taskId = 2;
            task = WritePositionDebug_CreateCommTask(taskId, data, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);
            if (result != 1)
            {
                return;
            }
        }

        /// <summary>
        /// Reads one register each at 1046, 1200 and 1500 plus the axis offset. With a PnAddrBase
        /// of 2000 these become 3046, 3200 and 3500. The order in which they are added sets the
        /// indexes that ReadDriveState_ParseCommTask reads back.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int taskId, ServoLib.Data.AxisInfo axisInfo)
        {
            uint limitAxisOffset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            DrvCommIns ins = CreateDrvCommIns_ReadPn(1046 + limitAxisOffset, 1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1200 + limitAxisOffset , 1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1500 + limitAxisOffset, 1);
            task.AddCommIns(ins);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
            // Each value is the first two bytes of the instruction buffer, read as a UInt16 in the
            // machine's byte order. A missing instruction leaves that field of data unchanged.
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            ins = task.GetCommIns(1);
            if (ins != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            ins = task.GetCommIns(2);
            if (ins != null)
            {
                data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        private DrvCommTask WritePositionDebug_CreateCommTask(int taskId, OscDebugData data, ServoLib.Data.AxisInfo axisInfo)
        {
            uint limitAxisOffset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            byte[] buffer;
            DrvCommIns ins;

            // Each write sends the bytes of one data field with a register count. The target
            // position and both absolute positions use a count of 2, and the rest use 1.
            buffer = BitConverter.GetBytes(data.PositionToggleTime);
            ins = CreateDrvCommIns_WritePn(1505 + limitAxisOffset, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionTargetPositon);
            ins = CreateDrvCommIns_WritePn(1507 + limitAxisOffset, 2, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionAccDecTime);
            ins = CreateDrvCommIns_WritePn(1509 + limitAxisOffset, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionRunSpeed);
            ins = CreateDrvCommIns_WritePn(1510 + limitAxisOffset, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionRunNumber);
            ins = CreateDrvCommIns_WritePn(1542 + limitAxisOffset, 1, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionAbsolute1);
            ins = CreateDrvCommIns_WritePn(1543 + limitAxisOffset, 2, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionAbsolute2);
            ins = CreateDrvCommIns_WritePn(1545 + limitAxisOffset, 2, buffer);
            task.AddCommIns(ins);

            buffer = BitConverter.GetBytes(data.PositionRunMode);
            // Like every other write here, this address is shifted by PnAddrBase, so it hits
            // the parameter of the tested axis.
            ins = CreateDrvCommIns_WritePn(1519 + limitAxisOffset, 1, buffer);
            task.AddCommIns(ins);

            // The gain register at 202 plus the offset is written only when AutoWriteGain is set.
            if (data.AutoWriteGain)
            {
                buffer = BitConverter.GetBytes(data.PositionGain1);
                ins = CreateDrvCommIns_WritePn(202 + limitAxisOffset, 1, buffer);
                task.AddCommIns(ins);
            }

            // Writing 3 to register 1500 is added last, after all the settings. 3 is also one of
            // the values CheckState accepts for that register.
            UInt16 value = 3;
            buffer = BitConverter.GetBytes(value);
            ins = CreateDrvCommIns_WritePn(1500 + limitAxisOffset, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }


        /// <summary>
        /// The checks run in order and stop at the first failure, so only one message is raised.
        /// Register 1200 must be 0, 51 or 57. Bit value 2 of register 1046 must be set, so 6 passes
        /// and 5 fails. Register 1500 must be 0, 3 or 11.
        /// </summary>
        private bool CheckState(OscDebugData data)
        {
            if (! ((data.Pn1200 == 0) || (data.Pn1200 == 51) || (data.Pn1200 == 57)) )
            {
                string message = "Osci_DrvAlarm";
                CheckDriveState_RaiseEvent(message);
                return false;
            }

            if ((data.Pn1046 & 2) == 0)
            {
                string message = "Osci_DrvDisconn";
                CheckDriveState_RaiseEvent(message);
                return false;
            }

            if (! ((data.Pn1500 == 0) || (data.Pn1500 == 3) || (data.Pn1500 == 11)) )
            {
                string message = "Osci_DrvOnOtherModelUnablePositionDebug";
                CheckDriveState_RaiseEvent(message);
                return false;
            }

            return true;
        }


    }
}
