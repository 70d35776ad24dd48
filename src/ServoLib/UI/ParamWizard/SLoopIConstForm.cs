/*
 * Shows a fixed dialog for two 16-bit settings, Pn215 and Pn218, in 0.01 ms units. The caller
 * builds it with a ParameterInfoManager, sets IConst1 and IConst2 to fill the text boxes, shows
 * it, and reads the properties back after OK. Write is also the Enter key's accept button, and it
 * runs each entry through ParamCheck.UInt16_Check with the manager and the parameter number. A
 * failure shows a localized error naming the field's label and selects that box's text. Success
 * stores the parsed values and returns OK, while Cancel and Esc return DialogResult.Cancel without
 * any check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.Device;
using ServoLib.Language;

namespace ServoLib.UI.ParamWizard
{
	/// <summary>
	/// Summary description for SLoopIConstForm.
	/// </summary>
	public class SLoopIConstForm : System.Windows.Forms.Form
	{
        private LabelX lb2;
        private LabelX lb1;
        private DevComponents.DotNetBar.Controls.TextBoxX tbValue2;
        private LabelX labelX1;
        private LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbValue1;
        private LabelX lbTarget;
        private ButtonX buttonCancel;
        private ButtonX buttonOK;

		/// <summary>
		/// Read only by the two checks, which hand it on to ParamCheck; the form itself never
		/// inspects it.
		/// </summary>
		ParameterInfoManager theParamInfoManager = null;

		/// <summary>
		/// Written by the property setters and by a passing check, so after a rejected Write
		/// iConst1 may already differ from the value the caller set.
		/// </summary>
		private ushort iConst1;
		private ushort iConst2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Localized text is applied after InitializeComponent so it replaces the designer's
		/// Chinese captions. The manager is stored last because it is first read only when Write is
		/// clicked.
		/// </summary>
		public SLoopIConstForm( ParameterInfoManager piManager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Initialize();
			InitText();

			theParamInfoManager = piManager;
		}
        /// <summary>
        /// The parameter numbers Pn215 and Pn218 are fixed text, so they read the same in every
        /// language. lb1 and lb2 also name the fields in error messages, so changing these captions
        /// changes those messages.
        /// </summary>
        private void InitText()
        {
            this.buttonOK.Text = LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");

            this.Text = LanguageManager.GetCommonString("SLoop_SLoopIntegTime") +
                "(" + LanguageManager.GetCommonString("ValidNow") + ")";

            this.labelX2.Text = LanguageManager.GetCommonString("SetSpeedLoopTimeConstant");

            // With B for the integral-time string and A for GainSwitch, lb1 reads "Pn215：B 1" and
            // lb2 reads "Pn218：(A)B 2".
            lb1.Text = "Pn215：" + LanguageManager.GetCommonString("SLoop_SLoopIntegTime") + " 1";
            lb2.Text = "Pn218：(" + LanguageManager.GetCommonString("GainSwitch") + ")" +
                LanguageManager.GetCommonString("SLoop_SLoopIntegTime") + " 2";
        }
		/// <summary>
		/// Stretches the shared background image over the whole client area instead of tiling it.
		/// </summary>
		private void Initialize()
		{
			//background
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.BackgroundImage = Resource.CustomPaneBackB;
		}
		public ushort IConst1
		{
			get{ return iConst1;}
			// Setting the property also refreshes the text box, so setting it before the dialog is
			// shown displays the current value.
			set
			{
				iConst1 = value;
				IConst1_View_Update();
			}
		}
		public ushort IConst2
		{
			get{ return iConst2;}
			set
			{
				iConst2 = value;
				IConst2_View_Update();
			}
		}
		/// <summary>
		/// Shows the value in plain decimal, so 400 becomes "400". It is called only from the
		/// setter, so a check never rewrites what the user typed.
		/// </summary>
		private void IConst1_View_Update()
		{
			this.tbValue1.Text = iConst1.ToString();
		}
		private void IConst2_View_Update()
		{
			this.tbValue2.Text = iConst2.ToString();
		}

		/// <summary>
		/// Entries are checked in order, and the first failure stops the check, so Pn218 is not
		/// checked while Pn215 is bad. If Pn215 passes and Pn218 fails, iConst1 already holds the
		/// new value. DialogResult is set only when both pass, because Write, unlike Cancel, has no
		/// DialogResult of its own.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Each failure branch returns before DialogResult is set, which leaves the dialog open
			// for correction.
			if( this.IConst1_Check() == false)
			{
				string msg = ErrorMessage( this.lb1.Text);
				ShowErrorMessage( msg);
				SelectControl(this.tbValue1);
				return;
			}	
			else if( this.IConst2_Check() == false)
			{
				string msg = ErrorMessage( this.lb2.Text);
				ShowErrorMessage( msg);
				SelectControl(this.tbValue2);
				return;
			}
		
			this.DialogResult = DialogResult.OK;
		}
		#region value check
		/// <summary>
		/// Returns false without touching iConst1 when ParamCheck rejects the text. The form never
		/// compares against the (1-50000) shown beside the box, because that bound is only label
		/// text.
		/// </summary>
		private bool IConst1_Check()
		{
			// Zero only gives the ref argument a definite value; it reaches the field only when
			// the check passes.
			ushort value = 0;
			// 0x00D7 is 215, matching the Pn215 label. The unit is 0.01 ms, so 2000 means 20 ms.
			if( ParamCheck.UInt16_Check( theParamInfoManager, 
				tbValue1.Text, 0x00D7, ref value) == false)
				return false;
			else
			{
				// Only the field is written, so the text box keeps exactly what the user typed.
				iConst1 = value;
				return true;
			}
		}
		/// <summary>
		/// Same pattern as IConst1_Check, for the second box and its own parameter number.
		/// </summary>
		private bool IConst2_Check()
		{
			ushort value = 0;
			// 0x00DA is 218, matching the Pn218 label.
			if( ParamCheck.UInt16_Check( theParamInfoManager, 
				tbValue2.Text, 0x00DA, ref value) == false)
				return false;
			else
			{
				iConst2 = value;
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

			// Focus comes first and then everything is selected, so the rejected entry can be
			// retyped directly.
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
			// The name is wrapped in full-width quotes and followed by the localized SettingError
			// text, so lb1 yields “Pn215：B 1” followed by that text.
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
			// The designer code never assigns components, so it stays null here and only the base
			// disposal does real work.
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
            this.lb2 = new DevComponents.DotNetBar.LabelX();
            this.lb1 = new DevComponents.DotNetBar.LabelX();
            this.tbValue2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbValue1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbTarget = new DevComponents.DotNetBar.LabelX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            // 
            // 
            // 
            this.lb2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lb2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lb2.BackColor = System.Drawing.Color.Transparent;
            this.lb2.Location = new System.Drawing.Point(10, 70);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(241, 18);
            this.lb2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lb2.TabIndex = 52;
            this.lb2.Text = "Pn218：（增益切换）速度环积分时间常数2";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            // 
            // 
            // 
            this.lb1.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lb1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lb1.BackColor = System.Drawing.Color.Transparent;
            this.lb1.Location = new System.Drawing.Point(11, 15);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(167, 18);
            this.lb1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lb1.TabIndex = 51;
            this.lb1.Text = "Pn215：速度环积分时间常数1";
            // 
            // tbValue2
            // 
            // 
            // 
            // 
            this.tbValue2.Border.Class = "TextBoxBorder";
            this.tbValue2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbValue2.Location = new System.Drawing.Point(11, 89);
            this.tbValue2.Name = "tbValue2";
            this.tbValue2.Size = new System.Drawing.Size(120, 21);
            this.tbValue2.TabIndex = 1;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(132, 91);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(74, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 50;
            this.labelX1.Text = "（1-50000）";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.WordWrap = true;
            this.labelX2.Location = new System.Drawing.Point(11, 130);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(377, 28);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 49;
            this.labelX2.Text = "设定速度环的积分时间常数，减小设定值响应性提高，单位：0.01ms";
            // 
            // tbValue1
            // 
            // 
            // 
            // 
            this.tbValue1.Border.Class = "TextBoxBorder";
            this.tbValue1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbValue1.Location = new System.Drawing.Point(11, 34);
            this.tbValue1.Name = "tbValue1";
            this.tbValue1.Size = new System.Drawing.Size(120, 21);
            this.tbValue1.TabIndex = 0;
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            // 
            // 
            // 
            this.lbTarget.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTarget.BackColor = System.Drawing.Color.Transparent;
            this.lbTarget.Location = new System.Drawing.Point(132, 36);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(74, 18);
            this.lbTarget.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbTarget.TabIndex = 48;
            this.lbTarget.Text = "（1-50000）";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(313, 42);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.buttonOK.Location = new System.Drawing.Point(313, 15);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // SLoopIConstForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(399, 182);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.tbValue2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.tbValue1);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SLoopIConstForm";
            this.ShowInTaskbar = false;
            this.Text = "速度环积分时间常数（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
