/*
 * Runs a dialog that reads encoder information (type, turn bits, turns, resolution, single-turn
 * position) from a drive axis and sends encoder reset commands, using two background workers.
 * Attach must supply the project, drive info and axis before the form is shown, because showing it
 * starts a read. The two reset buttons set command flags on the shared EncoderResetData and start
 * the reset worker. Both workers get that same data instance and report progress through events,
 * which each handler re-posts to the UI thread with BeginInvoke. The _Update methods then toggle
 * the buttons, fill the text boxes after successful tasks and colour the message bar by outcome.
 */
using ServoLib.Data;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.Utility;
using IXRANEX.ProductInfo.Drive;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DeviceComm;
using DeviceComm.Drive;


namespace ServoLib.UI
{
	public class EncoderResetForm : Form
	{
		Label label_Warning;
		PictureBox pictureBox_Warning;
		Button button_ResetError;
		Button button_ResetErrorAndTurns;
		Label label_Message;
		TextBox textBox_EncoderType;
		Button button_ReadEncoderInfo;
		GroupBox groupBox1;
		Label label1;
		TextBox textBox_SingleAbsPosition;
		Label label4;
		TextBox textBox_TurnsNumber;
		Label label5;
		TextBox textBox_Resolution;
		Label label3;
		TextBox textBox_TurnsBitsNumber;
		Label label2;
		
		/// <summary>
		/// Must run before the form becomes visible: VisibleChanged calls ReadEncoder_Start at
		/// once, and that method reads theDrvPrj, which would throw while it is still null. The
		/// start methods read DeviceSn from the project again on every start rather than using
		/// theDbusSn.
		/// </summary>
		public void Attach(DriveProject drvPrj, AxisInfo axisInfo)
		{
			//Open Data Info Source
			theAxisInfo = axisInfo;
			
			theDrvPrj = drvPrj;
			theDrvInfo = drvPrj.DrvInfo;
			theDbusSn = drvPrj.DataMgr.CommSetInfo.DeviceSn;
		}
		
		AxisInfo theAxisInfo = null;
		DriveProject theDrvPrj = null;
		DriveInfo theDrvInfo = null;
		uint theDbusSn = 0;
 
		/// <summary>
		/// One instance shared by both workers. The buttons write its command flags, each start
		/// method sets its axis, and ReadEncoder_Show displays its fields. Values from a reset run
		/// therefore replace those from an earlier read.
		/// </summary>
		EncoderResetData theEncoderResetData = new EncoderResetData();
		
		/// <summary>
		/// Created in Initialize during construction and kept for the life of the form, so later
		/// code uses them without null checks.
		/// </summary>
		ReadEncoderWorker theReadEncoderWorker = null;
		EncoderResetWorker theEncoderResetWorker = null;
		

		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// InitializeComponent must come first, because Initialize and the text-box assignment
		/// below write to controls that it creates.
		/// </summary>
		public EncoderResetForm()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			Initialize();

            // Gives the type box an initial text until a successful read task replaces it through
            // ReadEncoder_Show.
            textBox_EncoderType.Text = EncoderHelper.EncoderTypeText(1);
		}

        void Initialize()
        {
			//Image
			pictureBox_Warning.Image = Resource.Warning_48x48;
			
			LoadUiText();

			// Event handlers are attached once here for the lifetime of the form. Nothing
			// unsubscribes them.
			InitializeReadEncoderWorker();
			InitializeEncoderResetWorker();
		}
		
		/// <summary>
		/// Replaces the designer's built-in captions with LanguageManager strings. It runs only at
		/// construction, so an open form keeps the language it was created with.
		/// </summary>
		void LoadUiText()
		{
			label_Warning.Text = GetUiText("EncoderReset_Caution");
			button_ResetError.Text = GetUiText("EncoderReset_ResetError");
			button_ResetErrorAndTurns.Text = GetUiText("EncoderReset_ResetErrorTurns");
			button_ReadEncoderInfo.Text = GetUiText("EncoderReset_ReadInfoX");
			
			groupBox1.Text = GetUiText("EncoderReset_EncoderInfo");
			label1.Text = GetUiText("EncoderReset_Type");
			label4.Text = GetUiText("EncoderReset_ActiveAbsPos");
			label5.Text = GetUiText("EncoderReset_TurnsNumber");
			label3.Text = GetUiText("EncoderReset_Resolution");
			label2.Text = GetUiText("EncoderReset_TurnsBitNumber");
			
			this.Text = GetUiText("EncoderReset_Title");
		}
		
