/*
 * Holds AlarmMonitorWorker's settings: MonitorCycle is the delay between polls and defaults to
 * 100, and if Data is unset the worker returns without polling.
 */
namespace ServoLib.UI
{
	/// <summary>
	/// AlarmMonitorWorker参数
	/// </summary>
	public class AlarmMonitorWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
	{
		// 监视周期
		private int monitorCycle = 100;
		public int MonitorCycle
		{
			get { return monitorCycle; }
			set { monitorCycle = value; }
		}

		// 开始监视之前，必须设置监视参数
		private AlarmMonitorData data = null;
		public AlarmMonitorData Data
		{
			get { return data; }
			set { data = value; }
		}
	}
}
