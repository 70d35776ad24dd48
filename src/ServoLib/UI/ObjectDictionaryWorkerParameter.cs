/*
 * Carries the settings ObjectDictionaryMonitorWorker reads: the delay between polling rounds (100
 * by default), and the data whose items are polled, which is null until set.
 */
using System;
using DeviceComm.Drive;

namespace ServoLib.UI
{
	class ObjectDictionaryWorkerParameter : DrvCommWorkerParam
	{
		#region Field
		private int monitorCycle = 100;
		private ObjectDictionaryData odData = null;
		#endregion Field
		#region Attribute

		public int MonitorCycle
		{
			get { return this.monitorCycle; }
			set { this.monitorCycle = value; }
		}

		public ObjectDictionaryData OdData
		{
			get { return this.odData; }
			set { this.odData = value; }
		}
		#endregion Attribute
	}
}
