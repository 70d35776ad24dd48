/*
 * Writes a monitor-mode value of 1 to a drive parameter. DoWork logs in and matches the online
 * drive. Only a match status of 10000u leads to building and running one task with one write
 * instruction, and the match-end, logout and work-end steps happen either way.
 */
#region using

using System;

using DeviceComm.Drive;
#endregion

namespace ServoLib.UI
{
    /// <summary>
    /// EtherCat嫩끽혐艇급Work
    /// </summary>
    public class EcatMonitorOnWorker : DrvCommWorker
    {

        protected override void DoWork()
        {
            base.WorkStart_RaiseEvent();

            base.LogIn();

            //兢땍(왇땔얼)：있邏多Link
            base.MatchDriveInfoStart_RaiseEvent();
            uint driveMatchStatus = MatchOnlineDriveInfo();
            if (driveMatchStatus == 10000u)
            {
                base.MatchDriveInfoEnd_RaiseEvent(driveMatchStatus);
                //兢땍냥묘
                EcatMonitorOn_Go();
            }
            else
            {
                base.MatchDriveInfoEnd_RaiseEvent(driveMatchStatus);
            }

            base.LogOut();

            base.WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 평main/Ⴧ푉펣儉翠놔
        /// </summary>
        private void EcatMonitorOn_Go()
        {
            EcatMonitorWorkerParameter param = theWorkerParam as EcatMonitorWorkerParameter;
            // A missing or wrongly typed parameter ends the step before any task events are
            // raised.
            if (param == null) return;

            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null) return;


            int taskID = 1;
            DrvCommTask bitmapTask = EcatMonitorOn_CreateCommTask(taskID, drvInfo);

            #region Task Exe
            base.TaskStart_RaiseEvent(bitmapTask);

            int errorTimes = base.ExecuteDrvCommTask(bitmapTask);
            // The pause sits between execution and the task-end event, so listeners see the end
            // only after it.
            base.Delay(100);

            base.TaskEnd_RaiseEvent(bitmapTask);
            #endregion
        }


        private DrvCommTask EcatMonitorOn_CreateCommTask(int id, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            DrvCommTask drvTask = new DrvCommTask();
            drvTask.ID = id;

            ushort monitorMode = 1;

            // BitConverter uses the machine's byte order, so on a little-endian host 1 becomes
            // {0x01, 0x00}.
            byte[] bytes = BitConverter.GetBytes(monitorMode);

            if (drvInfo.IsRxPlatformSeries())
            {
                DrvCommIns ins = CreateDrvCommIns_WritePn(0x23, 1, bytes);
                ins.DelayAfterExe = 10;
                drvTask.AddCommIns(ins);
            }
            else
            {
                // Drives outside that series take the same payload at parameter 0x26 instead.
                DrvCommIns ins = CreateDrvCommIns_WritePn(0x26, 1, bytes);
                ins.DelayAfterExe = 10;
                drvTask.AddCommIns(ins);
            }

            return drvTask;
        }
    }
}
