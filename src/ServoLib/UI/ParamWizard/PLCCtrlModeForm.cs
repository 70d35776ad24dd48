/*
 * Modal dialog for choosing one of six PLC control modes, stored as a ushort code from 0 to 5. The
 * caller sets CtrlMode, which checks the matching radio-style box. When OK is clicked, the boxes
 * are read back into ctrlMode and the form closes with DialogResult.OK, so the caller reads
 * CtrlMode after ShowDialog returns. At construction the designer texts are replaced with
 * localized strings, and the compare and capture boxes start hidden.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoLib.Language;

namespace ServoLib.UI.ParamWizard
{
    public class PLCCtrlModeForm : Form
    {
        /// <summary>
        /// Current mode code; codes 0 to 5 correspond to the constants below.
        /// </summary>
        ushort ctrlMode;
        const ushort PLC_MC = 0;            //PLC定位模式 
        const ushort PLC_S = 1;             //PLC速度模式
        const ushort PLC_T = 2;             //PLC力矩模式
        const ushort ECAM = 3;              //电子凸轮轴
        const ushort CAP = 4;               //运动中快速定位
        const ushort CMP = 5;               //比较输出运行模式
        private CheckBoxX chkb_CmpMode;
        private CheckBoxX chkb_CapMode;
        private CheckBoxX chkb_ECamMode;
        private CheckBoxX chkb_PlcTMode;
        private CheckBoxX chkb_PlcSMode;
        private CheckBoxX chkb_PlcMcMode;
        private ButtonX buttonCancel;
        private ButtonX buttonOK;
        private LabelX labelX5;
        private System.ComponentModel.IContainer components = null;

        public PLCCtrlModeForm()
        {
            // InitText must run after this call, because it writes to controls that
            // InitializeComponent creates.
            InitializeComponent();

            InitText();

            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;
        }

        private void InitText()
        {
            // The title is "Pn800：" followed by the localized mode-control name, with the
            // localized "valid now" text in parentheses.
            this.Text = "Pn800：" + LanguageManager.GetCommonString("PLoop_PlcModeCtrl") + "(" + LanguageManager.GetCommonString("ValidNow") + ")";
            labelX5.Text = LanguageManager.GetCommonString("PLCCtlMsg");
            buttonOK.Text = LanguageManager.GetCommonString("Write");
            buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel"); // "取消";

            chkb_PlcMcMode.Text = LanguageManager.GetCommonString("PLCCtlPosMode");
            chkb_PlcSMode.Text = LanguageManager.GetCommonString("PLCCtlSpeedGivenMode");
            chkb_PlcTMode.Text = LanguageManager.GetCommonString("PLCCtlTorqueGivenMode");
            chkb_ECamMode.Text = LanguageManager.GetCommonString("PLCCtlEcamMode");
            chkb_CapMode.Text = LanguageManager.GetCommonString("PLCCtlCapMode");
            chkb_CmpMode.Text = LanguageManager.GetCommonString("PLCCtlCompareMode");
        }

        
        public ushort CtrlMode
        {
            get { return ctrlMode; }
            // Setting the mode refreshes the boxes at once, so the dialog opens showing the
            // caller's value.
            set
            {
                ctrlMode = value;
                View_Update();
            }
        }

        #region 事件
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The selection is read before DialogResult is set, because setting DialogResult
            // closes a modal form and the caller then reads CtrlMode.
            Data_Update();

            this.DialogResult = DialogResult.OK;
            
        }
        #endregion
        #region 功能函数
        /// <summary>
        /// Boxes are tested in code order 0 to 5 and the first checked one wins; for example, a
        /// checked speed box gives 1. If no box is checked, ctrlMode keeps its previous value.
        /// </summary>
        private void Data_Update()
        {
            if (chkb_PlcMcMode.Checked == true)
            {
                ctrlMode = PLC_MC;
            }
            else if (chkb_PlcSMode.Checked == true)
            {
                ctrlMode = PLC_S;
            }
            else if (chkb_PlcTMode.Checked == true)
            {
                ctrlMode = PLC_T;
            }
            else if (chkb_ECamMode.Checked == true)
            {
                ctrlMode = ECAM;
            }
            else if (chkb_CapMode.Checked == true)
            {
                ctrlMode = CAP;
            }
            else if (chkb_CmpMode.Checked == true)
            {
                ctrlMode = CMP;
            }
        }

        /// <summary>
        /// Only sets the matching box to checked and never clears the others; a code outside 0 to
        /// 5, such as 7, changes nothing.
        /// </summary>
        private void View_Update()
        {
            switch (ctrlMode)
            {
                case PLC_MC:
                    chkb_PlcMcMode.Checked = true;
                    break;
                case PLC_S:
                    chkb_PlcSMode.Checked = true;
                    break;
                case PLC_T:
                    chkb_PlcTMode.Checked = true;
                    break;
                case ECAM:
                    chkb_ECamMode.Checked = true;
                    break;
                case CAP:
                    chkb_CapMode.Checked = true;
                    break;
                case CMP:
                    chkb_CmpMode.Checked = true;
                    break;
                default:
                        break;
            }
        }
        #endregion

        /// <summary>
        /// Boxes are stacked 26 px apart from y=7 to y=137. Cancel carries DialogResult.Cancel, so
        /// it closes the form without calling Data_Update.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkb_CmpMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_CapMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_ECamMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_PlcTMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_PlcSMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkb_PlcMcMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // chkb_CmpMode
            // 
            this.chkb_CmpMode.AutoSize = true;
            this.chkb_CmpMode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_CmpMode.BackgroundStyle.Class = "StdBaseControlsL";
            this.chkb_CmpMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_CmpMode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_CmpMode.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkb_CmpMode.FocusCuesEnabled = false;
            this.chkb_CmpMode.Location = new System.Drawing.Point(7, 137);
            this.chkb_CmpMode.Name = "chkb_CmpMode";
            this.chkb_CmpMode.Size = new System.Drawing.Size(181, 20);
            this.chkb_CmpMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkb_CmpMode.TabIndex = 39;
            this.chkb_CmpMode.Text = "比较模式";
            this.chkb_CmpMode.Visible = false;
            // 
            // chkb_CapMode
            // 
            this.chkb_CapMode.AutoSize = true;
            this.chkb_CapMode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_CapMode.BackgroundStyle.Class = "StdBaseControlsL";
            this.chkb_CapMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_CapMode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_CapMode.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkb_CapMode.FocusCuesEnabled = false;
            this.chkb_CapMode.Location = new System.Drawing.Point(7, 111);
            this.chkb_CapMode.Name = "chkb_CapMode";
            this.chkb_CapMode.Size = new System.Drawing.Size(181, 20);
            this.chkb_CapMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkb_CapMode.TabIndex = 38;
            this.chkb_CapMode.Text = "抓取模式";
            this.chkb_CapMode.Visible = false;
            // 
            // chkb_ECamMode
            // 
            this.chkb_ECamMode.AutoSize = true;
            this.chkb_ECamMode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_ECamMode.BackgroundStyle.Class = "StdBaseControlsL";
            this.chkb_ECamMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_ECamMode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_ECamMode.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkb_ECamMode.FocusCuesEnabled = false;
            this.chkb_ECamMode.Location = new System.Drawing.Point(7, 85);
            this.chkb_ECamMode.Name = "chkb_ECamMode";
            this.chkb_ECamMode.Size = new System.Drawing.Size(186, 20);
            this.chkb_ECamMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkb_ECamMode.TabIndex = 37;
            this.chkb_ECamMode.Text = "电子凸轮模式";
            // 
            // chkb_PlcTMode
            // 
            this.chkb_PlcTMode.AutoSize = true;
            this.chkb_PlcTMode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_PlcTMode.BackgroundStyle.Class = "StdBaseControlsL";
            this.chkb_PlcTMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_PlcTMode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_PlcTMode.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkb_PlcTMode.FocusCuesEnabled = false;
            this.chkb_PlcTMode.Location = new System.Drawing.Point(7, 59);
            this.chkb_PlcTMode.Name = "chkb_PlcTMode";
            this.chkb_PlcTMode.Size = new System.Drawing.Size(224, 20);
            this.chkb_PlcTMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkb_PlcTMode.TabIndex = 36;
            this.chkb_PlcTMode.Text = "PLC转矩给定模式";
            // 
            // chkb_PlcSMode
            // 
            this.chkb_PlcSMode.AutoSize = true;
            this.chkb_PlcSMode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_PlcSMode.BackgroundStyle.Class = "StdBaseControlsL";
            this.chkb_PlcSMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_PlcSMode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_PlcSMode.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkb_PlcSMode.FocusCuesEnabled = false;
            this.chkb_PlcSMode.Location = new System.Drawing.Point(7, 33);
            this.chkb_PlcSMode.Name = "chkb_PlcSMode";
            this.chkb_PlcSMode.Size = new System.Drawing.Size(224, 20);
            this.chkb_PlcSMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkb_PlcSMode.TabIndex = 35;
            this.chkb_PlcSMode.Text = "PLC速度给定模式";
            // 
            // chkb_PlcMcMode
            // 
            this.chkb_PlcMcMode.AutoSize = true;
            this.chkb_PlcMcMode.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.chkb_PlcMcMode.BackgroundStyle.Class = "StdBaseControlsL";
            this.chkb_PlcMcMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkb_PlcMcMode.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkb_PlcMcMode.CheckSignSize = new System.Drawing.Size(18, 18);
            this.chkb_PlcMcMode.FocusCuesEnabled = false;
            this.chkb_PlcMcMode.Location = new System.Drawing.Point(7, 7);
            this.chkb_PlcMcMode.Name = "chkb_PlcMcMode";
            this.chkb_PlcMcMode.Size = new System.Drawing.Size(199, 20);
            this.chkb_PlcMcMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkb_PlcMcMode.TabIndex = 34;
            this.chkb_PlcMcMode.Text = "PLC定位模式 ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(232, 34);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 33;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(232, 7);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOK.TabIndex = 32;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.Class = "StdBaseControlsL";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 153);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(305, 38);
            this.labelX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX5.TabIndex = 40;
            this.labelX5.Text = "Pn000设定为6时，根据本参数的值设定伺服的运行模式。";
            this.labelX5.WordWrap = true;
            // 
            // PLCCtrlModeForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(319, 199);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.chkb_CmpMode);
            this.Controls.Add(this.chkb_CapMode);
            this.Controls.Add(this.chkb_ECamMode);
            this.Controls.Add(this.chkb_PlcTMode);
            this.Controls.Add(this.chkb_PlcSMode);
            this.Controls.Add(this.chkb_PlcMcMode);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLCCtrlModeForm";
            this.ShowInTaskbar = false;
            this.Text = "Pn800：PLC模式控制（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it exists; base
            // disposal always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
