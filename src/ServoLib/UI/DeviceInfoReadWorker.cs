/*
 * Reads a drive's identity registers and, for supported drives, one or two motor parameter blocks,
 * and fills the DeviceInfoData carried in the worker parameter. DoWork brackets one read pass with
 * start and log-in calls before it and log-out and end calls after it. ReadDeviceInfoFromDrive
 * runs up to three tasks in order: each is built by a CreateCommTask method, executed, and copied
 * out by a ParseCommTask method only when execution returns 1. Task 1 fills data.Buffer with Pn29
 * and Pn1300-Pn1359, and five of those values produce the drive description that decides whether
 * task 2 (axis 0, MotorInfo) and task 3 (axis 1, MotorInfo2) run. Motor tasks read 52 single
 * registers, check an XOR checksum and slice the values into per-parameter buffers keyed by
 * parameter ID.
 */
using System;
using DeviceComm.Drive;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    /// <summary>
    /// DeviceInfoReadWorker
    /// </summary>
    public class DeviceInfoReadWorker : DeviceComm.Drive.DrvCommWorker
    {
        /// <summary>
        /// 在Active状态下，按住状态进行读取。
        /// </summary>
        protected override void DoWork()
        {
            this.WorkStart_RaiseEvent();
            // Log-in comes before any task is executed; all reads in ReadDeviceInfoFromDrive run
            // while logged in.
            this.LogIn();

            //忽略开发版本，进行兼容性读取。
            this.ReadDeviceInfoFromDrive();
            // There is no try/finally, so an exception thrown during the reads skips LogOut and
            // WorkEnd_RaiseEvent.
            this.LogOut();
            this.WorkEnd_RaiseEvent();
        }

        // 辅助读取函数。
        /// <summary>
        /// 需要的参数要在Worker的theWorkerParam中设定。
        /// </summary>
        private void ReadDeviceInfoFromDrive()
        {
            // Without a DeviceInfoReadWorkerParameter carrying Data, nothing is read.
            DeviceInfoReadWorkerParameter param = this.theWorkerParam as DeviceInfoReadWorkerParameter;
            if (param == null)
            {
                return;
            }
            DeviceInfoData data = param.Data;
            if (data == null)
            {
                return;
            }


            //
            // 读取任务1。基础信息，获取驱动器信息。
            //          
            DrvCommTask task = this.ReadDriveInfo_CreateCommTask(1);
            // Start and end events bracket each task whatever its result, so listeners see every
            // started task finish.
            this.TaskStart_RaiseEvent(task);
            // Only a return of 1 counts as success here; any other value skips parsing and leaves
            // data.Buffer holding whatever it held before.
            int ret = this.ExecuteDrvCommTask(task);
            if (ret == 1)
            {
                this.ReadDriveInfo_ParseCommTask(task, data);
            }
            this.TaskEnd_RaiseEvent(task);

            // 若通信不成功，则退出该函数。
            if (ret == 1)
            {
                // PnDataIndex maps each address to its byte offset, e.g. 1327 -> 2 + 27 * 2 = 56.
                int dataIndex = this.PnDataIndex(1327);
                // BitConverter reads the two raw bytes copied from the instruction buffer in host
                // byte order.
                UInt16 pn1327 = System.BitConverter.ToUInt16(data.Buffer, dataIndex);
                dataIndex = this.PnDataIndex(1330);
                UInt16 pn1330 = System.BitConverter.ToUInt16(data.Buffer, dataIndex);
                dataIndex = this.PnDataIndex(1333);
                UInt16 pn1333 = System.BitConverter.ToUInt16(data.Buffer, dataIndex);
                dataIndex = this.PnDataIndex(1334);
                UInt16 pn1334 = System.BitConverter.ToUInt16(data.Buffer, dataIndex);
                // Another example of the offset: Pn1335 -> 2 + 35 * 2 = 72.
                dataIndex = this.PnDataIndex(1335);
                UInt16 pn1335 = System.BitConverter.ToUInt16(data.Buffer, dataIndex);
                // A null result from GetDriveInfo is checked below and ends the pass after task 1.
                data.DrvInfo_Read = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(pn1327, pn1330, pn1333, pn1334, pn1335);
            }
            else
            {
                // Cleared so callers do not see identity data from an earlier run.
                data.DrvInfo_Read = null;
                return;
            }
            // 检验参数是否合法，不合法则退出。
            if (data.DrvInfo_Read == null)
            {
                return;
            }
            // Motor reads need the drive-level motor configuration feature and an RX platform
            // series drive; on these early returns MotorInfo and MotorInfo2 are left as they were.
            if (!data.DrvInfo_Read.DrvFeature.MotorConfigEnabled)
            {
                return;
            }
            if (!data.DrvInfo_Read.IsRxPlatformSeries())
            {
                return;
            }

            //
            // 读取任务2。电机信息，偏移0。
            //
            int vmdIndex = 0;
            // The buffer entries are created from the motor's parameter list before parsing copies
            // values into them.
            this.InitializeMotorInfoBuffer(data.DrvInfo_Read, data.MotorInfo, vmdIndex);
            // Axis index 0 makes the task use axis 0's PnAddrBase, and the parsed values go into
            // data.MotorInfo.
            DrvCommTask task2 = this.ReadMotorInfoFromDrive_CreateCommTask(2, data.DrvInfo_Read, data.MotorInfo, vmdIndex);
            this.TaskStart_RaiseEvent(task2);
            // ret is reused; its value after this call is not checked again before task 3.
            ret = this.ExecuteDrvCommTask(task2);
            // Parsing runs only on a successful read; it can still set Result to 4 on a checksum
            // mismatch.
            if (ret == 1)
            {
                this.ReadMotorInfoFromDrive_ParseCommTask(task2, data.DrvInfo_Read, data.MotorInfo, vmdIndex);
            }
            // The series check that follows does not depend on task 2's outcome, so a failed or
            // checksum-flagged task 2 still lets task 3 run.
            this.TaskEnd_RaiseEvent(task2);


            //
            // 读取任务3。电机信息，偏移1。
            //
            vmdIndex = 1;
            
            //
            // 判断是否需要继续读取后续的电机信息参数。
            //
            if (!data.DrvInfo_Read.IsLTS600Series() && !data.DrvInfo_Read.IsLES600Series())
            {
                // 不符合条件，退出。
                return;
            }


            // 符合条件，继续读取。
            this.InitializeMotorInfoBuffer(data.DrvInfo_Read, data.MotorInfo2, vmdIndex);
            // Axis 1 is read only for LTS600 or LES600 series drives, using axis 1's address base
            // and filling MotorInfo2.
            DrvCommTask task3 = this.ReadMotorInfoFromDrive_CreateCommTask(3, data.DrvInfo_Read, data.MotorInfo2, vmdIndex);
            this.TaskStart_RaiseEvent(task3);
            ret = this.ExecuteDrvCommTask(task3);
            if (ret == 1)
            {
                this.ReadMotorInfoFromDrive_ParseCommTask(task3, data.DrvInfo_Read, data.MotorInfo2, vmdIndex);
            }
            this.TaskEnd_RaiseEvent(task3);

        }

        // 辅助读取函数。
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id)
        {
            // The task holds 7 read instructions, 61 registers in all: Pn29 and then six blocks of
            // 10.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // Pn29 comes first so it takes bytes 0-1, and 1300 starts at offset 2 as PnDataIndex
            // assumes.
            DrvCommIns ins = this.CreateDrvCommIns_ReadPn(29, 1);
            // ReadDriveInfo_ParseCommTask fetches instructions by position 0-6, so the order of
            // AddCommIns calls here must match the parse order.
            task.AddCommIns(ins);
            // 10 registers per read, 20 bytes, copied in order into consecutive 20-byte slots.
            ins = this.CreateDrvCommIns_ReadPn(1300, 10);
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn(1310, 10);
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn(1320, 10);
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn(1330, 10);
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn(1340, 10);
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn(1350, 10);
            task.AddCommIns(ins);

            return task;
        }

        // 辅助读取函数。buffer数据解析。
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, DeviceInfoData data)
        {
            // Final layout: bytes 0-1 Pn29, then Pn1300-Pn1359 at 2 + (pn - 1300) * 2, 122 bytes
            // in all.
            int theIndex = 0;
            int taskInsIndex = 0;
            // An instruction that comes back null leaves its slot's bytes in data.Buffer
            // unchanged.
            DrvCommIns ins = task.GetCommIns(taskInsIndex);

            if (ins != null)
            {
                //Pn29，2个字节
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 2);
            }
            // The offset advances even when an instruction is missing, so values keep fixed
            // positions.
            theIndex += 2;
            taskInsIndex++;

            ins = task.GetCommIns(taskInsIndex);
            if (ins != null)
            {
                //1300-1309，共20byte
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 20);
            }
            theIndex += 20;
            taskInsIndex++;

            ins = task.GetCommIns(taskInsIndex);
            if (ins != null)
            {
                //1310-1319，共20byte
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 20);
            }
            theIndex += 20;
            taskInsIndex++;

            ins = task.GetCommIns(taskInsIndex);
            if (ins != null)
            {
                //1320-1329，共20byte
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 20);
            }
            theIndex += 20;
            taskInsIndex++;

            ins = task.GetCommIns(taskInsIndex);
            if (ins != null)
            {
                //1330-1339，共20byte
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 20);
            }
            theIndex += 20;
            taskInsIndex++;

            ins = task.GetCommIns(taskInsIndex);
            if (ins != null)
            {
                //1340-1349，共20byte
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 20);
            }
            theIndex += 20;
            taskInsIndex++;

            ins = task.GetCommIns(taskInsIndex);
            if (ins != null)
            {
                //1350-1359，共20byte
                Array.Copy(ins.Buffer, 0, data.Buffer, theIndex, 20);
            }
            theIndex += 20;
            taskInsIndex++;


            // BufferSize is therefore always 2 + 6 * 20 = 122, even when some copies were skipped.
            data.BufferSize = theIndex;
        }

        /// <summary>
        /// 获取Buffer中参数所在的索引值。
        /// </summary>
        /// <param name="pnAddr"></param>
        /// <returns></returns>
        private int PnDataIndex(int pnAddr)
        {
            // Valid only for Pn1300-Pn1359, the range placed after the 2-byte Pn29 value.
            int dataIndex = 2 + (pnAddr - 1300) * 2;
            // Example at the top of the range: Pn1359 -> 2 + 59 * 2 = 120, the last two bytes of
            // the 122-byte block.
            return dataIndex;
        }

        // 辅助。
        private void InitializeMotorInfoBuffer(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, MotorInfoBuffer data, int axisIdx)
        {
            // Any missing feature, config, motor or parameter list leaves the buffer as it is.
            DriveFeature featureOfAxis = drvInfo.GetDriveFeature(axisIdx);

            if (featureOfAxis == null)
            {
                return;
            }

            if (!featureOfAxis.MotorConfigEnabled)
            {
                return;
            }


            //读取电机参数列表
            IXRANEX.MotorLib.Motor motor = featureOfAxis.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }

            // The ID list is used only for its length; each parameter is then fetched by position
            // i.
            UInt32[] allParamIDList = motor.GetParamIDList();
            if (allParamIDList == null)
            {
                return;
            }

            IXRANEX.MotorLib.MotorParam param = null;
            MotorParamBuffer dataOfMotor = null;
            int count = allParamIDList.Length;
            for (int i = 0; i < count; i++)
            {
                // Positions that return no parameter are skipped, so the buffer can end up with
                // fewer entries than the list length.
                param = motor.GetParamByIndex(i);
                if (param == null)
                {
                    continue;
                }

                // Each entry records only the ID and ByteSize here; Read_ParseParameter later
                // fills its ReadBuffer with at most ByteSize bytes.
                dataOfMotor = new MotorParamBuffer();
                dataOfMotor.ID = param.ID;
                dataOfMotor.ByteSize = param.DataByteSize;

                // Entries are keyed by parameter ID so Read_ParseParameter can find them.
                data.Add(dataOfMotor.ID, dataOfMotor);
            }
        }


        /// <summary>
        /// 创建读取电机信息参数的任务。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="drvInfo"></param>
        /// <param name="data"></param>
        /// <param name="axisIdx"></param>
        /// <returns></returns>
        private DrvCommTask ReadMotorInfoFromDrive_CreateCommTask(int id, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, MotorInfoBuffer data, int axisIdx)
        {
            // PnAddrBase shifts every address for this axis: with base B the block is 1600+B to
            // 1649+B, followed by 1650+B and 29+B.
            DriveFeature featureOfAxis = drvInfo.GetDriveFeature(axisIdx);

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns ins = null;
            // One read per register from 1600 to 1649, shifted by the axis address base.
            UInt16 pnAddr = (UInt16)(1600 + featureOfAxis.PnAddrBase);
            int pnCount = 50;
            int i = 0;
            while (i < pnCount)
            {
                // One single-register instruction per address places register 1600+B+k at
                // instruction index k (0-49), which the parser walks in the same order.
                ins = this.CreateDrvCommIns_ReadPn(pnAddr, 1);
                task.AddCommIns(ins);
                pnAddr += 1;

                i++;
            }
            
            
            //校验和数据源
            ins = this.CreateDrvCommIns_ReadPn((UInt16)(1650 + featureOfAxis.PnAddrBase), 1);
            // The checksum word sits at instruction index 50 and the data-source word at index 51;
            // the parser reads them at exactly these positions.
            task.AddCommIns(ins);
            ins = this.CreateDrvCommIns_ReadPn((UInt16)(29 + featureOfAxis.PnAddrBase), 1);
            task.AddCommIns(ins);

            return task;
        }

        // 辅助读取函数。buffer数据解析；校验不一致时Task.Result设置为校验失败。
        private void ReadMotorInfoFromDrive_ParseCommTask(DrvCommTask task, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo_Read, MotorInfoBuffer data, int axisIdx)
        {
            // These early returns leave task.Result as set by the execution, with no checksum
            // check and no parsed values.
            if (drvInfo_Read == null)
            {
                return;
            }
            DriveFeature featureOfAxis = drvInfo_Read.GetDriveFeature(axisIdx);
            if (featureOfAxis == null)
	        {
                return;
	        }
            if (!featureOfAxis.MotorConfigEnabled)
            {
                return;
            }

            DrvCommIns ins = null;


            // A null motor is checked only after the checksum step, so MotorDataSource and the
            // checksum result are still recorded.
            IXRANEX.MotorLib.Motor motor = featureOfAxis.MotorCfg.TheMotor;

            //校验
            UInt16 sum = 0;
            UInt16 insSum = 0;
            //==============================
            Int32 bufferIndex = 0;
            //读取Pn1600-Pn1649
            int insIndex = 0;
            int pnCount = 50;
            // Expects all 50 instructions with buffers; a missing one throws here.
            while (insIndex < pnCount)
            {
                ins = task.GetCommIns(insIndex);
                // Register 1600+B+k lands at ReadBuffer offset 2k, so the 50 registers fill bytes
                // 0-99.
                Array.Copy(ins.Buffer, 0, data.ReadBuffer, bufferIndex, 2);//每个参数占用2byte。
                bufferIndex += 2;

                // XOR example: register values 0x0001 and 0x0003 combine to 0x0002; reading any
                // register twice would cancel it out.
                insSum = System.BitConverter.ToUInt16(ins.Buffer, 0);
                // The checksum is the XOR of all 50 16-bit values.
                sum = (UInt16)(sum ^ insSum);

                insIndex++;
            }


            //Pn1650作为校验
            ins = task.GetCommIns(insIndex);
            // A stored checksum of 0 also counts as a failure, so an all-zero block, whose XOR is
            // 0, never passes.
            UInt16 insSumSrc = System.BitConverter.ToUInt16(ins.Buffer, 0);
            insIndex++;

            //Pn29作为数据源
            ins = task.GetCommIns(insIndex);
            // The data-source word is stored whatever the checksum outcome.
            data.MotorDataSource = System.BitConverter.ToUInt16(ins.Buffer, 0);
            //如果源数据和读到的数据的校验不一致则报错。
            if (insSumSrc != sum || insSumSrc == 0)
            {
                // 4 marks a checksum failure; values are still parsed below.
                task.Result = 4;
            }
            //==============================

            if (motor == null)
            {
                return;
            }

            // Parameter IDs are (register + base) * 100 + sub-index; e.g. base 0, Pn1605 sub 2 ->
            // 160502.
            UInt32 pnAddrBase = featureOfAxis.PnAddrBase;

            //N*100+n, n为参数参数编号1-20
            UInt32 theParamID;

            //1600
            theParamID = (1600 + pnAddrBase) * 100;
            // Each call reads only data.ReadBuffer and writes only its own parameter's buffer, so
            // the order of these calls does not change the result; 22 parameters are extracted in
            // all.
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1632
            theParamID = (1632 + pnAddrBase) * 100;
            // Pn1632 lies at ReadBuffer offset (1632 - 1600) * 2 = 64.
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1604
            theParamID = (1604 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1631
            theParamID = (1631 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1613
            theParamID = (1613 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1615
            theParamID = (1615 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1617
            theParamID = (1617 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1619
            theParamID = (1619 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1621
            theParamID = (1621 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1623
            theParamID = (1623 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1625
            theParamID = (1625 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1627
            theParamID = (1627 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1628
            theParamID = (1628 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1605, 1
            theParamID = (1605 + pnAddrBase) * 100 + 1;
            // Sub-indices 1 and 2 take separate bit fields from the same register, here offset
            // (1605 - 1600) * 2 = 10.
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1605, 2
            theParamID = (1605 + pnAddrBase) * 100 + 2;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1607
            theParamID = (1607 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1629
            theParamID = (1629 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1601, 1
            theParamID = (1601 + pnAddrBase) * 100 + 1;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1601, 2
            theParamID = (1601 + pnAddrBase) * 100 + 2;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1602
            theParamID = (1602 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            //1603
            theParamID = (1603 + pnAddrBase) * 100;
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);

            // 电机的温度系数。
            theParamID = (1640 + pnAddrBase) * 100;
            // Pn1640 is read from offset (1640 - 1600) * 2 = 80.
            this.Read_ParseParameter(data, theParamID, pnAddrBase, motor);
        }
        /// <summary>
        /// Copies one parameter's bytes out of the 100-byte motor block into that parameter's own
        /// buffer; an ID missing from either the motor or the buffer is skipped without notice.
        /// </summary>
        private void Read_ParseParameter(MotorInfoBuffer data, UInt32 paramID, UInt32 pnAddrBase, IXRANEX.MotorLib.Motor motor)
        {
            // Turns the ID into a byte offset, e.g. (1605 + base) * 100 + 2 -> (1605 - 1600) * 2 =
            // 10.
            UInt32 readBufferIndex = paramID / 100;
            readBufferIndex = readBufferIndex - (1600 + pnAddrBase);
            readBufferIndex = readBufferIndex * 2;
            
            IXRANEX.MotorLib.MotorParam motorParam = motor.GetParamByID(paramID);
            // The buffer entry exists only if InitializeMotorInfoBuffer created it from the
            // motor's parameter list before this task was parsed.
            MotorParamBuffer buffer = data.GetParamByID(paramID);

            if (motorParam != null && buffer != null)
            {
                // Whole-register values copy ByteSize bytes straight from the read block.
                if (motorParam.SubIndex == 0)
                {
                    // ByteSize bytes are taken from this register onward, so a ByteSize of 4 would
                    // include the following register as well.
                    Array.Copy(data.ReadBuffer, readBufferIndex, buffer.ReadBuffer, 0, buffer.ByteSize);
                }
                else
                {
                    // For bit fields, only DataType 1 (16-bit) is extracted; other types leave the
                    // buffer unchanged.
                    if (motorParam.DataType == 1)
                    {
                        byte[] b16ValueBuffer = new byte[2];
                        Array.Copy(data.ReadBuffer, readBufferIndex, b16ValueBuffer, 0, 2);
                        UInt16 svoValue = System.BitConverter.ToUInt16(b16ValueBuffer, 0);
                        // Mask first, then shift the field down to bit 0; the result is written
                        // back little-endian.
                        svoValue = (UInt16)((svoValue & motorParam.BitMask16Bit) >> motorParam.BitOffset);
                        b16ValueBuffer[0] = (byte)(svoValue & 0xFF);
                        b16ValueBuffer[1] = (byte)((svoValue >> 8) & 0xFF);
                        // Only the first ByteSize bytes of the extracted field are copied, e.g. a
                        // ByteSize of 1 keeps only the low byte.
                        Array.Copy(b16ValueBuffer, 0, buffer.ReadBuffer, 0, buffer.ByteSize);
                    }
                }
            }
        }
    }
}
