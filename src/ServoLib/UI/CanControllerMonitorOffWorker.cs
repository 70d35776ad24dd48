/*
 * Turns a connected drive's PC monitor setting off by writing 0 to one drive parameter. DoWork
 * wraps everything in work start and end events and in login and logout. Only when matching the
 * online drive info returns 10000u does it build and run a one-instruction task, but the match end
 * event fires in both cases.
 */
using System;
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// control can controller pc to monitor off
    /// </summary>
    public class CanControllerMonitorOffWorker : DeviceComm.Drive.DrvCommWorker
    {
        /// <summary>
        /// execute work procedure
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            // Any other result skips the write, but logout and the work end event still run.
            uint ret = MatchOnlineDriveInfo();
            if (ret == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
                CanControllerMonitorOff_Go();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void CanControllerMonitorOff_Go()
        {
            CANopenWorkerParameter canOpenParam = theWorkerParam as CANopenWorkerParameter;
            // Returns without raising task events when the parameter is not CANopen or has no
            // drive info.
            if (null == canOpenParam)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.DriveInfo drv = canOpenParam.DrvInfo;
            if (null == drv)
            {
                return;
            }

            int id = 1;
            DeviceComm.Drive.DrvCommTask task = CanControllerMonitorOff_CreateCommTask(id);
            TaskStart_RaiseEvent(task);
            int ret = ExecuteDrvCommTask(task);
            // Waits 100 after execution, before the task end event is raised.
            Delay(100);
            TaskEnd_RaiseEvent(task);          
        }

        private DeviceComm.Drive.DrvCommTask CanControllerMonitorOff_CreateCommTask(int id)
        {
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            ushort wVal = 0;
            // For 0, this gives two zero bytes.
            byte[] vals = BitConverter.GetBytes(wVal);
         
            DeviceComm.Drive.DrvCommIns commIns = null;
            // The series is read from theDrvInfo, not from drv: 620 series drives use parameter
            // 35, all others 1155.
            if (theDrvInfo.Is620Series())
            {
                //PC_Com_Monitor
                commIns = CreateDrvCommIns_WritePn(35, 1, vals);
            }
            else
            {
                //GUIF_PC_Monitor_Set
                commIns = CreateDrvCommIns_WritePn(1155, 1, vals);
            }
            commIns.DelayAfterExe = 10;
            task.AddCommIns(commIns);

            return task;
        }
    }
}
