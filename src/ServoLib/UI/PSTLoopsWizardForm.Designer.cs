namespace ServoLib.UI
{
    partial class PSTLoopsWizardForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanelPLoop = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.thePLoopPane = new ServoLib.UI.LoopWizard.PLoopPane();
            this.superTabControlPanelSLoop = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.theSLoopPane = new ServoLib.UI.LoopWizard.SLoopPane();
            this.superTabControlPanelTLoop = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.theTLoopPane = new ServoLib.UI.LoopWizard.TLoopPane();
            this.superTabItemPLoop = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemSLoop = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItemTLoop = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.superTabControlPanelPLoop.SuspendLayout();
            this.superTabControlPanelSLoop.SuspendLayout();
            this.superTabControlPanelTLoop.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl
            // 
            this.superTabControl.Controls.Add(this.superTabControlPanelPLoop);
            this.superTabControl.Controls.Add(this.superTabControlPanelSLoop);
            this.superTabControl.Controls.Add(this.superTabControlPanelTLoop);
            this.superTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl.Location = new System.Drawing.Point(0, 0);
            this.superTabControl.Size = new System.Drawing.Size(900, 600);
            this.superTabControl.TabIndex = 1;
            this.superTabControl.SelectedTabIndex = 0;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItemPLoop,
            this.superTabItemSLoop,
            this.superTabItemTLoop});
            this.superTabControl.Name = "superTabControl";
            // 
            // superTabControlPanelPLoop
            // 
            this.superTabControlPanelPLoop.Controls.Add(this.thePLoopPane);
            this.superTabControlPanelPLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelPLoop.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanelPLoop.Size = new System.Drawing.Size(900, 572);
            this.superTabControlPanelPLoop.TabIndex = 2;
            this.superTabControlPanelPLoop.TabItem = this.superTabItemPLoop;
            this.superTabControlPanelPLoop.Name = "superTabControlPanelPLoop";
            // 
            // thePLoopPane
            // 
            this.thePLoopPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thePLoopPane.Location = new System.Drawing.Point(0, 0);
            this.thePLoopPane.Size = new System.Drawing.Size(900, 572);
            this.thePLoopPane.TabIndex = 3;
            this.thePLoopPane.Name = "thePLoopPane";
            // 
            // superTabControlPanelSLoop
            // 
            this.superTabControlPanelSLoop.Controls.Add(this.theSLoopPane);
            this.superTabControlPanelSLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelSLoop.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanelSLoop.Size = new System.Drawing.Size(900, 572);
            this.superTabControlPanelSLoop.TabIndex = 4;
            this.superTabControlPanelSLoop.TabItem = this.superTabItemSLoop;
            this.superTabControlPanelSLoop.Name = "superTabControlPanelSLoop";
            // 
            // theSLoopPane
            // 
            this.theSLoopPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theSLoopPane.Location = new System.Drawing.Point(0, 0);
            this.theSLoopPane.Size = new System.Drawing.Size(900, 572);
            this.theSLoopPane.TabIndex = 5;
            this.theSLoopPane.Name = "theSLoopPane";
            // 
            // superTabControlPanelTLoop
            // 
            this.superTabControlPanelTLoop.Controls.Add(this.theTLoopPane);
            this.superTabControlPanelTLoop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelTLoop.Location = new System.Drawing.Point(0, 28);
            this.superTabControlPanelTLoop.Size = new System.Drawing.Size(900, 572);
            this.superTabControlPanelTLoop.TabIndex = 6;
            this.superTabControlPanelTLoop.TabItem = this.superTabItemTLoop;
            this.superTabControlPanelTLoop.Name = "superTabControlPanelTLoop";
            // 
            // theTLoopPane
            // 
            this.theTLoopPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theTLoopPane.Location = new System.Drawing.Point(0, 0);
            this.theTLoopPane.Size = new System.Drawing.Size(900, 572);
            this.theTLoopPane.TabIndex = 7;
            this.theTLoopPane.Name = "theTLoopPane";
            // 
            // superTabItemPLoop
            // 
            this.superTabItemPLoop.AttachedControl = this.superTabControlPanelPLoop;
            this.superTabItemPLoop.GlobalItem = false;
            this.superTabItemPLoop.Text = "PLoop";
            this.superTabItemPLoop.Name = "superTabItemPLoop";
            // 
            // superTabItemSLoop
            // 
            this.superTabItemSLoop.AttachedControl = this.superTabControlPanelSLoop;
            this.superTabItemSLoop.GlobalItem = false;
            this.superTabItemSLoop.Text = "SLoop";
            this.superTabItemSLoop.Name = "superTabItemSLoop";
            // 
            // superTabItemTLoop
            // 
            this.superTabItemTLoop.AttachedControl = this.superTabControlPanelTLoop;
            this.superTabItemTLoop.GlobalItem = false;
            this.superTabItemTLoop.Text = "TLoop";
            this.superTabItemTLoop.Name = "superTabItemTLoop";
            // 
            // PSTLoopsWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.superTabControl);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "PSTLoopsWizardForm";
            this.superTabControlPanelTLoop.ResumeLayout(false);
            this.superTabControlPanelTLoop.PerformLayout();
            this.superTabControlPanelSLoop.ResumeLayout(false);
            this.superTabControlPanelSLoop.PerformLayout();
            this.superTabControlPanelPLoop.ResumeLayout(false);
            this.superTabControlPanelPLoop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.superTabControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelPLoop;
        private ServoLib.UI.LoopWizard.PLoopPane thePLoopPane;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelSLoop;
        private ServoLib.UI.LoopWizard.SLoopPane theSLoopPane;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelTLoop;
        private ServoLib.UI.LoopWizard.TLoopPane theTLoopPane;
        private DevComponents.DotNetBar.SuperTabItem superTabItemPLoop;
        private DevComponents.DotNetBar.SuperTabItem superTabItemSLoop;
        private DevComponents.DotNetBar.SuperTabItem superTabItemTLoop;
    }
}
