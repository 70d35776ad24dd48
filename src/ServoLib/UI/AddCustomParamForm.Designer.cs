namespace ServoLib.UI
{
    partial class AddCustomParamForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_PnAddressNote = new System.Windows.Forms.Label();
            this.textBox_PnAddress = new System.Windows.Forms.TextBox();
            this.label_PnAddress = new System.Windows.Forms.Label();
            this.label_ParamNameNote = new System.Windows.Forms.Label();
            this.textBox_ParamName = new System.Windows.Forms.TextBox();
            this.label_ParamName = new System.Windows.Forms.Label();
            this.label_DefaultValueNote = new System.Windows.Forms.Label();
            this.textBox_DefaultValue = new System.Windows.Forms.TextBox();
            this.label_DefaultValue = new System.Windows.Forms.Label();
            this.label_MinValueNote = new System.Windows.Forms.Label();
            this.textBox_MinValue = new System.Windows.Forms.TextBox();
            this.label_MinValue = new System.Windows.Forms.Label();
            this.label_MaxValueNote = new System.Windows.Forms.Label();
            this.textBox_MaxValue = new System.Windows.Forms.TextBox();
            this.label_MaxValue = new System.Windows.Forms.Label();
            this.label_ParamUnitNote = new System.Windows.Forms.Label();
            this.textBox_ParamUnit = new System.Windows.Forms.TextBox();
            this.label_ParamUnit = new System.Windows.Forms.Label();
            this.label_DataTypeNote = new System.Windows.Forms.Label();
            this.label_DataType = new System.Windows.Forms.Label();
            this.comboBox_DataType = new System.Windows.Forms.ComboBox();
            this.comboBox_ParamAttribute = new System.Windows.Forms.ComboBox();
            this.label_ParamAttribute = new System.Windows.Forms.Label();
            this.label_ParamNote = new System.Windows.Forms.Label();
            this.richTextBox_ParamNote = new System.Windows.Forms.RichTextBox();
            this.checkBox_PMode = new System.Windows.Forms.CheckBox();
            this.checkBox_SMode = new System.Windows.Forms.CheckBox();
            this.checkBox_TMode = new System.Windows.Forms.CheckBox();
            this.label_ParamAttributeNote = new System.Windows.Forms.Label();
            this.button_AddParameter = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_OperationNote = new System.Windows.Forms.Label();
            this.label_ParamNoteNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_PnAddressNote
            // 
            this.label_PnAddressNote.Location = new System.Drawing.Point(352, 18);
            this.label_PnAddressNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_PnAddressNote.Name = "label_PnAddressNote";
            this.label_PnAddressNote.Size = new System.Drawing.Size(419, 26);
            this.label_PnAddressNote.TabIndex = 5;
            this.label_PnAddressNote.Text = "必填项，格式：Pnxxxx";
            this.label_PnAddressNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_PnAddress
            // 
            this.textBox_PnAddress.Location = new System.Drawing.Point(144, 18);
            this.textBox_PnAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_PnAddress.Name = "textBox_PnAddress";
            this.textBox_PnAddress.Size = new System.Drawing.Size(200, 26);
            this.textBox_PnAddress.TabIndex = 0;
            // 
            // label_PnAddress
            // 
            this.label_PnAddress.Location = new System.Drawing.Point(16, 18);
            this.label_PnAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_PnAddress.Name = "label_PnAddress";
            this.label_PnAddress.Size = new System.Drawing.Size(120, 26);
            this.label_PnAddress.TabIndex = 3;
            this.label_PnAddress.Text = "Pn编号";
            this.label_PnAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ParamNameNote
            // 
            this.label_ParamNameNote.Location = new System.Drawing.Point(352, 56);
            this.label_ParamNameNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamNameNote.Name = "label_ParamNameNote";
            this.label_ParamNameNote.Size = new System.Drawing.Size(419, 26);
            this.label_ParamNameNote.TabIndex = 8;
            this.label_ParamNameNote.Text = "必填项，最长64个字符";
            this.label_ParamNameNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ParamName
            // 
            this.textBox_ParamName.Location = new System.Drawing.Point(144, 56);
            this.textBox_ParamName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_ParamName.MaxLength = 64;
            this.textBox_ParamName.Name = "textBox_ParamName";
            this.textBox_ParamName.Size = new System.Drawing.Size(200, 26);
            this.textBox_ParamName.TabIndex = 1;
            // 
            // label_ParamName
            // 
            this.label_ParamName.Location = new System.Drawing.Point(16, 56);
            this.label_ParamName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamName.Name = "label_ParamName";
            this.label_ParamName.Size = new System.Drawing.Size(120, 26);
            this.label_ParamName.TabIndex = 6;
            this.label_ParamName.Text = "参数名称";
            this.label_ParamName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DefaultValueNote
            // 
            this.label_DefaultValueNote.Location = new System.Drawing.Point(352, 134);
            this.label_DefaultValueNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_DefaultValueNote.Name = "label_DefaultValueNote";
            this.label_DefaultValueNote.Size = new System.Drawing.Size(419, 26);
            this.label_DefaultValueNote.TabIndex = 11;
            this.label_DefaultValueNote.Text = "必填项，支持十进制和十六进制格式";
            this.label_DefaultValueNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_DefaultValue
            // 
            this.textBox_DefaultValue.Location = new System.Drawing.Point(144, 134);
            this.textBox_DefaultValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_DefaultValue.Name = "textBox_DefaultValue";
            this.textBox_DefaultValue.Size = new System.Drawing.Size(200, 26);
            this.textBox_DefaultValue.TabIndex = 3;
            // 
            // label_DefaultValue
            // 
            this.label_DefaultValue.Location = new System.Drawing.Point(16, 134);
            this.label_DefaultValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_DefaultValue.Name = "label_DefaultValue";
            this.label_DefaultValue.Size = new System.Drawing.Size(120, 26);
            this.label_DefaultValue.TabIndex = 9;
            this.label_DefaultValue.Text = "默认值";
            this.label_DefaultValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_MinValueNote
            // 
            this.label_MinValueNote.Location = new System.Drawing.Point(352, 171);
            this.label_MinValueNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_MinValueNote.Name = "label_MinValueNote";
            this.label_MinValueNote.Size = new System.Drawing.Size(419, 26);
            this.label_MinValueNote.TabIndex = 14;
            this.label_MinValueNote.Text = "必填项，支持十进制和十六进制格式";
            this.label_MinValueNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MinValue
            // 
            this.textBox_MinValue.Location = new System.Drawing.Point(144, 172);
            this.textBox_MinValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_MinValue.Name = "textBox_MinValue";
            this.textBox_MinValue.Size = new System.Drawing.Size(200, 26);
            this.textBox_MinValue.TabIndex = 4;
            // 
            // label_MinValue
            // 
            this.label_MinValue.Location = new System.Drawing.Point(16, 172);
            this.label_MinValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_MinValue.Name = "label_MinValue";
            this.label_MinValue.Size = new System.Drawing.Size(120, 26);
            this.label_MinValue.TabIndex = 12;
            this.label_MinValue.Text = "最小值";
            this.label_MinValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_MaxValueNote
            // 
            this.label_MaxValueNote.Location = new System.Drawing.Point(352, 211);
            this.label_MaxValueNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_MaxValueNote.Name = "label_MaxValueNote";
            this.label_MaxValueNote.Size = new System.Drawing.Size(419, 26);
            this.label_MaxValueNote.TabIndex = 17;
            this.label_MaxValueNote.Text = "必填项，支持十进制和十六进制格式";
            this.label_MaxValueNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MaxValue
            // 
            this.textBox_MaxValue.Location = new System.Drawing.Point(144, 210);
            this.textBox_MaxValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_MaxValue.Name = "textBox_MaxValue";
            this.textBox_MaxValue.Size = new System.Drawing.Size(200, 26);
            this.textBox_MaxValue.TabIndex = 5;
            // 
            // label_MaxValue
            // 
            this.label_MaxValue.Location = new System.Drawing.Point(16, 211);
            this.label_MaxValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_MaxValue.Name = "label_MaxValue";
            this.label_MaxValue.Size = new System.Drawing.Size(120, 26);
            this.label_MaxValue.TabIndex = 15;
            this.label_MaxValue.Text = "最大值";
            this.label_MaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ParamUnitNote
            // 
            this.label_ParamUnitNote.Location = new System.Drawing.Point(352, 249);
            this.label_ParamUnitNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamUnitNote.Name = "label_ParamUnitNote";
            this.label_ParamUnitNote.Size = new System.Drawing.Size(419, 26);
            this.label_ParamUnitNote.TabIndex = 20;
            this.label_ParamUnitNote.Text = "选填项，最长32个字符";
            this.label_ParamUnitNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_ParamUnit
            // 
            this.textBox_ParamUnit.Location = new System.Drawing.Point(144, 248);
            this.textBox_ParamUnit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBox_ParamUnit.MaxLength = 32;
            this.textBox_ParamUnit.Name = "textBox_ParamUnit";
            this.textBox_ParamUnit.Size = new System.Drawing.Size(200, 26);
            this.textBox_ParamUnit.TabIndex = 6;
            // 
            // label_ParamUnit
            // 
            this.label_ParamUnit.Location = new System.Drawing.Point(16, 249);
            this.label_ParamUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamUnit.Name = "label_ParamUnit";
            this.label_ParamUnit.Size = new System.Drawing.Size(120, 26);
            this.label_ParamUnit.TabIndex = 18;
            this.label_ParamUnit.Text = "单位";
            this.label_ParamUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DataTypeNote
            // 
            this.label_DataTypeNote.Location = new System.Drawing.Point(352, 95);
            this.label_DataTypeNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_DataTypeNote.Name = "label_DataTypeNote";
            this.label_DataTypeNote.Size = new System.Drawing.Size(419, 26);
            this.label_DataTypeNote.TabIndex = 23;
            this.label_DataTypeNote.Text = "必填项";
            this.label_DataTypeNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DataType
            // 
            this.label_DataType.Location = new System.Drawing.Point(16, 95);
            this.label_DataType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_DataType.Name = "label_DataType";
            this.label_DataType.Size = new System.Drawing.Size(120, 26);
            this.label_DataType.TabIndex = 21;
            this.label_DataType.Text = "数据类型";
            this.label_DataType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_DataType
            // 
            this.comboBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataType.FormattingEnabled = true;
            this.comboBox_DataType.Location = new System.Drawing.Point(144, 94);
            this.comboBox_DataType.Name = "comboBox_DataType";
            this.comboBox_DataType.Size = new System.Drawing.Size(201, 28);
            this.comboBox_DataType.TabIndex = 2;
            // 
            // comboBox_ParamAttribute
            // 
            this.comboBox_ParamAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParamAttribute.FormattingEnabled = true;
            this.comboBox_ParamAttribute.Location = new System.Drawing.Point(144, 286);
            this.comboBox_ParamAttribute.Name = "comboBox_ParamAttribute";
            this.comboBox_ParamAttribute.Size = new System.Drawing.Size(201, 28);
            this.comboBox_ParamAttribute.TabIndex = 7;
            // 
            // label_ParamAttribute
            // 
            this.label_ParamAttribute.Location = new System.Drawing.Point(16, 288);
            this.label_ParamAttribute.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamAttribute.Name = "label_ParamAttribute";
            this.label_ParamAttribute.Size = new System.Drawing.Size(120, 26);
            this.label_ParamAttribute.TabIndex = 25;
            this.label_ParamAttribute.Text = "属性";
            this.label_ParamAttribute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ParamNote
            // 
            this.label_ParamNote.Location = new System.Drawing.Point(17, 372);
            this.label_ParamNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamNote.Name = "label_ParamNote";
            this.label_ParamNote.Size = new System.Drawing.Size(120, 26);
            this.label_ParamNote.TabIndex = 28;
            this.label_ParamNote.Text = "参数说明";
            this.label_ParamNote.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // richTextBox_ParamNote
            // 
            this.richTextBox_ParamNote.Location = new System.Drawing.Point(144, 376);
            this.richTextBox_ParamNote.MaxLength = 256;
            this.richTextBox_ParamNote.Name = "richTextBox_ParamNote";
            this.richTextBox_ParamNote.Size = new System.Drawing.Size(606, 124);
            this.richTextBox_ParamNote.TabIndex = 11;
            this.richTextBox_ParamNote.Text = "";
            // 
            // checkBox_PMode
            // 
            this.checkBox_PMode.AutoSize = true;
            this.checkBox_PMode.Location = new System.Drawing.Point(144, 333);
            this.checkBox_PMode.Name = "checkBox_PMode";
            this.checkBox_PMode.Size = new System.Drawing.Size(149, 24);
            this.checkBox_PMode.TabIndex = 8;
            this.checkBox_PMode.Text = "位置模式有效（P）";
            this.checkBox_PMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_SMode
            // 
            this.checkBox_SMode.AutoSize = true;
            this.checkBox_SMode.Location = new System.Drawing.Point(317, 333);
            this.checkBox_SMode.Name = "checkBox_SMode";
            this.checkBox_SMode.Size = new System.Drawing.Size(148, 24);
            this.checkBox_SMode.TabIndex = 9;
            this.checkBox_SMode.Text = "速度模式有效（S）";
            this.checkBox_SMode.UseVisualStyleBackColor = true;
            // 
            // checkBox_TMode
            // 
            this.checkBox_TMode.AutoSize = true;
            this.checkBox_TMode.Location = new System.Drawing.Point(490, 333);
            this.checkBox_TMode.Name = "checkBox_TMode";
            this.checkBox_TMode.Size = new System.Drawing.Size(148, 24);
            this.checkBox_TMode.TabIndex = 10;
            this.checkBox_TMode.Text = "转矩模式有效（T）";
            this.checkBox_TMode.UseVisualStyleBackColor = true;
            // 
            // label_ParamAttributeNote
            // 
            this.label_ParamAttributeNote.Location = new System.Drawing.Point(352, 287);
            this.label_ParamAttributeNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamAttributeNote.Name = "label_ParamAttributeNote";
            this.label_ParamAttributeNote.Size = new System.Drawing.Size(419, 26);
            this.label_ParamAttributeNote.TabIndex = 26;
            this.label_ParamAttributeNote.Text = "必填项";
            this.label_ParamAttributeNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_AddParameter
            // 
            this.button_AddParameter.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_AddParameter.Location = new System.Drawing.Point(144, 558);
            this.button_AddParameter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_AddParameter.Name = "button_AddParameter";
            this.button_AddParameter.Size = new System.Drawing.Size(200, 36);
            this.button_AddParameter.TabIndex = 12;
            this.button_AddParameter.Text = "添加参数";
            this.button_AddParameter.UseVisualStyleBackColor = true;
            this.button_AddParameter.Click += new System.EventHandler(this.button_AddParameter_Click);
            // 
            // button_Close
            // 
            this.button_Close.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Close.Location = new System.Drawing.Point(550, 558);
            this.button_Close.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(200, 36);
            this.button_Close.TabIndex = 13;
            this.button_Close.Text = "关闭窗口";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_OperationNote
            // 
            this.label_OperationNote.Font = new System.Drawing.Font("Microsoft YaHei", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OperationNote.Location = new System.Drawing.Point(13, 513);
            this.label_OperationNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_OperationNote.Name = "label_OperationNote";
            this.label_OperationNote.Size = new System.Drawing.Size(845, 30);
            this.label_OperationNote.TabIndex = 35;
            this.label_OperationNote.Text = "此处显示操作提示信息 ...";
            this.label_OperationNote.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ParamNoteNote
            // 
            this.label_ParamNoteNote.Location = new System.Drawing.Point(754, 372);
            this.label_ParamNoteNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ParamNoteNote.Name = "label_ParamNoteNote";
            this.label_ParamNoteNote.Size = new System.Drawing.Size(101, 26);
            this.label_ParamNoteNote.TabIndex = 36;
            this.label_ParamNoteNote.Text = "必填项";
            this.label_ParamNoteNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AddCustomParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 611);
            this.Controls.Add(this.label_ParamNoteNote);
            this.Controls.Add(this.label_OperationNote);
            this.Controls.Add(this.button_AddParameter);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.checkBox_TMode);
            this.Controls.Add(this.checkBox_SMode);
            this.Controls.Add(this.checkBox_PMode);
            this.Controls.Add(this.richTextBox_ParamNote);
            this.Controls.Add(this.label_ParamNote);
            this.Controls.Add(this.comboBox_ParamAttribute);
            this.Controls.Add(this.label_ParamAttributeNote);
            this.Controls.Add(this.label_ParamAttribute);
            this.Controls.Add(this.comboBox_DataType);
            this.Controls.Add(this.label_DataTypeNote);
            this.Controls.Add(this.label_DataType);
            this.Controls.Add(this.label_ParamUnitNote);
            this.Controls.Add(this.textBox_ParamUnit);
            this.Controls.Add(this.label_ParamUnit);
            this.Controls.Add(this.label_MaxValueNote);
            this.Controls.Add(this.textBox_MaxValue);
            this.Controls.Add(this.label_MaxValue);
            this.Controls.Add(this.label_MinValueNote);
            this.Controls.Add(this.textBox_MinValue);
            this.Controls.Add(this.label_MinValue);
            this.Controls.Add(this.label_DefaultValueNote);
            this.Controls.Add(this.textBox_DefaultValue);
            this.Controls.Add(this.label_DefaultValue);
            this.Controls.Add(this.label_ParamNameNote);
            this.Controls.Add(this.textBox_ParamName);
            this.Controls.Add(this.label_ParamName);
            this.Controls.Add(this.label_PnAddressNote);
            this.Controls.Add(this.textBox_PnAddress);
            this.Controls.Add(this.label_PnAddress);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AddCustomParamForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加定制参数 ...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_PnAddressNote;
        private System.Windows.Forms.TextBox textBox_PnAddress;
        private System.Windows.Forms.Label label_PnAddress;
        private System.Windows.Forms.Label label_ParamNameNote;
        private System.Windows.Forms.TextBox textBox_ParamName;
        private System.Windows.Forms.Label label_ParamName;
        private System.Windows.Forms.Label label_DefaultValueNote;
        private System.Windows.Forms.TextBox textBox_DefaultValue;
        private System.Windows.Forms.Label label_DefaultValue;
        private System.Windows.Forms.Label label_MinValueNote;
        private System.Windows.Forms.TextBox textBox_MinValue;
        private System.Windows.Forms.Label label_MinValue;
        private System.Windows.Forms.Label label_MaxValueNote;
        private System.Windows.Forms.TextBox textBox_MaxValue;
        private System.Windows.Forms.Label label_MaxValue;
        private System.Windows.Forms.Label label_ParamUnitNote;
        private System.Windows.Forms.TextBox textBox_ParamUnit;
        private System.Windows.Forms.Label label_ParamUnit;
        private System.Windows.Forms.Label label_DataTypeNote;
        private System.Windows.Forms.Label label_DataType;
        private System.Windows.Forms.ComboBox comboBox_DataType;
        private System.Windows.Forms.ComboBox comboBox_ParamAttribute;
        private System.Windows.Forms.Label label_ParamAttribute;
        private System.Windows.Forms.Label label_ParamNote;
        private System.Windows.Forms.RichTextBox richTextBox_ParamNote;
        private System.Windows.Forms.CheckBox checkBox_PMode;
        private System.Windows.Forms.CheckBox checkBox_SMode;
        private System.Windows.Forms.CheckBox checkBox_TMode;
        private System.Windows.Forms.Label label_ParamAttributeNote;
        private System.Windows.Forms.Button button_AddParameter;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_OperationNote;
        private System.Windows.Forms.Label label_ParamNoteNote;
    }
}
