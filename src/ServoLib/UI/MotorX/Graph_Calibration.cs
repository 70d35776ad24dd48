/*
 * Draws a calibration progress display on a docked picture box: a vertical chart of step boxes on
 * the right and, on the left, a motor drawing with a header naming the current state. LoadState or
 * LoadState2 fill the shared step list with six or seven localized steps. ChangeState stores the
 * current index and recolors every step, and each repaint draws the chart and then the motor from
 * that list and index. Negative indexes stand for error, idle and cancel conditions rather than
 * steps. While a run or find step is current, each paint restarts a 16 ms timer whose tick
 * repaints again, turning the motor one degree per frame.
 */
namespace ServoLib.UI.MotorX {
    using ServoLib.UI.LanguageX;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

    /// <summary>
    /// The paint path reads the step list, the current index and the rotation angle, and starts or
    /// stops the timer; state changes invalidate pictureBox1 rather than the control itself.
    /// </summary>
    public class Graph_Calibration : UserControl
    {
        /// <summary>
        /// Never started here; DrawCurrentState2 stops it at the start of every paint and restarts
        /// it only in its two rotating branches, so ticks continue only while a run or find step is
        /// shown.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Ordered steps whose positions are the indexes ChangeState compares against. Every Brush
        /// in it must be a SolidBrush because DrawFlowImage casts it to read the color.
        /// </summary>
        private List<PoleState> stateList = new List<PoleState>();
        /// <summary>
        /// Index into stateList when 0 or greater. Otherwise DrawCurrentState2 maps -1 to
        /// Motor_Idle, -2 to Motor_Cancelled, -3 to Motor_CalibrationException, -4 to
        /// Motor_CommError and -5 to Motor_CancelledIdentification. Starts at -1, so the first
        /// paint shows the idle message.
        /// </summary>
        private int currentStateIdx = -1;
        /// <summary>
        /// Rotation angle in degrees for the animated motor, reduced modulo 360 before each
        /// one-degree step so it stays between -360 and 360. Example: -359 % 360 is -359, and minus
        /// 1 gives -360; the next paint's modulo yields 0, and the step then gives -1.
        /// </summary>
        private float arc_init = 0;
        private float mult = 1;
        private int moveX = 0;
        private int moveY = 0;
        private Point mouseDownPoint = new Point();
        private bool isMove = false;

        #region Designer
        
        /// <summary>
        /// Docked to fill panel1, which fills the control; all drawing happens in this box's Paint
        /// handler.
        /// </summary>
        private PictureBox pictureBox1;
        private Panel panel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion Designer

        #region Constructor

        public Graph_Calibration()
        {
            // Must run before LoadState, whose Invalidate call needs pictureBox1 to exist.
            InitializeComponent();
            // Starts with the six-step list; callers switch to the seven-step list with
            // LoadState2.
            LoadState();
            this.DoubleBuffered = true;
            pictureBox1.Paint += new PaintEventHandler(pictureBox1_Paint);
            // Scrolling and wheel events on the control only queue a repaint; they change no
            // drawing state.
            this.Scroll += new ScrollEventHandler(control_Scroll);
            this.MouseWheel += new MouseEventHandler(control_MouseWheel);
            // Created stopped; the first Start comes from a paint that shows a rotating step. 16
            // ms gives roughly 60 repaints a second, so the motor turns about 60 degrees a second.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 16;
            timer.Tick += new EventHandler(Timer_Tick);
        }
        #endregion Constructor 

        /// <summary>
        /// Only invalidates. Whether the timer keeps running is decided by the paint that follows.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            pictureBox1.Invalidate();
        }

        private void control_MouseWheel(object sender, MouseEventArgs e)
        {
            pictureBox1.Invalidate();
        }

