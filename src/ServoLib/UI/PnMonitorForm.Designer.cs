namespace ServoLib.UI
{
  partial class PnMonitorForm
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
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnMonitorForm));
      this.buttonStart = new System.Windows.Forms.Button();
      this.tableLayoutPanelClient = new System.Windows.Forms.TableLayoutPanel();
      this.panelWrite = new System.Windows.Forms.Panel();
      this.labelNote = new System.Windows.Forms.Label();
      this.cbNumSys = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.cbDataType = new System.Windows.Forms.ComboBox();
      this.tbWriteValue = new System.Windows.Forms.TextBox();
      this.buttonWrite = new System.Windows.Forms.Button();
      this.tbWriteAddress = new System.Windows.Forms.TextBox();
      this.panelMonitor = new System.Windows.Forms.Panel();
      this.buttonStop = new System.Windows.Forms.Button();
      this.pictureBoxLight = new System.Windows.Forms.PictureBox();
      this.comboBoxPnCount = new System.Windows.Forms.ComboBox();
      this.textBoxPnAddress = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.panelGrid = new System.Windows.Forms.Panel();
      this.dgvPnValue = new System.Windows.Forms.DataGridView();
      this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnPnAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnHexValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnI16Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnU16Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnHex32Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnI32Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnU32Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnFloatValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.tableLayoutPanelClient.SuspendLayout();
      this.panelWrite.SuspendLayout();
      this.panelMonitor.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLight)).BeginInit();
      this.panelGrid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPnValue)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonStart
      // 
      this.buttonStart.Location = new System.Drawing.Point(212, 4);
      this.buttonStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(100, 22);
      this.buttonStart.TabIndex = 7;
      this.buttonStart.Text = "开始监视";
      this.buttonStart.UseVisualStyleBackColor = true;
      this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
      // 
      // tableLayoutPanelClient
      // 
      this.tableLayoutPanelClient.ColumnCount = 1;
      this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanelClient.Controls.Add(this.panelWrite, 0, 0);
      this.tableLayoutPanelClient.Controls.Add(this.panelMonitor, 0, 1);
      this.tableLayoutPanelClient.Controls.Add(this.panelGrid, 0, 2);
      this.tableLayoutPanelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelClient.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelClient.Name = "tableLayoutPanelClient";
      this.tableLayoutPanelClient.RowCount = 3;
      this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
      this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.tableLayoutPanelClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelClient.Size = new System.Drawing.Size(784, 562);
      this.tableLayoutPanelClient.TabIndex = 6;
      // 
      // panelWrite
      // 
      this.panelWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelWrite.Controls.Add(this.labelNote);
      this.panelWrite.Controls.Add(this.cbNumSys);
      this.panelWrite.Controls.Add(this.label3);
      this.panelWrite.Controls.Add(this.label1);
      this.panelWrite.Controls.Add(this.cbDataType);
      this.panelWrite.Controls.Add(this.tbWriteValue);
      this.panelWrite.Controls.Add(this.buttonWrite);
      this.panelWrite.Controls.Add(this.tbWriteAddress);
      this.panelWrite.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelWrite.Location = new System.Drawing.Point(6, 6);
      this.panelWrite.Margin = new System.Windows.Forms.Padding(6);
      this.panelWrite.Name = "panelWrite";
      this.panelWrite.Size = new System.Drawing.Size(772, 148);
      this.panelWrite.TabIndex = 5;
      // 
      // labelNote
      // 
      this.labelNote.AutoSize = true;
      this.labelNote.Location = new System.Drawing.Point(213, 118);
      this.labelNote.Name = "labelNote";
      this.labelNote.Size = new System.Drawing.Size(0, 12);
      this.labelNote.TabIndex = 9;
      // 
      // cbNumSys
      // 
      this.cbNumSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbNumSys.FormattingEnabled = true;
      this.cbNumSys.Location = new System.Drawing.Point(317, 75);
      this.cbNumSys.Name = "cbNumSys";
      this.cbNumSys.Size = new System.Drawing.Size(100, 20);
      this.cbNumSys.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(10, 60);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(41, 12);
      this.label3.TabIndex = 6;
      this.label3.Text = "设定值";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(10, 11);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 12);
      this.label1.TabIndex = 4;
      this.label1.Text = "Pn编号";
      // 
      // cbDataType
      // 
      this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbDataType.FormattingEnabled = true;
      this.cbDataType.Location = new System.Drawing.Point(211, 75);
      this.cbDataType.Name = "cbDataType";
      this.cbDataType.Size = new System.Drawing.Size(100, 20);
      this.cbDataType.TabIndex = 2;
      this.cbDataType.SelectionChangeCommitted += new System.EventHandler(this.cbDataType_SelectionChangeCommitted);
      // 
      // tbWriteValue
      // 
      this.tbWriteValue.Location = new System.Drawing.Point(10, 75);
      this.tbWriteValue.MaxLength = 32;
      this.tbWriteValue.Name = "tbWriteValue";
      this.tbWriteValue.Size = new System.Drawing.Size(195, 21);
      this.tbWriteValue.TabIndex = 1;
      this.tbWriteValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWriteValue_KeyDown);
      // 
      // buttonWrite
      // 
      this.buttonWrite.Location = new System.Drawing.Point(10, 112);
      this.buttonWrite.Name = "buttonWrite";
      this.buttonWrite.Size = new System.Drawing.Size(195, 23);
      this.buttonWrite.TabIndex = 4;
      this.buttonWrite.Text = "写入";
      this.buttonWrite.UseVisualStyleBackColor = true;
      this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
      // 
      // tbWriteAddress
      // 
      this.tbWriteAddress.Location = new System.Drawing.Point(10, 26);
      this.tbWriteAddress.MaxLength = 5;
      this.tbWriteAddress.Name = "tbWriteAddress";
      this.tbWriteAddress.Size = new System.Drawing.Size(195, 21);
      this.tbWriteAddress.TabIndex = 0;
      this.tbWriteAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbWriteAddress_KeyDown);
      // 
      // panelMonitor
      // 
      this.panelMonitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelMonitor.Controls.Add(this.buttonStop);
      this.panelMonitor.Controls.Add(this.buttonStart);
      this.panelMonitor.Controls.Add(this.pictureBoxLight);
      this.panelMonitor.Controls.Add(this.comboBoxPnCount);
      this.panelMonitor.Controls.Add(this.textBoxPnAddress);
      this.panelMonitor.Controls.Add(this.label5);
      this.panelMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMonitor.Location = new System.Drawing.Point(6, 160);
      this.panelMonitor.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.panelMonitor.Name = "panelMonitor";
      this.panelMonitor.Size = new System.Drawing.Size(772, 32);
      this.panelMonitor.TabIndex = 6;
      // 
      // buttonStop
      // 
      this.buttonStop.Location = new System.Drawing.Point(317, 4);
      this.buttonStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
      this.buttonStop.Name = "buttonStop";
      this.buttonStop.Size = new System.Drawing.Size(100, 22);
      this.buttonStop.TabIndex = 8;
      this.buttonStop.Text = "停止监视";
      this.buttonStop.UseVisualStyleBackColor = true;
      this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
      // 
      // pictureBoxLight
      // 
      this.pictureBoxLight.Location = new System.Drawing.Point(747, 7);
      this.pictureBoxLight.Margin = new System.Windows.Forms.Padding(12, 8, 3, 3);
      this.pictureBoxLight.Name = "pictureBoxLight";
      this.pictureBoxLight.Size = new System.Drawing.Size(16, 16);
      this.pictureBoxLight.TabIndex = 4;
      this.pictureBoxLight.TabStop = false;
      // 
      // comboBoxPnCount
      // 
      this.comboBoxPnCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxPnCount.FormattingEnabled = true;
      this.comboBoxPnCount.Location = new System.Drawing.Point(105, 5);
      this.comboBoxPnCount.Name = "comboBoxPnCount";
      this.comboBoxPnCount.Size = new System.Drawing.Size(100, 20);
      this.comboBoxPnCount.TabIndex = 6;
      // 
      // textBoxPnAddress
      // 
      this.textBoxPnAddress.Location = new System.Drawing.Point(21, 5);
      this.textBoxPnAddress.Name = "textBoxPnAddress";
      this.textBoxPnAddress.Size = new System.Drawing.Size(80, 21);
      this.textBoxPnAddress.TabIndex = 5;
      this.textBoxPnAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPnAddress_KeyDown);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(2, 9);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(17, 12);
      this.label5.TabIndex = 4;
      this.label5.Text = "Pn";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panelGrid
      // 
      this.panelGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelGrid.Controls.Add(this.dgvPnValue);
      this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelGrid.Location = new System.Drawing.Point(6, 193);
      this.panelGrid.Margin = new System.Windows.Forms.Padding(6, 1, 6, 6);
      this.panelGrid.Name = "panelGrid";
      this.panelGrid.Size = new System.Drawing.Size(772, 363);
      this.panelGrid.TabIndex = 7;
      // 
      // dgvPnValue
      // 
      this.dgvPnValue.AllowUserToAddRows = false;
      this.dgvPnValue.AllowUserToDeleteRows = false;
      this.dgvPnValue.AllowUserToOrderColumns = true;
      this.dgvPnValue.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
      this.dgvPnValue.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvPnValue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvPnValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPnValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvPnValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPnValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIndex,
            this.ColumnPnAddress,
            this.ColumnHexValue,
            this.ColumnI16Value,
            this.ColumnU16Value,
            this.ColumnHex32Value,
            this.ColumnI32Value,
            this.ColumnU32Value,
            this.ColumnFloatValue});
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvPnValue.DefaultCellStyle = dataGridViewCellStyle3;
      this.dgvPnValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvPnValue.Location = new System.Drawing.Point(0, 0);
      this.dgvPnValue.Name = "dgvPnValue";
      this.dgvPnValue.RowHeadersVisible = false;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Orange;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
      this.dgvPnValue.RowsDefaultCellStyle = dataGridViewCellStyle4;
      this.dgvPnValue.RowTemplate.Height = 22;
      this.dgvPnValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPnValue.Size = new System.Drawing.Size(770, 361);
      this.dgvPnValue.TabIndex = 3;
      // 
      // ColumnIndex
      // 
      this.ColumnIndex.FillWeight = 7F;
      this.ColumnIndex.HeaderText = "序号";
      this.ColumnIndex.Name = "ColumnIndex";
      this.ColumnIndex.ReadOnly = true;
      this.ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnPnAddress
      // 
      this.ColumnPnAddress.FillWeight = 8F;
      this.ColumnPnAddress.HeaderText = "地址";
      this.ColumnPnAddress.Name = "ColumnPnAddress";
      this.ColumnPnAddress.ReadOnly = true;
      this.ColumnPnAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnHexValue
      // 
      this.ColumnHexValue.FillWeight = 10F;
      this.ColumnHexValue.HeaderText = "Hex16";
      this.ColumnHexValue.Name = "ColumnHexValue";
      this.ColumnHexValue.ReadOnly = true;
      this.ColumnHexValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnI16Value
      // 
      this.ColumnI16Value.FillWeight = 10F;
      this.ColumnI16Value.HeaderText = "Int16";
      this.ColumnI16Value.Name = "ColumnI16Value";
      this.ColumnI16Value.ReadOnly = true;
      this.ColumnI16Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnU16Value
      // 
      this.ColumnU16Value.FillWeight = 10F;
      this.ColumnU16Value.HeaderText = "UInt16";
      this.ColumnU16Value.Name = "ColumnU16Value";
      this.ColumnU16Value.ReadOnly = true;
      this.ColumnU16Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnHex32Value
      // 
      this.ColumnHex32Value.FillWeight = 14F;
      this.ColumnHex32Value.HeaderText = "Hex32";
      this.ColumnHex32Value.Name = "ColumnHex32Value";
      this.ColumnHex32Value.ReadOnly = true;
      this.ColumnHex32Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnI32Value
      // 
      this.ColumnI32Value.FillWeight = 14F;
      this.ColumnI32Value.HeaderText = "Int32";
      this.ColumnI32Value.Name = "ColumnI32Value";
      this.ColumnI32Value.ReadOnly = true;
      this.ColumnI32Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnU32Value
      // 
      this.ColumnU32Value.FillWeight = 14F;
      this.ColumnU32Value.HeaderText = "UInt32";
      this.ColumnU32Value.Name = "ColumnU32Value";
      this.ColumnU32Value.ReadOnly = true;
      this.ColumnU32Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // ColumnFloatValue
      // 
      this.ColumnFloatValue.FillWeight = 15F;
      this.ColumnFloatValue.HeaderText = "Float";
      this.ColumnFloatValue.Name = "ColumnFloatValue";
      this.ColumnFloatValue.ReadOnly = true;
      this.ColumnFloatValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // PnMonitorForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(784, 562);
      this.Controls.Add(this.tableLayoutPanelClient);
      this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(800, 800);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(800, 404);
      this.Name = "PnMonitorForm";
      this.ShowInTaskbar = false;
      this.Text = "写入&监视Pn元件";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonitorTestForm_FormClosing);
      this.tableLayoutPanelClient.ResumeLayout(false);
      this.panelWrite.ResumeLayout(false);
      this.panelWrite.PerformLayout();
      this.panelMonitor.ResumeLayout(false);
      this.panelMonitor.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLight)).EndInit();
      this.panelGrid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvPnValue)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelClient;
    private System.Windows.Forms.TextBox textBoxPnAddress;
    private System.Windows.Forms.ComboBox comboBoxPnCount;
    private System.Windows.Forms.Button buttonStop;
    private System.Windows.Forms.DataGridView dgvPnValue;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.PictureBox pictureBoxLight;
    private System.Windows.Forms.Panel panelWrite;
    private System.Windows.Forms.TextBox tbWriteValue;
    private System.Windows.Forms.Button buttonWrite;
    private System.Windows.Forms.TextBox tbWriteAddress;
    private System.Windows.Forms.ComboBox cbDataType;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbNumSys;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Panel panelMonitor;
    private System.Windows.Forms.Panel panelGrid;
    private System.Windows.Forms.Label labelNote;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPnAddress;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHexValue;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnI16Value;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnU16Value;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHex32Value;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnI32Value;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnU32Value;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFloatValue;
  }
}
