/*
 * Reads one axis's electronic nameplate data from a servo drive over the drive communication
 * layer. DoWork logs in and matches the online drive info, runs the nameplate read only when the
 * match result is 10000, then logs out and raises the end event. The read runs two tasks in order.
 * The first reads a single register into MotorDataSource and must return 1 before the second runs.
 * The second reads 52 registers, XOR-checks the first 50 words against a drive check word and
 * slices them into per-parameter buffers of the MotorInfoBuffer carried by
 * MotorInfoReadWorkerParameter.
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

    public class MotorInfoReadWorker : DrvCommWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            MatchDriveInfoStart_RaiseEvent();
            uint matchResult = MatchOnlineDriveInfo();
            // The end event carries the match result on both branches, so listeners see it whether
            // or not the read goes ahead.
            if (matchResult == 10000)
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
                ReadMotorInfoFromDrive();
            }
            else
            {
                MatchDriveInfoEnd_RaiseEvent(matchResult);
            }

            // LogOut is reached whether or not the match succeeded, pairing the LogIn above.
            LogOut();

            WorkEnd_RaiseEvent();
        }

        /**********************************************/
        /* 读取伺服上电子铭牌
        /**********************************************/
        private void ReadMotorInfoFromDrive()
        {
            // A missing worker parameter, motor buffer or axis info ends the read quietly, before
            // any task event is raised.
            MotorInfoReadWorkerParameter MotorInfoRdWorkerParam = theWorkerParam as MotorInfoReadWorkerParameter;
            if (MotorInfoRdWorkerParam == null)
            {
                return;
            }

            MotorInfoBuffer MotorData = MotorInfoRdWorkerParam.MotorData;
            if (MotorData == null)
            {
                return;
            }

            AxisInfo axisInfo = MotorData.AxisInfoObject;
            if (axisInfo == null)
            {
                return;
            }

            DrvCommTask commTask;
            int ret;
            /* Drv P0-29 */
            commTask = ReadMotorDataSource_CreateCommTask(1, axisInfo);
            TaskStart_RaiseEvent(commTask);
            ret = ExecuteDrvCommTask(commTask);
            if (ret == 1)
            {
                ReadMotorDataSource_ParseCommTask(commTask, MotorData);
            }
            // TaskEnd is raised even when the task fails, so each TaskStart has its end; any
            // result other than 1 then stops before the nameplate task.
            TaskEnd_RaiseEvent(commTask);

            if (ret != 1)
            {
                return;
            }

            /* Drv读取从Drv-1600到伺服电子铭牌 */
            commTask = ReadMotorInfoFromDrive_CreateCommTask(2, MotorData, axisInfo);
            TaskStart_RaiseEvent(commTask);
            ret = ExecuteDrvCommTask(commTask);
            if (ret == 1)
            {
                ReadMotorInfoFromDrive_ParseCommTask(commTask, MotorData, axisInfo);
            }
            TaskEnd_RaiseEvent(commTask);
        }

        #region Drv-29

        private DrvCommTask ReadMotorDataSource_CreateCommTask(int id, AxisInfo axisInfo)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;
            DrvCommIns comIns;

            // The register address is offset by the axis's PnAddrBase, and only one register is
            // requested.
            comIns = CreateDrvCommIns_ReadPn((uint)(0x1D + axisInfo.PnAddrBase), 1);
            drvCommTask.AddCommIns(comIns);

            return drvCommTask;
        }

        private void ReadMotorDataSource_ParseCommTask(DrvCommTask task, MotorInfoBuffer data)
        {
            int index;
            DrvCommIns comIns;

            index = 0;
            comIns = task.GetCommIns(index);
            if (comIns != null)
            {
                // The first two reply bytes are decoded with BitConverter in the machine's byte
                // order.
                data.MotorDataSource = BitConverter.ToUInt16(comIns.Buffer, 0);
            }
        }

        #endregion Drv-29

        #region Drv-1600~

        private DrvCommTask ReadMotorInfoFromDrive_CreateCommTask(int id, MotorInfoBuffer data, AxisInfo axisInfo)
        {
            DrvCommTask drvCommTask = new DrvCommTask();
            drvCommTask.ID = id;
            DrvCommIns comIns = null;
            UInt16 pn;

            // The parser relies on this order: indices 0 to 49 read consecutive registers from
            // 0x640, index 50 reads 0x672, the register just past that block, as the check word,
            // and index 51 rereads 0x1D for MotorDataSource, all offset by PnAddrBase.
            pn = (UInt16)(0x640 + axisInfo.PnAddrBase);
            // This count must match commCount in the parser, or the check word and data source
            // indices shift.
            int commCount = 50;
            for (int index = 0; index < commCount; index++)
            {
                comIns = CreateDrvCommIns_ReadPn(pn, 1);
                drvCommTask.AddCommIns(comIns);
                pn++;
            }

            pn = (UInt16)(0x672 + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_ReadPn(pn, 1);
            drvCommTask.AddCommIns(comIns);

            pn = (UInt16)(0x1D + axisInfo.PnAddrBase);
            comIns = CreateDrvCommIns_ReadPn(pn, 1);
            drvCommTask.AddCommIns(comIns);

            return drvCommTask;
        }

        private void ReadMotorInfoFromDrive_ParseCommTask(DrvCommTask task, MotorInfoBuffer data, AxisInfo axisInfo)
        {
            DrvCommIns comIns = null;

            // Parameter IDs come from the drive feature's motor definition; if it or its motor is
            // missing, nothing is copied and the task result stays as returned.
            DriveFeature driveFeature = theDrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (driveFeature == null)
            {
                return;
            }
            IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }

            UInt16 checkWord = 0;
            UInt16 word = 0;
            int bufferIndex = 0;
            int commCount = 50;
            for (int index = 0; index < commCount; index++)
            {
                comIns = task.GetCommIns(index);
                // Register 0x640 + n lands at bytes 2n and 2n+1 of data.ReadBuffer, so that buffer
                // needs at least 100 bytes.
                Array.Copy(comIns.Buffer, 0, data.ReadBuffer, bufferIndex, 2);
                bufferIndex += 2;
                word = BitConverter.ToUInt16(comIns.Buffer, 0);
                // All 50 words are XORed together; for example, words 0x0003 and 0x0005 alone
                // would give 0x0006.
                checkWord ^= word;
            }

            comIns = task.GetCommIns(commCount);
            UInt16 driveCheckWord = BitConverter.ToUInt16(comIns.Buffer, 0);

            comIns = task.GetCommIns(commCount + 1);
            data.MotorDataSource = BitConverter.ToUInt16(comIns.Buffer, 0);

            // A mismatch or a zero check word sets the task result to 4, but the parsing below
            // still runs.
            if (driveCheckWord != checkWord || driveCheckWord == 0)
            {
                task.Result = 4;
            }

            // The registers here are unshifted because Read_ParseParameter adds PnAddrBase only to
            // the parameter ID, not to the byte offset.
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
            // The last four fields are parsed only when the drive info reports the 620 series.
            if (theDrvInfo.Is620Series())
            {
                Read_ParseParameter(data, 0x649, 1, motor, axisInfo);
                Read_ParseParameter(data, 0x649, 2, motor, axisInfo);
                Read_ParseParameter(data, 0x64A, 1, motor, axisInfo);
                Read_ParseParameter(data, 0x64B, 2, motor, axisInfo);
            }
        }

        /// <summary>
        /// For example, pn 0x645, subidx 1 and PnAddrBase 0 give byteIndex 10 and parID 160501. A
        /// parameter missing from either the motor definition or the buffer is skipped.
        /// </summary>
        private void Read_ParseParameter(MotorInfoBuffer data, UInt32 pn, UInt32 subidx, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
        {
            UInt32 byteIndex = (pn - 0x640) * 2;
            UInt32 parID = (UInt32)((pn + axisInfo.PnAddrBase) * 100 + subidx);
            MotorParam para = motor.GetParamByID(parID);
            MotorParamBuffer parambuffer = data.GetParamByID(parID);
            if (para != null && parambuffer != null)
            {
                // Sub-index 0 means a whole parameter: ByteSize bytes are copied from the offset,
                // so a wider parameter runs into the following words.
                if (para.SubIndex == 0)
                {
                    Array.Copy(data.ReadBuffer, byteIndex, parambuffer.ReadBuffer, 0, parambuffer.ByteSize);
                }
                else
                {
                    // Bit fields are extracted only for DataType 1; other types with a nonzero
                    // sub-index leave the buffer untouched.
                    if (para.DataType == 1)
                    {
                        byte[] buffer = new byte[2];
                        Array.Copy(data.ReadBuffer, byteIndex, buffer, 0, 2);
                        UInt16 word = BitConverter.ToUInt16(buffer, 0);
                        // The word is masked, then shifted down; for example, word 0x00F3 with
                        // mask 0x00F0 and offset 4 gives 0x000F.
                        word = (UInt16)((word & para.BitMask16Bit) >> para.BitOffset);
                        // The low byte is written first, so a 1-byte parameter receives only the
                        // low byte of the field.
                        buffer[0] = (byte)((word >> 0) & 0xFF);
                        buffer[1] = (byte)((word >> 8) & 0xFF);
                        Array.Copy(buffer, 0, parambuffer.ReadBuffer, 0, parambuffer.ByteSize);
                    }
                }
            }
        }

        #endregion Drv-1600~
    }

    /*****************************************************************************************/

    public class MotorInfoReadWorkerParameter : DrvCommWorkerParam
    {
        public MotorInfoBuffer MotorData
        {
            get { return motorData; }
            set { motorData = value; }
        }
        private MotorInfoBuffer motorData = null;
    }
}
