/*
 * Runs one drive oscilloscope capture as a communication worker. DoWork logs in, calls OscRun and
 * logs out, and OscRun executes up to five tasks in TaskIndex order. First it reads the drive
 * identity and control cycle. Then it writes the trigger, sample-cycle, channel and optional debug
 * and gain registers, and polls Pn1417 until the drive reports the capture finished. It may then
 * wait for a flash save, and it finally reads a 32 KB sample block and unpacks it per channel into
 * the oscilloscope data. StopSample, StopDebugAndSample and ManualTriger only set flags; the
 * polling loop sends the matching writes, and only while monitorIsRunning is true.
 */
using System;
using System.Text;
using IXRANEX.ProductInfo.Drive;
using DeviceComm.Drive;
using DriveOscilloscope.DataX;
using ServoLib.DataX;

namespace ServoLib.UI.Scope
{
    /// <summary>
    /// Keeps its run state in plain fields that the public command methods and OscRun share.
    /// Progress, errors and a user stop are reported through the three events declared here,
    /// alongside the base class task start and end events. Almost every Pn address used below is
    /// offset by the pnAddrBase from the worker parameter.
    /// </summary>
    public class TrigerOscRunWorkerLegacyX : DrvCommWorker
    {
        /// <summary>
        /// IDs of the run tasks, in run order.
        /// </summary>
        public enum TaskIndex
        {
            /// <summary>
            /// ReadDeviceInfo and ReadSampleData are passed as IDs to the task builders, while the
            /// other three values are assigned to tasks that OscRun builds inline. StartTriger
            /// names the polling task and ReadDataPrepare the flash-save wait.
            /// </summary>
            ReadDeviceInfo = 1,
            ConfigOscParams = 2,
            StartTriger = 3,
            ReadDataPrepare = 4,
            ReadSampleData = 5
        }

