using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ServoLib.UI.ECam
{
    partial class ECamFormatForm
    {
        private System.Windows.Forms.GroupBox gbTargetCam;
        private System.Windows.Forms.RadioButton rbAllCamBlocks;
        private System.Windows.Forms.RadioButton rbCamBlock;
        private System.Windows.Forms.Label lbTargetCamBlock;
        private System.Windows.Forms.ComboBox cbTargetCamBlock;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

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
            this.gbTargetCam = new System.Windows.Forms.GroupBox();
            this.rbAllCamBlocks = new System.Windows.Forms.RadioButton();
            this.rbCamBlock = new System.Windows.Forms.RadioButton();
            this.lbTargetCamBlock = new System.Windows.Forms.Label();
            this.cbTargetCamBlock = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbTargetCam.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTargetCam
            // 
            this.gbTargetCam.Controls.Add(this.rbAllCamBlocks);
            this.gbTargetCam.Controls.Add(this.rbCamBlock);
            this.gbTargetCam.Controls.Add(this.lbTargetCamBlock);
            this.gbTargetCam.Controls.Add(this.cbTargetCamBlock);
            this.gbTargetCam.Location = new System.Drawing.Point(12, 12);
            this.gbTargetCam.Name = "gbTargetCam";
            this.gbTargetCam.Size = new System.Drawing.Size(316, 107);
            this.gbTargetCam.TabIndex = 0;
            this.gbTargetCam.TabStop = false;
            // 
            // rbAllCamBlocks
            // 
            this.rbAllCamBlocks.AutoSize = true;
            this.rbAllCamBlocks.Checked = true;
            this.rbAllCamBlocks.Location = new System.Drawing.Point(18, 20);
            this.rbAllCamBlocks.Name = "rbAllCamBlocks";
            this.rbAllCamBlocks.Size = new System.Drawing.Size(155, 16);
            this.rbAllCamBlocks.TabIndex = 0;
            this.rbAllCamBlocks.TabStop = true;
            this.rbAllCamBlocks.Text = "格式化全部凸轮数据块";
            this.rbAllCamBlocks.UseVisualStyleBackColor = true;
            // 
            // rbCamBlock
            // 
            this.rbCamBlock.AutoSize = true;
            this.rbCamBlock.Location = new System.Drawing.Point(18, 46);
            this.rbCamBlock.Name = "rbCamBlock";
            this.rbCamBlock.Size = new System.Drawing.Size(155, 16);
            this.rbCamBlock.TabIndex = 1;
            this.rbCamBlock.Text = "格式化指定凸轮数据块";
            this.rbCamBlock.UseVisualStyleBackColor = true;
            this.rbCamBlock.CheckedChanged += new System.EventHandler(this.rbCamBlock_CheckedChanged);
            // 
            // lbTargetCamBlock
            // 
            this.lbTargetCamBlock.AutoSize = true;
            this.lbTargetCamBlock.Enabled = false;
            this.lbTargetCamBlock.Location = new System.Drawing.Point(33, 76);
            this.lbTargetCamBlock.Name = "lbTargetCamBlock";
            this.lbTargetCamBlock.Size = new System.Drawing.Size(77, 12);
            this.lbTargetCamBlock.TabIndex = 2;
            this.lbTargetCamBlock.Text = "目标数据块：";
            this.lbTargetCamBlock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "格式化";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(348, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ECamFormatForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(429, 131);
            this.Controls.Add(this.gbTargetCam);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECamFormatForm";
            this.ShowInTaskbar = false;
            this.Text = "格式化";
            this.gbTargetCam.ResumeLayout(false);
            this.gbTargetCam.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
