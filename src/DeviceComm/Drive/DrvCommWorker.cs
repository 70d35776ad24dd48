/*
 * Runs drive communication on a background thread: Run copies the comm server, device serial and
 * expected drive info from a DrvCommWorkerParam and starts RunService, which calls the overridable
 * DoWork and turns any exception into a HasException event after logging out. Derived workers
 * build DrvCommIns instructions with the CreateDrvCommIns_ helpers, collect them in a DrvCommTask
 * and pass it to ExecuteDrvCommTask, which runs each instruction in order and dispatches it by
 * type to a comm server call. Every server exchange follows the same order: send the request, poll
 * ReadStatus until CommDone, then call ReadBuffer to get the reply data or final status. Stop only
 * sets isWaitToStop, which every wait, retry and instruction loop checks so that a stop request
 * ends the work early. Progress, retries and errors reach subscribers through the events, carried
 * in DrvCommWorkerEventArgs.
 */
using System;
using System.Threading;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using PortComm.Server;
using CommException;
using CommDevice.Server;

namespace DeviceComm.Drive
{
    /// <summary>
    ///  執行緒作業類別
    /// </summary>
    public class DrvCommWorker
    {
        /// <summary>
        ///  作業狀態 - 執行中或停止中
        /// </summary>
        protected bool isRunning;
        /// <summary>
        ///  作業狀態 - 等待停止中
        /// </summary>
        protected bool isWaitToStop;

        /// <summary>
        ///  執行緒
        /// </summary>
        protected Thread theWorkThread;
        /// <summary>
        ///  執行緒參數
        /// </summary>
        protected DrvCommWorkerParam theWorkerParam;

        /// <summary>
        ///  設置原始設備序號
        /// </summary>
        protected uint theDeviceSn;
        /// <summary>
        ///  已連線的驅動器資訊
        /// </summary>
        protected DriveInfo theDrvInfo;

        /// <summary>
        ///  通訊埠伺服器
        /// </summary>
        protected CommServer theCommServer;
        /// <summary>
        ///  連線序號 - 沒有連線
        /// </summary>
        protected const uint ConnID_NA = 0;
        /// <summary>
        ///  連線序號來自通訊埠伺服器的通訊連線序號
        /// </summary>
        protected uint theConnID;

        /// <summary>
        ///  產生工作開始事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> WorkStart;

