/*
 * Implements a modal dialog for editing five 16-bit drive parameters: the electronic gear
 * numerator and denominator (Pn415, Pn416) and the command pulse numerators 2 to 4 (Pn407 to
 * Pn409). The caller sets the properties, which also fill the text boxes, and then shows the form.
 * On OK, CheckParam runs each field through ParamCheck against the limits that theParamInfoManager
 * holds for that Pn number, and it also keeps the gear ratio within 0.001 to 5000. DialogResult
 * becomes OK only when every check passes, so a caller that sees OK can read all five parsed
 * values from the properties.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoLib.Device;
using ServoLib.UI;
using ServoLib.Language;

#endregion

namespace ServoLib.UI.ParamWizard
{
    /// <summary>
    /// 电子齿轮设定窗口
    /// </summary>
	public class ECamForm : Form
	{
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="piManager">参数信息管理类</param>
        public ECamForm(ParameterInfoManager piManager)
        {
			// The manager is only read by the checks on the OK click, so assigning it after the
			// controls are built is enough.
			InitializeComponent();
			Initialize();
			// Runs after InitializeComponent so that the localized strings overwrite the
			// designer's Chinese text rather than being overwritten by it.
			InitText();
			theParamInfoManager = piManager;
		}
        #region 初始化函数
        /// <summary>
        /// 初始化界面显示文字
        /// </summary>
        private void InitText()
        {
            // This replaces the designer text with localized strings. The label texts are later
            // reused in error messages, so they must keep the Pn number.
            Text = LanguageManager.GetCommonString("PLoop_Ecam")
                + "(" + LanguageManager.GetCommonString("ValidNow") + ")";
            labelX10.Text = LanguageManager.GetCommonString("PN413Valid");
            // The limits in this caption (1-65535 per field, ratio 0.001 to 5000) are literal text
            // and are not read from the checks. If the limits in CheckParam change, this caption
            // and labelX6 must be edited by hand.
            labelX7.Text = LanguageManager.GetCommonString("EcamNumerator")
                + " CDV"
                + "(" + "1-65535" + ")"
                + "，"
                + "0.001<= "
                + LanguageManager.GetCommonString("GearRatio")
                + " <=5000";
            labelX6.Text = LanguageManager.GetCommonString("EcamNumerator")
                + " CMX"
                + "(" + "1-65535" + ")"
                + "，"
                + "0.001<= "
                + LanguageManager.GetCommonString("GearRatio")
                +" <=5000";

            lbECamNumerator.Text = "Pn415："
                + LanguageManager.GetCommonString("PosInsEcamNumerator");
            lbECamDenominator.Text = "Pn416："
                + LanguageManager.GetCommonString("PosInsEcamDenominator");

            lbMP4.Text = "Pn409："
                + LanguageManager.GetCommonString("InsPulseRateNumerator")
                + " 4";
            lbMP3.Text = "Pn408："
                + LanguageManager.GetCommonString("InsPulseRateNumerator")
                + " 3";
            lbMP2.Text = "Pn407："
                + LanguageManager.GetCommonString("InsPulseRateNumerator")
                + " 2";
            buttonOK.Text = LanguageManager.GetCommonString("Write");
            buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
        }
        /// <summary>
        /// 初始化对话框
        /// </summary>
		private void Initialize()
        {
			// Stretch scales the image to the fixed 502×388 client area, because the form has a
			// fixed border and cannot be resized.
			BackgroundImageLayout = ImageLayout.Stretch;
			BackgroundImage = Resource.CustomPaneBackB;
		}

		#endregion

        #region 属性

		/// <summary>
		/// The getter returns the last value set or validated, not the live text box contents. The
		/// setter also fills the text box, so callers set these before showing the dialog.
		/// </summary>
		public ushort ECamNumerator
        {
			get
            {
				return eCamNumerator;
			}
			set
            {
				eCamNumerator = value;
				tbECamNumerator.Text = eCamNumerator.ToString();
			}
		}

		public ushort ECamDenominator
        {
			get
            {
				return eCamDenominator;
			}
			set
            {
				eCamDenominator = value;
				tbECamDenominator.Text = eCamDenominator.ToString();
			}
		}

		public ushort MPNumerator2
        {
			get
            {
				return mpNumerator2;
			}
			set
            {
				mpNumerator2 = value;
				tbMPNumerator2.Text = mpNumerator2.ToString();
			}
		}

		public ushort MPNumerator3
        {
			get
            {
				return mpNumerator3;
			}
			set
            {
				mpNumerator3 = value;
				tbMPNumerator3.Text = mpNumerator3.ToString();
			}
		}

		public ushort MPNumerator4
        {
			get
            {
				return mpNumerator4;
			}
			set
            {
				mpNumerator4 = value;
				tbMPNumerator4.Text = mpNumerator4.ToString();
			}
		}

		#endregion

        #region 数据获取

		/// <summary>
		/// Setting DialogResult closes the modal dialog with OK; on a failed check it stays open so
		/// the user can correct the field. Cancel closes through its designer DialogResult without
		/// any check.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
        {
			if (!CheckParam())
            {
				return;
			}
			// Reached only after all five fields have parsed and been stored, so every property
			// now holds the value the user entered.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Fields are checked top to bottom and only the first failure is reported. Fields that
		/// passed before it have already been stored, so the properties can hold a mix of new and
		/// old values while the dialog stays open.
		/// </summary>
		private bool CheckParam()
        {
			if (!CheckECamNumerator())
            {
				string msg = ErrorMessage(lbECamNumerator.Text);
				ShowErrorMessage(msg);
				SelectControl(tbECamNumerator);
				return false;
			}

			if (!CheckECamDenominator())
            {
				string msg = ErrorMessage(lbECamDenominator.Text);
				ShowErrorMessage(msg);
				SelectControl(tbECamDenominator);
				return false;
			}

			// Both fields were stored by the two checks just above, so the ratio uses the fresh
			// values. The double cast avoids integer division: 1/3 would give 0 in integer
			// arithmetic and fail the lower bound, while as a double it is 0.333 and passes.
			double gearRatio = (double)eCamNumerator / eCamDenominator;
			// A failed ratio is always reported against the numerator field, even when the
			// denominator causes it. For example, 1/5000 = 0.0002 falls below 0.001, and 65535/10
			// = 6553.5 exceeds 5000.
			if (gearRatio < 0.001 || gearRatio > 5000)
            {
				string msg = ErrorMessage(lbECamNumerator.Text);
				ShowErrorMessage(msg);
				SelectControl(tbECamNumerator);
				return false;
			}

			// The three pulse numerators are checked only once the gear ratio has passed, so a bad
			// ratio hides any errors in these fields.
			if (!CheckMPNumerator2())
            {
				string msg = ErrorMessage(lbMP2.Text);
				ShowErrorMessage(msg);
				SelectControl(tbMPNumerator2);
				return false;
			}

			if (!CheckMPNumerator3())
            {
				string msg = ErrorMessage(lbMP3.Text);
				ShowErrorMessage(msg);
				SelectControl(tbMPNumerator3);
				return false;
			}

			if (!CheckMPNumerator4())
            {
				string msg = ErrorMessage(lbMP4.Text);
				ShowErrorMessage(msg);
				SelectControl(tbMPNumerator4);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Each check parses the text against the limits held for the given parameter number (415
		/// here) and stores the value only on success. On failure the field keeps its previous
		/// value.
		/// </summary>
		private bool CheckECamNumerator()
        {
			ushort u = 0;
			if (!ParamCheck.UInt16_Check(theParamInfoManager, tbECamNumerator.Text, 415u, ref u))
            {
				return false;
			}
			eCamNumerator = u;
			return true;
		}

		private bool CheckECamDenominator()
        {
			ushort u = 0;
			if (!ParamCheck.UInt16_Check(theParamInfoManager, tbECamDenominator.Text, 416u, ref u))
            {
				return false;
			}
			eCamDenominator = u;
			return true;
		}

		private bool CheckMPNumerator2()
        {
			ushort u = 0;
			if (!ParamCheck.UInt16_Check(theParamInfoManager, tbMPNumerator2.Text, 407u, ref u))
            {
				return false;
			}
			mpNumerator2 = u;
			return true;
		}

		private bool CheckMPNumerator3()
        {
			ushort u = 0;
			if (!ParamCheck.UInt16_Check(theParamInfoManager, tbMPNumerator3.Text, 408u, ref u))
            {
				return false;
			}
			mpNumerator3 = u;
			return true;
		}

		private bool CheckMPNumerator4()
        {
			ushort u = 0;
			if (!ParamCheck.UInt16_Check(theParamInfoManager, tbMPNumerator4.Text, 409u, ref u))
            {
				return false;
			}
			mpNumerator4 = u;
			return true;
		}

		/// <summary>
		/// Selecting the whole text lets the user overwrite the rejected value directly.
		/// </summary>
		private void SelectControl(TextBox control)
        {
			control.Focus();
			control.SelectAll();
		}

		/// <summary>
		/// The parameter label is wrapped in full-width quotes before the localized error suffix.
		/// </summary>
		private string ErrorMessage(string paramName)
        {
			return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
		}

		private void ShowErrorMessage(string msg)
        {
			// Passing this form as the owner keeps the message box modal over the dialog rather
			// than over the main window.
			MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
		}

		#endregion

        #region 私有字段
		/// <summary>
		/// These cached values back the properties. They change only through a property setter or a
		/// successful Check method, never through typing in a text box.
		/// </summary>
		private ushort eCamNumerator;
		private ushort eCamDenominator;
		private ushort mpNumerator2;
		private ushort mpNumerator3;
		private ushort mpNumerator4;
		private ButtonX buttonCancel;
		private ButtonX buttonOK;
		private LabelX lbMP2;
		private LabelX lbMP3;
		private LabelX lbMP4;
		private LabelX lbECamDenominator;
		private LabelX lbECamNumerator;
		private TextBoxX tbECamNumerator;
		private TextBoxX tbECamDenominator;
		private TextBoxX tbMPNumerator2;
		private TextBoxX tbMPNumerator3;
		private TextBoxX tbMPNumerator4;
        /// <summary>
        /// 参数信息管理类
        /// </summary>
        private ParameterInfoManager theParamInfoManager = null;
		/// <summary>
		/// Of these captions, only labelX6, labelX7 and labelX10 receive localized text in
		/// InitText. labelX11 to labelX15 keep the designer's fixed range text beside each box.
		/// </summary>
		private LabelX labelX6;
		private LabelX labelX7;
		private LabelX labelX10;
		private LabelX labelX11;
		private LabelX labelX12;
		private LabelX labelX13;
		private LabelX labelX14;
		private LabelX labelX15;
		private System.ComponentModel.IContainer components = null;
        #endregion

		protected override void Dispose(bool disposing)
        {
			if (disposing && components != null)
            {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

		/// <summary>
		/// OK is the AcceptButton and has no DialogResult of its own, so pressing Enter runs
		/// buttonOK_Click and lets CheckParam decide whether the form closes. Cancel is both the
		/// CancelButton and DialogResult.Cancel, so Esc closes the form without any check. The tab
		/// order runs through the five text boxes from top to bottom (indexes 0 to 4), then OK (5)
		/// and Cancel (6).
		/// </summary>
		private void InitializeComponent()
        {
			this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
			this.buttonOK = new DevComponents.DotNetBar.ButtonX();
			this.lbMP2 = new DevComponents.DotNetBar.LabelX();
			this.lbMP3 = new DevComponents.DotNetBar.LabelX();
			this.lbMP4 = new DevComponents.DotNetBar.LabelX();
			this.lbECamDenominator = new DevComponents.DotNetBar.LabelX();
			this.lbECamNumerator = new DevComponents.DotNetBar.LabelX();
			this.tbECamNumerator = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.tbECamDenominator = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.tbMPNumerator2 = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.tbMPNumerator3 = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.tbMPNumerator4 = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.labelX14 = new DevComponents.DotNetBar.LabelX();
			this.labelX15 = new DevComponents.DotNetBar.LabelX();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonCancel.CallBasePaintBackground = true;
			this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(383, 45);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "取消";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonOK.CallBasePaintBackground = true;
			this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonOK.Location = new System.Drawing.Point(383, 18);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "写入";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// lbMP2
			// 
			this.lbMP2.AutoSize = true;
			// 
			// 
			// 
			this.lbMP2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.lbMP2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbMP2.BackColor = System.Drawing.Color.Transparent;
			this.lbMP2.Location = new System.Drawing.Point(12, 182);
			this.lbMP2.Name = "lbMP2";
			this.lbMP2.Size = new System.Drawing.Size(255, 18);
			this.lbMP2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.lbMP2.TabIndex = 4;
			this.lbMP2.Text = "Pn407：指令脉冲倍率分子2";
			// 
			// lbMP3
			// 
			this.lbMP3.AutoSize = true;
			// 
			// 
			// 
			this.lbMP3.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.lbMP3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbMP3.BackColor = System.Drawing.Color.Transparent;
			this.lbMP3.Location = new System.Drawing.Point(12, 233);
			this.lbMP3.Name = "lbMP3";
			this.lbMP3.Size = new System.Drawing.Size(255, 18);
			this.lbMP3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.lbMP3.TabIndex = 5;
			this.lbMP3.Text = "Pn408：指令脉冲倍率分子3";
			// 
			// lbMP4
			// 
			this.lbMP4.AutoSize = true;
			// 
			// 
			// 
			this.lbMP4.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.lbMP4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbMP4.BackColor = System.Drawing.Color.Transparent;
			this.lbMP4.Location = new System.Drawing.Point(12, 286);
			this.lbMP4.Name = "lbMP4";
			this.lbMP4.Size = new System.Drawing.Size(255, 18);
			this.lbMP4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.lbMP4.TabIndex = 6;
			this.lbMP4.Text = "Pn409：指令脉冲倍率分子4";
			// 
			// lbECamDenominator
			// 
			this.lbECamDenominator.AutoSize = true;
			// 
			// 
			// 
			this.lbECamDenominator.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.lbECamDenominator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbECamDenominator.BackColor = System.Drawing.Color.Transparent;
			this.lbECamDenominator.Location = new System.Drawing.Point(12, 93);
			this.lbECamDenominator.Name = "lbECamDenominator";
			this.lbECamDenominator.Size = new System.Drawing.Size(373, 18);
			this.lbECamDenominator.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.lbECamDenominator.TabIndex = 8;
			this.lbECamDenominator.Text = "Pn416：位置指令电子齿轮分母";
			// 
			// lbECamNumerator
			// 
			this.lbECamNumerator.AutoSize = true;
			// 
			// 
			// 
			this.lbECamNumerator.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.lbECamNumerator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lbECamNumerator.BackColor = System.Drawing.Color.Transparent;
			this.lbECamNumerator.Location = new System.Drawing.Point(12, 18);
			this.lbECamNumerator.Name = "lbECamNumerator";
			this.lbECamNumerator.Size = new System.Drawing.Size(373, 18);
			this.lbECamNumerator.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.lbECamNumerator.TabIndex = 7;
			this.lbECamNumerator.Text = "Pn415：位置指令电子齿轮分子";
			// 
			// tbECamNumerator
			// 
			this.tbECamNumerator.Border.Class = "TextBoxBorder";
			this.tbECamNumerator.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbECamNumerator.Location = new System.Drawing.Point(12, 37);
			this.tbECamNumerator.Name = "tbECamNumerator";
			this.tbECamNumerator.Size = new System.Drawing.Size(120, 21);
			this.tbECamNumerator.TabIndex = 0;
			// 
			// tbECamDenominator
			// 
			this.tbECamDenominator.Border.Class = "TextBoxBorder";
			this.tbECamDenominator.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbECamDenominator.Location = new System.Drawing.Point(12, 112);
			this.tbECamDenominator.Name = "tbECamDenominator";
			this.tbECamDenominator.Size = new System.Drawing.Size(120, 21);
			this.tbECamDenominator.TabIndex = 1;
			// 
			// tbMPNumerator2
			// 
			this.tbMPNumerator2.Border.Class = "TextBoxBorder";
			this.tbMPNumerator2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbMPNumerator2.Location = new System.Drawing.Point(12, 201);
			this.tbMPNumerator2.Name = "tbMPNumerator2";
			this.tbMPNumerator2.Size = new System.Drawing.Size(120, 21);
			this.tbMPNumerator2.TabIndex = 2;
			// 
			// tbMPNumerator3
			// 
			this.tbMPNumerator3.Border.Class = "TextBoxBorder";
			this.tbMPNumerator3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbMPNumerator3.Location = new System.Drawing.Point(12, 252);
			this.tbMPNumerator3.Name = "tbMPNumerator3";
			this.tbMPNumerator3.Size = new System.Drawing.Size(120, 21);
			this.tbMPNumerator3.TabIndex = 3;
			// 
			// tbMPNumerator4
			// 
			this.tbMPNumerator4.Border.Class = "TextBoxBorder";
			this.tbMPNumerator4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.tbMPNumerator4.Location = new System.Drawing.Point(12, 305);
			this.tbMPNumerator4.Name = "tbMPNumerator4";
			this.tbMPNumerator4.Size = new System.Drawing.Size(120, 21);
			this.tbMPNumerator4.TabIndex = 4;
			// 
			// labelX6
			// 
			// 
			// 
			// 
			this.labelX6.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.WordWrap = true;
			this.labelX6.BackColor = System.Drawing.Color.Transparent;
			this.labelX6.Location = new System.Drawing.Point(12, 63);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(362, 28);
			this.labelX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX6.TabIndex = 14;
			this.labelX6.Text = "电子齿轮分子CMX(1-65535)，0.001<=齿比<=5000";
			// 
			// labelX7
			// 
			this.labelX7.AutoSize = true;
			// 
			// 
			// 
			this.labelX7.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.Location = new System.Drawing.Point(12, 138);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(362, 18);
			this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX7.TabIndex = 15;
			this.labelX7.Text = "电子齿轮分子CDV(1-65535)，0.001<=齿比<=5000";
			// 
			// labelX10
			// 
			// 
			// 
			// 
			this.labelX10.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX10.WordWrap = true;
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			this.labelX10.Location = new System.Drawing.Point(12, 334);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(426, 28);
			this.labelX10.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX10.TabIndex = 18;
			this.labelX10.Text = "Pn407/Pn408/Pn409在参数Pn413=0时有效，由输入信号CM1/CM2控制切换";
			// 
			// labelX11
			// 
			this.labelX11.AutoSize = true;
			// 
			// 
			// 
			this.labelX11.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX11.BackColor = System.Drawing.Color.Transparent;
			this.labelX11.Location = new System.Drawing.Point(133, 39);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(74, 18);
			this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX11.TabIndex = 19;
			this.labelX11.Text = "（1-65535）";
			// 
			// labelX12
			// 
			this.labelX12.AutoSize = true;
			// 
			// 
			// 
			this.labelX12.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX12.BackColor = System.Drawing.Color.Transparent;
			this.labelX12.Location = new System.Drawing.Point(133, 114);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(74, 18);
			this.labelX12.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX12.TabIndex = 20;
			this.labelX12.Text = "（1-65535）";
			// 
			// labelX13
			// 
			this.labelX13.AutoSize = true;
			// 
			// 
			// 
			this.labelX13.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX13.BackColor = System.Drawing.Color.Transparent;
			this.labelX13.Location = new System.Drawing.Point(133, 203);
			this.labelX13.Name = "labelX13";
			this.labelX13.Size = new System.Drawing.Size(74, 18);
			this.labelX13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX13.TabIndex = 21;
			this.labelX13.Text = "（1-65535）";
			// 
			// labelX14
			// 
			this.labelX14.AutoSize = true;
			// 
			// 
			// 
			this.labelX14.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX14.BackColor = System.Drawing.Color.Transparent;
			this.labelX14.Location = new System.Drawing.Point(133, 254);
			this.labelX14.Name = "labelX14";
			this.labelX14.Size = new System.Drawing.Size(74, 18);
			this.labelX14.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX14.TabIndex = 22;
			this.labelX14.Text = "（1-65535）";
			// 
			// labelX15
			// 
			this.labelX15.AutoSize = true;
			// 
			// 
			// 
			this.labelX15.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
			this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX15.BackColor = System.Drawing.Color.Transparent;
			this.labelX15.Location = new System.Drawing.Point(133, 307);
			this.labelX15.Name = "labelX15";
			this.labelX15.Size = new System.Drawing.Size(74, 18);
			this.labelX15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.labelX15.TabIndex = 23;
			this.labelX15.Text = "（1-65535）";
			// 
			// ECamForm
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(502, 388);
			this.Controls.Add(this.labelX15);
			this.Controls.Add(this.labelX14);
			this.Controls.Add(this.labelX13);
			this.Controls.Add(this.labelX12);
			this.Controls.Add(this.labelX11);
			this.Controls.Add(this.labelX10);
			this.Controls.Add(this.labelX7);
			this.Controls.Add(this.labelX6);
			this.Controls.Add(this.tbMPNumerator4);
			this.Controls.Add(this.tbMPNumerator3);
			this.Controls.Add(this.tbMPNumerator2);
			this.Controls.Add(this.tbECamDenominator);
			this.Controls.Add(this.tbECamNumerator);
			this.Controls.Add(this.lbECamDenominator);
			this.Controls.Add(this.lbECamNumerator);
			this.Controls.Add(this.lbMP4);
			this.Controls.Add(this.lbMP3);
			this.Controls.Add(this.lbMP2);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ECamForm";
			this.ShowInTaskbar = false;
			this.Text = "电子齿轮（立即生效）";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
