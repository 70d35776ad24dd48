/*
 * Writes a monitor-mode value of 0 to a drive parameter. DoWork logs in and matches the online
 * drive, and only a match status of 10000u goes on to build and run a one-instruction task. The
 * match-end event, logout and work-end event follow on both paths. The write is skipped when the
 * worker parameter isn't an EcatMonitorWorkerParameter with a non-null DrvInfo.
 */
#region using

using System;

using DeviceComm.Drive;

#endregion

namespace ServoLib.UI
{
    /// <summary>
    /// EtherCat硫펣잍곕걏艇급Work
    /// </summary>
    public class EcatMonitorOffWorker : DrvCommWorker
    {

        protected override void DoWork()
        {
            base.WorkStart_RaiseEvent();

            base.LogIn();

            //兢땍(왇땔얼)：있邏多Link
            base.MatchDriveInfoStart_RaiseEvent();
            uint driveMatchStatus = MatchOnlineDriveInfo();
            // Any other status skips the write but is still reported through the match-end event.
            if (driveMatchStatus == 10000u)
            {
                base.MatchDriveInfoEnd_RaiseEvent(driveMatchStatus);
                //兢땍냥묘
                EcatMonitorOff_Go();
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
        private void EcatMonitorOff_Go()
        {
            EcatMonitorWorkerParameter param = theWorkerParam as EcatMonitorWorkerParameter;
            if (param == null) return;

            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null) return;


            int taskID = 1;
            DrvCommTask bitmapTask = EcatMonitorOff_CreateCommTask(taskID, drvInfo);

            #region Task Exe
            base.TaskStart_RaiseEvent(bitmapTask);

            int errorTimes = base.ExecuteDrvCommTask(bitmapTask);
            base.Delay(100);

            base.TaskEnd_RaiseEvent(bitmapTask);
            #endregion
        }


        private DrvCommTask EcatMonitorOff_CreateCommTask(int id, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            DrvCommTask drvTask = new DrvCommTask();
            drvTask.ID = id;

            ushort monitorMode = 0;

            // For 0 this gives the bytes {0x00, 0x00} whatever the machine's byte order.
            byte[] bytes = BitConverter.GetBytes(monitorMode);

            // The platform series only picks the parameter number; the payload and the
            // post-instruction delay are the same on both branches.
            if (drvInfo.IsRxPlatformSeries())
            {
                DrvCommIns ins = CreateDrvCommIns_WritePn(0x23, 1, bytes);
                ins.DelayAfterExe = 10;
                drvTask.AddCommIns(ins);
            }
            else
            {
                DrvCommIns ins = CreateDrvCommIns_WritePn(0x26, 1, bytes);
                ins.DelayAfterExe = 10;
                drvTask.AddCommIns(ins);
            }

            return drvTask;
        }
    }
}
