/*
 * Runs one oscilloscope capture on a drive over the DrvCommWorker command channel, then turns the
 * captured bytes into per-channel sample points. DoWork wraps OscRun between login and logout.
 * OscRun runs five stages in order: it reads the drive identity and control frequency, builds and
 * writes the trigger and sample settings as Pn registers, polls the run state until sampling ends,
 * optionally waits for a flash save, and then reads back a 32768-byte sample buffer.
 * ReadOscSampleData_ParseCommTask unrolls that buffer into each channel starting at the trigger
 * position and records each channel's minimum and maximum. StopSample and ManualTriger only set
 * flags that the polling loop picks up on its next pass.
 */
using System;

using DeviceComm.Drive;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using DriveOscilloscope.Data;
using DriveOscilloscope.Language;

namespace DriveOscilloscope.Comm
{
    /// <summary>
    /// Worker for a single oscilloscope run. Its bool fields are shared between the public request
    /// methods and the polling loop inside OscRun, and OscRun clears them at the start of each run.
    /// </summary>
    public class TrigerOscRunWorkerLegacy : DrvCommWorker
    {
        /// <summary>
        /// Raised for every condition that makes OscRun give up after the drive was reached: a
        /// failed info read, an unsupported setting, a rejected trigger option or a failed save.
        /// The message is either localized text or a fixed string.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> OscRunError;
        /// <summary>
        /// Like the other raisers, this builds a fresh args object per call and does nothing when
        /// no handler is attached.
        /// </summary>
        protected void OscRunError_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscRunError != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Task = task;
                args.Message = message;
                OscRunError(this, args);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> OscRunProgressUpdate;
        /// <summary>
        /// Raises OscRunProgressUpdate, not an event of its own name. The polling loops call it
        /// once per successful status read with the current localized status text.
        /// </summary>
        protected void OscRunStatusUpdate_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscRunProgressUpdate != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Task = task;
                args.Message = message;
                OscRunProgressUpdate(this, args);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> OscStopSampleFinish;
        /// <summary>
        /// Raised instead of reading the sample data when sampling ended after a StopSample
        /// request, so listeners know the run finished without new data.
        /// </summary>
        protected void OscStopSampleFinish_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscStopSampleFinish != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Task = task;
                args.Message = message;
                OscStopSampleFinish(this, args);
            }
        }

        /// <summary>
        /// True only while the polling loop of OscRun is active. StopSample and ManualTriger check
        /// it, so calls made before or after that loop are ignored.
        /// </summary>
        bool monitorIsRunning = false;

        /// <summary>
        /// Each request has an Active flag (a request was made) and a Done flag (the loop already
        /// sent the write). Keeping both lets the loop send each command once and later tell
        /// whether the stop came from the user.
        /// </summary>
        bool stopSampleCmdIsActive = false;
        bool stopSampleCmdIsDone = false;

        bool manualTrigerCmdIsActive = false;
        bool manualTrigerCmdIsDone = false;
        /// <summary>
        /// Queues a stop. The loop sends it within about one 200 ms poll. A second call while one
        /// is still pending is ignored, because Active stays set until the next run resets it.
        /// </summary>
        public void StopSample()
        {
            if(monitorIsRunning && !stopSampleCmdIsActive)
            {
                stopSampleCmdIsActive = true;
                stopSampleCmdIsDone = false;
            }
        }
        /// <summary>
        /// Queues one manual trigger. Once it has been sent, Active and Done both stay true, which
        /// makes the status text switch to the manual-triggered message. Further calls during the
        /// same run have no effect.
        /// </summary>
        public void ManualTriger()
        {
            if (monitorIsRunning && !manualTrigerCmdIsActive)
            {
                manualTrigerCmdIsActive = true;
                manualTrigerCmdIsDone = false;
            }
        }

        /// <summary>
        /// Every early return inside OscRun still reaches LogOut and WorkEnd, because those returns
        /// only leave OscRun.
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();

            this.LogIn();

            this.OscRun();

            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }


        private void OscRun()
        {
            // A missing or wrongly typed parameter, or a parameter without data, ends the run
            // silently with no error event.
            OscWorkerParameter oscWorkerParameter = this.theWorkerParam as OscWorkerParameter;
            if (oscWorkerParameter == null) return;

            DriveOscData oscData = oscWorkerParameter.Data;
            if (oscData == null) return;

            // Every oscilloscope register address below is offset by this base. The drive-type
            // read in ReadDriveInfo_CreateCommTask is the only exception.
            uint pnAddrBase = oscWorkerParameter.PnAddrBase;

            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            // The previous run's drive info is cleared first, so later checks on DrvInfo and
            // ControlCycleReadOK only see results from this run.
            drvInfoRead.ControlCycleReadOK = false;
            drvInfoRead.DrvInfo = null;
            this.monitorIsRunning = false;

            stopSampleCmdIsActive = false;
            stopSampleCmdIsDone = false;

            manualTrigerCmdIsActive = false;
            manualTrigerCmdIsDone = false;

            DriveInfo drvInfo = null;
            // Scratch buffer for ReadDriveInfo_ParseCommTask: 18 bytes of identity data at offset
            // 0 and 4 bytes of control frequency at offset 18. The remaining bytes stay zero.
            byte[] data = new byte[64];

            int commTaskId = 1;
            DrvCommTask commTask_ReadDriveInfo = this.ReadDriveInfo_CreateCommTask(commTaskId, pnAddrBase);
            this.TaskStart_RaiseEvent(commTask_ReadDriveInfo);
            int execResult = this.ExecuteDrvCommTask(commTask_ReadDriveInfo);
            // An execution result of 1 is treated as success throughout this method. Any other
            // value skips parsing and ends the run after TaskEnd is raised.
            if (execResult == 1)
            {
                this.ReadDriveInfo_ParseCommTask(commTask_ReadDriveInfo, data);
                // Fields are read from fixed byte offsets (0, 6, 12, 14, 16) within the 18-byte
                // identity block, so they depend on the register layout the first read returns.
                UInt16 drvInfo_typeId = BitConverter.ToUInt16(data, 0);
                UInt16 drvInfo_softVersion = BitConverter.ToUInt16(data, 6);
                UInt16 drvInfo_subVersion = BitConverter.ToUInt16(data, 12);
                UInt16 drvInfo_seriesNo = BitConverter.ToUInt16(data, 14);
                UInt16 drvInfo_hardVersion = BitConverter.ToUInt16(data, 16);
                drvInfo = DriveInfoService.GetDriveInfo(drvInfo_typeId,
                                                                                   drvInfo_softVersion,
                                                                                   drvInfo_subVersion,
                                                                                   drvInfo_seriesNo,
                                                                                   drvInfo_hardVersion);
                if (drvInfo != null)
                {
                    drvInfoRead.DrvInfo = drvInfo;
                    // Only the Rx platform series reports its own control frequency. Other drives
                    // fall back to a fixed frequency of 8 with cycle 1/8 = 0.125 and count as OK.
                    if (drvInfo.IsRxPlatformSeries())
                    {
                        float controlFrequecy = BitConverter.ToSingle(data, 18);
                        // A frequency of zero or below cannot be inverted. Marking it not-OK makes
                        // the check further down abort the run with a control-cycle error.
                        if (controlFrequecy > 0)
                        {
                            drvInfoRead.ControlFrequecyRead = controlFrequecy;
                            // Cycle is the reciprocal of frequency, for example 8000 gives
                            // 0.000125.
                            drvInfoRead.ControlCycleRead = 1 / controlFrequecy;
                            drvInfoRead.ControlCycleReadOK = true;
                        }
                        else
                        {
                            drvInfoRead.ControlFrequecyRead = 8;
                            drvInfoRead.ControlCycleRead = 0.125f;
                            drvInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else
                    {
                        drvInfoRead.ControlFrequecyRead = 8;
                        drvInfoRead.ControlCycleRead = 0.125f;
                        drvInfoRead.ControlCycleReadOK = true;
                    }
                }
            }
            this.TaskEnd_RaiseEvent(commTask_ReadDriveInfo);
            // The failure check comes after TaskEnd, so listeners always see the end of the info
            // task even when the run stops here.
            if (execResult != 1) return;

            // From here on DrvInfo is non-null, which is why the later IsRxPlatformSeries calls on
            // drvInfo need no null check.
            if (drvInfoRead.DrvInfo == null)
            {
                string message = this.GetUiText("OSC_ReadDeviceInfoFail_CanNotRun");
                this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                return;
            }

            if (!drvInfoRead.ControlCycleReadOK)
            {
                string message = this.GetUiText("OSC_ReadControlCycleFail_CanNotRun");
                this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                return;
            }

            DriveOscChParamManager chParamManager = oscData.ChParamManager;

            DriveOscPnSetup pnSetup = oscData.OscSetup_Run.PnSetup;
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;

            // The register channel count comes from GetActualChannelsCount, which can differ from
            // ChannelsCount. The parse method uses the same actual count as the interleave stride
            // of the sample buffer.
            pnSetup.ChCount = (UInt16)sampleSetup.GetActualChannelsCount();

            // SampleCycle is the number of control cycles between samples. In fixed-cycle mode it
            // is taken as set. In fixed-time mode it is derived from the requested time.
            if (sampleSetup.SampleTimeSetMode == DriveOscSampleTimeSetMode.FixedSampleCycle)
            {
                pnSetup.SampleCycle = (UInt16)sampleSetup.SampleCycle;
            }
            else if (sampleSetup.SampleTimeSetMode == DriveOscSampleTimeSetMode.FixedSampleTimeCycle)
            {
                //需要计算采样间隔时间对应的采样周期数
                UInt32 controlCycleInUs = (UInt32)(drvInfoRead.ControlCycleRead * 1000000); //单片机控制周期，单位：微秒
                // Both times are converted to whole microseconds to test exact divisibility.
                // Example: cycle 0.000125 s gives 125 us, and 0.001 s gives 1000 us. 1000 % 125 is
                // 0, so SampleCycle = 8.
                UInt32 sampleCycleTimeInUs = (UInt32)(sampleSetup.SampleCycleTime * 1000000); //采样周期时间，单位：微秒
                if (sampleCycleTimeInUs % controlCycleInUs != 0)
                {
                    // When the time is not a whole multiple, the float ratio is truncated.
                    // Example: 0.0003 / 0.000125 = 2.4, which gives SampleCycle = 2, so the real
                    // interval is shorter than requested. The parse method later recomputes
                    // SampleCycleTime from this value.
                    pnSetup.SampleCycle = (UInt16)(sampleSetup.SampleCycleTime / drvInfoRead.ControlCycleRead);
                }
                else
                {
                    pnSetup.SampleCycle = (UInt16)(sampleCycleTimeInUs / controlCycleInUs);
                }
            }
            else
            {
                string message = this.GetUiText("OSC_TimeSetModeNa");
                this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                return;
            }

            // Flash saving is disabled by default here. Only the zero-crossing trigger branch on
            // an Rx platform drive can turn it back on.
            pnSetup.SaveSampleDataToFlashEnable = 0;
            if (trigerSetup.TrigerType == (int)DriveOscTrigerType.ContinuousSampleData) //连续不输入数据
            {
                pnSetup.TrigerType = (UInt16)DriveOscTrigerType.ContinuousSampleData;

                // The trigger channel number is checked only against the upper bound
                // ChannelsCount. A larger number aborts with a fixed message.
                if (trigerSetup.TrigerChannelNo > sampleSetup.ChannelsCount)
                {
                    string message = "设置错误：触发通道无效！";
                    this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                    return;
                }
                pnSetup.TrigerNo = (ushort)trigerSetup.TrigerChannelNo;

                // Trigger conditions are sent as codes: Eq→0, Gt→1, Lt→2, Ne→3. Any other enum
                // value aborts the run instead of sending an undefined code. The same mapping
                // appears in the Pn-bounds branch below.
                if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Eq) //"等于"
                {
                    pnSetup.TrigerCondition = (UInt16)0;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Gt) //"大于"
                {
                    pnSetup.TrigerCondition = (UInt16)1;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Lt) //"小于"
                {
                    pnSetup.TrigerCondition = (UInt16)2;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Ne) //"不等于"
                {
                    pnSetup.TrigerCondition = (UInt16)3;
                }
                else
                {
                    string message = "设置错误：触发条件无效！";
                    this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                    return;
                }

                // Four bytes of compare value are copied, which the write below sends as two Pn
                // registers.
                Array.Copy(trigerSetup.TrigerChValue, pnSetup.TrigerChValue, 4);
            }
            else if (trigerSetup.TrigerType == (int)DriveOscTrigerType.ManualInput) //手动输入
            {
                pnSetup.TrigerType = (UInt16)DriveOscTrigerType.ManualInput;

                //手动输入触发方式下，不需要设置Pn____TrigerNo和Pn____Condition，这两个参数由Pn____ProcPn内部控制
                pnSetup.TrigerNo = 0;
                pnSetup.TrigerCondition = 0;

                Array.Clear(pnSetup.TrigerChValue, 0, 4);
            }
            else if (trigerSetup.TrigerType == (int)DriveOscTrigerType.ChDataRiseHitZero) //通道数据上升过0点触发
            {
                pnSetup.TrigerType = (UInt16)DriveOscTrigerType.ChDataRiseHitZero;

                //通道数据上升过0点方式下，不需要设置Pn____TrigerNo和Pn____Condition，这两个参数由Pn____ProcPn内部控制
                pnSetup.TrigerNo = 0;
                pnSetup.TrigerCondition = 0;

                Array.Clear(pnSetup.TrigerChValue, 0, 4);

                // Flash saving is only offered on Rx platform drives. On other drives, asking for
                // it is an error rather than being silently dropped.
                if (drvInfo.IsRxPlatformSeries())
                {
                    pnSetup.SaveSampleDataToFlashEnable = (UInt16)(trigerSetup.EnabledSaveSampleDataToFlash ? 1 : 0);
                }
                else
                {
                    pnSetup.SaveSampleDataToFlashEnable = 0;
                    if (trigerSetup.EnabledSaveSampleDataToFlash)
                    {
                        string message = "设置错误：当前设备型号不支持采样数据掉电保持功能！";
                        this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                        return;
                    }
                }
            }
            else if (trigerSetup.TrigerType == (int)DriveOscTrigerType.PnDataHitBounds) //Pn数据过界触发
            {
                pnSetup.TrigerType = (UInt16)DriveOscTrigerType.PnDataHitBounds;

                // In this mode the trigger number written to the drive is a Pn address, not a
                // channel number.
                pnSetup.TrigerNo = trigerSetup.TrigerPnAddr;

                if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Eq) //"等于"
                {
                    pnSetup.TrigerCondition = (UInt16)0;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Gt) //"大于"
                {
                    pnSetup.TrigerCondition = (UInt16)1;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Lt) //"小于"
                {
                    pnSetup.TrigerCondition = (UInt16)2;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Ne) //"不等于"
                {
                    pnSetup.TrigerCondition = (UInt16)3;
                }
                else
                {
                    string message = "设置错误：触发条件无效！";
                    this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                    return;
                }

                // Only S16 and S32 Pn data types are accepted. The chosen type is written together
                // with the 4-byte trigger value.
                if (trigerSetup.TrigerPnDataType == DriveOscPnDataType.S16)
                {
                    pnSetup.TrigerPnDataType = (UInt16)DriveOscPnDataType.S16;
                }
                else if (trigerSetup.TrigerPnDataType == DriveOscPnDataType.S32)
                {
                    pnSetup.TrigerPnDataType = (UInt16)DriveOscPnDataType.S32;
                }
                else
                {
                    string message = "设置错误：Pn触发数据类型无效！";
                    this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                    return;
                }

                Array.Copy(trigerSetup.TrigerPnValue, pnSetup.TrigerPnValue, 4);
            }
            else if (trigerSetup.TrigerType == (int)DriveOscTrigerType.DiDoBitValue) //DI/DO位值触发
            {
                // The DI/DO bit trigger requires an Rx platform drive. Its condition code is the
                // wanted bit value, 1 for true and 0 for false, not one of the comparison codes.
                if (drvInfo.IsRxPlatformSeries())
                {
                    pnSetup.TrigerType = (UInt16)DriveOscTrigerType.DiDoBitValue;

                    if (trigerSetup.TrigerChannelNo > sampleSetup.ChannelsCount)
                    {
                        string message = "设置错误：触发通道无效！";
                        this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                        return;
                    }
                    pnSetup.TrigerNo = (ushort)trigerSetup.TrigerChannelNo;

                    pnSetup.TrigerCondition = (UInt16)(trigerSetup.TrigerBitValue ? 1 : 0);

                    Array.Copy(trigerSetup.TrigerChValue, pnSetup.TrigerChValue, 4);
                }
                else
                {
                    string message = "设置错误：当前设备型号不支持\"DI/DO位触发\"方式！";
                    this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                    return;
                }
            }
            else
            {
                string message = this.GetUiText("OSC_TrigerModeNa");
                this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                return;
            }

            // The allowed range is 5 to 95. The value sent is its complement: a delay of 20 is
            // written as 80. The parse method uses the original value again to locate the trigger
            // point.
            if (trigerSetup.TrigerDelay < 5 || trigerSetup.TrigerDelay > 95)
            {
                string message = this.GetUiText("OSC_TrigerDelayNa");
                this.OscRunError_RaiseEvent(commTask_ReadDriveInfo, message);
                return;
            }
            pnSetup.TrigerDelay = (UInt16)(100 - trigerSetup.TrigerDelay);

            // One 16-bit source ID per possible channel, at byte offset i*2. Channels without a
            // setup or a known parameter keep ID 0.
            byte[] chIdPnData = new byte[sampleSetup.MaxChannelsCount * 2];
            Array.Clear(chIdPnData, 0, chIdPnData.Length);
            DriveOscChannel chData = null;
            DriveOscChParam paramData = null;
            for (int i = 0; i < sampleSetup.MaxChannelsCount; i++)
            {
                chData = chsSetup.GetChannel(i);
                if (chData != null)
                {
                    paramData = chParamManager.GetChParamByU32Id(chData.DataSourceId);
                    if (paramData != null)
                    {
                        // BitConverter writes in host byte order, so the ID bytes match the layout
                        // that the other register writes produce.
                        Array.Copy(BitConverter.GetBytes(paramData.U16ID), 0, chIdPnData, i * 2, 2);
                    }
                }
            }

            commTaskId = 2;
            DrvCommTask commTask_SetTrigerSetup = new DrvCommTask();
            commTask_SetTrigerSetup.ID = commTaskId;
            byte[] refData;
            DrvCommIns commIns;

            //如果之前的采样任务没进行完或没结束，则需要进行如下操作才能正常设置：
            //1. 先禁止采样
            refData = BitConverter.GetBytes((UInt16)2);
            // This register is written first, with a 100 ms pause after it, so the drive accepts
            // the parameter writes that follow even if an earlier capture is still running.
            commIns = this.CreateDrvCommIns_WritePn(1417u + pnAddrBase, 1, refData);
            commIns.DelayAfterExe = 100;
            commTask_SetTrigerSetup.AddCommIns(commIns);

            //然后再进行其他采样参数设置
            commIns = this.CreateDrvCommIns_WritePn(1400u + pnAddrBase, 2, pnSetup.TrigerChValue);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            refData = BitConverter.GetBytes(pnSetup.TrigerNo);
            commIns = this.CreateDrvCommIns_WritePn(1402u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            refData = BitConverter.GetBytes(pnSetup.TrigerCondition);
            commIns = this.CreateDrvCommIns_WritePn(1403u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            refData = BitConverter.GetBytes(pnSetup.TrigerDelay);
            commIns = this.CreateDrvCommIns_WritePn(1404u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            refData = BitConverter.GetBytes(pnSetup.TrigerType);
            commIns = this.CreateDrvCommIns_WritePn(1406u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            refData = BitConverter.GetBytes(pnSetup.SampleCycle);
            commIns = this.CreateDrvCommIns_WritePn(1407u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            //设置通道数量
            refData = BitConverter.GetBytes(pnSetup.ChCount);
            commIns = this.CreateDrvCommIns_WritePn(1408u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            //设置通道ID
            commIns = this.CreateDrvCommIns_WritePn(1409u + pnAddrBase, (uint)sampleSetup.MaxChannelsCount, chIdPnData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            //设置Pn触发相关的数据
            refData = BitConverter.GetBytes(pnSetup.TrigerPnDataType);
            commIns = this.CreateDrvCommIns_WritePn(1419u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            commIns = this.CreateDrvCommIns_WritePn(1420u + pnAddrBase, 2, pnSetup.TrigerPnValue);
            commTask_SetTrigerSetup.AddCommIns(commIns);
            //设置Pn写入Flash数据相关的数据
            refData = BitConverter.GetBytes(pnSetup.SaveSampleDataToFlashEnable);
            commIns = this.CreateDrvCommIns_WritePn(1422u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);

            // Writing 1 to the same control register comes last, so sampling only starts after
            // every setting above has been written. All writes go out as one task, and any failure
            // ends the run.
            refData = BitConverter.GetBytes((UInt16)1);
            commIns = this.CreateDrvCommIns_WritePn(1417u + pnAddrBase, 1, refData);
            commTask_SetTrigerSetup.AddCommIns(commIns);

            this.TaskStart_RaiseEvent(commTask_SetTrigerSetup);
            int execResult2 = this.ExecuteDrvCommTask(commTask_SetTrigerSetup);
            this.TaskEnd_RaiseEvent(commTask_SetTrigerSetup);
            if (execResult2 != 1) return;

            ////启动采样后，下面监测操作状态参数，及时刷新界面信息提示，并等到采样结束后
            ////或者手动输入触发信号后进行数据传输
            DrvCommTask commTask_MonitorDriveOscillorRunStatus = new DrvCommTask();
            commTask_MonitorDriveOscillorRunStatus.ID = 3;
            this.TaskStart_RaiseEvent(commTask_MonitorDriveOscillorRunStatus);

            UInt16 runCtrlPn = 0;
            UInt16 runSampleStatusPn = 0;
            bool sampleActionFinished = false;
            bool hasError = false;
            string status = "";
            // Requests are cleared again just before polling starts. A flag set earlier in this
            // run could not have come from the public methods anyway, because monitorIsRunning was
            // still false.
            stopSampleCmdIsActive = false;
            stopSampleCmdIsDone = false;

            manualTrigerCmdIsActive = false;
            manualTrigerCmdIsDone = false;

            int watchResult = -1;
            // One read covers two consecutive registers: run control at bytes 0–1 and sample
            // status at bytes 2–3.
            DrvCommIns watchCmdIns = this.CreateDrvCommIns_ReadPn(1417u + pnAddrBase, 2);

            // The stop and trigger commands write 2 and 3 to the same control register that the
            // setup wrote 1 to. They are built once and reset before each send.
            DrvCommIns cmdIns_forSampleStop = this.CreateDrvCommIns_WritePn(1417u + pnAddrBase, 1, BitConverter.GetBytes((UInt16)2));
            DrvCommIns cmdIns_forTriger = this.CreateDrvCommIns_WritePn(1417u + pnAddrBase, 1, BitConverter.GetBytes((UInt16)3));

            do
            {
                // Set inside the loop. From this point StopSample and ManualTriger are accepted.
                this.monitorIsRunning = true;

                this.Delay(200);

                watchCmdIns.Reset();
                watchResult = this.ExecuteDrvCommIns(watchCmdIns);
                // A successful read returns 2 and a successful write returns 1. Both are
                // normalized to 10 so the loop condition can test one value. The last command run
                // in a pass decides: a failed read followed by a successful stop write still
                // counts as 10.
                if (watchResult == 2)
                {
                    watchResult = 10;

                    runCtrlPn = BitConverter.ToUInt16(watchCmdIns.Buffer, 0);
                    runSampleStatusPn = BitConverter.ToUInt16(watchCmdIns.Buffer, 2);
                    // Control 1 with status 0 is reported as start of sampling, 0/1 as sampling,
                    // and 0/0 as finished. Any other pair sets hasError and stops the loop after
                    // this status event.
                    if (runCtrlPn == 1 && runSampleStatusPn == 0)
                    {
                        //开始采样
                        status = this.GetUiText("OSC_StartToRunSample");
                    }
                    else if (runCtrlPn == 0 && runSampleStatusPn == 1)
                    {
                        //正在采样
                        if (manualTrigerCmdIsActive && manualTrigerCmdIsDone)
                        {
                            status = this.GetUiText("OSC_RunWithManualTrigered");
                        }
                        else
                        {
                            status = this.GetUiText("OSC_RunSample");
                        }
                    }
                    else if (runCtrlPn == 0 && runSampleStatusPn == 0)
                    {
                        //采样结束
                        status = this.GetUiText("OSC_SampleFinish");
                        sampleActionFinished = true;
                    }
                    else
                    {
                        hasError = true;
                    }
                    this.OscRunStatusUpdate_RaiseEvent(commTask_MonitorDriveOscillorRunStatus, status);
                }

                // The stop is sent after the status read in the same pass, so its effect shows up
                // at the earliest in the next poll. Done is set even when the write fails, so it
                // is never retried.
                if (stopSampleCmdIsActive && !stopSampleCmdIsDone)
                {
                    cmdIns_forSampleStop.Reset();
                    watchResult = this.ExecuteDrvCommIns(cmdIns_forSampleStop);
                    if (watchResult == 1)
                    {
                        watchResult = 10;
                    }
                    stopSampleCmdIsDone = true;
                }

                if (manualTrigerCmdIsActive && !manualTrigerCmdIsDone)
                {
                    cmdIns_forTriger.Reset();
                    watchResult = this.ExecuteDrvCommIns(cmdIns_forTriger);
                    if (watchResult == 1)
                    {
                        watchResult = 10;
                    }
                    manualTrigerCmdIsDone = true;
                }

            } while (!this.isWaitToStop && !hasError && !sampleActionFinished && watchResult == 10);

            this.monitorIsRunning = false;

            // The checks run in priority order: an error gives 4, a worker stop gives 7, a failed
            // command gives 2, and anything else gives 1. Only Result 1 lets the run go on.
            if (hasError)
            {
                commTask_MonitorDriveOscillorRunStatus.Result = 4;
            }
            else if (this.isWaitToStop)
            {
                commTask_MonitorDriveOscillorRunStatus.Result = 7;
            }
            else if (watchResult != 10)
            {
                commTask_MonitorDriveOscillorRunStatus.Result = 2;
            }
            else
            {
                commTask_MonitorDriveOscillorRunStatus.Result = 1;
            }
            this.TaskEnd_RaiseEvent(commTask_MonitorDriveOscillorRunStatus);

            if (commTask_MonitorDriveOscillorRunStatus.Result != 1) return;

            // A finish after a user stop raises OscStopSampleFinish and skips the data read. A
            // normal finish falls through to the optional save wait and then to the read.
            if (sampleActionFinished)
            {
                if (this.stopSampleCmdIsActive && this.stopSampleCmdIsDone)
                {
                    status = this.GetUiText("OSC_SampleStopped");
                    this.OscStopSampleFinish_RaiseEvent(commTask_MonitorDriveOscillorRunStatus, status);
                    return;
                }
            }
            else
            {
                status = this.GetUiText("OSC_RunError");
                this.OscRunError_RaiseEvent(commTask_MonitorDriveOscillorRunStatus, status);
                return;
            }

            // The flash save wait applies only on Rx platform drives, with the zero-crossing
            // trigger and saving enabled, which are the same conditions under which the setup
            // wrote a nonzero save flag.
            if (drvInfo.IsRxPlatformSeries() && trigerSetup.TrigerType == (int)DriveOscTrigerType.ChDataRiseHitZero && trigerSetup.EnabledSaveSampleDataToFlash)
            {
                DrvCommTask commTask_MonitorDriveOscillorSaveDataStatus = new DrvCommTask();
                commTask_MonitorDriveOscillorSaveDataStatus.ID = 4;
                this.TaskStart_RaiseEvent(commTask_MonitorDriveOscillorSaveDataStatus);

                UInt16 runCtrlPn2 = 0;
                UInt16 runSampleStatusPn2 = 0;
                hasError = false;
                bool saveSampleDataFinished = false;
                watchResult = -1;
                // Reads three registers from the save-enable address on: control at bytes 0–1,
                // status at bytes 2–3, and a third value at bytes 4–5.
                DrvCommIns watchCmdIns2 = this.CreateDrvCommIns_ReadPn(1422u + pnAddrBase, 3);

                do
                {
                    this.Delay(200);

                    watchCmdIns2.Reset();
                    watchResult = this.ExecuteDrvCommIns(watchCmdIns2);
                    if (watchResult == 2)
                    {
                        runCtrlPn2 = BitConverter.ToUInt16(watchCmdIns2.Buffer, 0);
                        runSampleStatusPn2 = BitConverter.ToUInt16(watchCmdIns2.Buffer, 2);
                        ushort detectError = BitConverter.ToUInt16(watchCmdIns2.Buffer, 4);
                        // Control 1 with status 1 means saving is in progress, and 1/2 means
                        // saving is done. Any other pair sets hasError. Unlike the first loop,
                        // this loop tests the raw read result 2 directly, with no normalization.
                        if (runCtrlPn2 == 1 && runSampleStatusPn2 == 1)
                        {
                            //正在保存采样数据
                            status = this.GetUiText("OSC_SaveSampleData");
                        }
                        else if (runCtrlPn2 == 1 && runSampleStatusPn2 == 2)
                        {
                            //采样数据保存结束
                            status = this.GetUiText("OSC_SaveSampleDataFinish");
                            saveSampleDataFinished = true;
                        }
                        else
                        {
                            hasError = true;
                        }
                        this.OscRunStatusUpdate_RaiseEvent(commTask_MonitorDriveOscillorSaveDataStatus, status);
                    }
                } while (!this.isWaitToStop && !hasError && !saveSampleDataFinished && watchResult == 2);

                if (hasError)
                {
                    commTask_MonitorDriveOscillorSaveDataStatus.Result = 4;
                }
                else if (this.isWaitToStop)
                {
                    commTask_MonitorDriveOscillorSaveDataStatus.Result = 7;
                }
                else if (watchResult != 2)
                {
                    commTask_MonitorDriveOscillorSaveDataStatus.Result = 2;
                }
                else
                {
                    commTask_MonitorDriveOscillorSaveDataStatus.Result = 1;
                }
                this.TaskEnd_RaiseEvent(commTask_MonitorDriveOscillorSaveDataStatus);

                if (commTask_MonitorDriveOscillorSaveDataStatus.Result != 1) return;

                if (!saveSampleDataFinished)
                {
                    status = this.GetUiText("OSC_SaveSampleDataFail");
                    this.OscRunError_RaiseEvent(commTask_MonitorDriveOscillorSaveDataStatus, status);
                    return;
                }
            }

            ////采样数据读取操作
            commTaskId = 5;
            DrvCommTask commTask_ReadOscSampleData = this.ReadOscSampleData_CreateCommTask(commTaskId, pnAddrBase);
            this.TaskStart_RaiseEvent(commTask_ReadOscSampleData);
            execResult = this.ExecuteDrvCommTask(commTask_ReadOscSampleData);
            if (execResult == 1)
            {
                this.ReadOscSampleData_ParseCommTask(commTask_ReadOscSampleData, oscData);
            }
            this.TaskEnd_RaiseEvent(commTask_ReadOscSampleData);
        }


        /// <summary>
        /// Looks up a localized UI string by its key through LanguageManager.
        /// </summary>
        private string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }


        /// <summary>
        /// Holds the raw capture between parse calls: 512 blocks of 64 bytes equal 32768 bytes,
        /// which is exactly what ReadOscSampleData_ParseCommTask fills. The buffer is reused on
        /// every run.
        /// </summary>
        private byte[] theSampleData = new byte[32768];

        /// <summary>
        /// Builds the two reads that ReadDriveInfo_ParseCommTask expects, in this order: nine
        /// registers of identity data at a fixed address without the base offset, then two
        /// registers of control frequency at a based address.
        /// </summary>
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask commTask_ReadDriveInfo = new DrvCommTask();
            commTask_ReadDriveInfo.ID = id;

            //获取驱动器类型编号和版本号
            DrvCommIns commIns = this.CreateDrvCommIns_ReadPn(1327u, 9);
            commIns.TryCount = 0;
            commTask_ReadDriveInfo.AddCommIns(commIns);
            //获取单片机控制频率
            commIns = this.CreateDrvCommIns_ReadPn(1025u + pnAddrBase, 2);
            commIns.TryCount = 0;
            commTask_ReadDriveInfo.AddCommIns(commIns);

            return commTask_ReadDriveInfo;
        }

        /// <summary>
        /// Copies by command index, so the order of commands in ReadDriveInfo_CreateCommTask must
        /// not change. A missing command leaves its bytes in the data buffer unchanged, and the
        /// offset still advances by 18.
        /// </summary>
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            int buffDataIndex = 0;
            int commInsIndex = 0;
            DrvCommIns commIns = task.GetCommIns(commInsIndex);
            if (commIns != null)
            {
                //获取驱动器类型编号和版本号
                Array.Copy(commIns.Buffer, 0, data, buffDataIndex, 18);
            }
            buffDataIndex += 18;
            commInsIndex++;
            commIns = task.GetCommIns(commInsIndex);
            if (commIns != null)
            {
                //控制频率
                Array.Copy(commIns.Buffer, 0, data, buffDataIndex, 4);
            }
        }

        /// <summary>
        /// Builds one count read followed by 512 block reads. The parser relies on this exact order
        /// and count.
        /// </summary>
        private DrvCommTask ReadOscSampleData_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask commTask_ReadSampleData = new DrvCommTask();
            commTask_ReadSampleData.ID = id;

            //获取有效采样数据数量
            DrvCommIns commIns = this.CreateDrvCommIns_ReadPn(1405u + pnAddrBase, 1);
            commIns.TryCount = 0;
            commTask_ReadSampleData.AddCommIns(commIns);

            //分512次读取采样数据（每次读取64字节，总共对应32768字节数据）
            UInt16 pnAddrOffset = 32; //每次读取32个PN地址
            // The sample area starts at a based address and spans 16384 registers. Each read
            // covers 32 registers (64 bytes), so 16384 / 32 = 512 reads.
            UInt16 pnAddr = (UInt16)(16384u + pnAddrBase);

            int sampleDataLen = 16384;  //采样数据占用的PN地址数量
            int readCount = sampleDataLen / pnAddrOffset;

            for (int i = 0; i < readCount; i++)
            {
                commIns = this.CreateDrvCommIns_ReadPn(pnAddr, pnAddrOffset);
                commIns.TryCount = 3;
                commTask_ReadSampleData.AddCommIns(commIns);
                pnAddr += pnAddrOffset;
            }

            return commTask_ReadSampleData;
        }

        /// <summary>
        /// Turns the raw circular capture into ordered per-channel points, so that point 0 of every
        /// channel is the oldest sample relative to the trigger. It then stores the trigger
        /// position and copies the run setup as the data's setup.
        /// </summary>
        private void ReadOscSampleData_ParseCommTask(DrvCommTask task, DriveOscData oscData)
        {
            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscPnSetup pnSetup = oscData.OscSetup_Run.PnSetup;
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;
            DriveOscSampleData sampleData = oscData.OscSampleData;

            UInt16 validChannelsCount = 0;
            int commInsIndex = 0;
            DrvCommIns commIns = task.GetCommIns(commInsIndex);
            if (commIns != null)//获取有效采样数据数量
            {
                // The drive's count of valid values across all channels. It is divided by the
                // actual channel count below to get points per channel.
                validChannelsCount = BitConverter.ToUInt16(commIns.Buffer, 0);
            }
            // A count of 8192 or more is rejected. The task is marked with Result 4, and the point
            // arrays, sample data and data setup are left untouched.
            if (validChannelsCount >= 8192) //error
            {
                task.Result = 4;
                return;
            }

            commInsIndex++;

            // Must equal the 512 block reads that ReadOscSampleData_CreateCommTask queued. Each
            // block fills the next 64 bytes of theSampleData.
            int readCount = 512;
            int buffDataIndex = 0;
            for (int i = 0; i < readCount; i++) //读取 512*64 字节的数据
            {
                commIns = task.GetCommIns(commInsIndex);
                if (commIns != null)
                {
                    Array.Copy(commIns.Buffer, 0, this.theSampleData, buffDataIndex, 64);
                    buffDataIndex += 64;
                }
                commInsIndex++;
            }

            int visibleChannelCount = oscData.OscSetup_Run.SampleSetup.ChannelsCount;
            int actualChannelCount = sampleSetup.GetActualChannelsCount();

            // The point capacity per channel comes from the sample setup, not from the drive. It
            // is the ring length for the index arithmetic below.
            int physicalPtCount = sampleSetup.SamplePtCount; //驱动器设备中存储的采样数据总量的上限
            int rawPtEffeCount = (int)validChannelsCount / actualChannelCount; //实际有效的采样点数
            // This is the index of the last written point. A count of zero wraps it to the last
            // ring slot, physicalPtCount - 1. Example: 1000 values over 2 channels give 500
            // points, so the index is 499.
            int rawPtZeroPointIdx = rawPtEffeCount;
            if (rawPtZeroPointIdx - 1 >= 0)
            {
                rawPtZeroPointIdx -= 1;
            }
            else
            {
                rawPtZeroPointIdx = physicalPtCount - 1;
            }
            // Uses the user's delay, not the complemented register value. Example: delay 20 with 2
            // channels gives 8192*80/200 = 3276 after integer division. Added to 499 that makes
            // 3775. A sum past physicalPtCount wraps once.
            int rawPtHitBoundPointIdx = 8192 * (100 - trigerSetup.TrigerDelay) / (actualChannelCount * 100); //触发点序号
            int u16PtTrigerIdx = rawPtZeroPointIdx + rawPtHitBoundPointIdx;
            if (u16PtTrigerIdx >= physicalPtCount)
            {
                u16PtTrigerIdx -= physicalPtCount;
            }

            int u32PtIdx_MinYValue = 0;
            int u32PtIdx_MaxYValue = 0;

            int s32YValue_min = 0;
            int s32YValue_max = 0;

            float f32YValue_min = 0;
            float f32YValue_max = 0;

            DriveOscChDataGroup chsDataGroup = sampleData.GetActiveGroup();

            DriveOscChannel chData = null;
            DriveOscChParam chParamData = null;
            DriveOscChData chptsData = null;

            // u16PtIdx walks the ring in drive order, while u32PtIdx is the position in the output
            // array and runs from 0 to physicalPtCount - 1.
            int u16PtIdx = 0;
            int u32PtIdx = 0;
            byte[] tempBytes = new byte[4];
            DriveOscSamplePoint[] samplePts = null;
            int tempValue = 0;
            float fTempValue = 0;
            for (int i = 0; i < visibleChannelCount; i++)
            {
                chData = chsSetup.GetChannel(i);
                chptsData = chsDataGroup.GetChData(i);

                if (chData == null || chptsData == null) continue;

                chParamData = chParamManager.GetChParamByU32Id(chData.DataSourceId);
                if (chParamData == null) continue;

                u32PtIdx = 0;
                samplePts = chptsData.SamplePoints;

                u32PtIdx_MinYValue = 0;
                u32PtIdx_MaxYValue = 0;

                s32YValue_min = 0;
                s32YValue_max = 0;

                f32YValue_min = 0;
                f32YValue_max = 0;

                // The first pass copies from the start index to the end of the ring and the second
                // from 0 up to it, so the output is the ring rotated to begin at u16PtTrigerIdx.
                for (u16PtIdx = u16PtTrigerIdx; u16PtIdx < physicalPtCount; u16PtIdx++)
                {
                    samplePts[u32PtIdx].SamplePtIdx = u32PtIdx;
                    samplePts[u32PtIdx].X = u32PtIdx + 1;

                    // Samples are interleaved as 4-byte values, point by point and channel by
                    // channel. Example: point 10, channel 1, 2 channels gives offset (10*2+1)*4 =
                    // 84.
                    Array.Copy(this.theSampleData, (u16PtIdx * actualChannelCount + i) * 4, tempBytes, 0, 4);
                    Array.Copy(tempBytes, 0, samplePts[u32PtIdx].Buffer, 0, 4);
                    if (chParamData.DataType == DriveOscChParam.DATATYPE_S32)
                    {
                        tempValue = BitConverter.ToInt32(tempBytes, 0);
                        samplePts[u32PtIdx].I32Value = tempValue;

                        // The first output point seeds the running min and max along with their
                        // indices. The second pass only compares and does not reseed. A data type
                        // outside the four handled ones leaves the extremes at 0.
                        if (u32PtIdx == 0) s32YValue_min = tempValue;
                        if (u32PtIdx == 0) u32PtIdx_MinYValue = u32PtIdx;
                        if (u32PtIdx == 0) s32YValue_max = tempValue;
                        if (u32PtIdx == 0) u32PtIdx_MaxYValue = u32PtIdx;

                        if (tempValue < s32YValue_min)
                        {
                            s32YValue_min = tempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (tempValue > s32YValue_max)
                        {
                            s32YValue_max = tempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    else if (chParamData.DataType == DriveOscChParam.DATATYPE_F32)
                    {
                        fTempValue = BitConverter.ToSingle(tempBytes, 0);
                        samplePts[u32PtIdx].F32Value = fTempValue;

                        if (u32PtIdx == 0) f32YValue_min = fTempValue;
                        if (u32PtIdx == 0) u32PtIdx_MinYValue = u32PtIdx;
                        if (u32PtIdx == 0) f32YValue_max = fTempValue;
                        if (u32PtIdx == 0) u32PtIdx_MaxYValue = u32PtIdx;

                        if (fTempValue < f32YValue_min)
                        {
                            f32YValue_min = fTempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (fTempValue > f32YValue_max)
                        {
                            f32YValue_max = fTempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    else if (chParamData.DataType == DriveOscChParam.DATATYPE_U16INBIT)
                    {
                        tempValue = BitConverter.ToInt32(tempBytes, 0);
                        // This bit type is masked without shifting, so values keep their bit
                        // position. Example: mask 0x0030 on raw 0x0031 gives 0x0030.
                        tempValue = (int)(tempValue & chParamData.BitMask); //取出指定的位数值
                        samplePts[u32PtIdx].I32Value = tempValue;

                        if (u32PtIdx == 0) s32YValue_min = tempValue;
                        if (u32PtIdx == 0) u32PtIdx_MinYValue = u32PtIdx;
                        if (u32PtIdx == 0) s32YValue_max = tempValue;
                        if (u32PtIdx == 0) u32PtIdx_MaxYValue = u32PtIdx;

                        if (tempValue < s32YValue_min)
                        {
                            s32YValue_min = tempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (tempValue > s32YValue_max)
                        {
                            s32YValue_max = tempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    else if (chParamData.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                    {
                        tempValue = BitConverter.ToInt32(tempBytes, 0);
                        // This bit type is masked and then shifted down. Example: mask 0x0010 with
                        // offset 4 on raw 0x0031 gives 0x10 >> 4 = 1.
                        tempValue = (int)((tempValue & chParamData.BitMask) >> chParamData.BitOffset); //取出指定的位数值
                        samplePts[u32PtIdx].I32Value = tempValue;

                        if (u32PtIdx == 0) s32YValue_min = tempValue;
                        if (u32PtIdx == 0) u32PtIdx_MinYValue = u32PtIdx;
                        if (u32PtIdx == 0) s32YValue_max = tempValue;
                        if (u32PtIdx == 0) u32PtIdx_MaxYValue = u32PtIdx;

                        if (tempValue < s32YValue_min)
                        {
                            s32YValue_min = tempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (tempValue > s32YValue_max)
                        {
                            s32YValue_max = tempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    u32PtIdx++;
                }
                //获取缓存开头至起始点前面的采样数据
                for (u16PtIdx = 0; u16PtIdx < u16PtTrigerIdx; u16PtIdx++)
                {
                    samplePts[u32PtIdx].SamplePtIdx = u32PtIdx;
                    samplePts[u32PtIdx].X = u32PtIdx + 1;

                    Array.Copy(this.theSampleData, (u16PtIdx * actualChannelCount + i) * 4, tempBytes, 0, 4);
                    Array.Copy(tempBytes, 0, samplePts[u32PtIdx].Buffer, 0, 4);
                    if (chParamData.DataType == DriveOscChParam.DATATYPE_S32)
                    {
                        tempValue = BitConverter.ToInt32(tempBytes, 0);
                        samplePts[u32PtIdx].I32Value = tempValue;

                        if (tempValue < s32YValue_min)
                        {
                            s32YValue_min = tempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (tempValue > s32YValue_max)
                        {
                            s32YValue_max = tempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    else if (chParamData.DataType == DriveOscChParam.DATATYPE_F32)
                    {
                        fTempValue = BitConverter.ToSingle(tempBytes, 0);
                        samplePts[u32PtIdx].F32Value = fTempValue;

                        if (fTempValue < f32YValue_min)
                        {
                            f32YValue_min = fTempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (fTempValue > f32YValue_max)
                        {
                            f32YValue_max = fTempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    else if (chParamData.DataType == DriveOscChParam.DATATYPE_U16INBIT)
                    {
                        tempValue = BitConverter.ToInt32(tempBytes, 0);
                        tempValue = (int)(tempValue & chParamData.BitMask); //取出指定的位数值
                        samplePts[u32PtIdx].I32Value = tempValue;

                        if (tempValue < s32YValue_min)
                        {
                            s32YValue_min = tempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (tempValue > s32YValue_max)
                        {
                            s32YValue_max = tempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    else if (chParamData.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                    {
                        tempValue = BitConverter.ToInt32(tempBytes, 0);
                        tempValue = (int)((tempValue & chParamData.BitMask) >> chParamData.BitOffset); //取出指定的位数值
                        samplePts[u32PtIdx].I32Value = tempValue;

                        if (tempValue < s32YValue_min)
                        {
                            s32YValue_min = tempValue;
                            u32PtIdx_MinYValue = u32PtIdx;
                        }
                        if (tempValue > s32YValue_max)
                        {
                            s32YValue_max = tempValue;
                            u32PtIdx_MaxYValue = u32PtIdx;
                        }
                    }
                    u32PtIdx++;
                }

                // Every processed channel reports the full ring length as its point count,
                // whatever number of values the drive reported as valid.
                chptsData.SamplePtCount = physicalPtCount;
                chptsData.SamplePtIdx_MinYValue = u32PtIdx_MinYValue;
                chptsData.SamplePtIdx_MaxYValue = u32PtIdx_MaxYValue;
                // The min and max are taken from the int or the float accumulators depending on
                // the channel's type, matching the field that was filled for each point.
                if (chParamData.DataType == DriveOscChParam.DATATYPE_S32 ||
                    chParamData.DataType == DriveOscChParam.DATATYPE_U16INBIT ||
                    chParamData.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                {
                    chptsData.MinYValue = s32YValue_min;
                    chptsData.MaxYValue = s32YValue_max;
                }
                else if (chParamData.DataType == DriveOscChParam.DATATYPE_F32)
                {
                    chptsData.MinYValue = f32YValue_min;
                    chptsData.MaxYValue = f32YValue_max;
                }
            }
            //清空多出来的数据
            for (int i = visibleChannelCount; i < sampleSetup.MaxChannelsCount; i++)
            {
                chptsData = chsDataGroup.GetChData(i);
                if (chptsData != null)
                {
                    chptsData.SamplePtCount = 0;
                }
            }
            sampleData.ChannelsCountSet = visibleChannelCount;
            sampleData.ChannelsCountAct = actualChannelCount;
            // The trigger index is the last written point re-expressed in the rotated order.
            // Example: 499 is not greater than 3775, so with a ring of 4096 the index is 499 +
            // (4096 - 3775) = 820.
            if (rawPtZeroPointIdx > u16PtTrigerIdx)
            {
                sampleData.TrigerPtIndex = rawPtZeroPointIdx - u16PtTrigerIdx;
            }
            else
            {
                sampleData.TrigerPtIndex = rawPtZeroPointIdx + (physicalPtCount - u16PtTrigerIdx);
            }
            sampleData.SamplePtCount = physicalPtCount;

            // The data keeps its own copy of the run setup, so later edits to the run setup do not
            // change how this capture is interpreted.
            oscData.OscSetup_Data.Copy(oscData.OscSetup_Run);
            DriveOscSampleSetup dataSampleSetup = oscData.OscSetup_Data.SampleSetup;

            if (drvInfoRead.ControlCycleReadOK)
            {
                dataSampleSetup.ControlCycleReadOK = true;
                dataSampleSetup.ControlCycleRead = drvInfoRead.ControlCycleRead;
            }
            else
            {
                dataSampleSetup.ControlCycleReadOK = false;
                // Without a valid control cycle the setup gets 1.0, so time values equal counts of
                // control cycles.
                dataSampleSetup.ControlCycleRead = 1.0f; //使用"PuCycle个控制周期采样一次"的显示模式
            }
            if (dataSampleSetup.SampleTimeSetMode == DriveOscSampleTimeSetMode.FixedSampleTimeCycle && drvInfoRead.ControlCycleReadOK)
            {
                // The actual interval is recomputed from the truncated SampleCycle that was sent.
                // Example: 0.000125 * 2 = 0.00025 s, even though 0.0003 s was requested. The total
                // time is that interval times physicalPtCount.
                dataSampleSetup.SampleCycleTime = dataSampleSetup.ControlCycleRead * pnSetup.SampleCycle;
                dataSampleSetup.SampleCycleTimeTotal = dataSampleSetup.SampleCycleTime * physicalPtCount;
            }
        }
    }
}
