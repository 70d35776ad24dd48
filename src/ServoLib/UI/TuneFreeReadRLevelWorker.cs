/*
 * Reads register 271 plus the axis base into TuneFreeData.Pn271. It uses the same frame as the
 * other workers: login, drive match, the read service only if the match passes, then logout, with
 * events around each stage.
 */
using System;

using ServoLib.Data;

using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class TuneFreeReadRLevelWorker : DrvCommWorker
    {
        #region Override DoWork

        /// <summary>
        /// LogOut and WorkEnd run even when the match fails, so the session is closed either way.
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
                TuneFreeReadRLevel_RunService();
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
        /// A null parameter, data or axis returns early without raising TaskStart.
        /// </summary>
        private void TuneFreeReadRLevel_RunService()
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

            // The task ID is 1, and only the axis is passed, because creating the read needs
            // nothing else from data.
            DrvCommTask task = ReadRLevel_CreateCommTask(1, axisInfo);
            TaskStart_RaiseEvent(task);
            int executeResult = ExecuteDrvCommTask(task);
            // The value is parsed only on a result of 1. Otherwise Pn271 keeps its previous value.
            if (executeResult == 1)
            {
                ReadRLevel_ParseCommTask(task, data);
            }
            // The 50 ms delay happens whether or not the read succeeded, before TaskEnd.
            Delay(50);
            TaskEnd_RaiseEvent(task);
        }

        #endregion

        #region Read

        /// <summary>
        /// Builds one single-word read at 271 plus the base, which gives each axis its own address.
        /// </summary>
        private DrvCommTask ReadRLevel_CreateCommTask(int id, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = CreateDrvCommIns_ReadPn(271u + pnAddrBase, 1);
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Index 0 is the only instruction. Bytes 0-1 are read as a UInt16 in host byte order.
        /// </summary>
        private void ReadRLevel_ParseCommTask(DrvCommTask task, TuneFreeData data)
        {
            int index = 0;
            DrvCommIns ins = task.GetCommIns(index);
            if (ins != null)
            {
                data.Pn271 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        #endregion
    }
}
