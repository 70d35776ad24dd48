/*
 * A modal dialog that collects a device series and model and, when its check box is ticked, a
 * project name and folder. The caller fills the combo lists with SetDeviceSeriesItems and
 * SetDeviceModelItems and reads the choices back through the properties. Ticking the box enables
 * the name and path controls. OK then runs CheckPathName, which shows an error box for blank or
 * illegal input and asks before overwriting an existing project file. DialogResult is set, and the
 * form closes, only after those checks pass.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.File;
using ServoLib.Language;

namespace ServoLib.UI
{
	public class NewProjectForm : Form
	{
		private DevComponents.DotNetBar.LabelX labelSeries;
		private DevComponents.DotNetBar.LabelX labelModel;
		private DevComponents.DotNetBar.LabelX labelPath;
		private DevComponents.DotNetBar.LabelX labelName;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxSeries;
		private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxModel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxName;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxPath;
		private DevComponents.DotNetBar.ButtonX buttonBrowsePath;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEnableSave;
		private DevComponents.DotNetBar.LabelX labelSeperator;
		private DevComponents.DotNetBar.SuperTooltip superTooltip;
		
		/// <summary>
		/// Starts false, so the name and path controls begin disabled and OK skips validation
		/// unless the box is ticked.
		/// </summary>
		bool saveProject = false;
		string deviceSeries = "";
		string deviceModel = "";
		
		private System.ComponentModel.IContainer components = null;
		
		public NewProjectForm()
		{
			InitializeComponent();
			Initialize();
		}
		
		public string DeviceSeries
		{
			get
			{
				return deviceSeries;
			}
			set
			{
				// The field keeps the given value even if the list lacks it, so the getter returns
				// it unchanged.
				deviceSeries = value;
				this.comboBoxSeries.SelectedItem = deviceSeries;
			}
		}
		
		public string DeviceModel
		{
			get
			{
				return deviceModel;
			}
			set
			{
				deviceModel = value;
				this.comboBoxModel.SelectedItem = deviceModel;
			}
		}
		
		public bool SaveProject
		{
			get
			{
				return saveProject;
			}
			set
			{
				saveProject = value;
				this.checkBoxEnableSave.Checked = saveProject;
				EnableSaveParamsControl(saveProject);
			}
		}
		
		public string ProjectName
		{
			get
			{
				return this.textBoxName.Text;
			}
			set
			{
				this.textBoxName.Text = value;
			}
		}
		
		public string ProjectPath
		{
			get
			{
				return this.textBoxPath.Text;
			}
			set
			{
				this.textBoxPath.Text = value;
			}
		}
		
		/// <summary>
		/// Null or empty arrays are ignored and leave the old items in place. Otherwise the list is
		/// replaced, and the first entry becomes both the shown selection and deviceSeries. The
		/// field is set here directly because a selection set in code does not raise
		/// SelectionChangeCommitted.
		/// </summary>
		public void SetDeviceSeriesItems(string[] items)
		{
			if(items == null)
				return;
			if(items.Length < 1) 
				return;
			this.comboBoxSeries.Items.Clear();
			this.comboBoxSeries.Items.AddRange(items);
			this.comboBoxSeries.SelectedItem = items[0];
			deviceSeries = items[0];
		}
		
		/// <summary>
		/// Same rules as SetDeviceSeriesItems, applied to the model list and deviceModel.
		/// </summary>
		public void SetDeviceModelItems(string[] items)
		{
			if(items == null)
				return;
			if(items.Length < 1) 
				return;
			this.comboBoxModel.Items.Clear();
			this.comboBoxModel.Items.AddRange(items);
			this.comboBoxModel.SelectedItem = items[0];
			deviceModel = items[0];
		}
		
		private void Initialize()
		{
			labelSeries.Text = GetCommonString("DeviceSeries");
			labelModel.Text = GetCommonString("DeviceModel");
			checkBoxEnableSave.Text = GetCommonString("EnProjectSave");
			labelName.Text = GetCommonString("ProjectName");
			labelPath.Text = GetCommonString("ProjectPath");
			buttonOK.Text = GetCommonString("Msg_OK");
			buttonCancel.Text = GetCommonString("Msg_Cancel");
			
			string description = "";
			SetTooltip(checkBoxEnableSave, description);
			
			// Applies the starting false state, so only the name and path controls are disabled at
			// first.
			checkBoxEnableSave.Checked = saveProject;
			EnableSaveParamsControl(saveProject);
		}
		
		private void SetTooltip(System.Windows.Forms.Control control, string description)
		{
			SuperTooltipInfo stInfo = new SuperTooltipInfo();
			stInfo.BodyText = description;
			this.superTooltip.SetSuperTooltip(control, stInfo);
		}
		
		/// <summary>
		/// Raised only for user picks; changes made in code go through the property setters
		/// instead.
		/// </summary>
		private void comboBoxSeries_SelectionChangeCommitted(object sender, EventArgs e)
		{
			deviceSeries = comboBoxSeries.SelectedItem.ToString();
		}
		
		private void comboBoxModel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			deviceModel = comboBoxModel.SelectedItem.ToString();
		}
		
		/// <summary>
		/// Also raised when the SaveProject setter changes Checked, so the field and the enabled
		/// controls follow the box either way.
		/// </summary>
		private void checkBoxEnableSave_CheckedChanged(object sender, EventArgs e)
		{
			saveProject = checkBoxEnableSave.Checked;
			EnableSaveParamsControl(saveProject);
		}
		
		private void EnableSaveParamsControl(bool enable)
		{
			this.labelName.Enabled = enable;
			this.labelPath.Enabled = enable;
			this.textBoxName.Enabled = enable;
			this.textBoxPath.Enabled = enable;
			this.buttonBrowsePath.Enabled = enable;
		}
		
		/// <summary>
		/// The folder dialog opens at the current path text; cancelling it leaves that text
		/// unchanged.
		/// </summary>
		private void buttonBrowsePath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = GetCommonString("SelectProjectPath");
			folderBrowserDialog.SelectedPath = ProjectPath;
			DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);
			if(dialogResult ==  DialogResult.OK)
			{
				this.textBoxPath.Text = folderBrowserDialog.SelectedPath;
			}
		}
		
		/// <summary>
		/// If a check fails, the handler returns without setting DialogResult, so the dialog stays
		/// open for correction.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if(saveProject)
			{
				if(!CheckPathName(ProjectPath, ProjectName))
					return;
			}
			DialogResult = DialogResult.OK;
		}
		
		/// <summary>
		/// Checks run in order: name, then path, then illegal characters, then an existing file.
		/// The first failure shows its message and stops. Trimmed copies are used only to reject
		/// blanks; for example, a name of "  " trims to "" and gives NoValidProjectName. The
		/// untrimmed name and path are passed on. The file name comes from
		/// ServoFile.ProjectFileName combined with the path, and answering No to the overwrite
		/// question keeps the dialog open.
		/// </summary>
		private bool CheckPathName(string path, string name)
		{
			if(string.IsNullOrEmpty(name))
			{
				string msg = GetCommonString("NoValidProjectName");
				ShowErrorMessage(msg);
				return false;
			}
			string projName = name.Trim();
			if(string.IsNullOrEmpty(projName))
			{
				string msg = GetCommonString("NoValidProjectName");
				ShowErrorMessage(msg);
				return false;
			}
			
			if(string.IsNullOrEmpty(path))
			{
				string msg = GetCommonString("NoValidProjectPath");
				ShowErrorMessage(msg);
				return false;
			}
			string projPath = path.Trim();
			if(string.IsNullOrEmpty(projPath))
			{
				string msg = GetCommonString("NoValidProjectPath");
				ShowErrorMessage(msg);
				return false;
			}
			
			if(!CheckProjectName(name))
			{
				string msg = GetCommonString("ProjectNameHasIlegalChar");
				ShowErrorMessage(msg);
				return false;
			}
			
			if(!CheckProjectPath(path))
			{
				string msg = GetCommonString("ProjectPathHasIlegalChar");
				ShowErrorMessage(msg);
				return false;
			}
			
			string filePath = ServoFile.ProjectFileName(name);
			filePath = Path.Combine(path, filePath);
			if(System.IO.File.Exists(filePath))
			{
				string msg = GetCommonString("WhetherOverwriteFile") + "\n" + filePath;
				DialogResult dr = ShowQuestion(msg, MessageBoxButtons.YesNo);
				if(dr == DialogResult.No)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Returns false at the first character found in GetInvalidFileNameChars; for example,
		/// "a/b" fails on '/'.
		/// </summary>
		private bool CheckProjectName(string name)
		{
			bool result = true;
			char[] chars = Path.GetInvalidFileNameChars();
			foreach(char ch in chars)
			{
				if(name.IndexOf(ch) >= 0)
				{
					result = false;
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// GetInvalidPathChars is a narrower set than the file-name set, so separators such as '\'
		/// pass here.
		/// </summary>
		private bool CheckProjectPath(string path)
		{
			bool result = true;
			char[] chars = Path.GetInvalidPathChars();
			foreach(char ch in chars)
			{
				if(path.IndexOf(ch) >= 0)
				{
					result = false;
					break;
				}
			}
			return result;
		}
		
		private void ShowErrorMessage(string msg)
		{
			MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
		}
		
		private DialogResult ShowQuestion(string question, MessageBoxButtons buttons)
		{
			DialogResult dialogResult = MessageService.ShowMessageBox(this, question, MessageIcon.Question, buttons);
			return dialogResult;
		}
		
		private string GetCommonString(string stringName)
		{
			return LanguageManager.GetCommonString(stringName);
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The series label and combo are created hidden, so only the model choice shows.
		/// Initialize later replaces the built-in texts with language strings. Enter triggers OK
		/// and its checks, while Esc or Cancel closes the form with DialogResult.Cancel and no
		/// checks.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSeries = new DevComponents.DotNetBar.LabelX();
			this.labelModel = new DevComponents.DotNetBar.LabelX();
			this.labelPath = new DevComponents.DotNetBar.LabelX();
			this.labelName = new DevComponents.DotNetBar.LabelX();
			this.comboBoxSeries = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboBoxModel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.textBoxName = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.textBoxPath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.buttonBrowsePath = new DevComponents.DotNetBar.ButtonX();
			this.checkBoxEnableSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelSeperator = new DevComponents.DotNetBar.LabelX();
			this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
			this.SuspendLayout();
			// 
			// labelSeries
			// 
			this.labelSeries.AutoSize = true;
			this.labelSeries.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelSeries.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelSeries.Location = new System.Drawing.Point(14, 52);
			this.labelSeries.Name = "labelSeries";
			this.labelSeries.Size = new System.Drawing.Size(56, 18);
			this.labelSeries.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelSeries.TabIndex = 0;
			this.labelSeries.Text = "设备系列";
			this.labelSeries.Visible = false;
			// 
			// labelModel
			// 
			this.labelModel.AutoSize = true;
			this.labelModel.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelModel.Location = new System.Drawing.Point(14, 26);
			this.labelModel.Name = "labelModel";
			this.labelModel.Size = new System.Drawing.Size(56, 18);
			this.labelModel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelModel.TabIndex = 1;
			this.labelModel.Text = "设备型号";
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelPath.Location = new System.Drawing.Point(14, 173);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(56, 18);
			this.labelPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelPath.TabIndex = 3;
			this.labelPath.Text = "工程路径";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelName.Location = new System.Drawing.Point(14, 147);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(56, 18);
			this.labelName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelName.TabIndex = 2;
			this.labelName.Text = "工程名称";
			// 
			// comboBoxSeries
			// 
			this.comboBoxSeries.DisplayMember = "Text";
			this.comboBoxSeries.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSeries.FormattingEnabled = true;
			this.comboBoxSeries.ItemHeight = 15;
			this.comboBoxSeries.Location = new System.Drawing.Point(94, 51);
			this.comboBoxSeries.Name = "comboBoxSeries";
			this.comboBoxSeries.Size = new System.Drawing.Size(199, 21);
			this.comboBoxSeries.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxSeries.TabIndex = 1;
			this.comboBoxSeries.Visible = false;
			this.comboBoxSeries.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSeries_SelectionChangeCommitted);
			// 
			// comboBoxModel
			// 
			this.comboBoxModel.DisplayMember = "Text";
			this.comboBoxModel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxModel.FormattingEnabled = true;
			this.comboBoxModel.ItemHeight = 15;
			this.comboBoxModel.Location = new System.Drawing.Point(94, 24);
			this.comboBoxModel.Name = "comboBoxModel";
			this.comboBoxModel.Size = new System.Drawing.Size(199, 21);
			this.comboBoxModel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxModel.TabIndex = 2;
			this.comboBoxModel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxModel_SelectionChangeCommitted);
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(307, 24);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 21);
			this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "确定(&O)";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(307, 51);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 21);
			this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "取消(&C)";
			// 
			// textBoxName
			// 
			this.textBoxName.Border.Class = "TextBoxBorder";
			this.textBoxName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxName.Location = new System.Drawing.Point(94, 145);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(287, 21);
			this.textBoxName.TabIndex = 6;
			// 
			// textBoxPath
			// 
			this.textBoxPath.Border.Class = "TextBoxBorder";
			this.textBoxPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxPath.Location = new System.Drawing.Point(94, 172);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(247, 21);
			this.textBoxPath.TabIndex = 7;
			// 
			// buttonBrowsePath
			// 
			this.buttonBrowsePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonBrowsePath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonBrowsePath.Location = new System.Drawing.Point(347, 172);
			this.buttonBrowsePath.Name = "buttonBrowsePath";
			this.buttonBrowsePath.Size = new System.Drawing.Size(35, 21);
			this.buttonBrowsePath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonBrowsePath.TabIndex = 8;
			this.buttonBrowsePath.Text = "...";
			this.buttonBrowsePath.Click += new System.EventHandler(this.buttonBrowsePath_Click);
			// 
			// checkBoxEnableSave
			// 
			this.checkBoxEnableSave.AutoSize = true;
			this.checkBoxEnableSave.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.checkBoxEnableSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.checkBoxEnableSave.FocusCuesEnabled = false;
			this.checkBoxEnableSave.Location = new System.Drawing.Point(13, 103);
			this.checkBoxEnableSave.Name = "checkBoxEnableSave";
			this.checkBoxEnableSave.Size = new System.Drawing.Size(166, 19);
			this.checkBoxEnableSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.checkBoxEnableSave.TabIndex = 5;
			this.checkBoxEnableSave.Text = "设置工程名称和工程路径";
			this.checkBoxEnableSave.CheckedChanged += new System.EventHandler(this.checkBoxEnableSave_CheckedChanged);
			// 
			// labelSeperator
			// 
			this.labelSeperator.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.labelSeperator.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelSeperator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelSeperator.Location = new System.Drawing.Point(16, 124);
			this.labelSeperator.Name = "labelSeperator";
			this.labelSeperator.Size = new System.Drawing.Size(365, 1);
			this.labelSeperator.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelSeperator.TabIndex = 12;
			// 
			// superTooltip
			// 
			this.superTooltip.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(0, 0);
			// 
			// NewProjectForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(394, 212);
			this.Controls.Add(this.labelSeperator);
			this.Controls.Add(this.checkBoxEnableSave);
			this.Controls.Add(this.buttonBrowsePath);
			this.Controls.Add(this.textBoxPath);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.comboBoxModel);
			this.Controls.Add(this.comboBoxSeries);
			this.Controls.Add(this.labelPath);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelModel);
			this.Controls.Add(this.labelSeries);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProjectForm";
			this.ShowInTaskbar = false;
			this.Text = "NewProjectForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