        private void control_Scroll(object sender, ScrollEventArgs e)
        {
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Stores the index, recolors each step by comparing its position with the index, then
        /// queues a repaint. The index is not checked against the list size. A negative value
        /// outside the listed codes, such as -6, reaches the last branch and leaves every step
        /// light gray. An index at or beyond Count marks all steps sky blue, and in both cases the
        /// header falls back to the idle message.
        /// </summary>
        public void ChangeState(int stateIndex)
        {
            currentStateIdx = stateIndex;
            if (stateIndex == -3 || stateIndex == -4)//校准异常、通讯异常
            {
                // The error codes paint every step red, so the chart no longer shows which step
                // had been reached.
                for (int i = 0; i < stateList.Count; i++)
                {
                    stateList[i].Brush = new SolidBrush(Color.Red);
                }
                this.pictureBox1.Invalidate();
            }
            else if (stateIndex == -1 || stateIndex == -2 || stateIndex == -5)//取消、空闲、取消辨识
            {
                // Idle and cancel codes reset every step to light gray.
                for (int i = 0; i < stateList.Count; i++)
                {
                    stateList[i].Brush = new SolidBrush(Color.LightGray);
                }
                this.pictureBox1.Invalidate();
            }
            else
            {
                // Steps before the index turn sky blue, the step at the index turns cornflower
                // blue and later steps turn light gray. Example with the seven-step list and index
                // 3: entries 0–2 are sky blue, entry 3 is cornflower blue and entries 4–6 are
                // light gray.
                for (int i = 0; i < stateList.Count; i++)
                {
                    if (i == stateIndex)
                    {
                        stateList[i].Brush = new SolidBrush(Color.CornflowerBlue);
                    }
                    else if (i < stateIndex)
                    {
                        stateList[i].Brush = new SolidBrush(Color.SkyBlue);
                    }
                    else if (i > stateIndex)
                    {
                        stateList[i].Brush = new SolidBrush(Color.LightGray);
                    }
                }
                this.pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// Replaces the list with six localized steps, all light gray. currentStateIdx is left
        /// unchanged and colors are not reapplied, so the chart stays gray until the next
        /// ChangeState. Messages are looked up once here, so DrawCurrentState2's text comparisons
        /// match only while the language in effect at this call is still current.
        /// </summary>
        public void LoadState()
        {
            if (stateList.Count != 0)
            {
                stateList.Clear();
            }
            // List order defines the indexes, from Motor_StateInitialize at 0 to
            // Motor_StateCalibrationComplete at 5.
            stateList.Add(new PoleState(GetCommonString("Motor_StateInitialize"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateRunPositive"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateFindZpPositive"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateRunNegative"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateFindZpNegative"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateCalibrationComplete"), new SolidBrush(Color.LightGray)));
            this.pictureBox1.Invalidate();
        }

        /// <summary>
        /// Same as LoadState, but with Motor_DirectionIdentification at index 0, which shifts every
        /// other step up by one. Motor_StateCalibrationComplete is index 5 after LoadState and
        /// index 6 after this, so indexes passed to ChangeState must match the list last loaded.
        /// </summary>
        public void LoadState2()
        {
            if(stateList.Count!=0)
            {
                 stateList.Clear();
            }
            stateList.Add(new PoleState(GetCommonString("Motor_DirectionIdentification"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateInitialize"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateRunPositive"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateFindZpPositive"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateRunNegative"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateFindZpNegative"), new SolidBrush(Color.LightGray)));
            stateList.Add(new PoleState(GetCommonString("Motor_StateCalibrationComplete"), new SolidBrush(Color.LightGray)));
            this.pictureBox1.Invalidate();
        }

        /// <summary>
        /// Draws the step chart first and the motor panel second; the motor panel's call also
        /// decides whether the animation timer keeps running.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.DrawFlowImage(g);
            this.DrawCurrentState2(g);
        }

        /// <summary>
        /// Lays out one row per step, 50 px apart from y = 30: a 15 px circle at x = 280 and a 170
        /// × 30 box at x = 310, both filled with the step's brush. From the second row on, a dashed
        /// arrow joins the previous circle to this one and a chevron marks the gap between the
        /// boxes. With six steps the last circle sits at y = 280.
        /// </summary>
        private void DrawFlowImage(Graphics g)
        {
            Rectangle ellipseRect = new Rectangle(280, 30, 15, 15);
            Rectangle roundRect = new Rectangle(310, 27, 170, 30);
            Pen pen = new Pen(Color.Gray);
            pen.DashStyle = DashStyle.Dash;
            // Filled arrow cap, 2 wide and 3 high, reused on every connector because the same pen
            // serves the whole loop.
            AdjustableArrowCap acap = new AdjustableArrowCap(2, 3, true);
            pen.CustomEndCap = acap;
            for (int i = 0; i < stateList.Count; i++)
            {
                g.FillEllipse(stateList[i].Brush, ellipseRect);
                DrawRoundRect(g, roundRect, stateList[i].Message, stateList[i].Brush);

                // A connector takes the color of the step it leads into, so the line into the
                // current step is cornflower blue.
                pen.Color = ((SolidBrush)stateList[i].Brush).Color;
                int dy = 50;
                if (i > 0)
                {
                    // Runs vertically through the circles' centre at x = 280 + 7 = 287. It goes
                    // from the previous circle's bottom (Y - 50 + 15) to this circle's bottom (Y +
                    // 15), so the arrowhead lands over the circle just filled.
                    g.DrawLine(pen, ellipseRect.X + ellipseRect.Width / 2, ellipseRect.Y - dy + ellipseRect.Height, ellipseRect.X + ellipseRect.Width / 2, ellipseRect.Y - dy + ellipseRect.Height + dy);
                    // Chevron box at x = 310 + 170 * 3 / 8 = 373, 42 wide and 10 high. Its top is
                    // at Y - 50 + 37 = Y - 13, which is 7 px below the previous box's bottom edge
                    // at Y - 20.
                    DrawCap(g, new Rectangle(roundRect.X + roundRect.Width * 3 / 8, roundRect.Y - dy + roundRect.Height * 5 / 4, roundRect.Width / 4, roundRect.Height / 3), pen.Color);
                }
                // Both rectangles advance by the same dy after drawing, and the connector
                // arithmetic above assumes this 50 px step.
                ellipseRect.Y += dy;
                roundRect.Y += dy;
            }
        }

        private void DrawCurrentState(Graphics g)
        {
            this.timer.Stop();
            Font font = new Font("微软雅黑", 13f, FontStyle.Bold);
            string message = GetCommonString("Motor_Idle");
            if (currentStateIdx >= 0 && currentStateIdx < stateList.Count)
            {
                message = stateList[currentStateIdx].Message;
            }
            else if (currentStateIdx == -2)
            {
                message = GetCommonString("Motor_Cancelled");
            }
            else if (currentStateIdx == -3)
            {
                message = GetCommonString("Motor_CalibrationException");
            }
            else if (currentStateIdx == -4)
            {
                message = GetCommonString("Motor_CommError");
            }
            else
            {
                message = GetCommonString("Motor_Idle");
            }

            SizeF size = g.MeasureString(GetCommonString("Motor_CurrentState") + ":" + message, font);

            Rectangle ellipseRect = new Rectangle(80, (int)(size.Height) + 80, 60, 60);
            Pen pen = new Pen(Color.Black, 2);
            int dis = 60;
            Rectangle roundRect = new Rectangle(ellipseRect.X - dis / 2, ellipseRect.Y - dis / 2, ellipseRect.Width + dis, ellipseRect.Height + dis);
            Point pt = new Point(roundRect.X + (int)(roundRect.Width - size.Width) / 2, roundRect.Y - (int)size.Height - 20);

            DrawRoundRect(g, roundRect, 2, Color.Black, new SolidBrush(Color.Silver));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.X + 3, roundRect.Y + 3, 15, 15));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.Right - 15 - 3, roundRect.Y + 3, 15, 15));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.Right - 15 - 3, roundRect.Bottom - 15 - 3, 15, 15));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.X + 3, roundRect.Bottom - 15 - 3, 15, 15));

            g.FillEllipse(Brushes.Black, new Rectangle(ellipseRect.X + ellipseRect.Width / 5, ellipseRect.Y + ellipseRect.Height / 5, ellipseRect.Width * 3 / 5, ellipseRect.Height * 3 / 5));
            g.FillEllipse(Brushes.Gray, new Rectangle(ellipseRect.X + ellipseRect.Width * 7 / 20, ellipseRect.Y + ellipseRect.Height * 7 / 20, ellipseRect.Width * 3 / 10, ellipseRect.Height * 3 / 10));

            int dis2 = dis * 2 / 3;
            g.DrawEllipse(new Pen(Color.LightGray, 8), new Rectangle(ellipseRect.X - dis2 / 2, ellipseRect.Y - dis2 / 2, ellipseRect.Width + dis2, ellipseRect.Height + dis2));
            int dis3 = dis / 4;
            g.DrawEllipse(new Pen(Color.LightGray, 8), new Rectangle(ellipseRect.X - dis3 / 2, ellipseRect.Y - dis3 / 2, ellipseRect.Width + dis3, ellipseRect.Height + dis3));

            if (message == GetCommonString("Motor_CalibrationException") || message == GetCommonString("Motor_CommError"))
            {
                g.DrawString(GetCommonString("Motor_CurrentState") + ":" + message, font, Brushes.Red, pt);
                g.DrawArc(new Pen(Color.Red, 3), ellipseRect, 0, 360);
                return;
            }

            if (message == GetCommonString("Motor_Idle") || message == GetCommonString("Motor_Cancelled"))
            {
                SizeF singleArrowSize = g.MeasureString(GetCommonString("Motor_Shaft"), new Font("微软雅黑", 12f, FontStyle.Regular));
                g.DrawString(GetCommonString("Motor_CurrentState") + ":" + message, font, Brushes.Gray, pt);
                g.DrawLines(new Pen(Color.Black), new Point[] {
                    new Point(roundRect.X+roundRect.Width/2,roundRect.Y+roundRect.Height*3/5),
                    new Point(roundRect.X+roundRect.Width*2/3,roundRect.Y+roundRect.Height+30),
                    new Point(roundRect.X+roundRect.Width*2/3+(int)singleArrowSize.Width,roundRect.Y+roundRect.Height+30)
                });
                g.DrawString(GetCommonString("Motor_Shaft"), new Font("微软雅黑", 12f, FontStyle.Regular), Brushes.Black, new PointF(roundRect.X + roundRect.Width * 2 / 3, roundRect.Y + roundRect.Height + 30 - singleArrowSize.Height));
                return;
            }

            g.DrawString(GetCommonString("Motor_CurrentState") + ":" + message, font, Brushes.CornflowerBlue, pt);

            AdjustableArrowCap cap = new AdjustableArrowCap(2, 3, true);
            if (message == stateList[0].Message)
            {
                g.DrawArc(new Pen(Color.Black, 3), ellipseRect, 0, 360);
            }
            else if (message == stateList[5].Message)
            {
                g.DrawArc(new Pen(Color.Black, 3), ellipseRect, 0, 360);
            }
            else if (message == stateList[1].Message || message == stateList[2].Message)
            {
                pen.CustomStartCap = cap;
                g.DrawArc(pen, ellipseRect, arc_init - 45, 315);
                g.DrawPie(Pens.Silver, new Rectangle(ellipseRect.X + ellipseRect.Width / 5, ellipseRect.Y + ellipseRect.Height / 5, ellipseRect.Width * 3 / 5, ellipseRect.Height * 3 / 5), arc_init - 45, 360);
                g.FillEllipse(Brushes.Gray, new Rectangle(ellipseRect.X + ellipseRect.Width * 7 / 20, ellipseRect.Y + ellipseRect.Height * 7 / 20, ellipseRect.Width * 3 / 10, ellipseRect.Height * 3 / 10));
                arc_init %= 360.0f;
                arc_init = arc_init - 1;
                this.timer.Start();
            }
            else if (message == stateList[3].Message || message == stateList[4].Message)
            {
                pen.CustomEndCap = cap;
                g.DrawArc(pen, ellipseRect, arc_init - 45, 315);
                g.DrawPie(Pens.Silver, new Rectangle(ellipseRect.X + ellipseRect.Width / 5, ellipseRect.Y + ellipseRect.Height / 5, ellipseRect.Width * 3 / 5, ellipseRect.Height * 3 / 5), arc_init - 90, 360);
                g.FillEllipse(Brushes.Gray, new Rectangle(ellipseRect.X + ellipseRect.Width * 7 / 20, ellipseRect.Y + ellipseRect.Height * 7 / 20, ellipseRect.Width * 3 / 10, ellipseRect.Height * 3 / 10));
                arc_init %= 360.0f;
                arc_init = arc_init + 1;
                this.timer.Start();
            }
        }