		/// <summary>
		/// Clears the turns flag explicitly, because the shared data may still hold true from an
		/// earlier press of the other reset button. The press is ignored while a reset is running.
		/// </summary>
		void button_ResetError_Click(object sender, EventArgs e)
		{
			if (EncoderReset_IsRunning() == false)
			{
				theEncoderResetData.ResetErrorCMD = true;
				theEncoderResetData.ResetTurnsNumberCMD = false;
				
				EncoderReset_Start();
			}
		}
		
		/// <summary>
		/// Sets both flags on the shared data before starting. The worker receives this same
		/// object, so the flags must be written before EncoderReset_Start.
		/// </summary>
		void button_ResetErrorAndTurns_Click(object sender, EventArgs e)
		{
			if (EncoderReset_IsRunning() == false)
			{
				theEncoderResetData.ResetErrorCMD = true;
				theEncoderResetData.ResetTurnsNumberCMD = true;
				
				EncoderReset_Start();
			}
		}
		
		void button_ReadEncoderInfo_Click(object sender, EventArgs e)
		{
			ReadEncoder_Start();
		}
		
		bool ReadEncoder_IsRunning()
		{
			return theReadEncoderWorker.IsRunning;
		}
		
		/// <summary>
		/// Returns without effect while a read runs, so repeated clicks or visibility changes do
		/// not start a second run. The comm server is taken as the active one at the moment of
		/// starting.
		/// </summary>
		void ReadEncoder_Start()
		{
			if (theReadEncoderWorker.IsRunning == true)
				return;
			
			ReadEncoderWorkerParameter param = new ReadEncoderWorkerParameter();
			param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			param.TheCommServer = DriveCommService.GetActiveCommServer();
			param.DrvInfo = theDrvInfo;
			
			theEncoderResetData.AxisInfoObject = theAxisInfo;
			
			param.Data = theEncoderResetData;

			theReadEncoderWorker.Run(param);
		}
		
		/// <summary>
		/// Stop is called only on a running worker, so calling this method when idle is harmless.
		/// </summary>
		void ReadEncoder_Stop()
		{
			if (theReadEncoderWorker.IsRunning == false)
				return;

			theReadEncoderWorker.Stop();
		}
		
		#region ReadEncoderWorker
		
		void InitializeReadEncoderWorker()
		{
			theReadEncoderWorker = new ReadEncoderWorker();
			theReadEncoderWorker.WorkStart += theReadEncoderWorker_WorkStart;
			theReadEncoderWorker.WorkEnd += theReadEncoderWorker_WorkEnd;
			theReadEncoderWorker.MatchDriveInfoStart += theReadEncoderWorker_MatchDriveInfoStart;
			theReadEncoderWorker.MatchDriveInfoEnd += theReadEncoderWorker_MatchDriveInfoEnd;
			theReadEncoderWorker.TaskStart += theReadEncoderWorker_TaskStart;
			theReadEncoderWorker.TaskEnd += theReadEncoderWorker_TaskEnd;
			theReadEncoderWorker.CommErrorRetry += theReadEncoderWorker_CommErrorRetry;
			theReadEncoderWorker.HasException += theReadEncoderWorker_HasException;
		}
		
		/// <summary>
		/// One-argument signature matching every _Update method. BeginInvoke passes the event args
		/// as the single element of its object array.
		/// </summary>
		private delegate void AsyncMethod(DrvCommWorkerEventArgs e);
		
