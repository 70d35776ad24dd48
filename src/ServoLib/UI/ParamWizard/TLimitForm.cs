/*
 * Modal dialog for editing three torque limit values, parameters Pn401, Pn402 and Pn403. The
 * caller fills the text boxes through the PLimit, RLimit and ILimit2 setters, and each setter
 * writes its number into its box. When OK is clicked, each box is checked in turn against its
 * parameter number through ParamCheck, using the shared ParameterInfoManager. The first failure
 * shows an error and focuses that box. Only when all three pass is DialogResult set to OK, after
 * which the getters return the parsed values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using ServoLib.Language;
using ServoLib.Device;

namespace ServoLib.UI.ParamWizard
{
    public class TLimitForm : System.Windows.Forms.Form
    {
        private LabelX lbInnerLimit2;
        private LabelX labelX11;
        private DevComponents.DotNetBar.Controls.TextBoxX tbILimit2;
        private LabelX lbRLimit;
        private LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX tbRLimit;
        private LabelX lbPLimit;
        private LabelX labelX15;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPLimit;
        private LabelX labelX7;
        private ButtonX buttonCancel;
        private ButtonX buttonOK;
        private LabelX labelX1;
        private LabelX labelX2;
        /// <summary>
        /// Backing values for the three limits. The property setters write them, and the check
        /// methods overwrite them when parsing succeeds.
        /// </summary>
        private ushort pLimit;
        private ushort rLimit;
        private ushort iLimit2;

        /// <summary>
        /// Passed to every ParamCheck call. It is assigned as the constructor's last step, which
        /// happens before any OK click can run a check.
        /// </summary>
        private ParameterInfoManager theParamInfoManager = null;
        private System.ComponentModel.IContainer components = null;

        public TLimitForm(ParameterInfoManager piManager)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            Initialize();
            // InitText runs after InitializeComponent so that the localized strings replace the
            // designer's fixed texts.
            InitText();
            theParamInfoManager = piManager;
        }

        private void InitText()
        {
            this.buttonOK.Text = LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
            this.Text = LanguageManager.GetCommonString("Ain_TorqueLimit") + "(" + LanguageManager.GetCommonString("ValidNow") + ")";
            this.labelX2.Text = LanguageManager.GetCommonString("ServoMaxTorqueTwoDir");
            this.labelX1.Text = LanguageManager.GetCommonString("ServoMaxTorqueClockwise");
            this.labelX7.Text = LanguageManager.GetCommonString("ServoMaxTorqueAnticlockwise");
            // The parameter number prefix stays in the label because ErrorMessage reuses this
            // label text to name the field in error.
            this.lbPLimit.Text = "Pn401：" + LanguageManager.GetCommonString("ForwardTorqueLimit");
            this.lbRLimit.Text = "Pn402：" + LanguageManager.GetCommonString("InversionTorqueLimit");
            this.lbInnerLimit2.Text = "Pn403：" + LanguageManager.GetCommonString("InnerTorqueLimit") + " 2";
        }

        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;
        }

        #region 属性
        public ushort PLimit
        {
            get { return pLimit; }
            set 
            { 
                pLimit = value;
                PLimit_View_Update();
            }
        }

        public ushort RLimit
        {
            get { return rLimit; }
            set
            {
                rLimit = value;
                RLimit_View_Update(); 
            }
        }

        public ushort ILimit2
        {
            get { return iLimit2; }
            set
            {
                iLimit2 = value;
                ILimit2_View_Update(); 
            }
        }
        #endregion

        #region 视图更新
        private void PLimit_View_Update()
        {
            this.tbPLimit.Text = pLimit.ToString();
        }

        private void RLimit_View_Update()
        {
            this.tbRLimit.Text = rLimit.ToString();
        }

        private void ILimit2_View_Update()
        {
            this.tbILimit2.Text = iLimit2.ToString();
        }

        #endregion 

        #region OK
        /// <summary>
        /// Checks run in tab order and stop at the first failure, so later boxes are not parsed. A
        /// box that passed before a later failure has already updated its field. buttonOK has no
        /// DialogResult of its own, so the dialog stays open until all three pass.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (!PLimit_Check())
            {
                string msg = ErrorMessage(this.lbPLimit.Text);
                ShowErrorMessage(msg);
                SelectControl(this.tbPLimit);
            }
            else if (!RLimit_Check())
            {
                string msg = ErrorMessage(this.lbRLimit.Text);
                ShowErrorMessage(msg);
                SelectControl(this.tbRLimit);
            }
            else if (!ILimit2_Check())
            {
                string msg = ErrorMessage(this.lbInnerLimit2.Text);
                ShowErrorMessage(msg);
                SelectControl(this.tbILimit2);
            }
            else
                this.DialogResult = DialogResult.OK;
        }

        #region 数据检查

        private bool PLimit_Check()
        {
            ushort data = 0;
            if (!ParamCheck.UInt16_Check(theParamInfoManager, this.tbPLimit.Text,
                401, ref data))
            {
                return false;
            }
            // Assigns the field rather than the property, so the text box keeps exactly what the
            // user typed instead of being rewritten.
            pLimit = data;
            return true;
        }

        private bool RLimit_Check()
        {
            ushort data = 0;
            if (!ParamCheck.UInt16_Check(theParamInfoManager, this.tbRLimit.Text,
                402, ref data))
            {
                return false;
            }
            rLimit = data;
            return true;
        }

        private bool ILimit2_Check()
        {
            ushort data = 0;
            if (!ParamCheck.UInt16_Check(theParamInfoManager, tbILimit2.Text,
                403, ref data))
            {
                return false;
            }
            iLimit2 = data;
            return true;
        }
        #endregion

        /// <summary>
        /// Focusing the box and selecting all its text lets the user type over the rejected value
        /// directly.
        /// </summary>
        private void SelectControl(TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }

        private string ErrorMessage(string paramName)
        {
            // For the first field, the result is the lbPLimit text inside Chinese quotation marks,
            // followed by the localized SettingError string.
            return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
        }

        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// AcceptButton makes Enter run buttonOK_Click, and CancelButton lets Esc close the dialog
        /// with a Cancel result.
        /// </summary>
        private void InitializeComponent()
        {
	        this.lbInnerLimit2 = new DevComponents.DotNetBar.LabelX();
	        this.labelX11 = new DevComponents.DotNetBar.LabelX();
	        this.tbILimit2 = new DevComponents.DotNetBar.Controls.TextBoxX();
	        this.lbRLimit = new DevComponents.DotNetBar.LabelX();
	        this.labelX13 = new DevComponents.DotNetBar.LabelX();
	        this.tbRLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
	        this.lbPLimit = new DevComponents.DotNetBar.LabelX();
	        this.labelX15 = new DevComponents.DotNetBar.LabelX();
	        this.tbPLimit = new DevComponents.DotNetBar.Controls.TextBoxX();
	        this.labelX7 = new DevComponents.DotNetBar.LabelX();
	        this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
	        this.buttonOK = new DevComponents.DotNetBar.ButtonX();
	        this.labelX1 = new DevComponents.DotNetBar.LabelX();
	        this.labelX2 = new DevComponents.DotNetBar.LabelX();
	        this.SuspendLayout();
	        // 
	        // lbInnerLimit2
	        // 
	        this.lbInnerLimit2.AutoSize = true;
	        this.lbInnerLimit2.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.lbInnerLimit2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.lbInnerLimit2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.lbInnerLimit2.Location = new System.Drawing.Point(12, 185);
	        this.lbInnerLimit2.Name = "lbInnerLimit2";
	        this.lbInnerLimit2.Size = new System.Drawing.Size(130, 18);
	        this.lbInnerLimit2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.lbInnerLimit2.TabIndex = 101;
	        this.lbInnerLimit2.Text = "Pn403：内部转矩限制2";
	        // 
	        // labelX11
	        // 
	        this.labelX11.AutoSize = true;
	        this.labelX11.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX11.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX11.Location = new System.Drawing.Point(138, 207);
	        this.labelX11.Name = "labelX11";
	        this.labelX11.Size = new System.Drawing.Size(62, 18);
	        this.labelX11.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX11.TabIndex = 100;
	        this.labelX11.Text = "（0-300）";
	        // 
	        // tbILimit2
	        // 
	        // 
	        // 
	        // 
	        this.tbILimit2.Border.Class = "TextBoxBorder";
	        this.tbILimit2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.tbILimit2.Location = new System.Drawing.Point(12, 204);
	        this.tbILimit2.Name = "tbILimit2";
	        this.tbILimit2.Size = new System.Drawing.Size(125, 21);
	        this.tbILimit2.TabIndex = 2;
	        // 
	        // lbRLimit
	        // 
	        this.lbRLimit.AutoSize = true;
	        this.lbRLimit.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.lbRLimit.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.lbRLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.lbRLimit.Location = new System.Drawing.Point(12, 95);
	        this.lbRLimit.Name = "lbRLimit";
	        this.lbRLimit.Size = new System.Drawing.Size(124, 18);
	        this.lbRLimit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.lbRLimit.TabIndex = 99;
	        this.lbRLimit.Text = "Pn402：反转转矩限制";
	        // 
	        // labelX13
	        // 
	        this.labelX13.AutoSize = true;
	        this.labelX13.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX13.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX13.Location = new System.Drawing.Point(138, 117);
	        this.labelX13.Name = "labelX13";
	        this.labelX13.Size = new System.Drawing.Size(62, 18);
	        this.labelX13.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX13.TabIndex = 98;
	        this.labelX13.Text = "（0-300）";
	        // 
	        // tbRLimit
	        // 
	        // 
	        // 
	        // 
	        this.tbRLimit.Border.Class = "TextBoxBorder";
	        this.tbRLimit.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.tbRLimit.Location = new System.Drawing.Point(12, 114);
	        this.tbRLimit.Name = "tbRLimit";
	        this.tbRLimit.Size = new System.Drawing.Size(125, 21);
	        this.tbRLimit.TabIndex = 1;
	        // 
	        // lbPLimit
	        // 
	        this.lbPLimit.AutoSize = true;
	        this.lbPLimit.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.lbPLimit.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.lbPLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.lbPLimit.Location = new System.Drawing.Point(12, 13);
	        this.lbPLimit.Name = "lbPLimit";
	        this.lbPLimit.Size = new System.Drawing.Size(124, 18);
	        this.lbPLimit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.lbPLimit.TabIndex = 97;
	        this.lbPLimit.Text = "Pn401：正转转矩限制";
	        // 
	        // labelX15
	        // 
	        this.labelX15.AutoSize = true;
	        this.labelX15.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX15.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX15.Location = new System.Drawing.Point(138, 35);
	        this.labelX15.Name = "labelX15";
	        this.labelX15.Size = new System.Drawing.Size(62, 18);
	        this.labelX15.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX15.TabIndex = 96;
	        this.labelX15.Text = "（0-300）";
	        // 
	        // tbPLimit
	        // 
	        // 
	        // 
	        // 
	        this.tbPLimit.Border.Class = "TextBoxBorder";
	        this.tbPLimit.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.tbPLimit.Location = new System.Drawing.Point(12, 32);
	        this.tbPLimit.Name = "tbPLimit";
	        this.tbPLimit.Size = new System.Drawing.Size(125, 21);
	        this.tbPLimit.TabIndex = 0;
	        // 
	        // labelX7
	        // 
	        this.labelX7.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX7.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX7.Location = new System.Drawing.Point(10, 59);
	        this.labelX7.Name = "labelX7";
	        this.labelX7.Size = new System.Drawing.Size(396, 28);
	        this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX7.TabIndex = 95;
	        this.labelX7.Text = "伺服电机在逆时针驱动或顺时针再生时的最大转矩，设定为0不输出转矩";
	        this.labelX7.WordWrap = true;
	        // 
	        // buttonCancel
	        // 
	        this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
	        this.buttonCancel.CallBasePaintBackground = true;
	        this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
	        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	        this.buttonCancel.Location = new System.Drawing.Point(433, 40);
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
	        this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
	        this.buttonOK.Location = new System.Drawing.Point(433, 13);
	        this.buttonOK.Name = "buttonOK";
	        this.buttonOK.Size = new System.Drawing.Size(75, 23);
	        this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.buttonOK.TabIndex = 3;
	        this.buttonOK.Text = "写入";
	        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
	        // 
	        // labelX1
	        // 
	        this.labelX1.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX1.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX1.Location = new System.Drawing.Point(10, 141);
	        this.labelX1.Name = "labelX1";
	        this.labelX1.Size = new System.Drawing.Size(396, 28);
	        this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX1.TabIndex = 102;
	        this.labelX1.Text = "伺服电机在顺时针驱动或逆时针再生时的最大转矩，设定为0不输出转矩";
	        this.labelX1.WordWrap = true;
	        // 
	        // labelX2
	        // 
	        this.labelX2.BackColor = System.Drawing.Color.Transparent;
	        // 
	        // 
	        // 
	        this.labelX2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
	        this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
	        this.labelX2.Location = new System.Drawing.Point(12, 231);
	        this.labelX2.Name = "labelX2";
	        this.labelX2.Size = new System.Drawing.Size(420, 28);
	        this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
	        this.labelX2.TabIndex = 103;
	        this.labelX2.Text = "伺服电机两个方向的最大转矩，设定为0不输出转矩，由输入信号TL/TL1控制";
	        this.labelX2.WordWrap = true;
	        // 
	        // TLimitForm
	        // 
	        this.AcceptButton = this.buttonOK;
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.CancelButton = this.buttonCancel;
	        this.ClientSize = new System.Drawing.Size(529, 292);
	        this.Controls.Add(this.labelX2);
	        this.Controls.Add(this.labelX1);
	        this.Controls.Add(this.lbInnerLimit2);
	        this.Controls.Add(this.labelX11);
	        this.Controls.Add(this.tbILimit2);
	        this.Controls.Add(this.lbRLimit);
	        this.Controls.Add(this.labelX13);
	        this.Controls.Add(this.tbRLimit);
	        this.Controls.Add(this.lbPLimit);
	        this.Controls.Add(this.labelX15);
	        this.Controls.Add(this.tbPLimit);
	        this.Controls.Add(this.labelX7);
	        this.Controls.Add(this.buttonCancel);
	        this.Controls.Add(this.buttonOK);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "TLimitForm";
	        this.ShowInTaskbar = false;
	        this.Text = "转矩限制（立即生效）";
	        this.ResumeLayout(false);
	        this.PerformLayout();

        }

        #endregion
    }
}
