/*
 * Reads drive identification and control frequency in one communication task and stores the result
 * in the shared DriveOscData. DoWork wraps the read in the start event and login, then logout and
 * the end event. The read runs two parameter reads, packs both replies into one buffer, decodes
 * hardware and power IDs, resolves them to a DriveInfo and picks the control frequency and cycle
 * from it.
 */
using DeviceComm.Drive;
using DriveOscilloscope.Data;
using System;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace DriveOscilloscope.Comm
{
    public class OscReadDriveInfoWorkerLegacy : DrvCommWorker
    {
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();
            this.LogIn();

            ReadMinSampleCycle();

            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }


        /// <summary>
        /// Needs an OscWorkerParameter with non-null Data; otherwise it returns without raising
        /// task events or changing any state.
        /// </summary>
        private void ReadMinSampleCycle()
        {
            OscWorkerParameter param = this.theWorkerParam as OscWorkerParameter;
            if (param == null)
            {
                return;
            }
            DriveOscData data = param.Data;
            if (data == null)
            {
                return;
            }
            uint pnAddrBase = param.PnAddrBase;
            DriveInfoRead driveInfoRead = data.DrvInfoRead;
            // Reset first, so a failed task or an unknown ID combination leaves DrvInfo null and
            // ControlCycleReadOK false.
            driveInfoRead.ControlCycleReadOK = false;
            driveInfoRead.DrvInfo = null;
            byte[] readBytes = new byte[0x40];
            int taskID = 1;
            DrvCommTask task = this.ReadDriveInfo_CreateCommTask(taskID, pnAddrBase);
            this.TaskStart_RaiseEvent(task);
            if (this.ExecuteDrvCommTask(task) == DrvCommTaskResult.OK)
            {
                this.ReadDriveInfo_ParseCommTask(task, readBytes);
                // Offsets index the packed buffer: 0x00–0x11 hold the first instruction's 18 bytes
                // and 0x12–0x15 the second's 4 bytes.
                ushort hdwId_M = BitConverter.ToUInt16(readBytes, 0);
                ushort pwrId_A = BitConverter.ToUInt16(readBytes, 6);
                ushort pwrId_P = BitConverter.ToUInt16(readBytes, 12);
                ushort pwrId_V = BitConverter.ToUInt16(readBytes, 14);
                ushort hdwId_A = BitConverter.ToUInt16(readBytes, 0x10);
                DriveInfo driveInfo = DriveInfoService.GetDriveInfo(hdwId_M, pwrId_A, pwrId_P, pwrId_V, hdwId_A);
                if (driveInfo != null)
                {
                    driveInfoRead.DrvInfo = driveInfo;
                    if (driveInfo.IsRxPlatformSeries())
                    {
                        // Offset 0x12 is the start of the second reply, read as a float frequency;
                        // a value of 16 gives a cycle of 0.0625.
                        float controlFrequecyRead = BitConverter.ToSingle(readBytes, 0x12);
                        if (controlFrequecyRead > 0f)
                        {
                            driveInfoRead.ControlFrequecyRead = controlFrequecyRead;
                            driveInfoRead.ControlCycleRead = 1f/controlFrequecyRead;
                            driveInfoRead.ControlCycleReadOK = true;
                        }
                        else
                        {
                            // Falls back to 8 and its reciprocal 0.125 but marks the read as not
                            // OK, while other series get the same defaults marked OK.
                            driveInfoRead.ControlFrequecyRead = 8f;
                            driveInfoRead.ControlCycleRead = 0.125f;
                            driveInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else
                    {
                        driveInfoRead.ControlFrequecyRead = 8f;
                        driveInfoRead.ControlCycleRead = 0.125f;
                        driveInfoRead.ControlCycleReadOK = true;
                    }
                }
            }
            // Raised whether the task succeeded or not.
            this.TaskEnd_RaiseEvent(task);
        }


        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask()
            {
                ID = id,
            };
            DrvCommIns ins = this.CreateDrvCommIns_ReadPn(0x52F, 9);
            ins.TryCount = 0;
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn(0x401 + pnAddrBase, 2);
            ins.TryCount = 0;
            task.AddCommIns(ins);
            return task;
        }


        /// <summary>
        /// Copies the first 18 bytes of the first reply to the buffer's start and the first 4 bytes
        /// of the second reply right after them; a missing instruction leaves its span zero.
        /// </summary>
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            int index = 0;
            int insIndex = 0;
            DrvCommIns ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data, index, 0x12);
            }
            index += 0x12;
            insIndex++;
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data, index, 4);
            }
        }


    }
}
