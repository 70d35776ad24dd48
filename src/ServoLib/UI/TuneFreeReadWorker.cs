/*
 * Reads the load inertia ratio, the first word at register 226 plus the axis base, into
 * TuneFreeData.LoadInertiaRatio. It runs login, drive match, the read service only after a match
 * result of 10000, then logout, with start and end events around each stage. The register is the
 * one InertiaIdentifyRunWorker reads for NewInertiaRatio, so this shows the ratio that
 * identification leaves on the drive.
 */
using System;

using ServoLib.Data;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class TuneFreeReadWorker : DrvCommWorker
    {
        #region Override DoWork
        
        /// <summary>
        /// Both match branches report the result, then log out and raise WorkEnd.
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
                TuneFreeRead_RunService();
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
        /// Any missing parameter, data or axis ends the service silently, before a task is created.
        /// </summary>
        private void TuneFreeRead_RunService()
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

            // Only the axis is needed to build the read. Data is used later as the parse target.
            DrvCommTask task = ReadInetiaRatio_CreateCommTask(1, axisInfo);
            TaskStart_RaiseEvent(task);
            // A result of 1 means success, and only then is the buffer parsed.
            int executeResult = ExecuteDrvCommTask(task);
            if (executeResult == 1)
            {
                ReadInetiaRatio_ParseCommTask(task, data);
            }
            // The 50 ms delay runs on success and failure alike, before TaskEnd.
            Delay(50);
            TaskEnd_RaiseEvent(task);
        }
        #endregion

        #region Read

        /// <summary>
        /// Requests one word at 226 plus the base. The inertia run worker requests two words there
        /// but parses only the first.
        /// </summary>
        private DrvCommTask ReadInetiaRatio_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = CreateDrvCommIns_ReadPn(226u + pnAddrBase, 1);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// A null instruction leaves LoadInertiaRatio unchanged. Otherwise bytes 0-1 become the
        /// ratio.
        /// </summary>
        private void ReadInetiaRatio_ParseCommTask(DrvCommTask task, TuneFreeData data)
        {
            int index = 0;
            DrvCommIns ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.LoadInertiaRatio = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        #endregion
    }
}
