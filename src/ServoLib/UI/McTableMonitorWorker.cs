/*
 * Polls a drive in a loop after logging in and matching drive info. Each cycle reads three state
 * parameters and stores the first into the table's Pn1046. On the first pass it turns monitoring
 * on with a write, then each cycle reads position, speed and the active entry index into the
 * shared McTableData. When the table's Mc_MonitorStop flag is set, it writes the stop value,
 * clears the flag and sets isWaitToStop. The loop ends then, when the state read fails, or when
 * the last task of a cycle doesn't return OK.
 */
using System;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Monitor Worker 负责持续读取驱动器状态信息， In Use， Running， Stop
    /// 在Using状态开始持续读取当前执行指令号、位置反馈值、速度反馈值
    /// In Use：1046.D1
    /// Running：1046.D2
    /// </summary>
    public class McTableMonitorWorker : DrvCommWorker
    {
        public event EventHandler<DrvCommWorkerEventArgs>     CheckDriveState;
        /// <summary>
        /// Builds a new args object with only Message set, and does nothing when no handler is
        /// attached.
        /// </summary>
        protected void CheckDriveState_RaiseEvent(string message)
        {
            if (CheckDriveState != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Message = message;
                CheckDriveState(this, args);
            }
        }

        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            this.MatchDriveInfoStart_RaiseEvent();
            uint recvCode = MatchOnlineDriveInfo();
            if (recvCode == PortComm.Server.CommStatus.DATA_OK )
            {
                this.MatchDriveInfoEnd_RaiseEvent(recvCode);

                // Waits 100 before polling starts; the failed-match branch waits the same amount
                // before logging out.
                this.Delay(100);

                McTableMonitor_RunService();
            }
            else
            {
                this.MatchDriveInfoEnd_RaiseEvent(recvCode);
                this.Delay(100);
            }
            this.LogOut();
   
            this.WorkEnd_RaiseEvent();   
        }
        
        /// <summary>
        /// Returns without running any task when the parameter isn't a McTableWorkerParameter or
        /// when it lacks DrvInfo or McTable.
        /// </summary>
        void McTableMonitor_RunService()
        {
            McTableWorkerParameter param = null;
            param = theWorkerParam as McTableWorkerParameter;
            if (param == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = param.DrvInfo;
            if (drvInfo == null)
            {
                return;
            }
            McTableData mtTable = param.McTable;
            if (mtTable == null)
            {
                return;
            }

            bool b_startMonitor = true;      //是否需要启动监控

            // All four tasks, with ids 1 to 4, are built once and reused on every cycle.
            int taskId = 1;
            DrvCommTask readStateTask = ReadDriveState_CreateCommTask(taskId);

            taskId = 2;
            DrvCommTask startMonitorTask = Monitor_Start_CreateCommTask(taskId);

            taskId = 3;
            DrvCommTask monitorTask = McTableMonitor_CreateCommTask(taskId);

            taskId = 4;
            DrvCommTask stopMonitorTask = Monitor_Stop_CreateCommTask(taskId);

            int exeState = -1;
            do 
            {
                this.TaskStart_RaiseEvent(readStateTask);
                exeState = ExecuteDrvCommTask(readStateTask);
                if (exeState == DrvCommTaskResult.OK)
                {
                    ReadDriveState_ParseCommTask(readStateTask, mtTable);
                }
                this.TaskEnd_RaiseEvent(readStateTask);

                // A failed state read ends the loop before any monitor task runs, after its end
                // event has been raised.
                if(exeState!=DrvCommTaskResult.OK )
                {
                    break;
                }
                
                // Tests bit 1 of Pn1046 (mask 2): 0x0006 has it set and 0x0004 doesn't. When the
                // bit is clear, only the state task's Result is marked -1 and the cycle carries
                // on.
                if (!((mtTable.Pn1046 & 2) == 2))//check inUse状态
                {
                    readStateTask.Result = -1;
                }

                // Monitoring is switched on only on the first cycle. Its result is overwritten by
                // the monitor read's, so only that read, or the stop write, decides whether the
                // loop continues.
                if (b_startMonitor)
                {
                    this.TaskStart_RaiseEvent(startMonitorTask);
                    exeState = ExecuteDrvCommTask(startMonitorTask);
                    this.TaskEnd_RaiseEvent(startMonitorTask);

                    b_startMonitor = false;
                }
                
                this.TaskStart_RaiseEvent(monitorTask);
                // The same task object runs on every cycle, so it is reset before each run.
                ResetDrvCommTask(monitorTask);
                exeState = ExecuteDrvCommTask(monitorTask);
                if (exeState == DrvCommTaskResult.OK)
                {
                    McTableMonitor_ParseCommTask(monitorTask, mtTable);
                }
                this.TaskEnd_RaiseEvent(monitorTask);


                // Mc_MonitorStop is read from the shared table on each cycle and cleared after the
                // stop write, so one request causes exactly one stop write.
                bool needStopMonitor = mtTable.Mc_MonitorStop;
                if (needStopMonitor)
                {
                    this.TaskStart_RaiseEvent(stopMonitorTask);
                    exeState = ExecuteDrvCommTask(stopMonitorTask);
                    this.TaskEnd_RaiseEvent(stopMonitorTask);

                    mtTable.Mc_MonitorStop = false;

                    this.isWaitToStop = true;
                }
                
                // MonitorCycle, which defaults to 100, sets the pause between cycles; the pause
                // also runs on the cycle that requests the stop.
                Delay(param.MonitorCycle);
            } while (exeState == DrvCommTaskResult.OK && !isWaitToStop);
        }

        /// <summary>
        /// The start task writes 1 to address 0x23 and the stop task writes 0 to the same address,
        /// each followed by a 100 pause.
        /// </summary>
        DrvCommTask Monitor_Start_CreateCommTask(int id)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            uint pn = 0x23;
            ushort data = 1;
            byte[] val = (BitConverter.GetBytes(data));
            DrvCommIns ins = CreateDrvCommIns_WritePn(pn, 1, val);
            ins.DelayAfterExe = 100;
            task.AddCommIns(ins);
            return task;            
        }

        DrvCommTask Monitor_Stop_CreateCommTask(int id)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            uint pn = 0x23;
            ushort data = 0;
            byte[] val = (BitConverter.GetBytes(data));
            DrvCommIns ins = CreateDrvCommIns_WritePn(pn, 1, val);
            ins.DelayAfterExe = 100;
            task.AddCommIns(ins);
            return task;
        }
        /// <summary>
        /// Reads three consecutive blocks, each with TryCount 10: two words at 0x432, two at 0x434
        /// and one at 0x436.
        /// </summary>
        DrvCommTask McTableMonitor_CreateCommTask(int id)
        {
            int retryCount = 10;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            uint pn = 0x432;
            DrvCommIns ins = CreateDrvCommIns_ReadPn(pn, 2);
            ins.TryCount = retryCount;
            task.AddCommIns(ins);

            pn = 0x434;
            ins = CreateDrvCommIns_ReadPn(pn, 2);
            ins.TryCount = retryCount;
            task.AddCommIns(ins);

            pn = 0x436;
            ins = CreateDrvCommIns_ReadPn(pn, 1);
            ins.TryCount = retryCount;
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Decodes by instruction index, in the order the monitor task added them: a 4-byte Int32
        /// position, a 4-byte Int32 speed and a 2-byte entry index, in BitConverter's host byte
        /// order. A missing instruction leaves its field unchanged.
        /// </summary>
        void McTableMonitor_ParseCommTask(DrvCommTask task, McTableData data)
        {
            int idx = 0;
            DrvCommIns ins = task.GetCommIns(idx);
            if(ins != null)
            {
                data.ActivePosition = BitConverter.ToInt32(ins.Buffer, 0);
            }
            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                data.ActiveSpeed = BitConverter.ToInt32(ins.Buffer, 0);
            }
            idx++;
            ins = task.GetCommIns(idx);
            if (ins != null)
            {
                data.ActiveInsIdx = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }

        DrvCommTask ReadDriveState_CreateCommTask(int id)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 0x416 is 1046 in decimal, the address of the Pn1046 state word.
            DrvCommIns ins = CreateDrvCommIns_ReadPn(0x416, 1); //inUse
            task.AddCommIns(ins);


            ins = CreateDrvCommIns_ReadPn(0x4b0, 1);            //Status
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(0x05dc, 1);           
            task.AddCommIns(ins);

            return task;
        }

        /// <summary>
        /// Stores only the first instruction's word into Pn1046; the other two reads don't change
        /// the table.
        /// </summary>
        void ReadDriveState_ParseCommTask(DrvCommTask task, McTableData data)
        {
            DrvCommIns ins = task.GetCommIns(0);
            if (ins != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }
    }
}
