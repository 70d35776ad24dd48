/*
 * Saves the motor parameters of one drive axis to flash after checking the drive. DoWork logs in
 * and, only when MatchOnlineDriveInfo returns 10000, runs SaveAllParameters_RunService. That
 * service reads drive state and stops with a message if Pn1200 is non-zero. Otherwise it reads
 * Pn1600 to Pn1649 into data.ReadBuffer, XORs those words into a check word written to Pn1650, and
 * sends the save request, waiting for its echo in Pn1518. Each step is framed by TaskStart/TaskEnd
 * events, and a failed step ends the chain.
 */
using System;
using System.Text;
using IXRANEX.MotorLib;
using DeviceComm.Drive;
using ServoLib.Data;

namespace ServoLib.UI
{
	public class MotorWizardSaveAllWorker : DrvCommWorker
	{
		#region Event

		/// <summary>
		/// Raised with a localized message; here only for an alarm found in Pn1200.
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
		#endregion

		protected override void DoWork()
		{
			base.WorkStart_RaiseEvent();

			base.LogIn();

			base.MatchDriveInfoStart_RaiseEvent();
			uint error = MatchOnlineDriveInfo();
			if (error == 10000u) {
				base.MatchDriveInfoEnd_RaiseEvent(error);
				SaveAllParameters_RunService();
			}
			else {
				base.MatchDriveInfoEnd_RaiseEvent(error);
			}

			base.LogOut();
			base.WorkEnd_RaiseEvent();
		}

		private void SaveAllParameters_RunService()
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

			// Read Drive State
			DrvCommTask task1 = ReadDriveState_CreateCommTask(1, data, axisInfo);
			base.TaskStart_RaiseEvent(task1);
			int result = base.ExecuteDrvCommTask(task1);
			if (result == 1) {
				ReadDriveState_ParseCommTask(task1, data);
			}
			base.Delay(100);
			base.TaskEnd_RaiseEvent(task1);
			if (result != 1) {
				return;
			}

			// 是否存在报警
			if (data.Pn1200 != 0) {
				string error = GetCommonString("Error_DrvAlarmUnableRunMotorWizard");
				CheckErrorBeforeWrite_RaiseEvent(error);
				return;
			}

			// Read Motor Info
			DrvCommTask task2 = ReadMotorInfo_CreateCommTask(2, data, axisInfo);
			base.TaskStart_RaiseEvent(task2);
			result = base.ExecuteDrvCommTask(task2);
			if (result == 1) {
				ReadMotorInfo_ParseCommTask(task2, data);
			}
			base.Delay(50);
			base.TaskEnd_RaiseEvent(task2);
			if (result != 1) {
				return;
			}

			int index = 0;
			ushort checkWord = 0;
			// XOR of every word read; ReadByteSize is 100 after task2, giving 50 words. E.g. words
			// 0x0001, 0x0003 and 0x0004 give 0x0006.
			int desWordSize = data.ReadByteSize / 2;
			for (int i = 0; i < desWordSize; i++) {
				checkWord = (ushort)(checkWord ^ BitConverter.ToUInt16(data.ReadBuffer, index));
				index += 2;
			}
			data.CheckWord = checkWord;

			// Write CheckWord
			DrvCommTask task3 = WriteCheckWord_CreateCommTask(3, data, axisInfo);
			base.TaskStart_RaiseEvent(task3);
			result = base.ExecuteDrvCommTask(task3);
			base.Delay(50);
			base.TaskEnd_RaiseEvent(task3);
			if (result != 1) {
				return;
			}

			// The save routine sends its own instructions and sets task4.Result instead of running
			// a command list.
			DrvCommTask task4 = new DrvCommTask();
			task4.ID = 4;
			base.TaskStart_RaiseEvent(task4);
			result = MotorInfo_SaveToFlash(task4, axisInfo);
			base.Delay(50);
			base.TaskEnd_RaiseEvent(task4);
		}

		#region Drive State Task
		/// <summary>
		/// Three reads whose order must match the indexes used by ReadDriveState_ParseCommTask.
		/// </summary>
		private DrvCommTask ReadDriveState_CreateCommTask(int id, MotorWizardData data,
					AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;
			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			DrvCommIns ins = null;

			ins = CreateDrvCommIns_ReadPn(1200u + pnBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1500u + pnBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1046u + pnBase, 1);
			task.AddCommIns(ins);

			return task;
		}

