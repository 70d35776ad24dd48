/*
 * Handles events from the background oscilloscope workers, exports and imports sample data as CSV
 * files, and drives the form's status bar. Each worker event handler runs on the worker's thread.
 * It returns early when the form has no window handle or is disposed. Otherwise it passes its
 * event arguments to a matching *_Update method through BeginInvoke, so controls are changed on
 * the UI thread. The direct-read update methods turn task IDs and result codes into localized
 * status text, progress and button states, and every status message goes through theProgressBar
 * with a color pair chosen by severity.
 */
namespace DriveOscilloscope.UI.Forms
{
	using System;
	using System.Windows.Forms;
	using DriveOscilloscope.Comm;
	using DriveOscilloscope.Data;
	using DriveOscilloscope.Language;
	using DriveOscilloscope.File;
	using DriveOscilloscope.UI.Panes;
	using DeviceComm;
	using DeviceComm.Drive;

	public partial class TrigerOscForm : Form
	{
		#region WorkerEvents

		#region theRunWorker

		/// <summary>
		/// BeginInvoke fails on a form whose window handle is not yet created or already destroyed,
		/// so an event that arrives before the form is shown or after it is closed is dropped here.
		/// </summary>
		private void TheRunWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscRun_CommErrorRetry_Update), new object[] { e });
		}

		private void OscRun_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			// Appends the attempt counter to the localized text; for example, TryIndex 2 and
			// TryCount 3 give "（2/3） ..." after it.
			string info = GetUiText("OSC_Comm_ErrorOccurRetry") + ("（" + e.TryIndex + "/" + e.TryCount + "） ...");
			Status_ShowWarningInfo(info);
		}

		private void TheRunWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscRun_HasException_Update), new object[] { e });
		}

		private void OscRun_HasException_Update(DrvCommWorkerEventArgs e)
		{
			// ExceptionObject is used without a null check, so the worker must supply it with this
			// event.
			string info = GetUiText("OSC_Comm_HasException") + ": " + e.ExceptionObject.Message;
			Status_ShowErrorInfo(info);

			// An exception ends the run, so the run-end control states are restored here as well
			// as on normal completion.
			OscRunEnd_Update();
		}

		#endregion theRunWorker


		#region theDirectlyReadDataWorker

		/// <summary>
		/// Starts a one-off read of the device's stored sample data. It does nothing while either
		/// worker is running, so the two workers never use the comm server at the same time.
		/// </summary>
		private void OscDirectlyReadData_Start()
		{
			if (this.theRunWorker.IsRunning || this.theDirectlyReadDataWorker.IsRunning)
			{
				return;
			}

			OscWorkerParameter parameter = new OscWorkerParameter();
			// When the delegate is set, the serial number is refreshed from it and cached in
			// theDbusSn; otherwise the last cached value is reused.
			if (getLatestDeviceSn != null)
			{
				theDbusSn = getLatestDeviceSn();
			}
			parameter.DeviceSn = theDbusSn;
			parameter.TheCommServer = DriveCommService.GetActiveCommServer();
			parameter.PnAddrBase = thePnAddrBase;
			// The worker writes its results into theOscData_Active, the same object that the
			// graph, export and import use.
			parameter.Data = theOscData_Active;

			this.theDirectlyReadDataWorker.Run(parameter);
		}

		private void OscDirectlyReadData_Stop()
		{
			if (theDirectlyReadDataWorker.IsRunning)
			{
				theDirectlyReadDataWorker.Stop();
			}
		}

		/// <summary>
		/// Must run before OscDirectlyReadData_Start or OscDirectlyReadData_Stop, because both
		/// dereference theDirectlyReadDataWorker.
		/// </summary>
		private void LoadOscDirectlyReadDataWorker()
		{
			theDirectlyReadDataWorker = new TrigerOscReadDataWorkerLegacy();

			this.theDirectlyReadDataWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_WorkStart);
			this.theDirectlyReadDataWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_WorkEnd);
			this.theDirectlyReadDataWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_TaskStart);
			this.theDirectlyReadDataWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_TaskEnd);
			this.theDirectlyReadDataWorker.OscReadError += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_OscReadError);

			this.theDirectlyReadDataWorker.CommInsEnd += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_CommInsEnd);
			this.theDirectlyReadDataWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_CommErrorRetry);
			this.theDirectlyReadDataWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheDirectlyReadDataWorker_HasException);
		}

		private void TheDirectlyReadDataWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_WorkStart_Update), new object[] { e });
		}

		private void OscDirectlyReadData_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			// 更新控件界面
			button_Run.Enabled = false;
			// Every command button is locked while the read runs, so neither a second read nor a
			// run can be started from the UI until DirectlyReadDataEnd_Update re-enables Run and
			// direct read.
			button_Stop.Enabled = false;
			button_ManualTriger.Enabled = false;
			button_Abort.Enabled = false;
			button_DirectlyReadSampleData.Enabled = false;

			// 构造系统状态界面, 重置
			theProgressBar_Reset();
		}

		private void TheDirectlyReadDataWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_WorkEnd_Update), new object[] { e });
		}

		private void OscDirectlyReadData_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			DirectlyReadDataEnd_Update();
		}

		private void DirectlyReadDataEnd_Update()
		{
			// 更新控件界面
			button_Run.Enabled = true;
			// This is shared by normal end and by exception. Stop and manual trigger stay disabled
			// because no run is active, and Abort is not changed here.
			button_Stop.Enabled = false;
			button_ManualTriger.Enabled = false;
			button_DirectlyReadSampleData.Enabled = true;
		}

		private void TheDirectlyReadDataWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_TaskStart_Update), new object[] { e });
		}

		private void OscDirectlyReadData_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			// Events without a task carry nothing to show, so they are ignored.
			if (e.Task == null)
			{
				return;
			}

			string info = "";
			// Tasks 1 and 2 show the waiting indicator with their text. Task 3 enables Abort
			// instead, and its progress arrives later through CommInsEnd. Any other ID leaves info
			// empty, which clears the status text.
			if (e.Task.ID == 1)
			{
				info = GetUiText("OSC_ReadDeviceInfo");
				theProgressBar_Wait(info);
			}
			else if (e.Task.ID == 2)
			{
				info = GetUiText("OSC_ReadOscSetup");
				theProgressBar_Wait(info);
			}
			else if (e.Task.ID == 3)
			{
				info = GetUiText("OSC_ReadSampleData");
				button_Stop.Enabled = false;
				button_Abort.Enabled = true;
			}
			Status_ShowNormalInfo(info);
		}

		private void TheDirectlyReadDataWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_TaskEnd_Update), new object[] { e });
		}

		private void OscDirectlyReadData_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}

			// For each task, any result not matched below falls into the last branch and is shown
			// as a failure.
			if (e.Task.ID == 1)
			{
				if (e.Task.Result == 1) // 成功
				{
					string info = GetUiText("OSC_ReadDeviceInfoOK");
					Status_ShowNormalInfo(info);

					ReadDriveInfoOK_ShowSampleCycleTime();
				}
				else if (e.Task.Result == 4) // 成功，但参数读取成功，无法获取驱动器型号、
				{
					string info = GetUiText("OSC_ReadDeviceInfoToGetSampleCycleFail");
					Status_ShowErrorInfo(info);
					// Here the cycle-time field shows placeholder text, while a failed read shows
					// the localized comm error text instead.
					textBox_MinSampleCycleTime.Text = "???";
				}
				else // 失败或异常
				{
					string info = GetUiText("OSC_ReadDeviceInfoFail");
					Status_ShowErrorInfo(info);
					textBox_MinSampleCycleTime.Text = GetUiText("OSC_CommError");
				}
				return;
			}
			if (e.Task.ID == 2)
			{
				if (e.Task.Result == 1) // 成功
				{
					string info = GetUiText("OSC_ReadParamsOK");
					Status_ShowNormalInfo(info);
				}
				else if (e.Task.Result == 4) // 成功，但必须先读取驱动器型号
				{
				}
				else // 失败或异常
				{
					string info = GetUiText("OSC_ReadParamsFail");
					Status_ShowErrorInfo(info);
				}
			}
			else if (e.Task.ID == 3)
			{
				if (e.Task.Result == 1) // 成功
				{
					string info = GetUiText("OSC_ReadDataDirectlyOK");
					Status_ShowSuccessInfo(info);

					// The setup display is rebuilt from the loaded data before the graph's X range
					// is reset.
					ReloadOscSetupFromData();

					// 对图像进行X方向归一化支持时移动() 
					this.graphPane_XResetRange_Show();
				}
				else if (e.Task.Result == 4) // 成功，但参数检测不合法
				{
					// Unlike result 1, this branch does not call ReloadOscSetupFromData. It only
					// brings OscSetup_Data and OscSetup_Run into line through Copy, then resets
					// the X range.
					string info = GetUiText("OSC_ReadDataDirectlyOK_ParamsCheckError");
					Status_ShowWarningInfo(info);

					// 采样数据的驱动器参数，会存储一份在OscSetup_Data，
					// OscSetup_Run存储为用户设置的参数
					// 从OscSetup_Data复制过来，使之相互一致，从Setup Data显示设置
					theOscData_Active.OscSetup_Data.Copy(theOscData_Active.OscSetup_Run);

					// 对图像进行X方向归一化支持时移动() 
					this.graphPane_XResetRange_Show();
				}
				else if (e.Task.Result == 7) // 成功，但数据采集被人工终止
				{
					// Cancellation is only reported; the graph and setup display are left as they
					// are.
					string info = GetUiText("OSC_ReadSampleDataCancelled");
					Status_ShowWarningInfo(info);
				}
				else // 失败或异常
				{
					string info = GetUiText("OSC_ReadSampleDataFail");
					Status_ShowErrorInfo(info);
				}
			}
		}

		private void TheDirectlyReadDataWorker_OscReadError(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_ReadError_Update), new object[] { e });
		}

		private void OscDirectlyReadData_ReadError_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
			{
				return;
			}

			// The text comes from the worker as it is, without a GetUiText lookup.
			Status_ShowErrorInfo(e.Message);
		}

		private void TheDirectlyReadDataWorker_CommInsEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_CommInsEnd_Update), new object[] { e });
		}

		private void OscDirectlyReadData_CommInsEnd_Update(DrvCommWorkerEventArgs e)
		{
			if ((e.Task == null) || (e.Ins == null))
			{
				return;
			}

			// Only task 3 instructions with result 2 move the bar; tasks 1 and 2 use the waiting
			// indicator instead.
			if ((e.Task.ID == 3) && (e.Ins.Result == 2))
			{
				// Rounds to the nearest percent. For example, Progress 37 of MaxProgress 200 gives
				// 18.5 + 0.5 = 19.0, shown as "19%". The float factor prevents integer division,
				// which would truncate every partial value to 0.
				int percent = (int)(100.0F * e.Progress / e.MaxProgress + 0.5F);
				string text = percent + "%";
				text = GetUiText("OSC_ReadingSampleData") + ("【" + text + "】...");

				theProgressBar_ShowProgress(e.Progress + 1, e.MaxProgress, text);
			}
		}

		private void TheDirectlyReadDataWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_CommErrorRetry_Update), new object[] { e });
		}

		private void OscDirectlyReadData_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			string info = GetUiText("OSC_Comm_ErrorOccurRetry") + ("（" + e.TryIndex + "/" + e.TryCount + "） ...");
			Status_ShowWarningInfo(info);
		}

		private void TheDirectlyReadDataWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if ((this.IsHandleCreated == false) || (this.IsDisposed))
			{
				return;
			}

			this.BeginInvoke(new AsyncMethod(OscDirectlyReadData_HasException_Update), new object[] { e });
		}

		private void OscDirectlyReadData_HasException_Update(DrvCommWorkerEventArgs e)
		{
			// ExceptionObject is dereferenced without a check. This path then restores the
			// direct-read end state, not the run-end state.
			string info = GetUiText("OSC_Comm_HasException") + ": " + e.ExceptionObject.Message;
			Status_ShowErrorInfo(info);

			DirectlyReadDataEnd_Update();
		}

		#endregion theDirectlyReadDataWorker

		#endregion WorkerEvents


		#region 文件操作

		/// <summary>
		/// Writes theOscData_Active to a CSV file that the user chooses. Nothing happens when there
		/// is no data or the dialog is cancelled.
		/// </summary>
		private void ExportAll( )
		{
			if (theOscData_Active == null)
			{
				return;
			}

			string defaultExtension = this.GetDefaultFileExtension();
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = this.Text + " - " + this.GetUiText("OSC_Export");
			saveFileDialog.FileName = this.GetDefaultFileName();
			saveFileDialog.Filter = "Lorvebex " + this.GetUiText("OSC_OscilloscopeFile") + " ( *" + defaultExtension + " ) | *" + defaultExtension;
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.CheckFileExists = false;
			saveFileDialog.InitialDirectory = GetDefaultFilePath();
			if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			string path = saveFileDialog.FileName;
			// The folder is stored and announced through SetDefaultFilePath before saving, so it
			// is remembered even if the save then throws.
			this.theDefaultFilePath = System.IO.Path.GetDirectoryName(path);
			this.SetDefaultFilePath();
			try
			{
				// Any exception from saving is caught and shown as error status text instead of
				// reaching the caller.
				DriveTrigerOscFile.ExportCsv_Save(path, theOscData_Active);
				string info = this.GetUiText("OSC_ExportOK") + "：" + path;
				Status_ShowSuccessInfo(info);
			}
			catch (Exception exception)
			{
				string info = this.GetUiText("OSC_ExportFail") + "：" + exception.Message;
				Status_ShowErrorInfo(info);
			}
		}
		/// <summary>
		/// Loads a CSV file into the existing theOscData_Active object, not into a new one. The
		/// chosen folder is remembered before loading, as in export.
		/// </summary>
		private void ImportAll()
		{
			if (theOscData_Active == null)
			{
				return;
			}

			string defaultExtension = this.GetDefaultFileExtension();
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = this.Text + " - " + this.GetUiText("OSC_Import");
			openFileDialog.FileName = "";
			openFileDialog.Filter = "Lorvebex " + this.GetUiText("OSC_OscilloscopeFile") + " ( *" + defaultExtension + " ) | *" + defaultExtension;
			openFileDialog.ValidateNames = true;
			openFileDialog.InitialDirectory = GetDefaultFilePath();
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			string path = openFileDialog.FileName;
			this.theDefaultFilePath = System.IO.Path.GetDirectoryName(path);
			this.SetDefaultFilePath();
			try
			{
				// A false result means the file was read but failed its check, which is reported
				// with its own message. Errors such as an unreadable file reach the catch block
				// instead.
				bool success = DriveTrigerOscFile.ImportCsv_Load(path, theOscData_Active);
				if (success)
				{
					// 成功导入
					ReloadOscSetupFromData();

					// 对图像进行X方向归一化支持时移动() 
					this.graphPane_XResetRange_Show();

					string info = this.GetUiText("OSC_ImportOK") + "：" + path;
					Status_ShowSuccessInfo(info);
				}
				else
				{
					// 成功打开文件，但检测失败
					string info = this.GetUiText("OSC_ImportFail") + "：" + this.GetUiText("OSC_OscFileCheckError");
					Status_ShowErrorInfo(info);
				}
			}
			catch (Exception exception)
			{
				string info = this.GetUiText("OSC_ImportFail") + "：" + exception.Message;
				Status_ShowErrorInfo(info);
			}
		}
		/// <summary>
		/// The same extension builds both dialog filters; for example, it yields "( *.csv ) |
		/// *.csv" after the localized file-type text.
		/// </summary>
		private string GetDefaultFileExtension()
		{
			return ".csv";
		}
		/// <summary>
		/// The name has the form Lorvebex_OSC_yyyyMMdd_HHmmss in local time. Padding to two digits
		/// keeps names the same length, so they sort by time.
		/// </summary>
		private string GetDefaultFileName()
		{
			string v = "Lorvebex_OSC";
			DateTime now = System.DateTime.Now;
			return string.Concat(new string[]
			{
				v + "_" + now.Year,
				now.Month.ToString().PadLeft(2, '0'),
				now.Day.ToString().PadLeft(2, '0'),
				"_",
				now.Hour.ToString().PadLeft(2, '0'),
				now.Minute.ToString().PadLeft(2, '0'),
				now.Second.ToString().PadLeft(2, '0')
			});
		}
		/// <summary>
		/// Raises GetFilePath first, which gives handlers the chance to set theDefaultFilePath. It
		/// falls back to the process's current directory when the stored path is null, empty or
		/// whitespace.
		/// </summary>
		private string GetDefaultFilePath()
		{
			if (GetFilePath != null)
			{
				GetFilePath(this, new EventArgs());
			}
			if (string.IsNullOrWhiteSpace(this.theDefaultFilePath))
			{
				return System.Environment.CurrentDirectory;
			}

			return this.theDefaultFilePath;
		}
		/// <summary>
		/// Only notifies subscribers; callers must already have stored the new folder in
		/// theDefaultFilePath.
		/// </summary>
		private void SetDefaultFilePath()
		{
			if (SetFilePath != null)
			{
				SetFilePath(this, new EventArgs());
			}
		}
		#endregion 文件操作


		#region 系统状态栏

		/// <summary>
		/// Sets the initial status text to the localized offline message.
		/// </summary>
		private void bar_Status_Load()
		{
			string info = this.GetUiText("OSC_OfflineStatus");
			Status_ShowNormalInfo(info);
		}

		/// <summary>
		/// Each Status_Show method pairs the text with one of the form's color pairs, so severity
		/// is chosen only by which method is called.
		/// </summary>
		private void Status_ShowNormalInfo(string infoText)
		{
			theProgressBar.ShowInfo(infoText, normalBackColor, normalForeColor);
		}

		private void Status_ShowWarningInfo(string infoText)
		{
			theProgressBar.ShowInfo(infoText, warningBackColor, warningForeColor);
		}

		private void Status_ShowErrorInfo(string infoText)
		{
			theProgressBar.ShowInfo(infoText, errorBackColor, errorForeColor);
		}

		private void Status_ShowSuccessInfo(string infoText)
		{
			theProgressBar.ShowInfo(infoText, successBackColor, successForeColor);
		}

		/// <summary>
		/// Resetting means empty text in normal colors.
		/// </summary>
		private void theProgressBar_Reset()
		{
			Status_ShowNormalInfo("");
		}

		private void theProgressBar_Wait(string infoText)
		{
			this.theProgressBar.Wait(infoText);
		}

		/// <summary>
		/// Callers pass the value first, but theProgressBar.ShowProgress receives the maximum
		/// first, and this wrapper does the reordering.
		/// </summary>
		private void theProgressBar_ShowProgress(int progressValue, int maxProgressValue, string message)
		{
			this.theProgressBar.ShowProgress(maxProgressValue, progressValue, message);
		}

		#endregion 系统状态栏

		#region 多语言文本

		/// <summary>
		/// All localized strings in this form go through this lookup, keyed by resource names such
		/// as "OSC_ExportOK".
		/// </summary>
		private string GetUiText(string name)
		{
			return LanguageManager.GetString(name);
		}

		#endregion 多语言文本


    /// <summary>
    /// Standard Form disposal: designer components are freed only on an explicit Dispose, not from
    /// a finalizer, and then the base class releases the window.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
