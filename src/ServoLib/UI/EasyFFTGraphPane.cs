/*
 * Draws one float buffer as a line plot on a black, custom-painted user control, with a dotted 10
 * by 10 grid, numbered axes and a drag-selection box. Attach stores the data object and asks for a
 * repaint. Paint uses the buffer only once the read size has reached the full buffer size. The
 * SizeChanged handler computes three nested rectangles that Paint draws into, and they keep their
 * values between resizes. The mouse handlers share a button flag, an anchor point and the cursor
 * position, and each mouse move triggers a repaint that shows the box while the left button is
 * held.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class EasyFFTGraphPane : UserControl
    {
        public EasyFFTGraphPane()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Null until Attach is called. Paint then draws only the empty grid with a value scale of
        /// 0 to 1.
        /// </summary>
        private EasyFFTData theData = null;

        /// <summary>
        /// The spectrum of a whole read (ParamValueBuffer) is drawn; the X axis counts its values,
        /// the Y axis spans their range.
        /// </summary>
        public void Attach(EasyFFTData data)
        {
            theData = data;
            // Invalidate only queues a repaint. The buffer is read again at each Paint, so later
            // changes to its contents show on the next repaint.
            this.Invalidate();
        }

        /// <summary>
        /// True only between a left-button press and its release. The anchor holds where that press
        /// happened.
        /// </summary>
        private bool theLeftButtonDown = false;
        private Point theLeftButtonDownPosition = new Point();

        /// <summary>
        /// Latest cursor location, updated on every move whether or not a button is held.
        /// </summary>
        private Point theMousePosition = new Point();

        /// <summary>
        /// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make Paint draw the whole
        /// picture off-screen with no separate background erase, which avoids flicker on the
        /// frequent repaints from mouse moves. ResizeRedraw repaints everything on a resize.
        /// </summary>
        private void Initialize()
        {
            // 控件的样式
            this.SetStyle(ControlStyles.UserPaint    // 控件自己完成绘制，而不是windows完成
                | ControlStyles.ResizeRedraw    // 控件大小发生变化时，重绘
                | ControlStyles.SupportsTransparentBackColor    // 控件支持透明背景色
                | ControlStyles.AllPaintingInWmPaint    // 禁止擦除背景
                | ControlStyles.OptimizedDoubleBuffer,  // 双缓冲
                true);    // 设置以上值为true

            // 事件
            this.MouseDown += new MouseEventHandler( EasyFFTGraphPane_MouseDown );
            this.MouseMove += new MouseEventHandler( EasyFFTGraphPane_MouseMove );
            this.MouseUp += new MouseEventHandler( EasyFFTGraphPane_MouseUp );

            // 事件
            this.SizeChanged += new EventHandler(EasyFFTGraphPane_SizeChanged);

            // 事件
            this.Paint += new PaintEventHandler(EasyFFTGraphPane_Paint);
        }

        void EasyFFTGraphPane_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                theLeftButtonDown = true;
                theLeftButtonDownPosition = e.Location;
            }
        }

        void EasyFFTGraphPane_MouseMove(object sender, MouseEventArgs e)
        {
            theMousePosition = e.Location;
            if (theLeftButtonDown)
            {

            }
            else
            {
                // With no button held, the anchor follows the cursor, so both points match until a
                // drag begins.
                theLeftButtonDownPosition = theMousePosition;
            }
            // Repaints on every move, even without a drag. This is what keeps the selection box
            // following the cursor.
            this.Invalidate();
        }

        void EasyFFTGraphPane_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the flag is cleared here. The box vanishes at the next repaint, such as the
                // next mouse move.
                theLeftButtonDown = false;
            }
        }

        // 窗口大小变化
        private Rectangle backRect = new Rectangle();
        private Rectangle drawRect = new Rectangle();
        private Rectangle curveRect = new Rectangle();
        void EasyFFTGraphPane_SizeChanged(object sender, EventArgs e)
        {
            // One pixel comes off each size because DrawRectangle covers Width+1 by Height+1
            // pixels. Without it, the right and bottom border would fall outside the client area.
            backRect = this.ClientRectangle;
            backRect.Width--;
            backRect.Height--;

            drawRect = backRect;
            drawRect.Inflate(-10, -10);

            curveRect = drawRect;
            // Leaves 100 px on each side and 50 px above and below for the labels. For example, a
            // 719x433 client gives a backRect of 718x432, a drawRect at (10,10) sized 698x412, and
            // a curveRect at (110,60) sized 498x312.
            curveRect.Inflate(-100, -50);
        }

        void EasyFFTGraphPane_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.FillRectangle(Brushes.Black, backRect);
            g.DrawRectangle(Pens.RoyalBlue, backRect);

            g.DrawRectangle(Pens.Gray, drawRect);
            g.DrawRectangle(Pens.Gray, curveRect);

            // The buffer is used only when a full read has arrived. Otherwise the grid is drawn
            // alone.
            float[] values = (theData != null && theData.ReadByteSize >= EasyFFTData.ReadBufferSize) ? theData.ParamValueBuffer : null;
            float min = values != null ? values.Min() : 0f;
            // The 1e-6 floor keeps the range nonzero for the divisions below. For example, an
            // all-zero buffer gives a max of 1e-6 instead of 0.
            float max = values != null ? Math.Max(values.Max(), min + 1e-6f) : 1f;

            // 画坐标系
            Point axisZero = new Point(curveRect.Left, curveRect.Bottom);
            using (Pen pen = new Pen(Color.FromArgb(96, Color.White), 1.0f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                Point startPoint = new Point();
                Point endPoint = new Point();

                int theGridCountWidth = 10;
                // Runs i from 1 to 9, so only the interior lines are drawn. The outer border is
                // curveRect's own rectangle, drawn above.
                for (int i = 1; i < theGridCountWidth; i++)
                {
                    startPoint.X = axisZero.X + (int)((float)i * curveRect.Width / theGridCountWidth);
                    startPoint.Y = axisZero.Y;

                    endPoint.X = startPoint.X;
                    endPoint.Y = curveRect.Top;

                    g.DrawLine( pen, startPoint, endPoint );
                }

                int theGridCountHeight = 10;
                for (int i = 1; i < theGridCountHeight; i++)
                {
                    startPoint.X = axisZero.X;
                    startPoint.Y = axisZero.Y - (int)((float)i * curveRect.Height / theGridCountHeight);

                    endPoint.X = curveRect.Right;
                    endPoint.Y = startPoint.Y;

                    g.DrawLine(pen, startPoint, endPoint);
                }
            }

            using (Font dataFont = new Font( "Arial", 10, FontStyle.Regular ))
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Center;

                Rectangle textRect = new Rectangle();
                textRect.X = axisZero.X - 50;
                textRect.Y = axisZero.Y + 5;
                textRect.Width = 100;
                textRect.Height = 20;

                int theGridCount = 11;
                // Pixel distance between neighbouring X labels. For example, a width of 498 gives
                // 49.
                int theMinStep = (int)((float)curveRect.Width / (float)(theGridCount - 1));
                for (int i = 0; i < theGridCount; )
                {
                    // When a step plus 20 is under the 100 px label box, which means steps under
                    // 80 px, only even labels are drawn to avoid overlap. With 49 this gives
                    // labels 0, 2, 4, 6, 8 and 10.
                    if ( theMinStep + 20 < textRect.Width)
                    {
                        if (i % 2 == 0)
                        {
                            // Labels count ParamValueCount, not the buffer length. Integer
                            // division truncates each label.
                            g.DrawString((i * (EasyFFTData.ParamValueCount - 1) / (theGridCount - 1)).ToString(), dataFont, Brushes.Gray, textRect, stringFormat);
                        }
                    }
                    else
                    {
                        g.DrawString((i * (EasyFFTData.ParamValueCount - 1) / (theGridCount - 1)).ToString(), dataFont, Brushes.Gray, textRect, stringFormat);
                    }
                    
                    
                    i++;
                    // Centers the next 100 px box on the i-th tenth of the width.
                    textRect.X = axisZero.X + (int)((float)i * curveRect.Width / (theGridCount - 1)) - 50;
                }

                // The box's right edge sits on the curve area's left edge, and each label is
                // centered vertically on its grid line with the -10 offset.
                textRect.X = axisZero.X - 100;
                textRect.Y = axisZero.Y - 10;
                textRect.Width = 100;
                textRect.Height = 20;
                theGridCount = 11;
                for (int i = 0; i < theGridCount; )
                {
                    // Label 0 is at the bottom and shows min, and label 10 at the top shows max,
                    // each with eight decimals.
                    g.DrawString((min + i * (max - min) / (theGridCount - 1)).ToString("0.00000000"), dataFont, Brushes.Gray, textRect, stringFormat);
                    i++;
                    textRect.Y = axisZero.Y - (int)((float)i * curveRect.Height / (theGridCount - 1)) - 10;
                }

                stringFormat.Dispose();
            }

            if (values != null && curveRect.Width > 0)
            {
                PointF[] points = new PointF[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    // Spreads the points evenly so the first lands on Left and the last on Right.
                    // The value min maps to Bottom and max maps to Top.
                    points[i] = new PointF(curveRect.Left + (float)i * curveRect.Width / (values.Length - 1),
                        curveRect.Bottom - (values[i] - min) * curveRect.Height / (max - min));
                }
                g.DrawLines(Pens.Lime, points);
            }

            // 左键按下时绘制选择框
            if( theLeftButtonDown )
            {
                Rectangle theSample = new Rectangle();
                // Builds the box from the anchor and the cursor in any drag direction, so Width
                // and Height stay nonnegative. For example, an anchor at (50,50) with the cursor
                // at (20,80) gives X=20, Y=50, Width=30, Height=30.
                if (theMousePosition.X >= theLeftButtonDownPosition.X)
                {
                    if (theMousePosition.Y >= theLeftButtonDownPosition.Y)
                    {
                        theSample.Location = theLeftButtonDownPosition;
                        theSample.Width = theMousePosition.X - theLeftButtonDownPosition.X;
                        theSample.Height = theMousePosition.Y - theLeftButtonDownPosition.Y;
                    }
                    else
                    {
                        theSample.X = theLeftButtonDownPosition.X;
                        theSample.Y = theMousePosition.Y;
                        theSample.Width = theMousePosition.X - theLeftButtonDownPosition.X;
                        theSample.Height = theLeftButtonDownPosition.Y - theMousePosition.Y;
                    }
                }
                else
                {
                    if (theMousePosition.Y >= theLeftButtonDownPosition.Y)
                    {
                        theSample.X = theMousePosition.X;
                        theSample.Y = theLeftButtonDownPosition.Y;
                        theSample.Width = theLeftButtonDownPosition.X - theMousePosition.X;
                        theSample.Height = theMousePosition.Y - theLeftButtonDownPosition.Y;
                    }
                    else
                    {
                        theSample.Location = theMousePosition;
                        theSample.Width = theLeftButtonDownPosition.X - theMousePosition.X;
                        theSample.Height = theLeftButtonDownPosition.Y - theMousePosition.Y;
                    }
                }

                // Alpha 32 keeps the curve visible under the fill.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(32, Color.Red)))
                {
                    g.FillRectangle(brush, theSample);
                }

                using (Pen pen = new Pen(Color.Red, 1))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(pen, theSample);
                }
            }
        }
    }
}
