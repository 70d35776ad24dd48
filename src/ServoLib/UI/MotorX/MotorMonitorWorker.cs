/*
 * Polls encoder position and Hall state for one axis until a read fails or a stop is requested.
 * After login and a successful drive match, PosActivePosition builds one task of three reads. It
 * then repeatedly resets, executes and parses that task, writing the results into the wizard data
 * object and pausing MonitorCycle between rounds.
 */
using System;
using ServoLib.Data;

namespace ServoLib.UI.MotorX
{
	/// TaskID     TaskName
	/// 1          ActivePositionTask
	public class MotorMonitorWorker : DeviceComm.Drive.DrvCommWorker
	{
		protected override void DoWork()
		{
			WorkStart_RaiseEvent(); // WorkStartRaiseEvent
			LogIn();

			MatchDriveInfoStart_RaiseEvent();
			var matchDriveInfoReturnValue = MatchOnlineDriveInfo();
			// Polling starts only when matching returns 10000.
			if (matchDriveInfoReturnValue == 10000u)
			{
				MatchDriveInfoEnd_RaiseEvent(matchDriveInfoReturnValue);
				PosActivePosition();
			}
			else
			{
				MatchDriveInfoEnd_RaiseEvent(matchDriveInfoReturnValue);
			}

			LogOut();
			WorkEnd_RaiseEvent(); // WorkEndRaiseEvent
		}

		private void PosActivePosition()
		{
			var theParamAsLocalVar = theWorkerParam as MotorWizardWorkerParameterX;
			if (theParamAsLocalVar == null)
			{
				return;
			}

			var motorWizardData = theParamAsLocalVar.Data;
			if (motorWizardData == null)
				return;

			AxisInfo axisInfo = motorWizardData.AxisInfoObject;
			if (axisInfo == null)
				return;

			// The loop does not start unless a drive feature and a configured motor exist for the
			// axis.
			var drv = theParamAsLocalVar.DrvInfo.GetDriveFeature(axisInfo.AxisIndex);
			if (drv == null)
			{
				return;
			}

			IXRANEX.MotorLib.Motor theMotor = drv.MotorCfg.TheMotor;
			if (theMotor == null)
			{
				return;
			}

			const int TASK_ID = 1;
			var theTask = Monitor_CreateCommTask(TASK_ID, axisInfo);

			int retValue = -1;
			// The do-while makes at least one read. The same task object is reset before each
			// round and reused. The loop ends on the first result other than 1 or once
			// isWaitToStop is set, and the delay runs even after the last round.
			do
			{
				TaskStart_RaiseEvent(theTask);

				ResetDrvCommTask(theTask);
				retValue = ExecuteDrvCommTask(theTask);
				if (retValue == 1)
				{
					Monitor_ParseCommTask(theTask, motorWizardData);
				}

				TaskEnd_RaiseEvent(theTask);
				Delay(theParamAsLocalVar.MonitorCycle);
			} while (retValue == 1 && !isWaitToStop);
		}

		#region Task: ActivePositionTask
		private DeviceComm.Drive.DrvCommTask Monitor_CreateCommTask(int id, AxisInfo axisInfo)
		{
			var addrOffset = axisInfo.PnAddrBase;
			var task = new DeviceComm.Drive.DrvCommTask();
			task.ID = id;
			// The two-word reads at 1016 and 1018 each hold a 32-bit value. The one-word read at
			// 1040 holds 16 bits.
			DeviceComm.Drive.DrvCommIns ins = CreateDrvCommIns_ReadPn(1016u + addrOffset, 2u);
			task.AddCommIns(ins);
			ins = CreateDrvCommIns_ReadPn(1018u + addrOffset, 2u);
			task.AddCommIns(ins);
			ins = CreateDrvCommIns_ReadPn(1040u + addrOffset, 1u);
			task.AddCommIns(ins);
			return task;
		}
		private void Monitor_ParseCommTask(DeviceComm.Drive.DrvCommTask task, MotorWizardDataX  data)
		{
			DeviceComm.Drive.DrvCommIns ins = task.GetCommIns(0);
			if (ins != null)
			{
				// Both positions are read as signed 32-bit integers, and the Hall state as an
				// unsigned 16-bit value.
				data.EncoderSingleTurnAbs = BitConverter.ToInt32(ins.Buffer, 0);
			}
			ins = task.GetCommIns(1);
			if (ins != null)
			{
				data.EncoderTurns = BitConverter.ToInt32(ins.Buffer, 0);
			}
			ins = task.GetCommIns(2);
			if (ins != null)
			{
				data.HallState = BitConverter.ToUInt16(ins.Buffer, 0);
			}
		}
		#endregion

	}
}