        /// <summary>
        /// Wraps the task and message in DrvCommWorkerEventArgs and raises OscRunError; with no
        /// subscriber nothing happens. In OscRun every call is followed by a return, so this event
        /// always marks the end of the run.
        /// </summary>
        protected void OscRunError_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscRunError != null)
            {
                DrvCommWorkerEventArgs theArg = new DrvCommWorkerEventArgs();
                theArg.Task = task;
                theArg.Message = message;

                OscRunError(this, theArg);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> OscRunError;

        /// <summary>
        /// Raises OscRunProgressUpdate with the polling task and the current status text. Both
        /// polling loops call it after each read that returns data, so subscribers get one update
        /// per pass.
        /// </summary>
        protected void OscRunStatusUpdate_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscRunProgressUpdate != null)
            {
                DrvCommWorkerEventArgs theArg = new DrvCommWorkerEventArgs();
                theArg.Task = task;
                theArg.Message = message;

                OscRunProgressUpdate(this, theArg);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> OscRunProgressUpdate;

        /// <summary>
        /// Raised only when polling ends with a finished capture after a user stop was sent; OscRun
        /// then returns without reading any sample data.
        /// </summary>
        protected void OscStopSampleFinish_RaiseEvent(DrvCommTask task, string message)
        {
            if (OscStopSampleFinish != null)
            {
                DrvCommWorkerEventArgs theArg = new DrvCommWorkerEventArgs();
                theArg.Task = task;
                theArg.Message = message;

                OscStopSampleFinish(this, theArg);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> OscStopSampleFinish;
        /// <summary>
        /// True only while OscRun's polling loop runs: the loop sets it on every pass and clears it
        /// after the loop. The three command methods check it, so calls during setup, after polling
        /// or between runs do nothing.
        /// </summary>
        private bool monitorIsRunning = false;
        /// <summary>
        /// 执行单通道停止采样命令
        /// </summary>
        public void StopSample()
        {
            // The request is taken once per run: while the flag is active, later calls leave
            // stopSampleCmdIsDone untouched, so the loop sends the write at most one time. The
            // loop answers it by writing 2 to Pn1417. When the drive then reports a finished
            // capture, the run ends through OscStopSampleFinish instead of reading data.
            if (monitorIsRunning)
            {
                if (stopSampleCmdIsActive == false)
                {
                    stopSampleCmdIsActive = true;
                    stopSampleCmdIsDone = false;
                }
            }
        }

        /// <summary>
        /// 执行单通道停止采样和停止调试命令
        /// </summary>
        public void StopDebugAndSample()
        {
            // Requests a sample stop and a debug-motion stop together, each under the same
            // once-per-run rule as StopSample. The loop sends the debug stop as a Pn1519 write for
            // JogDebug and a Pn1500 write for every other type, then sets DebugType to 0.
            if (monitorIsRunning)
            {
                if (stopSampleCmdIsActive == false)
                {
                    stopSampleCmdIsActive = true;
                    stopSampleCmdIsDone = false;
                }
            }

            if (monitorIsRunning)
            {
                if (stopDebugCmdIsActive == false)
                {
                    stopDebugCmdIsActive = true;
                    stopDebugCmdIsDone = false;
                }
            }
        }

        /// <summary>
        /// Active marks a stop request and Done marks that the polling loop has sent it. After
        /// polling, both must be true for OscRun to report a user stop rather than go on to read
        /// the samples.
        /// </summary>
        private bool stopSampleCmdIsActive = false;
        private bool stopSampleCmdIsDone = false;

        /// <summary>
        /// 执行手动触发命令
        /// </summary>
        public void ManualTriger()
        {
            // Queues one manual trigger per run, sent by the polling loop as the value 3 in
            // Pn1417. Once it has been sent, later reads of stateA 0 and stateB 1 show the
            // manual-trigger text instead of the normal running text.
            if (monitorIsRunning)
            {
                if (manualTrigerCmdIsActive == false)
                {
                    manualTrigerCmdIsActive = true;
                    manualTrigerCmdIsDone = false;
                }
            }
        }

        /// <summary>
        /// Done turns true once the trigger write has been attempted, whatever its result, so a
        /// failed write is not retried.
        /// </summary>
        private bool manualTrigerCmdIsActive = false;
        private bool manualTrigerCmdIsDone = false;

        /// <summary>
        /// Set after the debug start write to Pn1500 has been sent in the polling loop, so the
        /// start goes out only on the first pass.
        /// </summary>
        private bool debugCmdInsDone = false;

        /// <summary>
        /// Set by StopDebugAndSample and consumed by the polling loop. The cleanup after the loop
        /// also sets Done when it sends a stop itself, so the stop is never written twice.
        /// </summary>
        private bool stopDebugCmdIsDone = false;
        private bool stopDebugCmdIsActive = false;

        /// <summary>
        /// Receives the raw capture: 512 pages of 32 two-byte registers fill exactly these 32 KB,
        /// which is 8192 four-byte slots. The array is kept across runs and overwritten by each
        /// data read.
        /// </summary>
        private byte[] theSampleData = new byte[32 * 1024];

        /// <summary>
        /// OscRun reports every failure by returning, so LogOut and WorkEnd_RaiseEvent still follow
        /// a failed or cancelled capture.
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
        /// Each block returns on failure: device info, register setup, polling, optional flash-save
        /// wait, then the data read. A missing worker parameter, oscilloscope data or debug data
        /// ends the run at once without raising any event.
        /// </summary>
        private void OscRun()
        {
            OscWorkerParameterX workerParam = theWorkerParam as OscWorkerParameterX;
            if (workerParam == null)
            {
                return;
            }

            DriveOscilloscope.DataX.DriveOscData oscData = workerParam.Data;
            if (oscData == null)
            {
                return;
            }

            ServoLib.DataX.OscDebugData debugData = workerParam.DebugData;
            if (debugData == null)
            {
                return;
            }

            // Added to every Pn address read or written below except the nine-register identity
            // read at Pn1327.
            uint pnAddrBase = workerParam.PnAddrBase;

            #region 初始化状态
            // Clears the previous run's result first, so a failed read cannot leave an old DrvInfo
            // or an OK control cycle to pass the checks that follow.
            DriveOscilloscope.DataX.DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            drvInfoRead.ControlCycleReadOK = false;
            drvInfoRead.DrvInfo = null;

            // With monitorIsRunning false, calls to the command methods are ignored until the
            // first polling pass.
            monitorIsRunning = false;
            stopSampleCmdIsActive = false;
            stopSampleCmdIsDone = false;
            manualTrigerCmdIsActive = false;
            manualTrigerCmdIsDone = false;
            debugCmdInsDone = false;
            stopDebugCmdIsDone = false;
            stopDebugCmdIsActive = false;

            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = null;
            // Receives 22 bytes from the identity read: 18 from the nine registers of the first
            // instruction and 4 from the two registers of the second.
            byte[] tempDataBuf = new byte[64];
            #endregion

            #region 读取设备信息
            int snr = (int)TaskIndex.ReadDeviceInfo;

            DrvCommTask drvInfoTask = ReadDriveInfo_CreateCommTask(snr, pnAddrBase);

            TaskStart_RaiseEvent(drvInfoTask);

            int result = ExecuteDrvCommTask(drvInfoTask);

            // The buffer is decoded only after a successful read; a failed read leaves DrvInfo
            // null and ControlCycleReadOK false.
            if (result == DrvCommTaskResult.OK)
            {
                ReadDriveInfo_ParseCommTask(drvInfoTask, tempDataBuf);

                // Drive number, series and type are every third register of the first read, at
                // byte offsets 0, 6 and 12. The two versions are its last two registers, at
                // offsets 14 and 16.
                UInt16 uiDrvNo = BitConverter.ToUInt16(tempDataBuf, 0 * 6);
                UInt16 uiDrvProductSeries = BitConverter.ToUInt16(tempDataBuf, 1 * 6);
                UInt16 uiDrvProductType = BitConverter.ToUInt16(tempDataBuf, 2 * 6);
                UInt16 uiDrvSfVersion = BitConverter.ToUInt16(tempDataBuf, 14);
                UInt16 uiDrvFpVersion = BitConverter.ToUInt16(tempDataBuf, 16);
                // When GetDriveInfo returns null, DrvInfo stays null and the run stops below with
                // the device-info error.
                drvInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(uiDrvNo, uiDrvProductSeries, uiDrvProductType, uiDrvSfVersion, uiDrvFpVersion);

                if (drvInfo != null)
                {
                    drvInfoRead.DrvInfo = drvInfo;

                    // For the Rx platform the control frequency is the float in the two registers
                    // of the second read, at offset 18, and the cycle is its reciprocal: a
                    // frequency of 16 gives a cycle of 0.0625.
                    if (drvInfo.IsRxPlatformSeries() == true)
                    {
                        float controlFrequecy = BitConverter.ToSingle(tempDataBuf, 18);

                        if (controlFrequecy > 0)
                        {
                            drvInfoRead.ControlFrequecyRead = controlFrequecy;
                            drvInfoRead.ControlCycleRead = 1 / controlFrequecy;
                            drvInfoRead.ControlCycleReadOK = true;
                        }
                        else
                        {
                            // A zero or negative frequency from an Rx drive still gets the
                            // defaults 8 and 0.125, but ControlCycleReadOK stays false, so the run
                            // stops with the control-cycle error.
                            drvInfoRead.ControlFrequecyRead = 8.0f;
                            drvInfoRead.ControlCycleRead = 0.125f;
                            drvInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else
                    {
                        // Drives of other series always get the fixed 8 and 0.125 and are treated
                        // as read successfully, whatever the second read held.
                        drvInfoRead.ControlFrequecyRead = 8.0f;
                        drvInfoRead.ControlCycleRead = 0.125f;
                        drvInfoRead.ControlCycleReadOK = true;
                    }
                }
            }

            // TaskEnd is raised before the checks, so the info task is closed even when the run
            // stops here.
            TaskEnd_RaiseEvent(drvInfoTask);

            // A communication failure returns without OscRunError; only a failed decode, checked
            // below, raises it.
            if (result != DrvCommTaskResult.OK)
            {
                return;
            }

            if (drvInfoRead.DrvInfo == null)
            {
                string txt = GetUiText("OSC_ReadDeviceInfoFail_CanNotRun");

                OscRunError_RaiseEvent(drvInfoTask, txt);

                return;
            }

            if (drvInfoRead.ControlCycleReadOK == false)
            {
                string txt = GetUiText("OSC_ReadControlCycleFail_CanNotRun");

                OscRunError_RaiseEvent(drvInfoTask, txt);

                return;
            }
            #endregion

            #region 写入初始化参数
            // These setup objects are used again by the data parser: pnSetup collects the register
            // values written here, and its SampleCycle is read back when the actual sample time is
            // recomputed.
            DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscPnSetup pnSetup = oscData.OscSetup_Run.PnSetup;
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;

            // Pn1408 gets the actual channel count, the same divisor the parser later uses to
            // separate the interleaved samples.
            pnSetup.ChCount = (UInt16)sampleSetup.GetActualChannelsCount();

            #region 采样周期
            // Mode 0 takes the sample cycle directly as a count, mode 1 converts a time into a
            // count of control cycles, and any other mode stops the run.
            if (sampleSetup.SampleTimeSetMode == 0)
            {
                pnSetup.SampleCycle = (UInt16)sampleSetup.SampleCycle;
            }
            else if (sampleSetup.SampleTimeSetMode == 1)
            {
                // Both times are scaled by a million and truncated, so divisibility is tested on
                // whole numbers. Example: control cycle 0.125 and sample time 0.5 give 125000 and
                // 500000, remainder 0, count 4. A sample time of 0.3 leaves remainder 50000, so
                // the float quotient 2.4 is truncated to 2.
                UInt32 wkUs1 = (UInt32)(drvInfoRead.ControlCycleRead * 1000 * 1000);
                UInt32 wkUs2 = (UInt32)(sampleSetup.SampleCycleTime * 1000 * 1000);
                if ((wkUs2 % wkUs1) != 0)
                {
                    pnSetup.SampleCycle = (UInt16)(sampleSetup.SampleCycleTime / drvInfoRead.ControlCycleRead);
                }
                else
                {
                    pnSetup.SampleCycle = (UInt16)(wkUs2 / wkUs1);
                }
            }
            else
            {
                string txt = GetUiText("OSC_TimeSetModeNa");

                OscRunError_RaiseEvent(drvInfoTask, txt);

                return;
            }
            #endregion

            #region 数据掉电保持
            // Flash save starts off; only the Always_Triger branch below can turn it on.
            pnSetup.SaveSampleDataToFlashEnable = 0;
            #endregion

            #region 触发条件
            // The branches fill the codes written to Pn1406 (type 0 to 4) and Pn1403 (condition 0
            // to 3 for Bigger, Less, BigEqual, LessEqual). Every failed check raises OscRunError
            // with the info task and stops the run before anything is written.
            if (trigerSetup.TrigerType == DriveOscTrigerType.Channel_ValueTriger)
            {
                pnSetup.TrigerType = 0;
                // Channel numbers above the configured channel count are rejected; an accepted
                // number goes unchanged to Pn1402.
                if (trigerSetup.TrigerChannelNo > sampleSetup.ChannelsCount)
                {
                    string err = "设置错误：触发通道无效！";

                    OscRunError_RaiseEvent(drvInfoTask, err);

                    return;
                }
                pnSetup.TrigerNo = (UInt16)trigerSetup.TrigerChannelNo;
                if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Bigger)
                {
                    pnSetup.TrigerCondition = 0;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Less)
                {
                    pnSetup.TrigerCondition = 1;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.BigEqual)
                {
                    pnSetup.TrigerCondition = 2;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.LessEqual)
                {
                    pnSetup.TrigerCondition = 3;
                }
                else
                {
                    string err = "设置错误：触发条件无效！";

                    OscRunError_RaiseEvent(drvInfoTask, err);

                    return;
                }

                // Octet-array trigger channels are declared to the drive as Int32, and every other
                // data type passes through unchanged. DriveOscHelper converts the result again
                // before the Pn1454 write.
                if (trigerSetup.TrigerChDataType == (int)DriveOscChDataType.OctetArray16
                    || trigerSetup.TrigerChDataType == (int)DriveOscChDataType.OctetArray8)
                {
                    pnSetup.TrigerDataType = (UInt16)DriveOscChDataType.Int32;
                }
                else
                {
                    pnSetup.TrigerDataType = (UInt16)trigerSetup.TrigerChDataType;
                }

                // The four compare bytes later go to Pn1400 as two registers.
                Array.Copy(trigerSetup.TrigerChValue, pnSetup.TrigerChValue, 4);
            }
            else if (trigerSetup.TrigerType == DriveOscTrigerType.Any_ValueTriger)
            {
                // Types 1 and 2 use no channel, condition or value, so these are zeroed.
                // TrigerDataType and the Pn trigger fields keep whatever pnSetup already holds,
                // and they are still written to the drive.
                pnSetup.TrigerType = 1;
                pnSetup.TrigerNo = 0;
                pnSetup.TrigerCondition = 0;
                Array.Clear(pnSetup.TrigerChValue, 0, 4);
            }
            else if (trigerSetup.TrigerType == DriveOscTrigerType.Always_Triger)
            {
                pnSetup.TrigerType = 2;
                pnSetup.TrigerNo = 0;
                pnSetup.TrigerCondition = 0;
                Array.Clear(pnSetup.TrigerChValue, 0, 4);

                // drvInfo is non-null here because the run already stopped when no drive info was
                // found. Flash save is allowed only for Rx drives; asking for it on another series
                // stops the run, while leaving it off just writes 0.
                if (drvInfo.IsRxPlatformSeries() == true)
                {
                    pnSetup.SaveSampleDataToFlashEnable = trigerSetup.EnabledSaveSampleDataToFlash ? (UInt16)1 : (UInt16)0;
                }
                else
                {
                    pnSetup.SaveSampleDataToFlashEnable = 0;
                    if (trigerSetup.EnabledSaveSampleDataToFlash)
                    {
                        string err = "设置错误：当前设备型号不支持采样数据掉电保持功能！";

                        OscRunError_RaiseEvent(drvInfoTask, err);

                        return;
                    }
                }
            }
            else if (trigerSetup.TrigerType == DriveOscTrigerType.Pn_ValueTriger)
            {
                pnSetup.TrigerType = 3;
                // For Pn triggers TrigerNo carries the Pn address to watch instead of a channel
                // number, and the compare value goes to Pn1420 rather than Pn1400.
                pnSetup.TrigerNo = trigerSetup.TrigerPnAddr;
                if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Bigger)
                {
                    pnSetup.TrigerCondition = 0;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.Less)
                {
                    pnSetup.TrigerCondition = 1;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.BigEqual)
                {
                    pnSetup.TrigerCondition = 2;
                }
                else if (trigerSetup.TrigerCondition == DriveOscTrigerCondition.LessEqual)
                {
                    pnSetup.TrigerCondition = 3;
                }
                else
                {
                    string err = "设置错误：触发条件无效！";

                    OscRunError_RaiseEvent(drvInfoTask, err);

                    return;
                }

                // Only the Hex and I32 codes are accepted for Pn1419; any other value stops the
                // run.
                if (trigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_Hex)
                {
                    pnSetup.TrigerPnDataType = (UInt16)DriveOscTrigerSetup.TrigerPnDataType_Hex;
                }
                else if (trigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_I32)
                {
                    pnSetup.TrigerPnDataType = (UInt16)DriveOscTrigerSetup.TrigerPnDataType_I32;
                }
                else
                {
                    string err = "设置错误：Pn触发数据类型无效！";

                    OscRunError_RaiseEvent(drvInfoTask, err);

                    return;
                }

                Array.Copy(trigerSetup.TrigerPnValue, pnSetup.TrigerPnValue, 4);
            }
            else if (trigerSetup.TrigerType == DriveOscTrigerType.Bit_ValueTriger)
            {
                // Bit triggers are Rx-only and use the same channel rule as value triggers. The
                // condition register carries the wanted bit state, 1 for true and 0 for false.
                if (drvInfo.IsRxPlatformSeries() == true)
                {
                    pnSetup.TrigerType = 4;
                    if (trigerSetup.TrigerChannelNo > sampleSetup.ChannelsCount)
                    {
                        string err = "设置错误：触发通道无效！";

                        OscRunError_RaiseEvent(drvInfoTask, err);

                        return;
                    }
                    pnSetup.TrigerNo = (UInt16)trigerSetup.TrigerChannelNo;
                    pnSetup.TrigerCondition = trigerSetup.TrigerBitValue ? (UInt16)1 : (UInt16)0;
                    Array.Copy(trigerSetup.TrigerChValue, pnSetup.TrigerChValue, 4);
                }
                else
                {
                    string err = "设置错误：当前设备型号不支持\"DI/DO位触发\"方式！";

                    OscRunError_RaiseEvent(drvInfoTask, err);

                    return;
                }
            }
            else
            {
                string err = GetUiText("OSC_TrigerModeNa");

                OscRunError_RaiseEvent(drvInfoTask, err);

                return;
            }
            #endregion

            #region 触发位置
            // The delay must lie between 5 and 95 inclusive. The drive receives its complement, so
            // a delay of 20 is written as 80, and the parser uses the same 100 - TrigerDelay term
            // to find the first displayed sample.
            if (trigerSetup.TrigerDelay < 5 || trigerSetup.TrigerDelay > 95)
            {
                string err = GetUiText("OSC_TrigerDelayNa");

                OscRunError_RaiseEvent(drvInfoTask, err);

                return;
            }
            pnSetup.TrigerDelay = (UInt16)(100 - trigerSetup.TrigerDelay);
            #endregion

            #region 写入参数
            // One task writes all setup registers in the order they are added. It opens with the
            // stop value 2 in Pn1417 and closes with the start value 4, so every parameter lands
            // between the two. The first write also has a 100 delay after it.
            DrvCommTask writeInitPnTask = new DrvCommTask();
            writeInitPnTask.ID = (int)TaskIndex.ConfigOscParams;

            #region 1417,停止命令为2
            {
                UInt16 val1417 = 2;
                byte[] dataBuf1417 = BitConverter.GetBytes(val1417);
                DrvCommIns cmdIns1417 = CreateDrvCommIns_WritePn((uint)(1417 + pnAddrBase), 1, dataBuf1417);
                cmdIns1417.DelayAfterExe = 100;
                writeInitPnTask.AddCommIns(cmdIns1417);
            }
            #endregion

            #region 1400~1403，TrigerChValue，TrigerNo，TrigerCondition
            // The compare value spans Pn1400 and Pn1401 as two registers; TrigerNo and
            // TrigerCondition follow as one register each.
            DrvCommIns drvCmd = CreateDrvCommIns_WritePn((uint)(1400 + pnAddrBase), 2, pnSetup.TrigerChValue);
            writeInitPnTask.AddCommIns(drvCmd);

            byte[] data1402 = BitConverter.GetBytes(pnSetup.TrigerNo);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1402 + pnAddrBase), 1, data1402);
            writeInitPnTask.AddCommIns(drvCmd);

            byte[] data1403 = BitConverter.GetBytes(pnSetup.TrigerCondition);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1403 + pnAddrBase), 1, data1403);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            #region 1404，TrigerDelay
            byte[] data1404 = BitConverter.GetBytes(pnSetup.TrigerDelay);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1404 + pnAddrBase), 1, data1404);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            #region 1406，1407, 1408，TrigerType, SampleCycle, ChCount
            byte[] data1406 = BitConverter.GetBytes(pnSetup.TrigerType);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1406 + pnAddrBase), 1, data1406);
            writeInitPnTask.AddCommIns(drvCmd);

            byte[] data1407 = BitConverter.GetBytes(pnSetup.SampleCycle);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1407 + pnAddrBase), 1, data1407);
            writeInitPnTask.AddCommIns(drvCmd);

            byte[] data1408 = BitConverter.GetBytes(pnSetup.ChCount);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1408 + pnAddrBase), 1, data1408);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            #region 1430~1441，采样通道
            // Each usable channel writes three registers: object index, sub-index and a data-type
            // code from DriveOscHelper. pnAddr moves on by 3 only when a channel was written, so
            // skipped slots leave no gap: with only slots 0 and 2 usable, they go to Pn1430 and
            // Pn1433.
            DriveOscChannel theCh = null;
            DriveOscChParam theChParam = null;
            byte[] tempByteBuf = null;

            byte[] data1430_1431 = new byte[6];
            UInt32 pnAddr = (UInt32)(1430 + pnAddrBase);

            for (int idx = 0; idx < sampleSetup.MaxChannelsCount; idx++)
            {
                theCh = chsSetup.GetChannel(idx);
                if (theCh == null)
                {
                    continue;
                }

                theChParam = chParamManager.GetChParamByU32Id(theCh.DataSourceId);
                if (theChParam == null)
                {
                    continue;
                }

                tempByteBuf = BitConverter.GetBytes(theChParam.OdIdx);
                Array.Copy(tempByteBuf, 0, data1430_1431, 0 * 2, 2);
                tempByteBuf = BitConverter.GetBytes(theChParam.OdSubIdx);
                Array.Copy(tempByteBuf, 0, data1430_1431, 1 * 2, 2);
                tempByteBuf = BitConverter.GetBytes(DriveOscHelper.GetTrigerChannelDataTypeDataValue(theChParam.DataType));
                Array.Copy(tempByteBuf, 0, data1430_1431, 2 * 2, 2);

                DrvCommIns wrDataTypeIns = CreateDrvCommIns_WritePn(pnAddr, 3, data1430_1431);
                writeInitPnTask.AddCommIns(wrDataTypeIns);

                pnAddr += 3;
            }
            #endregion

            #region 1454, TrigerDataType
            // The trigger data type goes through the same helper as the per-channel type codes
            // before it is written.
            byte[] data1454 = BitConverter.GetBytes(DriveOscHelper.GetTrigerChannelDataTypeDataValue(pnSetup.TrigerDataType));
            drvCmd = CreateDrvCommIns_WritePn((UInt32)(1454 + pnAddrBase), 1, data1454);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            #region 1419，1420 的Pn数据类型
            byte[] data1419 = BitConverter.GetBytes(pnSetup.TrigerPnDataType);
            drvCmd = CreateDrvCommIns_WritePn((UInt32)(1419 + pnAddrBase), 1, data1419);
            writeInitPnTask.AddCommIns(drvCmd);

            // Pn1420 and Pn1421 get the four-byte Pn compare value whatever trigger type is
            // chosen.
            drvCmd = CreateDrvCommIns_WritePn((UInt32)(1420 + pnAddrBase), 2, pnSetup.TrigerPnValue);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            #region 1422，SaveSampleDataToFlashEnable
            byte[] data1422 = BitConverter.GetBytes(pnSetup.SaveSampleDataToFlashEnable);
            drvCmd = CreateDrvCommIns_WritePn((UInt32)(1422 + pnAddrBase), 1, data1422);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            #region 调试相关Pn
            // Debug inputs, and gains when AutoWriteGain is set, are added only for the selected
            // debug type; with DebugType 0 nothing is added. The debug start itself is not part of
            // this task: the polling loop sends it once.
            AddDebugParamIns(writeInitPnTask, debugData, pnAddrBase);// 调试输入量
            AddGainParamIns(writeInitPnTask, debugData, pnAddrBase);// 增益参数
            #endregion

            #region 1417，启动命令为4
            UInt16 wk1417 = 4;
            byte[] data1417 = BitConverter.GetBytes(wk1417);
            drvCmd = CreateDrvCommIns_WritePn((uint)(1417 + pnAddrBase), 1, data1417);
            writeInitPnTask.AddCommIns(drvCmd);
            #endregion

            TaskStart_RaiseEvent(writeInitPnTask);

            result = ExecuteDrvCommTask(writeInitPnTask);

            TaskEnd_RaiseEvent(writeInitPnTask);

            // A failed setup write ends the run before polling begins, with no OscRunError;
            // TaskEnd has already carried the result.
            if (result != DrvCommTaskResult.OK)
            {
                return;
            }
            #endregion
            #endregion

            #region 轮询执行状态
            // The polling task holds no instructions. Its Result is set by hand from the loop's
            // outcome before TaskEnd is raised.
            DrvCommTask monitorTask = new DrvCommTask();
            monitorTask.ID = (int)TaskIndex.StartTriger;
            TaskStart_RaiseEvent(monitorTask);

            bool theStateIsSampleFinish = false;
            bool stateError = false;
            string runProcessStr = "";

            // Cleared again just before polling; with monitorIsRunning still false, no command
            // method can set them until the first pass.
            stopSampleCmdIsActive = false;
            stopSampleCmdIsDone = false;
            manualTrigerCmdIsActive = false;
            manualTrigerCmdIsDone = false;
            debugCmdInsDone = false;
            stopDebugCmdIsDone = false;
            stopDebugCmdIsActive = false;

            result = -1;
            // The status read covers Pn1417 and the register after it. The two writes are built
            // once and Reset before each use: 2 for a sample stop and 3 for a manual trigger.
            DrvCommIns drvCmdIns1 = CreateDrvCommIns_ReadPn((uint)(1417 + pnAddrBase), 2);

            UInt16 wkMonitorPnVal = 2;
            data1417 = BitConverter.GetBytes(wkMonitorPnVal);
            DrvCommIns drvCmdInsMonitor = CreateDrvCommIns_WritePn((uint)(1417 + pnAddrBase), 1, data1417);
            UInt16 wkTrigerPnVal = 3;
            data1417 = BitConverter.GetBytes(wkTrigerPnVal);
            DrvCommIns drvCmdInsTriger = CreateDrvCommIns_WritePn((uint)(1417 + pnAddrBase), 1, data1417);
            do
            {
                // 防止别的地方把此变量设为false
                monitorIsRunning = true;

                // Each pass waits first, reads the status, then sends at most one of each pending
                // command.
                Delay(200);

                drvCmdIns1.Reset();
                result = ExecuteDrvCommIns(drvCmdIns1);
                // A successful read is remapped to OK, the value that keeps the loop running.
                if (result == DrvCommInsResult.ReadOK)
                {
                    result = DrvCommInsResult.OK;
                    // stateA is Pn1417 and stateB the next register. A pair of 1 and 0 shows the
                    // start text, 0 and 1 a running capture, 0 and 0 a finished capture that ends
                    // the loop, and any other pair ends it as a state error.
                    UInt16 stateA = BitConverter.ToUInt16(drvCmdIns1.Buffer, 0 * 2);
                    UInt16 stateB = BitConverter.ToUInt16(drvCmdIns1.Buffer, 1 * 2);

                    if (stateA == 1 && stateB == 0)
                    {
                        runProcessStr = GetUiText("OSC_StartToRunSample");
                    }
                    else if (stateA == 0 && stateB == 1)
                    {
                        if (manualTrigerCmdIsActive && manualTrigerCmdIsDone)
                        {
                            runProcessStr = GetUiText("OSC_RunWithManualTrigered");
                        }
                        else
                        {
                            runProcessStr = GetUiText("OSC_RunSample");
                        }

                    }
                    else if (stateA == 0 && stateB == 0)
                    {
                        runProcessStr = GetUiText("OSC_SampleFinish");
                        theStateIsSampleFinish = true;
                    }
                    else
                    {
                        // On an unknown pair, runProcessStr keeps its previous text (empty on the
                        // first pass), and that text is still sent with the update.
                        stateError = true;
                    }

                    OscRunStatusUpdate_RaiseEvent(monitorTask, runProcessStr);
                }

                // Each write below replaces result, so within one pass the last instruction run
                // decides whether polling continues.
                if (stopSampleCmdIsActive == true
                    && stopSampleCmdIsDone == false)
                {
                    drvCmdInsMonitor.Reset();
                    result = ExecuteDrvCommIns(drvCmdInsMonitor);
                    // A write that succeeds is also mapped to OK so that polling continues. Any
                    // other result ends the loop as a failure.
                    if (result == DrvCommInsResult.WriteOK)
                    {
                        result = DrvCommInsResult.OK;
                    }

                    // Marked done even when the write failed, so it is never retried. The failure
                    // ends the loop unless a later write in the same pass succeeds.
                    stopSampleCmdIsDone = true;
                }

                // The debug start goes out on the first pass when a debug type is set, after the
                // start value 4 and the first status read.
                if (debugData.DebugType != 0
                    && debugCmdInsDone == false)
                {
                    DrvCommIns debugIns = RunDebug(debugData, pnAddrBase);
                    result = ExecuteDrvCommIns(debugIns);
                    if (result == DrvCommInsResult.WriteOK)
                    {
                        result = DrvCommInsResult.OK;
                    }

                    debugCmdInsDone = true;
                }

                // The stop sets DebugType to 0 afterwards, so the cleanup after the loop finds
                // nothing left to stop.
                if (stopDebugCmdIsActive == true
                    && stopDebugCmdIsDone== false)
                {
                    if (debugData.DebugType == OscDebugType.JogDebug)
                    {
                        result = ExecuteDrvCommIns(StopJogDebug(debugData, pnAddrBase));
                    }
                    else
                    {
                        result = ExecuteDrvCommIns(StopDebug(debugData, pnAddrBase));
                    }
                    
                    if (result == DrvCommInsResult.WriteOK)
                    {
                        result = DrvCommInsResult.OK;
                    }

                    debugData.DebugType = 0;

                    stopDebugCmdIsDone = true;
                }

                // This is the last write in the pass, so when a manual trigger is sent its result
                // alone keeps or ends the loop.
                if (manualTrigerCmdIsActive == true
                    && manualTrigerCmdIsDone == false)
                {
                    drvCmdInsTriger.Reset();
                    result = ExecuteDrvCommIns(drvCmdInsTriger);
                    if (result == DrvCommInsResult.WriteOK)
                    {
                        result = DrvCommInsResult.OK;
                    }

                    manualTrigerCmdIsDone = true;
                }
            }
            // Polling ends on isWaitToStop, an unknown state pair, a finished capture or any
            // result other than OK.
            while (isWaitToStop == false
                && stateError == false
                && theStateIsSampleFinish == false
                && result == DrvCommInsResult.OK);

            // If the loop ends with motion still flagged, a stop command is sent before the flag
            // is cleared.
            if (debugData.DebugType != 0 && stopDebugCmdIsDone == false)
            {
                // The results of these stop writes are ignored; the task result below depends only
                // on the loop's state.
                if (debugData.DebugType == OscDebugType.JogDebug)
                {
                    ExecuteDrvCommIns(StopJogDebug(debugData, pnAddrBase));
                }
                else
                {
                    ExecuteDrvCommIns(StopDebug(debugData, pnAddrBase));
                }
                debugData.DebugType = 0;
                stopDebugCmdIsDone = true;
            }

            // From here on, the command methods ignore calls again.
            monitorIsRunning = false;

            // A state error takes precedence over a cancel, and a cancel takes precedence over the
            // last instruction result.
            if (stateError == true)
            {
                monitorTask.Result = DrvCommTaskResult.ReadOK_CheckError;
            }
            else
            {
                if (isWaitToStop == true)
                {
                    monitorTask.Result = DrvCommTaskResult.Cancelled;
                }
                else
                {
                    if (result == DrvCommInsResult.OK)
                    {
                        monitorTask.Result = DrvCommTaskResult.OK;
                    }
                    else
                    {
                        monitorTask.Result = DrvCommTaskResult.CommError;
                    }
                }
            }

            TaskEnd_RaiseEvent(monitorTask);
            #endregion

            // Any non-OK polling result sets DebugType to 0 and ends the run without reading data.
            if (monitorTask.Result != DrvCommTaskResult.OK)
            {
                debugData.DebugType = 0;
                return;
            }
            // A finished capture after a user stop that was sent ends with OscStopSampleFinish. A
            // finish without a stop goes on to the flash wait and the data read.
            if (theStateIsSampleFinish == true)
            {
                if (stopSampleCmdIsActive == true
                    && stopSampleCmdIsDone == true)
                {
                    runProcessStr = GetUiText("OSC_SampleStopped");

                    OscStopSampleFinish_RaiseEvent(monitorTask, runProcessStr);

                    return;
                }
            }
            else
            {
                runProcessStr = GetUiText("OSC_RunError");

                OscRunError_RaiseEvent(monitorTask, runProcessStr);

                return;
            }

            #region 掉电保持等待
            // Only an Rx drive running Always_Triger with flash save enabled waits here for the
            // save to complete before the data is read.
            if (drvInfoRead.DrvInfo.IsRxPlatformSeries() == true)
            {
                if (trigerSetup.TrigerType == DriveOscTrigerType.Always_Triger
                    && trigerSetup.EnabledSaveSampleDataToFlash == true)
                {
                    DrvCommTask monitor2Task = new DrvCommTask();
                    monitor2Task.ID = (int)TaskIndex.ReadDataPrepare;
                    TaskStart_RaiseEvent(monitor2Task);

                    UInt16 val1422_eno = 0;
                    UInt16 val1422_flashPnRw = 0;
                    UInt16 val1422_flashState = 0;
                    stateError = false;
                    bool flashSampleDataWriteBack = false;

                    result = -1;
                    // Reads Pn1422 and the two registers after it. The first must be 1 while the
                    // second moves from 1 (saving) to 2 (finished); any other pair is a state
                    // error.
                    DrvCommIns drvCmdIns2 = CreateDrvCommIns_ReadPn((uint)(1422 + pnAddrBase), 3);
                    // Here result is not remapped, so the loop runs while reads return ReadOK, and
                    // a failed read ends it as CommError.
                    do
                    {
                        Delay(200);

                        drvCmdIns2.Reset();
                        result = ExecuteDrvCommIns(drvCmdIns2);
                        if (result == DrvCommInsResult.ReadOK)
                        {
                            val1422_eno = BitConverter.ToUInt16(drvCmdIns2.Buffer, 0 * 2);
                            val1422_flashPnRw = BitConverter.ToUInt16(drvCmdIns2.Buffer, 1 * 2);
                            val1422_flashState = BitConverter.ToUInt16(drvCmdIns2.Buffer, 2 * 2);

                            // While the save runs, each pass sends the saving text; the finished
                            // text goes out once, on the pass that ends the loop.
                            if (val1422_eno == 1 && val1422_flashPnRw == 1)
                            {
                                runProcessStr = GetUiText("OSC_SaveSampleData");
                            }
                            else if (val1422_eno == 1 && val1422_flashPnRw == 2)
                            {
                                runProcessStr = GetUiText("OSC_SaveSampleDataFinish");
                                flashSampleDataWriteBack = true;
                            }
                            else
                            {
                                stateError = true;
                            }

                            OscRunStatusUpdate_RaiseEvent(monitor2Task, runProcessStr);
                        }
                    } while (isWaitToStop == false
                        && stateError == false
                        && flashSampleDataWriteBack == false
                        && result == DrvCommInsResult.ReadOK);

                    // The same precedence as in the first loop applies: a state error, then a
                    // cancel, then the last read result.
                    if (stateError)
                    {
                        monitor2Task.Result = DrvCommTaskResult.ReadOK_CheckError;
                    }
                    else
                    {
                        if (isWaitToStop == true)
                        {
                            monitor2Task.Result = DrvCommTaskResult.Cancelled;
                        }
                        else
                        {
                            // ReadOK here means the last read returned data.
                            if (result == DrvCommInsResult.ReadOK)
                            {
                                monitor2Task.Result = DrvCommTaskResult.OK;
                            }
                            else
                            {
                                monitor2Task.Result = DrvCommTaskResult.CommError;
                            }
                        }
                    }

                    TaskEnd_RaiseEvent(monitor2Task);

                    if (monitor2Task.Result != DrvCommTaskResult.OK)
                    {
                        return;
                    }

                    if (flashSampleDataWriteBack == false)
                    {
                        runProcessStr = GetUiText("OSC_SaveSampleDataFail");

                        OscRunError_RaiseEvent(monitor2Task, runProcessStr);

                        return;
                    }
                }
            }
            #endregion

            #region 读取采样数据
            // The read task is one read of Pn1405 followed by 512 page reads. It is parsed only
            // when the whole task returns OK, and the parser can still set ReadOK_CheckError on it
            // before TaskEnd.
            snr = (int)TaskIndex.ReadSampleData;

            DrvCommTask readDataTask = ReadOscSampleData_CreateCommTask(snr, pnAddrBase);

            TaskStart_RaiseEvent(readDataTask);

            result = ExecuteDrvCommTask(readDataTask);

            if (result == DrvCommTaskResult.OK)
            {
                ReadOscSampleData_ParseCommTask(readDataTask, oscData);
            }

            TaskEnd_RaiseEvent(readDataTask);
            #endregion
        }

        /// <summary>
        /// Looks up the display text for a key through the oscilloscope language manager. Status
        /// texts and most error texts come through here; the trigger checks use literal messages.
        /// </summary>
        private string GetUiText(string name)
        {
            return DriveOscilloscope.Language.LanguageManager.GetString(name);
        }

        #region 读取驱动器信息
        /// <summary>
        /// Builds the identity task: nine registers at Pn1327 without the pnAddrBase offset, then
        /// two at Pn1025 plus the offset. Both instructions set TryCount to 0.
        /// </summary>
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask drvInfoTask = new DrvCommTask();
            drvInfoTask.ID = id;

            DrvCommIns drvCmdIns0 = CreateDrvCommIns_ReadPn((uint)(1327), 9);
            // 读取Pn 1327、1328、1329、1330、1331、1332、1333、1334、1335
            drvCmdIns0.TryCount = 0;
            drvInfoTask.AddCommIns(drvCmdIns0);

            drvCmdIns0 = CreateDrvCommIns_ReadPn((uint)(1025 + pnAddrBase), 2);
            // 读取Pn 1025、1026，功率代码
            drvCmdIns0.TryCount = 0;
            drvInfoTask.AddCommIns(drvCmdIns0);
            return drvInfoTask;
        }

        /// <summary>
        /// Copies the fixed counts of 18 and 4 bytes into data at offsets 0 and 18, which match
        /// nine and two registers, so data needs at least 22 bytes. A missing instruction leaves
        /// its part of data unchanged, and the offset still moves on.
        /// </summary>
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            int dataOffset = 0;
            int insID = 0;
            DrvCommIns drvCmdIns = task.GetCommIns(insID);
            if (drvCmdIns != null)
            {
                Array.Copy(drvCmdIns.Buffer, 0, data, dataOffset, 18);
            }

            dataOffset += 18;
            insID++;// 1
            drvCmdIns = task.GetCommIns(insID);
            if (drvCmdIns != null)
            {
                Array.Copy(drvCmdIns.Buffer, 0, data, dataOffset, 4);
            }
        }
        #endregion

        #region 读取采样数据
        /// <summary>
        /// One register at Pn1405 is read first. Then 32 * 1024 / 2 / 32 = 512 pages of 32
        /// registers are read, starting at 0x4000 plus pnAddrBase and moving 32 registers per page;
        /// 512 pages of 64 bytes fill theSampleData exactly.
        /// </summary>
        private DrvCommTask ReadOscSampleData_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask readDataTask = new DrvCommTask();
            readDataTask.ID = id;

            DrvCommIns drvCmdIns0 = CreateDrvCommIns_ReadPn((uint)(1405 + pnAddrBase), 1);
            drvCmdIns0.TryCount = 0;
            readDataTask.AddCommIns(drvCmdIns0);

            UInt16 pagePnCnt = 32;
            UInt16 pn16384 = (UInt16)(0x4000 + pnAddrBase);
            int pageCnt = 32 * 1024 / 2 / pagePnCnt;
            for (int pageIndex = 0; pageIndex < pageCnt; pageIndex++)
            {
                drvCmdIns0 = CreateDrvCommIns_ReadPn(pn16384, pagePnCnt);
                drvCmdIns0.TryCount = 10;
                readDataTask.AddCommIns(drvCmdIns0);
                pn16384 += pagePnCnt;
            }

            return readDataTask;
        }

        /// <summary>
        /// Checks the slot index from Pn1405 and copies the pages into theSampleData. It then
        /// rebuilds each channel's points rotated to begin at startIndex, tracking min and max, and
        /// finally stores the counts, the trigger point index and the actual sample timing into
        /// oscData.
        /// </summary>
        private void ReadOscSampleData_ParseCommTask(DrvCommTask task, DriveOscData oscData)
        {
            DriveOscilloscope.DataX.DriveInfoRead oscInfoRead = oscData.DrvInfoRead;
            DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscPnSetup pnSetup = oscData.OscSetup_Run.PnSetup;
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Run.ChannelsSetup;
            DriveOscilloscope.DataX.DriveOscSampleData sampleData = oscData.OscSampleData;

            #region 判断读取数据是否有效
            UInt16 val1405 = 0;
            int insID = 0;
            DrvCommIns drvCmdIns = task.GetCommIns(insID);
            if (drvCmdIns != null)
            {
                val1405 = BitConverter.ToUInt16(drvCmdIns.Buffer, 0 * 2);
            }
            // 8192 is the number of four-byte slots in the 32 KB buffer, so a value at or above it
            // cannot point into the data. The task is marked ReadOK_CheckError and oscData is left
            // as it was.
            if (val1405 >= 8192)
            {
                task.Result = DrvCommTaskResult.ReadOK_CheckError;
                return;
            }
            #endregion

            #region 读取数据
            insID++;
            int rPos = 0;
            // 32 * 1024 / 64 = 512 matches the pages built by ReadOscSampleData_CreateCommTask, so
            // insID runs from 1 to 512 after the Pn1405 instruction at 0.
            int cmdIsCount = (32 * 1024) / 64;
            for (int idx = 0; idx < cmdIsCount; idx++)
            {
                drvCmdIns = task.GetCommIns(insID);
                if (drvCmdIns != null)
                {
                    Array.Copy(drvCmdIns.Buffer, 0, theSampleData, rPos, 64);
                    rPos += 64;
                }

                insID++;
            }
            #endregion

            #region Samples
            int channelsCountSet = sampleSetup.ChannelsCount;
            int channelsCountAct = sampleSetup.GetActualChannelsCount();
            int samplePtCount = sampleSetup.SamplePtCount;
            // 计算触发开始位置，并获取各通道最小值，最大值
            int trigerDataIndex = val1405 / channelsCountAct;
            // The slot from Pn1405 becomes a point index, which is then moved back by one point,
            // and point 0 wraps to the last point. Example: 400 with 4 channels gives point 100,
            // then 99.
            if ((trigerDataIndex - 1) >= 0)
            {
                trigerDataIndex--;
            }
            else
            {
                trigerDataIndex = (samplePtCount - 1);
            }
            // The multiplication is done before either division, so 8192 slots times the delay
            // complement is not truncated early. Example: delay 20 and 4 channels give 8192 * 80 /
            // 400 = 1638 points.
            int offset60 = (8192 * (100 - trigerSetup.TrigerDelay) / (channelsCountAct * 100));

            // With the numbers above, startIndex is 99 + 1638 = 1737; with 2048 points no wrap is
            // needed. Only one wrap is applied.
            int startIndex = trigerDataIndex + offset60;
            if (startIndex >= samplePtCount)
            {
                startIndex -= samplePtCount;
            }

            int theMinValueIdx = 0;
            int theMaxValueIdx = 0;
            int val_int32_min = 0;
            int val_int32_max = 0;
            float val_f32_min = 0;
            float val_f32_max = 0;
            UInt32 val_uint32_min = 0;
            UInt32 val_uint32_max = 0;

            // Samples go into the currently active data group, whose channel slots use the same
            // indexes as the channel setup.
            DriveOscChDataGroup chDataGrp = sampleData.GetActiveGroup();
            DriveOscChannel chInfo = null;
            DriveOscChParam chParam = null;
            DriveOscChData chData = null;

            int pos = 0;
            int idx2 = 0;
            int idx3 = 0;
            byte[] tempDataBuf = new byte[4];// 临时数据片
            DriveOscilloscope.DataX.DriveOscSamplePoint[] samplePts = null;// 采样点数组

            int tempValue = 0;
            float tempFValue = 0;
            UInt32 tempUValue = 0;

            // Samples are interleaved by channel, so point p of channel c is the four bytes at (p
            // * channelsCountAct + c) * 4: with 4 channels, point 10 of channel 2 starts at byte
            // 168. A skipped channel leaves its points untouched.
            for (pos = 0; pos < channelsCountSet; pos++)
            {
                chInfo = chsSetup.GetChannel(pos);
                chData = chDataGrp.GetChData(pos);
                if (chInfo == null
                    || chData == null)
                {
                    continue;
                }

                chParam = chParamManager.GetChParamByU32Id(chInfo.DataSourceId);
                if (chParam == null)
                {
                    continue;
                }

                idx3 = 0;
                samplePts = chData.SamplePoints;

                #region 初始化值
                // Min and max are reset for each channel. The first point of the first loop seeds
                // them, so these zeros do not compete with real values once that loop has run.
                theMaxValueIdx = 0;
                theMinValueIdx = 0;
                val_int32_min = 0;
                val_int32_max = 0;
                val_f32_min = 0;
                val_f32_max = 0;
                val_uint32_min = 0;
                val_uint32_max = 0;
                #endregion

                #region 排除触发点及之前的数据
                // Buffer points from startIndex to the end become output positions 0 onward, and
                // the second loop appends points 0 to startIndex - 1. With startIndex 1737 of
                // 2048, points 1737 to 2047 become 0 to 310, and 0 to 1736 become 311 to 2047.
                for (idx2 = startIndex; idx2 < samplePtCount; idx2++)
                {
                    // X is one-based while SamplePtIdx is zero-based. Each point keeps the raw
                    // four bytes in Buffer, whatever its type.
                    samplePts[idx3].SamplePtIdx = idx3;
                    samplePts[idx3].X = idx3 + 1;

                    Array.Copy(theSampleData, (idx2 * channelsCountAct + pos) * 4, tempDataBuf, 0, 4);
                    Array.Copy(tempDataBuf, 0, samplePts[idx3].Buffer, 0, 4);

                    if (chParam.DataType == (int)DriveOscChDataType.Int32)
                    {
                        tempValue = BitConverter.ToInt32(tempDataBuf, 0 * 4);
                        samplePts[idx3].I32Value = tempValue;

                        if (idx3 == 0)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;

                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.Float32)
                    {
                        tempFValue = BitConverter.ToSingle(tempDataBuf, 0 * 4);
                        samplePts[idx3].F32Value = tempFValue;

                        if (idx3 == 0)
                        {
                            val_f32_min = tempFValue;
                            theMinValueIdx = idx3;

                            val_f32_max = tempFValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempFValue < val_f32_min)
                        {
                            val_f32_min = tempFValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempFValue > val_f32_max)
                        {
                            val_f32_max = tempFValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.OctetArray16)
                    {
                        // OctetArray16 values keep only the bits in BitMask and are not shifted.
                        tempValue = BitConverter.ToInt32(tempDataBuf, 0 * 4);
                        tempValue = (int)(tempValue & chParam.BitMask);

                        samplePts[idx3].I32Value = tempValue;

                        if (idx3 == 0)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;

                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.OctetArray8)
                    {
                        tempValue = BitConverter.ToInt32(tempDataBuf, 0 * 4);
                        // OctetArray8 values are masked and then shifted down by BitOffset: a mask
                        // of 0xFF00 with an offset of 8 turns 0x1234 into 0x12.
                        tempValue = (int)((tempValue & chParam.BitMask) >> chParam.BitOffset);

                        samplePts[idx3].I32Value = tempValue;

                        if (idx3 == 0)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;

                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.UInt32)
                    {
                        tempUValue = BitConverter.ToUInt32(tempDataBuf, 0 * 4);
                        samplePts[idx3].UI32Value = tempUValue;

                        if (idx3 == 0)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;

                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempUValue < val_uint32_min)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempUValue > val_uint32_max)
                        {
                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.UInt16)
                    {
                        // UInt16 and Int16 read only the low two bytes of the four-byte slot.
                        tempUValue = BitConverter.ToUInt16(tempDataBuf, 0 * 4);
                        samplePts[idx3].UI32Value = tempUValue;

                        if (idx3 == 0)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;

                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempUValue < val_uint32_min)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempUValue > val_uint32_max)
                        {
                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.Int16)
                    {
                        tempValue = BitConverter.ToInt16(tempDataBuf, 0 * 4);
                        samplePts[idx3].I32Value = tempValue;

                        if (idx3 == 0)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;

                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.UInt8)
                    {
                        // UInt8 and Int8 keep only the low byte; Int8 takes it as signed.
                        tempUValue = (UInt32)((BitConverter.ToUInt16(tempDataBuf, 0 * 4)) & 0x00FF);
                        samplePts[idx3].UI32Value = tempUValue;

                        if (idx3 == 0)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;

                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempUValue < val_uint32_min)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempUValue > val_uint32_max)
                        {
                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.Int8)
                    {
                        // Example: a low byte of 0xF0 is 240 and becomes -16 after the unchecked
                        // sbyte cast.
                        tempValue = unchecked((sbyte)(BitConverter.ToInt16(tempDataBuf, 0 * 4) & 255));
                        samplePts[idx3].I32Value = tempValue;

                        if (idx3 == 0)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;

                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }

                    idx3++;
                }
                #endregion

                #region 添加触发点之前的数据

                // There is no first-point seeding here: min and max already come from the first
                // loop and can only be widened.
                for (idx2 = 0; idx2 < startIndex; idx2++)
                {
                    samplePts[idx3].SamplePtIdx = idx3;
                    samplePts[idx3].X = idx3 + 1;

                    Array.Copy(theSampleData, (idx2 * channelsCountAct + pos) * 4, tempDataBuf, 0, 4);
                    Array.Copy(tempDataBuf, 0, samplePts[idx3].Buffer, 0, 4);

                    if (chParam.DataType == (int)DriveOscChDataType.Int32)
                    {
                        tempValue = BitConverter.ToInt32(tempDataBuf, 0 * 4);
                        samplePts[idx3].I32Value = tempValue;

                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.Float32)
                    {
                        tempFValue = BitConverter.ToSingle(tempDataBuf, 0 * 4);
                        samplePts[idx3].F32Value = tempFValue;

                        if (tempFValue < val_f32_min)
                        {
                            val_f32_min = tempFValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempFValue > val_f32_max)
                        {
                            val_f32_max = tempFValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.OctetArray16)
                    {
                        tempValue = BitConverter.ToInt32(tempDataBuf, 0 * 4);
                        tempValue = (int)(tempValue & chParam.BitMask);

                        samplePts[idx3].I32Value = tempValue;

                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.OctetArray8)
                    {
                        tempValue = BitConverter.ToInt32(tempDataBuf, 0 * 4);
                        tempValue = (int)((tempValue & chParam.BitMask) >> chParam.BitOffset);

                        samplePts[idx3].I32Value = tempValue;

                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.UInt32)
                    {
                        tempUValue = BitConverter.ToUInt32(tempDataBuf, 0 * 4);
                        samplePts[idx3].UI32Value = tempUValue;

                        if (tempUValue < val_uint32_min)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempUValue > val_uint32_max)
                        {
                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.UInt16)
                    {
                        tempUValue = BitConverter.ToUInt16(tempDataBuf, 0 * 4);
                        samplePts[idx3].UI32Value = tempUValue;


                        if (tempUValue < val_uint32_min)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempUValue > val_uint32_max)
                        {
                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.Int16)
                    {
                        tempValue = BitConverter.ToInt16(tempDataBuf, 0 * 4);
                        samplePts[idx3].I32Value = tempValue;


                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.UInt8)
                    {
                        tempUValue = (UInt32)((BitConverter.ToUInt16(tempDataBuf, 0 * 4)) & 0x00FF);
                        samplePts[idx3].UI32Value = tempUValue;

                        if (tempUValue < val_uint32_min)
                        {
                            val_uint32_min = tempUValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempUValue > val_uint32_max)
                        {
                            val_uint32_max = tempUValue;
                            theMaxValueIdx = idx3;
                        }
                    }
                    else if (chParam.DataType == (int)DriveOscChDataType.Int8)
                    {
                        tempValue = unchecked((sbyte)(BitConverter.ToInt16(tempDataBuf, 0 * 4) & 255));
                        samplePts[idx3].I32Value = tempValue;

                        if (tempValue < val_int32_min)
                        {
                            val_int32_min = tempValue;
                            theMinValueIdx = idx3;
                        }
                        if (tempValue > val_int32_max)
                        {
                            val_int32_max = tempValue;
                            theMaxValueIdx = idx3;
                        }
                    }

                    idx3++;
                }
                #endregion

                // The min and max indices refer to output positions after the rotation, not to
                // buffer points.
                chData.SamplePtCount = samplePtCount;
                chData.SamplePtIdx_MinYValue = theMinValueIdx;
                chData.SamplePtIdx_MaxYValue = theMaxValueIdx;

                // Min and max come from the tracker that matches the type's decoding: signed
                // integer types use the Int32 pair, Float32 its own pair and unsigned types the
                // UInt32 pair. A type outside these branches gets no MinYValue or MaxYValue, and
                // its points hold only the raw Buffer.
                if (chParam.DataType == (int)DriveOscChDataType.Int32
                || chParam.DataType == (int)DriveOscChDataType.OctetArray16
                || chParam.DataType == (int)DriveOscChDataType.OctetArray8
                || chParam.DataType == (int)DriveOscChDataType.Int16
                || chParam.DataType == (int)DriveOscChDataType.Int8)
                {
                    chData.MinYValue = val_int32_min;
                    chData.MaxYValue = val_int32_max;
                }
                else if (chParam.DataType == (int)DriveOscChDataType.Float32)
                {
                    chData.MinYValue = val_f32_min;
                    chData.MaxYValue = val_f32_max;
                }
                else if (chParam.DataType == (int)DriveOscChDataType.UInt32
                || chParam.DataType == (int)DriveOscChDataType.UInt16
                || chParam.DataType == (int)DriveOscChDataType.UInt8)
                {
                    chData.MinYValue = val_uint32_min;
                    chData.MaxYValue = val_uint32_max;
                }
            }

            #region 将多出的Ch值设置为无效值
            // Slots from channelsCountSet up to MaxChannelsCount get a point count of 0, so they
            // report no points left over from an earlier run with more channels.
            for (; pos < sampleSetup.MaxChannelsCount; pos++)
            {
                // pos不需要初始化
                chData = chDataGrp.GetChData(pos);
                if (chData == null)
                {
                    continue;
                }

                chData.SamplePtCount = 0;
            }
            #endregion

            #endregion

            #region 主动采集数据相关
            sampleData.ChannelsCountSet = channelsCountSet;
            sampleData.ChannelsCountAct = channelsCountAct;
            // TrigerPtIndex maps the trigger point into rotated positions. With trigerDataIndex 99
            // and startIndex 1737 of 2048, it is 99 + (2048 - 1737) = 410, which is where buffer
            // point 99 landed in the second loop.
            if (trigerDataIndex > startIndex)
            {
                sampleData.TrigerPtIndex = trigerDataIndex - startIndex;
            }
            else
            {
                sampleData.TrigerPtIndex = trigerDataIndex + (samplePtCount - startIndex);
            }
            sampleData.SamplePtCount = samplePtCount;

            // 实采参数拷贝到基准参数
            oscData.OscSetup_Data.Copy(oscData.OscSetup_Run);

            // OscSetup_Data now mirrors the run setup; its sample setup is then adjusted to the
            // timing actually used.
            DriveOscSampleSetup fx_dataBaseSampleSetup = oscData.OscSetup_Data.SampleSetup;

            // When the control cycle was not read, the data setup gets 1.0 as its cycle.
            if (oscInfoRead.ControlCycleReadOK == true)
            {
                fx_dataBaseSampleSetup.ControlCycleReadOK = true;
                fx_dataBaseSampleSetup.ControlCycleRead = oscInfoRead.ControlCycleRead;
            }
            else
            {
                fx_dataBaseSampleSetup.ControlCycleReadOK = false;
                fx_dataBaseSampleSetup.ControlCycleRead = 1.0f;
            }

            // In time mode, the requested time is replaced by the control cycle times the whole
            // count sent to the drive. A request of 0.3 with cycle 0.125 sent 2, so the stored
            // time becomes 0.25, and the total is that time times samplePtCount.
            if (fx_dataBaseSampleSetup.SampleTimeSetMode == 1)
            {
                if (oscInfoRead.ControlCycleReadOK == true)
                {
                    fx_dataBaseSampleSetup.SampleCycleTime = fx_dataBaseSampleSetup.ControlCycleRead * pnSetup.SampleCycle;
                    fx_dataBaseSampleSetup.SampleCycleTimeTotal = fx_dataBaseSampleSetup.SampleCycleTime * samplePtCount;
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Adds the debug-input writes for the selected type to the setup task; DebugType 0 or any
        /// other unlisted value adds nothing.
        /// </summary>
        private void AddDebugParamIns(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            switch (data.DebugType)
            {
                case OscDebugType.TorqueDebug:
                    {
                        TorqueDebug(task, data, pnAddrBase);
                    }
                    break;
                case OscDebugType.SpeedDebug:
                    {
                        SpeedDebug(task, data, pnAddrBase);
                    }
                    break;
                case OscDebugType.PositionDebug:
                    {
                        PositionDebug(task, data, pnAddrBase);
                    }
                    break;
                case OscDebugType.JogDebug:
                    {
                        JogDebug(task, data, pnAddrBase);
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds gain writes only when AutoWriteGain is set, and only for torque, speed and
        /// position, so jog writes no gains. They join the setup task after the debug inputs and
        /// before the start value 4.
        /// </summary>
        private void AddGainParamIns(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            if (data.AutoWriteGain == false)
            {
                return;
            }

            switch (data.DebugType)
            {
                case OscDebugType.TorqueDebug:
                    {
                        TorqueGain(task, data, pnAddrBase);
                    }
                    break;
                case OscDebugType.SpeedDebug:
                    {
                        SpeedGain(task, data, pnAddrBase);
                    }
                    break;
                case OscDebugType.PositionDebug:
                    {
                        PositionGain(task, data, pnAddrBase);
                    }
                    break;
            }
        }


        /// <summary>
        /// Builds the single start write to Pn1500 that the polling loop sends once: torque, speed
        /// and position write 1, 2 and 3, and jog also writes 3. Any other type returns null.
        /// </summary>
        private DrvCommIns RunDebug(OscDebugData data, uint pnAddrBase)
        {
            UInt16 uiData;
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;
            switch (data.DebugType)
            {
                case OscDebugType.TorqueDebug:
                    uiData = 1;// Pn1500 == 1,SR启动力矩指令调试运转
                    tempBuff = BitConverter.GetBytes(uiData);
                    drvCmdIns = CreateDrvCommIns_WritePn((uint)(1500 + pnAddrBase), 1, tempBuff);
                    return drvCmdIns;
                case OscDebugType.SpeedDebug:
                    uiData = 2;// Pn1500 == 2,SR启动速度指令调试运转
                    tempBuff = BitConverter.GetBytes(uiData);
                    drvCmdIns = CreateDrvCommIns_WritePn((uint)(1500 + pnAddrBase), 1, tempBuff);
                    return drvCmdIns;
                case OscDebugType.PositionDebug:
                    uiData = 3;// Pn1500 == 3,SR启动位置指令调试运转
                    tempBuff = BitConverter.GetBytes(uiData);
                    drvCmdIns = CreateDrvCommIns_WritePn((uint)(1500 + pnAddrBase), 1, tempBuff);
                    return drvCmdIns;
                case OscDebugType.JogDebug:
                    uiData = 3;// Pn1500 == 3
                    tempBuff = BitConverter.GetBytes(uiData);
                    drvCmdIns = CreateDrvCommIns_WritePn((uint)(1500 + pnAddrBase), 1, tempBuff);
                    return drvCmdIns;
            }

            return drvCmdIns;
        }

        /// <summary>
        /// One instruction, the value 11 in Pn1500, stops torque, speed and position debug alike.
        /// </summary>
        private DrvCommIns StopDebug(OscDebugData data, uint pnAddrBase)
        {
            UInt16 uiData;
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;
            uiData = 11;// Pn1500 == 11,SR调试运转停止
            tempBuff = BitConverter.GetBytes(uiData);
            // Like the start write, this stop goes to Pn1500 + pnAddrBase.
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1500 + pnAddrBase), 1, tempBuff);
            return drvCmdIns;
        }

        /// <summary>
        /// Used in place of StopDebug when DebugType is JogDebug, both for a stop request and in
        /// the cleanup after polling.
        /// </summary>
        private DrvCommIns StopJogDebug(OscDebugData data, uint pnAddrBase)
        {
            UInt16 uiData;
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;
            uiData = 16;// Pn1519 == 16,Jog运行停止
            tempBuff = BitConverter.GetBytes(uiData);
            // Jog is stopped through Pn1519 with 16, at the same 1519 + pnAddrBase address the jog
            // start writes.
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1519 + pnAddrBase), 1, tempBuff);
            return drvCmdIns;
        }

        /// <summary>
        /// Writes the torque command, reverse time and initial direction to Pn1501 through Pn1503,
        /// one register each.
        /// </summary>
        private void TorqueDebug(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;
            tempBuff = BitConverter.GetBytes(data.TorqueIns);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1501 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.TorqueReverseTime);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1502 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.TorqueInitDirection);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1503 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }

        /// <summary>
        /// Writes Pn1503 through Pn1506. Pn1503 is the same register torque debug uses for its
        /// initial direction; here it is fed from SpeedInitDirection.
        /// </summary>
        private void SpeedDebug(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;
            tempBuff = BitConverter.GetBytes(data.SpeedInitDirection);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1503 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.SpeedIns);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1504 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.SpeedReverseTime);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1505 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.SpeedAccDecTime);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1506 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }

        /// <summary>
        /// Spreads over Pn1505 to Pn1510, Pn1542 to Pn1546 and Pn1519. The target and the two
        /// absolute positions are written as two registers each, so their GetBytes result must be
        /// four bytes, since each register holds two bytes, as the 64-byte pages of 32 registers
        /// show.
        /// </summary>
        private void PositionDebug(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;

            tempBuff = BitConverter.GetBytes(data.PositionToggleTime);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1505 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionTargetPositon);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1507 + pnAddrBase), 2, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionAccDecTime);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1509 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionRunSpeed);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1510 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionRunNumber);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1542 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionAbsolute1);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1543 + pnAddrBase), 2, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionAbsolute2);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1545 + pnAddrBase), 2, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.PositionRunMode);
            // The run mode is written to Pn1519 + pnAddrBase, like the other writes here.
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1519 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }

        /// <summary>
        /// Jog writes its speed to Pn1510 and its acceleration time to Pn1509, the registers
        /// position debug uses for run speed and acceleration, then a direction code to Pn1519.
        /// </summary>
        private void JogDebug(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;

            tempBuff = BitConverter.GetBytes(data.JogSpeed);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1510 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.JogAccDecTime);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1509 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            // JogDirection 1 selects 8, while 0 and any other value keep 4.
            UInt16 jogDir = 4;// 相当于按正方向键
            if (data.JogDirection == 0)
            {
                jogDir = 4;
            }
            else if (data.JogDirection == 1)
            {
                jogDir = 8;
            }

            tempBuff = BitConverter.GetBytes(jogDir);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(1519 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }

        /// <summary>
        /// Writes the torque gains to Pn242 and Pn243; they reach the drive while sampling is
        /// between the stop and start values.
        /// </summary>
        private void TorqueGain(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;

            tempBuff = BitConverter.GetBytes(data.TorqueKp);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(242 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.TorqueKi);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(243 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }

        /// <summary>
        /// Writes the speed gain and the integral time constant to Pn214 and Pn215, one register
        /// each.
        /// </summary>
        private void SpeedGain(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;

            tempBuff = BitConverter.GetBytes(data.SpeedGain1);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(214 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);

            tempBuff = BitConverter.GetBytes(data.SpeedIntegralTimeConst1);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(215 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }

        /// <summary>
        /// Position tuning writes a single gain register, Pn202.
        /// </summary>
        private void PositionGain(DrvCommTask task, OscDebugData data, uint pnAddrBase)
        {
            byte[] tempBuff = null;
            DrvCommIns drvCmdIns = null;

            tempBuff = BitConverter.GetBytes(data.PositionGain1);
            drvCmdIns = CreateDrvCommIns_WritePn((uint)(202 + pnAddrBase), 1, tempBuff);
            task.AddCommIns(drvCmdIns);
        }
    }
}
