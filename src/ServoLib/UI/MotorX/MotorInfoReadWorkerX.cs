/*
 * Reads one axis's motor info block from the drive after logging in and confirming the online
 * drive matches. Task 1 reads the motor data source word, and only if it succeeds does task 2 read
 * 50 consecutive words starting at parameter 1600 plus the axis base, then a checksum word, the
 * data source word and the brake switch word. Parsing copies the 50 words into the buffer's
 * ReadBuffer, XORs them against the drive checksum, and then spreads the raw bytes into
 * per-parameter buffers by walking the MotorInfoParams table.
 */
using System;
using ServoLib.Data;

namespace ServoLib.UI.MotorX
{
	/// TaskID     TaskName
	/// 1          ReadMotorDataSourceTask
	/// 2          ReadMotorInfoFromDriveTask
	public class MotorInfoReadWorkerX : DeviceComm.Drive.DrvCommWorker
	{
		/// <summary>
		/// Word N of the block belongs to parameter MotorInfoPnStart + N and sits at byte offset N
		/// * 2 of ReadBuffer, so 50 words fill 100 bytes.
		/// </summary>
		private const uint MotorInfoPnStart = 1600;
		private const int MotorInfoWordCount = 50;

		// Parameter number and sub index of every motor info entry, in parse order.
		private static readonly uint[,] MotorInfoParams =
		{
			{ 1600, 0 }, { 1632, 0 }, { 1604, 0 }, { 1631, 0 }, { 1613, 0 },
			{ 1615, 0 }, { 1617, 0 }, { 1619, 0 }, { 1621, 0 }, { 1623, 0 },
			{ 1625, 0 }, { 1627, 0 }, { 1628, 0 }, { 1605, 1 }, { 1605, 2 },
			{ 1607, 0 }, { 1629, 0 }, { 1601, 1 }, { 1601, 2 }, { 1602, 0 },
			{ 1603, 0 }, { 1640, 0 }, { 1609, 1 }, { 1609, 2 }, { 1610, 1 },
			{ 1611, 2 },
		};

		protected override void DoWork()
		{
			WorkStart_RaiseEvent(); // WorkStartRaiseEvent
			LogIn();

			MatchDriveInfoStart_RaiseEvent();
			var matchDriveInfoReturnValue = MatchOnlineDriveInfo();
			// Reading starts only when matching returns 10000. The end event is raised with the
			// returned code on both branches.
			if (matchDriveInfoReturnValue == 10000u)
			{
				MatchDriveInfoEnd_RaiseEvent(matchDriveInfoReturnValue);
				ReadMotorInfoFromDrive();
			}
			else
			{
				MatchDriveInfoEnd_RaiseEvent(matchDriveInfoReturnValue);
			}

			LogOut();
			WorkEnd_RaiseEvent(); // WorkEndRaiseEvent
		}

		private void ReadMotorInfoFromDrive()
		{
			var theParamAsLocalVar = theWorkerParam as MotorInfoReadWorkerParameter;
			if (theParamAsLocalVar == null)
			{
				return;
			}

			var motorData = theParamAsLocalVar.MotorData;
			if (motorData == null)
				return;

			AxisInfo axisInfo = motorData.AxisInfoObject;
			if (axisInfo == null)
				return;

			var sourceTask = ReadMotorDataSource_CreateCommTask(1, axisInfo);
			TaskStart_RaiseEvent(sourceTask);
			int retValue = ExecuteDrvCommTask(sourceTask);
			// A return value of 1 means the task succeeded. TaskEnd is raised even on failure, and
			// the return below then skips task 2.
			if (retValue == 1)
			{
				ReadMotorDataSource_ParseCommTask(sourceTask, motorData);
			}
			TaskEnd_RaiseEvent(sourceTask);
			if (retValue != 1)
				return;

			var infoTask = ReadMotorInfoFromDrive_CreateCommTask(2, motorData, axisInfo);
			TaskStart_RaiseEvent(infoTask);
			retValue = ExecuteDrvCommTask(infoTask);
			if (retValue == 1)
			{
				ReadMotorInfoFromDrive_ParseCommTask(infoTask, motorData, axisInfo);
			}
			TaskEnd_RaiseEvent(infoTask);
		}

		#region Task: ReadMotorDataSourceTask
		private DeviceComm.Drive.DrvCommTask ReadMotorDataSource_CreateCommTask(int id, AxisInfo axisInfo)
		{
			var task = new DeviceComm.Drive.DrvCommTask();
			task.ID = id;
			DeviceComm.Drive.DrvCommIns ins = CreateDrvCommIns_ReadPn(29u + axisInfo.PnAddrBase, 1u);
			task.AddCommIns(ins);
			return task;
		}
		private void ReadMotorDataSource_ParseCommTask(DeviceComm.Drive.DrvCommTask task, MotorInfoBuffer data)
		{
			DeviceComm.Drive.DrvCommIns ins = task.GetCommIns(0);
			if (ins != null)
			{
				data.MotorDataSource = BitConverter.ToUInt16(ins.Buffer, 0);
			}
		}
		#endregion

