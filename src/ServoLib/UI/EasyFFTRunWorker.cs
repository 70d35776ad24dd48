/*
 * Runs an EasyFFT measurement on one axis and, when it succeeds, reads the sampled result into
 * EasyFFTData. After login and a drive-info match of 10000, the service reads Pn1500, Pn1200 and
 * Pn1046. It stops on a nonzero Pn1200, a clear bit 0x2 in Pn1046 or a nonzero Pn1500. Otherwise
 * it writes Pn1537 and Pn1538, starts the run by writing 0x0F to Pn1500, and polls Pn1539/Pn1540
 * until the status is 2 or 3. Only status 2 leads to the 128-block data read. Each stage raises
 * its own events, and isWaitToStop cuts short the polling and the block reading.
 */
using System;
using System.Text;

using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
    public class EasyFFTRunWorker : DrvCommWorker
    {
        //
        // State Event
        //
        /// <summary>
        /// 事件 - CheckErrorBeforeWrite
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;

        /// <summary>
        /// 事件發送 - CheckErrorBeforeWrite
        /// </summary>
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            // Each raise method builds fresh event args and does nothing when no handler is
            // attached. This one passes the caller's text in Message.
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }

        /// <summary>
        /// 事件 - DebugIsBusy
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DebugIsBusy;

        /// <summary>
        /// 事件發送 - DebugIsBusy
        /// </summary>
        protected void DebugIsBusy_RaiseEvent()
        {
            if (DebugIsBusy != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                DebugIsBusy(this, e);
            }
        }

        /// <summary>
        /// 事件 - DriveIsDisabled
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> DriveIsDisabled;

        /// <summary>
        /// 事件發送 - DriveIsDisabled
        /// </summary>
        protected void DriveIsDisabled_RaiseEvent()
        {
            if (DriveIsDisabled != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                DriveIsDisabled(this, e);
            }
        }

        //
        // RunCommTask State Event
        //
        /// <summary>
        /// 事件 - EasyFFTRun
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> EasyFFTRun;

        /// <summary>
        /// 事件發送 - EasyFFTRun
        /// </summary>
        protected void EasyFFTRun_RaiseEvent()
        {
            if (EasyFFTRun != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                EasyFFTRun(this, e);
            }
        }

        /// <summary>
        /// 事件 - EasyFFTStop
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> EasyFFTStop;

        /// <summary>
        /// 事件發送 - EasyFFTStop
        /// </summary>
        protected void EasyFFTStop_RaiseEvent()
        {
            if (EasyFFTStop != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                EasyFFTStop(this, e);
            }
        }

        //
        // Read Data State Event
        //
        /// <summary>
        /// 事件 - EasyFFTReadData
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> EasyFFTReadData;

        /// <summary>
        /// 事件發送 - EasyFFTReadData
        /// </summary>
        protected void EasyFFTReadData_RaiseEvent(int progress, int maxProgress)
        {
            if (EasyFFTReadData != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                // Progress is the zero-based block index and MaxProgress is the block count, so
                // the last report during a full read is 127 of 128.
                e.Progress = progress;
                e.MaxProgress = maxProgress;
                EasyFFTReadData(this, e);
            }
        }

        /// <summary>
        /// 事件 - EasyFFTReadDataFinish
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> EasyFFTReadDataFinish;

        /// <summary>
        /// 事件發送 - EasyFFTReadDataFinish
        /// </summary>
        protected void EasyFFTReadDataFinish_RaiseEvent()
        {
            if (EasyFFTReadDataFinish != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                EasyFFTReadDataFinish(this, e);
            }
        }

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchPrdInfoError = MatchOnlineDriveInfo();
            // Only 10000 lets the service run. Either way the match result is reported, and LogOut
            // and WorkEnd follow.
            if (matchPrdInfoError == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);

                /* 
                 * 執行服務 
                 */
                EasyFFT_RunService();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchPrdInfoError);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        private void EasyFFT_RunService()
        {
            // A missing parameter, data object or axis info returns before any task event; DoWork
            // still logs out.
            EasyFFTWorkerParameter easyFFTWorkerParam = theWorkerParam as EasyFFTWorkerParameter;
            if (easyFFTWorkerParam == null)
            {
                return;
            }

            /* 
             * 讀取驅動器資訊 
             */
            EasyFFTData data = easyFFTWorkerParam.Data;
            if (data == null)
            {
                return;
            }
            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }
            
            /* 
             * 讀取驅動器狀態 
             * 
             * 狀態包含:Pn1500, Pn1200, Pn1046 
             */
            /* CreateCommTask */
            DrvCommTask task = ReadDriveState_CreateCommTask(1, data, axisInfo);

            /* Run CommTask */
            TaskStart_RaiseEvent(task);
            int result = ExecuteDrvCommTask(task);
            if (result == 1)
            {
                /* Parse CommTask */
                ReadDriveState_ParseCommTask(task, data);
            }
            Delay(500);
            TaskEnd_RaiseEvent(task);

            // A failed state read ends the service after its task events, because the checks below
            // depend on the parsed values.
            if (result != 1)
            {
                return;
            }

            /* 
             * 檢查驅動器狀態 
             */
            /* Pn1200 - 檢查警報狀態 */
            if (data.Pn1200 != 0)
            {
                /* 有警報 */
                string message = GetCommonString("Error_DrvAlarmUnableRunMecVobAna");
                // A nonzero Pn1200 stops the run before anything is written. This check comes
                // first, so the alarm message wins even when the other two conditions also hold.
                CheckErrorBeforeWrite_RaiseEvent(message);
                return;
            }
            /* Bit1 : 是否伺服Disable */
            /* Bit2 : 是否伺服Enable */
            if ((data.Pn1046 & 0x2) == 0)
            {
                /* 伺服未Disable, 中斷執行續 */
                DriveIsDisabled_RaiseEvent();
                // This branch is reached when bit 0x2 of Pn1046 is clear. For example, Pn1046 =
                // 0x4 gives 0x4 & 0x2 = 0, which raises DriveIsDisabled and ends the service after
                // a 100 ms pause.
                Delay(100);
                return;
            }
            /* 檢查是否處於Debug Busy狀態 */
            if (data.Pn1500 != 0)
            {
                // A nonzero Pn1500 raises DebugIsBusy and ends the service. The run step below
                // writes its start command to this same register.
                DebugIsBusy_RaiseEvent();
                Delay(100);
                return;
            }

            /* 
             * 寫入參數 
             */
            /* CreateCommTask */
            DrvCommTask taskWriteParam = WriteTestParameters_CreateCommTask(2, data, axisInfo);
            /* Run CommTask */
            TaskStart_RaiseEvent(taskWriteParam);
            // Pn1537 and Pn1538 reach the drive before the start command. If this write task does
            // not return 1, the run is never started.
            result = ExecuteDrvCommTask(taskWriteParam);
            Delay(500);
            TaskEnd_RaiseEvent(taskWriteParam);
            if (result != 1)
            {
                return;
            }
            
            /* 
             * 執行EasyFFT 
             */
            DrvCommTask taskRunEasyFFT = new DrvCommTask();
            // This task carries no instructions. RunEasyFFT executes single instructions directly
            // and only records the outcome in the task's Result.
            taskRunEasyFFT.ID = 3;
            /* Run CommTask */
            TaskStart_RaiseEvent(taskRunEasyFFT);
            result = RunEasyFFT(taskRunEasyFFT, data, axisInfo);
            Delay(50);
            TaskEnd_RaiseEvent(taskRunEasyFFT);
            if (result != 1)
            {
                return;
            }
            
            // RunEasyFFT also returns 1 when the drive ends with status 3, so the status itself
            // decides whether data is read. With status 3 the service ends here.
            if (data.Pn1539 == 2)   // 成功, 讀取資料
            {
                /* 
                 * 分次執行ReadCommIns, 讀取Sample及Data 
                 */
                DrvCommTask taskRunEasyFFTData = new DrvCommTask();
                taskRunEasyFFTData.ID = 4;
                /* Run CommTask */
                TaskStart_RaiseEvent(taskRunEasyFFTData);
                result = RunEasyFFTData(taskRunEasyFFTData, data, axisInfo);
                Delay(100);
                TaskEnd_RaiseEvent(taskRunEasyFFTData);
            }

        }

        /// <summary>
        /// The three single-register reads are added in the order Pn1500, Pn1200, Pn1046. The
        /// parser fetches them back by index 0, 1, 2, so both methods must keep this order.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, EasyFFTData data, AxisInfo axisInfo)
        {
            uint PnAddrBase = axisInfo.PnAddrBase;

            /* 建立CommTask */
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            /* 設定其他狀態 */
            DrvCommIns readPn1500 = CreateDrvCommIns_ReadPn(1500 + PnAddrBase, 1);
            task.AddCommIns(readPn1500);

            DrvCommIns readPn1200 = CreateDrvCommIns_ReadPn(1200 + PnAddrBase, 1);
            task.AddCommIns(readPn1200);

            DrvCommIns readPn1046 = CreateDrvCommIns_ReadPn(1046 + PnAddrBase, 1);
            task.AddCommIns(readPn1046);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, EasyFFTData data)
        {
            int index = 0;

            /* Read Pn1500, Pn1200, Pn1046 */

            DrvCommIns readPn1500 = task.GetCommIns(index);
            if (readPn1500 != null)
            {
                // Each value comes from the first two bytes of its own buffer. A null instruction
                // leaves the earlier field value in data.
                data.Pn1500 = BitConverter.ToUInt16(readPn1500.Buffer, 0);
            }

            ++index;
            DrvCommIns readPn1200 = task.GetCommIns(index);
            if (readPn1200 != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(readPn1200.Buffer, 0);
            }

            ++index;
            DrvCommIns readPn1046 = task.GetCommIns(index);
            if (readPn1046 != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(readPn1046.Buffer, 0);
            }
        }

        /// <summary>
        /// Two single-register writes whose bytes come from BitConverter.GetBytes of the data
        /// fields, so the byte count sent follows those fields' types.
        /// </summary>
        private DrvCommTask WriteTestParameters_CreateCommTask(int id, EasyFFTData data, AxisInfo axisInfo)
        {
            uint PnAddrBase = axisInfo.PnAddrBase;

            /* 建立CommTask */
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            /* 設定Pn1537 */
            byte[] buffer = BitConverter.GetBytes(data.Pn1537);
            DrvCommIns writePn1537 = CreateDrvCommIns_WritePn(1537 + PnAddrBase, 1, buffer);
            task.AddCommIns(writePn1537);
            /* 設定Pn1538 */
            buffer = BitConverter.GetBytes(data.Pn1538);
            DrvCommIns writePn1538 = CreateDrvCommIns_WritePn(1538 + PnAddrBase, 1, buffer);
            task.AddCommIns(writePn1538);

            return task;
        }

        /// <summary>
        /// 執行EasyFFT並輪詢結果.
        /// </summary>
        private int RunEasyFFT(DrvCommTask task, EasyFFTData data, AxisInfo axisInfo)
        {
            // Writes the start command and then polls the status. Result 2 means the start write
            // or a poll read failed, and 7 means isWaitToStop ended the wait. Result 1 is set
            // otherwise. The value is stored in task.Result and returned.
            uint PnAddrBase = axisInfo.PnAddrBase;

            /* 執行EasyFFT, Pn1500 = 0x0F */
            ushort command = 0x0F;
            byte[] buffer = BitConverter.GetBytes(command);
            DrvCommIns writePn1500 = CreateDrvCommIns_WritePn(1500 + PnAddrBase, 1, buffer);
            // The start write is accepted only when ExecuteDrvCommIns returns 1, while the status
            // reads below are accepted only on 2.
            int ret = ExecuteDrvCommIns(writePn1500);
            if (ret != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            /* 執行EasyFFT狀態, 輪詢Pn1539 */
            bool executeFinish = false;
            ushort pn1539 = 0;
            ushort pn1540 = 0;
            // One read of two registers returns Pn1539 in bytes 0–1 and Pn1540 in bytes 2–3. The
            // same instruction object is reused and Reset before every poll.
            DrvCommIns readPn1539 = CreateDrvCommIns_ReadPn(1539 + PnAddrBase, 2);
            do
            {
                // Each poll first waits 10 ms. The loop has no time limit of its own: it runs
                // until status 2 or 3, a read that does not return 2, or a stop request.
                Delay(10);
                readPn1539.Reset();
                ret = ExecuteDrvCommIns(readPn1539);
                if (ret == 2)
                {
                    pn1539 = BitConverter.ToUInt16(readPn1539.Buffer, 0);
                    pn1540 = BitConverter.ToUInt16(readPn1539.Buffer, 2);
                    data.Pn1539 = pn1539;
                    data.Pn1540 = pn1540;

                    /* 檢查是否完成 */
                    if (pn1539 == 2 || pn1539 == 3)  // 成功或錯誤
                    {
                        executeFinish = true;
                    }
                    else
                    {
                        // Any other status counts as still running and raises EasyFFTRun once per
                        // poll.
                        EasyFFTRun_RaiseEvent();
                    }
                }
            }
            while (isWaitToStop == false && executeFinish == false && ret == 2);


            // A stop request takes precedence, so Result is 7 even if the last poll already showed
            // completion.
            if (isWaitToStop == true)
            {
                task.Result = 7;
            }
            else if (ret != 2)
            {
                task.Result = 2;
            }
            else
            {
                /* 成功 */
                task.Result = 1;

                if (executeFinish == true)
                {
                    // EasyFFTStop is raised only on this path, after a poll has seen status 2 or
                    // 3.
                    EasyFFTStop_RaiseEvent();
                }
            }

            return task.Result;
        }

        private int RunEasyFFTData(DrvCommTask task, EasyFFTData data, AxisInfo axisInfo)
        {
            // Block addresses below are absolute and do not add PnAddrBase.
            uint PnAddrBase = axisInfo.PnAddrBase;
            DrvCommIns readPn = null;

            /* 建立讀取, 位址32768起 */
            int commInsCount = 128; // 32 * 128 = 1024 * 4 = 4096
            // The read uses 128 blocks of 16 registers each, at addresses 32768, 32784, … 34800.
            // Each block is 32 bytes, for 4096 bytes in all, which later become 1024 four-byte
            // floats.
            ushort addr = 32768;
            int i;
            for (i = 0; i < commInsCount; i++)
            {
                readPn = CreateDrvCommIns_ReadPn(addr, 16);
                task.AddCommIns(readPn);
                addr += 16;
            }

            /* 執行讀取 */
            int ret = -1;
            int readByteSize = 0;
            for (i = 0; i < commInsCount; i++)
            {
                // The stop request is checked before each block, so setting it lets the current
                // block finish and skips the rest.
                if (isWaitToStop == true)
                {
                    break;
                }
                readPn = task.GetCommIns(i);
                if (readPn != null)
                {
                    ret = ExecuteDrvCommIns(readPn);
                    if (ret == 2)
                    {
                        // Blocks are appended in order, so data.ReadBuffer must hold at least 4096
                        // bytes. The first read that does not return 2 ends the loop.
                        Array.Copy(readPn.Buffer, 0, data.ReadBuffer, readByteSize, 32);
                        readByteSize += 32;

                        EasyFFTReadData_RaiseEvent(i, commInsCount);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // ReadByteSize records how many bytes arrived; it is below 4096 after a stop or a
            // failed block.
            data.ReadByteSize = readByteSize;

            if (isWaitToStop == true)
            {
                task.Result = 7;
            }
            else if (ret == 2 && i == commInsCount)
            {
                /* 處理讀取資料 */
                readByteSize = 0;
                // Conversion runs only when every block was read, which means i reached 128 and
                // the last read returned 2. Float j comes from bytes 4j to 4j+3, so
                // ParamValueBuffer needs 1024 entries.
                for (int j = 0; j < 1024; ++j)
                {
                    data.ParamValueBuffer[j] = BitConverter.ToSingle(data.ReadBuffer, readByteSize);
                    readByteSize += 4;
                }

                /* 成功 */
                task.Result = 1;

                EasyFFTReadDataFinish_RaiseEvent();
            }
            else
            {
                // A failed block gives Result 2 and leaves ParamValueBuffer as it was.
                task.Result = 2;
            }

            return task.Result;
        }

        /// <summary>
        /// 取得公共文字
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

    }
}