		private void ReadDriveState_ParseCommTask(DrvCommTask task, MotorWizardData data)
		{
			int insNum = 0;
			DrvCommIns ins = task.GetCommIns(insNum);
			if (ins != null) {
				data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
			}
			insNum++;
			ins = task.GetCommIns(insNum);
			if (ins != null) {
				data.NoLoad_Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
			}
			insNum++;
			ins = task.GetCommIns(insNum);
			if (ins != null) {
				data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
			}
		}
		#endregion

		#region Read Motor Info Task
		private DrvCommTask ReadMotorInfo_CreateCommTask(int id, MotorWizardData data,
					AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;
			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			DrvCommIns ins = null;

			// 每次创建一个读电机参数指令
			uint addr = 1600u + pnBase;
			int totalSize = 50;
			for (int i = 0; i < totalSize; i++) {
				ins = CreateDrvCommIns_ReadPn(addr, 1);
				task.AddCommIns(ins);
				addr++;
			}

			return task;
		}

		private void ReadMotorInfo_ParseCommTask(DrvCommTask task, MotorWizardData data)
		{
			DrvCommIns ins = null;
			int destIndex = 0;
			// Must match the 50 instructions created above; each reply's first two bytes fill
			// consecutive slots, so ReadBuffer needs at least 100 bytes.
			int totalSize = 50;

			for (int i = 0; i < totalSize; i++) {
				ins = task.GetCommIns(i);
				Array.Copy(ins.Buffer, 0, data.ReadBuffer, destIndex, 2);
				destIndex += 2;
			}
			data.ReadByteSize = (ushort)destIndex;
		}
		#endregion

		#region Write CheckWord Task
		private DrvCommTask WriteCheckWord_CreateCommTask(int id, MotorWizardData data,
					AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;

			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			byte[] buf = BitConverter.GetBytes(data.CheckWord);
			DrvCommIns ins = CreateDrvCommIns_WritePn(1650u + pnBase, 1, buf);
			task.AddCommIns(ins);
			return task;
		}
		#endregion

		#region Motor Info Task
		private int MotorInfo_SaveToFlash(DrvCommTask task, AxisInfo axisInfo)
		{
			uint pnBase = axisInfo.PnAddrBase;

			// Create Key
			uint key = 0xACACACAC;
			byte[] buf = BitConverter.GetBytes(key);
			DrvCommIns ins = CreateDrvCommIns_WritePn(1515u + pnBase, 2, buf);
			int result = ExecuteDrvCommIns(ins);
			if (result != 1) {
				task.Result = 2;
				return task.Result;
			}

			// Write Pn1518
			ushort val = 0;
			buf = BitConverter.GetBytes(val);
			ins = CreateDrvCommIns_WritePn(1518u + pnBase, 1, buf);
			result = ExecuteDrvCommIns(ins);
			if (result != 1) {
				task.Result = 2;
				return task.Result;
			}

			// Write Save Insturction
			val = 0x04;
			buf = BitConverter.GetBytes(val);
			ins = CreateDrvCommIns_WritePn(1514u + pnBase, 1, buf);
			result = ExecuteDrvCommIns(ins);
			if (result != 1) {
				task.Result = 2;
				return task.Result;
			}

			ins = CreateDrvCommIns_ReadPn(1518u + pnBase, 1);
			// Up to 300 reads 5 ms apart; result codes as in the loop: 2 for a successful read, 1
			// for success overall, 7 on a base stop request.
			int maxExeCount = 3 * 100;	// 最大执行次数
			int exeCount = 0;
			bool isRes = false;

			do {
				base.Delay(5);
				ins.Reset();
				result = ExecuteDrvCommIns(ins);
				if (result == 2) {
					val = BitConverter.ToUInt16(ins.Buffer, 0);
					if (val == 0x04) {
						isRes = true;
					}
				}
				exeCount++;
			} while (isRes == false && isWaitToStop == false
				&& exeCount < maxExeCount && result == 2);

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

		private string GetCommonString(string stringName)
		{
			return Language.LanguageManager.GetCommonString(stringName);
		}
	}
}
