/*
 * A modal dialog that edits two servo parameters: the position-command filter type (Pn206) and its
 * time constant (Pn207). Callers set FilterType and FilterConst, whose setters push the values
 * into the radio-style check boxes and the text box. Pressing Write reads the chosen box back into
 * filterType and validates the text as parameter 207 with the ParameterInfoManager passed to the
 * constructor. Only when validation passes does the form close with DialogResult.OK, after which
 * callers read both properties back. Localized strings replace the designer's text once the
 * controls exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ServoLib.Device;
using ServoLib.Language;

namespace ServoLib.UI.ParamWizard
{
    public class PInsFilterForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Codes stored in filterType: 0 selects the low-pass box, 1 the linear
        /// acceleration/deceleration box.
        /// </summary>
        private const ushort FT_LOWPASS = 0;
        private const ushort FT_LINEACCDEC = 1;
        /// <summary>
        /// The setter accepts any ushort, but only 0 and 1 map to a box; other values leave both
        /// boxes as they were.
        /// </summary>
        private ushort filterType = 0;
        private ushort filterConst = 0;

        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLineAccDecFilter;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLowpassFilter;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPosInsFilter;
        private DevComponents.DotNetBar.LabelX lbFilterConst;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;

        public PInsFilterForm(ParameterInfoManager piManager)
        {
            InitializeComponent();

            Initialize();
            // Must follow InitializeComponent, because it writes to controls the designer creates
            // and overwrites their built-in text.
            InitText();
            // Read only when Write is clicked, so storing it after the text setup is harmless.
            theParamInfoManager = piManager;
        }
        /// <summary>
        /// 初始化语言字符串
        /// </summary>
        private void InitText()
        {
            // 
            // PInsFilterForm
            // 
            this.Text = LanguageManager.GetCommonString("PLoop_PosInsFilter");
            //取消
            this.buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
            //写入
            this.buttonOK.Text = LanguageManager.GetCommonString("Write");

            this.labelX2.Text = LanguageManager.GetCommonString("UsedSmoothStartRestrainFluctuate");
            this.labelX1.Text = "Pn206：" + LanguageManager.GetCommonString("PLoop_PosInsFilterSmooth")
                + "(" + LanguageManager.GetCommonString("ValidReboot") + ")";
            this.lbFilterConst.Text = "Pn207：" + LanguageManager.GetCommonString("PLoop_PosInsFilterTimeConst")
                + "(" + LanguageManager.GetCommonString("ValidNow") + ")";

            this.labelX7.Text = LanguageManager.GetCommonString("PLoop_PosInsPulseHandleFilter");
            this.chkbLowpassFilter.Text = LanguageManager.GetCommonString("LowpassFilter");
            this.chkbLineAccDecFilter.Text = LanguageManager.GetCommonString("LineAccDecFilter");

        }
        /// <summary>
        /// 图片显示方案定制
        /// </summary>
        private void Initialize()
        {
            //背景图片处理
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;

        }

        public ushort FilterType
        {
            get
            {
                return filterType;
            }
            set
            {
                filterType = value;
                FilterType_View_Update();
            }
        }

        public ushort FilterConst
        {
            get
            {
                return filterConst;
            }
            set
            {
                filterConst = value;
                FilterConst_View_Update();
            }
        }

        /// <summary>
        /// Only ever sets Checked to true and never clears the other box.
        /// </summary>
        private void FilterType_View_Update()
        {
            if (filterType == FT_LOWPASS) // 选择低通滤波
            {
                this.chkbLowpassFilter.Checked = true;

            }
            else if (filterType == FT_LINEACCDEC) // 选择直线加减速滤波
            {
                this.chkbLineAccDecFilter.Checked = true;
            }
        }

        private void FilterConst_View_Update()
        {
            tbPosInsFilter.Text = filterConst.ToString();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // The type is copied from the boxes before the constant is checked, so filterType
            // changes even when the constant is rejected. If neither box is checked, the old value
            // stays; if both are checked, low-pass wins.
            FilterType_Data_Update();

            // On failure DialogResult is left unset, so the dialog stays open with the bad text
            // selected for re-entry.
            if (FilterConst_Check() == false)
            {
                string errMsg = ErrorMessage(lbFilterConst.Text);
                ShowErrorMessage(errMsg);
                SelectControl(tbPosInsFilter);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void FilterType_Data_Update()
        {
            if (chkbLowpassFilter.Checked == true)
            {
                filterType = FT_LOWPASS;
            }
            else if (chkbLineAccDecFilter.Checked == true)
            {
                filterType = FT_LINEACCDEC;
            }
        }

        private bool FilterConst_Check()
        {
            ushort readValue = 0;
            // 207u names parameter Pn207 to the checker, and readValue receives the parsed number
            // when the text is accepted.
            bool correct = ParamCheck.UInt16_Check(theParamInfoManager, tbPosInsFilter.Text, 207u, ref readValue);
            if (!correct)
            {
                return false;
            }
            else
            {
                // Writes the field directly rather than through the setter, so the text box is not
                // rewritten. For example, text "150" that passes leaves filterConst at 150.
                filterConst = readValue;
                return true;
            }
        }

        private void SelectControl(System.Windows.Forms.TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }

        private string ErrorMessage(string paramName)
        {
            // The label text, including its "Pn207：" prefix, is wrapped in full-width quotes ahead
            // of the localized error suffix.
            return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
        }

        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private ParameterInfoManager theParamInfoManager = null;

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
        /// Cancel carries DialogResult.Cancel and closes the form with no handler, while
        /// AcceptButton makes Enter trigger the Write handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.chkbLineAccDecFilter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbLowpassFilter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tbPosInsFilter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbFilterConst = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(396, 44);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(396, 17);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // chkbLineAccDecFilter
            // 
            this.chkbLineAccDecFilter.AutoSize = true;
            this.chkbLineAccDecFilter.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkbLineAccDecFilter.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.chkbLineAccDecFilter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbLineAccDecFilter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbLineAccDecFilter.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkbLineAccDecFilter.FocusCuesEnabled = false;
            this.chkbLineAccDecFilter.Location = new System.Drawing.Point(129, 51);
            this.chkbLineAccDecFilter.Name = "chkbLineAccDecFilter";
            this.chkbLineAccDecFilter.Size = new System.Drawing.Size(208, 20);
            this.chkbLineAccDecFilter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLineAccDecFilter.TabIndex = 1;
            this.chkbLineAccDecFilter.Text = "直线加减速滤波";
            // 
            // chkbLowpassFilter
            // 
            this.chkbLowpassFilter.AutoSize = true;
            this.chkbLowpassFilter.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkbLowpassFilter.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.chkbLowpassFilter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbLowpassFilter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbLowpassFilter.CheckSignSize = new System.Drawing.Size(18, 18);
            // 
            // 
            // 
            this.chkbLowpassFilter.FocusCuesEnabled = false;
            this.chkbLowpassFilter.Location = new System.Drawing.Point(12, 51);
            this.chkbLowpassFilter.Name = "chkbLowpassFilter";
            this.chkbLowpassFilter.Size = new System.Drawing.Size(101, 20);
            this.chkbLowpassFilter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLowpassFilter.TabIndex = 0;
            this.chkbLowpassFilter.Text = "低通滤波";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(12, 153);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(353, 28);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX7.TabIndex = 18;
            this.labelX7.Text = "位置指令脉冲经过内部处理后进行滤波的滤波时间常数";
            this.labelX7.WordWrap = true;
            // 
            // tbPosInsFilter
            // 
            // 
            // 
            // 
            this.tbPosInsFilter.Border.Class = "TextBoxBorder";
            this.tbPosInsFilter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbPosInsFilter.Location = new System.Drawing.Point(12, 128);
            this.tbPosInsFilter.Name = "tbPosInsFilter";
            this.tbPosInsFilter.Size = new System.Drawing.Size(120, 21);
            this.tbPosInsFilter.TabIndex = 2;
            // 
            // lbFilterConst
            // 
            this.lbFilterConst.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbFilterConst.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.lbFilterConst.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbFilterConst.Location = new System.Drawing.Point(12, 99);
            this.lbFilterConst.Name = "lbFilterConst";
            this.lbFilterConst.Size = new System.Drawing.Size(347, 28);
            this.lbFilterConst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lbFilterConst.TabIndex = 16;
            this.lbFilterConst.Text = "Pn207：位置指令滤波时间常数（立即生效）";
            this.lbFilterConst.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 17);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(357, 28);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 19;
            this.labelX1.Text = "Pn206：位置指令滤波（位置平滑）类型（重启生效）";
            this.labelX1.WordWrap = true;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 191);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(353, 28);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 20;
            this.labelX2.Text = "主要用于随动的平稳启动和在大电子齿轮比下抑制转速剧烈波动";
            this.labelX2.WordWrap = true;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(133, 130);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(74, 18);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX3.TabIndex = 21;
            this.labelX3.Text = "（0-20000）";
            // 
            // PInsFilterForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(504, 241);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.tbPosInsFilter);
            this.Controls.Add(this.lbFilterConst);
            this.Controls.Add(this.chkbLineAccDecFilter);
            this.Controls.Add(this.chkbLowpassFilter);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PInsFilterForm";
            this.ShowInTaskbar = false;
            this.Text = "位置指令滤波";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
