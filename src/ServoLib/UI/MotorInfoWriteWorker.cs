/*
 * Writes an edited motor nameplate block to one servo drive axis and then verifies it. After login
 * and a successful drive match, WriteMotorConfigData runs a chain of numbered tasks: read the data
 * source word, read the current 50-word block, write a merged block with a new XOR check word,
 * trigger a save and poll until it completes, then read the block back. Each task is wrapped in
 * TaskStart and TaskEnd events, and the chain stops at the first failing step. The MotorInfoBuffer
 * from the parameter object carries state between the steps: ReadBuffer, WriteBuffer,
 * MotorDataSource and the two check words.
 */
namespace ServoLib.UI
{
    using ServoLib.Data;
    using ServoLib.Language;
    using DeviceComm.Drive;
    using System;
    using IXRANEX.MotorLib;
    using IXRANEX.ProductInfo.Drive;
    using IXRANEX.ProductInfo.Drive.Feature;

    /*****************************************************************************************/

    public class MotorInfoWriteWorker : DrvCommWorker
    {
        /// <summary>
        /// Raised in place of any write when the data source precheck fails; listeners receive the
        /// localized text in Message.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            // The handler runs only when a subscriber is attached; with none, the message is
            // dropped and the write is still skipped.
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs eventArgs = new DrvCommWorkerEventArgs();
                eventArgs.Message = message;
                CheckErrorBeforeWrite(this, eventArgs);
            }
        }

        /// <summary>
        /// Same flow as the read worker: write only when the online drive matches, and always log
        /// out and raise WorkEnd.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchResult = MatchOnlineDriveInfo();
            if (matchResult == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
                // Every drive task runs between LogIn and LogOut, so an early return inside
                // WriteMotorConfigData still reaches LogOut and WorkEnd.
                WriteMotorConfigData();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /**********************************************/
        /* 下载马达电子铭牌
        /**********************************************/
        private void WriteMotorConfigData()
        {
            // A missing parameter object, buffer or axis ends the write before any task event is
            // raised.
            MotorInfoWriteWorkerParameter MotorInfoWrWorkerParam = theWorkerParam as MotorInfoWriteWorkerParameter;
            if (MotorInfoWrWorkerParam == null)
            {
                return;
            }

            MotorInfoBuffer MotorData = MotorInfoWrWorkerParam.MotorData;
            if (MotorData == null)
            {
                return;
            }

            AxisInfo axisInfo = MotorData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            // ret holds the last execute result, and each step checks it against 1 before the next
            // one starts, so task IDs 1 to 5 stop at the first failure.
            DrvCommTask commTask;
            int ret;
            /* Drv P0-29 */
            commTask = ReadDrive_CreateCommTask(1, axisInfo);
            TaskStart_RaiseEvent(commTask);
            ret = ExecuteDrvCommTask(commTask);
            // Only a successful read refreshes MotorDataSource; on failure the ret check below
            // returns before that value is tested.
            if (ret == 1)
            {
                ReadDrive_ParseCommTask(commTask, MotorData);
            }
            // The 50 ms delays between steps pace successive drive accesses.
            Delay(50);
            TaskEnd_RaiseEvent(commTask);

            if (ret != 1)
            {
                return;
            }

            // Writing is allowed only when the data source word equals 1; any other value raises
            // CheckErrorBeforeWrite and nothing is written.
            if (MotorData.MotorDataSource != 1)
            {
                // The text comes from LanguageManager by key, so it follows the current UI
                // language.
                string errorMessage = GetCommonString("WriteError_DrvPn0290CantWrite");
                CheckErrorBeforeWrite_RaiseEvent(errorMessage);
            }
            else
            {
                /* Drv读取从Drv-1600到伺服电子铭牌 */
                commTask = ReadCurrentMotorInfo_CreateCommTask(2, MotorData, axisInfo);
                // Task 2 must succeed before writing, because the write image is built on top of
                // the ReadBuffer it fills.
                TaskStart_RaiseEvent(commTask);
                ret = ExecuteDrvCommTask(commTask);
                if (ret == 1)
                {
                    ReadCurrrentMotorInfo_ParseCommTask(commTask, MotorData);
                }
                Delay(50);
                TaskEnd_RaiseEvent(commTask);

                if (ret != 1)
                {
                    return;
                }

                /* Drv写入所有Drv-1600~ */
                commTask = WriteMotorInfoToDrive_CreateCommTask(3, MotorData, MotorInfoWrWorkerParam.DrvInfo, axisInfo);
                TaskStart_RaiseEvent(commTask);
                // The write task has no parse step; only its execute result decides whether the
                // save is attempted.
                ret = ExecuteDrvCommTask(commTask);
                Delay(50);
                TaskEnd_RaiseEvent(commTask);

                if (ret != 1)
                {
                    return;
                }

                /* 保存马达电子铭牌 */
                commTask = new DrvCommTask();
                // Task 4 carries no instructions. Its Result is set directly from
                // WriteMotorInfo_SaveToFlash, so 1 means saved, 2 means failure and 7 means a stop
                // request.
                commTask.ID = 4;
                TaskStart_RaiseEvent(commTask);
                commTask.Result = WriteMotorInfo_SaveToFlash(axisInfo);
                Delay(50);
                TaskEnd_RaiseEvent(commTask);

                if (commTask.Result != 1)
                {
                    return;
                }

                /* Drv回读所有Drv-1600~ */
                commTask = ReadCurrentMotorInfo_CreateCommTask(5, MotorData, axisInfo);
                // Task 5 uses the same 51-instruction read layout. Its parse can set Result to 5,
                // and that outcome reaches only TaskEnd listeners because no step follows.
                TaskStart_RaiseEvent(commTask);
                ret = ExecuteDrvCommTask(commTask);
                if (ret == 1)
                {
                    ReadBackMotorInfo_ParseCommTask(commTask, MotorData, axisInfo);
                }
                Delay(500);
                TaskEnd_RaiseEvent(commTask);
            }
        }

        #region Drv-29

        /// <summary>
        /// Single-instruction task that reads the data source word; with PnAddrBase 0 it reads
        /// address 0x1D.
        /// </summary>
        private DrvCommTask ReadDrive_CreateCommTask(int id, AxisInfo axisInfo)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;
            DrvCommIns comIns;

            comIns = CreateDrvCommIns_ReadPn((uint)(0x1D + axisInfo.PnAddrBase), 1);
            drvCommTask.AddCommIns(comIns);

            return drvCommTask;
        }

        /// <summary>
        /// Decodes the first instruction's two bytes as a UInt16; if the instruction is missing,
        /// MotorDataSource keeps its earlier value.
        /// </summary>
        private void ReadDrive_ParseCommTask(DrvCommTask task, MotorInfoBuffer data)
        {
            int index;
            DrvCommIns comIns;

            index = 0;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                data.MotorDataSource = BitConverter.ToUInt16(comIns.Buffer, 0);
            }
        }

        #endregion Drv-29

        #region Drv-1600~

        /// <summary>
        /// Unlike the read worker, this does not fetch the data source word, so the task holds 51
        /// instructions.
        /// </summary>
        private DrvCommTask ReadCurrentMotorInfo_CreateCommTask(int id, MotorInfoBuffer data, AxisInfo axisInfo)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;
            DrvCommIns comIns = null;
            UInt16 pn;

            pn = (UInt16)(0x640 + axisInfo.PnAddrBase);
            int commCount = 50;
            // With PnAddrBase 0 the loop reads 0x640 through 0x671, so instruction index 50 is the
            // check word at 0x672.
            for (int index = 0; index < commCount; index++)
            {
                comIns = CreateDrvCommIns_ReadPn(pn, 1);
                drvCommTask.AddCommIns(comIns);
                pn++;
            }

            pn = (UInt16)(0x672 + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_ReadPn(pn, 1);
            drvCommTask.AddCommIns(comIns);

            return drvCommTask;
        }

        /// <summary>
        /// Fills ReadBuffer bytes 0 to 99 from the 50 words but does not test the check word at
        /// index 50, so the task result is left unchanged here.
        /// </summary>
        private void ReadCurrrentMotorInfo_ParseCommTask(DrvCommTask task, MotorInfoBuffer data)
        {
            DrvCommIns comIns = null;

            int bufferIndex = 0;
            int commCount = 50;
            for (int index = 0; index < commCount; index++)
            {
                comIns = task.GetCommIns(index);
                Array.Copy(comIns.Buffer, 0, data.ReadBuffer, bufferIndex, 2);
                bufferIndex += 2;
            }
        }

        /// <summary>
        /// Builds the write image by starting from the block last read, overlaying every edited
        /// parameter, forcing word 0 to 1, then writing 50 words and their XOR check word.
        /// </summary>
        private DrvCommTask WriteMotorInfoToDrive_CreateCommTask(int id, MotorInfoBuffer data, DriveInfo drvInfo, AxisInfo axisInfo)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;
            DrvCommIns comIns = null;

            UInt16 checkWord = 0;
            UInt16 checkWord2 = 0;
            // Only bytes 0 and 1 of this array are filled before each write instruction is
            // created.
            byte[] writeBuffer = new byte[200];
            DriveFeature driveFeature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            // The motor model supplies the parameter ID list, which decides which fields of
            // WriteBuffer are overwritten.
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;

            // Copying ReadBuffer first preserves the words and bits that no parameter covers.
            Array.Copy(data.ReadBuffer, data.WriteBuffer, data.ReadBuffer.Length);

            // IDs are merged in list order. When two IDs share a word, each later merge acts on
            // the result of the earlier ones.
            UInt32[] parIDList = motor.GetParamIDList();
            int count = parIDList.Length;
            for (int index = 0; index < count; index++)
            {
                Write_GetParameter(data, parIDList[index], motor, axisInfo);
            }
            // Word 0 is forced to 1 after the parameters are applied, so an edited value for that
            // word never reaches the drive.
            data.WriteBuffer[0] = 1;
            data.WriteBuffer[1] = 0;

            UInt16 pn;

            // With base 0 the 50 words go to 0x640 through 0x671, and the check word then goes to
            // 0x672.
            pn = (UInt16)(0x640 + axisInfo.PnAddrBase);
            int commCount = 50;
            int bufferIndex = 0;
            for (int index = 0; index < commCount; index++)
            {
                Array.Copy(data.WriteBuffer, bufferIndex, writeBuffer, 0, 2);
                comIns = CreateDrvCommIns_WritePn(pn, 1, writeBuffer);
                drvCommTask.AddCommIns(comIns);
                // The XOR is taken over exactly the bytes sent. It is stored in CheckWordWrite and
                // written to 0x672 after the 50 words.
                checkWord2 = BitConverter.ToUInt16(writeBuffer, 0);
                // For example, if word 0 is 0x0001 and all other words are zero, checkWord ends as
                // 0x0001.
                checkWord ^= checkWord2;
                bufferIndex += 2;
                pn++;
            }

            // GetBytes uses the same byte order that ToUInt16 used above, so the drive receives
            // the check word exactly as it was computed.
            writeBuffer = BitConverter.GetBytes(checkWord);
            pn = (UInt16)(0x672 + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_WritePn(pn, 1, writeBuffer);
            drvCommTask.AddCommIns(comIns);

            // Kept so that ReadBackMotorInfo_ParseCommTask can compare the read-back block against
            // what was sent.
            data.CheckWordWrite = checkWord;

            return drvCommTask;
        }

        /*************************************/
        /*  Get需要写入的参数
        /*************************************/
        private void Write_GetParameter(MotorInfoBuffer data, UInt32 paramID, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            // paramID / 100 drops the sub-index. For example, ID (0x645 + base) * 100 + 2 gives
            // byte index 10.
            UInt32 byteIndex = (UInt32)(((paramID / 100) - (axisInfo.PnAddrBase + 0x640)) * 2);
            MotorParamBuffer parameterBuffer = data.GetParamByID(paramID);
            MotorParam parameter = motor.GetParamByID(paramID);
            if (parameterBuffer != null && parameter != null)
            {
                // A whole-word field copies ByteSize bytes of the edited value starting at its
                // byte index; a ByteSize above 2 spans the following word too.
                if (parameter.SubIndex == 0)
                {
                    Array.Copy(parameterBuffer.WriteBuffer, 0, data.WriteBuffer, byteIndex, parameterBuffer.ByteSize);
                }
                else
                {
                    if (parameter.DataType == 1)
                    {
                        byte[] buffer = new byte[2];
                        // DataByteSize bytes of the current word are copied out here, and the same
                        // count is copied back below.
                        Array.Copy(data.WriteBuffer, byteIndex, buffer, 0, parameter.DataByteSize);

                        UInt16 word2Write = BitConverter.ToUInt16(parameterBuffer.WriteBuffer, 0);
                        // Shifts the new value into place and clears bits outside the mask. The
                        // next lines clear those bits in the old word and OR in the new value,
                        // leaving neighbouring fields unchanged.
                        word2Write = (UInt16)((word2Write << parameter.BitOffset) & parameter.BitMask16Bit);
                        // For example, old word 0x1234, mask 0x0F00, offset 8 and new value 0x5
                        // give 0x1534.
                        UInt16 word = BitConverter.ToUInt16(buffer, 0);
                        word = (UInt16)(word & (~parameter.BitMask16Bit));
                        word |= word2Write;

                        // The low byte goes first, which is the same order ToUInt16 used to read
                        // the word.
                        buffer[0] = (byte)((word >> 0) & 0xFF);
                        buffer[1] = (byte)((word >> 8) & 0xFF);
                        Array.Copy(buffer, 0, data.WriteBuffer, byteIndex, parameter.DataByteSize);
                    }
                }
            }
        }

        /*************************************/
        /*  Save马达电子铭牌信息
        /*************************************/
        private int WriteMotorInfo_SaveToFlash(AxisInfo axisInfo)
        {
            // Returns 1 on success, 2 on a communication failure or timeout, and 7 when the worker
            // is asked to stop.
            DrvCommIns comIns;
            int ret;

            // The order of the three writes (0x5EB, then 0x5EE, then 0x5EA) is part of the save
            // sequence; keep it unchanged.
            UInt32 writeWord_32 = 2896997548;
            // The 32-bit value is written starting at 0x5EB with a count of 2, not the count of 1
            // used for the other writes.
            byte[] writeBuffer = BitConverter.GetBytes(writeWord_32);
            UInt16 pn = (UInt16)(0x5EB + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_WritePn(pn, 2, writeBuffer);
            // Any write that does not return 1 ends the sequence with 2 before the later writes
            // are sent.
            ret = ExecuteDrvCommIns(comIns);
            if (ret != 1)
            {
                return 2;
            }

            UInt16 writeWord = 0x00;
            writeBuffer = BitConverter.GetBytes(writeWord);
            pn = (UInt16)(0x5EE + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_WritePn(pn, 1, writeBuffer);
            ret = ExecuteDrvCommIns(comIns);
            if (ret != 1)
            {
                return 2;
            }

            // The value 4 written here is also the completion value that the poll below waits for
            // at 0x5EE.
            UInt16 writeWord2 = 0x04;
            writeBuffer = BitConverter.GetBytes(writeWord2);
            pn = (UInt16)(0x5EA + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_WritePn(pn, 1, writeBuffer);
            ret = ExecuteDrvCommIns(comIns);
            if (ret != 1)
            {
                return 2;
            }

            // Polls 0x5EE every 5 ms, up to 300 times (about 1.5 s plus the time each access
            // takes), until it reads 4. Polling also stops on a read error or a stop request.
            pn = (UInt16)(0x5EE + axisInfo.PnAddrBase);
            // The read instruction is built once and reset before each poll so that it can be
            // executed again.
            comIns = CreateDrvCommIns_ReadPn(pn, 1);
            int retryCount = 300;
            int index = 0;
            bool IsSuccess = false;
            do
            {
                Delay(5);
                comIns.Reset();
                ret = ExecuteDrvCommIns(comIns);
                // Here a read result of 2 is treated as a successful read, unlike the writes
                // above, where success is 1.
                if (ret == 2)
                {
                    writeWord = BitConverter.ToUInt16(comIns.Buffer, 0);
                    if (writeWord == writeWord2)
                    {
                        IsSuccess = true;
                    }
                }
                // The loop ends on success, on a stop request, after 300 polls, or on any result
                // other than 2.
                index++;
            } while (IsSuccess == false && isWaitToStop == false && index < retryCount && ret == 2);
            // A stop request overrides the outcome, even if success arrived on the last poll.
            if (isWaitToStop == false)
            {
                // Success on poll 1 leaves index at 1 and returns 1. Success on poll 300 leaves
                // index at 300, so this test sends the result to 2.
                if (IsSuccess == true && index < retryCount)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 7;
            }
        }

        /*************************************/
        /*  回读马达电子铭牌信息
        /*************************************/
        private void ReadBackMotorInfo_ParseCommTask(DrvCommTask task, MotorInfoBuffer data, AxisInfo axisInfo)
        {
            // Re-parses the block read back from the drive and sets the task result to 5 if its
            // XOR differs from the stored check word or is zero.
            DriveFeature driveFeature = theDrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            // If the drive feature or motor is missing, the method returns before the check words
            // are compared, so Result is not set to 5.
            if (driveFeature == null)
            {
                return;
            }
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }

            DrvCommIns comIns = null;
            UInt16 checkWord = 0;
            UInt16 word = 0;
            int bufferIndex = 0;
            int commCount = 50;
            for (int index = 0; index < commCount; index++)
            {
                comIns = task.GetCommIns(index);
                Array.Copy(comIns.Buffer, 0, data.ReadBuffer, bufferIndex, 2);
                bufferIndex += 2;
                word = BitConverter.ToUInt16(comIns.Buffer, 0);
                checkWord ^= word;
            }

            comIns = task.GetCommIns(commCount);
            UInt16 driveCheckWord = BitConverter.ToUInt16(comIns.Buffer, 0);

            // CheckWordRead is computed from the words read back, so the caller can compare it
            // with CheckWordWrite.
            data.CheckWordRead = checkWord;
            // For example, a written check of 0x0001, a read-back XOR of 0x0001 and a drive word
            // of 0x0001 pass. If any of the three differ, or the drive word is 0, Result becomes
            // 5.
            if (driveCheckWord != data.CheckWordRead || driveCheckWord != data.CheckWordWrite
                || driveCheckWord == 0)
            {
                task.Result = 5;
            }

            // These are the same fields, in the same order, as the read worker's parse. They are
            // unpacked even when Result is 5, so the buffers show what the drive now holds.
            Read_ParseParameter(data, 0x640, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x660, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x644, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x65F, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x64D, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x64F, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x651, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x653, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x655, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x657, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x659, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x65B, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x65C, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x645, 1, motor, axisInfo);
            Read_ParseParameter(data, 0x645, 2, motor, axisInfo);
            Read_ParseParameter(data, 0x647, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x65D, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x641, 1, motor, axisInfo);
            Read_ParseParameter(data, 0x641, 2, motor, axisInfo);
            Read_ParseParameter(data, 0x642, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x643, 0, motor, axisInfo);
            Read_ParseParameter(data, 0x668, 0, motor, axisInfo);
            // As in the read path, the last four bit fields are unpacked only for 620-series
            // drives.
            if (theDrvInfo.Is620Series())
            {
                Read_ParseParameter(data, 0x649, 1, motor, axisInfo);
                Read_ParseParameter(data, 0x649, 2, motor, axisInfo);
                Read_ParseParameter(data, 0x64A, 1, motor, axisInfo);
                Read_ParseParameter(data, 0x64B, 2, motor, axisInfo);
            }
        }

        /// <summary>
        /// pn excludes the axis base, and parID adds it back. For example, pn 0x641 with subidx 1
        /// and base 0 reads byte 2 and looks up ID 0x641 * 100 + 1.
        /// </summary>
        private void Read_ParseParameter(MotorInfoBuffer data, UInt32 pn, UInt32 subidx, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            UInt32 byteIndex = (pn - 0x640) * 2;
            UInt32 parID = (UInt32)((pn + axisInfo.PnAddrBase) * 100 + subidx);
            MotorParam para = motor.GetParamByID(parID);
            MotorParamBuffer parambuffer = data.GetParamByID(parID);
            if (para != null && parambuffer != null)
            {
                if (para.SubIndex == 0)
                {
                    Array.Copy(data.ReadBuffer, byteIndex, parambuffer.ReadBuffer, 0, parambuffer.ByteSize);
                }
                else
                {
                    if (para.DataType == 1)
                    {
                        byte[] buffer = new byte[2];
                        Array.Copy(data.ReadBuffer, byteIndex, buffer, 0, 2);
                        UInt16 word = BitConverter.ToUInt16(buffer, 0);
                        // For example, word 0x00F0 with mask 0x00F0 and offset 4 gives 0x000F.
                        word = (UInt16)((word & para.BitMask16Bit) >> para.BitOffset);
                        buffer[0] = (byte)((word >> 0) & 0xFF);
                        buffer[1] = (byte)((word >> 8) & 0xFF);
                        Array.Copy(buffer, 0, parambuffer.ReadBuffer, 0, parambuffer.ByteSize);
                    }
                }
            }
        }

        #endregion Drv-1600~

        /// <summary>
        /// Resolves message keys such as the write precheck error through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            string retString = LanguageManager.GetCommonString(stringName);
            return retString;
        }
    }

    /**************************************************************************************************************/

    public class MotorInfoWriteWorkerParameter : DrvCommWorkerParam
    {
        /// <summary>
        /// One instance serves the whole write session. It supplies the edited values in each
        /// MotorParamBuffer.WriteBuffer and receives the read-back values and check words.
        /// </summary>
        public MotorInfoBuffer MotorData
        {
            get { return motorData; }
            set { motorData = value; }
        }
        /// <summary>
        /// Left at null, it makes WriteMotorConfigData return before any drive task runs.
        /// </summary>
        private MotorInfoBuffer motorData = null;
    }
}
