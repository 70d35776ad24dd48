/*
 * Runs a torque-debug session against an online drive on this worker. It logs in, matches drive
 * info, and only on status 10000 reads three drive parameters, checks them, and writes the torque
 * debug settings. Each read and write goes through a DrvCommTask of Pn instructions whose
 * addresses are offset by the axis's PnAddrBase. Read values are stored on the shared
 * OscDebugData, which CheckState inspects before any write. A failed check raises CheckDriveState
 * with a message key instead of writing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using IXRANEX.ProductInfo.Drive;

#pragma warning disable 618
namespace ServoLib.UI.Scope
{
    internal class TorqueDebugWorker : DeviceComm.Drive.DrvCommWorker
    {
        /// <summary>
        /// Raised only when CheckState rejects the drive state; Message carries the key naming the
        /// failed check.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;

        /// <summary>
        /// Nothing is raised when there are no subscribers.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(String message)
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
// Initialize
            this.WorkStart_RaiseEvent();

            this.LogIn();

// Match Drive
            this.MatchDriveInfoStart_RaiseEvent();

            uint status = this.MatchOnlineDriveInfo();
            // Only status 10000 leads on to torque debug. Any other status is still reported
            // through MatchDriveInfoEnd, and logout and WorkEnd still follow.
            if (status == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(status);

// Execute Scope Logic
                this.RunTorqueDebug();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(status);       // Match Error
            }

// Finalize
            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }
        /// <summary>
        /// Returns silently if the worker parameter is not an OscDebugWorkerParam or if its data,
        /// axis info or drive info is null. The write task runs only after the read task returns 1
        /// and CheckState passes.
        /// </summary>
        private void RunTorqueDebug()
        {
            OscDebugWorkerParam param = this.theWorkerParam as OscDebugWorkerParam;
            if (param == null)
            {
                return;
            }

            OscDebugData oscData = param.Data;
            if (oscData == null)
            {
                return;
            }

            AxisInfo axisInfo = oscData.AxisInfoObject;       // Axis Address
            if (axisInfo == null)
            {
                return;
            }

            DriveInfo driveInfo = param.DrvInfo;
            if (driveInfo == null)
            {
                return;
            }

// Read Drive State
            int taskID = 1;
            DrvCommTask task = this.ReadDriveState_CreateCommTask(taskID, axisInfo);
            this.TaskStart_RaiseEvent(task);

            int result = this.ExecuteDrvCommTask(task);
            // Values are parsed only on success. TaskEnd is raised either way, so listeners always
            // see the read task end before any early return.
            if (result == 1)
            {
                this.ReadDriveState_ParseCommTask(task, oscData);
            }

            this.TaskEnd_RaiseEvent(task);
            if (result != 1)
            {
                return;
            }

            if (!this.CheckState(oscData))
            {
                return;
            }

// Write Torque Debug
            taskID = 2;
            task = this.WriteTorqueDebug_CreateCommTask(taskID, oscData, axisInfo);
            this.TaskStart_RaiseEvent(task);

            result = this.ExecuteDrvCommTask(task);

            this.TaskEnd_RaiseEvent(task);
        }
        /// <summary>
        /// Reads one register each, in a fixed order that ReadDriveState_ParseCommTask relies on by
        /// index. For example, a PnAddrBase of 2000 reads 3046, 3200 and 3500.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int taskId, AxisInfo axisInfo)
        {
            uint axisAddr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            DrvCommIns ins = this.CreateDrvCommIns_ReadPn(1046 + axisAddr, 1);
            task.AddCommIns(ins);

            ins = this.CreateDrvCommIns_ReadPn(1200 + axisAddr, 1);
            task.AddCommIns(ins);

            ins = this.CreateDrvCommIns_ReadPn(1500 + axisAddr, 1);
            task.AddCommIns(ins);

            return task;
        }
        /// <summary>
        /// Indexes 0, 1 and 2 must match the order of the reads. If an instruction is missing, the
        /// earlier value on the data is left unchanged. Only the first two bytes of each buffer are
        /// used.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, OscDebugData data)
        {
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
        /// <summary>
        /// Writes the torque settings to 1501–1503, and the gains to 242 and 243 only when
        /// AutoWriteGain is set. The value 1 at 1500 is always added last, after all the settings.
        /// </summary>
        private DrvCommTask WriteTorqueDebug_CreateCommTask(int taskId, OscDebugData data, AxisInfo axisInfo)
        {
            uint axisAddr = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = taskId;

            byte[] bytes = BitConverter.GetBytes(data.TorqueIns);
            DrvCommIns ins = this.CreateDrvCommIns_WritePn(1501 + axisAddr, 1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.TorqueReverseTime);
            ins = this.CreateDrvCommIns_WritePn(1502 + axisAddr, 1, bytes);
            task.AddCommIns(ins);

            bytes = BitConverter.GetBytes(data.TorqueInitDirection);
            ins = this.CreateDrvCommIns_WritePn(1503 + axisAddr, 1, bytes);
            task.AddCommIns(ins);

            if (data.AutoWriteGain)
            {
                bytes = BitConverter.GetBytes(data.TorqueKp);
                ins = this.CreateDrvCommIns_WritePn(242 + axisAddr, 1, bytes);
                task.AddCommIns(ins);

                bytes = BitConverter.GetBytes(data.TorqueKi);
                ins = this.CreateDrvCommIns_WritePn(243 + axisAddr, 1, bytes);
                task.AddCommIns(ins);
            }

            // Declared as ushort, so GetBytes yields two bytes for the one-register write.
            ushort start = 1;
            bytes = BitConverter.GetBytes(start);
            ins = this.CreateDrvCommIns_WritePn(1500 + axisAddr, 1, bytes);
            task.AddCommIns(ins);
            
            return task;
        }
        /// <summary>
        /// Applies three checks in order, and the first one that fails raises its message and
        /// returns false. For example, Pn1200 = 51, Pn1046 = 3 and Pn1500 = 11 pass all three.
        /// </summary>
        private bool CheckState(OscDebugData data)
        {
            if (data.Pn1200 != 0
                && data.Pn1200 != 51
                && data.Pn1200 != 57)
            {
                String message = "Osci_DrvAlarm";
                CheckDriveState_RaiseEvent(message);
                return false;
            }

            // Bit 0x02 of Pn1046 must be set. For example, a value of 5 fails this check.
            if ((data.Pn1046 & 0x02) == 0)
            {
                String message = "Osci_DrvDisconn";
                CheckDriveState_RaiseEvent(message);
                return false;
            }

            // Only 0, 1 or 11 are accepted here.
            if (data.Pn1500 != 0
                && data.Pn1500 != 1
                && data.Pn1500 != 11)
            {
                String message = "Osci_DrvOnOtherModelUnableTorqueDebug";
                CheckDriveState_RaiseEvent(message);
                return false;
            }

            return true;
        }
    }
}
