/*
 * Draws a small status strip by hand: an optional description on the left and a right-aligned row
 * of `maxStateValue` lights, lit only at the index equal to `StateValue`. `DrawParams_Update`
 * computes the frame and light rectangles on construction, on each size change and when
 * `ImagePadding` is set. The paint handler only reads those rectangles. Setting `Description` or
 * `StateValue` just stores the value and invalidates, so the control repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ServoLib.UI
{
    public class DebugStatePane : UserControl
    {
        private Image BackImage;
        private Image LightImage;
        private Image LightHiImage;
        /// <summary>
        /// Set only at the end of the constructor, so painting is skipped until the images are
        /// loaded and the rectangles are computed.
        /// </summary>
        bool initialized = false;

        #region Properties

        private string description = "";
        /// <summary>
        /// -1 matches no light index from 0 to 4, so every light is drawn unlit.
        /// </summary>
        private int stateValue = -1;
        private int maxStateValue = 5;
        private int imagePadding = 4;

        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                Invalidate();
            }
        }

        public int StateValue
        {
            get { return stateValue; }
            set
            {
                stateValue = value;
                // Values above 5 wrap to 0. A value of 5 or any negative value is kept, and no
                // light is lit for it, because the paint loop only visits indices 0 to 4.
                if (stateValue > maxStateValue)
                {
                    stateValue = 0;
                }
                Invalidate();
            }
        }

        public int ImagePadding
        {
            get { return imagePadding; }
            set
            {
                imagePadding = value;
                // Padding changes the light size and position, so the rectangles are recomputed
                // before the repaint.
                DrawParams_Update();
                Invalidate();
            }
        }

        #endregion
        #region Constructor

        public DebugStatePane()
        {
            InitializeComponent();
            InitializeStyle();
            DrawParams_Update();
            initialized = true;
        }

        #endregion
        #region Private Methods
        private void InitializeStyle()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackImage = Resource.IoPortA;
            LightImage = Resource.BlueLight_16x16;
            LightHiImage = Resource.BlueLightHi_16x16;
        }

        private System.Drawing.Rectangle drawRect = new System.Drawing.Rectangle();
        private System.Drawing.Rectangle despRect = new System.Drawing.Rectangle();
        private System.Drawing.Rectangle lightRect = new System.Drawing.Rectangle();

        private void DrawParams_Update()
        {
            drawRect = ClientRectangle;
            // Shrinks the frame by one pixel because `DrawRectangle` covers Width+1 by Height+1
            // pixels, which keeps the border inside the client area.
            drawRect.Width--;
            drawRect.Height--;

            // Worked example for the default 188x19 size with padding 4: drawRect is 187x18, so
            // imageSize = 18 - 7 = 11.
            int imageSize = drawRect.Height - (imagePadding * 2 - 1);
            // Each light takes imageSize+1 pixels, and 5 is a right margin. For the default size:
            // left = 187 - 12*5 - 5 = 122 and top = 4, so the five 11x11 lights cover x = 122 to
            // 180.
            lightRect = new System.Drawing.Rectangle(drawRect.Right - (imageSize + 1) * maxStateValue - 5, drawRect.Top + imagePadding, imageSize, imageSize);

        }

        #endregion

        private void DebugStatePane_SizeChanged(object sender, EventArgs e)
        {
            DrawParams_Update();
        }

        private void DebugStatePane_Paint(object sender, PaintEventArgs e)
        {
            if (!initialized) return;
            Graphics g = e.Graphics;
            g.DrawImage(Resource.IoPortA, drawRect);
            g.DrawRectangle(System.Drawing.Pens.LightSteelBlue, drawRect);

            #region 状态描述
            if (!string.IsNullOrEmpty(description))
            {
                string msg = description;
                System.Drawing.SizeF msgSize = g.MeasureString(msg, Font);

                // Centres the text on the control's vertical middle, and the offset below moves it
                // 2 pixels lower.
                int drawDespTop = drawRect.Top + drawRect.Height / 2;
                // The box starts at the left edge and is 10 pixels wider than the measured text,
                // and the text is centred horizontally inside it.
                despRect = new Rectangle(drawRect.Left, drawDespTop - (int)msgSize.Height / 2, (int)msgSize.Width + 10, (int)msgSize.Height);


                StringFormat drawFormat_Desp = new StringFormat();
                drawFormat_Desp.Alignment = StringAlignment.Center;
                drawFormat_Desp.LineAlignment = StringAlignment.Near;
                despRect.Offset(0, 2);

                g.DrawString(msg, Font, System.Drawing.Brushes.Black, despRect, drawFormat_Desp);

                // A new `StringFormat` is created on each paint, so it is disposed here.
                drawFormat_Desp.Dispose();
            }
            #endregion

            #region 状态指示

            // Works on a copy, so `lightRect` stays fixed across paints. Each step moves right by
            // Width+1, which matches the slot width used in `DrawParams_Update`.
            Rectangle drawLightRect = lightRect;
            for (int i = 0; i < maxStateValue; i++)
            {
                if (i == stateValue)
                {
                    g.DrawImage(LightHiImage, drawLightRect);
                }
                else
                {
                    g.DrawImage(LightImage, drawLightRect);
                }
                drawLightRect.Offset(drawLightRect.Width + 1, 0);
            }
            #endregion
        }


        #region 组件设计器生成的代码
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

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DebugStatePane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DebugStatePane";
            this.Size = new System.Drawing.Size(188, 19);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DebugStatePane_Paint);
            this.SizeChanged += new System.EventHandler(this.DebugStatePane_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
