/*
 * Shows a fixed dialog for one 16-bit setting, Pn237, the torque feedforward filter time constant
 * in 0.25 ms units. The caller sets TInsFFFilter to fill the text box, shows the form, and reads
 * the property after OK. Write, which is also the Enter key's button, passes the text and
 * parameter 237 to ParamCheck.UInt16_Check. A rejected entry shows an error naming the form title
 * and selects the text, while an accepted one is stored and returns OK. Cancel and Esc return
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ServoLib.Device;
using ServoLib.Language;
using DevComponents.DotNetBar;

namespace ServoLib.UI.ParamWizard
{
	/// <summary>
	/// Summary description for TInsFFFilterConstForm.
	/// </summary>
	public class TInsFFFilterConstForm : 
        System.Windows.Forms.Form
	{
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbValue;
        private LabelX labelX7;
        private ButtonX buttonCancel;
        private ButtonX buttonOK;

		/// <summary>
		/// Kept only to hand to ParamCheck during the Write check.
		/// </summary>
		ParameterInfoManager theParamInfoManager = null;
		/// <summary>
		/// Holds the value the caller set or the last one Data_Check accepted; a rejected entry
		/// never writes it.
		/// </summary>
		private ushort tInsFFFilter;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This form has no localized-text step, so its captions stay as set in the designer.
		/// </summary>
		public TInsFFFilterConstForm(ParameterInfoManager piManager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();

			theParamInfoManager = piManager;
		}

		/// <summary>
		/// Stretches the shared background image over the whole client area.
		/// </summary>
		private void Initialize()
		{
			//background
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.BackgroundImage = Resource.CustomPaneBackB;
		}
		public ushort TInsFFFilter
		{
			get{ return tInsFFFilter;}
			set
			{
				tInsFFFilter = value;
				View_Update();
			}
		}
		/// <summary>
		/// Called only from the setter, so the user's text is replaced only when the caller assigns
		/// the property.
		/// </summary>
		private void View_Update()
		{
			this.tbValue.Text = tInsFFFilter.ToString();
		}

		/// <summary>
		/// The form title names Pn237 and serves as the parameter name in the error message.
		/// DialogResult is set only after a valid entry, and setting it closes the dialog.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Only one entry exists, so this single check decides whether the form returns OK.
			if( this.Data_Check() == false)
			{
				string msg = ErrorMessage( this.Text);
				ShowErrorMessage( msg);
				SelectControl(this.tbValue);
				return;
			}	
		
			this.DialogResult = DialogResult.OK;
		}
		#region value check

		private bool Data_Check()
		{
			// Zero only initializes the ref argument; it reaches tInsFFFilter only when the check
			// passes.
			ushort value = 0;
			// The parameter number is given in decimal here: 237 matches Pn237 in the title. The
			// unit is 0.25 ms, so 8 means 2 ms.
			if( ParamCheck.UInt16_Check( theParamInfoManager, 
				tbValue.Text, 237, ref value) == false)
				return false;
			else
			{
				// Only the field is written, so the text box keeps the entered text.
				tInsFFFilter = value;
				return true;
			}
		}
		
		#endregion
	
		#region Error message
		/// <summary>
		/// 选中某个控件
		/// </summary>
		/// <param name="control">所要选中的控件</param>
		private void SelectControl(TextBox control)
		{

			// Focus comes before SelectAll, so the rejected text is highlighted in the focused box
			// and typing replaces it.
			control.Focus();

			control.SelectAll();
		}
		/// <summary>
		/// 返回指定控件的错误提示信息
		/// </summary>
		/// <param name="paramName">控件名称</param>
		/// <returns>错误提示信息</returns>
		private string ErrorMessage( string paramName)
		{
			// Here the name is the untranslated designer title, so the message quotes "Pn237：..."
			// in full-width quotes before the SettingError text.
			return "“" + paramName + "”" + LanguageManager.GetCommonString( "SettingError");
		}
		/// <summary>
		/// 出现错误的提示信息
		/// </summary>
		/// <param name="msg">需要显示的错误信息</param>
		private void ShowErrorMessage( string msg)
		{
			MessageService.ShowMessageBox( this,
				msg, MessageIcon.Error, MessageBoxButtons.OK);
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned by the designer code, so it stays null and only the
			// base disposal does real work.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tbValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = SimplifiedChineseParams.ParamNote_PLC852;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(133, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(74, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 51;
            this.labelX1.Text = "（0-65535）";
            // 
            // tbValue
            // 
            // 
            // 
            // 
            this.tbValue.Border.Class = "TextBoxBorder";
            this.tbValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbValue.Location = new System.Drawing.Point(12, 12);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(120, 21);
            this.tbValue.TabIndex = 0;
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.Class = SimplifiedChineseParams.ParamNote_PLC852;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(10, 43);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(204, 18);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX7.TabIndex = 49;
            this.labelX7.Text = "转矩前馈滤波时间常数，单位0.25mS";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 39);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonOK.Location = new System.Drawing.Point(237, 12);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // TInsFFFilterConstForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(326, 74);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TInsFFFilterConstForm";
            this.ShowInTaskbar = false;
            this.Text = "Pn237：转矩指令前馈滤波时间常数";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
