namespace ServoLib.UI
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        private System.Windows.Forms.Label label_Language;
        private System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.TableLayoutPanel tlp_Bottom;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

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
            this.label_Language = new System.Windows.Forms.Label();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.label_Note = new System.Windows.Forms.Label();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.tlp_Client.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 2;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.label_Language, 0, 0);
            this.tlp_Client.Controls.Add(this.comboBox_Language, 1, 0);
            this.tlp_Client.Controls.Add(this.label_Note, 0, 1);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 0, 2);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.Padding = new System.Windows.Forms.Padding(10);
            this.tlp_Client.RowCount = 3;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlp_Client.Size = new System.Drawing.Size(444, 161);
            this.tlp_Client.TabIndex = 0;
            // 
            // label_Language
            // 
            this.label_Language.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Language.Location = new System.Drawing.Point(13, 10);
            this.label_Language.Name = "label_Language";
            this.label_Language.Size = new System.Drawing.Size(114, 34);
            this.label_Language.TabIndex = 0;
            this.label_Language.Text = "语言";
            this.label_Language.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Language.Location = new System.Drawing.Point(133, 13);
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.Size = new System.Drawing.Size(298, 25);
            this.comboBox_Language.TabIndex = 1;
            // 
            // label_Note
            // 
            this.tlp_Client.SetColumnSpan(this.label_Note, 2);
            this.label_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Note.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label_Note.Location = new System.Drawing.Point(13, 44);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(418, 71);
            this.label_Note.TabIndex = 2;
            this.label_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 3;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlp_Client.SetColumnSpan(this.tlp_Bottom, 2);
            this.tlp_Bottom.Controls.Add(this.button_OK, 1, 0);
            this.tlp_Bottom.Controls.Add(this.button_Cancel, 2, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(10, 115);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.Size = new System.Drawing.Size(424, 36);
            this.tlp_Bottom.TabIndex = 3;
            // 
            // button_OK
            // 
            this.button_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_OK.Location = new System.Drawing.Point(207, 3);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(104, 30);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(317, 3);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(104, 30);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(444, 161);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
