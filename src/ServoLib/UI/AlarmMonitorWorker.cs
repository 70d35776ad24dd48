/*
 * Polls a servo drive's alarm data on a background worker. After logging in, it matches the online
 * drive, and only a match result of 10000 leads it to build one communication task and run it
 * repeatedly. Each cycle executes the task, copies the returned bytes into the shared
 * AlarmMonitorData buffer, then waits the configured cycle time. Polling stops after the first
 * failed exchange or once a stop is requested. Logout and the end event follow whether or not the
 * match succeeded.
 */
using System;

namespace ServoLib.UI
{
	/// <summary>
	/// AlarmMonitorWorker Worker类
	/// </summary>
	public class AlarmMonitorWorker : DeviceComm.Drive.DrvCommWorker
	{
		//-----------------------------
		// 工作任务
		//-----------------------------
		protected override void DoWork()
		{
			// 工作开始
			base.WorkStart_RaiseEvent();

			// 登录
			base.LogIn();

			// 匹配驱动器信息
			base.MatchDriveInfoStart_RaiseEvent();
			uint matchResult = MatchOnlineDriveInfo();
			if (matchResult == 10000u)
			{
				// The end event carries the same match code on both branches, so listeners learn
				// the outcome either way.
				base.MatchDriveInfoEnd_RaiseEvent(matchResult);

				// 延时
				base.Delay(300);

				// 执行监视任务
				AlarmMonitor_RunService();
			}
			else
			{
				base.MatchDriveInfoEnd_RaiseEvent(matchResult);

				// 延时
				base.Delay(300);
			}

			// 登出
			base.LogOut();

			// 工作结束
			base.WorkEnd_RaiseEvent();
		}

		//-----------------------------
		// 报警信息服务
		//-----------------------------
		private void AlarmMonitor_RunService()
		{
			// 解释参数
			AlarmMonitorWorkerParameter monitorParam = theWorkerParam as AlarmMonitorWorkerParameter;
			if (monitorParam == null)
				return;

			// 获取启动参数
			AlarmMonitorData monitorData = monitorParam.Data;
			if (monitorData == null)
				return;

			// 获取轴信息
			ServoLib.Data.AxisInfo axisInfo = monitorData.AxisInfoObject;
			if (axisInfo == null)
				return;

			// 创建驱动器通讯任务
			DeviceComm.Drive.DrvCommTask theCommTask;
			theCommTask = this.ReadAlarmInfo_CreateCommTask(1, axisInfo);

			// 通讯结果
			int result = -1;

			// 循环发送命令和接收、分析反馈数据
			do
			{
				this.TaskStart_RaiseEvent(theCommTask);
				// The task is built once above and reset before each run so it can be reused every
				// cycle.
				this.ResetDrvCommTask(theCommTask);

				// 执行通讯任务
				result = this.ExecuteDrvCommTask(theCommTask);

				// 通讯成功，解析数据
				if (result == 1)
				{
					// 解析参数监视结果
					this.ReadAlarmInfo_ParseTask(theCommTask, monitorData);
				}

				this.TaskEnd_RaiseEvent(theCommTask);

				// 延时
				this.Delay(monitorParam.MonitorCycle);

			} while (result == 1 && this.isWaitToStop == false);
		}
		private DeviceComm.Drive.DrvCommTask ReadAlarmInfo_CreateCommTask(int id, ServoLib.Data.AxisInfo axisInfo)
		{
			// 创建CommTask对象
			DeviceComm.Drive.DrvCommTask theCommTask = new DeviceComm.Drive.DrvCommTask();
			theCommTask.ID = id;

			// 创建通讯指令（读轴报警信息）
			DeviceComm.Drive.DrvCommIns theCommIns = null;
			int count = 10;
			for (int i = 0; i < count; i++)
			{
				// This makes ten reads at 1200 + PnAddrBase + i*10, so with PnAddrBase 0 they are
				// 1200, 1210 and so on up to 1290. The UInt16 cast keeps only the low 16 bits of
				// the address.
				theCommIns = this.CreateDrvCommIns_ReadPn((UInt32)(UInt16)(1200 + axisInfo.PnAddrBase + i * 10), 10u);
				theCommIns.TryCount = 10;
				theCommTask.AddCommIns(theCommIns);
			}

			// 返回CommTask对象
			return theCommTask;
		}
		private void ReadAlarmInfo_ParseTask(DeviceComm.Drive.DrvCommTask task, AlarmMonitorData data)
		{
			// 解析通讯指令
			DeviceComm.Drive.DrvCommIns theCommIns = null;

			int size = 0;
			int count = task.CommInsCount;
			for (int i = 0; i < count; i++)
			{
				theCommIns = task.GetCommIns(i);
				if (theCommIns != null)
				{
					// Each instruction contributes 20 bytes at offset i*20. A null instruction
					// still advances the offset and leaves its slice of the buffer unchanged.
					Array.Copy(theCommIns.Buffer, 0, data.Buffer, size, 20);
				}

				size += 20;
			}

			// Ten instructions give a BufferSize of 200.
			data.BufferSize = size;

		}
	}
}
