/*
 * Writes a motor parameter set from the motor wizard into one drive axis on a worker thread, and
 * reports each stage through events. DoWork logs in and matches the online drive. Only on ReadOK
 * does it run WriteParameters, and it logs out on either result. WriteParameters reads the drive
 * state and aborts if writing is not allowed. It then reads the 50-word block at Pn1600 into the
 * shared dataBuffer, overlays the wizard's parameters onto a copy, appends an XOR check word and
 * control writes, and polls Pn1518 for confirmation. It then waits for the UI to set dialogResult
 * before the reset writes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using DeviceComm.Drive;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.Data;
using ServoLib.UI.LanguageX;
using System.Windows.Forms;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Stages are numbered by task ID 1 to 5 in order, so TaskStart and TaskEnd listeners can tell
    /// which step is running.
    /// </summary>
    public class MotorWizardWriteParametersWorker : DrvCommWorker
    {
        #region Event定义
        /// <summary>
        /// Raised with a localized message when the drive state read in task 1 forbids writing; the
        /// sequence then stops before anything is written.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckErrorBeforeWrite(this, e);
            }
        }
        /// <summary>
        /// Raised when the UI answer is anything other than OK, in which case the reset writes of
        /// task 5 are skipped.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckNotOkAtBeforeReset;
        protected void CheckNotOkAtBeforeReset_RaiseEvent(string message)
        {
            if (CheckNotOkAtBeforeReset != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Message = message;
                CheckNotOkAtBeforeReset(this, e);
            }
        }
        public event EventHandler<DrvCommWorkerEventArgs> WaitRebootFinish;
        protected void WaitRebootFinish_RaiseEvent(int progress)
        {
            if (WaitRebootFinish != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Progress = progress;
                WaitRebootFinish(this, e);
            }
        }
        /// <summary>
        /// Raised only after Reset_Confirm succeeds and a further 1000 ms delay has passed; the
        /// event args carry no data.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> RebootFinish;
        protected void RebootFinish_RaiseEvent()
        {
            if (RebootFinish != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                RebootFinish(this, e);
            }
        }
        #endregion Event定义
        /// <summary>
        /// Set by the UI from another thread and marked volatile so the worker's wait loop sees the
        /// change; WriteParameters sets it back to None after reading it, so the next run waits
        /// again.
        /// </summary>
        public volatile DialogResult dialogResult = DialogResult.None;
        public MotorWizardWriteParametersWorker()
        {
        }

        /// <summary>
        /// LogOut and WorkEnd_RaiseEvent run on both branches of the match result, so a failed
        /// match still closes the session and ends the work.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();

            uint matchRslt = MatchOnlineDriveInfo();
            if (matchRslt == (uint)CommDevice.Server.CommDeviceStatus.ReadOK)
            {
                MatchDriveInfoEnd_RaiseEvent(matchRslt);

                WriteParameters();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchRslt);
            }

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Kept as a field so the words parsed into ReadBuffer by task 2 are the ones task 3 copies
        /// into WriteBuffer; it is not cleared between runs.
        /// </summary>
        MotorInfoBuffer dataBuffer = new MotorInfoBuffer();

        private void WriteParameters()
        {
            // Each missing object ends the method silently, before any task event is raised.
            MotorWizardWorkerParameterX wkParam = theWorkerParam as MotorWizardWorkerParameterX;
            if (wkParam == null)
            {
                return;
            }
            MotorWizardDataX motorWizardData = wkParam.Data;
            if (motorWizardData == null)
            {
                return;
            }
            AxisInfo axisInfo = motorWizardData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }
            DriveFeature driveFeature = wkParam.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (driveFeature == null)
            {
                return;
            }
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }
            int id = 1;
            // Task 1 reads Pn1046 and Pn29 at the axis offset; parsing happens only on OK, and
            // TaskEnd still follows the 100 ms delay when the read fails.
            DrvCommTask task = ReadDriveState_CreateCommTask(id, motorWizardData, axisInfo);
            TaskStart_RaiseEvent(task);
            int result = ExecuteDrvCommTask(task);
            if (result == DrvCommTaskResult.OK)
            {
                ReadDriveState_ParseCommTask(task, motorWizardData);
            }

            Delay(100);

            TaskEnd_RaiseEvent(task);

            if (result != DrvCommTaskResult.OK)
            {
                return;
            }
            //0290 不处于允许写入的状态，禁止写
            if (motorWizardData.MotorDataSource != 1)
            {
                string errorString = GetCommonString("WriteError_DrvPn0290CantWrite");
                CheckErrorBeforeWrite_RaiseEvent(errorString);
                return;
            }
            // Tests bit 1 of Pn1046: for example 3 & 2 = 2 blocks the write, while 1 & 2 = 0 lets
            // it continue.
            if ((motorWizardData.Pn1046 & 2) == 2)
            {
                //驱动器使能的情况下不允许写入。
                string errorString = GetCommonString("Motor_DrvEnUnableWriteError");
                CheckErrorBeforeWrite_RaiseEvent(errorString);
                return;
            }

            id = 2;
            // Task 2 reads Pn1600 to Pn1650 one word each, 51 reads in all; the parser copies only
            // the first 50 into ReadBuffer.
            task = ReadCurrentMotorInfo_CreateCommTask(id, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);
            if (result == DrvCommTaskResult.OK)
            {
                ReadCurrrentMotorInfo_ParseCommTask(task, dataBuffer);
            }

            Delay(50);

            TaskEnd_RaiseEvent(task);

            if (result != DrvCommTaskResult.OK)
            {
                return;
            }
            id = 3;
            // Task 3 carries the whole write, including check word and control words; its
            // instructions are not parsed afterwards, only the result is checked.
            task = WriteMotorInfoToDrive_CreateCommTask(id, dataBuffer, motorWizardData, wkParam.DrvInfo, axisInfo);
            TaskStart_RaiseEvent(task);
            result = ExecuteDrvCommTask(task);

            Delay(50);
            TaskEnd_RaiseEvent(task);

            if (result != DrvCommTaskResult.OK)
            {
                return;
            }

            // Task 4 is not sent as a task; its Result comes from polling Pn1518 for status 4 and
            // reaches listeners through TaskEnd.
            id = 4;
            task = new DrvCommTask();
            task.ID = id;
            TaskStart_RaiseEvent(task);
            task.Result = WriteParameters_Confirm(axisInfo);
            TaskEnd_RaiseEvent(task);
            // Busy wait with no timeout: this thread stays here until the UI sets dialogResult, or
            // until isWaitToStop ends the wait, which is then treated as a refusal.
            while (dialogResult == DialogResult.None && !isWaitToStop)
            {
                //wait
            }
            //不能与返回功能冲突
            if (dialogResult != DialogResult.OK)
            {
                // Cleared before the event is raised, so a handler that starts a new run is not
                // affected by the old answer.
                dialogResult = DialogResult.None;
                string message = GetCommonString("Motor_CanceledReset");
                CheckNotOkAtBeforeReset_RaiseEvent(message);
            }
            else
            {
                dialogResult = DialogResult.None;
                id = 5;
                task = new DrvCommTask();
                task.ID = id;
                TaskStart_RaiseEvent(task);
                // On OK the code waits 1000 ms before RebootFinish; on failure only TaskEnd
                // reports the result.
                task.Result = Reset_Confirm(axisInfo, motorWizardData);
                if (task.Result == DrvCommTaskResult.OK)
                {
                    Delay(1000);
                    RebootFinish_RaiseEvent();
                }
                TaskEnd_RaiseEvent(task);
            }
        }

        /// <summary>
        /// Instruction order matters: the parser reads index 0 as Pn1046 and index 1 as Pn29.
        /// </summary>
        private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardDataX data, AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            ins = CreateDrvCommIns_ReadPn(1046 + pnAddrBase, 1);
            task.AddCommIns(ins);

            ins = CreateDrvCommIns_ReadPn(29 + pnAddrBase, 1);
            task.AddCommIns(ins);

            return task;
        }
        private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardDataX data)
        {
            int pnIndex = 0;
            DrvCommIns ins = task.GetCommIns(pnIndex);
            if (ins != null)
            {
                // The first two bytes of the reply are decoded with the machine's byte order.
                data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
            }

            pnIndex++;
            ins = task.GetCommIns(pnIndex);
            if (ins != null)
            {
                // Wizard writes continue only when this value is exactly 1.
                data.MotorDataSource = BitConverter.ToUInt16(ins.Buffer, 0);
            }
        }


        private DrvCommTask ReadCurrentMotorInfo_CreateCommTask(int id, AxisInfo axisInfo)
        {   
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            // The address is cut to ushort; for example a PnAddrBase of 2000 reads Pn3600 to
            // Pn3649, then Pn3650.
            ushort addr = (ushort)(1600 + axisInfo.PnAddrBase);
            int writeCount = 50;
            for (int i = 0; i < writeCount; i++)
            {
                ins = CreateDrvCommIns_ReadPn(addr, 1);
                task.AddCommIns(ins);
                addr += 1;
            }

            ins = CreateDrvCommIns_ReadPn((ushort)(1650 + axisInfo.PnAddrBase), 1);
            task.AddCommIns(ins);
            return task;
        }
        /// <summary>
        /// Word i from instruction i lands at ReadBuffer bytes 2i and 2i+1, so ReadBuffer must hold
        /// at least 100 bytes.
        /// </summary>
        private void ReadCurrrentMotorInfo_ParseCommTask(DrvCommTask task, MotorInfoBuffer data)
        {
            DrvCommIns ins = null;
            int pnAddrWord = 0;
            int writeCount = 50;
            for (int i = 0; i < writeCount; i++)
            {
                ins = task.GetCommIns(i);
                Array.Copy(ins.Buffer, 0, data.ReadBuffer, pnAddrWord, 2);
                pnAddrWord += 2;
            }
        }

        /// <summary>
        /// The drive receives the writes in this order: 50 block words, the check word at Pn1650,
        /// optional Pn46 and Pn829, a two-word value at Pn1515, and finally 4 at Pn1514.
        /// </summary>
        private DrvCommTask WriteMotorInfoToDrive_CreateCommTask(int id, MotorInfoBuffer dataBuffer, MotorWizardDataX data, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, AxisInfo axisInfo)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns ins = null;

            //计算校验和
            ushort validData = 0;
            ushort wData = 0;
            byte[] writeBuffer = new byte[200];
            DriveFeature driveFeature = drvInfo.GetDriveFeature(axisInfo.AxisIndex);
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            //更新写入缓冲区参数
            Array.Copy(dataBuffer.ReadBuffer, dataBuffer.WriteBuffer, dataBuffer.ReadBuffer.Length);
            // Each tracked ID overlays its bytes on WriteBuffer in list order, so a later ID at
            // the same offset replaces an earlier one.
            uint[] theLookupTrackList = data.theParameterTrackIDList.ToArray();
            int parameterCount = theLookupTrackList.Length;
            for (int i = 0; i < parameterCount; i++)
            {
                Write_GetParameter(dataBuffer, data, theLookupTrackList[i], motor, axisInfo);
            }
            //------加入写数据
            //写完成测试
            dataBuffer.WriteBuffer[0] = 0x1;
            // This is applied after the overlay, so word 0 is always sent as 1 (bytes 01 00),
            // whatever a tracked parameter put there.
            dataBuffer.WriteBuffer[1] = 0x0;
            //------加入写数据

            ushort addrW = (ushort)(1600 + axisInfo.PnAddrBase);
            int pnAddrWord = 0;
            int writeCount = 50;
            int count = 0;
            for (int i = 0; i < writeCount; i++)
            {
                Array.Copy(dataBuffer.WriteBuffer, pnAddrWord, writeBuffer, 0, 2);
                ins = CreateDrvCommIns_WritePn(addrW, 1, writeBuffer);
                task.AddCommIns(ins);
                wData = BitConverter.ToUInt16(writeBuffer, 0);
                // The check word is the XOR of all 50 words sent; for example the words 0x0001,
                // 0x0203 and 0 give 0x0202.
                validData ^= wData;

                pnAddrWord += 2;
                count++;
                addrW++;
            }

            //校验完成
            writeBuffer = BitConverter.GetBytes(validData);
            // Written right after the block, so the drive can check the 50 words against it.
            ins = CreateDrvCommIns_WritePn((ushort)(1650 + axisInfo.PnAddrBase), 1, writeBuffer);
            task.AddCommIns(ins);

            //电机设计人员要求，设置为电机速度Hall自学习（0:设置自动辨识电机Hall信号类型的值）
            if (data.EnableHallSelfLearn >= 0)
            {
                // Negative values skip this write; 0 and above are cut to ushort and written to
                // Pn46.
                ushort testValue = (ushort)data.EnableHallSelfLearn;
                byte[] com = BitConverter.GetBytes(testValue);
                ins = CreateDrvCommIns_WritePn((ushort)(46 + axisInfo.PnAddrBase), 1, com);
                task.AddCommIns(ins);
            }

            //写入制动电机使能
            if (data.BrakeEnableSwitch ==0 || data.BrakeEnableSwitch ==1)
            {
                // Pn829 is written only for 0 or 1; any other value leaves the drive's setting
                // unchanged.
                ushort testValue = (ushort)data.BrakeEnableSwitch;
                byte[] com = BitConverter.GetBytes(testValue);
                ins = CreateDrvCommIns_WritePn((ushort)(829 + axisInfo.PnAddrBase), 1, com);
                task.AddCommIns(ins);
            }
            // Kept on the buffer so the check word sent can be read back after the task is built.
            dataBuffer.CheckWordWrite = validData;
            uint val = 0xACACACAC;
            writeBuffer = BitConverter.GetBytes(val);
            ins = CreateDrvCommIns_WritePn((ushort)(1515 + axisInfo.PnAddrBase), 2, writeBuffer);
            task.AddCommIns(ins);

            ushort resetValue = 4;
            writeBuffer = BitConverter.GetBytes(resetValue);
            // Writing 4 to Pn1514 is the last instruction, and WriteParameters_Confirm waits for
            // Pn1518 to report the same 4.
            ins = CreateDrvCommIns_WritePn((ushort)(1514 + axisInfo.PnAddrBase), 1, writeBuffer);
            task.AddCommIns(ins);
            return task;
        }

        private void Write_GetParameter(MotorInfoBuffer dataBuffer, MotorWizardDataX data, uint paramID, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            // paramID / 100 gives the Pn number including the axis base. For example, with base 0,
            // ID 160512 gives Pn1605, so (1605 - 1600) * 2 = 10, and the value goes to bytes 10
            // and 11.
            uint offset = (paramID / 100 - axisInfo.PnAddrBase - 1600) * 2;
            MotorParamBuffer paramIns =  data.GetMotorParamByID(paramID);

            MotorParam param = motor.GetParamByID(paramID);
            if (paramIns != null && param != null)
            {
                // SubIndex 0 copies the whole ByteSize. Otherwise only 16-bit bit-field parameters
                // are merged, and other data types are left unchanged.
                if (param.SubIndex == 0)
                {
                    Array.Copy(paramIns.WriteBuffer, 0, dataBuffer.WriteBuffer, offset, (int)paramIns.ByteSize );
                }
                else
                {
                    if (param.DataType == (ushort)(IXRANEX.MotorLib.enum_MotorParamDataType.SixteenBitParamData))
                    {
                        byte[] originBuffer = new byte[2];
                        Array.Copy(dataBuffer.WriteBuffer, offset, originBuffer, 0, param.DataByteSize);

                        ushort validValue = BitConverter.ToUInt16(paramIns.WriteBuffer, 0);
                        // Example: value 3, BitOffset 4, mask 0x0030 gives 0x0030. The old word
                        // 0x1200 & ~0x0030 = 0x1200, and OR gives 0x1230, so the other bits are
                        // kept.
                        validValue = (ushort)((validValue << param.BitOffset) & param.BitMask16Bit);
                        ushort originValue = BitConverter.ToUInt16(originBuffer, 0);
                        originValue = (ushort)(originValue & ~param.BitMask16Bit);
                        originValue |= validValue;

                        // The merged word is stored low byte first, independent of machine byte
                        // order.
                        originBuffer[0] = (byte)(originValue & 0xFF);
                        originBuffer[1] = (byte)((originValue >> 8) & 0xFF);
                        Array.Copy(originBuffer, 0, dataBuffer.WriteBuffer, offset, param.DataByteSize);

                    }
                }
            }
        }


        /// <summary>
        /// Waits for the status 4 that task 3 requested through Pn1514.
        /// </summary>
        private int WriteParameters_Confirm(AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            return MonitorPn1518(4, pnAddrBase);
        }

        /// <summary>
        /// The first write goes through ExecuteDrvCommIns. The second goes straight to the comm
        /// server, with up to 1000 ms wait when it answers WaitResponse. Any status other than
        /// CommDone becomes CommError.
        /// </summary>
        private int Reset_Confirm(AxisInfo axisInfo, MotorWizardDataX data)
        {
            ushort operationNumber = 0xACA1;
            byte[] writeBuffer = BitConverter.GetBytes(operationNumber);
            ushort Pn11Addr = (ushort)(1515 + axisInfo.PnAddrBase);
            DrvCommIns ins = CreateDrvCommIns_WritePn(Pn11Addr, 1, writeBuffer);
            int result = this.ExecuteDrvCommIns(ins);
            if (result != DrvCommTaskResult.OK)
            {
                return DrvCommTaskResult.CommError;
            }

            operationNumber = 0xA501;
            writeBuffer = BitConverter.GetBytes(operationNumber);
            ushort Pn12Addr = (ushort)(1517 + axisInfo.PnAddrBase);
            ins = CreateDrvCommIns_WritePn(Pn12Addr, 1, writeBuffer);
            uint cmdRslt = theCommServer.WritePn(theConnID, ins.CmdList, writeBuffer);
            if (cmdRslt == (uint)CommDevice.Server.CommDeviceStatus.WaitResponse)
                cmdRslt = theCommServer_WaitCommDone(theConnID, 1000);
            if (cmdRslt != (uint)CommDevice.Server.CommDeviceStatus.CommDone)
                return DrvCommTaskResult.CommError;

            return DrvCommTaskResult.OK;
        }

        /// <summary>
        /// Runs three stages, each stopping at the first failure: 1 to Pn1514 and wait for status
        /// 1; the fixed two-word value to Pn1515; then 5 to Pn1514 and wait for status 5. Write
        /// failures become CommError, while monitor results, including Cancelled, are passed back
        /// unchanged.
        /// </summary>
        private int WriteBoard_Confirm(AxisInfo axisInfo)
        {
            uint pnAddrBase = axisInfo.PnAddrBase;
            //激活监视器
            ushort activeCode = 1;
            byte[] writeBuffer = BitConverter.GetBytes(activeCode);
            ushort addr = (ushort)(1514 + axisInfo.PnAddrBase);
            DrvCommIns executeCommand = CreateDrvCommIns_WritePn(addr, 1, writeBuffer);
            int cmdRslt = ExecuteDrvCommIns(executeCommand);
            if (cmdRslt != DrvCommTaskResult.OK)
            {
                return DrvCommTaskResult.CommError;
            }

            cmdRslt = MonitorPn1518(1, pnAddrBase);
            if (cmdRslt != DrvCommTaskResult.OK)
            {
                return cmdRslt;
            }

            uint testValue = 0xACACACAC;
            writeBuffer = BitConverter.GetBytes(testValue);
            addr = (ushort)(1515 + axisInfo.PnAddrBase);
            executeCommand = CreateDrvCommIns_WritePn(addr, 2, writeBuffer);
            cmdRslt = ExecuteDrvCommIns(executeCommand);
            if (cmdRslt != DrvCommTaskResult.OK)
            {
                return DrvCommTaskResult.CommError;
            }

            //激活烧写状态
            activeCode = 5;
            writeBuffer = BitConverter.GetBytes(activeCode);
            addr = (ushort)(1514 + axisInfo.PnAddrBase);
            executeCommand = CreateDrvCommIns_WritePn(addr, 1, writeBuffer);
            cmdRslt = ExecuteDrvCommIns(executeCommand);
            if (cmdRslt != DrvCommTaskResult.OK)
            {
                return DrvCommTaskResult.CommError;
            }

            return MonitorPn1518(5, pnAddrBase);
        }

        /// <summary>
        /// Polls Pn1518 every 5 ms, up to 300 reads (about 1500 ms), until it equals statusX. It
        /// returns Cancelled if a stop was requested, and fails on a read error or timeout.
        /// </summary>
        private int MonitorPn1518(int statusX, uint pnAddrBase)
        {
            // The same read instruction is reused on each pass; Reset clears it before every read.
            DrvCommIns executeCommand = CreateDrvCommIns_ReadPn(1518 + pnAddrBase, 1);

            ///设置检测次数/检测延时 最大检查1500ms
            int checkTimesMax = 300;
            int checkTimes = 0;
            bool loopCondition = false;
            int cmdRsult = -1;

            do
            {
                Delay(5);       //Write后应有时延
                executeCommand.Reset();
                cmdRsult = ExecuteDrvCommIns(executeCommand);
                if (cmdRsult == DrvCommInsResult.ReadOK)
                {
                    int cmdStatus = BitConverter.ToUInt16(executeCommand.Buffer, 0);
                    if (cmdStatus == statusX)
                    {
                        loopCondition = true;
                    }
                }
                checkTimes++;
            } while (!loopCondition && !isWaitToStop && checkTimes < checkTimesMax && cmdRsult == DrvCommInsResult.ReadOK);

            // A stop request wins even after a match, and a read error ends the loop as CommError.
            // A match counts only if checkTimes is still below 300 after the increment, so a match
            // on the 300th read gives CommError.
            if (isWaitToStop == false)
            {
                if (loopCondition && checkTimes < checkTimesMax)
                {
                    return DrvCommTaskResult.OK;
                }
                else
                {
                    return DrvCommTaskResult.CommError;
                }
            }
            else
            {
                return DrvCommTaskResult.Cancelled;
            }
        }

        /// <summary>
        /// 取得常量字符串
        /// </summary>
        /// <param name="stringName">字符串名称</param>
        /// <returns></returns>
        private string GetCommonString(string stringName)
        {
            // Keys such as "Motor_CanceledReset" are resolved by LanguageManager into the current
            // UI language.
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