		#region Task: ReadMotorInfoFromDriveTask
		private DeviceComm.Drive.DrvCommTask ReadMotorInfoFromDrive_CreateCommTask(int id, MotorInfoBuffer data, AxisInfo axisInfo)
		{
			var task = new DeviceComm.Drive.DrvCommTask();
			task.ID = id;
			DeviceComm.Drive.DrvCommIns ins = null;
			// Each read is one word, so instruction i holds parameter 1600 + i + base, covering
			// 1600 through 1649 plus the base.
			ushort pn = (ushort)(MotorInfoPnStart + axisInfo.PnAddrBase);
			for (int i = 0; i < MotorInfoWordCount; ++i)
			{
				ins = CreateDrvCommIns_ReadPn(pn, 1u);
				task.AddCommIns(ins);
				pn++;
			}
			// checksum word
			ins = CreateDrvCommIns_ReadPn((ushort)(1650u + axisInfo.PnAddrBase), 1u);
			task.AddCommIns(ins);
			// motor data source
			ins = CreateDrvCommIns_ReadPn((ushort)(29u + axisInfo.PnAddrBase), 1u);
			task.AddCommIns(ins);
			// brake enable switch
			ins = CreateDrvCommIns_ReadPn((ushort)(829u + axisInfo.PnAddrBase), 1u);
			task.AddCommIns(ins);
			return task;
		}
		private void ReadMotorInfoFromDrive_ParseCommTask(DeviceComm.Drive.DrvCommTask task, MotorInfoBuffer data, AxisInfo axisInfo)
		{
			var drv = theDrvInfo.GetDriveFeature(axisInfo.AxisIndex);
			if (drv == null)
			{
				return;
			}

			IXRANEX.MotorLib.Motor theMotor = drv.MotorCfg.TheMotor;
			if (theMotor == null)
			{
				return;
			}

			DeviceComm.Drive.DrvCommIns ins = null;
			ushort checksum = 0;
			int bufferOffset = 0;
			int index = 0;
			// Instruction order must match the order of creation: indices 0 to 49 are info words,
			// 50 is the checksum, 51 is the data source and 52 is the brake switch.
			for (; index < MotorInfoWordCount; ++index)
			{
				ins = task.GetCommIns(index);
				Array.Copy(ins.Buffer, 0, data.ReadBuffer, bufferOffset, 2);
				bufferOffset += 2;
				// The expected checksum is the XOR of all 50 words.
				checksum ^= BitConverter.ToUInt16(ins.Buffer, 0);
			}

			ins = task.GetCommIns(index++);
			ushort driveChecksum = BitConverter.ToUInt16(ins.Buffer, 0);
			ins = task.GetCommIns(index++);
			data.MotorDataSource = BitConverter.ToUInt16(ins.Buffer, 0);
			ins = task.GetCommIns(index);
			data.BrakeEnableSWitch = BitConverter.ToUInt16(ins.Buffer, 0);

			// A mismatch or a zero checksum marks the task with Result 4. The per-parameter
			// parsing below still runs.
			if (driveChecksum != checksum || driveChecksum == 0)
			{
				task.Result = 4;
			}

			for (int i = 0; i < MotorInfoParams.GetLength(0); ++i)
			{
				Read_ParseParameter(data, MotorInfoParams[i, 0], MotorInfoParams[i, 1], theMotor, axisInfo);
			}
		}
		private void Read_ParseParameter(MotorInfoBuffer data, uint pn, uint subidx, IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
		{
			// Example: pn 1605 with base 0 and subidx 1 gives offset 10 and paramId 160501. The
			// offset ignores the base because ReadBuffer is relative to the block start.
			uint offset = (pn - MotorInfoPnStart) * 2u;
			uint paramId = (pn + axisInfo.PnAddrBase) * 100u + subidx;
			IXRANEX.MotorLib.MotorParam motorParam = motor.GetParamByID(paramId);
			MotorParamBuffer paramBuffer = data.GetParamByID(paramId);
			if (motorParam == null || paramBuffer == null)
				return;

			// With sub index 0, ByteSize raw bytes are copied into the read, write and defined
			// buffers. With a non-zero sub index, only DataType 1 is handled. Any other type
			// leaves the buffers untouched.
			if (motorParam.SubIndex == 0)
			{
				Array.Copy(data.ReadBuffer, (long)offset, paramBuffer.ReadBuffer, 0L, (long)paramBuffer.ByteSize);
				Array.Copy(data.ReadBuffer, (long)offset, paramBuffer.WriteBuffer, 0L, (long)paramBuffer.ByteSize);
				Array.Copy(data.ReadBuffer, (long)offset, paramBuffer.DefinedBuffer, 0L, (long)paramBuffer.ByteSize);
			}
			else if (motorParam.DataType == 1)
			{
				byte[] bytes = new byte[2];
				Array.Copy(data.ReadBuffer, (long)offset, bytes, 0L, 2L);
				ushort value = BitConverter.ToUInt16(bytes, 0);
				// Example: word 0x1234 with mask 0x00F0 and offset 4 gives 0x0030 >> 4 = 3.
				value = (ushort)((value & motorParam.BitMask16Bit) >> motorParam.BitOffset);
				bytes[0] = (byte)(value & 0xFF);
				bytes[1] = (byte)((value >> 8) & 0xFF);
				Array.Copy(bytes, 0L, paramBuffer.ReadBuffer, 0L, (long)paramBuffer.ByteSize);
				Array.Copy(bytes, 0L, paramBuffer.WriteBuffer, 0L, (long)paramBuffer.ByteSize);
				Array.Copy(bytes, 0L, paramBuffer.DefinedBuffer, 0L, (long)paramBuffer.ByteSize);
			}
		}
		#endregion
	}
}
