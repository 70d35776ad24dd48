/*
 * Reads cam-table data from a servo drive through the active comm server on a background thread,
 * and reports progress and the outcome through events. A caller passes ECamCommParams to Run,
 * which starts ECamUploader.Execute on a new thread. Execute logs in and checks the drive's type
 * with ReadCheckSrvType. When the target is FLASH it also runs AccessCamBlock, then reads each
 * (device, parameter, length) triple from CmdList into DataBuffer. Every wait on the drive goes
 * through Communication_Wait, and Stop sets a flag that Execute checks between packets.
 */
using System;
using System.Text;
using DeviceComm;
using PortComm;
using PortComm.Server;

namespace ServoLib.UI.ECam
{
    /// <summary>
    /// Values compared against CommParams.TargetCamTable; Execute only acts on FLASH, so RAM and NA
    /// both skip the block-access step.
    /// </summary>
    public class ECamCommTarget
    {
        public const int NA = -1;
        public const int RAM = 1;
        public const int FLASH = 2;
    }


    /// <summary>
    /// Base for a one-shot background job: Run and Stop manage the thread and flags, subclasses
    /// override Execute, and the protected helpers perform the poll-then-read exchanges with the
    /// drive.
    /// </summary>
    public class ECamCommWorker
    {
        /// <summary>
        /// Status values from the comm server; each helper compares against them and passes any
        /// other value back unchanged as the error code.
        /// </summary>
        protected const uint COMM_STATUS_READY = 20013;
        protected const uint COMM_READ_SUCCESS = 10000;
        protected const uint COMM_WRITE_ACK = 10100;
        protected const uint COMM_SRV_TYPE_MISMATCH = 13000;

        public event EventHandler ProgressUpdated;
        public event EventHandler Completed;

        /// <summary>
        /// Set by Run and cleared by Stop or by Execute itself on every exit, so a second Run is
        /// ignored until the current job ends.
        /// </summary>
        protected bool isRunning = false;
        /// <summary>
        /// Checked by Execute only between packets, so a packet already in flight completes before
        /// the stop takes effect.
        /// </summary>
        protected bool isWaitingToStop = false;

        protected System.Threading.Thread workerThread;
        /// <summary>
        /// Recreated on every Run and handed to Completed as is, so handlers see CommStatus,
        /// IsCancelled, FlashAccessResult and DataLength as the worker left them.
        /// </summary>
        protected ECamCommEventArgs eventArgs;
        protected ECamCommProgressEventArgs prgsEventArgs;

        public void Run(ECamCommParams commParams)
        {
            // A Run during an active job is dropped; its commParams are not queued.
            if (isRunning) return;

            eventArgs = new ECamCommEventArgs();
            eventArgs.CommParams = commParams;
            prgsEventArgs = new ECamCommProgressEventArgs();
            workerThread = new System.Threading.Thread(Execute);
            isRunning = true;
            isWaitingToStop = false;
            workerThread.Start();
            // 如果线程未启动好，则等待一下
            while (!workerThread.IsAlive) { }
        }

        public void Stop()
        {
            if (!isRunning)
                return;

            // Join blocks the caller until Execute returns, which can take as long as the wait on
            // the current packet.
            isWaitingToStop = true;
            workerThread.Join();
            isRunning = false;
        }

        /// <summary>
        /// The default body does nothing, so a plain ECamCommWorker thread ends at once without
        /// raising Completed.
        /// </summary>
        public virtual void Execute() { }

        /// <summary>
        /// Reads 18 bytes from parameter 1327 and derives a drive type from them. Returns
        /// COMM_READ_SUCCESS when that type equals commParams.SrvType, COMM_SRV_TYPE_MISMATCH when
        /// it differs, or the first failing comm status.
        /// </summary>
        protected uint ReadCheckSrvType(ECamCommParams commParams, uint commID)
        {
            CommServer commServer = DriveCommService.GetActiveCommServer();

            ushort iLineSpeed = 0xFFFF;
            ushort iAcc = 0xFFFF;
            // This default lies before the cutoff below, so a failed date parse selects the
            // first-field-only formula.
            DateTime dt = new DateTime(2000, 1, 1);

            uint[] cmd = new uint[] { commParams.DeviceSn, 1327, 18 };
            commServer.ReadPn(commID, cmd);

            uint retStatus = Communication_Wait(commServer, commID, 3);
            if (retStatus == COMM_STATUS_READY)
            {
                byte[] b = new byte[18];
                retStatus = commServer.ReadBuffer(commID, cmd[2], b);
                if (retStatus == COMM_READ_SUCCESS)
                {
                    iLineSpeed = BitConverter.ToUInt16(b, 0);
                    iAcc = BitConverter.ToUInt16(b, 6);
                    // The bytes at 12, 14 and 16 are taken as year, month and day; an invalid date
                    // leaves dt at its default.
                    try
                    {
                        dt = new DateTime(BitConverter.ToUInt16(b, 12),
                        BitConverter.ToUInt16(b, 14),
                        BitConverter.ToUInt16(b, 16));
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                    }
                }
                else
                {
                    return retStatus;
                }
            }
            else
            {
                return retStatus;
            }

            // Before the cutoff the type is the first field alone; from it on both fields combine,
            // e.g. iAcc 3 and iLineSpeed 5 give 3 * 10 + 5 = 35.
            uint drvType = 0;
            DateTime dtLimit = new DateTime(2014, 12, 1);
            if (dt < dtLimit)
                drvType = (uint)iLineSpeed;
            else
                drvType = (uint)(iAcc * 10 + iLineSpeed);

            if (commParams.SrvType != drvType)
                return COMM_SRV_TYPE_MISMATCH;

            return retStatus;
        }

