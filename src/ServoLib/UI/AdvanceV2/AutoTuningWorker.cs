/*
 * Runs an initial auto-tune on a servo drive as a background job built on the inherited
 * communication worker. DoWork logs in and matches the online drive, and calls AutoTune_RunService
 * only when the match result is 10000. AutoTune_RunService reads the drive's state. If that state
 * disallows a tune, it raises a message event or a busy event. Otherwise it reads the pulse
 * resolution, writes the test parameters, and starts and polls the tune. Each step builds a
 * DrvCommTask, and its parse method reads the results back by the index order in which the
 * instructions were added. TestStop sets a flag that the polling loop checks; once it is set, the
 * loop ends and the tune is cancelled on the drive.
 */
using System;
using System.Text;

namespace ServoLib.UI.AdvanceV2 {
    public class AutoTuningWorker : DeviceComm.Drive.DrvCommWorker {
        #region event CheckErrorBeforeWrite{
        /// <summary>
        /// Raised with a localized message when the drive's state rules out tuning; handlers
        /// receive the text in Message.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message) {
            if(CheckErrorBeforeWrite != null) {
                DeviceComm.Drive.DrvCommWorkerEventArgs args = new DeviceComm.Drive.DrvCommWorkerEventArgs();
                args.Message = message;
                CheckErrorBeforeWrite(this, args);
            }
        }
        #endregion

