/*
 * Writes the parameters edited in the UI to the drive and reads them back. Normal parameters go
 * first, with one write command per parameter that allows writing and has a valid set value.
 * ExecuteDrvCommTask_BatchWritePn sends these one by one and clears the set value after each
 * successful write. A read-back task then refreshes the current buffers of all normal parameters.
 * If the axis feature enables the custom group, the same write and read-back sequence runs for
 * extended parameters as tasks 3 and 4. Write error counts are copied onto the read-back tasks for
 * TaskEnd listeners.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// 将参数逐次写入的工作类
    /// </summary>
    public class ParamsWriteAllWorker : DrvCommWorker
    {
        /// <summary>
        /// 重载 DoWork 方法
        /// </summary>
        protected override void DoWork()
        {
            // 进入开始工作状态
            this.WorkStart_RaiseEvent();

            // 驱动器登入
            this.LogIn();

            // 匹配实际连接的驱动器信息
            this.MatchDriveInfoStart_RaiseEvent();
            uint miDriveInfo = 0;
            miDriveInfo = this.MatchOnlineDriveInfo();
            // 实际正确连接的驱动器类别匹配则执行写入参数
            if (miDriveInfo == 10000u)
            {
                // Only the code 10000 leads to writing. Other codes are just reported.
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
                WriteAllParameters_RunService();
            }
            else  // 与实际正确连接的驱动器类别不匹配则不执行写入
            {
                this.MatchDriveInfoEnd_RaiseEvent(miDriveInfo);
            }

            // 驱动器登出
            this.LogOut();

            // 退出工作状态
            this.WorkEnd_RaiseEvent();
        }


        /// <summary>
        /// 执行写入Input参数的功能
        /// </summary>
        private void WriteAllParameters_RunService()
        {
            // 将界面中设置的资料写到驱动器参数值中			

            // worker param
            ParamsWorkerParameter workParam = this.theWorkerParam as ParamsWorkerParameter;
            // Any missing object ends the service without raising task events.
            if(workParam == null) return ;

            ParamEditorDataX data = workParam.Data;
            if(data == null) return ;

            AxisInfo axisInfo = data.AxisInfoObject;
            if(axisInfo == null) return ;

            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo = workParam.DrvInfo;
            if(driveInfo == null) return ;

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature axisFeature = 
                driveInfo.GetDriveFeature(axisInfo.AxisIndex);
            if(axisFeature == null) return ;

            bool enableCustomParameters = axisFeature.ParamEditorCfg.EnableCustomGroup;
            int taskId = 1;
            // The task holds only parameters with pending values, so it can be empty. In that case
            // the normal write and read-back are skipped and the extended part runs directly.
            DrvCommTask task = this.WriteAllParameters_CreateCommTask(taskId, data);	// task 1
            if (task.CommInsCount > 0)
            {
                this.TaskStart_RaiseEvent(task);
                // 执行写入操作
                int nExeResult = this.ExecuteDrvCommTask_BatchWritePn(task, data);
                // 延时50毫秒,以保证伺服参数修改后,再读取有效值
                Delay(50);
                this.TaskEnd_RaiseEvent(task);


                //--------------
                // 读取写入结果，若有错误则不会继续读取

                if (nExeResult != 1) return;

                // 读取参数

                taskId = 2;
                // This point is reached only when the write returned 1, which includes partial
                // success. A cancel (-1) or total failure (2) returns earlier, and then the
                // extended parameters are not written either. The read-back covers every normal
                // parameter, not only the ones written.
                DrvCommTask taskReadBack = this.ReadBackAllParameters_CreateCommTask(taskId, data);	// task 2

                this.TaskStart_RaiseEvent(taskReadBack);
                nExeResult = this.ExecuteDrvCommTask(taskReadBack);
                if (nExeResult == 1)
                {
                    // 无错误，处理读取结果
                    this.ReadBackAllParameters_ParseCommTask(taskReadBack, data);
                }
                // The read-back task carries the write error count, so the TaskEnd handler can
                // report failures of the earlier write.
                taskReadBack.CommInsWriteErrorCount = task.CommInsWriteErrorCount;
                this.TaskEnd_RaiseEvent(taskReadBack);
            }


            if (enableCustomParameters)
            {
                // 扩展参数

                taskId = 3;
                // The task is built from the sorted extended address list with the same
                // EnableWrite and SetValueIsValid filter as the normal task.
                DrvCommTask taskCustomWrite = this.WriteCustomParameters_CreateCommTask(taskId, data);
                if (taskCustomWrite.CommInsCount > 0)
                {
                    //---------- write
                    this.TaskStart_RaiseEvent(taskCustomWrite);
                    int exeResult = this.ExecuteDrvCommTask_BatchWritePn(taskCustomWrite, data);
                    // 延时50毫秒,以保证伺服参数修改后,再读取有效值
                    Delay(50);
                    this.TaskEnd_RaiseEvent(taskCustomWrite);

                    // A cancel or total failure of the extended write skips its read-back.
                    if (exeResult != 1) return;

                    //---------- read
                    taskId = 4;
                    DrvCommTask taskCustomReadBack = this.ReadBackCustomParameters_CreateCommTask(taskId, data);
                    this.TaskStart_RaiseEvent(taskCustomReadBack);
                    exeResult = this.ExecuteDrvCommTask(taskCustomReadBack);
                    if (exeResult == 1)
                    {
                        this.ReadBackCustomParameters_ParseCommTask(taskCustomReadBack, data);
                    }
                    // The reported count sums both write passes, so 1 normal and 2 extended
                    // failures give 3.
                    taskCustomReadBack.CommInsWriteErrorCount = task.CommInsWriteErrorCount + taskCustomWrite.CommInsWriteErrorCount;
                    this.TaskEnd_RaiseEvent(taskCustomReadBack);
                }
            }
        }

        /// <summary>
        /// 逐个执行数个DrvCommIns并一次性返回处理后的收发错误代码
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        /// <returns>
        /// -1：任务取消；
        ///    1：写入全部或部分成功
        ///    2：写入全部失败
        /// </returns>
        private int ExecuteDrvCommTask_BatchWritePn(DrvCommTask task, ParamEditorDataX data)
        {
            ushort pnAddr = 0;
            ParamDataX param = null;

            int countCmd = task.CommInsCount;
            int index = 0;
            int nExeResult = -1;
            // 收发错误个数
            int nSendRecvErrorCode = 0;
            DrvCommIns cmd = null;

            // Each command runs on its own, so its result can be stored, counted and tied to its
            // parameter immediately.
            while (index < countCmd)
            {
                // 监控是否退出
                if (this.isWaitToStop)
                {
                    // A stop request skips the remaining commands. Their parameters keep
                    // SetValueIsValid, so they stay pending.
                    break;
                }

                cmd = task.GetCommIns(index);

                this.CommInsStart_RaiseEvent(cmd, index, countCmd);

                // 执行通讯命令
                nExeResult = this.ExecuteDrvCommIns(cmd);
                // Each command keeps its own result, and anything other than 1 counts as one
                // error.
                cmd.Result = nExeResult;

                // 写入不成功就统计错误的个数
                if (nExeResult != 1)
                {
                    nSendRecvErrorCode++;
                }
                else // 写入成功就将 SetValueIsValid 置假
                {
                    // After a successful write, the pending set value is cleared so that the next
                    // write pass does not send it again. The extended write task (ID 3) looks up
                    // the extended parameter table; other tasks use the normal table.
                    pnAddr = (ushort)cmd.CmdList[1];
                    param = (task.ID == 3) ? data.GetCustomParam(pnAddr) : data.GetParam(pnAddr);
                    if (param != null)
                    {
                        param.SetValueIsValid = false;
                    }
                }

                // 延时
                if (cmd.DelayAfterExe > 0) Delay(cmd.DelayAfterExe);

                this.CommInsEnd_RaiseEvent(cmd, index, countCmd);

                index++;
            }


            // The error count is stored on the task, so the caller can pass it on to the read-back
            // task.
            task.CommInsWriteErrorCount = nSendRecvErrorCode;

            // A cancel gives -1, zero or some errors give 1, and all commands failing gives 2. For
            // example, 5 commands with 2 failures give 1, and with 5 failures give 2. The task's
            // DelayAfterExe applies only when at least one write succeeded.
            if (this.isWaitToStop)
            {
                task.Result = -1;	// UI取消操作
            }
            else
            {
                if (nSendRecvErrorCode == 0)
                {
                    // 无收发错误,所有访问参数任务已经成功
                    if (task.DelayAfterExe > 0) Delay(task.DelayAfterExe);
                    task.Result = 1;	// 成功
                }
                else if (nSendRecvErrorCode < countCmd)	// 收发错误个数在总访问参数任务个数之间
                {
                    // 写入部分成功,部分不成功
                    if (task.DelayAfterExe > 0) Delay(task.DelayAfterExe);
                    task.Result = 1;	// 部分成功
                }
                else
                {
                    // 收发错误个数等于总访问参数任务个数
                    task.Result = 2;	// 错误
                }
            }

            return task.Result;
        }


        /// <summary>
        ///  创建将参数逐次写入CommTask
        /// 
        ///  写入的是界面中已经设置好的数据，只写入允许写入且设置值有效的参数，
        ///  每个参数一个通讯命令
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private DrvCommTask WriteAllParameters_CreateCommTask(int id, ParamEditorDataX data)
        {
            DrvCommTask taskWriteAll = new DrvCommTask();
            taskWriteAll.ID = id;

            DrvCommIns commIns = null;
            ParamDataX param = null;

            // 写入的参数PN地址
            ushort[] arrPnAddr = data.GetPnAddrItems();
            ushort pnAddr = 0;

            int count = data.ParamCount;
            int index = 0;
            while (index < count)
            {
                pnAddr = arrPnAddr[index];
                param = data.GetParam(pnAddr);
                if (param != null)
                {
                    // 需写入的参数，有个flag以来区分哪些参数需要写入！！！
                    if (param.EnableWrite && param.SetValueIsValid)   
                    {
                        // The length in words is ByteSize/2, so a 4-byte value writes two Pn words
                        // from SetBuffer.
                        commIns = this.CreateDrvCommIns_WritePn(pnAddr, (ushort)(param.ByteSize / 2), 
                            param.SetBuffer);
                        // Write commands use TryCount 0 and Timeout 1000, while the read-back
                        // commands use TryCount 5.
                        commIns.TryCount = 0;
                        commIns.Timeout = 1000;
                        taskWriteAll.AddCommIns(commIns);
                    }
                }


                index++;
            }

            return taskWriteAll;
        }


        /// <summary>
        /// 读取再回来的参数			
        ///		  
        /// 此任务为写完参数后,读取写入后的参数值，
        /// 本方法中将所有的参数地址读一遍,然后刷新界面
        /// 
        /// 读回来的参数值,每个参数放置的位置,还是根据参数的PN地址来处理 
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private DrvCommTask ReadBackAllParameters_CreateCommTask(int id, ParamEditorDataX data)
        {
            DrvCommTask taskReadAll = new DrvCommTask();
            taskReadAll.ID = id;

            DrvCommIns commIns = null;
            ParamDataX param = null;

            // 读取的参数PN地址
            ushort[] arrPnAddr = data.GetPnAddrItems();
            ushort pnAddr = 0;

            int count = data.ParamCount;
            int index = 0;
            while (index < count)
            {
                pnAddr = arrPnAddr[index];
                param = data.GetParam(pnAddr);
                if (param != null)
                {
                    // Every normal parameter is read, written or not, so NowBuffer reflects the
                    // drive afterwards.
                    commIns = this.CreateDrvCommIns_ReadPn(pnAddr, (ushort)(param.ByteSize / 2));
                    commIns.TryCount = 5;
                    taskReadAll.AddCommIns(commIns);
                }
                index++;
            }


            return taskReadAll;
        }

        /// <summary>
        /// 将读取到的结果赋值到每个参数中独立的NowBuffer
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        private void ReadBackAllParameters_ParseCommTask(DrvCommTask task, ParamEditorDataX data)
        {
            DrvCommIns commIns = null;

            // 获得每个比较的参数
            ushort pnAddr = 0;
            ParamDataX param = null;

            int count = task.CommInsCount;
            int index = 0;
            while (index < count)
            {
                commIns = task.GetCommIns(index);
                if (commIns != null)
                {
                    // The parameter is found by the address in CmdList[1] rather than by position,
                    // so commands and parameters need not share an order.
                    pnAddr = (ushort)commIns.CmdList[1];
                    param = data.GetParam(pnAddr);
                    if (param != null)
                    {
                        // Only NowBuffer is refreshed here. The backup buffer and the validity
                        // flags are left as they were.
                        Array.Copy(commIns.Buffer, 0, param.NowBuffer, 0, param.ByteSize);
                    }
                }
                index++;
            }
        }

        #region 扩展参数

        /// <summary>
        /// Builds the extended write task with one write per extended parameter that has
        /// EnableWrite and a valid set value. Parameters are taken in sorted address order, with
        /// TryCount 0 and Timeout 1000.
        /// </summary>
        private DrvCommTask WriteCustomParameters_CreateCommTask(int id, ParamEditorDataX data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns commIns = null;
            ParamDataX param = null;

            // 写入的参数PN地址
            ushort[] arrPnAddr = data.GetSortedCustomPnAddrItems();

            ushort pnAddr = 0;
            int count = data.CustomParamCount;
            int index = 0;
            while (index < count)
            {
                pnAddr = arrPnAddr[index];
                param = data.GetCustomParam(pnAddr);
                if (param != null)
                {
                    // 需写入的参数，有个flag以来区分哪些参数需要写入！！！
                    if (param.EnableWrite && param.SetValueIsValid)
                    {
                        commIns = this.CreateDrvCommIns_WritePn(pnAddr, (ushort)(param.ByteSize / 2), param.SetBuffer);
                        commIns.TryCount = 0;
                        commIns.Timeout = 1000;
                        task.AddCommIns(commIns);
                    }
                }
                index++;
            }

            return task;
        }

        /// <summary>
        /// Builds a read of every extended parameter in sorted address order, ByteSize/2 words
        /// each, with TryCount 5.
        /// </summary>
        private DrvCommTask ReadBackCustomParameters_CreateCommTask(int id, ParamEditorDataX data)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns commIns = null;
            ParamDataX param = null;

            // Custom Parameters
            ushort[] arrPnAddr = data.GetSortedCustomPnAddrItems();

            ushort pnAddr = 0;
            int count = data.CustomParamCount;
            int index = 0;
            while (index < count)
            {
                pnAddr = arrPnAddr[index];
                param = data.GetCustomParam(pnAddr);
                if (param != null)
                {
                    commIns = this.CreateDrvCommIns_ReadPn(pnAddr, (ushort)(param.ByteSize / 2));
                    commIns.TryCount = 5;
                    task.AddCommIns(commIns);
                }
                index++;
            }

            return task;
        }

        /// <summary>
        /// Copies each read-back reply into the NowBuffer of the extended parameter found by its
        /// start address. Replies without a matching parameter are ignored.
        /// </summary>
        private void ReadBackCustomParameters_ParseCommTask(DrvCommTask task, ParamEditorDataX data)
        {
            DrvCommIns commIns = null;

            // 获得每个比较的参数
            ushort pnAddr = 0;
            ParamDataX param = null;

            int count = task.CommInsCount;
            int index = 0;
            while (index < count)
            {
                commIns = task.GetCommIns(index);
                if (commIns != null)
                {
                    pnAddr = (ushort)commIns.CmdList[1];
                    param = data.GetCustomParam(pnAddr);
                    if (param != null)
                    {
                        Array.Copy(commIns.Buffer, 0, param.NowBuffer, 0, param.ByteSize);
                    }
                }
                index++;
            }
        }

        #endregion

    }
}
