namespace ServoLib.UI
{
    partial class ReadBeforeOpenNoteForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Button button_Close;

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
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.label_Message = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Client.Controls.Add(this.label_Message, 0, 0);
            this.tlp_Client.Controls.Add(this.button_Close, 1, 1);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.Padding = new System.Windows.Forms.Padding(10);
            this.tlp_Client.RowCount = 2;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlp_Client.Size = new System.Drawing.Size(484, 141);
            this.tlp_Client.TabIndex = 0;
            // 
            // label_Message
            // 
            this.tlp_Client.SetColumnSpan(this.label_Message, 2);
            this.label_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Message.Location = new System.Drawing.Point(13, 10);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(458, 87);
            this.label_Message.TabIndex = 0;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Close.Location = new System.Drawing.Point(355, 100);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(116, 28);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "关闭";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // ReadBeforeOpenNoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(484, 141);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ReadBeforeOpenNoteForm";
            this.ShowInTaskbar = false;
            this.tlp_Client.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