        /// <summary>
        /// Writes targetCamBlockIndex to parameter 900 (commands 1, 2 and 3 only), then camBlockCmd
        /// to parameter 901, and polls 901 until it reads 0. The outcome goes to
        /// eventArgs.FlashAccessResult; a timed-out poll still returns COMM_READ_SUCCESS, so
        /// callers must check both.
        /// </summary>
        protected uint AccessCamBlock(uint commID, uint deviceSn, ushort camBlockCmd, ushort targetCamBlockIndex)
        {
            CommServer commServer = DriveCommService.GetActiveCommServer();
            byte[] recvData = null;
            uint[] cmd = null;
            uint retStatus = 0;
            byte[] camBlockReturn = new byte[4];

            if (camBlockCmd == 1 ||
                camBlockCmd == 2 ||
                camBlockCmd == 3)
            {
                recvData = BitConverter.GetBytes(targetCamBlockIndex);
                cmd = new uint[] { (uint)deviceSn, 900, 2 };
                commServer.WritePn(commID, cmd, recvData);

                retStatus = Communication_Wait(commServer, commID, 1);
                if (retStatus != COMM_STATUS_READY)
                    return retStatus;

                // Writes are confirmed by COMM_WRITE_ACK, not COMM_READ_SUCCESS; the bytes read
                // into camBlockReturn are not used.
                retStatus = commServer.ReadBuffer(commID, 1, camBlockReturn);
                if (retStatus != COMM_WRITE_ACK)
                    return retStatus;
            }

            recvData = BitConverter.GetBytes(camBlockCmd);
            cmd = new uint[] { (uint)deviceSn, 901, 2 };
            commServer.WritePn(commID, cmd, recvData);

            retStatus = Communication_Wait(commServer, commID, 1);
            if (retStatus != COMM_STATUS_READY)
                return retStatus;

            retStatus = commServer.ReadBuffer(commID, 1, camBlockReturn);
            if (retStatus != COMM_WRITE_ACK)
                return retStatus;

            // Up to 600 polls with 5 ms between them, about 3 s plus the wait inside each poll.
            int retry = 600;

            while (retry > 0)
            {
                // cmd still addresses parameter 901 with length 2, and the two-byte recvData
                // receives its value.
                commServer.ReadPn(commID, cmd);

                retStatus = Communication_Wait(commServer, commID, 1);
                if (retStatus != COMM_STATUS_READY)
                    break;

                retStatus = commServer.ReadBuffer(commID, cmd[2], recvData);
                if (retStatus != COMM_READ_SUCCESS)
                    break;

                if (BitConverter.ToUInt16(recvData, 0) == 0)
                    break;

                System.Threading.Thread.Sleep(5);
                retry--;
            }
            // Success needs both conditions: a 0 was read before retries ran out, and the last
            // read succeeded. A comm error breaks with retry above 0 but fails the second test.
            eventArgs.FlashAccessResult = ((retry > 0) && (retStatus == COMM_READ_SUCCESS)) ? 
                DeviceFlashAccessResult.Sucess : DeviceFlashAccessResult.Fail;

            return retStatus;
        }

        /// <summary>
        /// Polls ReadStatus until COMM_STATUS_READY, sleeping waitClapse ms between polls. retry
        /// runs from 3000 down to 0, so there are up to 3001 polls: about 3 s with 1 ms or 9 s with
        /// 3 ms. On timeout it returns the last non-ready status.
        /// </summary>
        protected uint Communication_Wait(CommServer server, uint commID, int waitClapse)
        {
            uint retStatus = 0;
            int retry = 3000;
            while (retry >= 0)
            {
                retStatus = server.ReadStatus(commID);
                if (retStatus == COMM_STATUS_READY)
                    break;

                System.Threading.Thread.Sleep(waitClapse);
                retry--;
            }

            return retStatus;
        }

