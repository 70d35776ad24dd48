/*
 * Dialog for choosing the Pn000 control mode by checking one of seven radio-style boxes, each tied
 * to a code from 0 to 6. The caller sets CtrlMode to check the box for the current code, shows the
 * form, and reads CtrlMode back once it closes. On each read, the getter maps the checked boxes to
 * a code. The form builds its controls with their designer captions, then swaps in localized text
 * and applies a stretched background image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ServoLib.Language;

namespace ServoLib.UI.ParamWizard
{
	/// <summary>
	/// Summary description for CtrlModeFm.
	/// </summary>
	public class CtrlModeForm : Form
	{
		/// <summary>
		/// Only Data_Update writes this, and it keeps its last value, starting at P, when no mode
		/// box is checked.
		/// </summary>
		private ushort ctrlMode = P;

		//控制模式常量
		private const ushort P = 0;//位置
		/// <summary>
		/// Values 0 to 6 are the Pn000 codes, and View_Update and Data_Update must both list every
		/// one.
		/// </summary>
		private const ushort PS = 1;//位置速度
		private const ushort S = 2;//速度
		private const ushort ST = 3;//速度转矩
		private const ushort T = 4;//转矩
		private const ushort TP = 5;//转矩位置
		private const ushort PLC_MC =6; // PLC控制模式

		private DevComponents.DotNetBar.ButtonX buttonOK;
		private DevComponents.DotNetBar.ButtonX buttonCancel;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbP;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbPS;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbS;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbTP;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbT;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbST;
		private DevComponents.DotNetBar.Controls.CheckBoxX chkbPLCMC;
		private System.ComponentModel.IContainer components = null;

		public CtrlModeForm()
		{
			//
			// Windows Form Designer support
			//
			InitializeComponent();
			// InitText has to run after InitializeComponent, because it writes Text on controls
			// created there and replaces their designer captions.
			InitText();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BackgroundImage = Resource.CustomPaneBackB;
		}

		/// <summary>
		/// Captions are looked up by key when the form is built, so the form uses whatever language
		/// LanguageManager serves at that moment.
		/// </summary>
		private void InitText()
		{
			// The title notes the mode takes effect only after a reboot.
			this.Text = "Pn000：" + LanguageManager.GetCommonString("TLoop_CtrlMode") + "(" + LanguageManager.GetCommonString("ValidReboot")+ ")";
			chkbPLCMC.Text = LanguageManager.GetCommonString("PLCMotionCtlMode");
			chkbST.Text = LanguageManager.GetCommonString("SpeedTorqueMode");
			chkbT.Text = LanguageManager.GetCommonString("TorqueMode");
			chkbTP.Text = LanguageManager.GetCommonString("TorquePositionMode");
			chkbS.Text = LanguageManager.GetCommonString("SpeedMode");
			chkbPS.Text = LanguageManager.GetCommonString("PositionSpeedMode");
			chkbP.Text = LanguageManager.GetCommonString("PositionMode");

			this.buttonOK.Text = LanguageManager.GetCommonString("Write");
			this.buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
		}

		/// <summary>
		/// The getter reads the boxes on every call, so it reflects the dialog even after Cancel.
		/// The setter only checks a box and stores nothing.
		/// </summary>
		public ushort CtrlMode
		{
			get
			{
				// This read recomputes ctrlMode from the boxes, so a caller never gets a value
				// cached from an earlier read while a box is checked.
				Data_Update();
				return ctrlMode;
			}
			set
			{
				View_Update(value);
			}
		}

		private void View_Update(ushort mode)
		{
			// A value outside 0 to 6 checks no box, so the getter then returns P or the mode read
			// before.
			switch (mode)
			{
				case P: this.chkbP.Checked = true; break;
				case PS: this.chkbPS.Checked = true; break;
				case S: this.chkbS.Checked = true; break;
				case ST: this.chkbST.Checked = true; break;
				case T: this.chkbT.Checked = true; break;
				case TP: this.chkbTP.Checked = true; break;
				case PLC_MC: this.chkbPLCMC.Checked = true; break;
			}
		}

		private void Data_Update()
		{
			// If several boxes are checked, the first one in this order wins.
			if (chkbP.Checked) { ctrlMode = P; }
			else if (chkbPS.Checked) { ctrlMode = PS; }
			else if (chkbS.Checked) { ctrlMode = S; }
			else if (chkbST.Checked) { ctrlMode = ST; }
			else if (chkbT.Checked) { ctrlMode = T; }
			else if (chkbTP.Checked) { ctrlMode = TP; }
			else if (chkbPLCMC.Checked) { ctrlMode = PLC_MC; }
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is null unless the designer added components to it, so it
			// is disposed only when present.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each mode box uses the RadioButton check style, and their TabIndex values 0 to 6 follow
		/// the code order. buttonOK and buttonCancel carry DialogResult OK and Cancel and are the
		/// form's AcceptButton and CancelButton, so Enter and Escape close the dialog with those
		/// results.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.chkbP = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkbPS = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkbS = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkbTP = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkbT = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkbST = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.chkbPLCMC = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.CallBasePaintBackground = true;
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(290, 19);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "写入";
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.CallBasePaintBackground = true;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(290, 46);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "取消";
			// 
			// chkbP
			// 
			this.chkbP.AutoSize = true;
			this.chkbP.BackColor = System.Drawing.Color.Transparent;
			this.chkbP.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbP.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbP.FocusCuesEnabled = false;
			this.chkbP.Location = new System.Drawing.Point(19, 19);
			this.chkbP.Name = "chkbP";
			this.chkbP.Size = new System.Drawing.Size(81, 20);
			this.chkbP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbP.TabIndex = 0;
			this.chkbP.Text = "位置模式";
			// 
			// chkbPS
			// 
			this.chkbPS.AutoSize = true;
			this.chkbPS.BackColor = System.Drawing.Color.Transparent;
			this.chkbPS.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbPS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbPS.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbPS.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbPS.FocusCuesEnabled = false;
			this.chkbPS.Location = new System.Drawing.Point(127, 19);
			this.chkbPS.Name = "chkbPS";
			this.chkbPS.Size = new System.Drawing.Size(112, 20);
			this.chkbPS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbPS.TabIndex = 1;
			this.chkbPS.Text = "位置/速度模式";
			// 
			// chkbS
			// 
			this.chkbS.AutoSize = true;
			this.chkbS.BackColor = System.Drawing.Color.Transparent;
			this.chkbS.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbS.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbS.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbS.FocusCuesEnabled = false;
			this.chkbS.Location = new System.Drawing.Point(19, 46);
			this.chkbS.Name = "chkbS";
			this.chkbS.Size = new System.Drawing.Size(81, 20);
			this.chkbS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbS.TabIndex = 2;
			this.chkbS.Text = "速度模式";
			// 
			// chkbTP
			// 
			this.chkbTP.AutoSize = true;
			this.chkbTP.BackColor = System.Drawing.Color.Transparent;
			this.chkbTP.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbTP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbTP.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbTP.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbTP.FocusCuesEnabled = false;
			this.chkbTP.Location = new System.Drawing.Point(127, 73);
			this.chkbTP.Name = "chkbTP";
			this.chkbTP.Size = new System.Drawing.Size(112, 20);
			this.chkbTP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbTP.TabIndex = 5;
			this.chkbTP.Text = "转矩/位置模式";
			// 
			// chkbT
			// 
			this.chkbT.AutoSize = true;
			this.chkbT.BackColor = System.Drawing.Color.Transparent;
			this.chkbT.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbT.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbT.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbT.FocusCuesEnabled = false;
			this.chkbT.Location = new System.Drawing.Point(19, 73);
			this.chkbT.Name = "chkbT";
			this.chkbT.Size = new System.Drawing.Size(81, 20);
			this.chkbT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbT.TabIndex = 4;
			this.chkbT.Text = "转矩模式";
			// 
			// chkbST
			// 
			this.chkbST.AutoSize = true;
			this.chkbST.BackColor = System.Drawing.Color.Transparent;
			this.chkbST.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbST.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbST.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbST.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbST.FocusCuesEnabled = false;
			this.chkbST.Location = new System.Drawing.Point(127, 46);
			this.chkbST.Name = "chkbST";
			this.chkbST.Size = new System.Drawing.Size(112, 20);
			this.chkbST.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbST.TabIndex = 3;
			this.chkbST.Text = "速度/转矩模式";
			// 
			// chkbPLCMC
			// 
			this.chkbPLCMC.AutoSize = true;
			this.chkbPLCMC.BackColor = System.Drawing.Color.Transparent;
			this.chkbPLCMC.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
			this.chkbPLCMC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.chkbPLCMC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
			this.chkbPLCMC.CheckSignSize = new System.Drawing.Size(18, 18);
			this.chkbPLCMC.FocusCuesEnabled = false;
			this.chkbPLCMC.Location = new System.Drawing.Point(19, 100);
			this.chkbPLCMC.Name = "chkbPLCMC";
			this.chkbPLCMC.Size = new System.Drawing.Size(124, 20);
			this.chkbPLCMC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.chkbPLCMC.TabIndex = 6;
			this.chkbPLCMC.Text = "PLC运动控制模式";
			// 
			// CtrlModeForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(387, 168);
			this.Controls.Add(this.chkbPLCMC);
			this.Controls.Add(this.chkbTP);
			this.Controls.Add(this.chkbT);
			this.Controls.Add(this.chkbST);
			this.Controls.Add(this.chkbS);
			this.Controls.Add(this.chkbPS);
			this.Controls.Add(this.chkbP);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CtrlModeForm";
			this.ShowInTaskbar = false;
			this.Text = "Pn000：控制模式（重启生效）";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
