/*
 * Switches a drive axis between two command sequences according to its current alarm word. It
 * reads Pn1200. If that is 50, it writes 0 then 2 to Pn1522; otherwise it writes 0 then 2 to
 * Pn1521. It then reads Pn1200 again so the caller's AlarmCode reflects the drive after the
 * change. Each step runs as a separate task with its own start and end events, and a failed step
 * ends the service.
 */
using System;
using System.Text;

using ServoLib.Data;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class DriveEmgWorker : DrvCommWorker
    {
        #region Work flow
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            if (ret == PortComm.Server.CommStatus.DATA_OK)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
                Emg_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void Emg_RunService()
        {
            // A wrong parameter type, missing data or missing axis ends the service silently.
            DriveEmgWorkerParameter wp = theWorkerParam as DriveEmgWorkerParameter;
            if (wp == null)
            {
                return;
            }

            DriveEmgData emgData = wp.Data;
            if (emgData == null)
            {
                return;
            }

            AxisInfo axisInfo = emgData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DrvCommTask task = null;
            int execResult = -1;

            task = ReadDriveState_CreateCommTask(1, emgData, axisInfo);
            TaskStart_RaiseEvent(task);
            execResult = ExecuteDrvCommTask(task);
            if (execResult == DrvCommTaskResult.OK)
            {
                ReadDriveState_ParseCommTask(task, emgData);
            }
            TaskEnd_RaiseEvent(task);
            // Without a valid alarm word there is no basis for choosing a sequence, so nothing is
            // written.
            if (execResult != DrvCommTaskResult.OK)
            {
                return;
            }

            task = null;
            // Only exactly 50 takes the Pn1522 path; any other value, including 0, takes the
            // Pn1521 path.
            if (emgData.AlarmCode == 50)
            {
                task = EMG_ON_CreateCommTask(2, emgData, axisInfo);
            }
            else
            {
                task = EMG_OFF_CreateCommTask(2, emgData, axisInfo);
            }

            TaskStart_RaiseEvent(task);
            execResult = ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);
            // If the write fails, the re-read is skipped and AlarmCode keeps the value read before
            // the write.
            if (execResult != DrvCommTaskResult.OK)
            {
                return;
            }

            // Task 3 re-reads Pn1200 to show the state after the write.
            task = ReadDriveState_CreateCommTask(3, emgData, axisInfo);
            TaskStart_RaiseEvent(task);
            execResult = ExecuteDrvCommTask(task);
            if (execResult == DrvCommTaskResult.OK)
            {
                ReadDriveState_ParseCommTask(task, emgData);
            }
            TaskEnd_RaiseEvent(task);
        }

        /// <summary>
        /// One-word read at 1200 + PnAddrBase.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, DriveEmgData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            ins = CreateDrvCommIns_ReadPn(1200 + aoff, (ushort)1);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Uses bytes 0 to 1 of the only instruction; a missing instruction leaves AlarmCode
        /// unchanged.
        /// </summary>
        private void ReadDriveState_ParseCommTask(DrvCommTask task, DriveEmgData data)
        {
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                data.AlarmCode = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        /// <summary>
        /// Writes 0 and then 2 to the same address, with a 10 ms pause after the first write; the
        /// order creates the 0-to-2 transition.
        /// </summary>
        private DrvCommTask EMG_OFF_CreateCommTask(int id, DriveEmgData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            ushort pn1521 = 0x0000;
            byte[] bytes = BitConverter.GetBytes(pn1521);
            ins = CreateDrvCommIns_WritePn(1521 + aoff, (ushort)1, bytes);
            ins.DelayAfterExe = 10;
            task.AddCommIns(ins);

            pn1521 = 0x0002;
            bytes = BitConverter.GetBytes(pn1521);
            ins = CreateDrvCommIns_WritePn(1521 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Same 0-then-2 sequence as EMG_OFF_CreateCommTask, but on Pn1522.
        /// </summary>
        private DrvCommTask EMG_ON_CreateCommTask(int id, DriveEmgData data, AxisInfo axisInfo)
        {
            uint aoff = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            ushort pn1522 = 0x0000;
            byte[] bytes = BitConverter.GetBytes(pn1522);
            ins = CreateDrvCommIns_WritePn(1522 + aoff, (ushort)1, bytes);
            ins.DelayAfterExe = 10;
            task.AddCommIns(ins);

            pn1522 = 0x0002;
            bytes = BitConverter.GetBytes(pn1522);
            ins = CreateDrvCommIns_WritePn(1522 + aoff, (ushort)1, bytes);
            task.AddCommIns(ins);

            return task;
        }
        #endregion
    }
}
