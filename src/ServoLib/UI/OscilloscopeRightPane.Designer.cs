namespace ServoLib.UI
{
    partial class OscilloscopeRightPane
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cbTrigerCondition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbTrigerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbChsCnt = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbTrigerChannel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnManualTriger = new DevComponents.DotNetBar.ButtonX();
            this.btnStartSample = new DevComponents.DotNetBar.ButtonX();
            this.btnStopSample = new DevComponents.DotNetBar.ButtonX();
            this.btnDebug = new DevComponents.DotNetBar.ButtonX();
            this.tbTimeBase = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbTrigerThreshold = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbTrigerDelay = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.progressBarSample = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.btnReadSampelData = new DevComponents.DotNetBar.ButtonX();
            this.cbPnTrigerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tbPnTrigerValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBox_SaveToFlash = new System.Windows.Forms.CheckBox();
            this.tbPnTrigerAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // cbTrigerCondition
            // 
            this.cbTrigerCondition.DisplayMember = "Text";
            this.cbTrigerCondition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTrigerCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrigerCondition.FocusCuesEnabled = false;
            this.cbTrigerCondition.FormattingEnabled = true;
            this.cbTrigerCondition.ItemHeight = 17;
            this.cbTrigerCondition.Location = new System.Drawing.Point(28, 101);
            this.cbTrigerCondition.Name = "cbTrigerCondition";
            this.cbTrigerCondition.Size = new System.Drawing.Size(121, 23);
            this.cbTrigerCondition.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTrigerCondition.TabIndex = 6;
            // 
            // cbTrigerType
            // 
            this.cbTrigerType.DisplayMember = "Text";
            this.cbTrigerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTrigerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrigerType.FocusCuesEnabled = false;
            this.cbTrigerType.FormattingEnabled = true;
            this.cbTrigerType.ItemHeight = 17;
            this.cbTrigerType.Location = new System.Drawing.Point(28, 45);
            this.cbTrigerType.Name = "cbTrigerType";
            this.cbTrigerType.Size = new System.Drawing.Size(121, 23);
            this.cbTrigerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTrigerType.TabIndex = 3;
            // 
            // cbChsCnt
            // 
            this.cbChsCnt.DisplayMember = "Text";
            this.cbChsCnt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbChsCnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChsCnt.FocusCuesEnabled = false;
            this.cbChsCnt.FormattingEnabled = true;
            this.cbChsCnt.ItemHeight = 17;
            this.cbChsCnt.Location = new System.Drawing.Point(28, 17);
            this.cbChsCnt.Name = "cbChsCnt";
            this.cbChsCnt.Size = new System.Drawing.Size(121, 23);
            this.cbChsCnt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbChsCnt.TabIndex = 1;
            // 
            // cbTrigerChannel
            // 
            this.cbTrigerChannel.DisplayMember = "Text";
            this.cbTrigerChannel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTrigerChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrigerChannel.FocusCuesEnabled = false;
            this.cbTrigerChannel.FormattingEnabled = true;
            this.cbTrigerChannel.ItemHeight = 17;
            this.cbTrigerChannel.Location = new System.Drawing.Point(28, 73);
            this.cbTrigerChannel.Name = "cbTrigerChannel";
            this.cbTrigerChannel.Size = new System.Drawing.Size(121, 23);
            this.cbTrigerChannel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTrigerChannel.TabIndex = 5;
            // 
            // btnManualTriger
            // 
            this.btnManualTriger.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnManualTriger.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnManualTriger.Location = new System.Drawing.Point(28, 411);
            this.btnManualTriger.Name = "btnManualTriger";
            this.btnManualTriger.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnManualTriger.Size = new System.Drawing.Size(121, 23);
            this.btnManualTriger.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnManualTriger.TabIndex = 8;
            this.btnManualTriger.Text = "手动触发";
            // 
            // btnStartSample
            // 
            this.btnStartSample.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartSample.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStartSample.Location = new System.Drawing.Point(28, 440);
            this.btnStartSample.Name = "btnStartSample";
            this.btnStartSample.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnStartSample.Size = new System.Drawing.Size(121, 23);
            this.btnStartSample.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStartSample.TabIndex = 9;
            this.btnStartSample.Text = "开始采集";
            // 
            // btnStopSample
            // 
            this.btnStopSample.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopSample.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStopSample.Location = new System.Drawing.Point(28, 469);
            this.btnStopSample.Name = "btnStopSample";
            this.btnStopSample.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnStopSample.Size = new System.Drawing.Size(121, 23);
            this.btnStopSample.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStopSample.TabIndex = 10;
            this.btnStopSample.Text = "停止采集";
            // 
            // btnDebug
            // 
            this.btnDebug.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDebug.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDebug.Location = new System.Drawing.Point(28, 498);
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnDebug.Size = new System.Drawing.Size(121, 23);
            this.btnDebug.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDebug.TabIndex = 11;
            this.btnDebug.Text = "伺服调试";
            // 
            // tbTimeBase
            // 
            this.tbTimeBase.Border.Class = "TextBoxBorder";
            this.tbTimeBase.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTimeBase.Location = new System.Drawing.Point(28, 305);
            this.tbTimeBase.MaxLength = 32;
            this.tbTimeBase.Name = "tbTimeBase";
            this.tbTimeBase.Size = new System.Drawing.Size(121, 21);
            this.tbTimeBase.TabIndex = 2;
            this.tbTimeBase.WordWrap = false;
            // 
            // tbTrigerThreshold
            // 
            this.tbTrigerThreshold.Border.Class = "TextBoxBorder";
            this.tbTrigerThreshold.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTrigerThreshold.Location = new System.Drawing.Point(28, 332);
            this.tbTrigerThreshold.MaxLength = 32;
            this.tbTrigerThreshold.Name = "tbTrigerThreshold";
            this.tbTrigerThreshold.Size = new System.Drawing.Size(121, 21);
            this.tbTrigerThreshold.TabIndex = 4;
            this.tbTrigerThreshold.WordWrap = false;
            // 
            // tbTrigerDelay
            // 
            this.tbTrigerDelay.Border.Class = "TextBoxBorder";
            this.tbTrigerDelay.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbTrigerDelay.Location = new System.Drawing.Point(28, 359);
            this.tbTrigerDelay.MaxLength = 32;
            this.tbTrigerDelay.Name = "tbTrigerDelay";
            this.tbTrigerDelay.Size = new System.Drawing.Size(121, 21);
            this.tbTrigerDelay.TabIndex = 7;
            this.tbTrigerDelay.WordWrap = false;
            // 
            // progressBarSample
            // 
            this.progressBarSample.AntiAlias = false;
            this.progressBarSample.BackgroundStyle.Class = "";
            this.progressBarSample.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarSample.FocusCuesEnabled = false;
            this.progressBarSample.Location = new System.Drawing.Point(28, 528);
            this.progressBarSample.Name = "progressBarSample";
            this.progressBarSample.Size = new System.Drawing.Size(121, 20);
            this.progressBarSample.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.progressBarSample.TabIndex = 12;
            this.progressBarSample.Text = "空闲 ...";
            this.progressBarSample.TextVisible = true;
            // 
            // btnReadSampelData
            // 
            this.btnReadSampelData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadSampelData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReadSampelData.Location = new System.Drawing.Point(28, 571);
            this.btnReadSampelData.Name = "btnReadSampelData";
            this.btnReadSampelData.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.btnReadSampelData.Size = new System.Drawing.Size(121, 23);
            this.btnReadSampelData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReadSampelData.TabIndex = 13;
            this.btnReadSampelData.Text = "直接读取数据";
            // 
            // cbPnTrigerType
            // 
            this.cbPnTrigerType.DisplayMember = "Text";
            this.cbPnTrigerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPnTrigerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPnTrigerType.FocusCuesEnabled = false;
            this.cbPnTrigerType.FormattingEnabled = true;
            this.cbPnTrigerType.ItemHeight = 17;
            this.cbPnTrigerType.Location = new System.Drawing.Point(28, 157);
            this.cbPnTrigerType.Name = "cbPnTrigerType";
            this.cbPnTrigerType.Size = new System.Drawing.Size(121, 23);
            this.cbPnTrigerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPnTrigerType.TabIndex = 14;
            // 
            // tbPnTrigerValue
            // 
            this.tbPnTrigerValue.Border.Class = "TextBoxBorder";
            this.tbPnTrigerValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbPnTrigerValue.Location = new System.Drawing.Point(28, 223);
            this.tbPnTrigerValue.MaxLength = 32;
            this.tbPnTrigerValue.Name = "tbPnTrigerValue";
            this.tbPnTrigerValue.Size = new System.Drawing.Size(121, 21);
            this.tbPnTrigerValue.TabIndex = 15;
            this.tbPnTrigerValue.WordWrap = false;
            // 
            // checkBox_SaveToFlash
            // 
            this.checkBox_SaveToFlash.Location = new System.Drawing.Point(28, 250);
            this.checkBox_SaveToFlash.Name = "checkBox_SaveToFlash";
            this.checkBox_SaveToFlash.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
            this.checkBox_SaveToFlash.Size = new System.Drawing.Size(160, 24);
            this.checkBox_SaveToFlash.TabIndex = 16;
            this.checkBox_SaveToFlash.Text = "采集数据掉电保持";
            this.checkBox_SaveToFlash.UseVisualStyleBackColor = true;
            this.checkBox_SaveToFlash.Visible = false;
            // 
            // tbPnTrigerAddress
            // 
            this.tbPnTrigerAddress.Border.Class = "TextBoxBorder";
            this.tbPnTrigerAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbPnTrigerAddress.Location = new System.Drawing.Point(28, 196);
            this.tbPnTrigerAddress.MaxLength = 32;
            this.tbPnTrigerAddress.Name = "tbPnTrigerAddress";
            this.tbPnTrigerAddress.Size = new System.Drawing.Size(121, 21);
            this.tbPnTrigerAddress.TabIndex = 17;
            this.tbPnTrigerAddress.WordWrap = false;
            // 
            // OscilloscopeRightPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbPnTrigerAddress);
            this.Controls.Add(this.checkBox_SaveToFlash);
            this.Controls.Add(this.tbPnTrigerValue);
            this.Controls.Add(this.cbPnTrigerType);
            this.Controls.Add(this.btnReadSampelData);
            this.Controls.Add(this.progressBarSample);
            this.Controls.Add(this.tbTrigerDelay);
            this.Controls.Add(this.tbTrigerThreshold);
            this.Controls.Add(this.tbTimeBase);
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.btnStopSample);
            this.Controls.Add(this.btnStartSample);
            this.Controls.Add(this.btnManualTriger);
            this.Controls.Add(this.cbTrigerChannel);
            this.Controls.Add(this.cbTrigerCondition);
            this.Controls.Add(this.cbTrigerType);
            this.Controls.Add(this.cbChsCnt);
            this.Name = "OscilloscopeRightPane";
            this.Size = new System.Drawing.Size(179, 622);
            this.SizeChanged += new System.EventHandler(this.OscilloscopeRightPane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OscilloscopeRightPane_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeRightPane_MouseClick);
            this.MouseLeave += new System.EventHandler(this.OscilloscopeRightPane_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeRightPane_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeRightPane_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
