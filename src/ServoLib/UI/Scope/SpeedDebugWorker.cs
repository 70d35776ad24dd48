/*
 * Runs one speed-calibration session on a servo drive: log in, match the online drive, read three
 * status parameters, check them, then write the calibration settings and a start trigger. DoWork
 * drives the sequence and raises start and end events around each stage. RunSpeedDebug takes the
 * shared worker parameter and returns quietly if any object it needs is null. Every parameter
 * address is an offset added to the axis's PnAddrBase. If the state check fails, a message string
 * goes out through CheckDriveState and nothing is written.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using ServoLib.Data;
using ServoLib.DataX;
using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI.Scope
{
	/// <summary>
	/// 速度校正主程式类
	/// </summary>
	class SpeedDebugWorker : DrvCommWorker
	{
		public event EventHandler<DrvCommWorkerEventArgs>
			CheckDriveState;

		/// <summary>
		/// Raises CheckDriveState only when a handler is attached; the message is the string chosen
		/// by CheckState.
		/// </summary>
		protected void CheckDriveState_RaiseEvent(string message)
		{
			if (CheckDriveState != null)
			{
				DrvCommWorkerEventArgs e
					= new DrvCommWorkerEventArgs();
				e.Message = message;
				CheckDriveState(this, e);
			}
		}

		protected override void DoWork()
		{
			WorkStart_RaiseEvent();

			LogIn();

			MatchDriveInfoStart_RaiseEvent();
			// Calibration runs only when matching returns 10000; any other code is still reported
			// through MatchDriveInfoEnd, then control goes straight to LogOut.
			uint rt = MatchOnlineDriveInfo();
			if (rt == 10000)
			{
				MatchDriveInfoEnd_RaiseEvent(rt);
				RunSpeedDebug();
			}
			else
			{
				MatchDriveInfoEnd_RaiseEvent(rt);
			}

			// LogOut is reached on both branches, so the session is closed whether or not matching
			// succeeded.
			LogOut();

			WorkEnd_RaiseEvent();
		}

		private void RunSpeedDebug()
		{
			// 准备变量

			OscDebugWorkerParam param = theWorkerParam as OscDebugWorkerParam;
			if (param == null)
			{
				return;
			}

			OscDebugData data = param.Data;
			if (data == null)
			{
				return;
			}

			AxisInfo axisInfo = data.AxisInfoObject;
			if (axisInfo == null)
			{
				return;
			}

			DriveInfo drvInfo = param.DrvInfo;
			if (drvInfo == null)
			{
				return;
			}

			// 执行任务
			//--------1. 读取驱动器伺服状态

			int taskId;
			DrvCommTask task;
			int rt;

			taskId = 1;

			task = ReadDriveState_CreateCommTask(taskId, axisInfo);
			TaskStart_RaiseEvent(task);
			// A result of 1 counts as success and only then are the buffers parsed, but TaskEnd is
			// raised either way before the early return.
			rt = ExecuteDrvCommTask(task);
			if (rt == 1)
			{
				ReadDriveState_ParseCommTask(task, data);
			}
			TaskEnd_RaiseEvent(task);

			if (rt != 1)
			{
				return;
			}

			// Step 2 is never sent unless the values just read pass CheckState.
			if (!CheckState(data))
			{
				return;
			}

			//--------2. 开始速度校正

			taskId = 2;

			task = WriteSpeedDebug_CreateCommTask(taskId, data, axisInfo);
			TaskStart_RaiseEvent(task);
			rt = ExecuteDrvCommTask(task);
			TaskEnd_RaiseEvent(task);

			if (rt != 1)
			{
				return;
			}
		}

		private DrvCommTask ReadDriveState_CreateCommTask(
			int taskId, AxisInfo axisInfo
			)
		{
			uint addressBase = axisInfo.PnAddrBase;

			DrvCommTask task = new DrvCommTask();
			task.ID = taskId;

			DrvCommIns ins;

			// Three one-word reads, added in this order because the parse step reads indexes 0, 1
			// and 2 as Pn1046, Pn1200 and Pn1500. With PnAddrBase 2000, the first read targets
			// 3046.
			ins = CreateDrvCommIns_ReadPn(1046 + addressBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1200 + addressBase, 1);
			task.AddCommIns(ins);

			ins = CreateDrvCommIns_ReadPn(1500 + addressBase, 1);
			task.AddCommIns(ins);

			return task;
		}


		private void ReadDriveState_ParseCommTask(
			DrvCommTask task, OscDebugData data
			)
		{
			DrvCommIns ins;

			ins = task.GetCommIns(0);
			if (ins != null)
			{
				// Each value is the first two bytes of the instruction buffer, read as a UInt16.
				data.Pn1046 = BitConverter.ToUInt16(ins.Buffer, 0);
			}

			ins = task.GetCommIns(1);
			if (ins != null)
			{
				data.Pn1200 = BitConverter.ToUInt16(ins.Buffer, 0);
			}

			ins = task.GetCommIns(2);
			if (ins != null)
			{
				data.Pn1500 = BitConverter.ToUInt16(ins.Buffer, 0);
			}
		}

		/// <summary>
		/// 创建通信任务，开始速度校正。
		/// </summary>
		/// <param name="taskId"></param>
		/// <param name="data"></param>
		/// <param name="axisInfo"></param>
		/// <returns></returns>
		private DrvCommTask WriteSpeedDebug_CreateCommTask(
			int taskId, OscDebugData data, AxisInfo axisInfo)
		{
			uint addressBase = axisInfo.PnAddrBase;

			DrvCommTask task = new DrvCommTask();
			task.ID = taskId;

			byte[] buffer;
			DrvCommIns ins;

			// The four settings go to consecutive parameters 1503 to 1506, one word each.
			buffer=BitConverter.GetBytes(data.SpeedInitDirection);
			ins = CreateDrvCommIns_WritePn(1503 + addressBase, 1,
				buffer);
			task.AddCommIns(ins);

			buffer = BitConverter.GetBytes(data.SpeedIns);
			ins = CreateDrvCommIns_WritePn(1504 + addressBase, 1,
				buffer);
			task.AddCommIns(ins);

			buffer = BitConverter.GetBytes(data.SpeedReverseTime);
			ins = CreateDrvCommIns_WritePn(1505 + addressBase, 1,
				buffer);
			task.AddCommIns(ins);

			buffer = BitConverter.GetBytes(data.SpeedAccDecTime);
			ins = CreateDrvCommIns_WritePn(1506 + addressBase, 1,
				buffer);
			task.AddCommIns(ins);

			//如果用户选择了自动写入增益参数
			if (data.AutoWriteGain == true)
			{
				//----------写比例增益

				buffer = BitConverter.GetBytes(data.SpeedGain1);
				// Proportional gain (214) and integral time constant (215) are queued only when
				// AutoWriteGain is true.
				ins = CreateDrvCommIns_WritePn(214 + addressBase, 1,
					buffer);
				task.AddCommIns(ins);

				//----------写积分增益

				buffer = BitConverter.GetBytes(data.SpeedIntegralTimeConst1);
				ins = CreateDrvCommIns_WritePn(215 + addressBase, 1,
					buffer);
				task.AddCommIns(ins);
			}

			//----------写速度校正触发信号：速度校正2

			ushort ushort1500 = 2;

			// The trigger value 2 for Pn1500 is queued last, after the settings and the optional
			// gains.
			buffer = BitConverter.GetBytes(ushort1500);
			ins = CreateDrvCommIns_WritePn(1500 + addressBase, 1,
				buffer);
			task.AddCommIns(ins);

			return task;
		}

		/// <summary>
		/// 检查驱动器的状态，判断是否可以进行速度校正
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool CheckState(OscDebugData data)
		{
			//电机报警时
			if (data.Pn1200 != 0
				&& data.Pn1200 != 51
				&& data.Pn1200 != 57)
			{
				// Pn1200 values 0, 51 and 57 are accepted; any other value, such as 12, raises
				// this message and rejects the run.
				string message = "Osci_DrvAlarm";
                CheckDriveState_RaiseEvent(message);
                return false;
			}

			//伺服没有断开
			if ((data.Pn1046 & 2) == 0)
			{
				// Bit 1 (mask 2) of Pn1046 must be set; for example 0x0005 has it clear and fails.
				string message = "Osci_DrvDisconn";
                CheckDriveState_RaiseEvent(message);
                return false;
			}

			// Pn1500 must be 0, 2 or 11; 2 is the same trigger value this class writes.
			if (data.Pn1500 != 0         
			    && data.Pn1500 !=  2     
			    && data.Pn1500 != 11  )
			{
				string message = "Osci_DrvOnOtherModelUnableSpeedDebug";
                CheckDriveState_RaiseEvent(message);
                return false;
			}

			// True only if all three checks pass; the checks stop at the first failure, so at most
			// one message is raised.
			return true;
		}
	}
}
