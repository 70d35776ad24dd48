namespace ServoLib.UI
{
    partial class MotionDebugPane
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
            this.buttonStart = new DevComponents.DotNetBar.ButtonX();
            this.buttonStop = new DevComponents.DotNetBar.ButtonX();
            this.buttonNJog = new DevComponents.DotNetBar.ButtonX();
            this.buttonPJog = new DevComponents.DotNetBar.ButtonX();
            this.buttonRE = new DevComponents.DotNetBar.ButtonX();
            this.buttonRZ = new DevComponents.DotNetBar.ButtonX();
            this.tooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // buttonStart
            // 
            this.buttonStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStart.CallBasePaintBackground = true;
            this.buttonStart.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonStart.Location = new System.Drawing.Point(327, 23);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(120, 22);
            this.buttonStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonStart.TabIndex = 0;
            this.buttonStart.Text = "START";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStop.CallBasePaintBackground = true;
            this.buttonStop.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonStop.Location = new System.Drawing.Point(327, 56);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(120, 22);
            this.buttonStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonStop.TabIndex = 1;
            this.buttonStop.Text = "STOP";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonNJog
            // 
            this.buttonNJog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonNJog.CallBasePaintBackground = true;
            this.buttonNJog.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonNJog.Location = new System.Drawing.Point(327, 122);
            this.buttonNJog.Name = "buttonNJog";
            this.buttonNJog.Size = new System.Drawing.Size(120, 22);
            this.buttonNJog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonNJog.TabIndex = 3;
            this.buttonNJog.Text = "反向点动";
            this.buttonNJog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNJog_MouseDown);
            this.buttonNJog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonNJog_MouseUp);
            // 
            // buttonPJog
            // 
            this.buttonPJog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonPJog.CallBasePaintBackground = true;
            this.buttonPJog.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonPJog.Location = new System.Drawing.Point(327, 89);
            this.buttonPJog.Name = "buttonPJog";
            this.buttonPJog.Size = new System.Drawing.Size(120, 22);
            this.buttonPJog.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonPJog.TabIndex = 2;
            this.buttonPJog.Text = "正向点动";
            this.buttonPJog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPJog_MouseDown);
            this.buttonPJog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonPJog_MouseUp);
            // 
            // buttonRE
            // 
            this.buttonRE.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRE.CallBasePaintBackground = true;
            this.buttonRE.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonRE.Location = new System.Drawing.Point(327, 188);
            this.buttonRE.Name = "buttonRE";
            this.buttonRE.Size = new System.Drawing.Size(120, 22);
            this.buttonRE.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonRE.TabIndex = 5;
            this.buttonRE.Text = "错误复位";
            this.buttonRE.Click += new System.EventHandler(this.buttonRE_Click);
            // 
            // buttonRZ
            // 
            this.buttonRZ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonRZ.CallBasePaintBackground = true;
            this.buttonRZ.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonRZ.Location = new System.Drawing.Point(327, 155);
            this.buttonRZ.Name = "buttonRZ";
            this.buttonRZ.Size = new System.Drawing.Size(120, 22);
            this.buttonRZ.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonRZ.TabIndex = 4;
            this.buttonRZ.Text = "归零";
            this.buttonRZ.Click += new System.EventHandler(this.buttonRZ_Click);
            // 
            // tooltip
            // 
            this.tooltip.LicenseKey = "YOUR-LICENSE-KEY";
            this.tooltip.MinimumTooltipSize = new System.Drawing.Size(0, 0);
            // 
            // MotionDebugPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonRE);
            this.Controls.Add(this.buttonRZ);
            this.Controls.Add(this.buttonNJog);
            this.Controls.Add(this.buttonPJog);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonStart);
            this.Name = "MotionDebugPane";
            this.Size = new System.Drawing.Size(494, 240);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MotionDebugPane_Paint);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MotionDebugPane_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonStart;
        private DevComponents.DotNetBar.ButtonX buttonStop;
        private DevComponents.DotNetBar.ButtonX buttonNJog;
        private DevComponents.DotNetBar.ButtonX buttonPJog;
        private DevComponents.DotNetBar.ButtonX buttonRE;
        private DevComponents.DotNetBar.ButtonX buttonRZ;
        private DevComponents.DotNetBar.SuperTooltip tooltip;
    }
}
