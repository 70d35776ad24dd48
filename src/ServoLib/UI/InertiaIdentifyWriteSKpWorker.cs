/*
 * Writes the SLoopKp value from InertiaIdentifyData back to register 214 plus the axis base. It
 * uses the standard login, match, service and logout frame. Paired with InertiaIdentifyReadWorker,
 * which reads the same register, it lets a caller read, edit and then store the gain.
 */
using System;
using System.Text;

using ServoLib.Data;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class InertiaIdentifyWriteSKpWorker : DrvCommWorker
    {
        #region Override DoWork
        
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchResult = MatchOnlineDriveInfo();
            if (matchResult == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
                InertiaIdentifyWriteSKp_RunService();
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
        /// A null parameter, data or axis ends the service before any task event is raised.
        /// </summary>
        private void InertiaIdentifyWriteSKp_RunService()
        {
            InertiaIdentifyWorkerParameter parameter = theWorkerParam as InertiaIdentifyWorkerParameter;
            if (parameter == null)
            {
                return;
            }

            InertiaIdentifyData data = parameter.Data;
            if (data == null)
            {
                return;
            }

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            // A single task with one instruction carries the write.
            DrvCommTask task = WriteSKp_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            // The result is not acted on, so a failed write still ends with the delay and TaskEnd.
            int executeResult = ExecuteDrvCommTask(task);
            // A fixed 500 ms pause comes after the write and before TaskEnd.
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        #endregion

        #region Write

        private DrvCommTask WriteSKp_CreateCommTask(int id, InertiaIdentifyData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // BitConverter turns the UInt16 into two bytes in host order, which matches a one-word
            // write.
            byte[] buffer = BitConverter.GetBytes(data.SLoopKp);
            // This is the same address InertiaIdentifyReadWorker reads into SLoopKp.
            DrvCommIns ins = CreateDrvCommIns_WritePn(214u + pnAddrBase, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }

        #endregion

    }
}
