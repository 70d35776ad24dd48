/*
 * Edits parameter Pn434 in a dialog: the caller sets ATInsMax to show the current value, the user
 * types a new one, and Write checks it with ParamCheck.UInt16_Check against parameter 434. On
 * success the parsed value goes into aTInsMax and DialogResult becomes OK, so the caller reads
 * ATInsMax afterwards. On failure an error box built from the form title appears and the text box
 * is refocused.
 */
namespace ServoLib.UI.ParamWizard
{
	using System;
	using ServoLib.Device;
	using ServoLib.Language;

	/// <summary>
	/// AnalogTInsMaxForm 的摘要说明。
	/// </summary>
	public class AnalogTInsMaxForm : System.Windows.Forms.Form
	{
		// 立即生效
		private ushort aTInsMax = 0;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.Controls.TextBoxX tbValue;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX lbAccTimeConst2;
		private DevComponents.DotNetBar.LabelX labelX2;
		private ParameterInfoManager theParamInfoManager = null;
		private System.ComponentModel.IContainer components = null;

		public AnalogTInsMaxForm(ServoLib.Device.ParameterInfoManager piManager)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			Initialize();
			InitText();
			// The manager is only read when Write is clicked, so storing it after InitText is
			// enough.
			this.theParamInfoManager = piManager;
		}

		/// <summary>
		/// 初始化界面上显示的文字
		/// </summary>
		private void InitText()
		{
			this.buttonOK.Text = LanguageManager.GetCommonString("Write");
			this.buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
			this.Text = "Pn434："+ LanguageManager.GetCommonString("TLoop_AnalogTorqueInsMax") + "(" + LanguageManager.GetCommonString("ValidNow") + ")";
			this.labelX2.Text = LanguageManager.GetCommonString("AnalogTorqueInsExample");
			this.lbAccTimeConst2.Text = LanguageManager.GetCommonString("AnalogTorqueInsOutput");
		}

		private void Initialize()
		{
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BackgroundImage = Resource.CustomPaneBackB;
		}

		public ushort ATInsMax
		{
			get
			{
				return this.aTInsMax;
			}
			set
			{
				this.aTInsMax = value;
				// Data_Check sets the field directly instead, so a validated entry does not
				// rewrite the text box.
				View_Update();
			}
		}
		
		private void View_Update()
		{
			this.tbValue.Text = aTInsMax.ToString();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// On failure DialogResult stays unset, so a modal dialog remains open for correction.
			if (!Data_Check())
			{
				string message = ErrorMessage(this.Text);
				ShowErrorMessage(message);
				SelectControl(this.tbValue);
				return;
			}

			// Setting DialogResult on a modal form closes it.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private bool Data_Check()
		{
			ushort uishort = 0;
			if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbValue.Text, 434, ref uishort))
			{
				return false;
			}

			// Only reached after a successful check, so a rejected entry leaves the previous value
			// in place.
			this.aTInsMax = uishort;

			return true;
		}

		private void SelectControl(System.Windows.Forms.TextBox control)
		{
			control.Focus();
			control.SelectAll();
		}
		private string ErrorMessage(string paramName)
		{
			// The form title is wrapped in full-width quotes and followed by the localized error
			// text.
			string message = "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError"); 
			return message;
		}

		private void ShowErrorMessage(string msg)
		{
			MessageService.ShowMessageBox(this, msg, MessageIcon.Error, System.Windows.Forms.MessageBoxButtons.OK);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.tbValue = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.lbAccTimeConst2 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.CallBasePaintBackground = true;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(341, 38);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "取消";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.CallBasePaintBackground = true;
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(341, 11);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonOK.TabIndex = 11;
			this.buttonOK.Text = "写入";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// tbValue
			// 
			this.tbValue.Border.Class = "TextBoxBorder";
			this.tbValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbValue.Location = new System.Drawing.Point(8, 13);
			this.tbValue.Name = "tbValue";
			this.tbValue.Size = new System.Drawing.Size(125, 21);
			this.tbValue.TabIndex = 0;
			// 
			// labelX1
			// 
			this.labelX1.AutoSize = true;
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(134, 16);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(68, 18);
			this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX1.TabIndex = 51;
			this.labelX1.Text = "（0-3000）";
			// 
			// lbAccTimeConst2
			// 
			this.lbAccTimeConst2.BackColor = System.Drawing.Color.Transparent;
			this.lbAccTimeConst2.WordWrap = true;
			this.lbAccTimeConst2.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.lbAccTimeConst2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbAccTimeConst2.Location = new System.Drawing.Point(6, 47);
			this.lbAccTimeConst2.Name = "lbAccTimeConst2";
			this.lbAccTimeConst2.Size = new System.Drawing.Size(329, 28);
			this.lbAccTimeConst2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.lbAccTimeConst2.TabIndex = 55;
			this.lbAccTimeConst2.Text = "模拟转矩指令电压为+10V时的输出的转矩";
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.WordWrap = true;
			this.labelX2.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(6, 78);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(421, 38);
			this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX2.TabIndex = 56;
			this.labelX2.Text = "例如，设定值为500，模拟转矩指令电压=+10V时,输出转矩为额定转矩*500‰";
			// 
			// AnalogTInsMaxForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(434, 147);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.lbAccTimeConst2);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.tbValue);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnalogTInsMaxForm";
			this.ShowInTaskbar = false;
			this.Text = "Pn434：模拟转矩指令最大输出（立即生效）";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
