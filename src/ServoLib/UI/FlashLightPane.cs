/*
 * A small WinForms indicator light that scales one of two resource images into its client area,
 * inset by ImagePadding. The highlighted image is drawn only when State equals MaxState, and the
 * plain image for any other state. Setting State or ImagePadding invalidates the control so that
 * the Paint handler, wired in InitializeComponent, redraws it.
 */
namespace ServoLib.UI
{
    using DevComponents.DotNetBar;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 状态指示灯
    /// 用于指示特定系统运行状态
    /// </summary>
    public class FlashLightPane : UserControl
    {
        private System.Drawing.Image LightImage;
        private System.Drawing.Image LightHiImage;
        private int state = 0;
        private int maxState = 1;
        private Padding imagePadding = new Padding(1,1,1,1);
        private System.ComponentModel.IContainer components = null;

        public FlashLightPane()
        {
            this.InitializeComponent();
            InitializeStyle();
        }

        /// <summary>
        /// 设置指示灯状态
        /// 取值范围，0到MaxState，超出时回到0
        /// </summary>
        public int State
        {
            set 
            {
                this.state = value;
                // Only values above maxState wrap to 0, and negatives are stored unchanged; with
                // MaxState 1, setting 2 gives 0.
                if (this.state > this.maxState)
                {
                    this.state = 0;
                }
                this.Invalidate();
            }
            get { return this.state; }
        }

        /// <summary>
        /// 设置指示灯状态的最大值
        /// </summary>
        public int MaxState
        {
            // The current state is not rechecked here and no repaint is requested.
            set { this.maxState = value; }
            get { return this.maxState; }
        }

        /// <summary>
        /// 图标及控件外形矩形的衔接
        /// 四边的边距
        /// </summary>
        public Padding ImagePadding
        {
            set { this.imagePadding = value; this.Invalidate(); }
            get { return this.imagePadding; }
        }

        private void InitializeStyle()
        {
            // ResizeRedraw repaints the whole image after a resize, and double buffering avoids
            // flicker.
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);

            LightImage = Resource.BlueLight_16x16;
            LightHiImage = Resource.BlueLightHi_16x16;
        }

        private void FlashLightPane_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;
            // Example: a 24x24 control with padding 1 on every side gives a 21x21 rectangle, which
            // the next step moves to (1,1).
            rect.Width -= this.imagePadding.Horizontal + 1;
            rect.Height -= this.imagePadding.Vertical + 1;
            rect.Offset(this.imagePadding.Left, this.imagePadding.Top);
            e.Graphics.DrawImage(this.state == this.maxState ? this.LightHiImage : this.LightImage, rect);
        }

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
            this.SuspendLayout();
            // 
            // FlashLightPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FlashLightPane";
            this.Size = new System.Drawing.Size(24, 24);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FlashLightPane_Paint);
            this.ResumeLayout(false);

        }
    }
}
