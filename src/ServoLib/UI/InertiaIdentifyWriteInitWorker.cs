/*
 * Writes RunCycleCount to register 1536 in one task, after the usual login and drive match check.
 * The frame matches the other workers: events bracket each stage, and logout runs whether or not
 * the match passes.
 */
using System;
using System.Text;

using ServoLib.Data;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class InertiaIdentifyWriteInitWorker : DrvCommWorker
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
                InertiaIdentifyWriteInit_RunService();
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
        /// Only the parameter and Data are checked. AxisInfoObject is not needed, because the
        /// address has no base added.
        /// </summary>
        private void InertiaIdentifyWriteInit_RunService()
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

            DrvCommTask task = WriteInitINertiaRatio_CreateCommTask(1, data);
            TaskStart_RaiseEvent(task);
            // The task result is not used. TaskEnd is raised whatever the outcome.
            int executeResult = ExecuteDrvCommTask(task);
            // A fixed 500 ms pause follows the write, before TaskEnd is raised.
            Delay(500);
            TaskEnd_RaiseEvent(task);
        }

        #endregion

        #region Write

        private DrvCommTask WriteInitINertiaRatio_CreateCommTask(int id, InertiaIdentifyData data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // The value comes from RunCycleCount, which InertiaIdentifyReadWorker fills from 1536
            // plus the base.
            byte[] buffer = BitConverter.GetBytes(data.RunCycleCount);
            // The address is 1536 as given, with no axis base, so it is the same for every axis.
            DrvCommIns ins = CreateDrvCommIns_WritePn(1536U, 1, buffer);
            task.AddCommIns(ins);

            return task;
        }

        #endregion
    }
}
