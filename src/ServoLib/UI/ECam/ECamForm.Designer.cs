using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.Data.ECamModel;

namespace ServoLib.UI.ECam
{
    partial class ECamForm
    {
        private System.Windows.Forms.TableLayoutPanel tlpClient;
        private DevComponents.DotNetBar.SuperTabStrip superTabStrip;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Param;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Cam0;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Cam1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Cam2;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Cam3;
        private DevComponents.DotNetBar.Bar barTools;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Upload;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Download;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Import;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Export;
        private DevComponents.DotNetBar.Controls.ProgressBarX prgsBar;
        private DevComponents.DotNetBar.ButtonItem buttonItem_StartMonitor;
        private DevComponents.DotNetBar.ButtonItem buttonItem_StopMonitor;
        private System.Windows.Forms.TableLayoutPanel tlpBtm;
        private FlashLightPane statePane;
        private ButtonItem buttonItem_ExportECamTable;
        private ButtonItem buttonItem_ImportECamTable;
        private ButtonItem buttonItem_FormatCamBlock;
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

        private void InitializeComponent()
        {
            this.tlpClient = new System.Windows.Forms.TableLayoutPanel();
            this.superTabStrip = new DevComponents.DotNetBar.SuperTabStrip();
            this.superTabItem_Param = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem_Cam0 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem_Cam1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem_Cam2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem_Cam3 = new DevComponents.DotNetBar.SuperTabItem();
            this.barTools = new DevComponents.DotNetBar.Bar();
            this.buttonItem_StartMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_StopMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Upload = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Download = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FormatCamBlock = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Export = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Import = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportECamTable = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ImportECamTable = new DevComponents.DotNetBar.ButtonItem();
            this.tlpBtm = new System.Windows.Forms.TableLayoutPanel();
            this.statePane = new ServoLib.UI.FlashLightPane();
            this.prgsBar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.tlpClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barTools)).BeginInit();
            this.tlpBtm.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpClient
            // 
            this.tlpClient.ColumnCount = 1;
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpClient.Controls.Add(this.superTabStrip, 0, 1);
            this.tlpClient.Controls.Add(this.barTools, 0, 0);
            this.tlpClient.Controls.Add(this.tlpBtm, 0, 3);
            this.tlpClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpClient.Location = new System.Drawing.Point(0, 0);
            this.tlpClient.Name = "tlpClient";
            this.tlpClient.RowCount = 4;
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpClient.Size = new System.Drawing.Size(721, 362);
            this.tlpClient.TabIndex = 0;
            // 
            // superTabStrip
            // 
            this.superTabStrip.AutoSelectAttachedControl = false;
            this.superTabStrip.BackgroundStyle.Class = "";
            this.superTabStrip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.superTabStrip.ContainerControlProcessDialogKey = true;
            // 
            // 
            // 
            this.superTabStrip.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabStrip.ControlBox.MenuBox.Name = "";
            this.superTabStrip.ControlBox.Name = "";
            this.superTabStrip.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabStrip.ControlBox.MenuBox,
            this.superTabStrip.ControlBox.CloseBox});
            this.superTabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabStrip.Location = new System.Drawing.Point(3, 37);
            this.superTabStrip.Name = "superTabStrip";
            this.superTabStrip.ReorderTabsEnabled = false;
            this.superTabStrip.SelectedTabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.superTabStrip.SelectedTabIndex = 0;
            this.superTabStrip.Size = new System.Drawing.Size(715, 28);
            this.superTabStrip.TabCloseButtonHot = null;
            this.superTabStrip.TabFont = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabStrip.TabIndex = 5;
            this.superTabStrip.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem_Param,
            this.superTabItem_Cam0,
            this.superTabItem_Cam1,
            this.superTabItem_Cam2,
            this.superTabItem_Cam3});
            this.superTabStrip.Text = "superTabStrip";
            // 
            // superTabItem_Param
            // 
            this.superTabItem_Param.GlobalItem = false;
            this.superTabItem_Param.Name = "superTabItem_Param";
            this.superTabItem_Param.Text = "参数";
            // 
            // superTabItem_Cam0
            // 
            this.superTabItem_Cam0.GlobalItem = false;
            this.superTabItem_Cam0.Name = "superTabItem_Cam0";
            this.superTabItem_Cam0.Text = "凸轮-0";
            // 
            // superTabItem_Cam1
            // 
            this.superTabItem_Cam1.GlobalItem = false;
            this.superTabItem_Cam1.Name = "superTabItem_Cam1";
            this.superTabItem_Cam1.Text = "凸轮-1";
            // 
            // superTabItem_Cam2
            // 
            this.superTabItem_Cam2.GlobalItem = false;
            this.superTabItem_Cam2.Name = "superTabItem_Cam2";
            this.superTabItem_Cam2.Text = "凸轮-2";
            // 
            // superTabItem_Cam3
            // 
            this.superTabItem_Cam3.GlobalItem = false;
            this.superTabItem_Cam3.Name = "superTabItem_Cam3";
            this.superTabItem_Cam3.Text = "凸轮-3";
            // 
            // barTools
            // 
            this.barTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barTools.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.barTools.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_StartMonitor,
            this.buttonItem_StopMonitor,
            this.buttonItem_Upload,
            this.buttonItem_Download,
            this.buttonItem_FormatCamBlock,
            this.buttonItem_Export,
            this.buttonItem_Import,
            this.buttonItem_ExportECamTable,
            this.buttonItem_ImportECamTable});
            this.barTools.Location = new System.Drawing.Point(3, 3);
            this.barTools.Name = "barTools";
            this.barTools.Size = new System.Drawing.Size(715, 27);
            this.barTools.Stretch = true;
            this.barTools.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barTools.TabIndex = 6;
            this.barTools.TabStop = false;
            this.barTools.Text = "E-Cam Tools";
            // 
            // buttonItem_StartMonitor
            // 
            this.buttonItem_StartMonitor.Name = "buttonItem_StartMonitor";
            this.buttonItem_StartMonitor.Text = "开始监视";
            this.buttonItem_StartMonitor.Click += new System.EventHandler(this.buttonItem_StartMonitor_Click);
            // 
            // buttonItem_StopMonitor
            // 
            this.buttonItem_StopMonitor.Name = "buttonItem_StopMonitor";
            this.buttonItem_StopMonitor.Text = "停止监视";
            this.buttonItem_StopMonitor.Click += new System.EventHandler(this.buttonItem_StopMonitor_Click);
            // 
            // buttonItem_Upload
            // 
            this.buttonItem_Upload.BeginGroup = true;
            this.buttonItem_Upload.Name = "buttonItem_Upload";
            this.buttonItem_Upload.Text = "上载";
            this.buttonItem_Upload.Click += new System.EventHandler(this.buttonItem_Upload_Click);
            // 
            // buttonItem_Download
            // 
            this.buttonItem_Download.Name = "buttonItem_Download";
            this.buttonItem_Download.Text = "下载";
            this.buttonItem_Download.Click += new System.EventHandler(this.buttonItem_Download_Click);
            // 
            // buttonItem_FormatCamBlock
            // 
            this.buttonItem_FormatCamBlock.BeginGroup = true;
            this.buttonItem_FormatCamBlock.Name = "buttonItem_FormatCamBlock";
            this.buttonItem_FormatCamBlock.Text = "格式化凸轮数据块";
            this.buttonItem_FormatCamBlock.Click += new System.EventHandler(this.buttonItem_FormatCamBlock_Click);
            // 
            // buttonItem_Export
            // 
            this.buttonItem_Export.BeginGroup = true;
            this.buttonItem_Export.Name = "buttonItem_Export";
            this.buttonItem_Export.Text = "导出凸轮设置";
            this.buttonItem_Export.Click += new System.EventHandler(this.buttonItem_Export_Click);
            // 
            // buttonItem_Import
            // 
            this.buttonItem_Import.Name = "buttonItem_Import";
            this.buttonItem_Import.Text = "导入凸轮设置";
            this.buttonItem_Import.Click += new System.EventHandler(this.buttonItem_Import_Click);
            // 
            // buttonItem_ExportECamTable
            // 
            this.buttonItem_ExportECamTable.BeginGroup = true;
            this.buttonItem_ExportECamTable.Name = "buttonItem_ExportECamTable";
            this.buttonItem_ExportECamTable.Text = "导出凸轮表";
            this.buttonItem_ExportECamTable.Click += new System.EventHandler(this.buttonItem_ExportECamTable_Click);
            // 
            // buttonItem_ImportECamTable
            // 
            this.buttonItem_ImportECamTable.Name = "buttonItem_ImportECamTable";
            this.buttonItem_ImportECamTable.Text = "导入凸轮表";
            this.buttonItem_ImportECamTable.Click += new System.EventHandler(this.buttonItem_ImportECamTable_Click);
            // 
            // tlpBtm
            // 
            this.tlpBtm.ColumnCount = 2;
            this.tlpBtm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBtm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBtm.Controls.Add(this.statePane, 1, 0);
            this.tlpBtm.Controls.Add(this.prgsBar, 0, 0);
            this.tlpBtm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBtm.Location = new System.Drawing.Point(0, 339);
            this.tlpBtm.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tlpBtm.Name = "tlpBtm";
            this.tlpBtm.RowCount = 1;
            this.tlpBtm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBtm.Size = new System.Drawing.Size(721, 20);
            this.tlpBtm.TabIndex = 8;
            // 
            // statePane
            // 
            this.statePane.BackColor = System.Drawing.Color.Transparent;
            this.statePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statePane.ImagePadding = new System.Windows.Forms.Padding(0);
            this.statePane.Location = new System.Drawing.Point(704, 3);
            this.statePane.MaxState = 3;
            this.statePane.Name = "statePane";
            this.statePane.Size = new System.Drawing.Size(14, 14);
            this.statePane.State = 0;
            this.statePane.TabIndex = 8;
            // 
            // prgsBar
            // 
            this.prgsBar.BackgroundStyle.Class = "";
            this.prgsBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.prgsBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgsBar.FocusCuesEnabled = false;
            this.prgsBar.Location = new System.Drawing.Point(2, 0);
            this.prgsBar.Margin = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.prgsBar.Name = "prgsBar";
            this.prgsBar.Size = new System.Drawing.Size(698, 20);
            this.prgsBar.TabIndex = 7;
            this.prgsBar.TextVisible = true;
            // 
            // ECamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 362);
            this.Controls.Add(this.tlpClient);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ECamForm";
            this.Text = "ECamForm";
            this.tlpClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barTools)).EndInit();
            this.tlpBtm.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private delegate void AsyncInvokeMethod(EventArgs args);
    }
}
