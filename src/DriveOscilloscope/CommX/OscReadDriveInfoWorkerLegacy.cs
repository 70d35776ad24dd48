/*
 * Reads only the drive identity and control frequency, in one task between LogIn and LogOut, and
 * stores the resolved DriveInfo and control cycle in oscData.DrvInfoRead. Unlike
 * TrigerOscReadDataWorkerLegacy, it raises no error event. Callers read DrvInfo and
 * ControlCycleReadOK afterward, and both are cleared before the read.
 */
using System;
using DeviceComm;
using DeviceComm.Drive;
using DriveOscilloscope.DataX;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace DriveOscilloscope.CommX
{
    public class OscReadDriveInfoWorkerLegacy : DrvCommWorker
    {

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            ReadMinSampleCycle();
            LogOut();
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Returns silently without a usable OscWorkerParameter. The task result only decides
        /// whether to parse, so a failure just leaves the cleared values.
        /// </summary>
        private void ReadMinSampleCycle()
        {
            OscWorkerParameter paraExtend = theWorkerParam as OscWorkerParameter;
            if (paraExtend == null)
            {
                return;
            }
            DriveOscData oscData = paraExtend.Data;
            if (oscData == null)
            {
                return;
            }
            uint pnAddrBase = paraExtend.PnAddrBase;
            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            drvInfoRead.ControlCycleReadOK = false;
            drvInfoRead.DrvInfo = null;
            byte[] driveInfoData = new byte[64];
            int task_id = 1;
            DrvCommTask task_ReadDrvInfo = ReadDriveInfo_CreateCommTask(task_id, pnAddrBase);
            TaskStart_RaiseEvent(task_ReadDrvInfo);
            int execResult = ExecuteDrvCommTask(task_ReadDrvInfo);
            // Parsing happens only on result 1. The identity words come from byte offsets 0, 6,
            // 12, 14 and 16 of the combined buffer, and the frequency float from byte 18.
            if (execResult == 1)
            {
                ReadDriveInfo_ParseCommTask(task_ReadDrvInfo, driveInfoData);
                ushort deviceType = BitConverter.ToUInt16(driveInfoData, 0);
                ushort deviceVersion = BitConverter.ToUInt16(driveInfoData, 6);
                ushort deviceSubVersion = BitConverter.ToUInt16(driveInfoData, 12);
                ushort devicePcbVersion = BitConverter.ToUInt16(driveInfoData, 14);
                ushort deviceAdjVersion = BitConverter.ToUInt16(driveInfoData, 16);
                DriveInfo drvInfo = DriveInfoService.GetDriveInfo(deviceType, deviceVersion, deviceSubVersion, devicePcbVersion, deviceAdjVersion); 
                if (drvInfo != null)
                {
                    drvInfoRead.DrvInfo = drvInfo;
                    // Rx platform series use the read frequency when it is positive (10 gives a
                    // cycle of 0.1), and otherwise 8 and 0.125 with OK false. Other series get 8
                    // and 0.125 with OK true.
                    if (drvInfo.IsRxPlatformSeries() == true)
                    {
                        float freq = BitConverter.ToSingle(driveInfoData, 18);
                        if (freq > 0){
                            drvInfoRead.ControlFrequecyRead = freq;
                            drvInfoRead.ControlCycleRead = 1.0f / freq;
                            drvInfoRead.ControlCycleReadOK = true;
                        }
                        else {
                            drvInfoRead.ControlFrequecyRead = 8.0f;
                            drvInfoRead.ControlCycleRead = 0.125f;
                            drvInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else {
                        drvInfoRead.ControlFrequecyRead = 8.0f;
                        drvInfoRead.ControlCycleRead = 0.125f;
                        drvInfoRead.ControlCycleReadOK = true;
                    }
                }
            }
            TaskEnd_RaiseEvent(task_ReadDrvInfo);
        }

        /// <summary>
        /// Two reads in fixed order: 9 Pn at address 1327 regardless of pnAddrBase, then 2 Pn at
        /// 1025 plus pnAddrBase. The parse below takes them by index 0 and 1.
        /// </summary>
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns cmdIns;
            cmdIns = base.CreateDrvCommIns_ReadPn(1327, 9); //1327 : tya.h 1327.
            cmdIns.TryCount = 0;
            task.AddCommIns(cmdIns);

            int pn = 1025 + (int)pnAddrBase;
            cmdIns = base.CreateDrvCommIns_ReadPn((uint)pn, ((2)));
            cmdIns.TryCount = 0;
            task.AddCommIns(cmdIns);
            return task;
        }

        /// <summary>
        /// Places 18 bytes of the first read and 4 of the second back to back in data; instructions
        /// that GetCommIns does not return leave their range untouched.
        /// </summary>
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            int sourcePos = 0;

            int insComponentId = 0;
            DrvCommIns cmdIns = task.GetCommIns(insComponentId);
            if (cmdIns != null)
            {
                Array.Copy(cmdIns.Buffer, 0, data, sourcePos, 18); // 1327 : tya.h 1327.
            }
            sourcePos += 18;

            insComponentId++;
            cmdIns = task.GetCommIns(insComponentId);
            if (cmdIns != null)
            {
                Array.Copy(cmdIns.Buffer, 0, data, sourcePos, 4);
            }
        }

    }
}
