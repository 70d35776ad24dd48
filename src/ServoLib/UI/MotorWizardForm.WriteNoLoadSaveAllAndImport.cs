/*
 * Runs three motor-wizard jobs and shows their progress on screen: no-load inertia tuning, writing
 * the no-load tuning result to the drive, and saving all motor parameters to the drive. It also
 * imports motor parameters from a motor file. Each worker event arrives at a handler that, while
 * the form has a live handle, queues a matching *_Update method onto the UI thread with
 * BeginInvoke; that method turns the task ID or result into a localized string on the no-load pane
 * or the finish pane. Starting a write or save builds a MotorWizardWorkerParameter around the
 * shared theWizardData and refuses to start while that worker runs. Work start calls
 * CommStart_Update; work end and exceptions call CommEnd_Update, which fan out to seven panes.
 * Import validates the file, loads it, checks the drive series, copies matching parameter buffers
 * into theWizardData and then reloads every pane.
 */
using System;
using System.IO;
using System.Windows.Forms;


using IXRANEX.ProductInfo;

using IXRANEX.MotorLib;
using IXRANEX.MotorFile;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.UI.Motor;

namespace ServoLib.UI
{
	/// <summary>
	/// MotorWizardForm
	/// </summary>
	public partial class MotorWizardForm : Form
	{
		#region 惯量调谐控件事件响应方法实现
		/// <summary>
		/// 惯量辨识停止
		/// </summary>
		/// <param name="e"></param>
		void NoLoadTune_InertiaIdentifyStop_Update(DrvCommWorkerEventArgs e)
		{
			// The outcome comes from Pn1539 and Pn1540 in the shared theWizardData, not from e. A
			// message is shown only when Pn1539 is 4 or 5; any other value leaves msg empty and
			// shows nothing.
			string msg = "";
			if (theWizardData.Pn1539 == 4)// 调谐完成
			{
				msg = GetCommonString("Tuning_Complete");
				if (theNoLoadPane != null)
				{
					theNoLoadPane.Status_ShowOKMessage(msg);
				}
			}
			else if (theWizardData.Pn1539 == 5)// 调谐故障
			{
				// The fault text gets a reason appended, chosen by Pn1540 from 1 to 9. For
				// example, Pn1540 == 3 gives the Tuning_Fault string followed by the
				// TriggerLimit_Inverse string. A value outside 1..9 shows the bare Tuning_Fault
				// text.
				msg = GetCommonString("Tuning_Fault");
				if (theWizardData.Pn1540 == 1)
				{
					msg = msg + GetCommonString("DriveAlarm");
				}
				else if (theWizardData.Pn1540 == 2)
				{
					msg = msg + GetCommonString("TriggerLimit_Positive");
				}
				else if (theWizardData.Pn1540 == 3)
				{
					msg = msg + GetCommonString("TriggerLimit_Inverse");
				}
				else if (theWizardData.Pn1540 == 4)
				{
					msg = msg + GetCommonString("ExecutionNotMet");
				}
				else if (theWizardData.Pn1540 == 5)
				{
					msg = msg + GetCommonString("DrvEnable_Disc");
				}
				else if (theWizardData.Pn1540 == 6)
				{
					msg = msg + GetCommonString("ParameterError");
				}
				else if (theWizardData.Pn1540 == 7)
				{
					msg = msg + GetCommonString("Resonance_SpeedLoop");
				}
				else if (theWizardData.Pn1540 == 8)
				{
					msg = msg + GetCommonString("PositionLoop_TimeOut");
				}
				else if (theWizardData.Pn1540 == 9)
				{
					msg = msg + GetCommonString("ActionStopped");
				}

				if (theNoLoadPane != null)
				{
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
		}
		/// <summary>
		/// 惯量辨识任务开始 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theNoLoadTuneWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			// BeginInvoke needs a window handle and throws on a form without one. Events raised
			// before the handle exists or after disposal are therefore dropped, not shown. The
			// update runs later on the UI thread, and this handler returns without waiting for it.
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				// The AsyncMethod delegate wraps the update method, and e is passed as its single
				// argument.
				this.BeginInvoke(new AsyncMethod(NoLoadTune_TaskStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 惯量辨识任务开始 
		/// </summary>
		/// <param name="e"></param>
		void NoLoadTune_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			// A null Task means the event carries no step to report, so nothing is shown.
			if (e.Task == null)
			{
				return;
			}
			string msg = "";
			// IDs 1 to 4 select the text for status read, run-parameter write, start of running
			// and result read. An unrecognised ID still calls Status_ShowNormalMessage, but with
			// the empty string.
			if (e.Task.ID == 1)
			{
				msg = GetCommonString("Reading_DrvStatus");
			}
			else if (e.Task.ID == 2)
			{
				msg = GetCommonString("Writing_RunParam");
			}
			else if (e.Task.ID == 3)
			{
				msg = GetCommonString("Starting_Running");
			}
			else if (e.Task.ID == 4)
			{
				msg = GetCommonString("Reading_TuningResult");
			}
			if (theNoLoadPane != null)
			{
				theNoLoadPane.Status_ShowNormalMessage(msg);
			}
		}

		/// <summary>
		/// 惯量辨识任务停止 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theNoLoadTuneWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(NoLoadTune_TaskEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 惯量辨识任务停止 
		/// </summary>
		/// <param name="e"></param>
		void NoLoadTune_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			// A null Task means there is no step result to report.
			if (e.Task == null)
			{
				return;
			}
			// 任务结束,显示任务结果
			if (e.Task.ID == 1)
			{
				// read status结果不关键,失败或成功,都先继续进行
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					// Failures of tasks 1 to 3 only show an error. Nothing here stops the worker,
					// so whether later steps run is decided by the worker.
					string msg = GetCommonString("CommError_ReadStatus");
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
			else if (e.Task.ID == 2)
			{
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					string msg = GetCommonString("CommError_WriteRunParam");
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
			else if (e.Task.ID == 3)
			{
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					string msg = GetCommonString("CommError_UanbleMonitorRunStatus");
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
			else if (e.Task.ID == 4)
			{
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// 完全成功
					string msg = GetCommonString("Success_TuningReadResultClickWriteDrv");
					theNoLoadPane.Status_ShowOKMessage(msg);
					// The tuning results are pulled into the no-load pane only after task 4
					// succeeds, following the OK message. When the result read fails, the pane is
					// not refreshed here.
					theNoLoadPane.LoadTuneResultParameter();
				}
				else
				{
					// 读不到结果,不成功
					string msg = GetCommonString("CommError_ReadTuningResultFail");
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
		}

		/// <summary>
		/// 惯量辨识任务通讯重试  
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theNoLoadTuneWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(NoLoadTune_CommErrorRetry_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 惯量辨识任务通讯重试 
		/// </summary>
		/// <param name="e"></param>
		void NoLoadTune_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			if (theNoLoadPane != null)
			{
				// For example, TryIndex 2 and TryCount 3 give the retry text followed by "（2/3）
				// ...", using full-width parentheses. It is shown in the warning style, not the
				// error style.
				string msg = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
				theNoLoadPane.Status_ShowWarningMessage(msg);
			}
		}

		/// <summary>
		/// 惯量辨识发生异常 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theNoLoadTuneWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(NoLoadTune_HasException_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 惯量辨识发生异常 
		/// </summary>
		/// <param name="e"></param>
		void NoLoadTune_HasException_Update(DrvCommWorkerEventArgs e)
		{
			// The panes leave their communication state through CommEnd_Update before the message
			// appears, the same step the WorkEnd update takes. e.ExceptionObject is read with no
			// null check, so this path needs it set.
			CommEnd_Update();
			if (theNoLoadPane != null)
			{
				string msg = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
				theNoLoadPane.Status_ShowErrorMessage(msg);
			}
		}
		#endregion

		#region 无负载力矩电流调谐功能实现
		#region 操作实现
		/// <summary>
		/// 是否正在写无负载参数
		/// </summary>
		/// <returns></returns>
		bool WriteNoLoadParameters_IsRunning()
		{
			// Reads the write worker's own running flag.
			return theWriteNoLoadWorker.IsRunning;
		}

		/// <summary>
		/// 开始写无负载参数
		/// </summary>
		void WriteNoLoadParameters_Start()
		{
			// A second start while the job runs is ignored, so this worker runs at most one write
			// at a time.
			if (theWriteNoLoadWorker.IsRunning)
			{
				return;
			}
			// If the no-load pane's check-and-update returns false, the write is abandoned before
			// any parameter object is built.
			if (!theNoLoadPane.NoLoadTuneResult_CheckAndUpdate())
			{
				return;
			}

			// The worker gets the device serial from the project's comm settings, the comm server
			// active at this moment, and the drive info.
			MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();
			param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			param.TheCommServer = DriveCommService.GetActiveCommServer();
			param.DrvInfo = theDrvInfo;

			// theWizardData is a reference object handed to the worker. Its AxisInfoObject is set
			// from theAxisInfo right before every run, and the form and the worker then share this
			// one object.
			theWizardData.AxisInfoObject = theAxisInfo;
			param.Data = theWizardData;

			theWriteNoLoadWorker.Run(param);
		}

		/// <summary>
		/// 停止写无负载参数
		/// </summary>
		void WriteNoLoadParameters_Stop()
		{
			// A stop is requested only while a job runs; when idle this does nothing.
			if (theWriteNoLoadWorker.IsRunning)
			{
				theWriteNoLoadWorker.Stop();
			}
		}
		#endregion

		#region 事件
		/// <summary>
		/// 初始化写无负载参数Worker
		/// </summary>
		void InitializeWriteNoLoadWorker()
		{
			// Must run before WriteNoLoadParameters_Start, IsRunning or Stop, since they all
			// dereference theWriteNoLoadWorker. Each of the nine events goes to a handler below
			// that forwards to the UI thread.
			theWriteNoLoadWorker = new MotorWizardWriteNoLoadWorker();
			theWriteNoLoadWorker.WorkStart += theWriteNoLoadWorker_WorkStart;
			theWriteNoLoadWorker.WorkEnd += theWriteNoLoadWorker_WorkEnd;
			theWriteNoLoadWorker.MatchDriveInfoStart += theWriteNoLoadWorker_MatchDriveInfoStart;
			theWriteNoLoadWorker.MatchDriveInfoEnd += theWriteNoLoadWorker_MatchDriveInfoEnd;
			theWriteNoLoadWorker.CheckErrorBeforeWrite += theWriteNoLoadWorker_CheckErrorBeforeWrite;
			theWriteNoLoadWorker.TaskStart += theWriteNoLoadWorker_TaskStart;
			theWriteNoLoadWorker.TaskEnd += theWriteNoLoadWorker_TaskEnd;
			theWriteNoLoadWorker.CommErrorRetry += theWriteNoLoadWorker_CommErrorRetry;
			theWriteNoLoadWorker.HasException += theWriteNoLoadWorker_HasException;
		}

		/// <summary>
		/// 开始写无负载参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_WorkStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 开始写无负载参数
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			CommStart_Update();
		}

		/// <summary>
		/// 停止写无负载参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_WorkEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 停止写无负载参数
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
		}

		/// <summary>
		/// 辨识驱动器型号开始
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_MatchDriveInfoStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 辨识驱动器型号开始
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			string msg = GetCommonString("Matching_ModelInfo");
			if (theNoLoadPane != null)
			{
				theNoLoadPane.Status_ShowNormalMessage(msg);
			}
		}

		/// <summary>
		/// 辨识驱动器型号结束
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_MatchDriveInfoEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 辨识驱动器型号结束
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// Any comm status other than 10000u is turned into text by GetCommStatusString and
			// shown as an error. 10000u shows nothing.
			if (e.TheCommStatus != 10000u)
			{
				string msg = GetCommStatusString(e.TheCommStatus);
				if (theNoLoadPane != null)
				{
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
		}

		/// <summary>
		/// 写无负载参数检查是否可以写时发生错误
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_CheckErrorBeforeWrite_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 写无负载参数检查是否可以写时发生错误
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
		{
			if (theNoLoadPane != null)
			{
				// The worker supplies the error text itself in e.Message, and it is shown
				// unchanged.
				theNoLoadPane.Status_ShowErrorMessage(e.Message);
			}
		}

		/// <summary>
		/// 写无负载参数任务开始 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_TaskStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 写无负载参数任务开始 
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}
			// Only task IDs 1 and 2 produce a message for this job; other IDs show nothing.
			if (e.Task.ID == 1)
			{
				string msg = GetCommonString("Reading_DrvStatus");
				theNoLoadPane.Status_ShowNormalMessage(msg);
			}
			else if (e.Task.ID == 2)
			{
				string msg = GetCommonString("Writing_NoLoadCurrentTuneResult");
				theNoLoadPane.Status_ShowNormalMessage(msg);
			}
		}

		/// <summary>
		/// 写无负载参数任务停止 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_TaskEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 写无负载参数任务停止 
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}
			// 任务结束,显示任务结果
			if (e.Task.ID == 1)
			{
				// read status结果不关键,失败或成功,都先继续进行
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					string msg = GetCommonString("CommError_ReadStatus");
					// A task 1 failure is shown as an error but not treated as fatal here.
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
			else if (e.Task.ID == 2)
			{
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					string msg = GetCommonString("Success_WriteNoLoadCurrentTuneResult");
					theNoLoadPane.Status_ShowOKMessage(msg);
					// The wizard moves to the finish page only when task 2 succeeds. On failure
					// the user stays on the no-load page with an error.
					ToggleWizardPage(STEP_ID_FINISH);
				}
				else
				{
					string msg = GetCommonString("CommError_WriteNoLoadCurrentTuneResultFail");
					theNoLoadPane.Status_ShowErrorMessage(msg);
				}
			}
		}

