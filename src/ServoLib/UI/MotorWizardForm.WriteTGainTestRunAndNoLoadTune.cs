/*
 * Connects three background drive-communication workers to this wizard form's status panes: one
 * writes tuning loop gains, one runs a torque test run, and one runs the no-load tune and inertia
 * identification. Each Initialize method creates its worker and subscribes handlers, so it must
 * run before the matching Start, Stop or IsRunning method is used. Each Start method builds a
 * fresh MotorWizardWorkerParameter from the project's device serial number, the active comm
 * server, the drive info and the shared wizard data, then calls the worker's Run. Worker events
 * arrive on the worker's side and are not handled there directly: each handler checks the form's
 * handle and disposal state, then uses BeginInvoke to queue a matching _Update method on the UI
 * thread. That method picks a localized string and shows it on theGainPane, theRunPane or
 * theNoLoadPane. A confirmed gain write is the only path here that advances the wizard, to page 4.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


using IXRANEX.MotorFile;
using IXRANEX.ProductInfo.Drive;

using DeviceComm;
using DeviceComm.Drive;

using ServoLib.Project;
using ServoLib.Data;
using ServoLib.UI.Motor;

namespace ServoLib.UI
{
	/// <summary>
	/// ハードオートチューニングウィザードクラス
	/// </summary>
	public partial class MotorWizardForm : System.Windows.Forms.Form
	{
		#region "Tチューニングループゲイン設定時のワーカー関連用メソッド"

		/// <summary>
		/// 誤判定リトライ時イベント
		/// </summary>
		/// <param name="e"></param>
		private void TLoopTune_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			// The pane may be null, so nothing is shown then. The text is the localized retry
			// string followed by the attempt counter. For example, TryIndex 2 and TryCount 5 give
			// "（2/5） ..." after the prefix.
			if (this.theGainPane != null)
			{
				string str = this.GetCommonString("CommError_Retrying")
							 + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
				this.theGainPane.Status_ShowWarningMessage(str);
			}
		}

		/// <summary>
		/// 例外発生時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTLoopTuneWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			// BeginInvoke needs a window handle, so events that arrive before the form is shown or
			// after it is disposed are dropped instead of being queued. BeginInvoke returns at
			// once, so the raising thread never waits for the UI.
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TLoopTune_HasException_Update), new object[] { e });
		}

		/// <summary>
		/// * 例外発生時の UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TLoopTune_HasException_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信終了ワーキング更新
			CommEnd_Update();

			// CommEnd_Update runs first, so the communication-end state is restored even when
			// there is no pane to show the error on.
			if (this.theGainPane != null)
			{
				// The exception's own Message is appended unchanged to the localized prefix, so
				// its language follows the exception source and not the UI setting.
				string str = this.GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
				this.theGainPane.Status_ShowErrorMessage(str);
			}
		}

		/// <summary>
		/// チューニング中か
		/// </summary>
		/// <returns></returns>
		private bool WriteTLoopGainParameters_IsRunning()
		{
			// Reads the worker's own flag. InitializeWriteTGainWorker must have run first, or
			// theWriteTGainWorker is still null.
			return this.theWriteTGainWorker.IsRunning;
		}

		/// <summary>
		/// Tチューニングループゲイン設定開始時
		/// </summary>
		private void WriteTLoopGainParameters_Start()
		{
			// A second start while the worker is busy is ignored, not queued.
			if (this.theWriteTGainWorker.IsRunning) return;

			// The gain pane checks and takes the values the user entered. If it rejects them, the
			// method returns before any parameter is built or any communication starts.
			// theGainPane must be set before this method is called.
			if (this.theGainPane.GainParameters_CheckAndUpdate() == false) return;

			// A new parameter object is built for each run, so nothing carries over from an
			// earlier run's parameter.
			MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();

			// 設定中の情報をワーカー引数にコピー
			param.DeviceSn		= this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			// The active comm server is looked up at each start, not stored when the form is
			// created.
			param.TheCommServer	= DeviceComm.DriveCommService.GetActiveCommServer();  
			// The drive info is handed over together with the device serial number so the worker
			// can target and match the drive.
			param.DrvInfo		= this.theDrvInfo;

			// ウィザードデータにパラメータを設定
			this.theWizardData.AxisInfoObject = this.theAxisInfo;

			// ウィザードデータをパラメータに設定
			param.Data = this.theWizardData;

			// From here on, progress reaches the form only through the events subscribed in
			// InitializeWriteTGainWorker.
			this.theWriteTGainWorker.Run(param);
		}

		/// <summary>
		/// Tチューニングループゲイン設定停止時
		/// </summary>
		private void WriteTLoopGainParameters_Stop()
		{
			// Stop is sent only while the worker runs, so calling this when it is idle does
			// nothing.
			if (this.theWriteTGainWorker.IsRunning) this.theWriteTGainWorker.Stop();
		}

		#endregion


		#region "Tチューニングループゲイン設定時のワーカー関連イベント"

		/// <summary>
		/// ワーカー初期化
		/// </summary>
		private void InitializeWriteTGainWorker()
		{
			// Creates a new worker object. Every event below must be subscribed before Run, or the
			// UI misses that stage.
			this.theWriteTGainWorker = new MotorWizardWriteTGainWorker();
			// The handlers below all follow the same pattern: check the handle and disposal state,
			// then BeginInvoke the matching _Update method.
			this.theWriteTGainWorker.WorkStart					+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_WorkStart);
			this.theWriteTGainWorker.WorkEnd					+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_WorkEnd);
			this.theWriteTGainWorker.MatchDriveInfoStart		+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_MatchDriveInfoStart);
			this.theWriteTGainWorker.MatchDriveInfoEnd			+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_MatchDriveInfoEnd);
			this.theWriteTGainWorker.CheckErrorBeforeWrite		+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_CheckErrorBeforeWrite);
			this.theWriteTGainWorker.TaskStart					+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_TaskStart);
			this.theWriteTGainWorker.TaskEnd					+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_TaskEnd);
			this.theWriteTGainWorker.CommErrorRetry				+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_CommErrorRetry);
			this.theWriteTGainWorker.HasException				+= new EventHandler<DrvCommWorkerEventArgs>(theWriteTGainWorker_HasException);
		}

		/// <summary>
		/// * 通信開始時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			// Same guard as the exception handler: events are dropped once the form has no handle
			// or is disposed.
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// CommStart_Update runs on the UI thread through this queued call, because the worker
			// event is not raised there.
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_WorkStart_Update), new object[] { e });
		}

		/// <summary>
		/// * 通信開始時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信開始ワーキング更新
			CommStart_Update();
		}

		/// <summary>
		/// * 通信終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// The communication end is reported even after failures, because this event is
			// separate from TaskEnd.
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_WorkEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * 通信終了時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信終了ワーキング更新
			CommEnd_Update();
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出す前）時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_MatchDriveInfoStart_Update), new object[] { e });
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出す前）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			// The localized text is fetched before the pane check, so the lookup happens even when
			// there is no pane.
			string rstr = this.GetCommonString("Matching_ModelInfo");

			if (this.theGainPane != null)
			{
				this.theGainPane.Status_ShowNormalMessage(rstr);
			}
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出した後）時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_MatchDriveInfoEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出した後）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// 照合結果表示
			if (e.TheCommStatus != 10000u) // 0x00002710
			{
				// Reached only when the matching status differs from 10000. Status 10000 leaves
				// the pane unchanged. Any other code is turned into text by GetCommStatusString
				// and shown as an error.
				string rstr = this.GetCommStatusString(e.TheCommStatus);

				if (this.theGainPane != null)
				{
					this.theGainPane.Status_ShowErrorMessage(rstr);
				}
			}
		}

		/// <summary>
		/// * 書込み前のチェック（ドライブ状態を読み出して、動作禁止に設定）を実施する直前時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(WriteTGainWorker_CheckErrorBeforeWrite_Update), new object[] { e });
		}

		/// <summary>
		/// * 書込み前のチェック（ドライブ状態を読み出して、動作禁止に設定）を実施する直前 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainWorker_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
		{
			// エラーメッセージ表示
			if (this.theGainPane != null)
			{
				// Shows the worker-supplied e.Message as it is, with no localized lookup at this
				// point.
				this.theGainPane.Status_ShowErrorMessage(e.Message);
			}
		}

		/// <summary>
		/// * タスク開始時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_TaskStart_Update), new object[] { e });
		}

		/// <summary>
		/// * タスク開始時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			// Events without a task carry no ID to report, so they are ignored.
			if (e.Task == null) return;

			// Only task IDs 1 to 3 produce a message. Any other ID leaves the pane as it was.
			// theGainPane is used without a null check in each case.
			switch (e.Task.ID)
			{
			// ID 1 is the drive-status read that comes before the gain write.
			case 1: // ドライブ状態読み出し
				string str1 = this.GetCommonString("Reading_DrvStatus");
				this.theGainPane.Status_ShowNormalMessage(str1);
				break;
			// ID 2 is the gain write itself.
			case 2: // チューニングループゲインの書込み
				string str2 = this.GetCommonString("Writing_CurrentLoopGain");
				this.theGainPane.Status_ShowNormalMessage(str2);
				break;
			// ID 3 reads the written gain back to confirm it.
			case 3: // 書き込んだチューニングループゲインの確認
				string str3 = this.GetCommonString("Confirming_WriteCurrentLoopGain");
				this.theGainPane.Status_ShowNormalMessage(str3);
				break;
			}
		}

		/// <summary>
		/// * タスク終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_TaskEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * タスク終了時（処理成功可否をユーザに通知）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			// As in TaskStart, an event without a task is ignored.
			if (e.Task == null) return;

			switch (e.Task.ID)
			{
			case 1: // ドライブ状態読み出し
				// Only Result 1 counts as success. Any other value, including 0 or a negative
				// value, shows the read error.
				if (e.Task.Result != 1)
				{
					// 通信エラーメッセージ表示
					string rstr = this.GetCommonString("CommError_ReadStatus");
					theGainPane.Status_ShowErrorMessage(rstr);

					return; // ドライブ状態読み出しでエラーの場合は以降のタスクは未実施
				}

				break;
			case 2: // チューニングループゲインの書込み
				// A failed gain write shows its own localized error, so the user can tell a failed
				// write from a failed read-back.
				if (e.Task.Result != 1)
				{
					// 通信エラーメッセージ表示
					string rstr = this.GetCommonString("CommError_WriteCurrentLoopGain"); 
					theGainPane.Status_ShowErrorMessage(rstr);

					return;
				}
				break;
			case 3: // 書き込んだチューニングループゲインの確認
				// The read-back result decides the outcome of the whole gain write. Tasks 1 and 2
				// only report failures, never success.
				if (e.Task.Result != 1)
				{
					// 通信エラーメッセージ表示
					string rstr = this.GetCommonString("CommError_ConfirmWriteCurrentLoopFail"); 
					theGainPane.Status_ShowErrorMessage(rstr);

					return;
				}
				else
				{
					// 設定に問題なく書き込みが出来たメッセージ表示
					string rstr = this.GetCommonString("Success_WriteCurrentLoopGain");
					// This is the only success message in the gain flow. After it,
					// ToggleWizardPage(4) moves the wizard on, so the page changes only after the
					// written gain has been confirmed.
					theGainPane.Status_ShowOKMessage(rstr);

					// ウィザードのページを切り替え
					this.ToggleWizardPage(4);
				}
				break;
			}
		}

		/// <summary>
		/// * 誤判定リトライ時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// Retry events can arrive more than once during one run. Each one is queued separately
			// and overwrites the previous warning.
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_CommErrorRetry_Update), new object[] { e });
		}

		/// <summary>
		/// * 誤判定リトライ時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			if (this.theGainPane != null)
			{
				// Same format as the other retry messages. TryIndex 1 and TryCount 3 show "（1/3）
				// ..." after the localized prefix.
				string str = this.GetCommonString("CommError_Retrying")
							 + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
				// Retries are shown as warnings, not errors, because the worker is still trying.
				this.theGainPane.Status_ShowWarningMessage(str);
			}
		}

		/// <summary>
		/// * 例外発生時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theWriteTGainWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(WriteTGainParameters_HasException_Update), new object[] { e });
		}

		/// <summary>
		/// * 例外発生時の UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void WriteTGainParameters_HasException_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、強制運転ボタンのテキストを変更、通信終了ワーキング更新
			CommEnd_Update();

			if (this.theGainPane != null)
			{
				// e.ExceptionObject is read without a check, so this event is expected to always
				// carry an exception.
				string str = this.GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
				this.theGainPane.Status_ShowErrorMessage(str);
			}
		}

		#endregion


		#region "試運転時のワーカー関連用メソッド"

		/// <summary>
		/// トライアル中か
		/// </summary>
		/// <returns></returns>
		private bool TestRun_IsRunning()
		{
			// Requires InitializeTestRunWorker to have created theTestRunWorker first.
			return this.theTestRunWorker.IsRunning;
		}

		/// <summary>
		/// 試運転開始時
		/// </summary>
		private void TestRun_Start()
		{
			// Unlike the gain write, the test run starts without checking any pane input first.
			if (this.theTestRunWorker.IsRunning) return;

			// The parameter is filled the same way as for the gain write, so the worker sees the
			// same device, server, drive info and wizard data.
			MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();

			// 設定中の情報をワーカー引数にコピー
			param.DeviceSn		= this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			param.TheCommServer	= DeviceComm.DriveCommService.GetActiveCommServer();  
			param.DrvInfo		= this.theDrvInfo;

			// ウィザードデータにパラメータを設定
			this.theWizardData.AxisInfoObject = this.theAxisInfo;

			// ウィザードデータをパラメータに設定
			param.Data = this.theWizardData;

			// Progress of the test run comes back only through the handlers subscribed in
			// InitializeTestRunWorker.
			this.theTestRunWorker.Run(param);
		}

		/// <summary>
		/// 試運転停止時
		/// </summary>
		private void TestRun_Stop()
		{
			// The test-run worker is stopped through TestStop, not Stop as the other two workers
			// are. The torque stop stages are then reported through the WaitTorqueTestStop and
			// TorqueTestStop events.
			if (this.theTestRunWorker.IsRunning) this.theTestRunWorker.TestStop();
		}

		#endregion


		#region "試運転時のワーカー関連イベント"

		/// <summary>
		/// ワーカー初期化
		/// </summary>
		private void InitializeTestRunWorker()
		{
			// Besides the common events, this worker also raises DebugIsBusy and the three torque
			// test-run stage events, each with its own handler below.
			this.theTestRunWorker = new MotorWizardTestRunWorker();
			this.theTestRunWorker.WorkStart					+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_WorkStart);
			this.theTestRunWorker.WorkEnd					+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_WorkEnd);
			this.theTestRunWorker.MatchDriveInfoStart		+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_MatchDriveInfoStart);
			this.theTestRunWorker.MatchDriveInfoEnd			+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_MatchDriveInfoEnd);
			this.theTestRunWorker.CheckErrorBeforeWrite		+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_CheckErrorBeforeWrite);
			this.theTestRunWorker.DebugIsBusy				+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_DebugIsBusy);
			this.theTestRunWorker.TorqueTestRun				+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_TorqueTestRun);
			this.theTestRunWorker.WaitTorqueTestStop		+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_WaitTorqueTestStop);
			this.theTestRunWorker.TorqueTestStop			+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_TorqueTestStop);
			this.theTestRunWorker.TaskStart					+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_TaskStart);
			this.theTestRunWorker.TaskEnd					+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_TaskEnd);
			this.theTestRunWorker.CommErrorRetry			+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_CommErrorRetry);
			this.theTestRunWorker.HasException				+= new EventHandler<DrvCommWorkerEventArgs>(theTestRunWorker_HasException);
		}

		/// <summary>
		/// * 通信開始時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// Same guarded BeginInvoke pattern as the gain-write handlers. This one switches the
			// UI into the communicating state.
			this.BeginInvoke(new AsyncMethod(TestRun_WorkStart_Update), new object[] { e });
		}

		/// <summary>
		/// * 通信開始時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信開始ワーキング更新
			CommStart_Update();
		}

		/// <summary>
		/// * 通信終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// WorkEnd restores the UI through CommEnd_Update whether the run succeeded or not.
			this.BeginInvoke(new AsyncMethod(TestRun_WorkEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * 通信終了時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信終了ワーキング更新
			CommEnd_Update();
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出す前）時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_MatchDriveInfoStart_Update), new object[] { e });
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出す前）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			string rstr = this.GetCommonString("Matching_ModelInfo");

			// Test-run messages go to theRunPane, not theGainPane, so each wizard page shows only
			// its own worker's progress.
			if (this.theRunPane != null)
			{
				this.theRunPane.Status_ShowNormalMessage(rstr);
			}
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出した後）時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_MatchDriveInfoEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出した後）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// 照合結果表示
			if (e.TheCommStatus != 10000u) // 0x00002710
			{
				// As in the gain flow, only a status other than 10000 produces an error message
				// here.
				string rstr = this.GetCommStatusString(e.TheCommStatus);

				if (this.theRunPane != null)
				{
					this.theRunPane.Status_ShowErrorMessage(rstr);
				}
			}
		}

		/// <summary>
		/// * 書込み前のチェック（ドライブ状態を読み出して、動作禁止に設定）を実施する直前時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_CheckErrorBeforeWrite_Update), new object[] { e });
		}

		/// <summary>
		/// * 書込み前のチェック（ドライブ状態を読み出して、動作禁止に設定）を実施する直前 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
		{
			// エラーメッセージ表示
			if (this.theRunPane != null)
			{
				// The worker's own message text is shown as an error on the run pane.
				this.theRunPane.Status_ShowErrorMessage(e.Message);
			}
		}

		/// <summary>
		/// * ドライブがビジー状態である場合
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_DebugIsBusy(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_DebugIsBusy_Update), new object[] { e });
		}

		/// <summary>
		/// * ドライブがビジー状態である場合 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_DebugIsBusy_Update(DrvCommWorkerEventArgs e)
		{
			// A busy drive is shown as a warning, and this message key is specific to the test
			// run.
			string rstr = this.GetCommonString("UnableRunTrial_DrvOnOtherModel");

			if (this.theRunPane != null)
			{
				this.theRunPane.Status_ShowWarningMessage(rstr);
			}
		}

		/// <summary>
		/// * トルク試運転中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_TorqueTestRun(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_TorqueTestRun_Update), new object[] { e });
		}

		/// <summary>
		/// * トルク試運転中 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_TorqueTestRun_Update(DrvCommWorkerEventArgs e)
		{
			// Each torque stage (running, waiting to stop, stopped) uses a warning-style message,
			// so all stages of the live test run stand out the same way.
			string rstr = this.GetCommonString("Running_TorqueDebugging");

			if (this.theRunPane != null)
			{
				this.theRunPane.Status_ShowWarningMessage(rstr);
			}
		}

		/// <summary>
		/// * トルク試運転停止を待つ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_WaitTorqueTestStop(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_WaitTorqueTestStop_Update), new object[] { e });
		}

		/// <summary>
		/// * トルク試運転停止を待つ UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_WaitTorqueTestStop_Update(DrvCommWorkerEventArgs e)
		{
			// This message is shown between the stop request from TestStop and the worker
			// reporting that the torque test has stopped.
			string rstr = this.GetCommonString("Waiting_TrialStop");

			if (this.theRunPane != null)
			{
				this.theRunPane.Status_ShowWarningMessage(rstr);
			}
		}

		/// <summary>
		/// * トルク試運転停止
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_TorqueTestStop(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_TorqueTestStop_Update), new object[] { e });
		}

		/// <summary>
		/// * トルク試運転停止 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_TorqueTestStop_Update(DrvCommWorkerEventArgs e)
		{
			// Shown when the worker reports that the torque test has stopped. This is separate
			// from WorkEnd, which restores the communication state.
			string rstr = this.GetCommonString("Stopped_Trial");

			if (this.theRunPane != null)
			{
				this.theRunPane.Status_ShowWarningMessage(rstr);
			}
		}

		/// <summary>
		/// * タスク開始時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_TaskStart_Update), new object[] { e });
		}

		/// <summary>
		/// * タスク開始時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null) return;

			// str starts empty and is only set for IDs 1 to 3, so an unknown ID makes the run pane
			// show an empty normal message. The gain pane's TaskStart shows nothing in that case.
			string str = "";

			switch (e.Task.ID)
			{
			case 1: // ドライブ状態読み出し
				// ID 1 reads the drive status before any trial parameter is written.
				str = this.GetCommonString("Reading_DrvStatus");
				break;
			case 2: // トライアル関係パラメータ設定
				// ID 2 writes the trial parameters.
				str = this.GetCommonString("Writing_TrialParam");
				break;
			case 3: // トライアル開始
				// ID 3 starts the trial itself.
				str = this.GetCommonString("Starting_Trial");
				break;
			}

			// Unlike the gain-pane version, the pane is null-checked once after the switch.
			if (this.theRunPane != null)
			{
				this.theRunPane.Status_ShowNormalMessage(str);
			}
		}

		/// <summary>
		/// * タスク終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_TaskEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * タスク終了時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null) return;

			// theRunPane is used without a null check in each failure branch, unlike the other
			// handlers for this pane.
			switch (e.Task.ID)
			{
			case 1: // ドライブ状態読み出し
				// Only Result 1 passes. Any other value shows the status-read error.
				if (e.Task.Result != 1)
				{
					// 通信エラーメッセージ表示
					string rstr = this.GetCommonString("CommError_ReadStatus");
					this.theRunPane.Status_ShowErrorMessage(rstr);

					return; // ドライブ状態読み出しでエラーの場合は以降のタスクは未実施
				}

				break;
			case 2: // トライアル関係パラメータ設定
				// A failed parameter write gets its own message, so it can be told apart from a
				// failed status read.
				if (e.Task.Result != 1)
				{
					// 通信エラーメッセージ表示
					string rstr = this.GetCommonString("CommError_WriteTrialParamFail");
					this.theRunPane.Status_ShowErrorMessage(rstr);

					return;
				}

				break;
			case 3: // トライアル開始
				// A failure of task 3 is reported as being unable to monitor the trial status. No
				// success message exists for the test run: a good result leaves the pane showing
				// the last stage message.
				if (e.Task.Result != 1)
				{
					// 通信エラーメッセージ表示
					string rstr = this.GetCommonString("CommError_CantMonitorTrialStatus");
					this.theRunPane.Status_ShowErrorMessage(rstr);

					return;
				}

				break;
			}
		}

		/// <summary>
		/// * 誤判定リトライ時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// Retry events are queued separately, so the newest attempt counter replaces the
			// previous warning.
			this.BeginInvoke(new AsyncMethod(TestRun_CommErrorRetry_Update), new object[] { e });
		}

		/// <summary>
		/// * 誤判定リトライ時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			if (this.theRunPane != null)
			{
				string str = this.GetCommonString("CommError_Retrying")
							 + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
				// Retry counters appear as warnings on the run pane, in the same format as on the
				// gain pane.
				this.theRunPane.Status_ShowWarningMessage(str);
			}
		}

		/// <summary>
		/// * 例外発生時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theTestRunWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(TestRun_HasException_Update), new object[] { e });
		}

		/// <summary>
		/// * 例外発生時の UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void TestRun_HasException_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、強制運転ボタンのテキストを変更、通信終了ワーキング更新
			CommEnd_Update();

			// CommEnd_Update has already run, so the UI leaves the communicating state even when
			// there is no run pane to show the error on.
			if (this.theRunPane != null)
			{
				// The exception message is appended without translation after the localized
				// prefix.
				string str = this.GetCommonString("ExceptionOccurs") + e.ExceptionObject.Message;
				this.theRunPane.Status_ShowErrorMessage(str);
			}
		}

		#endregion


		#region "推定優先左右ループゲイン設定時のワーカー関連用メソッド"

		/// <summary>
		/// 推定優先左右ループゲイン設定中か
		/// </summary>
		/// <returns></returns>
		private bool NoLoad_TLoopTune_IsRunning()
		{
			// Requires InitializeNoLoadTuneWorker to have created theNoLoadTuneWorker.
			return this.theNoLoadTuneWorker.IsRunning;
		}

		/// <summary>
		/// 推定優先左右ループゲイン設定開始時
		/// </summary>
		private void NoLoad_TLoopTune_Start()
		{
			// A start while the worker is busy is ignored. As with the test run, no pane input is
			// checked first.
			if (this.theNoLoadTuneWorker.IsRunning) return;

			// The parameter is filled the same way as for the other two workers.
			MotorWizardWorkerParameter param = new MotorWizardWorkerParameter();

			// 設定中の情報をワーカー引数にコピー
			param.DeviceSn		= this.theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			param.TheCommServer	= DeviceComm.DriveCommService.GetActiveCommServer();  
			param.DrvInfo		= this.theDrvInfo;

			// ウィザードデータにパラメータを設定
			this.theWizardData.AxisInfoObject = this.theAxisInfo;

			// ウィザードデータをパラメータに設定
			param.Data = this.theWizardData;

			// Results and stages come back only through the handlers subscribed in
			// InitializeNoLoadTuneWorker.
			this.theNoLoadTuneWorker.Run(param);
		}

		/// <summary>
		/// 推定優先左右ループゲイン設定停止時
		/// </summary>
		private void NoLoad_TLoopTune_Stop()
		{
			// This worker is stopped with Stop, like the gain writer, not with TestStop like the
			// test-run worker.
			if (this.theNoLoadTuneWorker.IsRunning) this.theNoLoadTuneWorker.Stop();
		}

		#endregion


		#region "慣性同定実行時のワーカー関連照射用メソッド"

		/// <summary>
		/// ワーカー初期化
		/// </summary>
		private void InitializeNoLoadTuneWorker()
		{
			// Besides the common events, this worker raises DebugIsBusy and the InertiaIdentifyRun
			// and InertiaIdentifyStop events, each routed to its own handler.
			this.theNoLoadTuneWorker = new MotorWizardNoLoadTuneWorker();
			this.theNoLoadTuneWorker.WorkStart					+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_WorkStart);
			this.theNoLoadTuneWorker.WorkEnd					+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_WorkEnd);
			this.theNoLoadTuneWorker.MatchDriveInfoStart		+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_MatchDriveInfoStart);
			this.theNoLoadTuneWorker.MatchDriveInfoEnd			+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_MatchDriveInfoEnd);
			this.theNoLoadTuneWorker.CheckErrorBeforeWrite		+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_CheckErrorBeforeWrite);
			this.theNoLoadTuneWorker.DebugIsBusy				+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_DebugIsBusy);
			this.theNoLoadTuneWorker.InertiaIdentifyRun			+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_InertiaIdentifyRun);
			this.theNoLoadTuneWorker.InertiaIdentifyStop		+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_InertiaIdentifyStop);
			this.theNoLoadTuneWorker.TaskStart					+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_TaskStart);
			this.theNoLoadTuneWorker.TaskEnd					+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_TaskEnd);
			this.theNoLoadTuneWorker.CommErrorRetry				+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_CommErrorRetry);
			this.theNoLoadTuneWorker.HasException				+= new EventHandler<DrvCommWorkerEventArgs>(theNoLoadTuneWorker_HasException);

		}

		/// <summary>
		/// * 通信開始時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// Same guarded BeginInvoke pattern: the UI enters the communicating state only on the
			// UI thread.
			this.BeginInvoke(new AsyncMethod(NoLoadTune_WorkStart_Update), new object[] { e });
		}

		/// <summary>
		/// * 通信開始時、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信開始ワーキング更新
			CommStart_Update();
		}

		/// <summary>
		/// * 通信終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// WorkEnd always goes through CommEnd_Update, the same end-of-communication path the
			// exception handlers use.
			this.BeginInvoke(new AsyncMethod(NoLoadTune_WorkEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * 通信終了時の強制運転ボタンのテキストを変更
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			//モード確認、通信終了ワーキング更新
			CommEnd_Update();
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出す前）時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(NoLoadTune_MatchDriveInfoStart_Update), new object[] { e });
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出す前）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			string rstr = this.GetCommonString("Matching_ModelInfo");

			// No-load tune messages go to theNoLoadPane, so they never overwrite the gain or run
			// pane.
			if (this.theNoLoadPane != null)
			{
				this.theNoLoadPane.Status_ShowNormalMessage(rstr);
			}
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出した後）時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(NoLoadTune_MatchDriveInfoEnd_Update), new object[] { e });
		}

		/// <summary>
		/// * 機種情報誤判定（ドライバからドライブ情報を読み出した後）、UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// 照合結果表示
			if (e.TheCommStatus != 10000u) // 0x00002710
			{
				// Only a status other than 10000 is turned into text by GetCommStatusString and
				// shown as an error.
				string rstr = this.GetCommStatusString(e.TheCommStatus);

				if (this.theNoLoadPane != null)
				{
					this.theNoLoadPane.Status_ShowErrorMessage(rstr);
				}
			}
		}

		/// <summary>
		/// * 書込み前のチェック（ドライブ状態を読み出して、動作禁止に設定）を実施する直前時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_CheckErrorBeforeWrite(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(NoLoadTune_CheckErrorBeforeWrite_Update), new object[] { e });
		}

		/// <summary>
		/// * 書込み前のチェック（ドライブ状態を読み出して、動作禁止に設定）を実施する直前 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_CheckErrorBeforeWrite_Update(DrvCommWorkerEventArgs e)
		{
			// エラーメッセージ表示
			if (this.theNoLoadPane != null)
			{
				// The worker's own message text is shown as an error before the write check, with
				// no localized lookup here.
				this.theNoLoadPane.Status_ShowErrorMessage(e.Message);
			}
		}

		/// <summary>
		/// * ドライブがビジー状態である場合
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_DebugIsBusy(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			this.BeginInvoke(new AsyncMethod(NoLoadTune_DebugIsBusy_Update), new object[] { e });
		}

		/// <summary>
		/// * ドライブがビジー状態である場合 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_DebugIsBusy_Update(DrvCommWorkerEventArgs e)
		{
			// This busy message uses a different key from the test run's, so the two pages can
			// word the busy state differently.
			string rstr = this.GetCommonString("UnableRun_DrvOnOtherModel");

			if (this.theNoLoadPane != null)
			{
				this.theNoLoadPane.Status_ShowWarningMessage(rstr);
			}
		}

		/// <summary>
		/// * 慣性同定実行中
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_InertiaIdentifyRun(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// The run message depends on Pn1539, which the UI update reads from theWizardData when
			// it runs, not from the event arguments.
			this.BeginInvoke(new AsyncMethod(NoLoadTune_InertiaIdentifyRun_Update), new object[] { e });
		}

		/// <summary>
		/// * 慣性同定実行中 UI 作用を実行
		/// </summary>
		/// <param name="e"></param>
		private void NoLoadTune_InertiaIdentifyRun_Update(DrvCommWorkerEventArgs e)
		{
			// rstr starts empty, so a Pn1539 value outside 0 to 3 leaves it empty and the pane
			// receives an empty warning.
			string rstr = "";

			// Pn1539 selects one of four prepare messages: 0 gives the plain prepare text, and 1,
			// 2 or 3 give the 1-, 2- or 3-round variants. For example, Pn1539 equal to 2 shows
			// InertiaIdentify_RunningPrepare2Round.
			if (this.theWizardData.Pn1539 == 0)
			{
				rstr = this.GetCommonString("InertiaIdentify_RunningPrepare");
			}
			else if (this.theWizardData.Pn1539 == 1)
			{
				rstr = this.GetCommonString("InertiaIdentify_RunningPrepare1Round");
			}
			else if (this.theWizardData.Pn1539 == 2)
			{
				rstr = this.GetCommonString("InertiaIdentify_RunningPrepare2Round");
			}
			else if (this.theWizardData.Pn1539 == 3)
			{
				rstr = this.GetCommonString("InertiaIdentify_RunningPrepare3Round");
			}

			// The warning style matches the torque test-run stages, so the live identification
			// stands out the same way.
			if (this.theNoLoadPane != null)
			{
				// The pane is checked once after the message is chosen, so the Pn1539 lookup runs
				// even when there is no pane.
				this.theNoLoadPane.Status_ShowWarningMessage(rstr);
			}
		}

		/// <summary>
		/// * 慣性同定実行停止
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theNoLoadTuneWorker_InertiaIdentifyStop(object sender, DrvCommWorkerEventArgs e)
		{
			// Same handle and disposal guard: stop notifications that arrive after the form is
			// closed are dropped rather than queued.
			if (this.IsHandleCreated == false || this.IsDisposed == true) return;
			// The stop notice is queued with BeginInvoke, so the worker does not wait for the UI
			// to update.
			this.BeginInvoke(new AsyncMethod(NoLoadTune_InertiaIdentifyStop_Update), new object[] { e });
		}

		#endregion
	}
}
