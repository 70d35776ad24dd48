namespace ServoLib.UI
{
    partial class EasyFFTAnalyzePane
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.theGraphPane = new ServoLib.UI.EasyFFTGraphPane();
            this.tlp_Client.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlp_Client.Controls.Add(this.theGraphPane, 0, 0);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(1118, 613);
            this.tlp_Client.TabIndex = 1;
            // 
            // theGraphPane
            // 
            this.theGraphPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theGraphPane.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.theGraphPane.Location = new System.Drawing.Point(4, 5);
            this.theGraphPane.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.theGraphPane.Name = "theGraphPane";
            this.theGraphPane.Size = new System.Drawing.Size(930, 567);
            this.theGraphPane.TabIndex = 0;
            // 
            // EasyFFTAnalyzePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "EasyFFTAnalyzePane";
            this.Size = new System.Drawing.Size(1118, 613);
            this.tlp_Client.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private EasyFFTGraphPane theGraphPane;
    }
}