		/// <summary>
		/// 写无负载参数任务通讯重试  
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_CommErrorRetry_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 写无负载参数任务通讯重试 
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			if (theNoLoadPane != null)
			{
				string msg = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
				theNoLoadPane.Status_ShowWarningMessage(msg);
			}
		}

		/// <summary>
		/// 写无负载参数发生异常 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theWriteNoLoadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(WriteNoLoadParameters_HasException_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 写无负载参数发生异常 
		/// </summary>
		/// <param name="e"></param>
		void WriteNoLoadParameters_HasException_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
			if (theNoLoadPane != null)
			{
				string msg = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
				theNoLoadPane.Status_ShowErrorMessage(msg);
			}
		}
		#endregion
		#endregion

		#region 保存所有电机参数至驱动器功能实现
		#region 操作实现
		/// <summary>
		/// 是否正在保存所有参数
		/// </summary>
		/// <returns></returns>
		bool SaveAllParameters_IsRunning()
		{
			return theSaveAllWorker.IsRunning;
		}

		/// <summary>
		/// 开始保存所有参数
		/// </summary>
		void SaveAllParameters_Start()
		{
			// A running save ignores further starts. Unlike the no-load write, no pane check runs
			// before the parameter object is built.
			if (theSaveAllWorker.IsRunning)
			{
				return;
			}
			MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();
			param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			param.TheCommServer = DriveCommService.GetActiveCommServer();
			param.DrvInfo = theDrvInfo;

			// Same shared-data handoff as WriteNoLoadParameters_Start: the axis info is refreshed
			// on theWizardData before the worker receives it.
			theWizardData.AxisInfoObject = theAxisInfo;
			param.Data = theWizardData;

			theSaveAllWorker.Run(param);
		}

		/// <summary>
		/// 停止保存所有参数
		/// </summary>
		void SaveAllParameters_Stop()
		{
			if (theSaveAllWorker.IsRunning)
			{
				theSaveAllWorker.Stop();
			}
		}
		#endregion

		#region 事件
		/// <summary>
		/// 初始化保存所有参数Worker
		/// </summary>
		void InitializeSaveAllWorker()
		{
			// Subscribes the same nine events as the no-load write worker, but all of this job's
			// update methods report to theFinishPane instead of theNoLoadPane.
			theSaveAllWorker = new MotorWizardSaveAllWorker();
			theSaveAllWorker.WorkStart += theSaveAllWorker_WorkStart;
			theSaveAllWorker.WorkEnd += theSaveAllWorker_WorkEnd;
			theSaveAllWorker.MatchDriveInfoStart += theSaveAllWorker_MatchDriveInfoStart;
			theSaveAllWorker.MatchDriveInfoEnd += theSaveAllWorker_MatchDriveInfoEnd;
			theSaveAllWorker.CheckErrorBeforeWrite += theSaveAllWorker_CheckErrorBeforeWrite;
			theSaveAllWorker.TaskStart += theSaveAllWorker_TaskStart;
			theSaveAllWorker.TaskEnd += theSaveAllWorker_TaskEnd;
			theSaveAllWorker.CommErrorRetry += theSaveAllWorker_CommErrorRetry;
			theSaveAllWorker.HasException += theSaveAllWorker_HasException;
		}

		/// <summary>
		/// 开始保存所有参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_WorkStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 开始保存所有参数
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			CommStart_Update();
		}

		/// <summary>
		/// 停止保存所有参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_WorkEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 停止保存所有参数
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
		}

		/// <summary>
		/// 辨识驱动器型号开始
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_MatchDriveInfoStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 辨识驱动器型号开始
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			string msg = GetCommonString("Matching_ModelInfo");
			if (theFinishPane != null)
			{
				// The finish pane's message methods have no Status_ prefix, unlike the no-load
				// pane's.
				theFinishPane.ShowNormalMessage(msg);
			}
		}

		/// <summary>
		/// 辨识驱动器型号结束
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_MatchDriveInfoEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 辨识驱动器型号结束
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// As with the no-load write, only 10000u counts as a status that needs no message.
			if (e.TheCommStatus != 10000u)
			{
				string msg = GetCommStatusString(e.TheCommStatus);
				if (theFinishPane != null)
				{
					theFinishPane.ShowErrorMessage(msg);
				}
			}
		}

		/// <summary>
		/// 保存所有参数检查是否可以写时发生错误
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_CheckErrorBeforeWrite_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 保存所有参数检查是否可以写时发生错误
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
		{
			if (theFinishPane != null)
			{
				theFinishPane.ShowErrorMessage(e.Message);
			}
		}
		
		/// <summary>
		/// 保存所有参数任务开始 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_TaskStart_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 保存所有参数任务开始 
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}
			// Task IDs 1 to 4 select the text for status read, motor data read, checksum write and
			// motor data save. Unknown IDs show nothing.
			if (e.Task.ID == 1)
			{
				string msg = GetCommonString("Reading_DrvStatus");
				theFinishPane.ShowNormalMessage(msg);
			}
			else if (e.Task.ID == 2)
			{
				string msg = GetCommonString("Reading_MotorData");
				theFinishPane.ShowNormalMessage(msg);
			}
			else if (e.Task.ID == 3)
			{
				string msg = GetCommonString("Writing_Checksum");
				theFinishPane.ShowNormalMessage(msg);
			}
			else if (e.Task.ID == 4)
			{
				string msg = GetCommonString("Saving_MotorData");
				theFinishPane.ShowNormalMessage(msg);
			}
		}

		/// <summary>
		/// 保存所有参数任务停止 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_TaskEnd_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 保存所有参数任务停止 
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}
			// 任务结束,显示任务结果
			if (e.Task.ID == 1)
			{
				// read status结果不关键,失败或成功,都先继续进行
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					// Failures of tasks 1 to 3 are shown as normal messages, and this method ends
					// nothing.
					string msg = GetCommonString("CommError_ReadStatus");
					theFinishPane.ShowNormalMessage(msg);
				}
			}
			else if (e.Task.ID == 2)
			{
				// read motor data结果不关键,失败或成功,都先继续进行
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					string msg = GetCommonString("CommError_ReadMotorDataFail");
					theFinishPane.ShowNormalMessage(msg);
				}
			}
			else if (e.Task.ID == 3)
			{
				// write checksum结果不关键,失败或成功,都继续
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// do nothing
				}
				else
				{
					string msg = GetCommonString("CommError_WriteChecksum");
					theFinishPane.ShowNormalMessage(msg);
				}
			}
			else if (e.Task.ID == 4)
			{
				if (e.Task.Result == DrvCommTaskResult.OK)
				{
					// Only a task 4 success uses the OK style. A task 4 failure, like every
					// failure in this method, goes through ShowNormalMessage.
					string msg = GetCommonString("Success_SaveMotorDataToDrv");
					theFinishPane.ShowOKMessage(msg);
				}
				else
				{
					string msg = GetCommonString("CommError_SaveMotorDataFail");
					theFinishPane.ShowNormalMessage(msg);
				}
			}
		}

		/// <summary>
		/// 保存所有参数任务通讯重试  
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_CommErrorRetry_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 保存所有参数任务通讯重试 
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			if (theFinishPane != null)
			{
				string msg = GetCommonString("CommError_Retrying") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
				theFinishPane.ShowWarningMessage(msg);
			}
		}

		/// <summary>
		/// 保存所有参数发生异常 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void theSaveAllWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated && !this.IsDisposed)
			{
				this.BeginInvoke(new AsyncMethod(SaveAllParameters_HasException_Update), new object[] { e });
			}
		}

		/// <summary>
		/// 保存所有参数发生异常 
		/// </summary>
		/// <param name="e"></param>
		void SaveAllParameters_HasException_Update(DrvCommWorkerEventArgs e)
		{
			// Same exception path as the other jobs: panes leave communication state first, then
			// the exception message appears on the finish pane.
			CommEnd_Update();
			if (theFinishPane != null)
			{
				string msg = GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
				theFinishPane.ShowErrorMessage(msg);
			}
		}
		#endregion
		#endregion

		#region 通讯实现
		/// <summary>
		/// 通讯开始更新界面        
		/// </summary>
		void CommStart_Update()
		{
			// The seven panes are called in a fixed order with no null checks, unlike
			// LoadAllParameters. Every pane field must be set before any worker raises WorkStart,
			// WorkEnd or HasException.
			theBasicPane.CommStart_Update();
			theEncoderPane.CommStart_Update();
			theDrivePane.CommStart_Update();
			theGainPane.CommStart_Update();
			theRunPane.CommStart_Update();
			theNoLoadPane.CommStart_Update();
			theFinishPane.CommStart_Update();
		}

		/// <summary>
		/// 通讯结束更新界面
		/// </summary>
		void CommEnd_Update()
		{
			theBasicPane.CommEnd_Update();
			theEncoderPane.CommEnd_Update();
			theDrivePane.CommEnd_Update();
			theGainPane.CommEnd_Update();
			theRunPane.CommEnd_Update();
			theNoLoadPane.CommEnd_Update();
			theFinishPane.CommEnd_Update();
		}
		#endregion

		#region 从文件导入导出电机参数功能实现
		/// <summary>
		/// 加载所有参数
		/// </summary>
		void LoadAllParameters()
		{
			// Each existing pane reloads its controls, and the finish pane refreshes its parameter
			// grid instead. Null panes are skipped. The import calls this after a successful parse
			// so every page shows the imported values.
			if (theBasicPane != null)
			{
				theBasicPane.LoadParameters();
			}
			if (theEncoderPane != null)
			{
				theEncoderPane.LoadParameters();
			}
			if (theDrivePane != null)
			{
				theDrivePane.LoadParameters();
			}
			if (theGainPane != null)
			{
				theGainPane.LoadParameters();
			}
			if (theRunPane != null)
			{
				theRunPane.LoadParameters();
			}
			if (theNoLoadPane != null)
			{
				theNoLoadPane.LoadParameters();
			}
			if (theFinishPane != null)
			{
				theFinishPane.ShowMotorParametersInGrid();
			}
		}

		#region 导入功能
		/// <summary>
		/// 从文件导入电机参数
		/// </summary>
		void ImportMotorParamtersFromFile()
		{
			// Loading needs theAxisInfo.PnAddrBase and parsing needs its axis, so without axis
			// info nothing happens, not even the dialog.
			if (theAxisInfo == null)
			{
				return;
			}
			OpenFileDialog openFileDlg = new OpenFileDialog();
			// The title is the form's caption joined to the localized import label.
			openFileDlg.Title = this.Text + " - " + GetCommonString("MotorWizardBasic_ImportFromFile");
			openFileDlg.FileName = "";
			// The filter lists only *.mtr files; the label joins a fixed prefix with the localized
			// MotorFile string.
			openFileDlg.Filter = "Lorvebex" + GetCommonString("MotorFile") + "(*.mtr)|*.mtr";
			// The dialog opens in the last recorded work folder.
			openFileDlg.InitialDirectory = GetRecentWorkPath();
            DialogResult result = openFileDlg.ShowDialog(this);


            // Cancelling returns before the recent work path is touched.
            if (result != DialogResult.OK)
            {
            	return;
            }
            
            string theFile = openFileDlg.FileName;
			// The existence, format and lock checks each show their own message box, so a false
			// result needs no further message here.
			if (!Import_CheckFileName(theFile))
			{
				return;
			}
			
			try
			{
				// MotorFileData_Initialize prepares the container before Load fills it from the
				// file, with the axis's PnAddrBase passed as the address base.
				MotorFileData data = new MotorFileData();
				MotorFileData_Initialize(data);
				
				IXRANEX.MotorFile.MotorFile.Load(theFile, data, theAxisInfo.PnAddrBase);
				// When parsing returns false, no success message appears. Any model-mismatch
				// message was already shown by Import_ParseMotorFileData.
				if (Import_ParseMotorFileData(data))
				{
					LoadAllParameters();
					if (theBasicPane != null)
					{
						string msg = GetCommonString("Success_ImportMotorData") + ": " + theFile;
						theBasicPane.Status_ShowOKMessage(msg);
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception from loading, parsing or reloading the panes ends the import here,
				// with its message on the basic pane.
				string msg = GetCommonString("Fail_ImportMotorData") + ": " + ex.Message;
				if (theBasicPane != null)
				{
					theBasicPane.Status_ShowErrorMessage(msg);
				}
			}
			// The folder is remembered whether the import succeeded or failed, provided the file
			// passed Import_CheckFileName.
			string dir = System.IO.Path.GetDirectoryName(theFile);
			SetRecentWorkPath(dir);
		}

		/// <summary>
		/// 解析导入的电机数据
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		bool Import_ParseMotorFileData(MotorFileData data)
		{
			// Needs the wizard data, the drive info and the axis info. If any is missing, it
			// returns false without a message.
			if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
			{
				return false;
			}
			// The motor definition comes from the drive feature for the current axis index. Its
			// parameter ID list drives the copy loop below.
			IXRANEX.ProductInfo.Drive.Feature.DriveFeature theFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
			if (theFeature == null)
			{
				return false;
			}
			IXRANEX.MotorLib.Motor theMotor = theFeature.MotorCfg.TheMotor;
			if (theMotor == null)
			{
				return false;
			}

			string msg = GetCommonString("ImportFail_ModelNotMatch");
			// The drive the file was made for is looked up from five identity fields of the file.
			// If none is found, or its series differs from theDrvInfo's series,
			// ImportFail_ModelNotMatch is shown and false returned before any buffer changes.
			IXRANEX.ProductInfo.Drive.DriveInfo importDrv = DriveInfoService.GetDriveInfo(data.Pn1327, data.Pn1330, data.Pn1333, data.Pn1334, data.Pn1335);
			if (importDrv != null)
			{
				if (importDrv.DrvSeries != theDrvInfo.DrvSeries)
				{
					if (theBasicPane != null)
					{
						theBasicPane.Status_ShowErrorMessage(msg);
					}
					return false;
				}
			}
			else
			{
				if (theBasicPane != null)
				{
					theBasicPane.Status_ShowErrorMessage(msg);
				}
				return false;
			}
			
			uint idNumber = 0;
			MotorParam fileParam = null;
			MotorParamBuffer wizParam = null;
			MotorFileParam bufferParam = null;
			// The loop walks the current motor's IDs, not the file's, so file parameters with
			// other IDs are ignored.
			uint[] paramIDList = theMotor.GetParamIDList();
			int paramCount = paramIDList.Length;
			for (int i = 0; i < paramCount; i++)
			{
				idNumber = paramIDList[i];
				// Despite its name, fileParam comes from the motor definition, not the file, and
				// only serves as a presence check.
				fileParam = theMotor.GetParamByID(idNumber);
				
				wizParam = theWizardData.GetMotorParamByID(idNumber);
				bufferParam = data.GetParam(idNumber);
				
				// A parameter is copied only when the motor definition, the wizard data and the
				// file all have its ID; otherwise its wizard value is left as it was.
				if (fileParam != null && wizParam != null && bufferParam != null)
				{
					// ByteSize bytes of the file buffer go into the defined, write and read
					// buffers, so all three agree after import. If DataBuffer is shorter than
					// ByteSize, Array.Copy throws ArgumentException; parameters copied earlier in
					// the loop stay changed, and the caller's catch reports the error.
					Array.Copy(bufferParam.DataBuffer, wizParam.DefinedBuffer, wizParam.ByteSize);
					Array.Copy(bufferParam.DataBuffer, wizParam.WriteBuffer, wizParam.ByteSize);
					Array.Copy(bufferParam.DataBuffer, wizParam.ReadBuffer, wizParam.ByteSize);
				}
			}
			// Returns true even if no parameter matched, as long as the drive series check passed.
			return true;
		}

		/// <summary>
		/// 检查导入的文件名称
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		bool Import_CheckFileName(string fileName)
		{
			// Each failed check shows a modal message box naming the file and returns false at
			// once, so later checks assume the earlier ones passed.
			if (!System.IO.File.Exists(fileName))
			{
				string msg = GetCommonString("FileNotExist") + "\n" + fileName;
				ShowErrorMessageBox(msg);
				return false;
			}
			
			// Format recognition is left to the motor file library via IsMotorFile.
			if (!IsMotorFile(fileName))
			{
				string msg = GetCommonString("UnsupportedFile") + "\n" + fileName;
				ShowErrorMessageBox(msg);
				return false;
			}

			FileInfo fi = new FileInfo(fileName);
			if (fi == null)
			{
				string msg = GetCommonString("ReadFileInfoFail") + "\n" + fileName;
				ShowErrorMessageBox(msg);
				return false;
			}
			
			try
			{
				// Opening and closing the file at once tests that it can be read right now. An
				// IOException here is reported with the CanNotOpenOccupiedFile message.
				FileStream fs = fi.OpenRead();
				if (fs != null)
				{
					fs.Close();
				}
				return true;
				
			}
			catch (IOException)
			{
				string msg = GetCommonString("CanNotOpenOccupiedFile") + "\n" + fileName;
				ShowErrorMessageBox(msg);
				return false;
			}
		}

		/// <summary>
		/// 是否是电机文件
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		bool IsMotorFile(string fileName)
		{
			// Thin wrapper so the check can be called like the form's other helpers.
			return IXRANEX.MotorFile.MotorFile.IsMotorFile(fileName);
		}
		#endregion
		#endregion
	}
}
