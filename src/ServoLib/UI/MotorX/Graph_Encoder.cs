/*
 * Draws a zoomable, pannable schematic of a servo drive's connectors inside a picture box:
 * connector blocks CN1 to CN9, indicator lights, switches, power terminals, and an enlarged CN3
 * encoder connector whose pins carry leader lines and localized signal captions. Every connector
 * block is drawn by the same pair of routines reached through PaintEvent. Those routines read the
 * shared static layout fields (sq_Arrange, rect_Width, rect_Height) and the square lists that
 * LoadSquareLocation fills, so before each block the code must set the arrangement, rebuild the
 * lists and recompute the housing size. SetEncoderTerminalDict chooses which pins get captions,
 * and for the Hall encoder type it also adds a CN5 view. The mouse wheel, left-drag and the reset
 * button change mult, moveX and moveY, which pictureMove_over turns into the transform used on the
 * next paint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ServoLib.UI.LanguageX;

namespace ServoLib.UI.MotorX
{
    public partial class Graph_Encoder : UserControl
    {
        #region Constant
        // 方形位置（左上角位置）
        static int sq_X = 300;
        /// <summary>
        /// With sq_X 300 and sq_Y 100, the first large square spans 300 to 320 on both axes. The
        /// square grid, the small squares and the housing rectangle are all derived from these two
        /// values.
        /// </summary>
        static int sq_Y = 100;
        // 方形的边长
        static int sq_Length = 20;
        /// <summary>
        /// Integer division: 20 / 3 gives 6, so each small inner square is 6 units wide.
        /// </summary>
        static int sq2_Length = sq_Length / 3;
        // 小方形相左上对齐
        static int sq2_X = sq_X + sq2_Length;
        /// <summary>
        /// Static initializers run in textual order, so these read sq2_Length after it is set and
        /// hold 306 and 106. The small square therefore sits 6 units in from the large square's
        /// corner. Moving these lines above sq2_Length would make them read it as 0.
        /// </summary>
        static int sq2_Y = sq_Y + sq2_Length;
        // 两方形的间距
        static int sq_Space = 5;
        // 大方形的排列
        static Point sq_Arrange = new Point(2, 8);
        // 矩形距方形的间距
        static int rect_Space = 10;
        // 矩形的左上角位置
        static int rect_X = sq_X - rect_Space;
        /// <summary>
        /// Gives 290 and 90, which leaves a 10-unit margin between the housing and the square grid.
        /// </summary>
        static int rect_Y = sq_Y - rect_Space;
        // 矩形的大小
        static int rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
        /// <summary>
        /// Housing size: the square count along an axis times the 25-unit pitch, plus both margins,
        /// minus one gap because none follows the last square. For the initial 2 by 8 grid this is
        /// 2*25+20-5 = 65 wide and 8*25+20-5 = 215 high. Drawing code overwrites these statics
        /// whenever it changes sq_Arrange, and AutoSizeGraphics reads whatever values were set
        /// last.
        /// </summary>
        static int rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
        #endregion

        #region Variable
        /// <summary>
        /// Nested one-argument delegate. Inside this class it takes precedence over the WinForms
        /// PaintEventHandler, which is why the constructor spells that one out in full for
        /// pictureBox1.Paint.
        /// </summary>
        public delegate void PaintEventHandler(Graphics g);
        /// <summary>
        /// Holds DrawSquare followed by DrawRectangle, so one invocation draws a whole connector
        /// block for the current layout. It is invoked without a null check, relying on the
        /// constructor's subscriptions.
        /// </summary>
        public event PaintEventHandler PaintEvent;

        // 端子接线字典
        static Dictionary<string, string> theTerminalWiringDict = new Dictionary<string, string>();
        // 编码器端子字典
        static Dictionary<int, string> theEncoderTerminalDict = new Dictionary<int, string>();
        /// <summary>
        /// Last encoder type passed to SetEncoderTerminalDict. It selects between the two
        /// enlarged-view branches at the end of PaintPicture and gates the click hit test.
        /// </summary>
        private string encoderTypeDraw = "";
        // 画布上需要绘制的方形和矩形
        private List<Point> squareLargeLocations = new List<Point>();
        /// <summary>
        /// Rebuilt by LoadSquareLocation in row-major order: index = row * columns + column. With
        /// two columns, even indexes are the left column and odd indexes the right, and DrawSpider
        /// treats index i as pin i + 1.
        /// </summary>
        private List<Point> squareSmallLocations = new List<Point>();

        // 放大率
        private float mult = 1.0f;
        /// <summary>
        /// A 2-pixel pen created once per instance and reused for all thick outlines.
        /// </summary>
        private Pen p_black_2 = new Pen(Color.Black, 2);
        /// <summary>
        /// Left edge of the outer frame.
        /// </summary>
        private int border_X = 13;
        /// <summary>
        /// adjust_X and adjust_Y are added to many of the hard-coded positions in PaintPicture and
        /// DrawBox_Terminal. At 0 they leave the layout where the literals put it.
        /// </summary>
        private int border_Y = 10;
        private int adjust_X = 0;
        private int adjust_Y = 0;
        /// <summary>
        /// The frame's upper part is 750 by 490 and a 140-high part sits below it. The whole frame
        /// therefore spans x 13 to 763 and y 10 to 640.
        /// </summary>
        private int border_L_Width = 750;
        private int border_L_Height = 490;
        private int border_L_Height_Bottom = 140;
        /// <summary>
        /// Three nested fan rectangles, each centred horizontally in the frame by DrawBox_Border.
        /// </summary>
        private int border_S_Width = 360;
        private int border_S_Height = 150;
        private int border_SS_Width = 300;
        private int border_SS_Height = 120;
        private int border_SSS_Width = 250;
        private int border_SSS_Height = 80;
        
        /// <summary>
        /// Fit-to-window scale from the last AutoSizeGraphics call; the reset button returns mult
        /// to it.
        /// </summary>
        private float auto_Mult = 1.0f;

        /// <summary>
        /// Pan offset in device pixels. pictureMove_over applies it after scaling, so a drag of n
        /// pixels moves the drawing n pixels at any zoom.
        /// </summary>
        private int moveX = 0;
        private int moveY = 0;
        /// <summary>
        /// Drag anchor in screen coordinates, taken from Cursor.Position. isMove stays true between
        /// a left-button press and its release.
        /// </summary>
        private Point mouseDownPoint = new Point();
        private bool isMove = false;
        #endregion

        #region Instance
        /// <summary>
        /// Order matters here. InitializeComponent creates the child controls the later lines use,
        /// and the square lists must be filled before the first paint. Handlers are attached once
        /// per instance, while the terminal dictionary is loaded only by the first instance
        /// constructed.
        /// </summary>
        public Graph_Encoder()
        {
            InitializeComponent();
            // Fills both square lists for the initial 2 by 8 arrangement, so that a paint arriving
            // before anything else already has data.
            LoadSquareLocation();
            DoubleBuffered = true;

            // 绘制图形
            pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(PaintPicture);
            // 方形
            PaintEvent += new PaintEventHandler(DrawSquare);
            // 大矩形
            PaintEvent += new PaintEventHandler(DrawRectangle);

            // The reset caption comes from LanguageManager, like every other localized text in
            // this control.
            button_Reset.Text = GetCommonString("Motor_Reset");

            // 加载端子对应字典
            LoadTerminalWiringDict();

            // 鼠标事件
            pictureBox1.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);
            pictureBox1.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
            pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            pictureBox1.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
            // The picture box is docked to fill the control, so this refits the zoom whenever the
            // control is resized.
            pictureBox1.SizeChanged += new EventHandler(AutoSizeGraphics);
            button_Reset.Click += new EventHandler(button_Reset_Click);

            // These styles apply to the UserControl itself; the schematic is painted in the
            // picture box's Paint handler.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Reparenting the label onto the picture box makes its transparent back colour show
            // the picture box's drawing underneath rather than the UserControl's background.
            label_Zoom.Parent = pictureBox1;
            label_Zoom.BackColor = Color.Transparent;
            label_Zoom.MouseHover += new EventHandler(label_Zoom_MouseHover);
        }
        #endregion

        #region Function
        /// <summary>
        /// Graphics transforms are prepended by default, so a point is translated first and then
        /// scaled. Device x = (x + moveX / mult) * mult = x * mult + moveX, and y likewise gains
        /// moveY + 30, keeping the drawing below the title at the top. Example: with mult 0.5 and
        /// moveX 40, world x 100 lands at 90. The result composes with any existing transform, so
        /// callers reset first.
        /// </summary>
        private void pictureMove_over(Graphics g)
        {
            g.ScaleTransform(mult, mult);
            g.TranslateTransform(moveX / mult, (moveY + 30) / mult);
        }

        /// <summary>
        /// Replaces the lists instead of appending to them, so calling it for another connector
        /// never mixes two layouts. It adds one large and one small square per cell of the current
        /// static sq_Arrange, with a 25-unit pitch.
        /// </summary>
        private void LoadSquareLocation()
        {
            // 清空集合
            if (squareLargeLocations.Count != 0)
            {
                squareLargeLocations = new List<Point>();
            }

            if (squareSmallLocations.Count != 0)
            {
                squareSmallLocations = new List<Point>();
            }

            // Example: for (2, 8) this gives 16 points. The first two are (300,100) and (325,100)
            // and the last is (325,275).
            for (int y = 0; y < sq_Arrange.Y; y++)
            {
                for (int x = 0; x < sq_Arrange.X; x++)
                {
                    squareLargeLocations.Add(new Point(sq_X + x * (sq_Length + sq_Space), sq_Y + y * (sq_Length + sq_Space)));
                    squareSmallLocations.Add(new Point(sq2_X + x * (sq_Length + sq_Space), sq2_Y + y * (sq_Length + sq_Space)));
                }
            }
        }

        /// <summary>
        /// Runs on every Invalidate of the picture box. It draws the title untransformed, then the
        /// small connector blocks, then captions and panel parts under pan/zoom, and finally the
        /// enlarged encoder view. DrawBox_Terminal ends with ResetTransform, which is why the
        /// transform is reset and pan/zoom reapplied before the captions.
        /// </summary>
        private void PaintPicture(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // The title is centred horizontally and drawn before any transform, so it stays put
            // while the schematic pans and zooms. Example: a 200-pixel-wide title in the 542-pixel
            // box starts at x 171.
            SizeF sf = g.MeasureString(GetCommonString("Motor_EncoderTerminalNote"), new Font("微软雅黑", 12, FontStyle.Bold));
            g.DrawString(GetCommonString("Motor_EncoderTerminalNote"), new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point((int)((pictureBox1.Width - sf.Width) / 2), 0));

            // Reset so that pan/zoom is not composed onto whatever transform the Graphics already
            // carries.
            g.ResetTransform();
            pictureMove_over(g);
            DrawBox_Terminal(g);

            // 伺服系统组件相关文字
            g.ResetTransform();
            // DrawBox_Terminal left an identity transform, so pan/zoom must be applied again
            // before the captions.
            pictureMove_over(g);
            g.DrawString("CN1", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(20 + adjust_X, 180 + adjust_Y));
            g.DrawString("CN2", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(20 + adjust_X, 300 + adjust_Y));
            g.DrawString("CN3", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(260 + adjust_X, 220 + adjust_Y));
            g.DrawString("CN4", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(390 + adjust_X, 220 + adjust_Y));
            g.DrawString("CN5", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(500 + adjust_X, 220 + adjust_Y));
            g.DrawString("CN6", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(715 + adjust_X, 210 + adjust_Y));
            DrawBox_Border(g);
            g.DrawString("CN8", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(310 + adjust_X, 470 + adjust_Y));
            g.DrawString("CN9", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(410 + adjust_X, 470 + adjust_Y));
            // The IN and OUT captions get bracket marks sized from the measured text. A short
            // horizontal line leaves each side at half the text height and bends up to a quarter
            // of the height.
            g.DrawString("IN", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(310 + adjust_X, 500 + adjust_Y));
            SizeF sizefIN = g.MeasureString("IN", new Font("微软雅黑", 12, FontStyle.Bold));
            g.DrawLines(p_black_2, new Point[] { new Point(310 + adjust_X, 500 + adjust_Y + (int)(sizefIN.Height / 2)), 
                    new Point(300 + adjust_X, 500 + adjust_Y + (int)(sizefIN.Height / 2)), 
                    new Point(300 + adjust_X, 500 + adjust_Y + (int)(sizefIN.Height / 4)) });
            g.DrawLines(p_black_2, new Point[] { new Point(310 + adjust_X + (int)sizefIN.Width, 500 + adjust_Y + (int)(sizefIN.Height / 2)),
                    new Point(320 + adjust_X + (int)sizefIN.Width, 500 + adjust_Y + (int)(sizefIN.Height / 2)), 
                    new Point(320 + adjust_X + (int)sizefIN.Width, 500 + adjust_Y + (int)(sizefIN.Height / 4)) });
            g.DrawString("OUT", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(410 + adjust_X, 500 + adjust_Y));
            SizeF sizefOUT = g.MeasureString("OUT", new Font("微软雅黑", 12, FontStyle.Bold));
            g.DrawLines(p_black_2, new Point[] { new Point(410 + adjust_X, 500 + adjust_Y + (int)(sizefOUT.Height / 2)),
                    new Point(400 + adjust_X, 500 + adjust_Y + (int)(sizefOUT.Height / 2)), 
                    new Point(400 + adjust_X, 500 + adjust_Y + (int)(sizefOUT.Height / 4)) });
            g.DrawLines(p_black_2, new Point[] { new Point(410 + adjust_X + (int)sizefOUT.Width, 500 + adjust_Y + (int)(sizefOUT.Height / 2)), 
                    new Point(420 + adjust_X + (int)sizefOUT.Width, 500 + adjust_Y + (int)(sizefOUT.Height / 2)),
                    new Point(420 + adjust_X + (int)sizefOUT.Width, 500 + adjust_Y + (int)(sizefOUT.Height / 4)) });
            g.DrawString("FAN", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(510 + adjust_X, 500 + adjust_Y));
            // Each indicator light is a 15-unit square with a 30 by 12 caption box below it, with
            // lights 30 units apart. This places two lights at x 220 and 250, two at 520 and 550,
            // and three at 350, 380 and 410.
            int lightD = 15;
            String[] dstr = { "L-STA", "L-RUN" };
            for (int i = 0; i < dstr.Length; i++)
            {
                g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(220 + adjust_X + i * 30, 120 + adjust_Y, lightD, lightD));
                g.DrawRectangle(p_black_2, new Rectangle(214 + adjust_X + i * 30, 130 + adjust_Y + lightD, 30, 12));
                g.DrawString(dstr[i], new Font("微软雅黑", 6, FontStyle.Bold), Brushes.Black, new Point(215 + adjust_X + i * 30, 130 + adjust_Y + lightD));
            }
            for (int i = 0; i < dstr.Length; i++)
            {
                g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(520 + adjust_X + i * 30, 120 + adjust_Y, lightD, lightD));
                g.DrawRectangle(p_black_2, new Rectangle(514 + adjust_X + i * 30, 130 + adjust_Y + lightD, 30, 12));
                g.DrawString(dstr[i], new Font("微软雅黑", 6, FontStyle.Bold), Brushes.Black, new Point(515 + adjust_X + i * 30, 130 + adjust_Y + lightD));
            }
            dstr = new String[] { "POW", "ERR", "RUN" };
            for (int i = 0; i < dstr.Length; i++)
            {
                g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(350 + adjust_X + i * 30, 120 + adjust_Y, lightD, lightD));
                g.DrawRectangle(p_black_2, new Rectangle(347 + adjust_X + i * 30, 130 + adjust_Y + lightD, 30, 12));
                g.DrawString(dstr[i], new Font("微软雅黑", 6, FontStyle.Bold), Brushes.Black, new Point(348 + adjust_X + i * 30, 130 + adjust_Y + lightD));
            }

            // A radius of 15 is half the 30-unit width, so the CN7 housing's short ends become
            // full semicircles. The inner rectangle is drawn inside it.
            DrawRoundRect(g, p_black_2, 15, new Rectangle(670 + adjust_X, 355 + adjust_Y, 30, 70));
            g.DrawRectangle(p_black_2, new Rectangle(680 + adjust_X, 369 + adjust_Y, 10, 45));
            g.DrawString("CN7", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(705 + adjust_X, 380 + adjust_Y));

            DrawRoundRect(g, p_black_2, 5, new Rectangle(653 + adjust_X, 455 + adjust_Y, 30, 30));
            g.DrawEllipse(p_black_2, new Rectangle(655 + adjust_X, 457 + adjust_Y, 26, 26));
            g.DrawLine(new Pen(Color.Black, 3), new Point(655 + adjust_X, 470 + adjust_Y), new Point(681 + adjust_X, 470 + adjust_Y));
            DrawRoundRect(g, p_black_2, 5, new Rectangle(693 + adjust_X, 455 + adjust_Y, 30, 30));
            g.DrawEllipse(p_black_2, new Rectangle(695 + adjust_X, 457 + adjust_Y, 26, 26));
            g.DrawLine(new Pen(Color.Black, 3), new Point(695 + adjust_X, 470 + adjust_Y), new Point(721 + adjust_X, 470 + adjust_Y));
            g.DrawString("DB+", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(615 + adjust_X, 460 + adjust_Y));
            g.DrawString("DB-", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(725 + adjust_X, 460 + adjust_Y));

            // A switch body made of two nested rectangles, with a thin upper half and a thick
            // lower half, labelled ON, OFF and 1.
            g.DrawRectangle(p_black_2, new Rectangle(70 + adjust_X, 370 + adjust_Y, 40, 70));
            g.DrawRectangle(p_black_2, new Rectangle(74 + adjust_X, 374 + adjust_Y, 32, 62));
            g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(85 + adjust_X, 390 + adjust_Y, 10, 15));
            g.DrawRectangle(p_black_2, new Rectangle(85 + adjust_X, 405 + adjust_Y, 10, 15));
            g.DrawString("ON", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(35 + adjust_X, 375 + adjust_Y));
            g.DrawString("OFF", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(35 + adjust_X, 415 + adjust_Y));
            g.DrawString("ON", new Font("微软雅黑", 10, FontStyle.Bold), Brushes.Black, new Point(77 + adjust_X, 375 + adjust_Y));
            g.DrawString("1", new Font("微软雅黑", 10, FontStyle.Bold), Brushes.Black, new Point(85 + adjust_X, 420 + adjust_Y));

            DrawRoundRect(g, p_black_2, 5, new Rectangle(58 + adjust_X, 455 + adjust_Y, 30, 30));
            g.DrawEllipse(p_black_2, new Rectangle(60 + adjust_X, 457 + adjust_Y, 26, 26));
            g.DrawLine(new Pen(Color.Black, 3), new Point(60 + adjust_X, 470 + adjust_Y), new Point(86 + adjust_X, 470 + adjust_Y));
            DrawRoundRect(g, p_black_2, 5, new Rectangle(98 + adjust_X, 455 + adjust_Y, 30, 30));
            g.DrawEllipse(p_black_2, new Rectangle(100 + adjust_X, 457 + adjust_Y, 26, 26));
            g.DrawLine(new Pen(Color.Black, 3), new Point(100, 470), new Point(126 + adjust_X, 470 + adjust_Y));
            g.DrawString("BR", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(25 + adjust_X, 460 + adjust_Y));
            g.DrawString("DC+", new Font("微软雅黑", 12, FontStyle.Bold), Brushes.Black, new Point(130 + adjust_X, 460 + adjust_Y));

            // Draws the pair of corner tiles at each of the frame's four corners.
            DrawBox_Corner(g);
            // DC + -
            g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(border_X + (border_L_Width - 550) / 2, border_Y + border_L_Height_Bottom + border_L_Height - 100, 550, 100));
            // The strip rectangle is centred in the frame: x = 13 + (750 - 550) / 2 = 113 and y =
            // 10 + 140 + 490 - 100 = 540, so its 100-unit height ends at the frame bottom, 640.
            // Its captions are placed separately, in 80-unit cells.
            int rectHeight = 80;
            String[] rectString = new String[] { "DC+", "DC-", "U", "V", "W", "PE" };
            Font font = new Font("微软雅黑", 15, FontStyle.Regular);
            // Each caption is centred in an 80-unit cell starting at x 130 + i * 90 and y 530.
            // Every caption except PE gets two vertical ticks from y 620 to 640, placed 60 and 90
            // units right of the caption's start. These positions carry no adjust offsets.
            for (int i = 0; i < rectString.Length; i++)
            {
                SizeF size = g.MeasureString(rectString[i], font);
                g.DrawString(rectString[i], font, Brushes.Black, new Point((rectHeight - (int)size.Width) / 2 + 130 + i * 90, (rectHeight - (int)size.Height) / 2 + 530));
                if (!rectString[i].Equals("PE"))
                {
                    g.DrawLine(new Pen(Color.Black, 1), new Point((rectHeight - (int)size.Width) / 2 + 190 + i * 90, 620), new Point((rectHeight - (int)size.Width) / 2 + 190 + i * 90, 640));
                    g.DrawLine(new Pen(Color.Black, 1), new Point((rectHeight - (int)size.Width) / 2 + 220 + i * 90, 620), new Point((rectHeight - (int)size.Width) / 2 + 220 + i * 90, 640));
                }
            }
            g.DrawLine(p_black_2, new Point(63, 40), new Point(713, 40));
            g.DrawLine(p_black_2, new Point(63, 600), new Point(713, 600));
            g.DrawLine(p_black_2, new Point(113, 620), new Point(663, 620));

            // 电气端子机械图
            if (encoderTypeDraw == GetCommonString("Ecoder_IncrementalSingleHALL"))
            {
                // In the Hall branch, two dashed ellipses and two dashed arrow-ended polylines
                // link the panel to the enlarged views drawn further right.
                using (Pen p = new Pen(Color.Black, 2))
                {
                    p.DashStyle = DashStyle.Dash;
                    p.EndCap = LineCap.ArrowAnchor;
                    g.DrawEllipse(p, new Rectangle(445, 240, 150, 90));
                    g.DrawEllipse(p, new Rectangle(630, 85, 100, 260));
                }
                using (Pen p = new Pen(Color.Black, 2))
                {
                    p.DashStyle = DashStyle.Dash;
                    p.EndCap = LineCap.ArrowAnchor;
                    g.DrawLines(p, new Point[] { new Point(720, 100), 
                        new Point(860, 105), 
                        new Point(950, 105) });
                }
                using (Pen p = new Pen(Color.Black, 2))
                {
                    p.DashStyle = DashStyle.Dash;
                    p.EndCap = LineCap.ArrowAnchor;
                    g.DrawLines(p, new Point[] { new Point(600, 320), 
                        new Point(800, 380), 
                        new Point(870, 460) });
                }

                // CN3
                sq_Arrange = new Point(2, 8);
                // The layout is restored to 2 by 8 because DrawBox_Terminal left CN4's 2 by 3 in
                // place. DrawSpider walks squareLargeLocations, so with the old lists only pins 1
                // to 6 could be captioned.
                LoadSquareLocation();
                rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
                rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
                // These transforms compose onto the pan/zoom still in effect. The translate
                // happens in base units and the scale applies on top of mult, so the enlarged
                // view's total scale is mult * (mult + 1.6). That is 2.6 at mult 1, and about 0.62
                // at the 0.324 fit of the 542 by 365 designer size.
                g.TranslateTransform(400, -210);
                g.ScaleTransform(mult + 1.6f, mult + 1.6f);
                // The connector and its captions are drawn under the same enlarged transform, so
                // the leader lines stay attached to their squares.
                PaintEvent(g);
                DrawSpider(g);
                // CN5
                g.TranslateTransform(0, 210);
                // The preceding downward shift is expressed in the enlarged units. CN5 is then
                // rebuilt as 2 by 5, and its housing size is recomputed to 65 by 140.
                sq_Arrange = new Point(2, 5);
                LoadSquareLocation();
                rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
                rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
                // Rotating by 90 degrees about the current origin turns the block on its side. The
                // translate that follows is applied before the rotation and positions the block
                // within the rotated frame.
                g.RotateTransform(90);
                g.TranslateTransform(-150, -482);
                PaintEvent(g);
                // The inverse translate and then the inverse rotation cancel the previous pair
                // exactly, leaving the frame unrotated. DrawSpider_CN5 therefore draws upright
                // captions and computes positions from the unrotated square list.
                g.TranslateTransform(150, 482);
                g.RotateTransform(-90);
                DrawSpider_CN5(g);
            }
            else
            {
                // The non-Hall branch draws only one ellipse and one arrow, and only the enlarged
                // CN3.
                using (Pen p = new Pen(Color.Black, 2))
                {
                    p.DashStyle = DashStyle.Dash;
                    p.EndCap = LineCap.ArrowAnchor;
                    g.DrawEllipse(p, new Rectangle(630, 85, 100, 260));
                    g.DrawLines(p, new Point[] { new Point(720, 120), 
                        new Point(860, 90), 
                        new Point(1000, 90) });
                }

                // CN3
                sq_Arrange = new Point(2, 8);
                LoadSquareLocation();
                rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
                rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
                g.TranslateTransform(400, -200);
                // Total scale here is mult * (mult + 2.0), which is 3.0 at mult 1.
                g.ScaleTransform(mult + 2.0f, mult + 2.0f);
                PaintEvent(g);
                DrawSpider(g);
            }
        }

        /// <summary>
        /// Draws the six panel connectors at normal scale: CN3 2 by 8, CN5 2 by 5, CN6 2 by 2, CN2
        /// 2 by 7, CN1 2 by 5 and CN4 2 by 3. Each translate and rotate composes with the previous
        /// ones, so every offset is relative to the block before it and is measured along the
        /// rotated axes. By CN1 the frame has turned 180 degrees. Expects pan/zoom to be set on
        /// entry and resets the transform on exit.
        /// </summary>
        private void DrawBox_Terminal(Graphics g)
        {
            // CN3
            sq_Arrange = new Point(2, 8);
            LoadSquareLocation();
            // DrawRectangle reads these statics, so each block below repeats the same sequence:
            // set the arrangement, rebuild the lists, resize the housing.
            rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            g.TranslateTransform(360 + adjust_X, 30 + adjust_Y);
            PaintEvent(g);
            // CN5
            sq_Arrange = new Point(2, 5);
            LoadSquareLocation();
            rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            g.TranslateTransform(320, -60);
            g.RotateTransform(90);
            PaintEvent(g);
            // CN6
            sq_Arrange = new Point(2, 2);
            LoadSquareLocation();
            rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            g.TranslateTransform(0, 145);
            PaintEvent(g);
            // CN2
            sq_Arrange = new Point(2, 7);
            LoadSquareLocation();
            rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            g.TranslateTransform(0, 70);
            PaintEvent(g);
            // CN1
            sq_Arrange = new Point(2, 5);
            LoadSquareLocation();
            rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            g.TranslateTransform(385, 50);
            g.RotateTransform(90);
            PaintEvent(g);
            // CN4
            sq_Arrange = new Point(2, 3);
            LoadSquareLocation();
            rect_Width = sq_Arrange.X * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            rect_Height = sq_Arrange.Y * (sq_Length + sq_Space) + rect_Space * 2 - sq_Space;
            g.TranslateTransform(0, -90);
            PaintEvent(g);
            g.ResetTransform();
        }

        /// <summary>
        /// The outer frame is two parts sharing the edge at y 10 + 490 = 500. The upper part rounds
        /// only its top corners and the lower part only its bottom corners, both with radius 8, so
        /// the seam stays straight.
        /// </summary>
        private void DrawBox_Border(Graphics g)
        {
            // 外框
            DrawRoundRect_Top(g, p_black_2, 8, new Rectangle(border_X, border_Y, border_L_Width, border_L_Height));
            DrawRoundRect_Bottom(g, p_black_2, 8, new Rectangle(border_X, border_Y + border_L_Height, border_L_Width, border_L_Height_Bottom));
            // 风机
            g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(border_X + (border_L_Width - border_S_Width) / 2, border_Y + border_L_Height - border_S_Height, border_S_Width, border_S_Height));
            // The fan's two larger rectangles share their bottom edge at y 500, and lines join
            // their upper corners. The outer one starts at x 13 + (750 - 360) / 2 = 208, y 350.
            // The innermost sits 30 units above that edge, from y 390.
            g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(border_X + (border_L_Width - border_SS_Width) / 2, border_Y + border_L_Height - border_SS_Height, border_SS_Width, border_SS_Height));
            g.DrawLine(new Pen(Color.Black, 1), new Point(border_X + (border_L_Width - border_S_Width) / 2, border_Y + border_L_Height - border_S_Height),
                new Point(border_X + (border_L_Width - border_SS_Width) / 2, border_Y + border_L_Height - border_SS_Height));
            g.DrawLine(new Pen(Color.Black, 1), new Point(border_X + (border_L_Width - border_S_Width) / 2 + border_S_Width, border_Y + border_L_Height - border_S_Height),
                new Point(border_X + (border_L_Width - border_SS_Width) / 2 + border_SS_Width, border_Y + border_L_Height - border_SS_Height));
            g.DrawRectangle(new Pen(Color.Black, 1), new Rectangle(border_X + (border_L_Width - border_SSS_Width) / 2, border_Y + border_L_Height - border_SSS_Height - 30, border_SSS_Width, border_SSS_Height));
        }
        /// <summary>
        /// Each corner gets two stacked 50-unit rounded tiles. One is a thin tile with a centred
        /// 25-unit circle. The other is a thick tile with a circle crossed by two lines; num * 3 /
        /// 4 truncates 37.5 to 37 and num / 8 gives 6.
        /// </summary>
        private void DrawBox_Corner(Graphics g)
        {
            int num = 50;
            int x = border_X, y = border_Y;
            DrawRoundRect(g, new Pen(Color.Black, 1), 5, new Rectangle(x, y, num, num));
            g.DrawEllipse(new Pen(Color.Black, 1), new Rectangle(x + num / 4, y + num / 4, num / 2, num / 2));
            DrawRoundRect(g, new Pen(Color.Black, 2), 5, new Rectangle(x, y + num, num, num));
            g.DrawEllipse(new Pen(Color.Black, 2), new Rectangle(x + num / 8, y + num + num / 8, num * 3 / 4, num * 3 / 4));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 2, y + num + num / 8), new Point(x + num / 2, y + num + num * 7 / 8));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 8, y + num + num / 2), new Point(x + num * 7 / 8, y + num + num / 2));

            // Right-hand tiles start at x 13 + 750 - 50 = 713, so they end on the frame's right
            // edge at 763.
            x = border_X + border_L_Width - num; y = border_Y;
            DrawRoundRect(g, new Pen(Color.Black, 1), 5, new Rectangle(x, y, num, num));
            g.DrawEllipse(new Pen(Color.Black, 1), new Rectangle(x + num / 4, y + num / 4, num / 2, num / 2));
            DrawRoundRect(g, new Pen(Color.Black, 2), 5, new Rectangle(x, y + num, num, num));
            g.DrawEllipse(new Pen(Color.Black, 2), new Rectangle(x + num / 8, y + num + num / 8, num * 3 / 4, num * 3 / 4));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 2, y + num + num / 8), new Point(x + num / 2, y + num + num * 7 / 8));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 8, y + num + num / 2), new Point(x + num * 7 / 8, y + num + num / 2));

            // For the bottom corners, y moves up two tiles (to 540) and the thin tile is drawn in
            // the lower slot. At all four corners the thin tile therefore sits at the frame's
            // corner itself.
            x = border_X + border_L_Width - num; y = border_Y + border_L_Height + border_L_Height_Bottom - num * 2;
            DrawRoundRect(g, new Pen(Color.Black, 1), 5, new Rectangle(x, y + num, num, num));
            g.DrawEllipse(new Pen(Color.Black, 1), new Rectangle(x + num / 4, y + num / 4 + num, num / 2, num / 2));
            DrawRoundRect(g, new Pen(Color.Black, 2), 5, new Rectangle(x, y, num, num));
            g.DrawEllipse(new Pen(Color.Black, 2), new Rectangle(x + num / 8, y + num / 8, num * 3 / 4, num * 3 / 4));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 2, y + num / 8), new Point(x + num / 2, y + num * 7 / 8));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 8, y + num / 2), new Point(x + num * 7 / 8, y + num / 2));

            x = border_X; y = border_Y + border_L_Height + border_L_Height_Bottom - num * 2;
            DrawRoundRect(g, new Pen(Color.Black, 1), 5, new Rectangle(x, y + num, num, num));
            g.DrawEllipse(new Pen(Color.Black, 1), new Rectangle(x + num / 4, y + num / 4 + num, num / 2, num / 2));
            DrawRoundRect(g, new Pen(Color.Black, 2), 5, new Rectangle(x, y, num, num));
            g.DrawEllipse(new Pen(Color.Black, 2), new Rectangle(x + num / 8, y + num / 8, num * 3 / 4, num * 3 / 4));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 2, y + num / 8), new Point(x + num / 2, y + num * 7 / 8));
            g.DrawLine(new Pen(Color.Black), new Point(x + num / 8, y + num / 2), new Point(x + num * 7 / 8, y + num / 2));

        }
        /// <summary>
        /// Outlines every entry in both lists: large squares with a 1-pixel pen and small inner
        /// squares with a 2-pixel pen. How many are drawn follows the current sq_Arrange.
        /// </summary>
        private void DrawSquare(Graphics g)
        {
            Pen p = new Pen(Color.Black, 1);
            foreach (Point square in squareLargeLocations)
            {
                g.DrawPolygon(p, getSquare_Large(square));
            }
            p = new Pen(Color.Black, 2);
            foreach (Point square in squareSmallLocations)
            {
                g.DrawPolygon(p, getSquare_Small(square));
            }
        }
        /// <summary>
        /// Four corners clockwise from the top-left, with side sq_Length, giving 20-unit squares.
        /// </summary>
        private Point[] getSquare_Large(Point p)
        {
            int x = p.X, y = p.Y;
            Point[] shape = { new Point(x, y),
                          new Point(x + sq_Length, y),
                          new Point(x + sq_Length, y + sq_Length),
                          new Point(x, y + sq_Length)  };
            return shape;
        }
        /// <summary>
        /// Same corner order as the large square, with side sq2_Length, giving 6-unit squares.
        /// </summary>
        private Point[] getSquare_Small(Point p)
        {
            int x = p.X, y = p.Y;
            Point[] shape = { new Point(x, y),
                          new Point(x + sq2_Length, y),
                          new Point(x + sq2_Length, y + sq2_Length),
                          new Point(x, y + sq2_Length)  };
            return shape;
        }
        /// <summary>
        /// Draws the housing from the static rect fields, so it fits the grid only if those were
        /// recomputed after the last sq_Arrange change. The outline has a tab sq_Length wide and 2
        /// * sq_Length tall on the left side, centred on mid-height. For 2 by 8 the mid-height is
        /// 90 + 215 / 2 = 197, so the tab spans y 177 to 217 and x 270 to 290.
        /// </summary>
        private void DrawRectangle(Graphics g)
        {
            Pen p = new Pen(Color.Black, 1);
            int width = rect_Width, height = rect_Height;
            Point[] shape = { new Point(rect_X, rect_Y),
                          new Point(rect_X + width, rect_Y),
                          new Point(rect_X + width, rect_Y + height),
                          new Point(rect_X, rect_Y + height),
                          new Point(rect_X, rect_Y + (int)(height / 2) + sq_Length),
                          new Point(rect_X - sq_Length, rect_Y + (int)(height / 2) + sq_Length),
                          new Point(rect_X - sq_Length, rect_Y + (int)(height / 2) - sq_Length),
                          new Point(rect_X , rect_Y + (int)(height / 2) - sq_Length) };
            g.DrawPolygon(p, shape);
            // 小矩形
            int s = sq_Length / 5;
            // Inner outline inset s = 4. It is open at the right edge and mirrors the tab at half
            // size (10 wide, 20 tall) around the same centre. For 2 by 8 that centre is 90 + 4 +
            // (215 - 8) / 2 = 197.
            shape = new Point[] { new Point(rect_X + width, rect_Y + s), 
                                  new Point(rect_X + s, rect_Y + s), 
                                  new Point(rect_X + s, rect_Y + s + (int)((height - 2 * s) / 2) + (int)(sq_Length / 2)),
                                  new Point(rect_X + s - (int)(sq_Length / 2), rect_Y + s + (int)((height - 2 * s) / 2) + (int)(sq_Length / 2)), 
                                  new Point(rect_X + s - (int)(sq_Length / 2), rect_Y + s + (int)((height - 2 * s) / 2) - (int)(sq_Length / 2)),
                                  new Point(rect_X + s, rect_Y + s + (int)((height - 2 * s) / 2) - (int)(sq_Length / 2)),
                                  new Point(rect_X + s, rect_Y + height - s), 
                                  new Point(rect_X + width, rect_Y + height - s) };
            g.DrawLines(p, shape);
            // A third line inset 2 * s along the top, right and bottom, left open on its left
            // side.
            shape = new Point[] { new Point(rect_X + s, rect_Y + 2 * s), 
                                  new Point(rect_X + width - s, rect_Y + 2 * s), 
                                  new Point(rect_X + width - s, rect_Y + height - 2 * s),
                                  new Point(rect_X + s, rect_Y + height - 2 * s) };
            g.DrawLines(p, shape);
        }
        /// <summary>
        /// A closed path of four quarter arcs, each inside a 2 * cRadius square at a corner, joined
        /// by straight edges. GDI+ angles run clockwise from the positive x axis, so 180 marks the
        /// top-left arc, 270 the top-right, 0 the bottom-right and 90 the bottom-left.
        /// </summary>
        private void DrawRoundRect(Graphics g, Pen p, int cRadius, Rectangle rect)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * cRadius, 2 * cRadius)), 180, 90);
            gp.AddLine(new Point(rect.X + cRadius, rect.Y), new Point(rect.Right - cRadius, rect.Y));
            gp.AddArc(new Rectangle(new Point(rect.Right - 2 * cRadius, rect.Y), new Size(2 * cRadius, 2 * cRadius)), 270, 90);
            gp.AddLine(new Point(rect.Right, rect.Y + cRadius), new Point(rect.Right, rect.Bottom - cRadius));
            gp.AddArc(new Rectangle(new Point(rect.Right - 2 * cRadius, rect.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 0, 90);
            gp.AddLine(new Point(rect.Right - cRadius, rect.Bottom), new Point(rect.X + cRadius, rect.Bottom));
            gp.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 90, 90);
            gp.AddLine(new Point(rect.X, rect.Bottom - cRadius), new Point(rect.X, rect.Y + cRadius));
            gp.CloseFigure();
            g.DrawPath(p, gp);
        }
        /// <summary>
        /// Only the top corners are arced. The right side runs straight to the bottom corner, and
        /// the path returns along a flat bottom edge.
        /// </summary>
        private void DrawRoundRect_Top(Graphics g, Pen p, int cRadius, Rectangle rect)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * cRadius, 2 * cRadius)), 180, 90);
            gp.AddLine(new Point(rect.X + cRadius, rect.Y), new Point(rect.Right - cRadius, rect.Y));
            gp.AddArc(new Rectangle(new Point(rect.Right - 2 * cRadius, rect.Y), new Size(2 * cRadius, 2 * cRadius)), 270, 90);
            gp.AddLine(new Point(rect.Right, rect.Y + cRadius), new Point(rect.Right, rect.Bottom));
            gp.AddLine(new Point(rect.Right, rect.Bottom), new Point(rect.X, rect.Bottom));
            gp.AddLine(new Point(rect.X, rect.Bottom), new Point(rect.X, rect.Y + cRadius));
            gp.CloseFigure();
            g.DrawPath(p, gp);
        }
        /// <summary>
        /// Mirror of the top variant: a flat top edge and arcs only at the bottom corners.
        /// </summary>
        private void DrawRoundRect_Bottom(Graphics g, Pen p, int cRadius, Rectangle rect)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddLine(new Point(rect.X, rect.Y), new Point(rect.Right, rect.Y));
            gp.AddLine(new Point(rect.Right, rect.Y), new Point(rect.Right, rect.Bottom - cRadius));
            gp.AddArc(new Rectangle(new Point(rect.Right - 2 * cRadius, rect.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 0, 90);
            gp.AddLine(new Point(rect.Right - cRadius, rect.Bottom), new Point(rect.X + cRadius, rect.Bottom));
            gp.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 90, 90);
            gp.AddLine(new Point(rect.X, rect.Bottom - cRadius), new Point(rect.X, rect.Y));
            gp.CloseFigure();
            g.DrawPath(p, gp);
        }
        /// <summary>
        /// Walks squareLargeLocations in order, treating index i as pin i + 1. For each pin present
        /// in theEncoderTerminalDict it draws a gray three-point leader and a "code：meaning"
        /// caption in a 5-point font. Right-column pins (odd i) lead right, with the caption ending
        /// at the leader's end; left-column pins lead left, with the caption starting there. Pins
        /// missing from the dictionary, such as pin 9 for every type, draw nothing.
        /// </summary>
        private void DrawSpider(Graphics g)
        {
            if (theEncoderTerminalDict == null) return;

            int i = 0;
            foreach (Point location in squareLargeLocations)
            {
                int x = location.X;
                int y = location.Y;
                Pen p = new Pen(Color.Gray, 2);
                Point[] shape = null;
                // 寻找对应编码器端子字典
                if ((i % 2) == 1)
                {
                    // Example for pin 2: i = 1, square at (325,100), rect_Width 65. The leader
                    // runs from (338,115) through (358,130) to (455,130), since 40 / 3 gives 13
                    // and 100 / 3 gives 33.
                    shape = new[]{new Point(x + sq_Length * 2 / 3, y + sq_Length * 3 / 4), 
                        new Point(x + sq_Length * 5 / 3, y + sq_Length *3 / 2),
                        new Point(x + rect_Width * 2, y + sq_Length *3 / 2)
                    };
                    if (theEncoderTerminalDict.ContainsKey(i + 1))
                    {
                        string number = theEncoderTerminalDict[i + 1];
                        // Direct indexing. Every code that SetEncoderTerminalDict stores is a key
                        // in the wiring dictionary; a code added to one and not the other would
                        // throw KeyNotFoundException here.
                        string terminalName = theTerminalWiringDict[number];
                        string drawStr = number + "：" + terminalName;
                        SizeF sizef = g.MeasureString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold));
                        Point plocation = new Point(x + rect_Width * 2 - (int)sizef.Width, y + sq_Length * 3 / 2 - (int)sizef.Height);
                        g.DrawString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold), new SolidBrush(Color.Black), plocation);
                        g.DrawLines(p, shape);
                    }
                }
                else
                {
                    // Example for pin 1: i = 0, square at (300,100). The leader runs from
                    // (306,115) through (287,130) to (190,130), and the caption starts at x 190.
                    shape = new[]{new Point(x + sq_Length/3, y + sq_Length * 3 / 4), 
                        new Point(x - sq_Length*2/3, y + sq_Length *3 / 2),
                        new Point(x + sq_Length - rect_Width * 2, y + sq_Length *3 / 2)
                    };
                    if (theEncoderTerminalDict.ContainsKey(i + 1))
                    {
                        string number = theEncoderTerminalDict[i + 1];
                        string terminalName = theTerminalWiringDict[number];
                        string drawStr = number + "：" + terminalName;
                        SizeF sizef = g.MeasureString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold));
                        Point plocation = new Point(x + sq_Length - rect_Width * 2, y + sq_Length * 3 / 2 - (int)sizef.Height);
                        g.DrawString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold), new SolidBrush(Color.Black), plocation);
                        g.DrawLines(p, shape);
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// Captions the six Hall-connector pins from its own fixed table, using the 2 by 5 list
        /// that PaintPicture builds first. At least three squares are required, since gap is read
        /// from index 2: the row pitch, 125 - 100 = 25. Captions do not follow each square's own
        /// location. x starts at 300 + 50 + 25 = 375 and moves left by gap / 2 = 12 per square,
        /// while y stays at 140. Pins 7 to 10 have no entry and draw nothing.
        /// </summary>
        private void DrawSpider_CN5(Graphics g)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            dic.Add(1, "PE");
            dic.Add(2, "HALL_C");
            dic.Add(3, "HALL_B");
            dic.Add(4, "HALL_A");
            dic.Add(5, "GND");
            dic.Add(6, "+5V");

            int gap = squareLargeLocations[2].Y - squareLargeLocations[0].Y;

            int i = 0;
            int x = squareLargeLocations[0].X + 50 + gap;
            int y = squareLargeLocations[0].Y + 40;
            Pen p = new Pen(Color.Gray, 2);
            Point[] shape = null;
            foreach (Point location in squareLargeLocations)
            {
                // Even i: the leader rises 6 * i units and the caption is right-aligned at its
                // end. For i = 0, with x 363, it runs from (376,155) through (396,140) to
                // (493,140). Odd i: the leader drops 6 * i further below the block and the caption
                // starts at the bend. For i = 1, with x 351, the bend is at (391,206).
                x -= gap / 2;
                // 寻找对应编码器端子字典
                if ((i % 2) == 0)
                {
                    shape = new[]{new Point(x + sq_Length * 2 / 3, y + sq_Length * 3 / 4), 
                        new Point(x + sq_Length * 5 / 3, y - 6 * i),
                        new Point(x + rect_Width * 2, y - 6 * i)
                    };
                    if (dic.ContainsKey(i + 1))
                    {
                        string number = dic[i + 1];
                        string terminalName = theTerminalWiringDict[number];
                        string drawStr = number + "：" + terminalName;
                        SizeF sizef = g.MeasureString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold));
                        Point plocation = new Point(shape[2].X - (int)sizef.Width, shape[2].Y - (int)sizef.Height);
                        g.DrawString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold), new SolidBrush(Color.Black), plocation);
                        g.DrawLines(p, shape);
                    }
                }
                else
                {
                    shape = new[]{new Point(x + (sq_Length), y + sq_Length*9/4), 
                        new Point(x + sq_Length *2, y + sq_Length *3 + 6 * i),
                        new Point(x + rect_Width * 2 + sq_Length / 3, y + sq_Length *3 + 6 * i)
                    };
                    if (dic.ContainsKey(i + 1))
                    {
                        string number = dic[i + 1];
                        string terminalName = theTerminalWiringDict[number];
                        string drawStr = number + "：" + terminalName;
                        SizeF sizef = g.MeasureString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold));
                        Point plocation = new Point(shape[1].X, shape[2].Y - (int)sizef.Height);
                        g.DrawString(drawStr, new Font("微软雅黑", 5, FontStyle.Bold), new SolidBrush(Color.Black), plocation);
                        g.DrawLines(p, shape);
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// 加载端子代号与端子含义的字典
        /// </summary>
        private void LoadTerminalWiringDict()
        {
            // Fills the static code-to-meaning dictionary once per process. The Count check makes
            // later constructions skip this, which also keeps Add from throwing on duplicate keys.
            // The texts are looked up at first load and stay in the language active at that time.
            if (theTerminalWiringDict.Count != 0)
            {
                return;
            }
            theTerminalWiringDict.Add("A+", GetCommonString("Terminal_A+"));
            theTerminalWiringDict.Add("A-", GetCommonString("Terminal_A-"));
            theTerminalWiringDict.Add("B+", GetCommonString("Terminal_B+"));
            theTerminalWiringDict.Add("B-", GetCommonString("Terminal_B-"));
            theTerminalWiringDict.Add("Z+", GetCommonString("Terminal_Z+"));
            theTerminalWiringDict.Add("Z-", GetCommonString("Terminal_Z-"));
            theTerminalWiringDict.Add("U+", GetCommonString("Terminal_U+"));
            theTerminalWiringDict.Add("U-", GetCommonString("Terminal_U-"));
            theTerminalWiringDict.Add("V+", GetCommonString("Terminal_V+"));
            theTerminalWiringDict.Add("V-", GetCommonString("Terminal_V-"));
            theTerminalWiringDict.Add("W+", GetCommonString("Terminal_W+"));
            theTerminalWiringDict.Add("W-", GetCommonString("Terminal_W-"));
            theTerminalWiringDict.Add("SIN+", GetCommonString("Terminal_SIN+"));
            theTerminalWiringDict.Add("SIN-", GetCommonString("Terminal_SIN-"));
            theTerminalWiringDict.Add("COS+", GetCommonString("Terminal_COS+"));
            theTerminalWiringDict.Add("COS-", GetCommonString("Terminal_COS-"));
            theTerminalWiringDict.Add("GND", GetCommonString("Terminal_GND"));
            theTerminalWiringDict.Add("PE", GetCommonString("Terminal_PE"));
            theTerminalWiringDict.Add("+5V", GetCommonString("Terminal_+5V"));
            theTerminalWiringDict.Add("REF+", GetCommonString("Terminal_REF+"));
            theTerminalWiringDict.Add("REF-", GetCommonString("Terminal_REF-"));
            theTerminalWiringDict.Add("MA+", GetCommonString("Terminal_MA+"));
            theTerminalWiringDict.Add("MA-", GetCommonString("Terminal_MA-"));
            theTerminalWiringDict.Add("SL+", GetCommonString("Terminal_SL+"));
            theTerminalWiringDict.Add("SL-", GetCommonString("Terminal_SL-"));
            theTerminalWiringDict.Add("DAT+", GetCommonString("Terminal_DAT+"));
            theTerminalWiringDict.Add("DAT-", GetCommonString("Terminal_DAT-"));
            theTerminalWiringDict.Add("CLK+", GetCommonString("Terminal_CLK+"));
            theTerminalWiringDict.Add("CLK-", GetCommonString("Terminal_CLK-"));
            theTerminalWiringDict.Add("D+", GetCommonString("Terminal_D+"));
            theTerminalWiringDict.Add("D-", GetCommonString("Terminal_D-"));
            theTerminalWiringDict.Add("HALL_A", GetCommonString("Terminal_HALL_A"));
            theTerminalWiringDict.Add("HALL_B", GetCommonString("Terminal_HALL_B"));
            theTerminalWiringDict.Add("HALL_C", GetCommonString("Terminal_HALL_C"));
        }

        /// <summary>
        /// 设置编码器端子字典
        /// </summary>
        public void SetEncoderTerminalDict(string encoderType)
        {
            // Builds a fresh pin-number-to-code map and swaps it into the static field, so every
            // instance sees it on its next paint; this instance repaints at once. encoderType is
            // compared with localized display strings, so callers must pass the text for the
            // current language. A type matching no branch leaves an empty map, and the enlarged
            // CN3 then shows no captions.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            encoderTypeDraw = encoderType;

            if (encoderType == GetCommonString("Ecoder_Incremental"))
            {
                dic.Add(1, "+5V");
                dic.Add(2, "GND");
                dic.Add(3, "A+");
                dic.Add(4, "A-");
                dic.Add(5, "B+");
                dic.Add(6, "B-");
                dic.Add(7, "Z+");
                dic.Add(8, "Z-");
                // Pins 10 to 15 carry the U, V and W pairs with the minus side on the lower pin
                // number. Pin 10 (i = 9) is therefore in the right column and pin 11 in the left.
                dic.Add(10, "U-");
                dic.Add(11, "U+");
                dic.Add(12, "V-");
                dic.Add(13, "V+");
                dic.Add(14, "W-");
                dic.Add(15, "W+");
                dic.Add(16, "PE");
            }
            else if (encoderType == GetCommonString("Ecoder_IncrementalSaving"))
            {
                dic.Add(1, "+5V");
                dic.Add(2, "GND");
                dic.Add(3, "A+");
                dic.Add(4, "A-");
                dic.Add(5, "B+");
                dic.Add(6, "B-");
                dic.Add(7, "Z+");
                dic.Add(8, "Z-");
                dic.Add(16, "PE");
            }
            else if (encoderType == GetCommonString("Ecoder_IncrementalSingleHALL"))
            {
                dic.Add(1, "+5V");
                dic.Add(2, "GND");
                dic.Add(3, "A+");
                dic.Add(4, "A-");
                dic.Add(5, "B+");
                dic.Add(6, "B-");
                dic.Add(7, "Z+");
                dic.Add(8, "Z-");
                dic.Add(16, "PE");
            }
            else if (encoderType == GetCommonString("Ecoder_BISS-C"))
            {
                dic.Add(1, "+5V");
                dic.Add(2, "GND");
                dic.Add(3, "MA+");
                dic.Add(4, "MA-");
                dic.Add(10, "SL-");
                dic.Add(11, "SL+");
                dic.Add(16, "PE");
            }
            else if (encoderType == GetCommonString("Ecoder_Rotary"))
            {
                dic.Add(3, "REF+");
                dic.Add(4, "REF-");
                dic.Add(5, "SIN+");
                dic.Add(6, "SIN-");
                dic.Add(7, "COS+");
                dic.Add(8, "COS-");
                dic.Add(16, "PE");
            }
            else if (encoderType == GetCommonString("Ecoder_SSI") ||
                encoderType == GetCommonString("Ecoder_EnDAT"))
            {
                dic.Add(1, "+5V");
                dic.Add(2, "GND");
                dic.Add(3, "CLK+");
                dic.Add(4, "CLK-");
                dic.Add(10, "DAT-");
                dic.Add(11, "DAT+");
                dic.Add(16, "PE");
            }
            else if (encoderType == GetCommonString("Ecoder_TAMAGAWA_SingleAbs") ||
                encoderType == GetCommonString("Ecoder_TAMAGAWA_MultiAbs") ||
                encoderType == GetCommonString("Ecoder_REAGLE_SingleAbs") ||
                encoderType == GetCommonString("Ecoder_KELI_Abs") ||
                encoderType == GetCommonString("Ecoder_Nikon"))
            {
                dic.Add(1, "+5V");
                dic.Add(2, "GND");
                dic.Add(3, "D+");
                dic.Add(4, "D-");
                dic.Add(16, "PE");
            }
            theEncoderTerminalDict = dic;
            pictureBox1.Invalidate();
        }
        #endregion

        #region Event Hander
        /// <summary>
        /// 根据窗口大小自动调整放大比例
        /// </summary>
        private void AutoSizeGraphics(object sender, EventArgs e)
        {
            // Picks the largest scale at which a nominal drawing extent fits both dimensions. That
            // extent depends on rect_Width and rect_Height, so the result depends on the layout
            // set last. Example with 2 by 8 and 542 by 365: 542 / 1675 ≈ 0.324 and 365 / 735 ≈
            // 0.497, so mult becomes 0.324. This overwrites any user zoom but leaves the pan
            // alone.
            float mult_width = (float)this.Width / (1350 + 5 * rect_Width);
            float mult_height = (float)this.Height / (480 + rect_Height + sq_Length * 2);
            auto_Mult = Math.Min(mult_width, mult_height);
            mult = auto_Mult;
            pictureBox1.Invalidate();
        }
        /// <summary>
        /// 显示鼠标移动提示
        /// </summary>
        void label_Zoom_MouseHover(object sender, EventArgs e)
        {
            // A tooltip is built on each hover: shown for 5000 ms, after a 500 ms initial and
            // reshow delay. ShowAlways lets it appear even when the form is inactive.
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(label_Zoom, GetCommonString("Motor_MouseZoom"));
        }
        /// <summary>
        /// 复位
        /// </summary>
        private void button_Reset_Click(object sender, EventArgs e)
        {
            // Restores the last fit scale and clears the pan.
            mult = auto_Mult;
            moveX = 0;
            moveY = 0;
            pictureBox1.Invalidate();
        }
        /// <summary>
        /// 鼠标滚轮滚动事件
        /// </summary>
        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign of Delta counts: any forward scroll multiplies mult by 1.05 and any
            // backward scroll by 0.95. mult is clamped to 0.2 to 2.0 before the pan correction, so
            // scrolling at a limit leaves the view unshifted. The correction keeps the point under
            // the cursor fixed, using device = world * mult + pan. The y correction also removes
            // the 30-pixel offset that pictureMove_over adds.
            float oldMult = mult;
            if (e.Delta > 0)
            {
                mult *= 1.05f;
            }
            else
            {
                mult *= 0.95f;
            }
            int x = e.Location.X, y = e.Location.Y;
            if (mult > 2.0f) mult = 2.0f;
            else if (mult < 0.2) mult = 0.2f;
            // Shifts the pan by the zoom change around the cursor. For example, going from mult 1
            // to 1.05 with the cursor at x=213 and moveX 0 gives (213 - 0) * (-0.05) / 1 =
            // -10.65, truncated to -10.
            moveX += (int)((double)(x - moveX) * (double)(oldMult - mult) / oldMult);
            moveY += (int)((double)(y - moveY - 30) * (double)(oldMult - mult) / oldMult);
            pictureBox1.Invalidate();
        }
        /// <summary>
        /// 鼠标按下触发的事件，按下鼠标左键可拖动
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. The anchor is in screen coordinates, but only
            // differences are used, so the motion matches client coordinates. Focusing the picture
            // box lets the wheel reach it.
            if (e.Button == MouseButtons.Left)
            {
                mouseDownPoint.X = Cursor.Position.X;
                mouseDownPoint.Y = Cursor.Position.Y;
                isMove = true;
                pictureBox1.Focus();
            }
        }
        /// <summary>
        /// 鼠标松开触发的事件
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the left button ends the drag; other buttons do not affect it.
            if (e.Button == MouseButtons.Left)
            {
                isMove = false;
            }
        }
        /// <summary>
        /// 鼠标移动触发的事件
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Focus is requested on every move so that wheel input reaches the picture box while
            // hovering. During a drag, the motion since the last event is added and the anchor
            // moves with it. Example: a pointer going from screen x 500 to 512 adds 12 to moveX.
            pictureBox1.Focus();
            if (isMove)
            {
                moveX += Cursor.Position.X - mouseDownPoint.X;
                moveY += Cursor.Position.Y - mouseDownPoint.Y;
                mouseDownPoint.X = Cursor.Position.X;
                mouseDownPoint.Y = Cursor.Position.Y;
                pictureBox1.Invalidate();
            }
        }
        /// <summary>
        /// 鼠标左键单击
        /// </summary>
        private void pictureBox1_Click(object sender, MouseEventArgs e)
        {
            // Applies only to the Hall encoder type. The hit test maps the world rectangle x 460
            // to 570, y 225 to 295 to device pixels with the same formula pictureMove_over uses.
            // At mult 0.5 with no pan, the x range becomes 230 to 285. The picture box is
            // repainted whichever way the test goes.
            if (encoderTypeDraw != GetCommonString("Ecoder_IncrementalSingleHALL")) return;
            if ((e.Location.X > (460 + adjust_X) * mult + moveX && e.Location.X < (570 + adjust_X) * mult + moveX &&
                    e.Location.Y > (225 + adjust_Y) * mult + (moveY + 30) && e.Location.Y < (295 + adjust_Y) * mult + (moveY + 30)))
            {
            }
            else
            {
            }
            pictureBox1.Invalidate();
        }
        #endregion

        /// <summary>
        /// Single path for localized captions, encoder type names and terminal meanings, all read
        /// through LanguageManager.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