		/// <summary>
		/// Worker events may be raised off the UI thread, so this handler, like every worker
		/// handler below, posts its _Update method with BeginInvoke and returns without waiting.
		/// The handle and disposal check drops events that arrive before the window exists or after
		/// it is disposed, since BeginInvoke needs a live handle.
		/// </summary>
		void theReadEncoderWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_WorkStart_Update), new object[] { e });
			}
		}

		private void ReadEncoder_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			CommStart_Update();
		}
		
		void theReadEncoderWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_WorkEnd_Update), new object[] { e });
			}
		}

		private void ReadEncoder_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
		}
		
		void theReadEncoderWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_MatchDriveInfoStart_Update), new object[] { e });
			}
		}
		
		private void ReadEncoder_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			string text = GetUiText("Comm_MatchDriveInfoStart");
			ShowWarningMessage(text);
		}
		
		void theReadEncoderWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_MatchDriveInfoEnd_Update), new object[] { e });
			}
		}
		
		private void ReadEncoder_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			// Any status other than 10000u is shown as an error, translated through CommStatusText
			// into a language key. A matching status leaves the previous message in place.
			if (e.TheCommStatus != 10000u)
			{
				string statusString = GetCommStatusString(e.TheCommStatus);
				ShowErrorMessage(statusString);
			}
		}
		
		void theReadEncoderWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_TaskStart_Update), new object[] { e });
			}
		}
		
		/// <summary>
		/// Null tasks are ignored. Only task ID 1 has a text; any other ID passes an empty string,
		/// which blanks the message while switching the bar to warning colours.
		/// </summary>
		private void ReadEncoder_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
				return;
			
			string text = "";
			
			if (e.Task.ID == 1)
			{
				text = GetUiText("EncoderReset_ReadInfo");
			}

			ShowWarningMessage(text);
		}
		
		void theReadEncoderWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_TaskEnd_Update), new object[] { e });
			}
		}
		
		/// <summary>
		/// A Result of 1 counts as success: it shows the OK message and copies the shared data into
		/// the text boxes. Any other result shows an error and leaves the boxes unchanged. Task IDs
		/// other than 1 do nothing.
		/// </summary>
		private void ReadEncoder_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
				return;
			
			string text = "";

			if (e.Task.ID == 1)
			{
				if (e.Task.Result == 1)
				{
					text = GetUiText("EncoderReset_ReadInfoOK");
					ShowOKMessage(text);
					ReadEncoder_Show(theEncoderResetData);
				}
				else 
				{
					text = GetUiText("EncoderReset_ReadInfoError");
					ShowErrorMessage(text);
				}
			}
		}
		
		/// <summary>
		/// Numbers are formatted with ToString in the current culture. The type code is turned into
		/// text by EncoderHelper.
		/// </summary>
		void ReadEncoder_Show(EncoderResetData data)
		{
			textBox_EncoderType.Text = EncoderHelper.EncoderTypeText(data.EncoderType);
			textBox_TurnsBitsNumber.Text = data.TurnsBitNumber.ToString();
			textBox_TurnsNumber.Text = data.TurnsNumber.ToString();
			textBox_Resolution.Text = data.Resolution.ToString();
			textBox_SingleAbsPosition.Text = data.SingleAbsPosition.ToString();
		}
		
		void theReadEncoderWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_CommErrorRetry_Update), new object[] { e });
			}
		}
		
		private void ReadEncoder_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			// For example, TryIndex 2 and TryCount 3 give the localized text followed by "（2/3）
			// ...", with full-width parentheses.
			string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
			ShowWarningMessage(text);
		}
		
		void theReadEncoderWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.ReadEncoder_HasException_Update), new object[] { e });
			}
		}

		/// <summary>
		/// Re-enables the buttons here as well as in WorkEnd_Update, so the dialog becomes usable
		/// after an exception even if no WorkEnd event follows. The exception's Message is appended
		/// to the localized prefix.
		/// </summary>
		private void ReadEncoder_HasException_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
			
			string text = GetUiText("Comm_HasException") + e.ExceptionObject.Message;
			ShowErrorMessage(text);
		}
		
		#endregion






		bool EncoderReset_IsRunning()
		{
			return theEncoderResetWorker.IsRunning;
		}
		
		/// <summary>
		/// Same parameter setup as ReadEncoder_Start. It relies on the caller having already set
		/// ResetErrorCMD and ResetTurnsNumberCMD on the shared data.
		/// </summary>
		void EncoderReset_Start()
		{
			if (theEncoderResetWorker.IsRunning == true)
				return;
			
			EncoderResetWorkerParameter param = new EncoderResetWorkerParameter();
			param.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
			param.TheCommServer = DriveCommService.GetActiveCommServer();
			param.DrvInfo = theDrvInfo;
			
			theEncoderResetData.AxisInfoObject = theAxisInfo;
			
			param.Data = theEncoderResetData;

			theEncoderResetWorker.Run(param);
		}
		
		void EncoderReset_Stop()
		{
			if (theEncoderResetWorker.IsRunning == false)
				return;

			theEncoderResetWorker.Stop();
		}
		
		
		/// <summary>
		/// Besides the events the read worker raises, this worker also reports
		/// CheckErrorBeforeReset, ResetEncoderRun and ResetEncoderFinish.
		/// </summary>
		void InitializeEncoderResetWorker()
		{
			theEncoderResetWorker = new EncoderResetWorker();
			theEncoderResetWorker.WorkStart += theEncoderResetWorker_WorkStart;
			theEncoderResetWorker.WorkEnd += theEncoderResetWorker_WorkEnd;
			theEncoderResetWorker.MatchDriveInfoStart += theEncoderResetWorker_MatchDriveInfoStart;
			theEncoderResetWorker.MatchDriveInfoEnd += theEncoderResetWorker_MatchDriveInfoEnd;
			theEncoderResetWorker.CheckErrorBeforeReset += theEncoderResetWorker_CheckErrorBeforeReset;
			theEncoderResetWorker.ResetEncoderRun += theEncoderResetWorker_ResetEncoderRun;
			theEncoderResetWorker.ResetEncoderFinish += theEncoderResetWorker_ResetEncoderFinish;
			theEncoderResetWorker.TaskStart += theEncoderResetWorker_TaskStart;
			theEncoderResetWorker.TaskEnd += theEncoderResetWorker_TaskEnd;
			theEncoderResetWorker.CommErrorRetry += theEncoderResetWorker_CommErrorRetry;
			theEncoderResetWorker.HasException += theEncoderResetWorker_HasException;
		}
		
		void theEncoderResetWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_WorkStart_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_WorkStart_Update(DrvCommWorkerEventArgs e)
		{
			CommStart_Update();
		}
		
		void theEncoderResetWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_WorkEnd_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_WorkEnd_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
		}
		
		void theEncoderResetWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_MatchDriveInfoStart_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
		{
			string text = GetUiText("Comm_MatchDriveInfoStart");
			ShowWarningMessage(text);
		}
		
		void theEncoderResetWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_MatchDriveInfoEnd_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.TheCommStatus != 10000u)
			{
				string statusString = GetCommStatusString(e.TheCommStatus);
				ShowErrorMessage(statusString);
			}
		}
		
		void theEncoderResetWorker_ResetEncoderRun(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_ResetEncoderRun_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_ResetEncoderRun_Update(DrvCommWorkerEventArgs e)
		{
			string text = GetUiText("EncoderReset_WriteResetCmd");
			ShowWarningMessage(text);
		}
		
		void theEncoderResetWorker_ResetEncoderFinish(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_ResetEncoderFinish_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_ResetEncoderFinish_Update(DrvCommWorkerEventArgs e)
		{
			string text = GetUiText("EncoderReset_WriteResetCmdOK");
			ShowOKMessage(text);
		}
		
		void theEncoderResetWorker_CheckErrorBeforeReset(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_CheckErrorBeforeReset_Update), new object[] { e });
			}
		}
		
		/// <summary>
		/// Shows the worker's own message text as an error, without a language lookup.
		/// </summary>
		private void EncoderReset_CheckErrorBeforeReset_Update(DrvCommWorkerEventArgs e)
		{
			ShowErrorMessage(e.Message);
		}
		
		void theEncoderResetWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_TaskStart_Update), new object[] { e });
			}
		}
		
		/// <summary>
		/// Task IDs 1 and 2 show progress texts. Any other ID leaves the message bar as it was,
		/// unlike the read counterpart, which blanks it.
		/// </summary>
		private void EncoderReset_TaskStart_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
				return;
			
			string text = "";
			
			if (e.Task.ID == 1)
			{
				text = GetUiText("EncoderReset_ReadInfo");
				ShowWarningMessage(text);
			}
			else if (e.Task.ID == 2)
			{
				text = GetUiText("EncoderReset_WriteResetCmd");
				ShowWarningMessage(text);
			}
			else if (e.Task.ID == 3)
			{
				
			}
		}
		
		void theEncoderResetWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_TaskEnd_Update), new object[] { e });
			}
		}
		
		/// <summary>
		/// Task 1 success only refreshes the boxes, with no OK message; the OK text comes from
		/// ResetEncoderFinish_Update. Task 2 reports failure only. Task 3 success refreshes the
		/// boxes from the shared data again, and its failure shows the EnsureInfoError text.
		/// </summary>
		private void EncoderReset_TaskEnd_Update(DrvCommWorkerEventArgs e)
		{
			if (e.Task == null)
				return;
			
			string text = "";

			if (e.Task.ID == 1)
			{
				if (e.Task.Result == 1)
				{
					ReadEncoder_Show(theEncoderResetData);
				}
				else 
				{
					text = GetUiText("EncoderReset_ReadInfoError");
					ShowErrorMessage(text);
				}
			}
			else if (e.Task.ID == 2)
			{
				if (e.Task.Result == 1)
				{
				}
				else 
				{
					text = GetUiText("EncoderReset_WriteResetCmdError");
					ShowErrorMessage(text);
				}
			}
			else if (e.Task.ID == 3)
			{
				if (e.Task.Result == 1)
				{
					ReadEncoder_Show(theEncoderResetData);
				}
				else 
				{
					text = GetUiText("EncoderReset_EnsureInfoError");
					ShowErrorMessage(text);
				}
			}
		}
		
		void theEncoderResetWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_CommErrorRetry_Update), new object[] { e });
			}
		}
		
		private void EncoderReset_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
		{
			string text = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
			ShowWarningMessage(text);
		}
		
		void theEncoderResetWorker_HasException(object sender, DrvCommWorkerEventArgs e)
		{
			if (this.IsHandleCreated == true && this.IsDisposed == false)
			{
				this.BeginInvoke(new AsyncMethod(this.EncoderReset_HasException_Update), new object[] { e });
			}
		}

		private void EncoderReset_HasException_Update(DrvCommWorkerEventArgs e)
		{
			CommEnd_Update();
			
			string text = GetUiText("Comm_HasException") + e.ExceptionObject.Message;
			ShowErrorMessage(text);
		}
		
		
		/// <summary>
		/// Both workers call this on WorkStart, so no button can start another run until
		/// CommEnd_Update re-enables them after WorkEnd or an exception.
		/// </summary>
		void CommStart_Update()
		{
			button_ReadEncoderInfo.Enabled = false;
			button_ResetError.Enabled = false;
			button_ResetErrorAndTurns.Enabled = false;
		}
		
		void CommEnd_Update()
		{
			button_ReadEncoderInfo.Enabled = true;
			button_ResetError.Enabled = true;
			button_ResetErrorAndTurns.Enabled = true;
		}
		
		
		/// <summary>
		/// Each message style sets the text and both colours together, so a new message never keeps
		/// the previous message's colours.
		/// </summary>
		void ShowErrorMessage(string message)
		{
			label_Message.Text = message;
			label_Message.BackColor = Color.Red;
			label_Message.ForeColor = Color.White;
		}
		
		void ShowWarningMessage(string message)
		{
			label_Message.Text = message;
			label_Message.BackColor = Color.Gold;
			label_Message.ForeColor = Color.Black;
		}

		void ShowOKMessage(string message)
		{
			label_Message.Text = message;
			label_Message.BackColor = Color.LimeGreen;
			label_Message.ForeColor = Color.Black;
		}
		
		void ShowNormalMessage(string message)
		{
			label_Message.Text = message;
			label_Message.BackColor = Color.LightGray;
			label_Message.ForeColor = Color.Black;
		}
		
		
		private string GetUiText(string stringName)
		{
			return LanguageManager.GetCommonString(stringName);
		}
		
		private string GetParamString(string stringName)
		{
			return LanguageManager.GetParamString(stringName);
		}
		
		/// <summary>
		/// Two-step lookup: the status code maps to a string name, and that name is then localized.
		/// </summary>
		private string GetCommStatusString(uint commStatus)
		{
			string name = CommStatusText.Get(commStatus);
			return LanguageManager.GetCommonString(name);
		}

		/// <summary>
		/// VisibleChanged fires on both show and hide; only showing starts a read. A read that is
		/// already running makes the call a no-op.
		/// </summary>
		void EncoderResetForm_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible == true)
			{
				ReadEncoder_Start();
			}
		}
		
		/// <summary>
		/// Stops both workers. Each Stop method returns at once when its worker is idle, and events
		/// that arrive later are dropped by the IsDisposed checks in the handlers.
		/// </summary>
		void EncoderResetForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			ReadEncoder_Stop();
			EncoderReset_Stop();
		}
		
	
		/// <summary>
		/// Disposes the designer's components container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Builds and positions the controls. Most caption texts set here are overwritten by
		/// LoadUiText, and this method also wires the button Click, FormClosing and VisibleChanged
		/// handlers.
		/// </summary>
		void InitializeComponent()
		{
			this.label_Warning = new System.Windows.Forms.Label();
			this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
			this.button_ResetError = new System.Windows.Forms.Button();
			this.button_ResetErrorAndTurns = new System.Windows.Forms.Button();
			this.label_Message = new System.Windows.Forms.Label();
			this.textBox_EncoderType = new System.Windows.Forms.TextBox();
			this.button_ReadEncoderInfo = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_SingleAbsPosition = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_TurnsNumber = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox_Resolution = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_TurnsBitsNumber = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Warning
			// 
			this.label_Warning.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_Warning.Location = new System.Drawing.Point(70, 15);
			this.label_Warning.Name = "label_Warning";
			this.label_Warning.Size = new System.Drawing.Size(558, 48);
			this.label_Warning.TabIndex = 82;
			this.label_Warning.Text = "安全提示：执行编码器复位命令前请确保电机处于静止状态！";
			this.label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox_Warning
			// 
			this.pictureBox_Warning.Location = new System.Drawing.Point(19, 15);
			this.pictureBox_Warning.Name = "pictureBox_Warning";
			this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
			this.pictureBox_Warning.TabIndex = 81;
			this.pictureBox_Warning.TabStop = false;
			// 
			// button_ResetError
			// 
			this.button_ResetError.Location = new System.Drawing.Point(427, 231);
			this.button_ResetError.Name = "button_ResetError";
			this.button_ResetError.Size = new System.Drawing.Size(200, 29);
			this.button_ResetError.TabIndex = 1;
			this.button_ResetError.Text = "复位错误";
			this.button_ResetError.UseVisualStyleBackColor = true;
			this.button_ResetError.Click += new System.EventHandler(this.button_ResetError_Click);
			// 
			// button_ResetErrorAndTurns
			// 
			this.button_ResetErrorAndTurns.Location = new System.Drawing.Point(427, 275);
			this.button_ResetErrorAndTurns.Name = "button_ResetErrorAndTurns";
			this.button_ResetErrorAndTurns.Size = new System.Drawing.Size(200, 29);
			this.button_ResetErrorAndTurns.TabIndex = 2;
			this.button_ResetErrorAndTurns.Text = "复位错误 + 复位圈数";
			this.button_ResetErrorAndTurns.UseVisualStyleBackColor = true;
			this.button_ResetErrorAndTurns.Click += new System.EventHandler(this.button_ResetErrorAndTurns_Click);
			// 
			// label_Message
			// 
			this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label_Message.Location = new System.Drawing.Point(18, 328);
			this.label_Message.Name = "label_Message";
			this.label_Message.Padding = new System.Windows.Forms.Padding(5, 0, 5, 2);
			this.label_Message.Size = new System.Drawing.Size(607, 32);
			this.label_Message.TabIndex = 86;
			this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_EncoderType
			// 
			this.textBox_EncoderType.Location = new System.Drawing.Point(24, 57);
			this.textBox_EncoderType.Name = "textBox_EncoderType";
			this.textBox_EncoderType.ReadOnly = true;
			this.textBox_EncoderType.Size = new System.Drawing.Size(299, 26);
			this.textBox_EncoderType.TabIndex = 3;
			// 
			// button_ReadEncoderInfo
			// 
			this.button_ReadEncoderInfo.Location = new System.Drawing.Point(427, 89);
			this.button_ReadEncoderInfo.Name = "button_ReadEncoderInfo";
			this.button_ReadEncoderInfo.Size = new System.Drawing.Size(200, 29);
			this.button_ReadEncoderInfo.TabIndex = 0;
			this.button_ReadEncoderInfo.Text = "读取编码器信息";
			this.button_ReadEncoderInfo.UseVisualStyleBackColor = true;
			this.button_ReadEncoderInfo.Click += new System.EventHandler(this.button_ReadEncoderInfo_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.textBox_SingleAbsPosition);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.textBox_TurnsNumber);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.textBox_Resolution);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.textBox_TurnsBitsNumber);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textBox_EncoderType);
			this.groupBox1.Location = new System.Drawing.Point(19, 80);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 225);
			this.groupBox1.TabIndex = 91;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "编码器信息";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(298, 30);
			this.label1.TabIndex = 99;
			this.label1.Text = "类型";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_SingleAbsPosition
			// 
			this.textBox_SingleAbsPosition.Location = new System.Drawing.Point(177, 184);
			this.textBox_SingleAbsPosition.Name = "textBox_SingleAbsPosition";
			this.textBox_SingleAbsPosition.ReadOnly = true;
			this.textBox_SingleAbsPosition.Size = new System.Drawing.Size(145, 26);
			this.textBox_SingleAbsPosition.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(174, 153);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(148, 30);
			this.label4.TabIndex = 98;
			this.label4.Text = "当前单圈绝对位置";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_TurnsNumber
			// 
			this.textBox_TurnsNumber.Location = new System.Drawing.Point(177, 120);
			this.textBox_TurnsNumber.Name = "textBox_TurnsNumber";
			this.textBox_TurnsNumber.ReadOnly = true;
			this.textBox_TurnsNumber.Size = new System.Drawing.Size(145, 26);
			this.textBox_TurnsNumber.TabIndex = 5;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(174, 88);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(149, 30);
			this.label5.TabIndex = 96;
			this.label5.Text = "当前圈数";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Resolution
			// 
			this.textBox_Resolution.Location = new System.Drawing.Point(24, 184);
			this.textBox_Resolution.Name = "textBox_Resolution";
			this.textBox_Resolution.ReadOnly = true;
			this.textBox_Resolution.Size = new System.Drawing.Size(145, 26);
			this.textBox_Resolution.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(23, 153);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(145, 30);
			this.label3.TabIndex = 94;
			this.label3.Text = "分辨率（PLS）";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_TurnsBitsNumber
			// 
			this.textBox_TurnsBitsNumber.Location = new System.Drawing.Point(24, 120);
			this.textBox_TurnsBitsNumber.Name = "textBox_TurnsBitsNumber";
			this.textBox_TurnsBitsNumber.ReadOnly = true;
			this.textBox_TurnsBitsNumber.Size = new System.Drawing.Size(145, 26);
			this.textBox_TurnsBitsNumber.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(23, 89);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(146, 30);
			this.label2.TabIndex = 92;
			this.label2.Text = "多圈数据位数（Bit）";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EncoderResetForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(644, 372);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_ReadEncoderInfo);
			this.Controls.Add(this.label_Message);
			this.Controls.Add(this.button_ResetErrorAndTurns);
			this.Controls.Add(this.button_ResetError);
			this.Controls.Add(this.label_Warning);
			this.Controls.Add(this.pictureBox_Warning);
			this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EncoderResetForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "多圈绝对值编码器复位";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EncoderResetForm_FormClosing);
			this.VisibleChanged += new System.EventHandler(this.EncoderResetForm_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
	
}
