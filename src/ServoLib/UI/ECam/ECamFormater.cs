/*
 * Formats cam blocks on the device. After the login and service-type check it makes one
 * AccessCamBlock call, stores that call's status as CommStatus, logs out and raises Completed.
 */
using PortComm.Server;
using DeviceComm;

namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 电子凸轮格式化工作类
    /// </summary>
    public class ECamFormater : ECamCommWorker 
    {
        public override void Execute()
        {
            CommServer cs = DriveCommService.GetActiveCommServer();

            uint sDevice = eventArgs.CommParams.DeviceSn;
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

            // Progress is announced as 0 of 100 and is not advanced here.
            prgsEventArgs.Maximum = 100;
            prgsEventArgs.ProgressValue = 0;
            ProgressUpdated_RaiseEvent();

            // Action 4 is used when FormatAllCamBlocks is set, and 3 otherwise.
            ushort actionType = (ushort)(eventArgs.CommParams.FormatAllCamBlocks ? 4 : 3);
              
            result = AccessCamBlock(session,
                sDevice, actionType, (ushort)eventArgs.CommParams.TargetCamBlockIndex);

            cs.LogOut(session);
            eventArgs.CommStatus = result;
            isRunning = false;
            Completed_RaiseEvent();
        }

    }
}
