/*
 * Modal dialog that edits the Pn411 setting, which picks one of six command pulse input forms
 * encoded 0 to 5. The caller assigns InsPulseType, and the setter ticks the matching radio-style
 * box through View_Update. OK runs Data_Update to read the ticked box back into the field and
 * closes with DialogResult.OK. Cancel closes through its designer-set DialogResult and leaves the
 * field unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ServoLib.Language;
using ServoLib.UI;
namespace ServoLib.UI.ParamWizard
{
	/// <summary>
	/// Summary description for InsPulseTypeForm.
	/// </summary>
	public class InsPulseTypeForm : System.Windows.Forms.Form
	{
		private ushort insPulseType;
		/// <summary>
		/// Codes 0 to 2 pair with the boxes whose texts come from the positive-logic keys, and 3 to
		/// 5 with the negative-logic ones, in the same three forms each; for example NL_PNP is 4,
		/// three above PL_PNP.
		/// </summary>
		private const ushort PL_PD=0;
		private const ushort PL_PNP=1;
		private const ushort PL_ABP=2;
		private const ushort NL_PD=3;
		private const ushort NL_PNP=4;
		private const ushort NL_ABP=5;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkb_PL_PNP;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkb_PL_PD;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkb_NL_PD;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkb_PL_ABP;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkb_NL_PNP;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkb_NL_ABP;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public InsPulseTypeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            InitText();
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;

		} 


        private void InitText()
        {
            this.buttonOK.Text = Language.LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = Language.LanguageManager.GetCommonString("Msg_Cancel");
            // The title is the parameter number, then the localized setting name, then the
            // localized reboot note in parentheses, replacing the designer's fixed title.
            this.Text = "Pn411：" + Language.LanguageManager.GetCommonString("PLoop_InsPulseInputType") + "(" + Language.LanguageManager.GetCommonString("ValidReboot") + ")";

            this.chkb_NL_ABP.Text = Language.LanguageManager.GetCommonString("NegativeLogicAB");
            this.chkb_NL_PNP.Text = Language.LanguageManager.GetCommonString("NegativeLogicForwardInverse");
            this.chkb_PL_ABP.Text = Language.LanguageManager.GetCommonString("PositiveLogicAB");
            this.chkb_NL_PD.Text = Language.LanguageManager.GetCommonString("NegativeLogicDir");
            this.chkb_PL_PD.Text = Language.LanguageManager.GetCommonString("PositiveLogicDir");
            this.chkb_PL_PNP.Text = Language.LanguageManager.GetCommonString("PositiveLogicForwardInverse");
        }

		public ushort InsPulseType
		{
			set
			{
				insPulseType = value;

				// Ticks the box for the new value right away, so the form must be built before the
				// setter is used.
				View_Update();
			}
			get
			{
				return insPulseType;
			}
		}


		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Data_Update must run before DialogResult is set, because setting it closes the modal
			// dialog and the caller then reads InsPulseType.
			Data_Update();
			this.DialogResult = DialogResult.OK ;
		}
	

		private void Data_Update()
		{
			// Boxes are tested in code order 0 to 5 and the first ticked one wins; with none
			// ticked the previous value is kept.
			if (chkb_PL_PD.Checked)
			{
				insPulseType = PL_PD;
			}
			else
				if (chkb_PL_PNP.Checked)
				{
					insPulseType = PL_PNP;
				}
				else
					if (chkb_PL_ABP.Checked)
				{
					insPulseType = PL_ABP;
				}
				else
					if (chkb_NL_PD.Checked)
				{
					insPulseType = NL_PD;
				}
				else
					if (chkb_NL_PNP.Checked)
				{
					insPulseType = NL_PNP;
				}
				else
					if (chkb_NL_ABP.Checked)
				{
					insPulseType = NL_ABP;
				}
		}


		private void View_Update()
		{
			// For example, 2 ticks chkb_PL_ABP; any value above 5 falls to default and changes no
			// box.
			switch(insPulseType)
			{
				case PL_PD:
					chkb_PL_PD.Checked=true;
					break;
				case PL_PNP:
					chkb_PL_PNP.Checked=true;
					break;
				case PL_ABP:
					chkb_PL_ABP.Checked=true;
					break;
				case NL_PD:
					chkb_NL_PD.Checked=true;
					break;
				case NL_PNP:
					chkb_NL_PNP.Checked=true;
					break;
				case NL_ABP:
					chkb_NL_ABP.Checked=true;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose; the base form then
			// releases its own resources.
			if( disposing )
			{
				if(components != null)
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
            this.chkb_PL_PNP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_PL_PD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.chkb_NL_PD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_PL_ABP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_NL_PNP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_NL_ABP = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // chkb_PL_PNP
            // 
            this.chkb_PL_PNP.AutoSize = true;
            this.chkb_PL_PNP.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_PL_PNP.BackgroundStyle.Class = "";
            this.chkb_PL_PNP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_PL_PNP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_PL_PNP.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkb_PL_PNP.FocusCuesEnabled = false;
            this.chkb_PL_PNP.Location = new System.Drawing.Point(12, 37);
            this.chkb_PL_PNP.Name = "chkb_PL_PNP";
            this.chkb_PL_PNP.Size = new System.Drawing.Size(118, 20);
            this.chkb_PL_PNP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkb_PL_PNP.TabIndex = 27;
            this.chkb_PL_PNP.Text = "正逻辑正反脉冲";
            // 
            // chkb_PL_PD
            // 
            this.chkb_PL_PD.AutoSize = true;
            this.chkb_PL_PD.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_PL_PD.BackgroundStyle.Class = "";
            this.chkb_PL_PD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_PL_PD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_PL_PD.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkb_PL_PD.FocusCuesEnabled = false;
            this.chkb_PL_PD.Location = new System.Drawing.Point(12, 11);
            this.chkb_PL_PD.Name = "chkb_PL_PD";
            this.chkb_PL_PD.Size = new System.Drawing.Size(124, 20);
            this.chkb_PL_PD.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkb_PL_PD.TabIndex = 26;
            this.chkb_PL_PD.Text = "正逻辑脉冲+方向";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(287, 41);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonCancel.TabIndex = 25;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(287, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonOK.TabIndex = 24;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // chkb_NL_PD
            // 
            this.chkb_NL_PD.AutoSize = true;
            this.chkb_NL_PD.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_NL_PD.BackgroundStyle.Class = "";
            this.chkb_NL_PD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_NL_PD.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_NL_PD.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkb_NL_PD.FocusCuesEnabled = false;
            this.chkb_NL_PD.Location = new System.Drawing.Point(12, 89);
            this.chkb_NL_PD.Name = "chkb_NL_PD";
            this.chkb_NL_PD.Size = new System.Drawing.Size(124, 20);
            this.chkb_NL_PD.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkb_NL_PD.TabIndex = 29;
            this.chkb_NL_PD.Text = "负逻辑脉冲+方向";
            // 
            // chkb_PL_ABP
            // 
            this.chkb_PL_ABP.AutoSize = true;
            this.chkb_PL_ABP.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_PL_ABP.BackgroundStyle.Class = "";
            this.chkb_PL_ABP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_PL_ABP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_PL_ABP.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkb_PL_ABP.FocusCuesEnabled = false;
            this.chkb_PL_ABP.Location = new System.Drawing.Point(12, 63);
            this.chkb_PL_ABP.Name = "chkb_PL_ABP";
            this.chkb_PL_ABP.Size = new System.Drawing.Size(118, 20);
            this.chkb_PL_ABP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkb_PL_ABP.TabIndex = 28;
            this.chkb_PL_ABP.Text = "正逻辑AB相脉冲";
            // 
            // chkb_NL_PNP
            // 
            this.chkb_NL_PNP.AutoSize = true;
            this.chkb_NL_PNP.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_NL_PNP.BackgroundStyle.Class = "";
            this.chkb_NL_PNP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_NL_PNP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_NL_PNP.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkb_NL_PNP.FocusCuesEnabled = false;
            this.chkb_NL_PNP.Location = new System.Drawing.Point(12, 115);
            this.chkb_NL_PNP.Name = "chkb_NL_PNP";
            this.chkb_NL_PNP.Size = new System.Drawing.Size(118, 20);
            this.chkb_NL_PNP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkb_NL_PNP.TabIndex = 30;
            this.chkb_NL_PNP.Text = "负逻辑正反脉冲";
            // 
            // chkb_NL_ABP
            // 
            this.chkb_NL_ABP.AutoSize = true;
            this.chkb_NL_ABP.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_NL_ABP.BackgroundStyle.Class = "";
            this.chkb_NL_ABP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_NL_ABP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_NL_ABP.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkb_NL_ABP.FocusCuesEnabled = false;
            this.chkb_NL_ABP.Location = new System.Drawing.Point(12, 141);
            this.chkb_NL_ABP.Name = "chkb_NL_ABP";
            this.chkb_NL_ABP.Size = new System.Drawing.Size(118, 20);
            this.chkb_NL_ABP.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.chkb_NL_ABP.TabIndex = 31;
            this.chkb_NL_ABP.Text = "负逻辑AB相脉冲";
            // 
            // InsPulseTypeForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 172);
            this.Controls.Add(this.chkb_NL_ABP);
            this.Controls.Add(this.chkb_NL_PNP);
            this.Controls.Add(this.chkb_NL_PD);
            this.Controls.Add(this.chkb_PL_ABP);
            this.Controls.Add(this.chkb_PL_PNP);
            this.Controls.Add(this.chkb_PL_PD);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsPulseTypeForm";
            this.ShowInTaskbar = false;
            this.Text = "Pn411：指令脉冲输入形式（重启生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