        #region event DebugIsBusy{
        /// <summary>
        /// Raised when the drive's Pn1500 already reads nonzero; in that case no new tune is
        /// started.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> DebugIsBusy;
        protected void DebugIsBusy_RaiseEvent() {
            if (DebugIsBusy != null) {
                DebugIsBusy(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region event AutoTuneRun{
        /// <summary>
        /// Raised on each poll whose Pn1539 value is not yet 3 or 4; data.Pn1539 and data.Pn1540
        /// already hold that poll's values when it fires.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> AutoTuneRun;
        protected void AutoTuneRun_RaiseEvent() {
            if (AutoTuneRun != null) {
                AutoTuneRun(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region event AutoTuneStop{
        /// <summary>
        /// Raised when polling ends because Pn1539 reads 3 or 4 and no stop was requested.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> AutoTuneStop;
        protected void AutoTuneStop_RaiseEvent() {
            if (AutoTuneStop != null) {
                AutoTuneStop(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }
        #endregion

        #region event AutoTuneCancelled{
        /// <summary>
        /// Raised only after the cancel write to Pn1527 succeeds.
        /// </summary>
        public event EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs> AutoTuneCancelled;
        protected void AutoTuneCancelled_RaiseEvent() {
            if (AutoTuneCancelled != null) {
                AutoTuneCancelled(this, new DeviceComm.Drive.DrvCommWorkerEventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Only sets the flag; the polling loop in RunAutoTune sees it at its next condition check,
        /// after the current delay and read.
        /// </summary>
        public void TestStop() {
            theTestStopCtrl = true;
        }
        /// <summary>
        /// Reset to false at the start of each AutoTune_RunService run, so a TestStop made before
        /// that point is discarded.
        /// </summary>
        private bool theTestStopCtrl = false;

        protected override void DoWork() {
            #region code{
            WorkStart_RaiseEvent();

            LogIn();

            #region 讀取機種和版本資訊{
            MatchDriveInfoStart_RaiseEvent();
            uint ret = MatchOnlineDriveInfo();
            // Only the result 10000 proceeds to tuning; MatchDriveInfoEnd is raised with the
            // result on both branches.
            if (ret == 10000u) {
                MatchDriveInfoEnd_RaiseEvent(ret);

                #region 初始調諧執行{
                AutoTune_RunService();
                #endregion
            } else {
                MatchDriveInfoEnd_RaiseEvent(ret);
            }
            #endregion

            // LogOut and WorkEnd follow both branches, including the early returns inside
            // AutoTune_RunService.
            LogOut();

            WorkEnd_RaiseEvent();
            #endregion
        }

        #region private void AutoTune_RunService() {
        /// <summary>
        /// 執行初始調諧 - 服務
        /// </summary>
        private void AutoTune_RunService() {
            #region code
            #region 確認傳來的變數沒有問題
            // A parameter object of the wrong type, a null Data or a null AxisInfoObject ends the
            // run here without raising any task events.
            AutoTuneWorkerParameter theParam = this.theWorkerParam as AutoTuneWorkerParameter;
            if(theParam == null) {
                return;
            }

            AutoTuneData data = theParam.Data;
            if(data == null) {
                return;
            }

            ServoLib.Data.AxisInfo axisInfo = data.AxisInfoObject;
            if(axisInfo == null) {
                return;
            }
            #endregion

            theTestStopCtrl = false;

            #region 確認是否可以執行初始調諧{
            DeviceComm.Drive.DrvCommTask task1 = ReadDriveState_CreateCommTask(1, data, axisInfo);
            TaskStart_RaiseEvent(task1);
            int drvCommRet = ExecuteDrvCommTask(task1);
            if(drvCommRet == 1) {
                ReadDriveState_ParseCommTask(task1, data);
            }
            // The 100 ms pause comes before TaskEnd, and TaskEnd is raised even when the read
            // failed, just before the early return.
            Delay(100);
            TaskEnd_RaiseEvent(task1);

            if(drvCommRet != 1) {
                return;
            }
            #endregion

            #region 檢查是否可以執行初始調諧{
            // The checks run in priority order: an alarm value in Pn1200 wins over a clear 0x2 bit
            // in Pn1046, which wins over a nonzero Pn1500; tuning starts only when all three pass.
            if(data.Pn1200 != 0) {
                #region 伺服驅動器 警報狀態 使 無法 執行初始調諧。
                /*
                警告訊息( 無法執行"初始調諧"，因為伺服驅動器目前處於警報狀態。請先清除伺服驅動器警報狀態。 )。
                */
                string msg = GetCommonString("Error_DrvAlarmUnableRunAutoTuning");
                CheckErrorBeforeWrite_RaiseEvent(msg);
                #endregion
            } else if((data.Pn1046 & 0x2) == 0) {
                #region 伺服驅動器 關閉 使 無法 執行初始調諧。
                /*
                警告訊息( 無法執行"初始調諧"，因為伺服驅動器因故關閉。請先接通伺服驅動器。 )。
                */
                string msg = GetCommonString("Error_DrvDiscUnableRunAutoTuning");
                CheckErrorBeforeWrite_RaiseEvent(msg);
                #endregion
            } else if(data.Pn1500 != 0) {
                DebugIsBusy_RaiseEvent();
                Delay(100);
            } else {
                #region 讀取 Pn1338(Pulse解析度)
                DeviceComm.Drive.DrvCommTask task2 = ReadPResolution_CreateCommTask(2, data, axisInfo);
                TaskStart_RaiseEvent(task2);
                drvCommRet = ExecuteDrvCommTask(task2);
                if(drvCommRet == 1) {
                    ReadPResolution_ParseCommTask(task2, data);
                }
                TaskEnd_RaiseEvent(task2);

                if(drvCommRet != 1) {
                    return;
                }

                // Scales the resolution by 100 / 131072 and truncates toward zero; 1310720 gives
                // 1000, while 1000 gives 0.76, which becomes 0 and is raised to the floor of 1
                // below.
                ushort pos = (ushort)(100.0f * (float)data.PResolution / (float)(128 * 1024));
                if(pos < 1) {
                    data.AutoInpRange = 1;
                } else {
                    data.AutoInpRange = pos;
                }
                #endregion

                #region 寫入 Pn1523 ~ Pn1544 到 Pn1530 ~ Pn1551
                // AutoInpRange must be set above before this task is built, because the Pn1544
                // write copies it when manual range is not enabled.
                DeviceComm.Drive.DrvCommTask task3 = WriteTestParameters_CreateCommTask(3, data, axisInfo);
                TaskStart_RaiseEvent(task3);
                // The write replies are not parsed; only the success code 1 lets the run continue.
                drvCommRet = ExecuteDrvCommTask(task3);
                Delay(100);
                TaskEnd_RaiseEvent(task3);

                if(drvCommRet != 1) {
                    return;
                }
                #endregion

                #region 執行初始調諧{
                // Task 4 carries no instructions; RunAutoTune executes its own instructions
                // directly and records the outcome in task4.Result.
                DeviceComm.Drive.DrvCommTask task4 = new DeviceComm.Drive.DrvCommTask();
                task4.ID = 4;
                TaskStart_RaiseEvent(task4);
                drvCommRet = RunAutoTune(task4, data, axisInfo);
                Delay(50);
                TaskEnd_RaiseEvent(task4);
                #endregion
            }
            #endregion
            #endregion
        }
        #endregion
        #region private DeviceComm.Drive.DrvCommTask ReadDriveState_CreateCommTask() {
        /// <summary>
        /// 建立任務 - 讀取驅動器狀態
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <param name="axisInfo"></param>
        /// <returns>任務</returns>
        private DeviceComm.Drive.DrvCommTask ReadDriveState_CreateCommTask(int id, AutoTuneData data, ServoLib.Data.AxisInfo axisInfo) {
            #region code
            // Every Pn address in these builders is offset by the axis's PnAddrBase, so one set of
            // numbers serves any axis.
            uint pnAddrBase = axisInfo.PnAddrBase;

            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            // Pn1500
            DeviceComm.Drive.DrvCommIns cmdex = CreateDrvCommIns_ReadPn(1500 + pnAddrBase, 1);
            // The order Pn1500, Pn1200, Pn1046 is relied on by ReadDriveState_ParseCommTask, which
            // reads them back at index 0, 1 and 2.
            task.AddCommIns(cmdex);

            // Pn1200
            cmdex = CreateDrvCommIns_ReadPn(1200 + pnAddrBase, 1);
            task.AddCommIns(cmdex);

            // Pn1046
            cmdex = CreateDrvCommIns_ReadPn(1046 + pnAddrBase, 1);
            task.AddCommIns(cmdex);

            return task;
            #endregion
        }
        #endregion
        #region private void ReadDriveState_ParseCommTask(DeviceComm.Drive.DrvCommTask task, AutoTuneData data) {
        /// <summary>
        /// 解析任務 - 讀取驅動器狀態
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        private void ReadDriveState_ParseCommTask(DeviceComm.Drive.DrvCommTask task, AutoTuneData data) {
            #region code
            // Pn1500
            int idx = 0;
            // A null instruction leaves the matching field in data unchanged, keeping whatever
            // value it held before.
            DeviceComm.Drive.DrvCommIns cmdex = task.GetCommIns(idx);
            if(cmdex != null) {
                // Takes the first two reply bytes as a 16-bit value in the platform's byte order.
                data.Pn1500 = BitConverter.ToUInt16(cmdex.Buffer, 0);
            }

            // Pn1200
            idx++;
            cmdex = task.GetCommIns(idx);
            if(cmdex != null) {
                data.Pn1200 = BitConverter.ToUInt16(cmdex.Buffer, 0);
            }

            // Pn1046
            idx++;
            cmdex = task.GetCommIns(idx);
            if(cmdex != null) {
                data.Pn1046 = BitConverter.ToUInt16(cmdex.Buffer, 0);
            }
            #endregion
        }
        #endregion

        #region private DeviceComm.Drive.DrvCommTask ReadPResolution_CreateCommTask() {
        /// <summary>
        /// 建立任務 - 讀取脈波解析度
        /// </summary>
        private DeviceComm.Drive.DrvCommTask ReadPResolution_CreateCommTask(int id, AutoTuneData data, ServoLib.Data.AxisInfo axisInfo) {
            #region code
            uint pnAddrBase = axisInfo.PnAddrBase;

            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            // Pn1338，讀取PG脈波解析度
            DeviceComm.Drive.DrvCommIns cmdex = CreateDrvCommIns_ReadPn(1338 + pnAddrBase, 2);
            // Requests a count of 2 starting at Pn1338; the parse step combines the first four
            // reply bytes into one 32-bit resolution.
            task.AddCommIns(cmdex);

            return task;
            #endregion
        }
        #endregion
        #region private void ReadPResolution_ParseCommTask(DeviceComm.Drive.DrvCommTask task, AutoTuneData data) {
        /// <summary>
        /// 解析任務 - 讀取脈波解析度
        /// </summary>
        private void ReadPResolution_ParseCommTask(DeviceComm.Drive.DrvCommTask task, AutoTuneData data) {
            #region code
            // Pn1338
            int idx = 0;
            DeviceComm.Drive.DrvCommIns cmdex = task.GetCommIns(idx);
            if(cmdex != null) {
                data.PResolution = BitConverter.ToUInt32(cmdex.Buffer, 0);
            }
            #endregion
        }
        #endregion
        #region private DeviceComm.Drive.DrvCommTask WriteTestParameters_CreateCommTask() {
        /// <summary>
        /// 建立任務 - 寫入測試參數
        /// </summary>
        private DeviceComm.Drive.DrvCommTask WriteTestParameters_CreateCommTask(int id, AutoTuneData data, ServoLib.Data.AxisInfo axisInfo) {
            #region code
            uint pnAddrBase = axisInfo.PnAddrBase;

            DeviceComm.Drive.DrvCommTask task = new DeviceComm.Drive.DrvCommTask();
            task.ID = id;

            // Pn1523
            byte[] buff = BitConverter.GetBytes(data.Pn1523);
            // The writes run in the order added: Pn1523, Pn1524, Pn1526, Pn1544, then Pn1542, each
            // with a count of 1.
            DeviceComm.Drive.DrvCommIns cmdex = CreateDrvCommIns_WritePn(1523 + pnAddrBase, 1, buff);
            task.AddCommIns(cmdex);

            // Pn1524
            buff = BitConverter.GetBytes(data.Pn1524);
            cmdex = CreateDrvCommIns_WritePn(1524 + pnAddrBase, 1, buff);
            task.AddCommIns(cmdex);

            // Pn1526
            buff = BitConverter.GetBytes(data.Pn1526);
            cmdex = CreateDrvCommIns_WritePn(1526 + pnAddrBase, 1, buff);
            task.AddCommIns(cmdex);

            // Pn1544
            if(data.EnableManualInpRange == 1) {
                // Only the value 1 selects ManualInpRange; any other value writes the AutoInpRange
                // computed from the pulse resolution.
                buff = BitConverter.GetBytes(data.ManualInpRange);
                cmdex = CreateDrvCommIns_WritePn(1544 + pnAddrBase, 1, buff);
                task.AddCommIns(cmdex);
            } else {
                buff = BitConverter.GetBytes(data.AutoInpRange);
                cmdex = CreateDrvCommIns_WritePn(1544 + pnAddrBase, 1, buff);
                task.AddCommIns(cmdex);
            }

            // Pn1542
            buff = BitConverter.GetBytes(data.Pn1542);
            cmdex = CreateDrvCommIns_WritePn(1542 + pnAddrBase, 1, buff);
            task.AddCommIns(cmdex);

            return task;
            #endregion
        }
        #endregion

        #region private int RunAutoTune(DeviceComm.Drive.DrvCommTask task, AutoTuneData data, ServoLib.Data.AxisInfo axisInfo) {
        /// <summary>
        /// 執行 - 初始調諧
        /// </summary>
        /// <param name="task"></param>
        /// <param name="data"></param>
        /// <param name="axisInfo"></param>
        /// <returns>DeviceComm.DrvComm.RetCode(Pass = 1，其它 = 2)</returns>
        private int RunAutoTune(DeviceComm.Drive.DrvCommTask task, AutoTuneData data, ServoLib.Data.AxisInfo axisInfo) {
            #region code
            uint pnAddrBase = axisInfo.PnAddrBase;

            #region 寫入 Pn1500
            // The tune is started by this single write, which runs directly rather than through
            // the task; a failed write marks the task 2 and skips polling.
            UInt16 val = 0x000E; // 調諧后仍保留原已設定的參數
            byte[] buff = BitConverter.GetBytes(val);
            DeviceComm.Drive.DrvCommIns cmdex = CreateDrvCommIns_WritePn(1500 + pnAddrBase, 1, buff);
            int drvCommRet = ExecuteDrvCommIns(cmdex);

            if(drvCommRet != 1) {
                task.Result = 2;
                return task.Result;
            }
            #endregion

            bool loopStop = false;
            UInt16 pn1539 = 0;
            UInt16 pn1540 = 0;

            #region 讀取 Pn1539 和 Pn1540 來判斷是否完成初始調諧
            // Built once and Reset before each execution, so every pass reuses it for a fresh read
            // of Pn1539 and Pn1540 together.
            cmdex = CreateDrvCommIns_ReadPn(1539 + pnAddrBase, 2);
            do {
                // Waits 10 ms before every read, including the first, so polling runs at roughly
                // that interval plus the read time.
                Delay(10);
                cmdex.Reset();
                drvCommRet = ExecuteDrvCommIns(cmdex);

                // Only a read result of 2 is taken as carrying data and keeps the loop going; any
                // other result ends the loop and fails the task below.
                if(drvCommRet == 2) {
                    pn1539 = BitConverter.ToUInt16(cmdex.Buffer, 0);
                    // Pn1540 is the second 16-bit value of the reply, at byte offset 2.
                    pn1540 = BitConverter.ToUInt16(cmdex.Buffer, 2);
                    data.Pn1539 = pn1539;
                    data.Pn1540 = pn1540;

                    // A Pn1539 value of 3 or 4 ends polling as finished; any other value counts as
                    // still running.
                    if(pn1539 == 3 || pn1539 == 4) {
                        loopStop = true;
                    } else {
                        AutoTuneRun_RaiseEvent();
                    }
                }
            } while(isWaitToStop == false && loopStop == false && theTestStopCtrl == false && drvCommRet == 2);

            // This check comes before the stop handling, so a failed last read returns 2 even if a
            // stop was requested, and no cancel is written.
            if(drvCommRet != 2) {
                task.Result = 2;
                return task.Result;
            }
            #endregion

            // Copying isWaitToStop into theTestStopCtrl sends both kinds of stop through the same
            // cancel write below.
            if(isWaitToStop) {
                theTestStopCtrl = true;
            }

            // A stop request takes this path even when the last poll also read 3 or 4, so
            // AutoTuneStop is not raised in that case.
            if(theTestStopCtrl == true) {
                #region 寫入 Pn1527 來通知驅動器 停止初始調諧
                UInt16 pn1527 = 0x0001; // 取消
                buff = BitConverter.GetBytes(pn1527);
                cmdex = CreateDrvCommIns_WritePn(1527 + pnAddrBase, 1, buff);
                drvCommRet = ExecuteDrvCommIns(cmdex);

                if(drvCommRet == 1) {
                    AutoTuneCancelled_RaiseEvent();
                    // A confirmed cancel counts as success, result 1.
                    task.Result = 1;
                } else {
                    task.Result = 2;
                }
                #endregion
            } else {
                // Reaching here means polling ended with Pn1539 at 3 or 4 and no stop flag set.
                task.Result = 1;

                #region 產生提示訊息
                if(loopStop) {
                    AutoTuneStop_RaiseEvent();
                }
                #endregion
            }
            #endregion

            return task.Result;
        }
        #endregion

        /// <summary>
        /// Looks up localized text by key through Language.LanguageManager, as used for the error
        /// messages above.
        /// </summary>
        private string GetCommonString(string stringName) {
            return Language.LanguageManager.GetCommonString(stringName);
        }
    }
}
