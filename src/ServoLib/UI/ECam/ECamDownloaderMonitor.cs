/*
 * Two workers run a session against the active comm server. ECamDownloader sends a list of cam
 * commands with their data one at a time and reports progress after each one. ECamMonitor reads a
 * block of cam data again and again, and pauses itself after each read until it is resumed. Both
 * log in and stop early unless the service-type check returns 10000, and both log out before
 * returning.
 */
using System;
using System.Threading;

using PortComm.Port;
using PortComm.Server;
using DeviceComm;

namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 初始化电子凸轮和凸轮参数下载工作类
    /// </summary>
    public class ECamDownloader : ECamCommWorker
    {
        /// <summary>
        /// Takes each command as a triple from CmdList, puts DeviceSn in its first element and uses
        /// its third element as the number of bytes to take next from DataBuffer, so the data for
        /// all commands lies back to back. For example, with CmdCount 2 and third elements 8 and
        /// 16, command 0 sends bytes 0–7, command 1 sends bytes 8–23, and DataLength ends at 24.
        /// </summary>
        public override void Execute()
        {
            CommServer cs = DriveCommService.GetActiveCommServer();

            uint pos = 0;
            byte[] dataBuff = eventArgs.CommParams.DataBuffer;
            uint[] cmd = new uint[3];
            // Each command's byte count in cmd[2] must fit in these 128 bytes, or Array.Copy
            // throws.
            byte[] txtBuff = new byte[128];
            uint[] cmds = eventArgs.CommParams.CmdList;
            uint cmdCnt = eventArgs.CommParams.CmdCount;

            uint sDevice = eventArgs.CommParams.DeviceSn;

            uint result = 0;

            byte[] b = new byte[4];

            uint session = cs.LogIn();

            result = this.ReadCheckSrvType(eventArgs.CommParams, session);
            if (result != 10000)
            {
                cs.LogOut(session);
                eventArgs.CommStatus = result;
                isRunning = false;
                Completed_RaiseEvent();
                return;
            }

            uint index = 0;
            // Maximum is the command count, and ProgressValue is the number of commands
            // acknowledged so far.
            prgsEventArgs.Maximum = cmdCnt;
            prgsEventArgs.ProgressValue = index;
            ProgressUpdated_RaiseEvent();
            while (index < cmdCnt)
            {
                // A stop request ends the loop between commands, and result keeps the last status,
                // which is 10000 or 10100 at this point, so only IsCancelled marks a cancelled
                // run.
                if (isWaitingToStop)
                {
                    eventArgs.IsCancelled = true;
                    break;
                }

                Array.Copy(cmds, index * 3, cmd, 0, 3);
                cmd[0] = sDevice;

                Array.Copy(dataBuff, pos, txtBuff, 0, cmd[2]);
                // pos advances before the write, so a command that then fails still counts toward
                // DataLength.
                pos += cmd[2];
                cs.WritePn(session, cmd, txtBuff);

                result = Communication_Wait(cs, session, 3);
                // On an unexpected status the loop stops, and that status is left in result.
                if (result != 20013)
                    break;

                // The reply goes into the four-byte buffer b, and only the returned status is
                // checked.
                result = cs.ReadBuffer(session, 1, b);
                if (result != 10100)
                    break;

                index++;

                prgsEventArgs.ProgressValue = index;
                ProgressUpdated_RaiseEvent();
            }

            // Runs even when the loop stopped early or was cancelled; its result replaces the
            // loop status only when every command was sent.
            if (eventArgs.CommParams.TargetCamTable == 2)
            {
                ushort actionType = (ushort)1;
                uint camResult = AccessCamBlock(session,
                    sDevice, actionType, (ushort)eventArgs.CommParams.TargetCamBlockIndex);
                if (index == cmdCnt)
                    result = camResult;
            }

            cs.LogOut(session);

            // DataLength reports how many bytes of DataBuffer were consumed.
            eventArgs.CommParams.DataLength = pos;
            eventArgs.CommStatus = result;
            isRunning = false;
            Completed_RaiseEvent();
        }

    }

    /// <summary>
    /// 电子凸轮监控工作类
    /// </summary>
    public class ECamMonitor : ECamCommWorker
    {
        /// <summary>
        /// Set by Suspend and by Execute after each sample; while it is true, Execute checks it
        /// every 30 ms instead of reading.
        /// </summary>
        private bool isSuspended = false;

        /// <summary>
        /// 工作线程暂停
        /// </summary>
        public void Suspend()
        {
            // Has no effect unless the worker is running.
            if (isRunning && !isSuspended)
            {
                isSuspended = true;
            }
        }

        /// <summary>
        /// 工作线程恢复
        /// </summary>
        public void Resume()
        {
            if (isRunning && isSuspended)
            {
                isSuspended = false;
            }
        }

        /// <summary>
        /// Loops until a stop is requested and raises Completed after every read attempt with that
        /// read's status. It raises Completed once more on stop, with IsCancelled set. Because it
        /// suspends itself after each read, a caller gets one sample for each call to Resume.
        /// </summary>
        public override void Execute()
        {
            CommServer cs = DriveCommService.GetActiveCommServer();

            uint[] cmds = eventArgs.CommParams.CmdList;
            byte[] dataBuff = eventArgs.CommParams.DataBuffer;
            uint result = 0;

            uint session = cs.LogIn();

            result = this.ReadCheckSrvType(eventArgs.CommParams, session);
            if (result != 10000)
            {
                cs.LogOut(session);
                eventArgs.CommStatus = result;
                isRunning = false;
                Completed_RaiseEvent();
                return;
            }

            while (true)
            {
                if (isWaitingToStop)
                {
                    // Leaves the worker unsuspended when it exits.
                    isSuspended = false;
                    eventArgs.IsCancelled = true;
                    Completed_RaiseEvent();
                    break;
                }

                if (isSuspended)
                {
                    Thread.Sleep(30);
                }
                else
                {
                    // Cleared first, so a failed read reports zero length instead of the previous
                    // sample's length.
                    eventArgs.CommParams.DataLength = 0;
                    cs.ReadPn(session, cmds);
                    result = Communication_Wait(cs, session, 5);
                    if (result == 20013)
                    {
                        // cmds[2] is the byte count requested, and on status 10000 it also becomes
                        // the reported DataLength.
                        result = cs.ReadBuffer(session, cmds[2], dataBuff);
                        if (result == 10000)
                        {
                            eventArgs.CommParams.DataLength = cmds[2];
                        }
                    }
                    isSuspended = true;

                    eventArgs.CommStatus = result;
                    Completed_RaiseEvent();

                    Thread.Sleep(50);
                }
            }

            cs.LogOut(session);
        }
    }


}
