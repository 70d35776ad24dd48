/*
 * Reads two single-word registers for the axis in one task and stores them in the shared
 * InertiaIdentifyData. The work runs as login, a drive match check, the read service if the match
 * passes, then logout. Start and end events bracket every stage, so listeners see the full
 * sequence even when the match fails.
 */
using System;

using ServoLib.Data;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class InertiaIdentifyReadWorker : DrvCommWorker
    {
        #region Override DoWork

        /// <summary>
        /// WorkStart and WorkEnd are raised whatever the match result is, and LogOut runs on both
        /// branches.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchResult = MatchOnlineDriveInfo();
            // Only a match result of 10000 runs the service. Both branches still report the result
            // through MatchDriveInfoEnd.
            if (matchResult == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
                InertiaIdentifyRead_RunService();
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

        private void InertiaIdentifyRead_RunService()
        {
            // A missing parameter, data or axis ends the service silently, with no task events
            // raised.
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

            DrvCommTask task = Read_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            int executeResult = ExecuteDrvCommTask(task);
            // Parsing is skipped unless the task returns 1, so on failure SLoopKp and
            // RunCycleCount keep their previous values.
            if (executeResult == 1)
            {
                Read_ParseCommTask(task, data);
            }
            Delay(10);
            TaskEnd_RaiseEvent(task);
        }

        #endregion

        #region Read

        private DrvCommTask Read_CreateCommTask(int id, InertiaIdentifyData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // The order of instructions fixes the parse indices: index 0 is register 214 and index
            // 1 is register 1536.
            DrvCommIns ins = CreateDrvCommIns_ReadPn(214u + pnAddrBase, 1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(1536u + pnAddrBase, 1);
            task.AddCommIns(ins);

            return task;
        }

        private void Read_ParseCommTask(DrvCommTask task, InertiaIdentifyData data)
        {
            // Each value is the first two bytes of the buffer, read as a UInt16 in host byte
            // order. A null instruction leaves its field unchanged.
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                data.SLoopKp = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            ins = task.GetCommIns(1);
            if (ins != null)
            {
                data.RunCycleCount = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        #endregion
    }
}
