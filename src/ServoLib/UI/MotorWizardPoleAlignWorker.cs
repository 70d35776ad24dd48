/*
 * Runs magnetic pole alignment on one drive axis as a fixed chain of drive tasks. Each task is
 * wrapped in TaskStart/TaskEnd events, and the first failed task ends the chain. DoWork logs in
 * and checks the online drive. RunMagneticPoleAlign then reads the status registers and rejects a
 * drive that is alarmed, lacks bit 1 of Pn1046, or shows a non-zero Pn1500. It then writes motor
 * parameters from MotorWizardData, confirms them, starts detection and polls Pn1047, and finally
 * copies the encoder offset from Pn1336 into Pn1629. thePn1601Value carries the status read into
 * the parameter write, and theStopTestCtrl lets StopTest end the poll early.
 */
using System;
using System.Text;
using IXRANEX.MotorLib;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
	/// <summary>
	/// DoWork is the single entry point; results leave only through the events below and the fields
	/// of the shared MotorWizardData.
	/// </summary>
	public class MotorWizardPoleAlignWorker : DrvCommWorker
	{
		#region Event
		/// <summary>
		/// Raised with a localized message when a pre-write check fails; here that happens only
		/// when bit 1 of Pn1046 is clear.
		/// </summary>
		public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
		protected void CheckErrorBeforeWrite_RaiseEvent(string message)
		{
			if (CheckErrorBeforeWrite != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				args.Message = message;
				CheckErrorBeforeWrite(this, args);
			}
		}

		/// <summary>
		/// Raised with empty args when Pn1200 reads non-zero, before anything is written to the
		/// drive.
		/// </summary>
		public event EventHandler<DrvCommWorkerEventArgs> DriveHasAlarm;
		protected void DriveHasAlarm_RaiseEvent()
		{
			if (DriveHasAlarm != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				DriveHasAlarm(this, args);
			}
		}

		/// <summary>
		/// Raised with empty args when Pn1500 reads non-zero, so alignment is not started over it.
		/// </summary>
		public event EventHandler<DrvCommWorkerEventArgs> DriveRunDebugMode;
		protected void DriveRunDebugMode_RaiseEvent()
		{
			if (DriveRunDebugMode != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				DriveRunDebugMode(this, args);
			}
		}

		/// <summary>
		/// Raised once per poll while Pn1047 reads low byte 8 and high byte 0, so a listener gets
		/// roughly one call every 50 ms plus read time.
		/// </summary>
		public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignRun;
		protected void MagneticPoleAlignRunUpdate_RaiseEvent()
		{
			if (MagneticPoleAlignRun != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				MagneticPoleAlignRun(this, args);
			}
		}

		public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignFinish;
		protected void MagneticPoleAlignFinish_RaiseEvent()
		{
			if (MagneticPoleAlignFinish != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				MagneticPoleAlignFinish(this, args);
			}
		}

		/// <summary>
		/// Raised from inside the poll only when Pn1047 reads exactly 0x0108; other non-zero high
		/// bytes with low byte 8 end the poll without this event.
		/// </summary>
		public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignError;
		protected void MagneticPoleAlignError_RaiseEvent()
		{
			if (MagneticPoleAlignError != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				MagneticPoleAlignError(this, args);
			}
		}

		/// <summary>
		/// Raised only after MagneticPoleAlign returns 1 with theStopTestCtrl set.
		/// </summary>
		public event EventHandler<DrvCommWorkerEventArgs> MagneticPoleAlignCancelled;
		protected void MagneticPoleAlignCancelled_RaiseEvent()
		{
			if (MagneticPoleAlignCancelled != null) {
				DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
				MagneticPoleAlignCancelled(this, args);
			}
		}
		#endregion

		/// <summary>
		/// 写参数流程控制标志，false-正常，true-停止
		/// </summary>
		private bool theStopTestCtrl = false;
		/// <summary>
		/// Holds Pn1601 from the last successful status read; WriteParameters_CreateCommTask uses
		/// it as the base word so only the masked bits of Pn1601 change.
		/// </summary>
		private ushort thePn1601Value = 0;

		/// <summary>
		/// 接口函数，设置停止测试控制标志.
		/// </summary>
		public void StopTest()
		{
			// Read by the detection poll and after MagneticPoleAlign; RunMagneticPoleAlign clears
			// it before its first task, so a stop requested before that point is discarded.
			theStopTestCtrl = true;
		}

		protected override void DoWork()
		{
			base.WorkStart_RaiseEvent();

			base.LogIn();

			base.MatchDriveInfoStart_RaiseEvent();
			// Only the code 10000 leads to alignment; the end event reports the code in both
			// branches, and LogOut and WorkEnd run either way.
			uint error = MatchOnlineDriveInfo();
			if (error == 10000u) {
				base.MatchDriveInfoEnd_RaiseEvent(error);
				RunMagneticPoleAlign();
			}
			else {
				base.MatchDriveInfoEnd_RaiseEvent(error);
			}

			base.LogOut();
			base.WorkEnd_RaiseEvent();
		}

		private void RunMagneticPoleAlign()
		{
			// Each guard returns silently, raising no task events, when a required object is
			// missing.
			MotorWizardWorkerParameter param = theWorkerParam as MotorWizardWorkerParameter;
			if (param == null) {
				return;
			}

			MotorWizardData data = param.Data;
			if (data == null) {
				return;
			}

			AxisInfo axisInfo = data.AxisInfoObject;
			if (axisInfo == null) {
				return;
			}

			IXRANEX.ProductInfo.Drive.Feature.DriveFeature driveFeature = param.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
			if (driveFeature == null) {
				return;
			}

			IXRANEX.MotorLib.Motor motor = driveFeature.MotorCfg.TheMotor;
			if (motor == null) {
				return;
			}

			theStopTestCtrl = false;
			
			// Read Drive Status Info
			DrvCommTask task1 = ReadDriveStatus_CreateCommTask(1, axisInfo);
			base.TaskStart_RaiseEvent(task1);
			int result = base.ExecuteDrvCommTask(task1);
			if (result == 1) {
				// Parsing happens only on a result of 1, while the delay and TaskEnd run even on
				// failure, so each TaskStart here is matched by a TaskEnd.
				ReadDriveStatus_ParseCommTask(task1, data);
			}
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task1);
			if (result != 1) {
				return;
			}

			// Check alarms
			if (data.Pn1200 != 0) {
				DriveHasAlarm_RaiseEvent();
				base.Delay(100);
				return;
			}

			// Check right parametters
			if ((data.Pn1046 & 0x02) == 0) {
				string error = GetCommonString("Error_DrvDiscUnableRun");
				CheckErrorBeforeWrite_RaiseEvent(error);
				return;
			}

			// Check debug mode running state
			if (data.Pn1500 != 0) {
				DriveRunDebugMode_RaiseEvent();
				base.Delay(100);
				return;
			}

			// Write Parameters
			DrvCommTask task2 = WriteParameters_CreateCommTask(2, data, motor, axisInfo);
			base.TaskStart_RaiseEvent(task2);
			result = base.ExecuteDrvCommTask(task2);
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task2);
			if (result != 1) {
				return;
			}

			// 确认参数写入
			DrvCommTask task3 = new DrvCommTask();
			task3.ID = 3;
			base.TaskStart_RaiseEvent(task3);
			// No command list here: the confirm routine sends and polls its own instructions and
			// sets task3.Result itself.
			result = WriteParameters_Confirm(task3, axisInfo);
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task3);
			if (result != 1) {
				return;
			}

			DrvCommTask task4 = new DrvCommTask();
			task4.ID = 4;
			base.TaskStart_RaiseEvent(task4);
			result = MagneticPoleAlign(task4, data, axisInfo);
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task4);
			if (result != 1) {
				return;
			}

			if (theStopTestCtrl == true) {
				MagneticPoleAlignCancelled_RaiseEvent();
				return;
			}
			// After a value error, already reported, the encoder offset is not read or written.
			if ((data.Pn1047 & 0xFF) == 8 && (data.Pn1047 & 0xFF00) != 0x0000) {
				return;
			}

			// Read Encoder Offset
			DrvCommTask task5 = ReadEncoderOffset_CreateCommTask(5, axisInfo);
			base.TaskStart_RaiseEvent(task5);
			result = base.ExecuteDrvCommTask(task5);
			if (result == 1) {
				ReadEncoderOffset_ParseCommTask(task5, data, axisInfo);
			}
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task5);
			if (result != 1) {
				return;
			}

			DrvCommTask task6 = WriteEncoderOffset_CreateCommTask(6, data, axisInfo);
			base.TaskStart_RaiseEvent(task6);
			result = base.ExecuteDrvCommTask(task6);
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task6);
		}

		#region Drive Status Task
		/// <summary>
		/// Four single-word reads whose order must match indexes 0 to 3 in
		/// ReadDriveStatus_ParseCommTask: Pn1200, Pn1500, Pn1601, Pn1046.
		/// </summary>
		private DrvCommTask ReadDriveStatus_CreateCommTask(int id, AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;
			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			DrvCommIns ins = null;

			ins = CreateDrvCommIns_ReadPn(1200u + pnBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1500u + pnBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1601u + pnBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1046u + pnBase, 1);
			task.AddCommIns(ins);

			return task;
		}

		private void ReadDriveStatus_ParseCommTask(DrvCommTask task, MotorWizardData data)
		{
			DrvCommIns ins = task.GetCommIns(0);
			if (ins != null) {
				// Each value is the first two bytes of its reply, in the machine's byte order as
				// BitConverter reads them.
				data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
			}
			ins = task.GetCommIns(1);
			if (ins != null) {
				data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0); 
			}
			ins = task.GetCommIns(2);
			if (ins != null) {
				thePn1601Value = BitConverter.ToUInt16(ins.Buffer, 0);
			}
			ins = task.GetCommIns(3);
			if (ins != null) {
				data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
			}
		}
		#endregion

		#region Write Parameters Task
		/// <summary>
		/// Parameter IDs are (Pn number + pnBase) * 100 + sub-index; with pnBase 0 the two Pn1605
		/// fields are 160501 and 160502, and Pn1607 is 160700.
		/// </summary>
		private DrvCommTask WriteParameters_CreateCommTask(int id, MotorWizardData data,
					IXRANEX.MotorLib.Motor motor, AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;
			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			DrvCommIns ins = null;
			byte[] buf = null;

			// 写Pn1605
			ushort val1605 = 0;
			ushort bitVal = 0;
			uint paramID = (1605u + pnBase) * 100 + 1;
			IXRANEX.MotorLib.MotorParam param = motor.GetParamByID(paramID);
			MotorParamBuffer paramBuf = data.GetMotorParamByID(paramID);
			if (param != null && paramBuf != null) {
				bitVal = (ushort)BitConverter.ToUInt16(paramBuf.WriteBuffer, 0);
				// Clears the field, then ORs in the shifted value masked so it cannot spill into
				// other bits; e.g. mask 0x00F0, offset 4, value 3 gives 0x0030.
				val1605 = (ushort)(val1605 & ~param.BitMask16Bit);
				val1605 |= (ushort)((bitVal << param.BitOffset) & param.BitMask16Bit);
			}

			ushort val1606 = 0;
			paramID = (1605u + pnBase) * 100 + 2;
			param = motor.GetParamByID(paramID);
			paramBuf = data.GetMotorParamByID(paramID);
			if (param != null && paramBuf != null) {
				// The second field goes into the same Pn1605 word, with its own mask and offset.
				val1606 = (ushort)BitConverter.ToUInt16(paramBuf.WriteBuffer, 0);
				val1605 = (ushort)(val1605 & ~param.BitMask16Bit);
				val1605 |= (ushort)((val1606 << param.BitOffset) & param.BitMask16Bit);
			}

			// 写Pn1605
			buf = BitConverter.GetBytes(val1605);
			ins = CreateDrvCommIns_WritePn(1605u + pnBase, 1, buf);
			task.AddCommIns(ins);

			// 写Pn1607
			paramID = (1607u + pnBase) * 100;
			param = motor.GetParamByID(paramID);
			paramBuf = data.GetMotorParamByID(paramID);
			// Pn1607 is written whole from param.Index, with DataByteSize / 2 words (4 bytes gives
			// 2), and is skipped if either the layout or the value is missing.
			if (param != null && paramBuf != null) {
				ins = CreateDrvCommIns_WritePn(param.Index + pnBase,
						(ushort)(param.DataByteSize / 2), paramBuf.WriteBuffer);
				task.AddCommIns(ins);
			}

			// 写Pn1601
			ushort val1601 = thePn1601Value;
			ushort mainCtrlSign2Val = 0;
			paramID = (1601u + pnBase) * 100 + 2;
			param = motor.GetParamByID(paramID);
			paramBuf = data.GetMotorParamByID(paramID);
			if (param != null && paramBuf != null) {
				mainCtrlSign2Val = (ushort)BitConverter.ToUInt16(paramBuf.WriteBuffer, 0);
				val1601 = (ushort)(val1601 & ~param.BitMask16Bit);
				val1601 |= (ushort)((mainCtrlSign2Val << param.BitOffset) & param.BitMask16Bit);
			}
			buf = BitConverter.GetBytes(val1601);
			ins = CreateDrvCommIns_WritePn(1601u + pnBase, 1, buf);
			task.AddCommIns(ins);

			return task;
		}

		/// <summary>
		/// 确认驱动器写入参数.
		/// </summary>
		private int WriteParameters_Confirm(DrvCommTask task, AxisInfo axisInfo)
		{
			// Clears Pn1518, writes 2 to Pn1514, then polls Pn1518 until it reads back 2; clearing
			// first keeps a value left from an earlier request from matching at once.
			uint pnBase = axisInfo.PnAddrBase;

			ushort val = 0;
			byte[] buf = BitConverter.GetBytes(val);
			DrvCommIns ins = CreateDrvCommIns_WritePn(1518u + pnBase, 1, buf);
			int result = ExecuteDrvCommIns(ins);
			if (result != 1) {
				task.Result = 2;
				return task.Result;
			}

			val = 2;
			buf = BitConverter.GetBytes(val);
			ins = CreateDrvCommIns_WritePn(1514u + pnBase, 1, buf);
			result = ExecuteDrvCommIns(ins);
			if (result != 1) {
				task.Result = 2;
				return task.Result;
			}

			ins = CreateDrvCommIns_ReadPn(1518u + pnBase, 1);
			// 300 reads with a 5 ms delay each, so at least about 1.5 s passes before giving up.
			int maxExeCount = 3 * 100;	// 最大执行次数
			int exeCount = 0;
			bool isRes = false;

			do {
				base.Delay(5);
				ins.Reset();
				result = ExecuteDrvCommIns(ins);
				// Reads report success as 2 while writes report 1; any other read result ends the
				// loop.
				if (result == 2) {
					val = BitConverter.ToUInt16(ins.Buffer, 0);
					if (val == 2) {
						isRes = true;
					}
				}
				exeCount++;
			} while (isRes == false && isWaitToStop == false
				&& exeCount < maxExeCount && result == 2);

			// A base stop request takes precedence and gives 7; otherwise 1 needs a match, and a
			// timeout or failed read gives 2.
			if (isWaitToStop == false) {
				if (isRes == true && exeCount < maxExeCount) {
					task.Result = 1;
				}
				else {
					task.Result = 2;
				}
			}
			else {
				task.Result = 7;
			}

			return task.Result;
		}
		#endregion

		#region Magnetic Pole Align Task
		private int MagneticPoleAlign(DrvCommTask task, MotorWizardData data, AxisInfo axisInfo)
		{
			// Writes 8 to Pn1500, then polls Pn1047, treating low byte 8 with high byte 0 as still
			// running; data.Pn1047 keeps the last reading for the checks in RunMagneticPoleAlign.
			uint pnBase = axisInfo.PnAddrBase;
			ushort val = 8;
			byte[] buf = BitConverter.GetBytes(val);
			DrvCommIns ins = CreateDrvCommIns_WritePn(1500u + pnBase, 1, buf);
			int result = ExecuteDrvCommIns(ins);
			if (result != 1) {
				task.Result = 2;
				return task.Result;
			}

			ins = CreateDrvCommIns_ReadPn(1047u + pnBase, 1);
			
			// The loop has no count limit. It ends when the low byte leaves 8, when the high byte
			// leaves 0, when a read fails, or when a stop is requested.
			do {
				base.Delay(50);
				ins.Reset();
				result = ExecuteDrvCommIns(ins);
				if (result == 2) {
					data.Pn1047 = BitConverter.ToUInt16(ins.Buffer, 0);
					if ((data.Pn1047 & 0xFF) == val
						&& ((data.Pn1047 & 0xFF00) == 0x0000)) {	// 正在执行中
						MagneticPoleAlignRunUpdate_RaiseEvent();
					}
					else if ((data.Pn1047 & 0xFF) == val
						&& ((data.Pn1047 & 0xFF00) == 0x0100)) {	// 填写值错误
						MagneticPoleAlignError_RaiseEvent();
					}
				}
			} while (isWaitToStop == false && theStopTestCtrl == false
				&& result == 2 && (data.Pn1047 & 0xFF) == val
				&& (data.Pn1047 & 0xFF00) == 0x0000);
			
			// A base stop request returns 7 before the final state is examined, so 11 is not
			// written in that case.
			if (isWaitToStop == true) {
				task.Result = 7;
				return task.Result;
			}

			// result still holds the last read's code, where 2 means the final read succeeded.
			if (result != 2) {
				task.Result = 2;
				return task.Result;
			}

			task.Result = 1;
			// Any exit other than 00 00 still returns 1. A user stop and a value error (low byte 8,
			// high byte not 0) end the detection with 11 and are handled by the checks after this
			// routine.
			if ((data.Pn1047 & 0xFF) == 0x00 && ((data.Pn1047 & 0xFF00) == 0x0000)) {	// 完成
				MagneticPoleAlignFinish_RaiseEvent();
			}
			else if (theStopTestCtrl == true
				|| ((data.Pn1047 & 0xFF) == val && (data.Pn1047 & 0xFF00) != 0x0000)) {
				// 停止执行极性检测
				val = 11;
				buf = BitConverter.GetBytes(val);
				ins = CreateDrvCommIns_WritePn(1500u + pnBase, 1, buf);
				// Only a failed write of 11 changes the result to 2; cancel and error outcomes are
				// left to the caller.
				result = ExecuteDrvCommIns(ins);
				if (result != 1) {
					task.Result = 2;
				}
			}
			return task.Result;
		}
		#endregion

		#region Encoder Offset Task
		private DrvCommTask ReadEncoderOffset_CreateCommTask(int id, AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;
			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			DrvCommIns ins = null;

			// Both words of Pn1336 come back in one instruction, unlike the single-word reads
			// elsewhere.
			ins = CreateDrvCommIns_ReadPn(1336u + pnBase, 2);
			task.AddCommIns(ins);

			return task;
		}

		private void ReadEncoderOffset_ParseCommTask(DrvCommTask task, MotorWizardData data,
					AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;
			DrvCommIns ins = task.GetCommIns(0);
			// The Pn1629 buffer must exist in data; without it neither EncoderOffset nor
			// ReadBuffer is updated.
			uint paramID = (1629u + pnBase) * 100;
			MotorParamBuffer paramBuf = data.GetMotorParamByID(paramID);

			if (ins != null && paramBuf != null) {
				ushort val1 = BitConverter.ToUInt16(ins.Buffer, 2);
				ushort val0 = BitConverter.ToUInt16(ins.Buffer, 0);
				// The first word goes high: words 0x0001 then 0x0002 give 0x00010002, and GetBytes
				// in task6 emits the low half first, so Pn1629 receives 0x0002 then 0x0001.
				data.EncoderOffset = ((uint)val0 << 16) | val1;
				// Also keeps the raw reply in the parameter's ReadBuffer, copying ByteSize bytes.
				Array.Copy(ins.Buffer, paramBuf.ReadBuffer, paramBuf.ByteSize);
			}
		}

		private DrvCommTask WriteEncoderOffset_CreateCommTask(int id, MotorWizardData data, 
					 AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;

			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			byte[] buf = BitConverter.GetBytes(data.EncoderOffset);
			// A uint is 4 bytes, hence the 2-word length.
			DrvCommIns ins = CreateDrvCommIns_WritePn(1629u + pnBase, 2, buf);
			task.AddCommIns(ins);
			return task;
		}

		private string GetCommonString(string stringName)
		{
			return Language.LanguageManager.GetCommonString(stringName);
		}
		#endregion
	}
}
