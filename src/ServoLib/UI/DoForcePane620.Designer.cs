using System.Windows.Forms;
using System.Drawing;

namespace ServoLib.UI
{
    partial class DoForcePane620
    {
        private int portWidth = 100;
        private int portHeight = 20;
        private int portSpace = 3;
        private int btnWidth = 32;

        private Image PortImage;
        private Image PortOnImage;
        private Image PortOffImage;
        private Image PortNaImage;

        private Rectangle DORect = new Rectangle();
        private Rectangle[] DOPortsRect;
        private DevComponents.DotNetBar.ButtonX[] DOONButtons;
        private DevComponents.DotNetBar.ButtonX[] DOOFFButtons;

        private string[] DONames;
        private bool[] DOPortsValue;

        private bool initialized = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonON_DO7 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO0 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO0 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO2 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO3 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO4 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO5 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO6 = new DevComponents.DotNetBar.ButtonX();
            this.buttonOFF_DO7 = new DevComponents.DotNetBar.ButtonX();
            this.cmdForce = new DevComponents.DotNetBar.Command(this.components);
            this.buttonOFF_DO8 = new DevComponents.DotNetBar.ButtonX();
            this.buttonON_DO8 = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // buttonON_DO7
            // 
            this.buttonON_DO7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO7.FocusCuesEnabled = false;
            this.buttonON_DO7.Location = new System.Drawing.Point(118, 36);
            this.buttonON_DO7.Name = "buttonON_DO7";
            this.buttonON_DO7.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO7.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO7.TabIndex = 0;
            this.buttonON_DO7.Text = "ON";
            // 
            // buttonON_DO6
            // 
            this.buttonON_DO6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO6.FocusCuesEnabled = false;
            this.buttonON_DO6.Location = new System.Drawing.Point(118, 59);
            this.buttonON_DO6.Name = "buttonON_DO6";
            this.buttonON_DO6.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO6.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO6.TabIndex = 1;
            this.buttonON_DO6.Text = "ON";
            // 
            // buttonON_DO4
            // 
            this.buttonON_DO4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO4.FocusCuesEnabled = false;
            this.buttonON_DO4.Location = new System.Drawing.Point(118, 105);
            this.buttonON_DO4.Name = "buttonON_DO4";
            this.buttonON_DO4.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO4.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO4.TabIndex = 3;
            this.buttonON_DO4.Text = "ON";
            // 
            // buttonON_DO5
            // 
            this.buttonON_DO5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO5.FocusCuesEnabled = false;
            this.buttonON_DO5.Location = new System.Drawing.Point(118, 82);
            this.buttonON_DO5.Name = "buttonON_DO5";
            this.buttonON_DO5.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO5.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO5.TabIndex = 2;
            this.buttonON_DO5.Text = "ON";
            // 
            // buttonON_DO0
            // 
            this.buttonON_DO0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO0.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO0.FocusCuesEnabled = false;
            this.buttonON_DO0.Location = new System.Drawing.Point(118, 197);
            this.buttonON_DO0.Name = "buttonON_DO0";
            this.buttonON_DO0.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO0.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO0.TabIndex = 7;
            this.buttonON_DO0.Text = "ON";
            // 
            // buttonON_DO1
            // 
            this.buttonON_DO1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO1.FocusCuesEnabled = false;
            this.buttonON_DO1.Location = new System.Drawing.Point(118, 174);
            this.buttonON_DO1.Name = "buttonON_DO1";
            this.buttonON_DO1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO1.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO1.TabIndex = 6;
            this.buttonON_DO1.Text = "ON";
            // 
            // buttonON_DO2
            // 
            this.buttonON_DO2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO2.FocusCuesEnabled = false;
            this.buttonON_DO2.Location = new System.Drawing.Point(118, 151);
            this.buttonON_DO2.Name = "buttonON_DO2";
            this.buttonON_DO2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO2.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO2.TabIndex = 5;
            this.buttonON_DO2.Text = "ON";
            // 
            // buttonON_DO3
            // 
            this.buttonON_DO3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO3.FocusCuesEnabled = false;
            this.buttonON_DO3.Location = new System.Drawing.Point(118, 128);
            this.buttonON_DO3.Name = "buttonON_DO3";
            this.buttonON_DO3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO3.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO3.TabIndex = 4;
            this.buttonON_DO3.Text = "ON";
            // 
            // buttonOFF_DO0
            // 
            this.buttonOFF_DO0.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO0.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO0.FocusCuesEnabled = false;
            this.buttonOFF_DO0.Location = new System.Drawing.Point(150, 197);
            this.buttonOFF_DO0.Name = "buttonOFF_DO0";
            this.buttonOFF_DO0.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO0.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO0.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO0.TabIndex = 15;
            this.buttonOFF_DO0.Text = "OFF";
            // 
            // buttonOFF_DO1
            // 
            this.buttonOFF_DO1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO1.FocusCuesEnabled = false;
            this.buttonOFF_DO1.Location = new System.Drawing.Point(150, 174);
            this.buttonOFF_DO1.Name = "buttonOFF_DO1";
            this.buttonOFF_DO1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO1.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO1.TabIndex = 14;
            this.buttonOFF_DO1.Text = "OFF";
            // 
            // buttonOFF_DO2
            // 
            this.buttonOFF_DO2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO2.FocusCuesEnabled = false;
            this.buttonOFF_DO2.Location = new System.Drawing.Point(150, 151);
            this.buttonOFF_DO2.Name = "buttonOFF_DO2";
            this.buttonOFF_DO2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO2.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO2.TabIndex = 13;
            this.buttonOFF_DO2.Text = "OFF";
            // 
            // buttonOFF_DO3
            // 
            this.buttonOFF_DO3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO3.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO3.FocusCuesEnabled = false;
            this.buttonOFF_DO3.Location = new System.Drawing.Point(150, 128);
            this.buttonOFF_DO3.Name = "buttonOFF_DO3";
            this.buttonOFF_DO3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO3.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO3.TabIndex = 12;
            this.buttonOFF_DO3.Text = "OFF";
            // 
            // buttonOFF_DO4
            // 
            this.buttonOFF_DO4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO4.FocusCuesEnabled = false;
            this.buttonOFF_DO4.Location = new System.Drawing.Point(150, 105);
            this.buttonOFF_DO4.Name = "buttonOFF_DO4";
            this.buttonOFF_DO4.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO4.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO4.TabIndex = 11;
            this.buttonOFF_DO4.Text = "OFF";
            // 
            // buttonOFF_DO5
            // 
            this.buttonOFF_DO5.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO5.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO5.FocusCuesEnabled = false;
            this.buttonOFF_DO5.Location = new System.Drawing.Point(150, 82);
            this.buttonOFF_DO5.Name = "buttonOFF_DO5";
            this.buttonOFF_DO5.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO5.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO5.TabIndex = 10;
            this.buttonOFF_DO5.Text = "OFF";
            // 
            // buttonOFF_DO6
            // 
            this.buttonOFF_DO6.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO6.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO6.FocusCuesEnabled = false;
            this.buttonOFF_DO6.Location = new System.Drawing.Point(150, 59);
            this.buttonOFF_DO6.Name = "buttonOFF_DO6";
            this.buttonOFF_DO6.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO6.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO6.TabIndex = 9;
            this.buttonOFF_DO6.Text = "OFF";
            // 
            // buttonOFF_DO7
            // 
            this.buttonOFF_DO7.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO7.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO7.FocusCuesEnabled = false;
            this.buttonOFF_DO7.Location = new System.Drawing.Point(150, 36);
            this.buttonOFF_DO7.Name = "buttonOFF_DO7";
            this.buttonOFF_DO7.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO7.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO7.TabIndex = 8;
            this.buttonOFF_DO7.Text = "OFF";
            // 
            // cmdForce
            // 
            this.cmdForce.Name = "cmdForce";
            this.cmdForce.Executed += new System.EventHandler(this.cmdForce_Executed);
            // 
            // buttonOFF_DO8
            // 
            this.buttonOFF_DO8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOFF_DO8.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOFF_DO8.FocusCuesEnabled = false;
            this.buttonOFF_DO8.Location = new System.Drawing.Point(150, 13);
            this.buttonOFF_DO8.Name = "buttonOFF_DO8";
            this.buttonOFF_DO8.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonOFF_DO8.Size = new System.Drawing.Size(32, 21);
            this.buttonOFF_DO8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonOFF_DO8.TabIndex = 19;
            this.buttonOFF_DO8.Text = "OFF";
            // 
            // buttonON_DO8
            // 
            this.buttonON_DO8.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonON_DO8.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonON_DO8.FocusCuesEnabled = false;
            this.buttonON_DO8.Location = new System.Drawing.Point(118, 13);
            this.buttonON_DO8.Name = "buttonON_DO8";
            this.buttonON_DO8.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor();
            this.buttonON_DO8.Size = new System.Drawing.Size(32, 21);
            this.buttonON_DO8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonON_DO8.TabIndex = 18;
            this.buttonON_DO8.Text = "ON";
            // 
            // DoForcePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOFF_DO8);
            this.Controls.Add(this.buttonON_DO8);
            this.Controls.Add(this.buttonOFF_DO0);
            this.Controls.Add(this.buttonOFF_DO1);
            this.Controls.Add(this.buttonOFF_DO2);
            this.Controls.Add(this.buttonOFF_DO3);
            this.Controls.Add(this.buttonOFF_DO4);
            this.Controls.Add(this.buttonOFF_DO5);
            this.Controls.Add(this.buttonOFF_DO6);
            this.Controls.Add(this.buttonOFF_DO7);
            this.Controls.Add(this.buttonON_DO0);
            this.Controls.Add(this.buttonON_DO1);
            this.Controls.Add(this.buttonON_DO2);
            this.Controls.Add(this.buttonON_DO3);
            this.Controls.Add(this.buttonON_DO4);
            this.Controls.Add(this.buttonON_DO5);
            this.Controls.Add(this.buttonON_DO6);
            this.Controls.Add(this.buttonON_DO7);
            this.Name = "DoForcePane620";
            this.Size = new System.Drawing.Size(572, 232);
            this.SizeChanged += new System.EventHandler(this.DoForcePane_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DoForcePane_Paint);
            this.ResumeLayout(false);

        }
        #endregion
        private DevComponents.DotNetBar.ButtonX buttonON_DO7;
        private DevComponents.DotNetBar.ButtonX buttonON_DO6;
        private DevComponents.DotNetBar.ButtonX buttonON_DO4;
        private DevComponents.DotNetBar.ButtonX buttonON_DO5;
        private DevComponents.DotNetBar.ButtonX buttonON_DO0;
        private DevComponents.DotNetBar.ButtonX buttonON_DO1;
        private DevComponents.DotNetBar.ButtonX buttonON_DO2;
        private DevComponents.DotNetBar.ButtonX buttonON_DO3;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO0;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO1;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO2;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO3;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO4;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO5;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO6;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO7;
        private DevComponents.DotNetBar.Command cmdForce;
        private DevComponents.DotNetBar.ButtonX buttonOFF_DO8;
        private DevComponents.DotNetBar.ButtonX buttonON_DO8;
    }
}