        /// <summary>
        /// Maps currentStateIdx to a message, draws the fixed motor panel, then chooses a look by
        /// comparing the message text. The two error strings give red, and idle, cancel and
        /// identification give gray with a shaft label. Initialize and complete give a plain black
        /// ring, and the run and find steps give a rotating arrow with a turning spoke. An index
        /// that is neither in range nor one of -1 to -5 keeps the default idle message.
        /// </summary>
        private void DrawCurrentState2(Graphics g)
        {
            // Stopping first means any paint that no longer shows a rotating step ends the
            // animation; the rotating branches restart the timer.
            this.timer.Stop();
            Font font = new Font("微软雅黑", 13f, FontStyle.Bold);
            string message = GetCommonString("Motor_Idle");
            // Step indexes take the step's stored text, so with the LoadState2 list, index 0
            // yields the identification message and lands in the gray branch.
            if (currentStateIdx >= 0 && currentStateIdx < stateList.Count)
            {
                message = stateList[currentStateIdx].Message;
            }
            else if (currentStateIdx == -2)
            {
                message = GetCommonString("Motor_Cancelled");
            }
            else if (currentStateIdx == -3)
            {
                message = GetCommonString("Motor_CalibrationException");
            }
            else if (currentStateIdx == -4)
            {
                message = GetCommonString("Motor_CommError");
            }
            else if (currentStateIdx == -1)
            {
                message = GetCommonString("Motor_Idle");
            }
            else if (currentStateIdx == -5)
            {
                message = GetCommonString("Motor_CancelledIdentification");
            }

            SizeF size = g.MeasureString(GetCommonString("Motor_CurrentState") + ":" + message, font);

            // Layout derives from the header height h: the motor circle is 60 × 60 at (80, h +
            // 80), and the box is inflated by 30 per side to (50, h + 50, 120, 120). The header is
            // centred over the box at y = h + 50 - h - 20, which is always 30 whatever the font
            // height.
            Rectangle ellipseRect = new Rectangle(80, (int)(size.Height) + 80, 60, 60);
            Pen pen = new Pen(Color.Black, 2);
            int dis = 60;
            Rectangle roundRect = new Rectangle(ellipseRect.X - dis / 2, ellipseRect.Y - dis / 2, ellipseRect.Width + dis, ellipseRect.Height + dis);
            Point pt = new Point(roundRect.X + (int)(roundRect.Width - size.Width) / 2, roundRect.Y - (int)size.Height - 20);

            DrawRoundRect(g, roundRect, 2, Color.Black, new SolidBrush(Color.Silver));
            // White 15 px dots inset 3 px in each corner of the box.
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.X + 3, roundRect.Y + 3, 15, 15));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.Right - 15 - 3, roundRect.Y + 3, 15, 15));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.Right - 15 - 3, roundRect.Bottom - 15 - 3, 15, 15));
            g.FillEllipse(new SolidBrush(Color.White), new Rectangle(roundRect.X + 3, roundRect.Bottom - 15 - 3, 15, 15));

            // Black disk inset by a fifth (12 px offset, 36 × 36) and gray hub inset by 7/20 (21
            // px offset, 18 × 18); the rotating branches redraw the hub so it stays above their
            // spoke.
            g.FillEllipse(Brushes.Black, new Rectangle(ellipseRect.X + ellipseRect.Width / 5, ellipseRect.Y + ellipseRect.Height / 5, ellipseRect.Width * 3 / 5, ellipseRect.Height * 3 / 5));
            g.FillEllipse(Brushes.Gray, new Rectangle(ellipseRect.X + ellipseRect.Width * 7 / 20, ellipseRect.Y + ellipseRect.Height * 7 / 20, ellipseRect.Width * 3 / 10, ellipseRect.Height * 3 / 10));

            // Two light-gray rings 8 px thick: dis2 = 40 grows the circle by 20 px per side to 100
            // × 100, and dis3 = 15 grows it by 7 px per side to 75 wide.
            int dis2 = dis * 2 / 3;
            g.DrawEllipse(new Pen(Color.LightGray, 8), new Rectangle(ellipseRect.X - dis2 / 2, ellipseRect.Y - dis2 / 2, ellipseRect.Width + dis2, ellipseRect.Height + dis2));
            int dis3 = dis / 4;
            g.DrawEllipse(new Pen(Color.LightGray, 8), new Rectangle(ellipseRect.X - dis3 / 2, ellipseRect.Y - dis3 / 2, ellipseRect.Width + dis3, ellipseRect.Height + dis3));

            // Error strings give red header text and a full red circle, then return with the timer
            // still stopped, so the motor stops turning.
            if (message == GetCommonString("Motor_CalibrationException") || message == GetCommonString("Motor_CommError"))
            {
                g.DrawString(GetCommonString("Motor_CurrentState") + ":" + message, font, Brushes.Red, pt);
                g.DrawArc(new Pen(Color.Red, 3), ellipseRect, 0, 360);
                return;
            }

            // Non-running states draw a gray header and a leader line. The line starts inside the
            // box at 60 px across and 72 px down, drops to 30 px below the box, then runs right
            // for the label's measured width, and the shaft label sits on it.
            if (message == GetCommonString("Motor_Idle") || message == GetCommonString("Motor_Cancelled") || message == GetCommonString("Motor_DirectionIdentification")||message== GetCommonString("Motor_CancelledIdentification"))
            {
                SizeF singleArrowSize = g.MeasureString(GetCommonString("Motor_Shaft"), new Font("微软雅黑", 12f, FontStyle.Regular));
                g.DrawString(GetCommonString("Motor_CurrentState") + ":" + message, font, Brushes.Gray, pt);
                g.DrawLines(new Pen(Color.Black), new Point[] {
                    new Point(roundRect.X+roundRect.Width/2,roundRect.Y+roundRect.Height*3/5),
                    new Point(roundRect.X+roundRect.Width*2/3,roundRect.Y+roundRect.Height+30),
                    new Point(roundRect.X+roundRect.Width*2/3+(int)singleArrowSize.Width,roundRect.Y+roundRect.Height+30)
                });
                g.DrawString(GetCommonString("Motor_Shaft"), new Font("微软雅黑", 12f, FontStyle.Regular), Brushes.Black, new PointF(roundRect.X + roundRect.Width * 2 / 3, roundRect.Y + roundRect.Height + 30 - singleArrowSize.Height));
                return;
            }

            g.DrawString(GetCommonString("Motor_CurrentState") + ":" + message, font, Brushes.CornflowerBlue, pt);

            AdjustableArrowCap cap = new AdjustableArrowCap(2, 3, true);
            // Initialize and complete draw a static black ring; the timer stays stopped.
            if (message == GetCommonString("Motor_StateInitialize"))
            {
                g.DrawArc(new Pen(Color.Black, 3), ellipseRect, 0, 360);
            }
            else if (message == GetCommonString("Motor_StateCalibrationComplete"))
            {
                g.DrawArc(new Pen(Color.Black, 3), ellipseRect, 0, 360);
            }
            else if (message == GetCommonString("Motor_StateRunPositive") || message == GetCommonString("Motor_StateFindZpPositive"))
            {
                pen.CustomStartCap = cap;
                g.DrawArc(pen, ellipseRect, arc_init - 45, 315);
                g.DrawPie(Pens.Silver, new Rectangle(ellipseRect.X + ellipseRect.Width / 5, ellipseRect.Y + ellipseRect.Height / 5, ellipseRect.Width * 3 / 5, ellipseRect.Height * 3 / 5), arc_init - 45, 360);
                g.FillEllipse(Brushes.Gray, new Rectangle(ellipseRect.X + ellipseRect.Width * 7 / 20, ellipseRect.Y + ellipseRect.Height * 7 / 20, ellipseRect.Width * 3 / 10, ellipseRect.Height * 3 / 10));
                arc_init %= 360.0f;
                arc_init = arc_init - 1;
                this.timer.Start();
            }
            else if (message == GetCommonString("Motor_StateRunNegative") || message == GetCommonString("Motor_StateFindZpNegative"))
            {
                pen.CustomEndCap = cap;
                g.DrawArc(pen, ellipseRect, arc_init - 45, 315);
                g.DrawPie(Pens.Silver, new Rectangle(ellipseRect.X + ellipseRect.Width / 5, ellipseRect.Y + ellipseRect.Height / 5, ellipseRect.Width * 3 / 5, ellipseRect.Height * 3 / 5), arc_init - 90, 360);
                g.FillEllipse(Brushes.Gray, new Rectangle(ellipseRect.X + ellipseRect.Width * 7 / 20, ellipseRect.Y + ellipseRect.Height * 7 / 20, ellipseRect.Width * 3 / 10, ellipseRect.Height * 3 / 10));
                arc_init %= 360.0f;
                arc_init = arc_init + 1;
                this.timer.Start();
            }
        }

        /// <summary>
        /// Draws an open V as a 2 px line in the given color, from the top-left corner down to the
        /// bottom centre and back up to the top-right corner.
        /// </summary>
        private void DrawCap(Graphics g, Rectangle r, Color clr)
        {
            g.DrawLines(new Pen(clr, 2f), new Point[] { new Point(r.X, r.Y), new Point(r.X + r.Width / 2, r.Y + r.Height), new Point(r.X + r.Width, r.Y) });
        }

        /// <summary>
        /// Builds a closed path clockwise from the top-left corner with a 10 px corner radius (20
        /// px arc boxes), outlines it in 2 px black, fills it, then centres the message in black.
        /// The fill comes after the outline and covers its inner half. A null brush skips the fill
        /// and a null message skips the text. Widths or heights below 20 make the corner arcs
        /// overlap.
        /// </summary>
        private void DrawRoundRect(Graphics g, Rectangle rect, string message, Brush brush)
        {
            int radius = 10;
            GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.StartFigure();
            path.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * radius, 2 * radius)), 180, 90);
            path.AddLine(new Point(rect.X + radius, rect.Y), new Point(rect.Right - radius, rect.Y));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * radius, rect.Y), new Size(2 * radius, 2 * radius)), 270, 90);
            path.AddLine(new Point(rect.Right, rect.Y + radius), new Point(rect.Right, rect.Bottom - radius));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * radius, rect.Bottom - 2 * radius), new Size(2 * radius, 2 * radius)), 0, 90);
            path.AddLine(new Point(rect.Right - radius, rect.Bottom), new Point(rect.X + radius, rect.Bottom));
            path.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * radius), new Size(2 * radius, 2 * radius)), 90, 90);
            path.AddLine(new Point(rect.X, rect.Bottom - radius), new Point(rect.X, rect.Y + radius));
            path.CloseFigure();
            g.DrawPath(new Pen(Color.Black, 2), path);
            if (brush != null)
            {
                g.FillPath(brush, path);
            }
            if (message != null)
            {
                Font messageFont = new Font("微软雅黑", 12f, FontStyle.Regular);
                SizeF size = g.MeasureString(message, messageFont);
                // Centring uses the measured size with each half truncated to whole pixels, so the
                // text can sit one pixel off centre.
                g.DrawString(message, messageFont, Brushes.Black, new Point(rect.X + rect.Width / 2 - (int)(size.Width) / 2, rect.Y + rect.Height / 2 - (int)size.Height / 2));
            }
        }

        /// <summary>
        /// Builds the same path as the overload above, but takes the outline width and color from
        /// the caller and draws no text; the motor panel uses it for its 120 × 120 silver box.
        /// </summary>
        private void DrawRoundRect(Graphics g, Rectangle rect, float pen_Width, Color Pen_Color, Brush brush)
        {
            int radius = 10;
            GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.StartFigure();
            path.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * radius, 2 * radius)), 180, 90);
            path.AddLine(new Point(rect.X + radius, rect.Y), new Point(rect.Right - radius, rect.Y));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * radius, rect.Y), new Size(2 * radius, 2 * radius)), 270, 90);
            path.AddLine(new Point(rect.Right, rect.Y + radius), new Point(rect.Right, rect.Bottom - radius));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * radius, rect.Bottom - 2 * radius), new Size(2 * radius, 2 * radius)), 0, 90);
            path.AddLine(new Point(rect.Right - radius, rect.Bottom), new Point(rect.X + radius, rect.Bottom));
            path.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * radius), new Size(2 * radius, 2 * radius)), 90, 90);
            path.AddLine(new Point(rect.X, rect.Bottom - radius), new Point(rect.X, rect.Y + radius));
            path.CloseFigure();
            g.DrawPath(new Pen(Pen_Color, pen_Width), path);
            if (brush != null)
            {
                g.FillPath(brush, path);
            }
        }

        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                mult *= 1.1f;
            }
            else
            {
                mult *= 0.9f;
            }
            this.pictureBox1.Invalidate();
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mouseDownPoint.X = Cursor.Position.X;
                this.mouseDownPoint.Y = Cursor.Position.Y;
                this.isMove = true;
                this.pictureBox1.Focus();
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.isMove = false;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            this.pictureBox1.Focus();
            if (this.isMove)
            {
                moveX += Cursor.Position.X - mouseDownPoint.X;
                moveY += Cursor.Position.Y - mouseDownPoint.Y;
                this.mouseDownPoint.X = Cursor.Position.X;
                this.mouseDownPoint.Y = Cursor.Position.Y;
                this.pictureBox1.Invalidate();
            }
        }

        private void AutoSizeGraphics(object sender, EventArgs e)
        {
            float multX = this.Width / (float)250;
            float multY = (float)this.Height / (float)(this.stateList.Count * 50);
            float multTmp = Math.Min(multX, multY);
            this.moveX = 10;
            this.moveY = 10;
            this.mult = multTmp;
            this.pictureBox1.Invalidate();
        }

        /// <summary>
        /// All display text comes from LanguageManager. DrawCurrentState2 compares results by
        /// value, so repeated lookups of a key must return equal text for its branches to match.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container if one exists, before the base class releases the
            // child controls.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(542, 365);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(542, 365);
            this.panel1.TabIndex = 1;
            // 
            // Graph_Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "Graph_Calibration";
            this.Size = new System.Drawing.Size(542, 365);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion 

    }

    /// <summary>
    /// One row of the step chart: its localized label and the brush for its circle, box and
    /// incoming connector. Defaults are an empty label and a gray SolidBrush.
    /// </summary>
    class PoleState
    {
        string message = "";
        Brush brush = new SolidBrush(Color.Gray);
        public PoleState() { }
        public PoleState(string message, Brush brush)
        {
            this.message = message;
            this.brush = brush;
        }
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }
        /// <summary>
        /// DrawFlowImage casts this to SolidBrush, so assigning any other brush type makes the next
        /// paint throw.
        /// </summary>
        public Brush Brush
        {
            get { return this.brush; }
            set { this.brush = value; }
        }
    }
}
