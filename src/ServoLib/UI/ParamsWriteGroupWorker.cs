/*
 * Writes one parameter group, or the custom parameter set, from the editor data to a connected
 * drive, then reads the same parameters back. DoWork logs in and compares the online drive match
 * result with MatchDriveInfoOk. Only on a match does it run the write service, and it always logs
 * out afterwards. The service writes the write-enabled parameters that have a valid set value, and
 * each successful write clears that parameter's set-value flag. If the write task's result is not
 * 1 it stops; otherwise a read-back over the same address list copies the returned bytes into each
 * parameter's NowBuffer.
 */
using System;
using DeviceComm;
using DeviceComm.Drive;
using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Relies on inherited members for the worker parameter, the stop flag, delays, event raising
    /// and instruction execution.
    /// </summary>
    public class ParamsWriteGroupWorker : DrvCommWorker
    {
        /// <summary>
        /// MatchOnlineDriveInfo must return this value for any write to happen; every other value
        /// goes straight to logout.
        /// </summary>
        private const UInt32 MatchDriveInfoOk = 10000;

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();
            MatchDriveInfoStart_RaiseEvent();
            UInt32 er = MatchOnlineDriveInfo();
            if (er == MatchDriveInfoOk)
            {
                MatchDriveInfoEnd_RaiseEvent(er);
                Delay(300);      
    
                WriteGroupParameters_RunService();
            }
            else
            {
                // Both branches report the match result and pause 300 before logging out; only a
                // match leads to writing.
                MatchDriveInfoEnd_RaiseEvent(er);
                Delay(300);
            }
            LogOut();
            WorkEnd_RaiseEvent();
        }

        private void WriteGroupParameters_RunService()
        {
            // theWorkerParam must be a ParamsWorkerParameter with non-null Data, otherwise nothing
            // is written and DoWork still logs out normally.
            ParamsWorkerParameter workerParm = theWorkerParam as ParamsWorkerParameter;
            if (workerParm == null)
                return;

            ParamEditorDataX data = workerParm.Data;
            if (data == null)
                return;

            // CustomGroup picks the address source: the data's sorted custom parameter list, or
            // the group at GroupIndex.
            if (workerParm.CustomGroup == true)
            {
                //写入, 远控, 状态, 监视参数(自定义参数组)
                DrvCommTask task_1 = WriteCustomParameters_CreateCommTask(1, data);
                TaskStart_RaiseEvent(task_1);
                // Returns 1 when no stop was requested and at least one write succeeded, 2 when
                // every write failed, and -1 when stopped; an empty task also returns 1.
                int result_1 = ExecuteDrvCommTask_BatchWritePn(task_1, data);
                Delay(50);
                TaskEnd_RaiseEvent(task_1);

                //如果写入时有错误，则停止
                if (result_1 != 1)
                {
                    return;
                }

                //回读(自定义参数组)
                DrvCommTask task_2 = ReadBackCustomParameters_CreateCommTask(2, data);
                TaskStart_RaiseEvent(task_2);
                // The read-back covers every parameter in the list, including ones that were not
                // written, so current values are refreshed for the whole set.
                int result_2 = ExecuteDrvCommTask(task_2);

                if (result_2 == 1)
                {
                    // Parsed only on result 1; otherwise each NowBuffer keeps its previous
                    // contents.
                    ReadBackCustomParameters_ParseCommTask(task_2, data);
                }

                // Copies the write-phase failure count onto the read-back task before its end
                // event, so listeners of that event can see write errors.
                task_2.CommInsWriteErrorCount = task_1.CommInsWriteErrorCount;
                TaskEnd_RaiseEvent(task_2);
            }
            else 
            {
                int group_index = workerParm.GroupIndex;

                //写入, 远控, 状态, 监视参数
                DrvCommTask task_1 = WriteGroupParameters_CreateCommTask(1, data, group_index);
                TaskStart_RaiseEvent(task_1);
                int result_1 = ExecuteDrvCommTask_BatchWritePn(task_1, data);
                Delay(50);
                TaskEnd_RaiseEvent(task_1);

                //如果写入时有错误，则停止
                if (result_1 != 1)
                {
                    return;
                }

                //回读
                DrvCommTask task_2 = ReadBackGroupParameters_CreateCommTask(2, data, group_index);
                TaskStart_RaiseEvent(task_2);
                int result_2 = ExecuteDrvCommTask(task_2);

                if (result_2 == 1)
                {
                    ReadBackGroupParameters_ParseCommTask(task_2, data);
                }

                task_2.CommInsWriteErrorCount = task_1.CommInsWriteErrorCount;
                TaskEnd_RaiseEvent(task_2);
            }
        }

        /// <summary>
        /// Runs the instructions in order and counts each non-1 result as a failure. isWaitToStop
        /// is checked before each instruction, and a stop forces result -1 regardless of earlier
        /// successes. Example: 5 instructions with 2 failures give emnp_count 2 and result 1 after
        /// the task's DelayAfterExe; 5 failures out of 5 give result 2 with no task delay.
        /// </summary>
        private Int32 ExecuteDrvCommTask_BatchWritePn(DrvCommTask task, ParamEditorDataX data)
        {
            UInt16 pn_0 = 0;
            ParamDataX param_item = null;
            Int32 count = task.CommInsCount;
            Int32 i = 0;
            int res = -1;
            int emnp_count = 0;

            DrvCommIns ins = null;
            while (i < count)
            {
                //IsWaitToStop
                if (this.isWaitToStop == true)
                {
                    break;
                }

                ins = task.GetCommIns(i);

                CommInsStart_RaiseEvent(ins, i, count);
                res = ExecuteDrvCommIns(ins);
                ins.Result = res;

                if (res != 1)
                {
                    emnp_count++;
                }
                else
                {
                    // Element 1 of the instruction's command list is taken as the parameter
                    // address for the lookup; the cast keeps its low 16 bits.
                    pn_0 = (UInt16)ins.CmdList[1];

                    // The custom group's writes look up the extended parameter table.
                    param_item = ((ParamsWorkerParameter)theWorkerParam).CustomGroup ? data.GetCustomParam(pn_0) : data.GetParam(pn_0);
                    //将设定值设为无效
                    if (param_item != null)
                    {
                        // A later write task built from this data skips the parameter until its
                        // set value is marked valid again; parameters whose write failed keep the
                        // flag and are included next time.
                        param_item.SetValueIsValid = false;
                    }
                }

                // The per-instruction delay runs after failures as well as successes, before the
                // end event.
                if (ins.DelayAfterExe > 0)
                {
                    Delay(ins.DelayAfterExe);
                }

                CommInsEnd_RaiseEvent(ins, i, count);                
                ++i;
            }

            task.CommInsWriteErrorCount = emnp_count;

            //是否被中断
            if (this.isWaitToStop == true)
            {
                task.Result = -1;
            }
            else
            {
                //若全部成功
                if (emnp_count == 0)
                {
                    if (task.DelayAfterExe > 0)
                    {
                        Delay(task.DelayAfterExe);
                    }
                    task.Result = 1;
                }
                //若只有部分成功
                else if (emnp_count < count)
                {
                    if (task.DelayAfterExe > 0)
                    {
                        Delay(task.DelayAfterExe);
                    }
                    task.Result = 1;
                }
                //若全部失败
                else
                {
                    task.Result = 2;
                }
            }

            return task.Result;
        }

        #region Write Parameters

        /// <summary>
        /// Adds a write instruction only for parameters that exist, are write-enabled and have a
        /// valid set value, in the group's address order. A missing group yields an empty task,
        /// which the batch write reports as 1. The word count is ByteSize / 2, so a 4-byte
        /// parameter is written as 2 words from SetBuffer.
        /// </summary>
        private DrvCommTask WriteGroupParameters_CreateCommTask(int id, ParamEditorDataX data, int groupIdx)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //写入, 远控, 状态, 监视参数            
            DrvCommIns ins = null;
            ParamDataX param = null;
            ParamGroupX group = data.GetGroup(groupIdx);

            if (group != null)
            {
                // pn_list is indexed up to ParamsCount, so it must hold at least that many
                // entries.
                UInt16[] pn_list = group.GetPnAddrItems();
                UInt16 pn_0 = 0;
                int count = group.ParamsCount;
                int i = 0;

                while (i < count)
                {
                    pn_0 = pn_list[i];

                    param = data.GetParam(pn_0);

                    if (param != null)
                    {
                        if (param.EnableWrite == true && param.SetValueIsValid == true)
                        {
                            ins = CreateDrvCommIns_WritePn(pn_0, (UInt16)(param.ByteSize / 2), param.SetBuffer);
                            ins.TryCount = 0;
                            ins.Timeout = 1000;

                            task.AddCommIns(ins);
                        }
                    }

                    ++i;
                }
            }

            return task;
        }

        /// <summary>
        /// Builds a read instruction for every group address that resolves to a parameter, without
        /// the write filters, so its instructions can outnumber the write task's.
        /// </summary>
        private DrvCommTask ReadBackGroupParameters_CreateCommTask(int id, ParamEditorDataX data, int groupIdx)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            //回读参数
            DrvCommIns ins = null;
            ParamDataX param = null;
            ParamGroupX group = data.GetGroup(groupIdx);

            if (group != null)
            {
                UInt16[] pn_list = group.GetPnAddrItems();
                int count = group.ParamsCount;
                UInt16 pn_0 = 0;
                int i = 0;

                while (i < count)
                {
                    pn_0 = pn_list[i];

                    param = data.GetParam(pn_0);

                    if (param != null)
                    {
                        // Integer division rounds an odd size down, e.g. a 3-byte parameter
                        // requests 1 word.
                        ins = CreateDrvCommIns_ReadPn(pn_0, (UInt16)(param.ByteSize / 2));
                        ins.TryCount = 5;

                        task.AddCommIns(ins);
                    }

                    ++i;
                }
            }

            return task;
        }

        /// <summary>
        /// Matches instructions back to parameters by the address in each command list rather than
        /// by position, so skipped addresses do not shift the mapping.
        /// </summary>
        private void ReadBackGroupParameters_ParseCommTask(DrvCommTask task, ParamEditorDataX data)
        {
            DrvCommIns ins = null;
            UInt16 pn_0 = 0;
            ParamDataX param = null;

            int count = task.CommInsCount;
            int i = 0;

            while (i < count)
            {
                ins = task.GetCommIns(i);

                if (ins != null)
                {
                    pn_0 = (UInt16)ins.CmdList[1];
                    param = data.GetParam(pn_0);

                    if (param != null)
                    {
                        // Copies ByteSize bytes from the start of the response buffer; Array.Copy
                        // throws if either buffer is shorter than that.
                        Array.Copy(ins.Buffer, 0, param.NowBuffer, 0, param.ByteSize);
                    }
                }

                ++i;
            }
        }
        #endregion

        #region Group Custom Parameters

        /// <summary>
        /// Uses the same filters as the group write, but walks the sorted custom address list and
        /// looks parameters up with GetCustomParam.
        /// </summary>
        private DrvCommTask WriteCustomParameters_CreateCommTask(int id, ParamEditorDataX data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = null;
            ParamDataX param = null;
            UInt16[] pn_list = data.GetSortedCustomPnAddrItems();
            UInt16 pn_0 = 0;
            // CustomParamCount bounds the loop, so the sorted list must be at least that long.
            int count = data.CustomParamCount;
            int i = 0;

            while (i < count)
            {
                pn_0 = pn_list[i];

                param = data.GetCustomParam(pn_0);

                if (param != null)
                {
                    if (param.EnableWrite == true && param.SetValueIsValid == true)
                    {
                        ins = CreateDrvCommIns_WritePn(pn_0, (UInt16)(param.ByteSize / 2), param.SetBuffer);
                        ins.TryCount = 0;
                        ins.Timeout = 1000;

                        task.AddCommIns(ins);
                    }
                }

                ++i;
            }

            return task;
        }

        /// <summary>
        /// Reads every custom parameter that resolves, in the same sorted order as the custom
        /// write.
        /// </summary>
        private DrvCommTask ReadBackCustomParameters_CreateCommTask(int id, ParamEditorDataX data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = null;
            ParamDataX param = null;
            UInt16[] pn_list = data.GetSortedCustomPnAddrItems();
            UInt16 pn_0 = 0;
            int count = data.CustomParamCount;
            int i = 0;

            while (i < count)
            {
                pn_0 = pn_list[i];

                param = data.GetCustomParam(pn_0);

                if (param != null)
                {
                    ins = CreateDrvCommIns_ReadPn(pn_0, (UInt16)(param.ByteSize / 2));
                    ins.TryCount = 5;

                    task.AddCommIns(ins);
                }

                ++i;
            }

            return task;
        }

        /// <summary>
        /// Resolves addresses with GetCustomParam, the same lookup the custom write and batch write
        /// use for this group.
        /// </summary>
        private void ReadBackCustomParameters_ParseCommTask(DrvCommTask task, ParamEditorDataX data)
        {
            DrvCommIns ins = null;
            UInt16 pn_0 = 0;
            ParamDataX param = null;

            int count = task.CommInsCount;
            int i = 0;

            while (i < count)
            {
                ins = task.GetCommIns(i);

                if (ins != null)
                {
                    pn_0 = (UInt16)ins.CmdList[1];
                    param = data.GetCustomParam(pn_0);

                    if (param != null)
                    {
                        Array.Copy(ins.Buffer, 0, param.NowBuffer, 0, param.ByteSize);
                    }
                }

                ++i;
            }
        }

        #endregion
    }
}