        /// <summary>
        /// Each handler gets a new args object copied from prgsEventArgs, so values a handler keeps
        /// are not changed by later updates; both events are raised on the worker thread.
        /// </summary>
        protected void ProgressUpdated_RaiseEvent()
        {
            if (ProgressUpdated != null)
            {
                ECamCommProgressEventArgs e = new ECamCommProgressEventArgs();
                e.Maximum = prgsEventArgs.Maximum;
                e.ProgressValue = prgsEventArgs.ProgressValue;
                ProgressUpdated(this, e);
            }
        }

        protected void Completed_RaiseEvent()
        {
            if (Completed != null)
            {
               Completed(this, eventArgs);
            }
        }

    }

    public class ECamUploader : ECamCommWorker
    {
        /// <summary>
        /// Every exit path logs out, writes CommStatus, clears isRunning and then raises Completed,
        /// in that order.
        /// </summary>
        public override void Execute()
        {
            CommServer commServer = DriveCommService.GetActiveCommServer();
            uint pos = 0;
            // Bytes are appended to the caller's DataBuffer, which must hold the sum of all
            // requested lengths or Array.Copy throws.
            byte[] recvData = eventArgs.CommParams.DataBuffer;
            uint[] cmd = new uint[3];
            // Each packet's length cmd[2] must be at most 128, the size of this buffer.
            byte[] dataBuf = new byte[128];
            uint[] packet = eventArgs.CommParams.CmdList;
            uint packetLen = eventArgs.CommParams.CmdCount;
            uint deviceSn = eventArgs.CommParams.DeviceSn;
            uint retStatus = 0;

            uint commID = commServer.LogIn();

            // Check device's type
            retStatus = ReadCheckSrvType(eventArgs.CommParams, commID);
            // A mismatch ends here with COMM_SRV_TYPE_MISMATCH in CommStatus.
            if (retStatus != COMM_READ_SUCCESS)    //ERROR!
            {
                commServer.LogOut(commID);
                eventArgs.CommStatus = retStatus;
                isRunning = false;
                Completed_RaiseEvent();
                return;
            }

            if (eventArgs.CommParams.TargetCamTable == ECamCommTarget.FLASH)
            {

                ushort camBlockCmd = 2;
                retStatus = AccessCamBlock(commID, deviceSn, camBlockCmd, (ushort)eventArgs.CommParams.TargetCamBlockIndex);
                // FlashAccessResult is checked as well because a timed-out poll can still return
                // COMM_READ_SUCCESS.
                if ((retStatus != COMM_READ_SUCCESS)
                    || eventArgs.FlashAccessResult == DeviceFlashAccessResult.Fail)
                {
                    commServer.LogOut(commID);
                    eventArgs.CommStatus = retStatus;
                    isRunning = false;
                    Completed_RaiseEvent();
                    return;
                }
            }

            uint packetIndex = 0;

            prgsEventArgs.Maximum = packetLen;
            prgsEventArgs.ProgressValue = packetIndex;
            ProgressUpdated_RaiseEvent();

            while (packetIndex < packetLen)
            {
                if (isWaitingToStop)
                {
                    eventArgs.IsCancelled = true;
                    break;
                }

                // CmdList holds consecutive triples; packet 2 takes elements 6, 7 and 8.
                Array.Copy(packet, packetIndex * 3, cmd, 0, 3);
                cmd[0] = deviceSn; //disguise this as current device

                commServer.ReadPn(commID, cmd);

                retStatus = Communication_Wait(commServer, commID, 3);
                if (retStatus != COMM_STATUS_READY)
                    break;

                retStatus = commServer.ReadBuffer(commID, cmd[2], dataBuf);
                if (retStatus != COMM_READ_SUCCESS)
                    break;

                // pos grows by each packet's own length: packets of 18 and 12 bytes put the second
                // at offset 18.
                Array.Copy(dataBuf, 0, recvData, pos, cmd[2]);
                pos += cmd[2];
                packetIndex++;

                prgsEventArgs.ProgressValue = packetIndex;
                ProgressUpdated_RaiseEvent();
            }

            // After a break, retStatus holds the failing status and DataLength counts only
            // completed packets; with CmdCount 0 the loop is skipped and DataLength is 0.
            commServer.LogOut(commID);
            eventArgs.CommParams.DataLength = pos;
            eventArgs.CommStatus = retStatus;
            isRunning = false;
            Completed_RaiseEvent();
        }
    }
}
