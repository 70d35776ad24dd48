/*
 * Reads encoder information from one axis of the online drive as a background job, issuing only
 * parameter reads. DoWork logs in and runs the read only when MatchOnlineDriveInfo returns 10000,
 * then logs out. ReadEncoder_RunService builds one task, executes it, and parses the returned
 * buffers into the EncoderResetData carried by a ReadEncoderWorkerParameter.
 */
using System;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    #region 读编码器工作线程

    public class ReadEncoderWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint match = MatchOnlineDriveInfo();
            if (match == 10000u)
            {
                MatchDriveInfoEnd_RaiseEvent(match);
                ReadEncoder_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(match);
            }

            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void ReadEncoder_RunService()
        {
            // A wrong parameter type, missing data or missing axis ends the job before any task
            // event is raised.
            var enocoderParam = theWorkerParam as ReadEncoderWorkerParameter;
            if (enocoderParam == null)
                return;

            EncoderResetData data = enocoderParam.Data;
            if (data == null)
                return;
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            DrvCommTask task = ReadEncoder_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task);
            // If the task result is not 1 the data keeps its earlier values, but the pause and
            // TaskEnd still happen.
            int result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                ReadEncoder_ParseCommTask(task, data);
            }
            //上次读数与本次读数之间至少要有100ms的时间间隔，避免读数不变
            Delay(100);
            TaskEnd_RaiseEvent(task);
        }

        /// <summary>
        /// Builds the same read as the reset job's first task without Pn1002, so MotorSpeed is
        /// never updated here. The three instructions must stay in the order the parser indexes
        /// them.
        /// </summary>
        private DrvCommTask ReadEncoder_CreateCommTask(int id, EncoderResetData data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns comIns = CreateDrvCommIns_ReadPn(1605u + pnAddrBase, 1);
            task.AddCommIns(comIns);
            comIns = CreateDrvCommIns_ReadPn(1607u + pnAddrBase, 2);
            task.AddCommIns(comIns);
            comIns = CreateDrvCommIns_ReadPn(1016u + pnAddrBase, 4);
            task.AddCommIns(comIns);
            return task;
        }

        /// <summary>
        /// Index 0 is Pn1605, split into a low-byte type and a high-byte turns bit count. Index 1
        /// is the 32-bit resolution. Index 2 carries the single-turn position in bytes 0 to 3 and
        /// the turns count in bytes 4 to 7.
        /// </summary>
        private void ReadEncoder_ParseCommTask(DrvCommTask task, EncoderResetData data)
        {
            //编码器类型  Pn1605
            int index = 0;
            DrvCommIns comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                ushort pnValue = BitConverter.ToUInt16(comIns.Buffer, 0);
                data.EncoderType = (ushort)(pnValue & 0xFF);
                data.TurnsBitNumber = (ushort)((pnValue >> 8) & 0xFF);
            }

            //编码器分辨率  Pn1607
            index++;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                data.Resolution = BitConverter.ToUInt32(comIns.Buffer, 0);
            }

            //绝对值编码器单圈绝对位置  Pn1016
            index++;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                data.SingleAbsPosition = BitConverter.ToInt32(comIns.Buffer, 0);
                data.TurnsNumber = BitConverter.ToInt32(comIns.Buffer, 4);
            }
        }
    }
    #endregion 读编码器工作线程
}
