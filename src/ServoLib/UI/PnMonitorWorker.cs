/*
 * Repeatedly reads a block of Pn parameters from the drive and copies each round's results into
 * the shared PnMonitorData, until a read fails or a stop is requested. DoWork wraps the loop in
 * start and end events and LogIn/LogOut. PnMonitor_RunService builds one task once, then resets,
 * executes and parses it every cycle, waiting MonitorCycle between rounds.
 */
using System;

namespace ServoLib.UI
{
    ///
    /// 连续读取参数
    ///
    public class PnMonitorWorker : DeviceComm.Drive.DrvCommWorker
    {        
        ///
        /// 工作执行
        ///
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            PnMonitor_RunService();
            LogOut();
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Returns quietly, raising no task events, when the worker parameter is not a
        /// PnMonitorWorkerParam or carries no data.
        /// </summary>
        void PnMonitor_RunService()
        {
            //Get WorkParam
            PnMonitorWorkerParam param = theWorkerParam as PnMonitorWorkerParam;
            if (param == null) return;
            PnMonitorData data = param.Data;
            if (data == null) return;
            //连续执行
            DeviceComm.Drive.DrvCommTask task = BatchReadPn_CreateCommTask(1, data);
            int rlt = -1;
            do
            {
                TaskStart_RaiseEvent(task);
                // The same task object is reused every cycle, so it is reset before each
                // execution.
                ResetDrvCommTask(task);
                rlt = ExecuteDrvCommTask(task);
                // Only a result of 1 counts as success; any other value skips parsing and ends the
                // loop after the delay.
                if (rlt == 1)
                {
                    BatchReadPn_ParseTask(task, data);
                }
                TaskEnd_RaiseEvent(task);
                Delay(param.MonitorCycle);
            } while (rlt == 1 && !isWaitToStop);
        }

        DeviceComm.Drive.DrvCommTask BatchReadPn_CreateCommTask(int id, PnMonitorData data)
        {
            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;
            DeviceComm.Drive.DrvCommIns comm = null;
            uint pnAddr = data.ReadPnAddr;
            int offset = 0;
            // Integer division: a ReadPnCount of 10 gives 2 commands, reading 4 parameters each at
            // ReadPnAddr and ReadPnAddr+4, and the last 2 parameters are not read.
            int count = data.ReadPnCount / 4;
            for (; offset < count; ++offset)
            {
                //Create Command
                comm = CreateDrvCommIns_ReadPn(pnAddr + (uint)(offset * 4), 4);
                comm.TryCount = 10;
                task.AddCommIns(comm);
            }
            return task;
        }

        void BatchReadPn_ParseTask(DeviceComm.Drive.DrvCommTask task, PnMonitorData data)
        {
            DeviceComm.Drive.DrvCommIns comm = null;
            int offset = 0;
            int i = 0;
            int count = task.CommInsCount;
            for (; i < count; ++i)
            {
                comm = task.GetCommIns(i);
                // Each command adds 8 bytes at the next offset; a null command leaves its slot
                // unchanged but still moves the offset on.
                if(comm != null) Array.Copy(comm.Buffer, 0, data.ReadBuffer, offset, 8);
                offset += 8;
            }
            // ReadSize is 8 bytes per command, so two commands give 16.
            data.ReadSize = offset;
        }
        public PnMonitorWorker()
        {
        }
    }
}
