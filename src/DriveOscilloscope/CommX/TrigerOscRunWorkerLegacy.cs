/*
 * Runs one triggered oscilloscope capture on a drive through the DrvCommWorker task machinery and
 * turns the captured words into per-channel sample points. DoWork brackets OscRun with login and
 * logout. OscRun reads device info, derives trigger and sampling settings from
 * oscData.OscSetup_Run into its PnSetup, writes them as one batch, polls the run status until
 * sampling finishes, optionally polls a flash save, then reads the 32 KB sample area and hands it
 * to ReadOscSampleData_ParseCommTask. StopSample and ManualTriger only set flags that the polling
 * loop in OscRun consumes, so they take effect only while that loop runs. Errors, progress and a
 * stopped capture go out through three events, and each communication step is framed by
 * TaskStart/TaskEnd events with task IDs 1 to 5.
 */
using System;
using System.Text;

using DeviceComm.Drive;

using DriveOscilloscope.DataX;
using DriveOscilloscope.Language;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace DriveOscilloscope.CommX
{
    /// <summary>
    /// 触发式示波运转线程类
    /// </summary> 
    public class TrigerOscRunWorkerLegacy : DrvCommWorker
    {
        /// <summary>
        /// Raised when OscRun gives up on a setting or device condition it can detect; the message
        /// is either a localized text from LanguageManager or a fixed Chinese string.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> OscRunError;
        /// <summary>
        /// Builds a fresh DrvCommWorkerEventArgs per call and invokes the handlers synchronously on
        /// the worker's thread; nothing happens when no handler is attached.
        /// </summary>
        protected void OscRunError_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscRunError != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Task = task;
                e.Message = message;
                OscRunError(this, e);
            }
        }

        /// <summary>
        /// Raised from both status polling loops with the status text for each successful read,
        /// during sampling and during the flash save.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> OscRunProgressUpdate;
        /// <summary>
        /// Raises OscRunProgressUpdate, with the same null check and synchronous invocation as the
        /// error helper.
        /// </summary>
        protected void OscRunStatusUpdate_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscRunProgressUpdate != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Task = task;
                e.Message = message;
                OscRunProgressUpdate(this, e);
            }
        }

        /// <summary>
        /// Raised only when sampling ended after a StopSample request had been sent; in that case
        /// no sample data is read.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> OscStopSampleFinish;
        protected void OscStopSampleFinish_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscStopSampleFinish != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Task = task;
                e.Message = message;
                OscStopSampleFinish(this, e);
            }
        }

        /// <summary>
        /// Only records the request: the polling loop in OscRun writes the pause command on its
        /// next pass and then sets stopSampleCmdIsDone. A call is ignored while monitorIsRunning is
        /// false or while a request is already pending. OscRun clears these flags when monitoring
        /// begins, so a request made before that point has no effect.
        /// </summary>
        public void StopSample()
        {
            if (monitorIsRunning && (!stopSampleCmdIsActive))
            {
                stopSampleCmdIsActive = true;
                stopSampleCmdIsDone = false;
            }
        }

        /// <summary>
        /// Works like StopSample but queues the manual-trigger write. A second call during the same
        /// capture is ignored, because manualTrigerCmdIsActive stays true until the next OscRun
        /// resets it.
        /// </summary>
        public void ManualTriger()
        {
            if (monitorIsRunning && (!manualTrigerCmdIsActive))
            {
                manualTrigerCmdIsActive = true;
                manualTrigerCmdIsDone = false;
            }
        }

        /// <summary>
        /// OscRun returns early on every failure path, so LogOut and WorkEnd_RaiseEvent still run
        /// after a failed capture unless an exception escapes.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();
            LogIn();

            OscRun();

            LogOut();
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// These flags are shared between the caller of StopSample/ManualTriger and the worker
        /// thread running OscRun. An Active flag means a command was requested; a Done flag means
        /// its write was attempted, whether or not it succeeded.
        /// </summary>
        private bool monitorIsRunning;
        private bool stopSampleCmdIsActive;
        private bool stopSampleCmdIsDone;
        private bool manualTrigerCmdIsActive;
        private bool manualTrigerCmdIsDone;

        /// <summary>
        /// 示波运行函数
        /// </summary>
        private void OscRun()
        {
            // Without a valid OscWorkerParameter or data object the run ends silently, with no
            // task events and no error event.
            OscWorkerParameter p = theWorkerParam as OscWorkerParameter;
            if (p == null) return;
            DriveOscData oscData = p.Data;
            if (oscData == null) return;

            // Every register address below adds this base, except the first device-info read.
            uint pnAddrBase = p.PnAddrBase;
            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            // Clears the previous run's drive info so the checks after task 1 cannot pass on stale
            // data.
            drvInfoRead.ControlCycleReadOK = false;
            drvInfoRead.DrvInfo = null;

            // Reset here so a StopSample or ManualTriger left over from an earlier run is not
            // acted on.
            monitorIsRunning = false;
            stopSampleCmdIsActive = false;
            stopSampleCmdIsDone = false;
            manualTrigerCmdIsActive = false;
            manualTrigerCmdIsDone = false;

            DriveInfo info = null;

            //读取设备信息

            byte[] bs = new byte[64];

            // Task 1 reads the device info; for a whole task, exeRet 1 is the only value treated
            // as success.
            int taskId = 1;
            var task = ReadDriveInfo_CreateCommTask(taskId, pnAddrBase);
            TaskStart_RaiseEvent(task);
            int exeRet = ExecuteDrvCommTask(task);
            if (exeRet == 1)
            {
                // After parsing, bs holds the first read's 9 words in bytes 0-17 and the second
                // read's 2 words in bytes 18-21. Each offset below picks one word from that
                // layout; for example, offset 6 is the fourth word of the first read.
                ReadDriveInfo_ParseCommTask(task, bs);
                ushort deviceCode = BitConverter.ToUInt16(bs, 0);
                ushort softwaveModeRevCode = BitConverter.ToUInt16(bs, 6);
                ushort inverterControlIntrHw = BitConverter.ToUInt16(bs, 12);
                ushort inverterControlIntrSw = BitConverter.ToUInt16(bs, 14);
                ushort softSystemCycle = BitConverter.ToUInt16(bs, 16);
                // A null result from DriveInfoService leaves DrvInfo null, which becomes the
                // read-device-info error after TaskEnd.
                info = DriveInfoService.GetDriveInfo(deviceCode,
                    softwaveModeRevCode,
                    inverterControlIntrHw, inverterControlIntrSw, softSystemCycle);
                if (info != null)
                {
                    drvInfoRead.DrvInfo = info;
                    // Only this platform series takes its control frequency from the device; the
                    // float comes from the two words read at 1025 + pnAddrBase.
                    if (info.IsRxPlatformSeries())
                    {
                        float ctrFreqRead = BitConverter.ToSingle(bs, 18);
                        if (ctrFreqRead > 0)
                        {
                            drvInfoRead.ControlFrequecyRead = ctrFreqRead;
                            // The cycle is the reciprocal of the frequency, e.g. 8 gives 0.125,
                            // matching the defaults used below.
                            drvInfoRead.ControlCycleRead = 1 / ctrFreqRead;
                            drvInfoRead.ControlCycleReadOK = true;
                        }
                        else
                        {
                            // A non-positive reading still stores the defaults but leaves
                            // ControlCycleReadOK false, so the run stops with the control-cycle
                            // error below.
                            drvInfoRead.ControlFrequecyRead = 8f; //8k
                            drvInfoRead.ControlCycleRead = 0.125f; //0.125ms
                            drvInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else
                    {
                        // Devices outside the series get the fixed 8 / 0.125 pair and count as
                        // read successfully.
                        drvInfoRead.ControlFrequecyRead = 8f; //8k
                        drvInfoRead.ControlCycleRead = 0.125f; //0.125ms
                        drvInfoRead.ControlCycleReadOK = true;
                    }
                }
            }
            // TaskEnd is raised before the result is checked, so listeners see task 1 end even
            // when it failed.
            TaskEnd_RaiseEvent(task);

            // A failed task 1 ends the run with no OscRunError; the failure shows only through the
            // task passed to TaskEnd.
            if (exeRet != 1) return;

            if (drvInfoRead.DrvInfo == null)
            {
                //读取伺服设备信息失败，无法启动示波运行。
                string err = GetUiText("OSC_ReadDeviceInfoFail_CanNotRun");
                // The error is reported against task 1, since no later task exists yet.
                OscRunError_RaiseEvent(task, err); return;
            }
            if (!drvInfoRead.ControlCycleReadOK)
            {
                //读取伺服控制周期失败，无法启动示波运行。
                string err = GetUiText("OSC_ReadControlCycleFail_CanNotRun");
                OscRunError_RaiseEvent(task, err); return;
            }

            //写参数

            var oscChParamManager = oscData.ChParamManager;

            // pnSetup is the object later written to the drive. Fields that a trigger branch below
            // does not set keep whatever values they held before, and task 2 writes all of them
            // regardless.
            DriveOscPnSetup pnSetup = oscData.OscSetup_Run.PnSetup;

            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;

            // ChCount is the actual channel count, which is also the stride the parser uses to
            // de-interleave the sample data.
            pnSetup.ChCount = (ushort)sampleSetup.GetActualChannelsCount();

            //周期设置计算
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                // Mode 0 takes the sample cycle directly as a count of control cycles.
                pnSetup.SampleCycle = (ushort)sampleSetup.SampleCycle;
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                // Mode 1 converts a time into a count: both times are scaled by 1e6 and truncated.
                // With ControlCycleRead 0.125 and SampleCycleTime 1.0 this gives 125000 and
                // 1000000; the remainder is 0, so SampleCycle is 8. With SampleCycleTime about 0.3
                // the remainder is not zero, and the float quotient 0.3 / 0.125 = 2.4 is truncated
                // to 2.
                UInt32 cycleUsRead = (UInt32)(drvInfoRead.ControlCycleRead * 1e+06f);
                UInt32 timeSampleCycleUs = (UInt32)(sampleSetup.SampleCycleTime * 1e+06f);
                if (timeSampleCycleUs % cycleUsRead != 0)
                {
                    pnSetup.SampleCycle = (ushort)(sampleSetup.SampleCycleTime / drvInfoRead.ControlCycleRead);
                }
                else
                {
                    pnSetup.SampleCycle = (ushort)(timeSampleCycleUs / cycleUsRead);
                }
            }
            else
            {
                //采样时间设置方式 无效
                string err = GetUiText("OSC_TimeSetModeNa");
                OscRunError_RaiseEvent(task, err); return;
            }

            // Flash saving is off by default; only trigger type 2 on the platform series can turn
            // it back on.
            pnSetup.SaveSampleDataToFlashEnable = 0;

            // Trigger type 0 triggers on one of the sampled channels. The channel number may be at
            // most ChannelsCount, so with four channels 4 passes and 5 is rejected.
            if (trigerSetup.TrigerType == 0)
            {
                pnSetup.TrigerType = 0;
                if (trigerSetup.TrigerChannelNo > sampleSetup.ChannelsCount)
                {
                    //错误
                    string err = "设置错误：触发通道无效！";
                    OscRunError_RaiseEvent(task, err); return;
                }
                else
                {
                    pnSetup.TrigerNo = (ushort)trigerSetup.TrigerChannelNo;
                }

                // Conditions 0 to 3 pass through unchanged; any other value is rejected rather
                // than forwarded to the drive.
                if (trigerSetup.TrigerCondition == 0)
                {
                    pnSetup.TrigerCondition = 0;
                }
                else if (trigerSetup.TrigerCondition == 1)
                {
                    pnSetup.TrigerCondition = 1;
                }
                else if (trigerSetup.TrigerCondition == 2)
                {
                    pnSetup.TrigerCondition = 2;
                }
                else if (trigerSetup.TrigerCondition == 3)
                {
                    pnSetup.TrigerCondition = 3;
                }
                else
                {
                    //错误
                    string err = "设置错误：触发条件无效！";
                    OscRunError_RaiseEvent(task, err); return;
                }

                // Types 11 and 12 are bit fields that the parser extracts from a 32-bit word, so
                // the trigger is given type 1, which the parser reads as a plain signed 32-bit
                // value.
                if (trigerSetup.TrigerChDataType == 11 || trigerSetup.TrigerChDataType == 12)
                {
                    pnSetup.TrigerDataType = 1;
                }
                else
                {
                    pnSetup.TrigerDataType = (ushort)trigerSetup.TrigerChDataType;
                }

                // Copies exactly 4 bytes, which task 2 writes as two words at 1400 + pnAddrBase.
                Array.Copy(trigerSetup.TrigerChValue, pnSetup.TrigerChValue, 4);
            }
            else if (trigerSetup.TrigerType == 1)
            {
                // Type 1 has no trigger source, so the number, condition and channel value are
                // zeroed.
                pnSetup.TrigerType = 1;
                pnSetup.TrigerNo = 0;
                pnSetup.TrigerCondition = 0;
                Array.Clear(pnSetup.TrigerChValue, 0, 4);
            }
            else if (trigerSetup.TrigerType == 2)
            {
                // Type 2 is set up like type 1 but may also enable saving the capture to flash.
                pnSetup.TrigerType = 2;
                pnSetup.TrigerNo = 0;
                pnSetup.TrigerCondition = 0;
                Array.Clear(pnSetup.TrigerChValue, 0, 4);

                // Asking for the flash save on a device outside the series is an error rather than
                // being ignored.
                if (info.IsRxPlatformSeries())
                {
                    pnSetup.SaveSampleDataToFlashEnable = (ushort)(trigerSetup.EnabledSaveSampleDataToFlash ? 1 : 0);
                }
                else
                {
                    pnSetup.SaveSampleDataToFlashEnable = 0;
                    if (trigerSetup.EnabledSaveSampleDataToFlash)
                    {
                        string err = "设置错误：当前设备型号不支持采样数据掉电保持功能！";
                        OscRunError_RaiseEvent(task, err); return;
                    }
                }
            }
            else if (trigerSetup.TrigerType == 3)
            {
                // Type 3 triggers on a parameter address rather than a channel. TrigerNo therefore
                // carries TrigerPnAddr, and the Pn data type and value fields are filled instead
                // of the channel ones.
                pnSetup.TrigerType = 3;
                pnSetup.TrigerNo = trigerSetup.TrigerPnAddr;
                if (trigerSetup.TrigerCondition == 0)
                {
                    pnSetup.TrigerCondition = 0;
                }
                else if (trigerSetup.TrigerCondition == 1)
                {
                    pnSetup.TrigerCondition = 1;
                }
                else if (trigerSetup.TrigerCondition == 2)
                {
                    pnSetup.TrigerCondition = 2;
                }
                else if (trigerSetup.TrigerCondition == 3)
                {
                    pnSetup.TrigerCondition = 3;
                }
                else
                {
                    //错误
                    string err = "设置错误：触发条件无效！";
                    OscRunError_RaiseEvent(task, err); return;
                }

                // Only Pn data types 0 and 1 are accepted.
                if (trigerSetup.TrigerPnDataType == 0)
                {
                    pnSetup.TrigerPnDataType = 0;
                }
                else if (trigerSetup.TrigerPnDataType == 1)
                {
                    pnSetup.TrigerPnDataType = 1;
                }
                else
                {
                    //错误
                    string err = "设置错误：Pn触发数据类型无效！";
                    OscRunError_RaiseEvent(task, err); return;
                }

                Array.Copy(trigerSetup.TrigerPnValue, pnSetup.TrigerPnValue, 4);
            }
            else if (trigerSetup.TrigerType == 4)
            {
                // Type 4 is allowed only on the platform series. The channel check matches type 0,
                // and the condition is 1 when TrigerBitValue is set and 0 otherwise.
                if (info.IsRxPlatformSeries())
                {
                    pnSetup.TrigerType = 4;
                    if (trigerSetup.TrigerChannelNo > sampleSetup.ChannelsCount)
                    {
                        //错误
                        string err = "设置错误：触发通道无效！";
                        OscRunError_RaiseEvent(task, err); return;
                    }
                    else
                    {
                        pnSetup.TrigerNo = (ushort)trigerSetup.TrigerChannelNo;
                    }

                    pnSetup.TrigerCondition = (ushort)(trigerSetup.TrigerBitValue ? 1 : 0);

                    Array.Copy(trigerSetup.TrigerChValue, pnSetup.TrigerChValue, 4);
                }
                else
                {
                    //错误
                    string err = "设置错误：当前设备型号不支持\"DI/DO位触发\"方式！";
                    OscRunError_RaiseEvent(task, err); return;
                }
            }
            else
            {
                //无效的触发模式
                string err = GetUiText("OSC_TrigerModeNa");
                OscRunError_RaiseEvent(task, err); return;
            }

            // The delay is a percentage limited to 5..95 and is written inverted, so 20 becomes
            // 80. The parser recomputes the same 100 - TrigerDelay from trigerSetup when it
            // locates the start point.
            if (trigerSetup.TrigerDelay < 5 || trigerSetup.TrigerDelay > 95)
            {
                //无效的触发延时系数
                string err = GetUiText("OSC_TrigerDelayNa");
                OscRunError_RaiseEvent(task, err); return;
            }
            pnSetup.TrigerDelay = (ushort)(100 - trigerSetup.TrigerDelay);

            //写差设定参数与触发参数
            task = new DrvCommTask();
            // Task 2 writes all settings in one batch. It starts with the command value 2 (marked
            // pause) and ends with 4 (marked start), so the drive is paused while its parameters
            // change and starts only after the last write.
            task.ID = 2;
            bs = BitConverter.GetBytes((ushort)2);  //暂停采样
            DrvCommIns ins = CreateDrvCommIns_WritePn(1417 + pnAddrBase, 1, bs);
            // Adds a delay after the pause write, before the parameter writes follow.
            ins.DelayAfterExe = 100;
            task.AddCommIns(ins);
            // Each WritePn call takes an address, a word count and a byte array holding that many
            // words; here 2 words carry the 4-byte trigger value.
            ins = CreateDrvCommIns_WritePn(1400 + pnAddrBase, 2, pnSetup.TrigerChValue);
            task.AddCommIns(ins);
            bs = BitConverter.GetBytes(pnSetup.TrigerNo);
            ins = CreateDrvCommIns_WritePn(1402 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);
            bs = BitConverter.GetBytes(pnSetup.TrigerCondition);
            ins = CreateDrvCommIns_WritePn(1403 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);
            bs = BitConverter.GetBytes(pnSetup.TrigerDelay);
            ins = CreateDrvCommIns_WritePn(1404 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);
            bs = BitConverter.GetBytes(pnSetup.TrigerType);
            ins = CreateDrvCommIns_WritePn(1406 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);
            bs = BitConverter.GetBytes(pnSetup.SampleCycle);
            ins = CreateDrvCommIns_WritePn(1407 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);
            bs = BitConverter.GetBytes(pnSetup.ChCount);
            ins = CreateDrvCommIns_WritePn(1408 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);

            // Each channel with both a channel entry and a parameter description gets a 3-word
            // block (index, sub-index, data-type value) at consecutive addresses from 1430.
            // Channels without them are skipped with no gap, so valid channels 0 and 2 land at
            // 1430 and 1433.
            DriveOscChannel ch = null;
            DriveOscChParam chP = null;
            bs = new byte[6];
            uint pnAddr = 1430 + pnAddrBase;
            for (int i = 0; i < sampleSetup.MaxChannelsCount; i++)
            {
                ch = chsSetup.GetChannel(i);
                if (ch == null) continue;

                chP = oscChParamManager.GetChParamByU32Id(ch.DataSourceId);
                if (chP == null) continue;

                Array.Copy(BitConverter.GetBytes(chP.OdIdx), 0, bs, 0, 2);
                Array.Copy(BitConverter.GetBytes(chP.OdSubIdx), 0, bs, 2, 2);
                Array.Copy(BitConverter.GetBytes(DriveOscHelper.GetTrigerChannelDataTypeDataValue(chP.DataType)), 0, bs, 4, 2);
                ins = CreateDrvCommIns_WritePn(pnAddr, 3, bs);
                task.AddCommIns(ins);
                pnAddr += 3;
            }
            // The trigger data type goes through the same DriveOscHelper mapping as the
            // per-channel data types.
            bs = BitConverter.GetBytes(DriveOscHelper.GetTrigerChannelDataTypeDataValue(pnSetup.TrigerDataType));
            ins = CreateDrvCommIns_WritePn(1454 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);

            // The Pn trigger fields are written for every trigger type, holding whatever pnSetup
            // contains when type 3 is not selected.
            bs = BitConverter.GetBytes(pnSetup.TrigerPnDataType);
            ins = CreateDrvCommIns_WritePn(1419 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);
            ins = CreateDrvCommIns_WritePn(1420 + pnAddrBase, 2, pnSetup.TrigerPnValue);
            task.AddCommIns(ins);

            // The flash-save enable goes to 1422 + pnAddrBase, the first of the three words the
            // flash monitor reads back later.
            bs = BitConverter.GetBytes(pnSetup.SaveSampleDataToFlashEnable);
            ins = CreateDrvCommIns_WritePn(1422 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);

            // The start command is the last instruction of task 2.
            bs = BitConverter.GetBytes((ushort)4); //开始采样
            ins = CreateDrvCommIns_WritePn(1417 + pnAddrBase, 1, bs);
            task.AddCommIns(ins);

            TaskStart_RaiseEvent(task);
            exeRet = ExecuteDrvCommTask(task);
            TaskEnd_RaiseEvent(task);

            // A failed write batch ends the run with only the TaskEnd event.
            if (exeRet != 1) return;

            //监测采样状态
            task = new DrvCommTask();
            // Task 3 is never executed as a task; it only frames the polling loop for events, and
            // its Result is set by hand below.
            task.ID = 3;
            TaskStart_RaiseEvent(task);

            ushort status;
            ushort trigerFlag;
            bool sampleFinishFlag = false;
            bool runErrFlag = false;
            string msg = "";
            // Pending requests are cleared again just before monitoring, so only StopSample or
            // ManualTriger calls made while this loop runs take effect.
            stopSampleCmdIsActive = false;
            stopSampleCmdIsDone = false;
            manualTrigerCmdIsActive = false;
            manualTrigerCmdIsDone = false;

            exeRet = -1;
            // One 2-word read returns the status word and the trigger-flag word from 1417 +
            // pnAddrBase. The two write instructions target the same command word with values 2
            // and 3.
            DrvCommIns insMonitorRunStatus = CreateDrvCommIns_ReadPn(1417 + pnAddrBase, 2);    //读采样状态

            bs = BitConverter.GetBytes((ushort)2);  //暂停采样
            DrvCommIns insStopSample = CreateDrvCommIns_WritePn(1417 + pnAddrBase, 1, bs);      //生成写1次暂停命令

            bs = BitConverter.GetBytes((ushort)3);  //手动触发
            DrvCommIns insManualTriger = CreateDrvCommIns_WritePn(1417 + pnAddrBase, 1, bs);    //生成写1次命令

            // exeRet 10 is this loop's own keep-going marker: a successful status read (2) or a
            // successful command write (1) becomes 10, and any other value ends the loop. A
            // pending command runs after the read, so the last instruction executed in a pass
            // decides whether the loop continues.
            do
            {
                // Set on every pass, so StopSample and ManualTriger accept requests only once
                // monitoring is under way.
                monitorIsRunning = true;
                Delay(200);

                // Reset lets the same instruction object run again on each pass.
                insMonitorRunStatus.Reset();
                exeRet = ExecuteDrvCommIns(insMonitorRunStatus);
                if (exeRet == 2)
                {
                    exeRet = 10;
                    status = BitConverter.ToUInt16(insMonitorRunStatus.Buffer, 0);
                    trigerFlag = BitConverter.ToUInt16(insMonitorRunStatus.Buffer, 2);
                    // The pair (status, trigger flag) decides the state: (1,0) is starting, (0,1)
                    // is triggered and sampling, and (0,0) is finished. Any other pair is a run
                    // error and ends the loop.
                    if ((status == 1) && (trigerFlag == 0))
                    {
                        //正在启动采样
                        msg = GetUiText("OSC_StartToRunSample");
                    }
                    else if ((status == 0) && (trigerFlag == 1))
                    {
                        //已被触发，正在采样
                        if (manualTrigerCmdIsActive && manualTrigerCmdIsDone)
                        {
                            msg = GetUiText("OSC_RunWithManualTrigered");
                        }
                        else
                        {
                            msg = GetUiText("OSC_RunSample");
                        }
                    }
                    else if ((status == 0) && (trigerFlag == 0))
                    {
                        //采样完成
                        msg = GetUiText("OSC_SampleFinish");
                        sampleFinishFlag = true;
                    }
                    else
                    {
                        // msg is not changed here, so the status event below repeats the previous
                        // text for this pass.
                        runErrFlag = true;
                    }

                    OscRunStatusUpdate_RaiseEvent(task, msg);
                }

                // The stop request is attempted at most once per capture: Done is set even when
                // the write fails, and a failed write leaves exeRet not 10, which ends the loop.
                if (stopSampleCmdIsActive && (!stopSampleCmdIsDone))
                {
                    insStopSample.Reset();
                    exeRet = ExecuteDrvCommIns(insStopSample);
                    if (exeRet == 1)
                    {
                        exeRet = 10;
                    }

                    stopSampleCmdIsDone = true;
                }

                // Same one-shot handling as the stop request, applied to the manual-trigger
                // command.
                if (manualTrigerCmdIsActive && (!manualTrigerCmdIsDone))
                {
                    insManualTriger.Reset();
                    exeRet = ExecuteDrvCommIns(insManualTriger);
                    if (exeRet == 1)
                    {
                        exeRet = 10;
                    }

                    manualTrigerCmdIsDone = true;
                }
            } while ((!isWaitToStop) && (!runErrFlag) && (!sampleFinishFlag) && (exeRet == 10));
            // Cleared right after the loop so later StopSample and ManualTriger calls are ignored.
            monitorIsRunning = false;

            // Result codes in order of priority: 4 for an unexpected status pair, 7 when
            // isWaitToStop was set, 2 for a communication failure, and 1 otherwise.
            if (runErrFlag)
            {
                task.Result = 4;
            }
            else if (isWaitToStop)
            {
                task.Result = 7;
            }
            else
            {
                if (exeRet != 10)
                {
                    task.Result = 2;
                }
                else
                {
                    task.Result = 1;
                }
            }
            TaskEnd_RaiseEvent(task);

            // Any result other than 1 ends the run; the reason is already on the task given to
            // TaskEnd.
            if (task.Result != 1) return;

            // A finished capture that followed a stop request is reported through
            // OscStopSampleFinish, and its data are not read.
            if (sampleFinishFlag)
            {
                if (stopSampleCmdIsActive && stopSampleCmdIsDone)
                {
                    //采样被暂停
                    msg = GetUiText("OSC_SampleStopped");
                    OscStopSampleFinish_RaiseEvent(task, msg);
                    return;
                }
            }
            else
            {
                //示波运行错误
                msg = GetUiText("OSC_RunError");
                // Sampling that did not reach the finished state is reported as a run error.
                OscRunError_RaiseEvent(task, msg); return;
            }

            // The flash save is monitored only when task 2 actually enabled it: trigger type 2 on
            // the platform series with the option set.
            if (info.IsRxPlatformSeries() && trigerSetup.TrigerType == 2 && trigerSetup.EnabledSaveSampleDataToFlash)
            {
                //监测保存采样数据到Flash中的进度

                var saveFlashMonitorTask = new DrvCommTask();
                // Task 4 frames this second polling loop the same way task 3 framed the first.
                saveFlashMonitorTask.ID = 4;
                TaskStart_RaiseEvent(saveFlashMonitorTask);

                ushort saveFlashStatus = 0;
                ushort dataSaveFlag = 0;
                ushort dataSaveResult = 0;
                bool saveSampleDataToFlashFinishFlag = false;
                runErrFlag = false;

                exeRet = -1;
                // Reads three words from 1422 + pnAddrBase, which this code takes as save status,
                // save flag and save result.
                insMonitorRunStatus = CreateDrvCommIns_ReadPn(1422 + pnAddrBase, 3);    //读保存状态

                // This loop sends no command writes, so it continues on the raw read success code
                // 2 rather than on the marker 10.
                do
                {
                    Delay(200);

                    insMonitorRunStatus.Reset();
                    exeRet = ExecuteDrvCommIns(insMonitorRunStatus);
                    if (exeRet == 2)
                    {
                        saveFlashStatus = BitConverter.ToUInt16(insMonitorRunStatus.Buffer, 0);
                        dataSaveFlag = BitConverter.ToUInt16(insMonitorRunStatus.Buffer, 2);
                        dataSaveResult = BitConverter.ToUInt16(insMonitorRunStatus.Buffer, 4);
                        // (1,1) means saving is in progress and (1,2) means the save finished; any
                        // other pair ends the loop as an error.
                        if ((saveFlashStatus == 1) && (dataSaveFlag == 1))
                        {
                            //正在保存采样数据
                            msg = GetUiText("OSC_SaveSampleData");
                        }
                        else if ((saveFlashStatus == 1) && (dataSaveFlag == 2))
                        {
                            //保存采样数据完成
                            msg = GetUiText("OSC_SaveSampleDataFinish");
                            saveSampleDataToFlashFinishFlag = true;
                        }
                        else
                        {
                            runErrFlag = true;
                        }

                        OscRunStatusUpdate_RaiseEvent(saveFlashMonitorTask, msg);
                    }
                } while ((!isWaitToStop) && (!runErrFlag) && (!saveSampleDataToFlashFinishFlag) && (exeRet == 2));

                // Same result priority as task 3, with 2 as the read success code.
                if (runErrFlag)
                {
                    saveFlashMonitorTask.Result = 4;
                }
                else if (isWaitToStop)
                {
                    saveFlashMonitorTask.Result = 7;
                }
                else
                {
                    if (exeRet != 2)
                    {
                        saveFlashMonitorTask.Result = 2;
                    }
                    else
                    {
                        saveFlashMonitorTask.Result = 1;
                    }
                }
                TaskEnd_RaiseEvent(saveFlashMonitorTask);

                if (saveFlashMonitorTask.Result != 1) return;

                // Reached only with Result 1; reports a save that did not finish as an error.
                if (!saveSampleDataToFlashFinishFlag)
                {
                    //保存采样数据到Flash中错误
                    msg = GetUiText("OSC_SaveSampleDataFail");
                    OscRunError_RaiseEvent(saveFlashMonitorTask, msg); return;
                }
            }

            //读取示波采样数据
            taskId = 5;
            // Task 5 reads the count word and then 512 blocks of sample data; parsing runs only
            // when the whole task succeeds.
            task = ReadOscSampleData_CreateCommTask(taskId, pnAddrBase);
            TaskStart_RaiseEvent(task);
            exeRet = ExecuteDrvCommTask(task);
            if (exeRet == 1)
            {
                ReadOscSampleData_ParseCommTask(task, oscData);
            }
            // TaskEnd comes after parsing, so a Result set by the parser (4 for an out-of-range
            // count) is visible to listeners.
            TaskEnd_RaiseEvent(task);
        }

        /// <summary>
        /// Looks up a localized text by key through LanguageManager.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }

        /// <summary>
        /// Builds task 1: 9 words from the fixed address 1327, which does not add pnAddrBase, and 2
        /// words from 1025 + pnAddrBase, both with TryCount 0.
        /// </summary>
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask() { ID = id };
            DrvCommIns ins = CreateDrvCommIns_ReadPn(1327, 9);
            ins.TryCount = 0;
            task.AddCommIns(ins);
            ins = CreateDrvCommIns_ReadPn(1025 + pnAddrBase, 2);
            ins.TryCount = 0;
            task.AddCommIns(ins);
            return task;
        }

        /// <summary>
        /// Packs the two reads into data as 18 bytes followed by 4 bytes, in instruction order. A
        /// missing instruction leaves its bytes as they were, which is zero for the fresh array
        /// OscRun passes. data must hold at least 22 bytes.
        /// </summary>
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            int startIdx = 0;
            int insIdx = 0;
            DrvCommIns ins = task.GetCommIns(insIdx);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data, startIdx, 18); // 18 = 9*2bytes
            }

            startIdx += 18;
            insIdx++;
            ins = task.GetCommIns(insIdx);
            if (ins != null)
            {
                Array.Copy(ins.Buffer, 0, data, startIdx, 4); // 4 = 2*2bytes
            }
        }

        /// <summary>
        /// The first instruction reads the single word at 1405 + pnAddrBase that the parser uses as
        /// a count; the rest read the sample area.
        /// </summary>
        private DrvCommTask ReadOscSampleData_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask() { ID = id };
            DrvCommIns ins = CreateDrvCommIns_ReadPn(1405 + pnAddrBase, 1);
            ins.TryCount = 0;
            task.AddCommIns(ins);

            // 0x4000 / 32 = 512 reads of 32 words cover 16384 words (32768 bytes) starting at
            // 0x4000 + pnAddrBase. This matches the size of theSampleData and the parser's
            // 512-block loop.
            UInt16 readWordSize = 32; // 每次读取 32 个UInt16 = 64 bytes
            UInt16 pnAddrOfSampleData = (ushort)(0x4000 + pnAddrBase); // 数据首地址
            int loopCnt = 0x4000 / readWordSize; //重复次数

            for (int i = 0; i < loopCnt; i++)
            {
                ins = CreateDrvCommIns_ReadPn(pnAddrOfSampleData, readWordSize);
                // Each data block gets 3 tries, unlike the count read.
                ins.TryCount = 3; //3次无法在规定的时间内接收到回复报文
                task.AddCommIns(ins);

                pnAddrOfSampleData += readWordSize;
            }

            return task;
        }

        /// <summary>
        /// A field reused on every run; it is overwritten only as far as blocks are copied into it.
        /// </summary>
        private byte[] theSampleData = new byte[0x8000]; //32KB
        /// <summary>
        /// Turns the raw capture into per-channel sample arrays. The capture is a ring of 32-bit
        /// slots interleaved by channel. The method finds the trigger point from the count word,
        /// picks the oldest point from the trigger delay, and copies each channel around the ring
        /// from that point so index 0 is the oldest, tracking min and max as it goes. It then
        /// records channel counts and the trigger position and snapshots the run setup into
        /// OscSetup_Data.
        /// </summary>
        private void ReadOscSampleData_ParseCommTask(DrvCommTask task, DriveOscData oscData)
        {
            var driveInfoRead = oscData.DrvInfoRead;
            var oscChParamManager = oscData.ChParamManager;

            var pnSetup = oscData.OscSetup_Run.PnSetup;
            var sampleSetup = oscData.OscSetup_Run.SampleSetup;
            var trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            var chsSetup = oscData.OscSetup_Run.ChannelsSetup;

            var sampleData = oscData.OscSampleData;

            UInt16 FORMAT_SIZE = 0;

            int insIdx = 0;
            DrvCommIns ins = task.GetCommIns(insIdx); //0x4000的数据之前是采样次数计数值
            if (ins != null)
            {
                // FORMAT_SIZE stays 0 if the first instruction is missing.
                FORMAT_SIZE = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            // A count of 0x2000 or more is rejected: the task gets Result 4 and nothing in oscData
            // is changed.
            if (FORMAT_SIZE >= 0x2000)
            {
                task.Result = 4;
                return;
            }

            insIdx++;
            //读取采样数据
            int filledIdx = 0;
            // 0x8000 / 64 = 512 blocks, one per data instruction, copied back to back.
            int dataReadLoopCnt = 0x8000 / 64; // 0x8000 / 64
            for (int i = 0; i < dataReadLoopCnt; i++)
            {
                ins = task.GetCommIns(insIdx);
                if (ins != null)
                {
                    Array.Copy(ins.Buffer, 0, theSampleData, filledIdx, 64);
                    filledIdx += 64;
                }

                insIdx++;
            }

            // chCount bounds the channel loop, while actChCount is the number of interleaved slots
            // per sample point.
            int chCount = sampleSetup.ChannelsCount;
            int actChCount = sampleSetup.GetActualChannelsCount();
            int samplePtCont = sampleSetup.SamplePtCount;

            //triger
            int trigerStart = FORMAT_SIZE / actChCount;
            if ((trigerStart - 1) >= 0)
            {
                trigerStart--;
            }
            else
            {
                trigerStart = samplePtCont - 1;
            }
            // The buffer holds 512 * 64 / 4 = 8192 slots, and trigerForce is (100 - TrigerDelay)
            // percent of the points per channel. With TrigerDelay 20 and 4 slots: 8192 * 80 / 400
            // = 1638 with integer division.
            int trigerForce = (dataReadLoopCnt * 64 / 4) * (100 - trigerSetup.TrigerDelay) / (actChCount * 100);

            // The start point is trigerForce points past the trigger, wrapped once. trigerStart
            // 149, trigerForce 1638 and samplePtCont 2048 give 1787; with trigerStart 500 the sum
            // 2138 wraps to 90.
            int startSamplePtIdx = trigerStart + trigerForce;
            if (startSamplePtIdx >= samplePtCont)
            {
                startSamplePtIdx -= samplePtCont;
            }

            //解析采样数据
            int minSampleDataValueIdx = 0;
            int maxSampleDataValueIdx = 0;
            int minSampleDataValueInt32 = 0;
            int maxSampleDataValueInt32 = 0;
            Single minSampleDataValueFloat32 = 0;
            Single maxSampleDataValueFloat32 = 0;
            UInt32 minSampleDataValueUInt32 = 0;
            UInt32 maxSampleDataValueUInt32 = 0;

            // Results go into the active group; each channel's SamplePoints array must hold at
            // least samplePtCont entries.
            DriveOscChDataGroup chDataGroup = sampleData.GetActiveGroup();
            DriveOscChannel channel = null;
            DriveOscChParam chP = null;
            DriveOscChData chData = null;
            int startSampleDataIdx;
            int chSampleDataIdx;

            byte[] sampleBuf = new byte[4]; //用于存放单个点的数据
            DriveOscSamplePoint[] samplePoints = null;

            int sampleDataTempInt32 = 0;
            Single sampleDataTempFloat32 = 0;
            UInt32 sampleDataTempUInt32 = 0;

            // chSlotIdx counts only channels with both a channel entry and a parameter
            // description, the same rule the write loop in OscRun uses, so slot k matches the k-th
            // 3-word block written there. It advances before the chData check because a channel
            // without chData still occupies a slot.
            int chIdx = 0;
            int chSlotIdx = -1;
            for (; chIdx < chCount; chIdx++)
            {
                channel = chsSetup.GetChannel(chIdx);
                chData = chDataGroup.GetChData(chIdx);
                if (channel == null) continue;

                chP = oscChParamManager.GetChParamByU32Id(channel.DataSourceId);
                if (chP == null) continue;
                chSlotIdx++;
                if (chData == null) continue;

                chSampleDataIdx = 0;

                samplePoints = chData.SamplePoints;

                minSampleDataValueIdx = 0;
                maxSampleDataValueIdx = 0;
                minSampleDataValueInt32 = 0;
                maxSampleDataValueInt32 = 0;
                minSampleDataValueUInt32 = 0;
                maxSampleDataValueUInt32 = 0;
                minSampleDataValueFloat32 = 0;
                maxSampleDataValueFloat32 = 0;


                startSampleDataIdx = startSamplePtIdx;
                // First pass: raw points from startSamplePtIdx to the end of the ring become
                // output points 0, 1, 2 and so on, and X is the output index plus one.
                while (startSampleDataIdx < samplePtCont)
                {
                    samplePoints[chSampleDataIdx].SamplePtIdx = chSampleDataIdx;
                    samplePoints[chSampleDataIdx].X = chSampleDataIdx + 1;
                    // A slot starts at byte (point * actChCount + slot) * 4, so point 10, slot 1
                    // with 4 slots starts at byte 164.
                    Array.Copy(theSampleData, ((startSampleDataIdx * actChCount) + chSlotIdx) * 4, sampleBuf, 0, 4);
                    // The raw 4 bytes are kept alongside the decoded value for every data type.
                    Array.Copy(sampleBuf, 0, samplePoints[chSampleDataIdx].Buffer, 0, 4);
                    // Decoding by data type: 1 is signed 32-bit, 0 is float, 11 and 12 are masked
                    // bit fields, 2 is unsigned 32-bit, 4 and 3 are the low 16 bits unsigned and
                    // signed, and 6 and 5 are the low byte. Other types store only the raw bytes
                    // and leave min and max at 0.
                    if (chP.DataType == 1)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt32(sampleBuf, 0);
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        // The first output point seeds min and max, so later comparisons start
                        // from a real sample rather than from 0.
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 0)
                    {
                        sampleDataTempFloat32 = BitConverter.ToSingle(sampleBuf, 0);
                        samplePoints[chSampleDataIdx].F32Value = sampleDataTempFloat32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueFloat32 = sampleDataTempFloat32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueFloat32 = sampleDataTempFloat32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempFloat32 < minSampleDataValueFloat32)
                        {
                            minSampleDataValueFloat32 = sampleDataTempFloat32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempFloat32 > maxSampleDataValueFloat32)
                        {
                            maxSampleDataValueFloat32 = sampleDataTempFloat32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 11)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt32(sampleBuf, 0); //将2字节扩展到4字节
                        // BitMask keeps the bits of interest in place, without shifting.
                        sampleDataTempInt32 = (int)(sampleDataTempInt32 & chP.BitMask);
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 12)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt32(sampleBuf, 0); //将2字节扩展到4字节
                        // Masks, then shifts down: raw 0x25 with BitMask 0x30 and BitOffset 4
                        // gives 0x20 >> 4 = 2.
                        sampleDataTempInt32 = (int)((sampleDataTempInt32 & chP.BitMask) >> chP.BitOffset);
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 2)
                    {
                        sampleDataTempUInt32 = BitConverter.ToUInt32(sampleBuf, 0);
                        samplePoints[chSampleDataIdx].UI32Value = sampleDataTempUInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 < minSampleDataValueUInt32)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 > maxSampleDataValueUInt32)
                        {
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 4)
                    {
                        // Only the low two bytes of the slot are used; little-endian bytes 34 12
                        // give 0x1234.
                        sampleDataTempUInt32 = BitConverter.ToUInt16(sampleBuf, 0); //将2字节扩展到4字节
                        samplePoints[chSampleDataIdx].UI32Value = sampleDataTempUInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 < minSampleDataValueUInt32)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 > maxSampleDataValueUInt32)
                        {
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 3)
                    {
                        // ToInt16 sign-extends, so bytes FF FF give -1.
                        sampleDataTempInt32 = BitConverter.ToInt16(sampleBuf, 0); //将2字节扩展到4字节
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 6)
                    {
                        // Keeps the low byte, so 0x1234 becomes 0x34.
                        sampleDataTempUInt32 = (BitConverter.ToUInt16(sampleBuf, 0)) & 0x00FFu; //将2字节扩展到4字节，取低字节
                        samplePoints[chSampleDataIdx].UI32Value = sampleDataTempUInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 < minSampleDataValueUInt32)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 > maxSampleDataValueUInt32)
                        {
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 5)
                    {
                        // The mask is applied after sign extension, so the result is always
                        // 0..255; bytes FF FF give 255, not -1.
                        sampleDataTempInt32 = (BitConverter.ToInt16(sampleBuf, 0)) & 0x00FF; //将2字节扩展到4字节，取低字节
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (chSampleDataIdx == 0)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }

                    startSampleDataIdx++;
                    chSampleDataIdx++;
                }

                // Second pass: wraps to the start of the ring and keeps counting the output index,
                // appending raw points 0 to startSamplePtIdx - 1. There is no seeding here because
                // the first pass already set min and max. With start 1787 and 2048 points, raw
                // point 0 becomes output 261.
                startSampleDataIdx = 0;
                while (startSampleDataIdx < startSamplePtIdx)
                {
                    samplePoints[chSampleDataIdx].SamplePtIdx = chSampleDataIdx;
                    samplePoints[chSampleDataIdx].X = chSampleDataIdx + 1;
                    Array.Copy(theSampleData, ((startSampleDataIdx * actChCount) + chSlotIdx) * 4, sampleBuf, 0, 4);
                    Array.Copy(sampleBuf, 0, samplePoints[chSampleDataIdx].Buffer, 0, 4);
                    if (chP.DataType == 1)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt32(sampleBuf, 0);
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 0)
                    {
                        sampleDataTempFloat32 = BitConverter.ToSingle(sampleBuf, 0);
                        samplePoints[chSampleDataIdx].F32Value = sampleDataTempFloat32;
                        if (sampleDataTempFloat32 < minSampleDataValueFloat32)
                        {
                            minSampleDataValueFloat32 = sampleDataTempFloat32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempFloat32 > maxSampleDataValueFloat32)
                        {
                            maxSampleDataValueFloat32 = sampleDataTempFloat32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 11)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt32(sampleBuf, 0); //将2字节扩展到4字节
                        sampleDataTempInt32 = (int)(sampleDataTempInt32 & chP.BitMask);
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 12)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt32(sampleBuf, 0); //将2字节扩展到4字节
                        sampleDataTempInt32 = (int)((sampleDataTempInt32 & chP.BitMask) >> chP.BitOffset);
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 2)
                    {
                        sampleDataTempUInt32 = BitConverter.ToUInt32(sampleBuf, 0);
                        samplePoints[chSampleDataIdx].UI32Value = sampleDataTempUInt32;
                        if (sampleDataTempUInt32 < minSampleDataValueUInt32)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 > maxSampleDataValueUInt32)
                        {
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 4)
                    {
                        sampleDataTempUInt32 = BitConverter.ToUInt16(sampleBuf, 0); //将2字节扩展到4字节
                        samplePoints[chSampleDataIdx].UI32Value = sampleDataTempUInt32;
                        if (sampleDataTempUInt32 < minSampleDataValueUInt32)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 > maxSampleDataValueUInt32)
                        {
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 3)
                    {
                        sampleDataTempInt32 = BitConverter.ToInt16(sampleBuf, 0); //将2字节扩展到4字节
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 6)
                    {
                        sampleDataTempUInt32 = (BitConverter.ToUInt16(sampleBuf, 0)) & 0x00FFu; //将2字节扩展到4字节，取低字节
                        samplePoints[chSampleDataIdx].UI32Value = sampleDataTempUInt32;
                        if (sampleDataTempUInt32 < minSampleDataValueUInt32)
                        {
                            minSampleDataValueUInt32 = sampleDataTempUInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempUInt32 > maxSampleDataValueUInt32)
                        {
                            maxSampleDataValueUInt32 = sampleDataTempUInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }
                    else if (chP.DataType == 5)
                    {
                        sampleDataTempInt32 = (BitConverter.ToInt16(sampleBuf, 0)) & 0x00FF; //将2字节扩展到4字节，取低字节
                        samplePoints[chSampleDataIdx].I32Value = sampleDataTempInt32;
                        if (sampleDataTempInt32 < minSampleDataValueInt32)
                        {
                            minSampleDataValueInt32 = sampleDataTempInt32;
                            minSampleDataValueIdx = chSampleDataIdx;
                        }

                        if (sampleDataTempInt32 > maxSampleDataValueInt32)
                        {
                            maxSampleDataValueInt32 = sampleDataTempInt32;
                            maxSampleDataValueIdx = chSampleDataIdx;
                        }
                    }

                    startSampleDataIdx++;
                    chSampleDataIdx++;
                }

                // The min and max indices refer to the rotated output order.
                chData.SamplePtCount = samplePtCont;
                chData.SamplePtIdx_MinYValue = minSampleDataValueIdx;
                chData.SamplePtIdx_MaxYValue = maxSampleDataValueIdx;
                // The extremes come from the accumulator matching the data type; for other types
                // MinYValue and MaxYValue keep their previous values.
                if (chP.DataType == 1 ||
                    chP.DataType == 11 ||
                    chP.DataType == 12 ||
                    chP.DataType == 3 ||
                    chP.DataType == 5)
                {
                    chData.MinYValue = minSampleDataValueInt32;
                    chData.MaxYValue = maxSampleDataValueInt32;
                }
                else if (chP.DataType == 0)
                {
                    chData.MinYValue = minSampleDataValueFloat32;
                    chData.MaxYValue = maxSampleDataValueFloat32;
                }
                else if (chP.DataType == 2 ||
                    chP.DataType == 4 ||
                    chP.DataType == 6)
                {
                    chData.MinYValue = minSampleDataValueUInt32;
                    chData.MaxYValue = maxSampleDataValueUInt32;
                }
            }

            // Continues from chCount up to MaxChannelsCount, zeroing point counts so channels
            // beyond the set count show no data from an earlier capture.
            for (; chIdx < sampleSetup.MaxChannelsCount; chIdx++) //将剩余的通道的采样点数置0
            {
                chData = chDataGroup.GetChData(chIdx);
                if (chData != null)
                {
                    chData.SamplePtCount = 0;
                }
            }


            // ChannelsCountSet is the configured count, and ChannelsCountAct is the interleaved
            // slot count used for this capture.
            sampleData.ChannelsCountSet = chCount;
            sampleData.ChannelsCountAct = actChCount;
            // The trigger position is mapped into output order the same way the two passes map raw
            // points. A trigger after the start point moves back by startSamplePtIdx; otherwise it
            // moves forward by the length of the first pass. trigerStart 149, start 1787 and 2048
            // points give 149 + 261 = 410.
            if (trigerStart > startSamplePtIdx)
            {
                sampleData.TrigerPtIndex = trigerStart - startSamplePtIdx;
            }
            else
            {
                sampleData.TrigerPtIndex = trigerStart + (samplePtCont - startSamplePtIdx);
            }
            sampleData.SamplePtCount = samplePtCont;

            // Copies the run setup into OscSetup_Data, so the stored data keep the settings they
            // were captured with even if OscSetup_Run changes later.
            oscData.OscSetup_Data.Copy(oscData.OscSetup_Run);

            DriveOscSampleSetup sampleSetupOfData = oscData.OscSetup_Data.SampleSetup;

            if (driveInfoRead.ControlCycleReadOK)
            {
                sampleSetupOfData.ControlCycleReadOK = true;
                sampleSetupOfData.ControlCycleRead = driveInfoRead.ControlCycleRead;
            }
            else
            {
                // Without a valid cycle, the stored cycle is 1.
                sampleSetupOfData.ControlCycleReadOK = false;
                sampleSetupOfData.ControlCycleRead = 1;
            }
            // Recomputes the time values from the integer SampleCycle actually written. Cycle
            // 0.125 with SampleCycle 8 gives 1.0, and 2048 points give a total of 2048. With the
            // truncated count 2 from a requested 0.3, the stored cycle time becomes 0.25.
            if (sampleSetupOfData.SampleTimeSetMode == 1 && driveInfoRead.ControlCycleReadOK)
            {
                //周期 = 每次采样时间 * 采样周期
                sampleSetupOfData.SampleCycleTime = sampleSetupOfData.ControlCycleRead * pnSetup.SampleCycle;
                //总采样时间 = 周期 * 采样点数
                sampleSetupOfData.SampleCycleTimeTotal = sampleSetupOfData.SampleCycleTime * samplePtCont;
            }

        }
        #region "构造函数"
        /// <summary>
        /// 构造函数
        /// </summary>
        public TrigerOscRunWorkerLegacy()
        {
           
        }
        #endregion
    }
}
