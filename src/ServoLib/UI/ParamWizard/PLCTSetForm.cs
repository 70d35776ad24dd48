/*
 * Dialog that edits two drive values: a signed 16-bit target torque (labelled Pn835) and a run
 * command (labelled Pn836), chosen with three radio-style check boxes. A caller sets Target and
 * RunIns, which push the values into the controls. It then shows the form and reads both
 * properties back when it returns OK. The write button validates the typed torque through
 * ParamCheck against the parameter manager given to the constructor. Only on success are the
 * stored values taken from the controls; otherwise an error box appears and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServoLib.UI.ParamWizard
{
    /// <summary>
    /// PLC转矩给定
    /// </summary>
    public class PLCTSetForm : Form
    {
        #region 成员变量

        /// <summary>
        /// 转矩给定值
        /// </summary>
        private Int16 target = 0;
        /// <summary>
        /// 转矩给定值运行指令
        /// </summary>
        private UInt16 runIns = 0;

        /// <summary>
        /// Run command codes matched against runIns both when showing and when reading back: 0
        /// pairs with the no-output box, 1 with forward output and 2 with reverse output.
        /// </summary>
        private const UInt16 NT = 0x0000;
        private const UInt16 PT = 0x0001;
        private const UInt16 RT = 0x0002;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRT;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lbRunIns;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTarget;
        private DevComponents.DotNetBar.LabelX lbTarget;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPT;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNT;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;

        /// <summary>
        /// 参数管理器
        /// </summary>
        private ServoLib.Device.ParameterInfoManager theParamInfoManager = null;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PLCTSetForm(ServoLib.Device.ParameterInfoManager piManager)
        {
            // Controls must exist before the background and localized captions below are applied
            // to them.
            InitializeComponent();
            
            Initialize();

            // Replaces the designer's fixed Chinese captions with language-manager strings; the
            // target label keeps its "Pn835：" prefix, which the error message later reuses.
            InitText();

            // Used only by Target_Check on the write button, so it is in place before any
            // validation runs.
            theParamInfoManager = piManager;
        }

        #endregion
        #region 初始化文本
        /// <summary>
        /// 初始文本
        /// </summary>
        private void InitText()
        {
            this.buttonOK.Text = ServoLib.Language.LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = ServoLib.Language.LanguageManager.GetCommonString("Msg_Cancel");
            this.Text = ServoLib.Language.LanguageManager.GetCommonString("TLoop_PlcTorqueSet") + "(" + ServoLib.Language.LanguageManager.GetCommonString("ValidNow") + ")";
            this.chkbNT.Text = ServoLib.Language.LanguageManager.GetCommonString("NoOutputTorque");
            this.chkbPT.Text = ServoLib.Language.LanguageManager.GetCommonString("ForwardOutputTorque");
            this.lbTarget.Text = "Pn835：" + ServoLib.Language.LanguageManager.GetCommonString("TargetTorque");
            this.lbRunIns.Text = "Pn836：" + ServoLib.Language.LanguageManager.GetCommonString("MC_RunCommand");
            this.labelX2.Text = ServoLib.Language.LanguageManager.GetCommonString("PLCTargetTorqueGivenMode");
            this.chkbRT.Text = ServoLib.Language.LanguageManager.GetCommonString("InversionOutputTorque");
        }
        #endregion

        #region 初始化
        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;
        }

        #endregion
        #region 属性
        /// <summary>
        /// 转矩给定值
        /// </summary>
        public Int16 Target
        {
            get
            {
                return target;
            }
            set
            {
                // Writes through to the text box at once; the getter returns the last value set
                // here or accepted by Target_Check, not the current text.
                target = value;
                Target_View_Update();
            }
        }
        /// <summary>
        /// 转矩指令
        /// </summary>
        public UInt16 RunIns
        {
            get
            {
                return runIns;
            }
            set
            {
                // A value other than 0, 1 or 2 is stored but checks no box, leaving the previous
                // selection on screen.
                runIns = value;
                RunIns_View_Update();
            }
        } 
        #endregion

        /// <summary>
        ///  更新数据到界面
        /// </summary>
        private void Target_View_Update()
        {
            this.tbTarget.Text = target.ToString();
        }

        /// <summary>
        /// 更新数据到界面
        /// </summary>
        private void RunIns_View_Update()
        {
            switch (runIns)
            {
                case NT:
                    this.chkbNT.Checked = true;
                    break;

                case PT:
                    this.chkbPT.Checked = true;
                    break;

                case RT:
                    this.chkbRT.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 按键-确定
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A failed check returns without setting DialogResult, so the modal dialog stays open
            // and neither property changes.
            if (!Target_Check())
            {
                string msg = ErrorMessage(this.lbTarget.Text);
                ShowErrorMessage(msg);
                SelectControl(tbTarget);
                return;
            }
            RunIns_Data_Update();
            // Setting DialogResult on a form shown with ShowDialog closes it; Cancel closes
            // through its designer-set DialogResult without touching either value.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 将当前运行指令单选焦点参数值更新到目标值变量上
        /// </summary>
        private void RunIns_Data_Update()
        {
            // Tested in order no-output, forward, reverse, so the first checked box wins; if none
            // is checked runIns keeps its previous value.
            if (this.chkbNT.Checked)
            {
                runIns = NT;
            }
            else if (this.chkbPT.Checked)
            {
                runIns = PT;
            }
            else if (this.chkbRT.Checked)
            {
                runIns = RT;
            }

        }
        

        /// <summary>
        /// 检查转矩目标值
        /// </summary>
        private bool Target_Check()
        {
            Int16 dt = 0;
            // 835 selects the parameter entry that ParamCheck validates the text against; dt holds
            // the parsed value when the check passes.
            if (!ParamCheck.Int16_Check(theParamInfoManager, this.tbTarget.Text, 835, ref dt))
            {
                return false;
            }
            // Assigned to the field directly, bypassing the Target setter, so the text box is not
            // rewritten.
            target = dt;
            return true;
        }
        /// <summary>
        /// 选中控件
        /// </summary>
        private void SelectControl(System.Windows.Forms.TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="paramName">参数名</param>
        /// <returns>错误信息</returns>
        private string ErrorMessage(string paramName)
        {
            // For a label "Pn835：X" this gives “Pn835：X” followed by the localized setting-error
            // text.
            return "“" + paramName + "”" + ServoLib.Language.LanguageManager.GetCommonString("SettingError");
        }
        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="msg">错误信息</param>
        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        #region 窗体初始化
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null; base.Dispose still
            // releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkbRT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lbRunIns = new DevComponents.DotNetBar.LabelX();
            this.tbTarget = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbTarget = new DevComponents.DotNetBar.LabelX();
            this.chkbPT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // chkbRT
            // 
            this.chkbRT.AutoSize = true;
            this.chkbRT.BackColor = System.Drawing.Color.Transparent;
            this.chkbRT.BackgroundStyle.Class = "";
            this.chkbRT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbRT.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbRT.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbRT.FocusCuesEnabled = false;
            this.chkbRT.Location = new System.Drawing.Point(313, 135);
            this.chkbRT.Name = "chkbRT";
            this.chkbRT.Size = new System.Drawing.Size(106, 20);
            this.chkbRT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkbRT.TabIndex = 33;
            this.chkbRT.Text = "反向输出转矩";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.WordWrap = true;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(19, 64);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(383, 28);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX2.TabIndex = 38;
            this.labelX2.Text = "PLC转矩给定模式下的目标运行转矩，范围：0～300，单位1%额定转矩";
            // 
            // lbRunIns
            // 
            this.lbRunIns.AutoSize = true;
            this.lbRunIns.BackColor = System.Drawing.Color.Transparent;
            this.lbRunIns.BackgroundStyle.Class = "";
            this.lbRunIns.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbRunIns.Location = new System.Drawing.Point(19, 109);
            this.lbRunIns.Name = "lbRunIns";
            this.lbRunIns.Size = new System.Drawing.Size(99, 18);
            this.lbRunIns.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lbRunIns.TabIndex = 37;
            this.lbRunIns.Text = "Pn836：运行指令";
            // 
            // tbTarget
            // 
            this.tbTarget.Border.Class = "TextBoxBorder";
            this.tbTarget.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTarget.Location = new System.Drawing.Point(19, 37);
            this.tbTarget.Name = "tbTarget";
            this.tbTarget.Size = new System.Drawing.Size(120, 21);
            this.tbTarget.TabIndex = 30;
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.BackColor = System.Drawing.Color.Transparent;
            this.lbTarget.BackgroundStyle.Class = "";
            this.lbTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTarget.Location = new System.Drawing.Point(19, 18);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(99, 18);
            this.lbTarget.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.lbTarget.TabIndex = 36;
            this.lbTarget.Text = "Pn835：目标转矩";
            // 
            // chkbPT
            // 
            this.chkbPT.AutoSize = true;
            this.chkbPT.BackColor = System.Drawing.Color.Transparent;
            this.chkbPT.BackgroundStyle.Class = "";
            this.chkbPT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbPT.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbPT.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbPT.FocusCuesEnabled = false;
            this.chkbPT.Location = new System.Drawing.Point(145, 135);
            this.chkbPT.Name = "chkbPT";
            this.chkbPT.Size = new System.Drawing.Size(106, 20);
            this.chkbPT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkbPT.TabIndex = 32;
            this.chkbPT.Text = "正向输出转矩";
            // 
            // chkbNT
            // 
            this.chkbNT.AutoSize = true;
            this.chkbNT.BackColor = System.Drawing.Color.Transparent;
            this.chkbNT.BackgroundStyle.Class = "";
            this.chkbNT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkbNT.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbNT.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkbNT.FocusCuesEnabled = false;
            this.chkbNT.Location = new System.Drawing.Point(16, 135);
            this.chkbNT.Name = "chkbNT";
            this.chkbNT.Size = new System.Drawing.Size(93, 20);
            this.chkbNT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.chkbNT.TabIndex = 31;
            this.chkbNT.Text = "不输出转矩";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(404, 45);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonCancel.TabIndex = 35;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonOK.Location = new System.Drawing.Point(404, 18);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.buttonOK.TabIndex = 34;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // PLCTSetForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(494, 172);
            this.Controls.Add(this.chkbRT);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lbRunIns);
            this.Controls.Add(this.tbTarget);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.chkbPT);
            this.Controls.Add(this.chkbNT);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLCTSetForm";
            this.ShowInTaskbar = false;
            this.Text = "PLC转矩给定（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