        /// <summary>
        ///  觸發工作開始事件
        /// </summary>
        protected void WorkStart_RaiseEvent()
        {
            // Handlers run synchronously on the thread that raises the event, which for calls made
            // from DoWork is the worker thread, so a slow handler delays the communication
            // sequence.
            if (WorkStart != null)
            {
                WorkStart(this, new DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        ///  產生工作結束事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> WorkEnd;

        /// <summary>
        ///  觸發工作結束事件
        /// </summary>
        protected void WorkEnd_RaiseEvent()
        {
            if (WorkEnd != null)
            {
                WorkEnd(this, new DrvCommWorkerEventArgs());
            }
        }

        /// <summary>
        ///  產生工作訊息更新事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> WorkMessageUpdate;

        /// <summary>
        ///  觸發工作訊息更新事件
        /// </summary>
        protected void WorkMessageUpdate_RaiseEvent(string message)
        {
            if (WorkMessageUpdate != null)
            {
                // The text passed in is the only payload here; the other fields keep their
                // defaults of null or 0.
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Message = message;
                WorkMessageUpdate(this, ea);
            }
        }

        /// <summary>
        ///  產生比對驅動器資訊開始事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> MatchDriveInfoStart;

        /// <summary>
        ///  觸發比對驅動器資訊開始事件
        /// </summary>
        protected void MatchDriveInfoStart_RaiseEvent()
        {
            if (MatchDriveInfoStart != null)
            {
                // Carries no data; subscribers only learn that the drive info comparison has
                // begun.
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                MatchDriveInfoStart(this, ea);
            }
        }

        /// <summary>
        ///  產生比對驅動器資訊結束事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> MatchDriveInfoEnd;

        /// <summary>
        ///  觸發比對驅動器資訊結束事件
        /// </summary>
        protected void MatchDriveInfoEnd_RaiseEvent(uint commStatus)
        {
            if (MatchDriveInfoEnd != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                // Passes on the status code given by the caller, so a handler can tell a
                // communication failure from DriveCommStatus.HasDriveInfoError.
                ea.TheCommStatus = commStatus;
                MatchDriveInfoEnd(this, ea);
            }
        }

        /// <summary>
        ///  產生任務開始事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> TaskStart;

        /// <summary>
        ///  觸發任務開始事件
        /// </summary>
        protected void TaskStart_RaiseEvent(DrvCommTask task)
        {
            if (TaskStart != null)
            {
                // Task is the only field set here, so Ins and the progress values stay at null and
                // 0.
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Task = task;
                TaskStart(this, ea);
            }
        }

        /// <summary>
        ///  產生任務結束事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> TaskEnd;

        /// <summary>
        ///  觸發任務結束事件
        /// </summary>
        protected void TaskEnd_RaiseEvent(DrvCommTask task)
        {
            if (TaskEnd != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Task = task;
                TaskEnd(this, ea);
            }
        }

        /// <summary>
        ///  產生指令開始事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> CommInsStart;

        /// <summary>
        ///  觸發指令開始事件
        /// </summary>
        protected void CommInsStart_RaiseEvent(DrvCommIns ins, int insIdx, int insCnt)
        {
            if (CommInsStart != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Ins = ins;
                // Progress is the zero-based index and MaxProgress the count, so a task of 3
                // instructions reports Progress 0, 1 and 2 against MaxProgress 3.
                ea.MaxProgress = insCnt;
                ea.Progress = insIdx;
                CommInsStart(this, ea);
            }
        }

        /// <summary>
        ///  觸發指令開始事件
        /// </summary>
        protected void CommInsStart_RaiseEvent(DrvCommTask task, DrvCommIns ins, int insIdx, int insCnt)
        {
            if (CommInsStart != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                // This overload also carries the task, and it is the one ExecuteDrvCommTask uses.
                ea.Task = task;
                ea.Ins = ins;
                ea.MaxProgress = insCnt;
                ea.Progress = insIdx;
                CommInsStart(this, ea);
            }
        }

        /// <summary>
        ///  產生指令結束事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> CommInsEnd;

        /// <summary>
        ///  觸發指令結束事件
        /// </summary>
        protected void CommInsEnd_RaiseEvent(DrvCommIns ins, int insIdx, int insCnt)
        {
            if (CommInsEnd != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Ins = ins;
                ea.MaxProgress = insCnt;
                ea.Progress = insIdx;
                CommInsEnd(this, ea);
            }
        }

        /// <summary>
        ///  觸發指令結束事件
        /// </summary>
        protected void CommInsEnd_RaiseEvent(DrvCommTask task, DrvCommIns ins, int insIdx, int insCnt)
        {
            if (CommInsEnd != null)
            {
                // End events are raised only for instructions that succeeded, after the
                // instruction's own delay, so the last Progress reported before a failure belongs
                // to the last good instruction.
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Task = task;
                ea.Ins = ins;
                ea.MaxProgress = insCnt;
                ea.Progress = insIdx;
                CommInsEnd(this, ea);
            }
        }

        /// <summary>
        ///  產生指令執行錯誤重試事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> CommErrorRetry;

        /// <summary>
        ///  觸發指令執行錯誤重試事件
        /// </summary>
        protected void CommErrorRetry_RaiseEvent(DrvCommIns ins, int tryIndex, int tryCount)
        {
            if (CommErrorRetry != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                ea.Ins = ins;
                // TryIndex counts retries from 1 and TryCount is the total number of attempts
                // allowed, so a write with 5 attempts reports 1 to 4 and never the first attempt.
                ea.TryIndex = tryIndex;
                ea.TryCount = tryCount;
                CommErrorRetry(this, ea);
            }
        }

        /// <summary>
        ///  產生發生例外事件
        /// </summary>
        public event System.EventHandler<DrvCommWorkerEventArgs> HasException;

        /// <summary>
        ///  觸發發生例外事件
        /// </summary>
        /// <param name="exp">例外物件</param>
        protected void HasException_RaiseEvent(Exception exp)
        {
            if (HasException != null)
            {
                DrvCommWorkerEventArgs ea = new DrvCommWorkerEventArgs();
                // Run and RunService only ever pass a CommWorkerRunException built from the
                // original exception's message.
                ea.ExceptionObject = exp;
                HasException(this, ea);
            }
        }

        /// <summary>
        ///  作業閒置時間循環週期
        /// </summary>
        protected int theIdleWorkCycleTime = 1000;

        /// <summary>
        ///  作業狀態旗標
        /// </summary>
        public bool IsRunning
        {
            // Set true and false only on the worker thread inside RunService, so it still reads
            // false for a short time after Run returns.
            get { return isRunning; }
        }

        /// <summary>
        ///  啟動執行
        /// </summary>
        public void Run(DrvCommWorkerParam param)
        {
            // A second Run while the worker is active is ignored and keeps the earlier parameters.
            if (isRunning)
            {
                return;
            }

            // The parameters are copied into fields before the thread starts, so DoWork reads them
            // without touching the param object again.
            theWorkerParam = param;

            theCommServer = param.TheCommServer;
            theDeviceSn = param.DeviceSn;
            theDrvInfo = param.DrvInfo;

            try
            {
                ThreadStart ts = new ThreadStart(RunService);
                theWorkThread = new Thread(ts);
                theWorkThread.Start();
            }
            catch (Exception exp)
            {
                // A failure to create or start the thread is reported through the HasException
                // event rather than thrown; for a CommExceptionBase its ExpMessage replaces the
                // plain Message.
                string expMessage = exp.Message;
                CommException.CommExceptionBase cceb = exp as CommException.CommExceptionBase;
                if (cceb != null)
                {
                    expMessage = cceb.ExpMessage;
                }
                HasException_RaiseEvent(new CommException.CommWorkerRunException(expMessage));
            }
        }

        /// <summary>
        ///  停止執行
        /// </summary>
        public virtual void Stop()
        {
            // Stop only asks the worker to finish: it returns at once, and the thread ends when
            // DoWork or the loops it calls see isWaitToStop. While isRunning is still false it has
            // no effect.
            if (isRunning)
            {
                if (!isWaitToStop)
                {
                    isWaitToStop = true;
                }
            }
        }

        private void RunService()
        {
            try
            {
                // Both flags are reset at the start of the thread, so a stop request left over
                // from an earlier run does not cancel this one.
                isRunning = true;
                isWaitToStop = false;

                DoWork();

                isRunning = false;
                isWaitToStop = false;
            }
            catch (Exception exp)
            {
                // Logging out first sets theConnID back to ConnID_NA, so the next run's LogIn asks
                // the server for a new connection instead of reusing this one.
                LogOut();
                isRunning = false;
                isWaitToStop = false;

                string expMessage = exp.Message;
                CommException.CommExceptionBase cceb = exp as CommException.CommExceptionBase;
                if (cceb != null)
                {
                    expMessage = cceb.ExpMessage;
                }

                HasException_RaiseEvent(new CommException.CommWorkerRunException(expMessage));
            }
        }

        /// <summary>
        ///  執行工作
        /// </summary>
        protected virtual void DoWork()
        {
        }

        /// <summary>
        ///  執行通訊埠伺服器
        /// </summary>
        protected void RunCommServer()
        {
            // Does nothing when there is no server or it is already running, so LogIn can call it
            // every time.
            if (theCommServer == null)
            {
                return;
            }

            if (theCommServer.IsRunning)
            {
                return;
            }

            theCommServer.Run();
        }

        /// <summary>
        ///  停止通訊埠伺服器
        /// </summary>
        protected void StopCommServer()
        {
            if (theCommServer == null)
            {
                return;
            }

            // Skips Stop when the server is absent or not running.
            if (!theCommServer.IsRunning)
            {
                return;
            }

            theCommServer.Stop();
        }

        /// <summary>
        ///  登入通訊埠伺服器
        /// </summary>
        protected void LogIn()
        {
            RunCommServer();

            // A connection id is requested only while none is held, so calling LogIn twice keeps
            // one connection.
            if (theConnID == ConnID_NA && theCommServer != null)
            {
                theConnID = theCommServer.LogIn();
                Console.WriteLine("LogIn() : " + theConnID.ToString());
            }
        }

        /// <summary>
        ///  登出通訊埠伺服器
        /// </summary>
        protected void LogOut()
        {
            // Does nothing when not logged in, and resets the id afterwards so a repeated LogOut
            // does not send a second logout for the same id.
            if (theConnID != ConnID_NA && theCommServer != null)
            {
                theCommServer.LogOut(theConnID);
                Console.WriteLine("LogOut() : " + theConnID.ToString());
                theConnID = ConnID_NA;
            }
        }

        /// <summary>
        ///  進行比對連線驅動器資訊
        /// </summary>
        protected virtual uint MatchOnlineDriveInfo()
        {
            // Reads pnCnt bytes starting at pnAddr from the device, decodes five 16-bit values
            // from the reply, and looks up a DriveInfo to compare with the one given in the
            // parameters. It returns the communication status, ReadOK when the drive matches, or
            // DriveCommStatus.HasDriveInfoError when the lookup fails or the match check fails.
            uint pnAddr = 1327;
            uint pnCnt = 18;
            byte[] resData = new byte[pnCnt];
            // The command array has the same layout as CreateDrvCommIns_ReadPn builds: device
            // serial, address, byte count.
            uint[] readCmd = new uint[] { theDeviceSn, pnAddr, pnCnt };
            // This is a poll count for theCommServer_WaitCommDone, with a sleep of at least 1 ms
            // after each poll, so the wait lasts at least about 500 ms.
            uint txTimeout = 500;

            uint result = theCommServer.ReadPn(theConnID, readCmd);
            // Only WaitResponse means the request was accepted; any other status is returned
            // unchanged as the result, and there is no retry here.
            if (result == (uint)CommDeviceStatus.WaitResponse)
            {
                result = theCommServer_WaitCommDone(theConnID, txTimeout);
                if (result == (uint)CommDeviceStatus.CommDone)
                {
                    result = theCommServer.ReadBuffer(theConnID, pnCnt, resData);
                }
            }
            if (result == (uint)CommDeviceStatus.ReadOK)
            {
                // The values are taken at byte offsets 0, 6, 12, 14 and 16 in the platform's byte
                // order; the other bytes of the reply are not read.
                UInt16 dsp = BitConverter.ToUInt16(resData, 0);
                UInt16 rs485 = BitConverter.ToUInt16(resData, 6);
                UInt16 mb = BitConverter.ToUInt16(resData, 12);
                UInt16 dsp1 = BitConverter.ToUInt16(resData, 14);
                UInt16 dsp2 = BitConverter.ToUInt16(resData, 16);
                DriveInfo drvInfo = DriveInfoService.GetDriveInfo(dsp, rs485, mb, dsp1, dsp2);
                // A null lookup means the reported values match no known drive, which counts as
                // the same error as a mismatch.
                if (drvInfo != null)
                {
                    if (!drvInfo.Match(theDrvInfo))
                    {
                        result = (uint)DriveCommStatus.HasDriveInfoError;
                    }
                }
                else
                {
                    result = (uint)DriveCommStatus.HasDriveInfoError;
                }
            }
            return result;
        }

        /// <summary>
        ///  重置驅動器指令工作任務
        /// </summary>
        protected void ResetDrvCommTask(DrvCommTask task)
        {
            // Clears every instruction result and the task result, so a reused task does not keep
            // results from its previous run.
            int insCnt = task.CommInsCount;
            for (int i = 0; i < insCnt; i++)
            {
                task.GetCommIns(i).Result = DrvCommInsResult.NA;
            }
            task.Result = DrvCommTaskResult.NA;
        }

        /// <summary>
        ///  執行驅動器指令工作任務
        /// </summary>
        protected int ExecuteDrvCommTask(DrvCommTask task)
        {
            // Runs the instructions in order and stops at the first one that is not ReadOK or
            // WriteOK. Because result starts at NA, a task with no instructions ends as CommError
            // unless a stop was requested.
            int insCnt = task.CommInsCount;
            int insIdx = 0;
            int result = DrvCommInsResult.NA;

            DrvCommIns ins = null;
            for (; insIdx < insCnt; insIdx++)
            {
                // Checked before each instruction, so after a stop request the rest of the task is
                // not sent.
                if (isWaitToStop)
                {
                    break;
                }

                ins = task.GetCommIns(insIdx);
                CommInsStart_RaiseEvent(task, ins, insIdx, insCnt);
                result = ExecuteDrvCommIns(ins);
                // The result is stored even on failure, so afterwards the failing instruction
                // holds HasError or NA, the earlier ones hold ReadOK or WriteOK, and the later
                // ones keep whatever they held before.
                ins.Result = result;

                // 必須指令成功, 進行後續指令動作
                if (result == DrvCommInsResult.ReadOK || result == DrvCommInsResult.WriteOK)
                {
                    // The delay after each instruction runs only after success and before the end
                    // event.
                    if (ins.DelayAfterExe > 0)
                    {
                        Delay(ins.DelayAfterExe);
                    }

                    CommInsEnd_RaiseEvent(task, ins, insIdx, insCnt);
                }
                else
                {
                    // A failed instruction gets no CommInsEnd event.
                    break;
                }
            }

            // A stop request wins over the last result: if Stop arrives during the delay after the
            // final instruction, the task is still marked Cancelled.
            if (isWaitToStop)
            {
                task.Result = DrvCommTaskResult.Cancelled;
            }
            else if (result == DrvCommInsResult.ReadOK || result == DrvCommInsResult.WriteOK)
            {
                // The task's own delay runs only when every instruction succeeded.
                if (task.DelayAfterExe > 0)
                {
                    Delay(task.DelayAfterExe);
                }

                task.Result = DrvCommTaskResult.OK;
            }
            else
            {
                task.Result = DrvCommTaskResult.CommError;
            }

            // The value returned is a DrvCommTaskResult code, not an instruction result.
            return task.Result;
        }

        /// <summary>
        ///  執行驅動器指令
        /// </summary>
        protected int ExecuteDrvCommIns(DrvCommIns ins)
        {
            // Any type not listed, NA included, returns NA, which ExecuteDrvCommTask treats as a
            // failure.
            if (ins.InsType == DrvCommInsType.ReadPn)
            {
                return ExecuteDrvCommIns_ReadPn(ins);
            }
            else if (ins.InsType == DrvCommInsType.WritePn)
            {
                return ExecuteDrvCommIns_WritePn(ins);
            }
            else if (ins.InsType == DrvCommInsType.ReadCanBusConfig)
            {
                return ExecuteDrvCommIns_ReadCanBusConfig(ins);
            }
            else if (ins.InsType == DrvCommInsType.ReadPnByCanBus)
            {
                return ExecuteDrvCommIns_ReadPnByCanBus(ins);
            }
            else if (ins.InsType == DrvCommInsType.WritePnByCanBus)
            {
                return ExecuteDrvCommIns_WritePnByCanBus(ins);
            }
            return DrvCommInsResult.NA;
        }

        /// <summary>
        ///  執行驅動器 - 讀取參數指令
        /// </summary>
        protected int ExecuteDrvCommIns_ReadPn(DrvCommIns ins)
        {
            // 執行通訊埠伺服器指令 : 讀取參數指令
            uint commStatus = (uint)CommDeviceStatus.NA;
            // CmdList[2] is the reply length in bytes; CreateDrvCommIns_ReadPn sets it to the
            // parameter count times 2.
            uint[] cmd = ins.CmdList;
            uint byteSize = cmd[2];

            try
            {
                // 讀取參數
                int loop = 0;
                // Being a do-while, the loop makes at least one attempt even when TryCount is 0 or
                // negative.
                int maxLoop = ins.TryCount;
                // Timeout is the poll count passed to theCommServer_WaitCommDone, not a time in
                // milliseconds.
                uint timeout = (uint)ins.Timeout;
                do
                {
                    // A stop request ends the loop before any further request is sent.
                    if (isWaitToStop)
                    {
                        break;
                    }

                    if (loop > 0)
                    {
                        CommErrorRetry_RaiseEvent(ins, loop, maxLoop);
                    }

                    commStatus = theCommServer.ReadPn(theConnID, cmd);
                    // A status other than WaitResponse skips the wait and counts as a failed
                    // attempt, which is then retried.
                    if (commStatus == (uint)CommDeviceStatus.WaitResponse)
                    {
                        commStatus = theCommServer_WaitCommDone(theConnID, timeout);
                        if (commStatus == (uint)CommDeviceStatus.CommDone)
                        {
                            commStatus = theCommServer.ReadBuffer(theConnID, byteSize, ins.Buffer);
                            if (commStatus == (uint)CommDeviceStatus.ReadOK)
                            {
                                // BufferSize is set only when a read succeeds, so a failed attempt
                                // leaves it as it was.
                                ins.BufferSize = byteSize;
                            }
                        }
                    }

                    // The loop repeats until ReadOK is seen or TryCount attempts are used; with
                    // TryCount 3 and every attempt failing, three requests are sent and retry
                    // events are raised for 1 and 2.
                    loop++;
                } while (loop < maxLoop && commStatus != (uint)CommDeviceStatus.ReadOK);

                // After a stop request the result is NA even if the last attempt read
                // successfully.
                if (isWaitToStop)
                {
                    return DrvCommInsResult.NA;
                }

                if (commStatus == (uint)CommDeviceStatus.ReadOK)
                {
                    return DrvCommInsResult.ReadOK;
                }
                else
                {
                    return DrvCommInsResult.HasError;
                }
            }
            catch (Exception exp)
            {
                // Exceptions from the server pass on to ExecuteDrvCommTask and from there to
                // RunService, which reports them and logs out.
                throw exp;
            }
        }

        /// <summary>
        ///  執行驅動器 - 寫入參數指令
        /// </summary>
        protected int ExecuteDrvCommIns_WritePn(DrvCommIns ins)
        {
            // 執行通訊埠伺服器指令 : 寫入參數指令
            uint commStatus = (uint)CommDeviceStatus.NA;
            // Holds the reply of the write; only 1 byte is requested from ReadBuffer.
            byte[] resData = new byte[4];
            try
            {
                int loop = 0;
                // Writes use a fixed 5 attempts and 3000 polls instead of the instruction's
                // TryCount and Timeout.
                int maxLoop = 5;

                // 確認是否重試
                uint timeout = 3000;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    if (loop > 0)
                    {
                        CommErrorRetry_RaiseEvent(ins, loop, maxLoop);
                    }
                    // Sends the CmdList and the BufferSize bytes copied into ins.Buffer by
                    // CreateDrvCommIns_WritePn.
                    commStatus = theCommServer.WritePn(theConnID, ins.CmdList, ins.Buffer);
                    if (commStatus == (uint)CommDeviceStatus.WaitResponse)
                    {
                        commStatus = theCommServer_WaitCommDone(theConnID, timeout);
                        if (commStatus == (uint)CommDeviceStatus.CommDone)
                        {
                            // Success depends on this call returning WriteOK; any other status,
                            // ReadOK included, makes the loop try again.
                            commStatus = theCommServer.ReadBuffer(theConnID, 0x01, resData);
                        }
                    }

                    // With 5 attempts, retry events are raised for 1 to 4, and five failures
                    // return HasError.
                    loop++;
                } while (loop < maxLoop && commStatus != (uint)CommDeviceStatus.WriteOK);

                if (isWaitToStop)
                {
                    return DrvCommInsResult.NA;
                }

                if (commStatus == (uint)CommDeviceStatus.WriteOK)
                {
                    return DrvCommInsResult.WriteOK;
                }
                else
                {
                    return DrvCommInsResult.HasError;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        ///  執行驅動器 - 讀取CAN-Bus設定指令
        /// </summary>
        protected int ExecuteDrvCommIns_ReadCanBusConfig(DrvCommIns ins)
        {
            // 執行通訊埠伺服器指令 : 
            uint commStatus = (uint)CommDeviceStatus.NA;
            // Only CmdList[2] is used, and CreateDrvCommIns_ReadCanBusConfig sets it to 18; the
            // request itself carries only the connection id.
            uint[] cmd = ins.CmdList;
            uint byteSize = cmd[2];

            try
            {
                // 讀取設定
                int loop = 0;
                int maxLoop = ins.TryCount;
                uint timeout = (uint)ins.Timeout;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }

                    if (loop > 0)
                    {
                        CommErrorRetry_RaiseEvent(ins, loop, maxLoop);
                    }

                    // The request carries no device serial or address, unlike ReadPn.
                    commStatus = theCommServer.ReadCanBusConfig(theConnID);
                    if (commStatus == (uint)CommDeviceStatus.WaitResponse)
                    {
                        commStatus = theCommServer_WaitCommDone(theConnID, timeout);
                        if (commStatus == (uint)CommDeviceStatus.CommDone)
                        {
                            commStatus = theCommServer.ReadBuffer(theConnID, byteSize, ins.Buffer);
                            if (commStatus == (uint)CommDeviceStatus.ReadOK)
                            {
                                ins.BufferSize = byteSize;
                            }
                        }
                    }

                    loop++;
                } while (loop < maxLoop && commStatus != (uint)CommDeviceStatus.ReadOK);

                if (isWaitToStop)
                {
                    return DrvCommInsResult.NA;
                }

                if (commStatus == (uint)CommDeviceStatus.ReadOK)
                {
                    return DrvCommInsResult.ReadOK;
                }
                else
                {
                    return DrvCommInsResult.HasError;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Uses the same request, poll, read and retry steps as ExecuteDrvCommIns_ReadPn but sends
        /// ReadPnByCanBus. The first CmdList entry is the sn given to
        /// CreateDrvCommIns_ReadPnByCanBus instead of theDeviceSn.
        /// </summary>
        protected int ExecuteDrvCommIns_ReadPnByCanBus(DrvCommIns ins)
        {
            // 執行通訊埠伺服器指令 : 
            uint commStatus = (uint)CommDeviceStatus.NA;
            uint[] cmd = ins.CmdList;
            uint byteSize = cmd[2];

            try
            {
                // 讀取參數
                int loop = 0;
                int maxLoop = ins.TryCount;
                uint timeout = (uint)ins.Timeout;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }

                    if (loop > 0)
                    {
                        CommErrorRetry_RaiseEvent(ins, loop, maxLoop);
                    }

                    // The full CmdList, {sn, pnAddr, byte count}, goes to the server; the byte
                    // count also sets how much ReadBuffer copies into ins.Buffer.
                    commStatus = theCommServer.ReadPnByCanBus(theConnID, cmd);
                    if (commStatus == (uint)CommDeviceStatus.WaitResponse)
                    {
                        commStatus = theCommServer_WaitCommDone(theConnID, timeout);
                        if (commStatus == (uint)CommDeviceStatus.CommDone)
                        {
                            commStatus = theCommServer.ReadBuffer(theConnID, byteSize, ins.Buffer);
                            if (commStatus == (uint)CommDeviceStatus.ReadOK)
                            {
                                ins.BufferSize = byteSize;
                            }
                        }
                    }

                    loop++;
                } while (loop < maxLoop && commStatus != (uint)CommDeviceStatus.ReadOK);

                if (isWaitToStop)
                {
                    return DrvCommInsResult.NA;
                }

                if (commStatus == (uint)CommDeviceStatus.ReadOK)
                {
                    return DrvCommInsResult.ReadOK;
                }
                else
                {
                    return DrvCommInsResult.HasError;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Uses the same fixed 5 attempts and 3000 polls as ExecuteDrvCommIns_WritePn, sent through
        /// WritePnByCanBus with the CmdList and buffer built by CreateDrvCommIns_WritePnByCanBus.
        /// </summary>
        protected int ExecuteDrvCommIns_WritePnByCanBus(DrvCommIns ins)
        {
            // 執行通訊埠伺服器指令 : 
            uint commStatus = (uint)CommDeviceStatus.NA;
            uint[] cmd = ins.CmdList;
            uint byteSize = cmd[2];
            byte[] resData = new byte[4];

            try
            {
                int loop = 0;
                int maxLoop = 5;

                // 確認是否重試
                uint timeout = 3000;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }

                    if (loop > 0)
                    {
                        CommErrorRetry_RaiseEvent(ins, loop, maxLoop);
                    }
                    commStatus = theCommServer.WritePnByCanBus(theConnID, ins.CmdList, ins.Buffer);
                    if (commStatus == (uint)CommDeviceStatus.WaitResponse)
                    {
                        commStatus = theCommServer_WaitCommDone(theConnID, timeout);
                        if (commStatus == (uint)CommDeviceStatus.CommDone)
                        {
                            // As with WritePn, only 1 byte of reply is requested, and only a
                            // WriteOK status from this call ends the loop as a success.
                            commStatus = theCommServer.ReadBuffer(theConnID, 0x01, resData);
                        }
                    }

                    loop++;
                } while (loop < maxLoop && commStatus != (uint)CommDeviceStatus.WriteOK);

                if (isWaitToStop)
                {
                    return DrvCommInsResult.NA;
                }

                if (commStatus == (uint)CommDeviceStatus.WriteOK)
                {
                    return DrvCommInsResult.WriteOK;
                }
                else
                {
                    return DrvCommInsResult.HasError;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        ///  通訊連線 - 建立發送指令 : 讀取參數
        /// </summary>
        protected DrvCommIns CreateDrvCommIns_ReadPn(uint pnAddr, uint pnCnt)
        {
            // TryCount and Timeout are not set here, so ExecuteDrvCommIns_ReadPn uses whatever
            // defaults DrvCommIns gives them.
            DrvCommIns ins = new DrvCommIns();
            ins.InsType = DrvCommInsType.ReadPn;
            ins.CmdCount = 1;
            // Each parameter is counted as 2 bytes, so pnCnt 4 asks for 8 bytes; the serial comes
            // from the worker's theDeviceSn.
            ins.CmdList = new uint[] { theDeviceSn, pnAddr, pnCnt * 2 };
            return ins;
        }

        /// <summary>
        ///  通訊連線 - 建立發送指令 : 寫入參數
        /// </summary>
        protected DrvCommIns CreateDrvCommIns_WritePn(uint pnAddr, uint pnCnt, byte[] buffer)
        {
            DrvCommIns ins = new DrvCommIns();
            ins.InsType = DrvCommInsType.WritePn;
            ins.CmdCount = 1;
            ins.BufferSize = pnCnt * 2;
            ins.CmdList = new uint[] { theDeviceSn, pnAddr, ins.BufferSize };
            // Copies exactly pnCnt*2 bytes from the caller's buffer, which must hold at least that
            // many bytes or Array.Copy throws ArgumentException.
            Array.Copy(buffer, ins.Buffer, ins.BufferSize);
            return ins;
        }

        /// <summary>
        ///  通訊連線 - 建立發送指令 : 讀取CAN_Bus設定
        /// </summary>
        protected DrvCommIns CreateDrvCommIns_ReadCanBusConfig()
        {
            DrvCommIns ins = new DrvCommIns();
            ins.InsType = DrvCommInsType.ReadCanBusConfig;
            // Only entry 2, the reply length, is used; entries 0 and 1 stay 0 because
            // ReadCanBusConfig sends no command array.
            ins.CmdList = new uint[] { 0, 0, 0 };
            ins.CmdList[0x02] = 18;
            return ins;
        }

        /// <summary>
        ///  通訊連線 - 建立發送指令 : CAN-Bus讀取參數
        /// </summary>
        protected DrvCommIns CreateDrvCommIns_ReadPnByCanBus(uint sn, uint pnAddr, uint pnCnt)
        {
            DrvCommIns ins = new DrvCommIns();
            ins.InsType = DrvCommInsType.ReadPnByCanBus;
            ins.CmdCount = 1;
            // Unlike CreateDrvCommIns_ReadPn, the caller supplies the serial that goes into
            // CmdList[0].
            ins.CmdList = new uint[] { sn, pnAddr, pnCnt * 2 };
            return ins;
        }

        /// <summary>
        ///  通訊連線 - 建立發送指令 : CAN-Bus寫入參數
        /// </summary>
        protected DrvCommIns CreateDrvCommIns_WritePnByCanBus(uint sn, uint pnAddr, uint pnCnt, byte[] buffer)
        {
            DrvCommIns ins = new DrvCommIns();
            ins.InsType = DrvCommInsType.WritePnByCanBus;
            ins.CmdCount = 1;
            ins.BufferSize = pnCnt * 2;
            ins.CmdList = new uint[] { sn, pnAddr, ins.BufferSize };
            // As with WritePn, the caller's buffer must hold at least pnCnt*2 bytes.
            Array.Copy(buffer, ins.Buffer, ins.BufferSize);
            return ins;
        }

        /// <summary>
        ///  Server - 等待命令處理完成
        /// </summary>
        protected uint theCommServer_WaitCommDone(uint clientID, uint timeout)
        {
            // Polls ReadStatus up to timeout+1 times, with a sleep of at least 1 ms after each
            // poll that is not CommDone. It returns CommDone, the last status seen when the polls
            // run out, or NA if a stop request comes before the first poll; for example, timeout
            // 500 gives up to 501 polls.
            uint status = (uint)CommDeviceStatus.NA;
            for (uint i = 0; i <= timeout; i++)
            {
                if (isWaitToStop)
                {
                    break;
                }

                status = theCommServer.ReadStatus(clientID);
                if (status == (uint)CommDeviceStatus.CommDone)
                {
                    // No sleep follows a CommDone status, so a reply that is already complete
                    // costs a single poll.
                    break;
                }
                Thread.Sleep(1);
            }
            return status;
        }

        /// <summary>
        ///  工作循環週期延遲(單位: 毫秒)
        /// </summary>
        protected void Delay(int time)
        {
            // The thread is blocked for the whole time and isWaitToStop is not checked, so a stop
            // request during a delay is seen only after it ends.
            Thread.Sleep(time);
        }
    }

    /// <summary>
    ///  事件引數
    /// </summary>
    public class DrvCommWorkerEventArgs : EventArgs
    {
        /// <summary>
        ///  進度資訊字串
        /// </summary>
        private string message = "";

        /// <summary>
        ///  進度資訊引數
        /// </summary>
        private int progress;
        /// <summary>
        ///  進度資訊最大引數
        /// </summary>
        private int maxProgress;
        /// <summary>
        ///  重試次數索引
        /// </summary>
        private int tryIndex;
        /// <summary>
        ///  重試次數
        /// </summary>
        private int tryCount;
        /// <summary>
        /// Only HasException_RaiseEvent fills this; for the other events it stays null.
        /// </summary>
        private Exception exceptionObject;
        /// <summary>
        /// Filled by the task events and by the CommIns overloads that take a task, which are the
        /// ones ExecuteDrvCommTask calls.
        /// </summary>
        private DrvCommTask task;
        /// <summary>
        /// Filled by the instruction start and end events and by CommErrorRetry.
        /// </summary>
        private DrvCommIns ins;
        /// <summary>
        /// Filled only by MatchDriveInfoEnd; for the other events it stays 0.
        /// </summary>
        private uint commStatus;

        /// <summary>
        ///  進度資訊最大值
        /// </summary>
        public int MaxProgress
        {
            get { return maxProgress; }
            set { maxProgress = value; }
        }
        /// <summary>
        ///  進度資訊
        /// </summary>
        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        /// <summary>
        ///  重試次數索引
        /// </summary>
        public int TryIndex
        {
            get { return tryIndex; }
            set { tryIndex = value; }
        }

        /// <summary>
        ///  重試次數
        /// </summary>
        public int TryCount
        {
            get { return tryCount; }
            set { tryCount = value; }
        }

        public Exception ExceptionObject
        {
            get { return exceptionObject; }
            set { exceptionObject = value; }
        }

        public DrvCommTask Task
        {
            get { return task; }
            set { task = value; }
        }

        public DrvCommIns Ins
        {
            get { return ins; }
            set { ins = value; }
        }

        public uint TheCommStatus
        {
            get { return commStatus; }
            set { commStatus = value; }
        }

        /// <summary>
        ///  資訊
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }

    /// <summary>
    ///  處理事件執行緒參數
    /// </summary>
    public class DrvCommWorkerParam
    {
        /// <summary>
        /// Run copies DeviceSn, TheCommServer and DrvInfo into the worker's fields.
        /// </summary>
        private uint theDeviceSn;
        private CommServer theCommServer;
        private DriveInfo theDrvInfo;
        /// <summary>
        /// Run does not copy this one, but derived workers can read it through theWorkerParam.
        /// </summary>
        private object theAxisInfoObject;

        /// <summary>
        /// Becomes CmdList[0] of ReadPn and WritePn instructions and of the request sent by
        /// MatchOnlineDriveInfo.
        /// </summary>
        public uint DeviceSn
        {
            get { return theDeviceSn; }
            set { theDeviceSn = value; }
        }

        /// <summary>
        /// RunCommServer, StopCommServer, LogIn and LogOut skip their work when this is null.
        /// </summary>
        public CommServer TheCommServer
        {
            get { return theCommServer; }
            set { theCommServer = value; }
        }

        /// <summary>
        /// This is the expected drive that MatchOnlineDriveInfo compares with the one it reads,
        /// using Match.
        /// </summary>
        public DriveInfo DrvInfo
        {
            get { return theDrvInfo; }
            set { theDrvInfo = value; }
        }

        public object AxisInfoObject
        {
            get { return theAxisInfoObject; }
            set { theAxisInfoObject = value; }
        }
    }
}
