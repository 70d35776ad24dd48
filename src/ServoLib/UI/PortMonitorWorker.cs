/*
 * Repeatedly polls a drive's port status into a PortMonitorData object until a read fails or a
 * stop is requested. DoWork logs in, matches the online drive information and pauses with
 * Delay(300); it runs the polling loop only when the match result is 10000. The loop builds one
 * read task from the axis's address base. On each cycle it resets and executes the task, parses
 * the replies, raises the task start and end events and waits MonitorCycle. The first two replies
 * fill the control mode and AI voltage fields, and the rest are copied into data.Data at offsets
 * derived from their addresses.
 */
using System;

using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public class PortMonitorWorker : DrvCommWorker
    {
        #region 工作处理函数
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            if (ret == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                // The same pause follows both a successful and a failed match before LogOut.
                Delay(300);

                PortMonitor_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(ret);

                Delay(300);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }
        #endregion

        #region 端口监视服务
        private void PortMonitor_RunService()
        {
            PortMonitorWorkerParameter param = theWorkerParam as PortMonitorWorkerParameter;
            if (param == null)
                return;

            PortMonitorData data = param.Data;
            if (data == null)
                return;

            ServoLib.Data.AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            DrvCommTask task = ReadPortData_CreateCommTask(1, axisInfo);
            int ret = -1;
            // The body runs at least once. The loop ends after the first execution that does not
            // return 1, or when isWaitToStop is set. isWaitToStop is only checked after the Delay,
            // so a stop request can wait up to one MonitorCycle.
            do
            {
                TaskStart_RaiseEvent(task);

                // The task is built once and reused, so it is reset before every execution.
                ResetDrvCommTask(task);
                ret = ExecuteDrvCommTask(task);

                if (ret == 1)
                {
                    ReadPortData_ParseCommTask(task, data, axisInfo);
                }

                TaskEnd_RaiseEvent(task);

                Delay(param.MonitorCycle);
            }
            while (ret == 1 && !isWaitToStop);
        }

        private DrvCommTask ReadPortData_CreateCommTask(int id, ServoLib.Data.AxisInfo axisInfo)
        {
            // Every command in the task gets a TryCount of 10.
            int retryCount = 10;

            // The addresses below are offsets from the axis's PnAddrBase, and the parser subtracts
            // the same base, so both must use the same AxisInfo.
            uint moffset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();

            task.ID = id;
            DrvCommIns commIns = null;

            #region 读当前控制模式
            // The control mode and AI reads must stay at indices 0 and 1, because the parser takes
            // them by position rather than by address.
            commIns = CreateDrvCommIns_ReadPn(1024 + moffset, 0x0001);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);
            #endregion

            #region 读AI电压值
            commIns = CreateDrvCommIns_ReadPn(1010 + moffset, 0x0002);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);
            #endregion

            #region 读端口数据区1
            // Each start address steps by the preceding count: 610 + 14 = 624, 624 + 8 = 632, and
            // so on up to 668 + 8 = 676.
            commIns = CreateDrvCommIns_ReadPn(610 + moffset, 0x000E);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(624 + moffset, 0x0008);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(632 + moffset, 0x000E);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(646 + moffset, 0x0008);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(654 + moffset, 0x000E);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(668 + moffset, 0x0008);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);
            #endregion

            #region 读端口数据区2
            commIns = CreateDrvCommIns_ReadPn(708 + moffset, 0x0001);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(718 + moffset, 0x0006);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(724 + moffset, 0x0004);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(732 + moffset, 0x0002);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(734 + moffset, 0x000C);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(746 + moffset, 0x0008);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(757 + moffset, 0x0004);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(761 + moffset, 0x0008);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(769 + moffset, 0x0008);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);

            commIns = CreateDrvCommIns_ReadPn(777 + moffset, 0x0006);
            commIns.TryCount = retryCount;
            task.AddCommIns(commIns);
            #endregion

            return task;
        }

        private void ReadPortData_ParseCommTask(DrvCommTask task, PortMonitorData data, ServoLib.Data.AxisInfo axisInfo)
        {
            int index = 0;
            DrvCommIns commIns = task.GetCommIns(index);
            if (commIns != null)
            {
                // The first two reply bytes are read as a UInt16 in the platform's byte order.
                data.ActiveControlMode = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            // 解析AI电压值
            index += 1;
            commIns = task.GetCommIns(index);
            if (commIns != null)
            {
                // The number of bytes copied is this command's CmdList[2], so AiVoltageBuffer must
                // be at least that long.
                Array.Copy(commIns.Buffer, 0, data.AiVoltageBuffer, 0, (int)commIns.CmdList[2]);
            }

            index += 1;
            int dataIdx = 0;
            ushort pnAddr = 0;
            int dataLen = 0;
            int cnt = task.CommInsCount;
            // Every command from index 2 on is a block read, placed by its address.
            while (index < cnt)
            {
                commIns = task.GetCommIns(index);
                if (commIns != null)
                {
                    pnAddr = (ushort)commIns.CmdList[1];
                    // Each address maps to two bytes, counted from address 600 above the base.
                    // With PnAddrBase 0, address 610 lands at offset 20 and 777 at offset 354, so
                    // data.Data must reach past 354 plus the copied length.
                    dataIdx = (int)((pnAddr - axisInfo.PnAddrBase - 600) * 2);
                    dataLen = (int)commIns.CmdList[2];
                    Array.Copy(commIns.Buffer, 0, data.Data, dataIdx, dataLen);
                }

                index++;
            }
        }
        #endregion
    }
}
