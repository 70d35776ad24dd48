/*
 * Polls a drive repeatedly once the drive match succeeds. One task is built with a single-register
 * read and five block reads, then on each cycle it is reset, executed and parsed into the caller's
 * EcatMonitorData. The loop ends when a task result isn't 1 or when isWaitToStop is set. Results
 * reach the caller only through the Data object, whose fields are overwritten each cycle.
 */
using System;

using DeviceComm;
using DeviceComm.Drive;

using IXRANEX.UI;
using IXRANEX.ProductInfo.Drive;


namespace ServoLib.UI
{
    public class EcatMonitorWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            // Match drive information
            this.MatchDriveInfoStart_RaiseEvent();
            uint matchReult = this.MatchOnlineDriveInfo();

            if (matchReult == 10000u)
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchReult);

                this.Delay(300);

                this.EcatMonitor_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(matchReult);

                this.Delay(300);
            }

            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }

        private void EcatMonitor_RunService()
        {
            EcatMonitorWorkerParameter workParam = this.theWorkerParam as EcatMonitorWorkerParameter;
            if (workParam == null) { return; }


            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo = workParam.DrvInfo;
            if (driveInfo == null) { return; }

            ServoLib.UI.EcatMonitorData data = workParam.Data;
            if (data == null) { return; }

            // The task is built once and reused, and each pass resets it before executing. Data is
            // parsed only when the result is 1, so a failed read leaves the previous values in
            // Data and ends the loop.
            DrvCommTask onlineTask = this.ReadEcatMonitorInfo_CreateCommTask(1, driveInfo);
            int taskrt = -1;
            do
            {
                this.TaskStart_RaiseEvent(onlineTask);

                this.ResetDrvCommTask(onlineTask);
                taskrt = this.ExecuteDrvCommTask(onlineTask);
                if (taskrt == 1)
                {
                    this.ReadEcatMonitorInfo_ParseCommTask(onlineTask, data, driveInfo);
                }

                this.TaskEnd_RaiseEvent(onlineTask);

                // The delay of MonitorCycle follows every pass, including the last one before the
                // loop exits.
                this.Delay(workParam.MonitorCycle);
            } while ((taskrt == 1) && (!this.isWaitToStop));
        }

        private DrvCommTask ReadEcatMonitorInfo_CreateCommTask(int id, DriveInfo drvInfo)
        {

            int tryCount = 10;
            DrvCommTask cmdTask = new DrvCommTask();
            cmdTask.ID = id;

            DrvCommIns cmdIns = null;
            // Instruction 0 reads one register: Pn35 on the Rx platform series and Pn38 otherwise.
            // The parser makes the same check to pick the matching field.
            if (drvInfo.IsRxPlatformSeries())
            {
                cmdIns = base.CreateDrvCommIns_ReadPn(35, 1);
                cmdIns.TryCount = tryCount;
                cmdTask.AddCommIns(cmdIns);
            }
            else
            {
                cmdIns = base.CreateDrvCommIns_ReadPn(38, 1);
                cmdIns.TryCount = tryCount;
                cmdTask.AddCommIns(cmdIns);
            }


            // Adds five reads of 10 registers each, at 1050, 1060, 1070, 1080 and 1090, as
            // instructions 1 to 5; each one allows 10 tries.
            int i = 0;
            int count = 5;
            while (i < count)
            {
                cmdIns = base.CreateDrvCommIns_ReadPn((ushort)(1050 + i * 10), 10);
                cmdIns.TryCount = tryCount;
                cmdTask.AddCommIns(cmdIns);

                i++;
            }
            return cmdTask;
        }

        private void ReadEcatMonitorInfo_ParseCommTask(DrvCommTask task, ServoLib.UI.EcatMonitorData data, DriveInfo drvInfo)
        {
            DrvCommIns cmdIns = null;

            cmdIns = task.GetCommIns(0);
            if (cmdIns != null)
            {
                if (drvInfo.IsRxPlatformSeries())
                {
                    data.Pn35 = BitConverter.ToUInt16(cmdIns.Buffer, 0);
                }
                else
                {
                    data.Pn38 = BitConverter.ToUInt16(cmdIns.Buffer, 0);
                }
            }

            // With six instructions, i runs from 1 to 5 and copies 20 bytes (10 two-byte
            // registers) to offsets 0, 20, 40, 60 and 80, so BufferSize ends at 100 of the 200
            // available.
            int offset = 0;
            int i = 1;
            int count = task.CommInsCount;
            while (i < count)
            {
                cmdIns = task.GetCommIns(i);
                if (cmdIns != null)
                {
                    Array.Copy(cmdIns.Buffer, 0, data.Buffer, offset, 20);
                }
                // The offset advances even for a null instruction, so each block keeps its fixed
                // position in the buffer.
                offset = offset + 20;
                i++;
            }
            data.BufferSize = offset;
        }

    }

    public class EcatMonitorWorkerParameter : DrvCommWorkerParam
    {
        /// <summary>
        /// The default cycle of 100 is passed directly to Delay after each poll.
        /// </summary>
        private int monitorCycle = 100;
        public int MonitorCycle
        {
            get { return this.monitorCycle; }
            set { this.monitorCycle = value; }
        }

        private ServoLib.UI.EcatMonitorData data = null;
        public ServoLib.UI.EcatMonitorData Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }

}
