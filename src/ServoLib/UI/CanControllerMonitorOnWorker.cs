/*
 * Turns a connected drive's PC monitor setting on by writing 1 to one drive parameter. It follows
 * the same sequence as the off worker: work start, login, drive-info match, then logout and work
 * end. The task runs only if the match returns 10000u.
 */
using System;
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// control can controller pc to monitor on
    /// </summary>
    public class CanControllerMonitorOnWorker : DeviceComm.Drive.DrvCommWorker
    {
        /// <summary>
        /// execute work procedure
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            // On a mismatch, the match end event is still raised and the session is closed without
            // writing anything.
            if (ret == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
                CanControllerMonitorOn_Go();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void CanControllerMonitorOn_Go()
        {
            // A non-CANopen worker parameter or missing DrvInfo ends the method before any task is
            // created.
            CANopenWorkerParameter canOpenParam = theWorkerParam as CANopenWorkerParameter;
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
            DeviceComm.Drive.DrvCommTask task = CanControllerMonitorOn_CreateCommTask(id);
            TaskStart_RaiseEvent(task);
            int ret = ExecuteDrvCommTask(task);
            // Fixed 100 pause after executing and before raising the task end event.
            Delay(100);
            TaskEnd_RaiseEvent(task);          
        }

        private DeviceComm.Drive.DrvCommTask CanControllerMonitorOn_CreateCommTask(int id)
        {
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            ushort wVal = 1;
            // Two bytes in platform byte order, for example {1, 0} on a little-endian machine.
            byte[] vals = BitConverter.GetBytes(wVal);
         
            DeviceComm.Drive.DrvCommIns commIns = null;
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
            // Each instruction also carries its own post-execution delay of 10.
            commIns.DelayAfterExe = 10;
            task.AddCommIns(commIns);
          
            return task;
        }
    }
}
