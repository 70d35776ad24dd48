using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ServoLib.UI.ECam
{
    partial class ECamCommForm
    {
        private System.Windows.Forms.GroupBox gbCommContent;

        private System.Windows.Forms.CheckBox chkbECams;
        private System.Windows.Forms.CheckBox chkbParams;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbTargetCamBlock;
        private System.Windows.Forms.GroupBox gbTargetCam;
        private System.Windows.Forms.RadioButton rbCamBlock;
        private System.Windows.Forms.RadioButton rbRAM;
        private System.Windows.Forms.Label lbTargetCamBlock;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.gbCommContent = new System.Windows.Forms.GroupBox();
            this.chkbECams = new System.Windows.Forms.CheckBox();
            this.chkbParams = new System.Windows.Forms.CheckBox();
            this.cbTargetCamBlock = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbTargetCam = new System.Windows.Forms.GroupBox();
            this.lbTargetCamBlock = new System.Windows.Forms.Label();
            this.rbCamBlock = new System.Windows.Forms.RadioButton();
            this.rbRAM = new System.Windows.Forms.RadioButton();
            this.gbCommContent.SuspendLayout();
            this.gbTargetCam.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCommContent
            // 
            this.gbCommContent.Controls.Add(this.chkbECams);
            this.gbCommContent.Controls.Add(this.chkbParams);
            this.gbCommContent.Location = new System.Drawing.Point(12, 12);
            this.gbCommContent.Name = "gbCommContent";
            this.gbCommContent.Size = new System.Drawing.Size(316, 57);
            this.gbCommContent.TabIndex = 0;
            this.gbCommContent.TabStop = false;
            this.gbCommContent.Text = "选择上载/下载内容";
            // 
            // chkbECams
            // 
            this.chkbECams.AutoSize = true;
            this.chkbECams.Location = new System.Drawing.Point(141, 26);
            this.chkbECams.Name = "chkbECams";
            this.chkbECams.Size = new System.Drawing.Size(60, 16);
            this.chkbECams.TabIndex = 1;
            this.chkbECams.Text = "凸轮表";
            this.chkbECams.UseVisualStyleBackColor = true;
            this.chkbECams.CheckedChanged += new System.EventHandler(this.chkbECams_CheckedChanged);
            // 
            // chkbParams
            // 
            this.chkbParams.AutoSize = true;
            this.chkbParams.Location = new System.Drawing.Point(18, 26);
            this.chkbParams.Name = "chkbParams";
            this.chkbParams.Size = new System.Drawing.Size(72, 16);
            this.chkbParams.TabIndex = 0;
            this.chkbParams.Text = "凸轮参数";
            this.chkbParams.UseVisualStyleBackColor = true;
            // 
            // cbTargetCamBlock
            // 
            this.cbTargetCamBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetCamBlock.Enabled = false;
            this.cbTargetCamBlock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbTargetCamBlock.FormattingEnabled = true;
            this.cbTargetCamBlock.ItemHeight = 12;
            this.cbTargetCamBlock.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cbTargetCamBlock.Location = new System.Drawing.Point(155, 73);
            this.cbTargetCamBlock.Name = "cbTargetCamBlock";
            this.cbTargetCamBlock.Size = new System.Drawing.Size(60, 20);
            this.cbTargetCamBlock.TabIndex = 3;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(348, 19);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(70, 22);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "上载/下载";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 22);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbTargetCam
            // 
            this.gbTargetCam.Controls.Add(this.lbTargetCamBlock);
            this.gbTargetCam.Controls.Add(this.rbCamBlock);
            this.gbTargetCam.Controls.Add(this.rbRAM);
            this.gbTargetCam.Controls.Add(this.cbTargetCamBlock);
            this.gbTargetCam.Enabled = false;
            this.gbTargetCam.Location = new System.Drawing.Point(12, 82);
            this.gbTargetCam.Name = "gbTargetCam";
            this.gbTargetCam.Size = new System.Drawing.Size(405, 107);
            this.gbTargetCam.TabIndex = 3;
            this.gbTargetCam.TabStop = false;
            this.gbTargetCam.Text = "选择目标凸轮表";
            // 
            // lbTargetCamBlock
            // 
            this.lbTargetCamBlock.AutoSize = true;
            this.lbTargetCamBlock.Enabled = false;
            this.lbTargetCamBlock.Location = new System.Drawing.Point(33, 76);
            this.lbTargetCamBlock.Name = "lbTargetCamBlock";
            this.lbTargetCamBlock.Size = new System.Drawing.Size(77, 12);
            this.lbTargetCamBlock.TabIndex = 4;
            this.lbTargetCamBlock.Text = "目标数据块：";
            this.lbTargetCamBlock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbCamBlock
            // 
            this.rbCamBlock.AutoSize = true;
            this.rbCamBlock.Location = new System.Drawing.Point(18, 52);
            this.rbCamBlock.Name = "rbCamBlock";
            this.rbCamBlock.Size = new System.Drawing.Size(113, 16);
            this.rbCamBlock.TabIndex = 3;
            this.rbCamBlock.TabStop = true;
            this.rbCamBlock.Text = "数据块（FLASH）";
            this.rbCamBlock.UseVisualStyleBackColor = true;
            this.rbCamBlock.CheckedChanged += new System.EventHandler(this.rbCamBlock_CheckedChanged);
            // 
            // rbRAM
            // 
            this.rbRAM.AutoSize = true;
            this.rbRAM.Location = new System.Drawing.Point(18, 26);
            this.rbRAM.Name = "rbRAM";
            this.rbRAM.Size = new System.Drawing.Size(89, 16);
            this.rbRAM.TabIndex = 2;
            this.rbRAM.TabStop = true;
            this.rbRAM.Text = "内存（RAM）";
            this.rbRAM.UseVisualStyleBackColor = true;
            // 
            // ECamCommForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(429, 211);
            this.Controls.Add(this.gbTargetCam);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.gbCommContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECamCommForm";
            this.ShowInTaskbar = false;
            this.Text = "上载/下载";
            this.gbCommContent.ResumeLayout(false);
            this.gbCommContent.PerformLayout();
            this.gbTargetCam.ResumeLayout(false);
            this.gbTargetCam.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
