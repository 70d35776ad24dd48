/*
 * Writes 0 to register 1529 plus the axis base in one task, after the standard login and drive
 * match check. Events bracket each stage, and logout runs on both branches of the match result.
 */
using System;
using System.Text;

using ServoLib.Data;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class TuneFreeDisableWorker : DrvCommWorker
    {
        #region Override DoWork
        
        /// <summary>
        /// The service runs only when the match result is 10000. WorkEnd and LogOut run either way.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchResult = MatchOnlineDriveInfo();
            if (matchResult == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
                TuneFreeDisable_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        #endregion

        #region Task Service

        /// <summary>
        /// The value written is a constant, so data is needed only to reach AxisInfoObject for the
        /// base address.
        /// </summary>
        private void TuneFreeDisable_RunService()
        {
            TuneFreeWorkerParameter parameter = theWorkerParam as TuneFreeWorkerParameter;
            if (parameter == null)
            {
                return;
            }

            TuneFreeData data = parameter.Data;
            if (data == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            // A single task holds the one write instruction.
            DrvCommTask task = DisableVibrationSuppress_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            // The result is not checked. The delay and TaskEnd follow success and failure alike.
            int executeResult = ExecuteDrvCommTask(task);
            // A fixed 500 ms pause comes after the write.
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        #endregion

        #region Write

        private DrvCommTask DisableVibrationSuppress_CreateCommTask(int id, TuneFreeData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // The ushort 0 becomes two zero bytes, sized for a one-word write.
            ushort value = 0;
            byte[] buffer = BitConverter.GetBytes(value);
            // The address is 1529 plus the axis base, so each axis writes its own register.
            DrvCommIns commIns = CreateDrvCommIns_WritePn(1529u + pnAddrBase, 1, buffer);
            task.AddCommIns(commIns);

            return task;
        }

        #endregion
    }
}
