/*
 * Runs a polling loop that reads drive parameters and copies the raw results into the
 * CANopenMonitorData carried by a CANopenWorkerParameter. DoWork logs in, matches the online
 * drive, and only then starts the loop, which creates one DrvCommTask and executes it again each
 * cycle. After each run that returns 1, ReadCANopenMonitorInfo_ParseCommTask copies the task's
 * instruction buffers into the shared data object at fixed offsets. The loop ends when a run does
 * not return 1 or when isWaitToStop is set. Logout and the end event follow either way.
 */
using System;
using DeviceComm.Drive;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// CANopenMonitorWorker
    /// </summary>
    public class CANopenMonitorWorker : DeviceComm.Drive.DrvCommWorker
    {
        /// <summary>
        /// 通过DoWork函数执行各个工作任务。
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();
            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            UInt32 ret = this.MatchOnlineDriveInfo();
            // Monitoring runs only when MatchOnlineDriveInfo returns 10000. Both branches raise
            // the match-end event with the result and wait 300 before logout.
            if (ret == 10000)
            {
                this.MatchDriveInfoEnd_RaiseEvent(ret);
                this.Delay(300);
                this.CANopenMonitor_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(ret);
                this.Delay(300);
            }
            
            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }

        // 辅助读取函数。
        /// <summary>
        /// 需要的参数要在Worker的WorkerParameter中设定。
        /// </summary>
        private void CANopenMonitor_RunService()
        {
            // If the worker parameter is a different type, or if it has no Data, the method
            // returns without reading anything. DoWork then goes straight on to logout.
            CANopenWorkerParameter param = this.theWorkerParam as CANopenWorkerParameter;
            if (param == null)
            {
                return;
            }
            CANopenMonitorData data = param.Data;
            if (data == null)
            {
                return;
            }

            // The task is built once and reset before each run, so every cycle sends the same
            // reads.
            DrvCommTask task = this.ReadCANopenMonitorInfo_CreateCommTask(1);
            int ret = -1;
            // The do-while sends at least one read. The delay runs even after a failed read, so
            // exit comes one MonitorCycle after the failure.
            do
            {
                this.TaskStart_RaiseEvent(task);
                this.ResetDrvCommTask(task);
                ret = this.ExecuteDrvCommTask(task);
                if (ret == 1)
                {
                    this.ReadCANopenMonitorInfo_ParseCommTask(task, data);
                }
                this.TaskEnd_RaiseEvent(task);

                // A MonitorCycle of zero or less is passed to Delay unchanged.
                this.Delay(param.MonitorCycle);
            } while ((ret == 1) && (!this.isWaitToStop));
        }

        // 辅助读取函数。
        private DrvCommTask ReadCANopenMonitorInfo_CreateCommTask(int id)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins;
            // The series check selects which three single-parameter reads come first: Pn48, Pn49
            // and Pn35, or else Pn30, Pn31 and Pn1155. The parse copies two bytes for each in both
            // cases.
            if (this.theDrvInfo.Is620Series())
            {
                ins = this.CreateDrvCommIns_ReadPn(48, 1);
                ins.TryCount = 10;
                task.AddCommIns(ins);
                ins = this.CreateDrvCommIns_ReadPn(49, 1);
                ins.TryCount = 10;
                task.AddCommIns(ins);
                ins = this.CreateDrvCommIns_ReadPn(35, 1);
                ins.TryCount = 10;
                task.AddCommIns(ins);
            }
            else
            {
                ins = this.CreateDrvCommIns_ReadPn(30, 1);
                ins.TryCount = 10;
                task.AddCommIns(ins);
                ins = this.CreateDrvCommIns_ReadPn(31, 1);
                ins.TryCount = 10;
                task.AddCommIns(ins);
                ins = this.CreateDrvCommIns_ReadPn(1155, 1);
                ins.TryCount = 10;
                task.AddCommIns(ins);

            }

            //读取映射受控参数。
            int i = 0;
            int count = 5;
            while (i < count)
            {
                // Each read asks for 10 parameters starting at 1050 + i*10. For example, i=0
                // starts at Pn1050 and i=4 starts at Pn1090, so the five reads run from Pn1050
                // onward.
                ins = this.CreateDrvCommIns_ReadPn((UInt16)(1050 + i * 10), 10);
                ins.TryCount = 10;
                task.AddCommIns(ins);

                i++;
            }

            return task;
        }

        // 辅助读取函数。buffer数据解析。
        private void ReadCANopenMonitorInfo_ParseCommTask(DrvCommTask task, CANopenMonitorData data)
        {
            // The offsets must match the order of instructions in
            // ReadCANopenMonitorInfo_CreateCommTask: three 2-byte slots at 0, 2 and 4, then
            // 20-byte slots from 6.
            int bufferIndex = 0;
            int insIndex = 0;

            DrvCommIns ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data.Buffer, bufferIndex, 2);
            }
            // The index advances even when an instruction is missing. This keeps later slots at
            // fixed offsets and leaves old bytes in the skipped slot.
            bufferIndex += 2;
            insIndex++;

            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data.Buffer, bufferIndex, 2);
            }
            bufferIndex += 2;
            insIndex++;

            
            ins = task.GetCommIns(insIndex);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data.Buffer, bufferIndex, 2);
            }
            bufferIndex += 2;
            insIndex++;

            // The loop count comes from CommInsCount, so the bytes used are 6 + n*20. The 200-byte
            // buffer fits at most nine ten-parameter reads before Array.Copy throws.
            int count = task.CommInsCount;
            while (insIndex < count)
            {
                ins = task.GetCommIns(insIndex);
                if (ins != null)
                {
                    Array.Copy(ins.Buffer, 0, data.Buffer, bufferIndex, 20);
                }
                bufferIndex += 20;

                insIndex++;
            }
            // With the five block reads, the result is 6 + 5*20 = 106.
            data.BufferSize = bufferIndex;
        }
    }
}
