/*
 * Draws a horizontal step bar and lets a click choose the current step. Each paint walks
 * ListDataSource in order and draws a circle for each step, holding its 1-based list position or a
 * check image. It also draws the step name, an optional description and, except after the last
 * step, an arrow line to the next step. The same pass rebuilds one hit rectangle per step.
 * JumpStep later maps a point to a step through those rectangles and sets CurrentStep, which
 * invalidates the control and triggers the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
namespace ServoLib.UI.MotorX
{
    public partial class StepViewer : UserControl
    {
        public StepViewer()
        {
            InitializeComponent();
            // All drawing happens in this handler, so any change that should show on screen must
            // lead to Invalidate.
            this.Paint += new PaintEventHandler(StepViewer_Paint);
        }
        /// <summary>
        /// Circle diameter in pixels; it is also the height of each hit rectangle.
        /// </summary>
        const int nodeWH = 28; //数字大小
        private int currentStep = 1;

        /// <summary>
        /// 当前所在的步骤条，1开始
        /// </summary>
        public int CurrentStep
        {
            get { return currentStep; }
            // Repaints only on an actual change. There is no range check: a value past the last
            // StepOrder marks every step as done, and a value below the first marks every step as
            // pending.
            set { if (currentStep != value) { currentStep = value; this.Invalidate(); } }
        }

        List<StepEntity> _dataSourceList = null;
        /// <summary>
        /// // 步骤集合，步骤集合应该为一个序列集，且顺序正确
        /// </summary>
        public List<StepEntity> ListDataSource
        {
            get { return _dataSourceList; }
            set
            {
                if (_dataSourceList != value)
                {
                    // The list is compared by reference, so adding or removing items in the same
                    // list does not repaint until Invalidate is called or a new list is assigned.
                    _dataSourceList = value; this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 步骤条绘制点
        /// </summary>
        /// <param name="e"></param>
        void StepViewer_Paint(object sender, PaintEventArgs e)
        {
            if (_dataSourceList != null && _dataSourceList.Count > 0)
            {
                #region//边距设置
                // Vertical centre line for circles, names and arrows, raised 3 px so the
                // description fits below.
                int y = (this.Height / 2) - 3;
                int step = 1;//当前索引
                int count = _dataSourceList.Count;
                // Integer arithmetic, for example Width 685 with 5 steps gives 685/5=137, /2=68,
                // -10=58 px. The Count>0 guard rules out division by zero, but a narrow control or
                // many steps can make this negative.
                int distance = (this.Width / _dataSourceList.Count) / 2 - 10;//两个节点间距离
                int margin = 5;//左右间距
                #endregion

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                #region//笔刷
                Brush _gray_Brush = new SolidBrush(_Gray);
                Pen _gray_Pen = new Pen(_gray_Brush, 2);

                Brush _DarkGray_Brush = new SolidBrush(_DarkGray);//步骤文字色
                Pen _DarkGray_pan = new Pen(_DarkGray_Brush, 2);


                Brush _Blue_Brush = new SolidBrush(_Blue);
                Pen _Blue_pan = new Pen(_Blue_Brush, 2);

                //线端点类型
                System.Drawing.Drawing2D.AdjustableArrowCap cap = new System.Drawing.Drawing2D.AdjustableArrowCap(6, 6, true);
                //step0线
                Pen _NotSatrt_Line = new Pen(_gray_Brush, 2);
                // Both arrow pens share one arrow cap; grey is used after pending and current
                // steps, blue after done steps.
                _NotSatrt_Line.CustomEndCap = cap;
                //当前步骤线
                Pen _ToStepLine = new Pen(_Blue_Brush, 2);
                _ToStepLine.CustomEndCap = cap;
                #endregion

                // Running x of the current step's left edge, starting 20 px from the control's
                // left side.
                int stepdistance = 20;//路程
                Font font = new Font("微软雅黑", 12);
                Font bolfont = new Font("微软雅黑", 11, FontStyle.Bold);
                int txtwidth = 0;

                // Rebuilt on every paint with one rectangle per item in list order, so index+1 is
                // the list position JumpStep reports.
                _rectList = new List<Rectangle>();
                foreach (StepEntity item in _dataSourceList)
                {
                    #region//
                    //绘制1圆圈和圆圈内数字
                    Rectangle r = new Rectangle(stepdistance, y - (nodeWH / 2), nodeWH, nodeWH);

                    SizeF txt = e.Graphics.MeasureString(item.StepName, font);
                    // The hit area covers the circle, the unbolded name width and the margin, but
                    // not the description.
                    _rectList.Add(new Rectangle((stepdistance), y - (nodeWH / 2), (nodeWH + (int)Math.Round(txt.Width) + margin), nodeWH));

                    //当前
                    if (item.StepOrder == currentStep)
                    {
                        //绘制1所在圆,当前步骤里的蓝色圆
                        e.Graphics.DrawEllipse(_Blue_pan, r);
                        e.Graphics.FillEllipse(_Blue_Brush, r);
                        //index
                        SizeF index = e.Graphics.MeasureString(step.ToString(), bolfont);
                        // Centres the number in the circle, for example left+14 minus half the
                        // text width.
                        Point index_point = new Point((stepdistance) + (nodeWH / 2) - ((int)Math.Round(index.Width) / 2), y - ((int)Math.Round(index.Height / 2)));
                        e.Graphics.DrawString(step.ToString(), bolfont, Brushes.White, index_point);
                        //txt
                        SizeF mm = e.Graphics.MeasureString(item.StepName, font);
                        Point p = new Point((stepdistance) + nodeWH + margin, y - (int)Math.Round(mm.Height / 2) + 2);
                        e.Graphics.DrawString(item.StepName, new Font(font, FontStyle.Bold), _DarkGray_Brush, p);
                        txtwidth = (int)Math.Round(mm.Width);

                        //线
                        if (step < count)
                        {
                            // The arrow starts margin px after the name and ends distance px past
                            // circle plus name, so its length is distance-margin.
                            e.Graphics.DrawLine(_NotSatrt_Line, (stepdistance) + nodeWH + margin + txtwidth + 0, y, (stepdistance) + nodeWH + txtwidth + ((distance) - 0), y);
                        }
                    }
                    //历史执行过的
                    else if (item.StepOrder < currentStep)
                    {
                        //绘制1所在圆
                        e.Graphics.DrawEllipse(_Blue_pan, r);
                        //绘制对号
                        RectangleF checkrect = new RectangleF(r.X + 6, r.Y + 6, r.Width - 12, r.Height - 12);
                        // The check image is inset 6 px on each side inside the 28 px circle.
                        e.Graphics.DrawImage(global::ServoLib.Resource.check_lightblue, checkrect);
                        //txt
                        SizeF mm = e.Graphics.MeasureString(item.StepName, font);
                        Point p = new Point((stepdistance) + nodeWH + margin, y - (int)Math.Round(mm.Height / 2) + 2);
                        e.Graphics.DrawString(item.StepName, font, _DarkGray_Brush, p);
                        txtwidth = (int)Math.Round(mm.Width);

                        //线
                        if (step < count)
                        {
                            e.Graphics.DrawLine(_ToStepLine, (stepdistance) + nodeWH + margin + txtwidth, y, (stepdistance) + nodeWH + txtwidth + ((distance)), y);
                        }
                    }
                    //没执行过的
                    else
                    {
                        //绘制1所在圆
                        e.Graphics.DrawEllipse(_gray_Pen, r);
                        //绘制index
                        SizeF index = e.Graphics.MeasureString(step.ToString(), bolfont);
                        Point index_point = new Point((stepdistance) + (nodeWH / 2) - ((int)Math.Round(index.Width) / 2), y - ((int)Math.Round(index.Height / 2)));
                        e.Graphics.DrawString(step.ToString(), bolfont, _gray_Brush, index_point);
                        //txt
                        SizeF mm = e.Graphics.MeasureString(item.StepName, font);
                        Point p = new Point((stepdistance) + nodeWH + margin, y - (int)Math.Round(mm.Height / 2) + 2);
                        e.Graphics.DrawString(item.StepName, font, _DarkGray_Brush, p);
                        txtwidth = (int)Math.Round(mm.Width);

                        //线
                        if (step < count)
                        {
                            e.Graphics.DrawLine(_NotSatrt_Line, (stepdistance) + nodeWH + margin + txtwidth, y, (stepdistance) + nodeWH + txtwidth + ((distance)), y);
                        }

                    }

                    //描述
                    if (item.StepDesc != "")
                    {
                        Point desc = new Point((stepdistance) + nodeWH + margin, y + 15);
                        e.Graphics.DrawString(item.StepDesc, new Font(font.FontFamily, 10), _gray_Brush, desc);
                    }

                    #endregion

                    step++;
                    // For example stepdistance 20, distance 58 and name width 40 give
                    // 20+58+28+40+8=154. The arrow ends at 146, leaving an 8 px gap before the
                    // next circle.
                    stepdistance = (stepdistance + distance + nodeWH + txtwidth + 8);//路程下增量 
                }
            }
        }
        /// <summary>
        /// Grey is used for pending circles, numbers and descriptions, dark grey for names, and
        /// blue for current and done steps.
        /// </summary>
        private System.Drawing.Color _Gray = System.Drawing.Color.FromArgb((int)189, (int)195, (int)199);
        private System.Drawing.Color _DarkGray = System.Drawing.Color.FromArgb((int)30, (int)30, (int)30);
        private System.Drawing.Color _Blue = System.Drawing.Color.FromArgb((int)18, (int)150, (int)219);

        List<System.Drawing.Rectangle> _rectList = null;
        /// <summary>
        /// 查找指定点落在那个步骤上,并自动跳转到那个步骤,重复点击则无任何效果
        /// </summary>
        public void JumpStep(Point xy)
        {
            // The rectangles exist only after a paint with a non-empty list, so before that a
            // click does nothing.
            if (_rectList == null)
            {
                return;
            }
            // Counts list positions from 1, so the chosen step is a position, not the item's
            // StepOrder.
            int currentstep_1 = 1;
            foreach (Rectangle rect in _rectList)
            {
                // The comparisons are strict, so points exactly on a rectangle edge miss.
                if (xy.X > rect.X && xy.X < (rect.X + rect.Width) && xy.Y > rect.Y && xy.Y < (rect.Y + rect.Height))
                {
                    if (currentStep != currentstep_1)
                    {
                        CurrentStep = currentstep_1;
                    }

                    // The first hit wins; a point outside every rectangle leaves the step
                    // unchanged.
                    return;
                }
                currentstep_1++;
            }

        }
    }
}
