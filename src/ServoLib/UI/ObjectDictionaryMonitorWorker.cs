/*
 * Runs a background job that repeatedly reads the drive registers behind a list of monitored
 * dictionary items. DoWork logs in and matches the online drive, and enters the polling loop only
 * when the match result equals 10000. The loop builds one read task with an instruction per item
 * and re-executes it each cycle. After each successful run it stores each instruction's buffer in
 * the matching item, then waits MonitorCycle before the next round. It stops on a failed run or a
 * stop request, and log-out and end events follow on either path.
 */
using System;
using DeviceComm;
using DeviceComm.Drive;

namespace ServoLib.UI
{
	public class ObjectDictionaryMonitorWorker : DrvCommWorker
	{
		#region Event

		public event EventHandler<DrvCommWorkerEventArgs> CheckDriveState;

		/// <summary>
		/// When there are no subscribers, nothing is created or raised.
		/// </summary>
		protected void CheckDriveState_RaiseEvent(String message)
		{
			if (this.CheckDriveState != null)
			{
				DrvCommWorkerEventArgs evtArgs = new DrvCommWorkerEventArgs();
				evtArgs.Message = message;
				this.CheckDriveState(this, evtArgs);
			}
		}

		#endregion
		#region Protected Override Method

		protected override void DoWork()
		{
			base.WorkStart_RaiseEvent();
			base.LogIn();

			base.MatchDriveInfoStart_RaiseEvent();
			UInt32 matchResult = this.MatchOnlineDriveInfo();
			if (matchResult == 10000u)
			{
				base.MatchDriveInfoEnd_RaiseEvent(matchResult);
				base.Delay(100);
				this.ObjectDictionaryMonitor_RunService();
			}
			else
			{
				base.MatchDriveInfoEnd_RaiseEvent(matchResult);
				base.Delay(100);
			}

			base.LogOut();
			base.WorkEnd_RaiseEvent();
		}

		#endregion

		#region Private Method

		private void ObjectDictionaryMonitor_RunService() {
			// A parameter of the wrong type, missing drive info or missing data ends the service
			// quietly, before any read.
			ObjectDictionaryWorkerParameter param = this.theWorkerParam as ObjectDictionaryWorkerParameter;
			if (param == null)
				return;

			IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = param.DrvInfo;
			if (drvInfo == null)
				return;

			ObjectDictionaryData odData = param.OdData;
			if (odData == null)
				return;

			int id = 1;
			// The task is built only once, so items added to odData afterwards are not read during
			// this run.
			DrvCommTask task = this.ObjectDictionaryMonitor_CreateCommTask(id, odData);

			int retValue = -1;
			do {
				base.TaskStart_RaiseEvent(task);

				this.ResetDrvCommTask(task);
				// Only a return of 1 counts as success. Any other value skips parsing and ends the
				// loop after the delay that follows.
				retValue = this.ExecuteDrvCommTask(task);
				if (retValue == 1) {
					this.ObjectDictionaryMonitor_ParseCommTask(task, odData);
				}

				base.TaskEnd_RaiseEvent(task);

				base.Delay(param.MonitorCycle);

			} while (retValue == 1 && !isWaitToStop);
		}

		private DrvCommTask ObjectDictionaryMonitor_CreateCommTask(int id, ObjectDictionaryData data) {
			int tryCount = 5;

			System.Collections.Generic.List<MonitorODItem> items = data.items;
			UInt32 address = 0;
			UInt32 count = 0;

			DrvCommTask task = new DrvCommTask();
			task.ID = id;
			DrvCommIns drvCommIns;
			// Instruction i is created for items[i], and parsing relies on that same order. Each
			// read covers as many registers as the item's data type needs.
			for (int i = 0; i < items.Count; i++) {
				address = items[i].ParamPnAddress;
				count = ServoLib.UI.ObjectDictionaryHelper.DataType_RegisterCount(items[i].ParamDataType);
				drvCommIns = base.CreateDrvCommIns_ReadPn(address, count);
				drvCommIns.TryCount = tryCount;
				task.AddCommIns(drvCommIns);
			}

			return task;
		}

		private void ObjectDictionaryMonitor_ParseCommTask(DrvCommTask task, ObjectDictionaryData data) {
			System.Collections.Generic.List<MonitorODItem> items = data.items;
			DrvCommIns drvCommIns = null;
			for (int i = 0;i <items.Count;i++){
				drvCommIns = task.GetCommIns(i);
				// Parsing stops at the first missing instruction, and the remaining items keep
				// their earlier buffers.
				if (drvCommIns == null)
					return;

				items[i].ParamCurrentBuffer = drvCommIns.Buffer;
			}
			
		}
		#endregion
	}
}
