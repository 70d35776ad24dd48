/*
 * Draws a vertical flowchart of seven numbered steps as rounded boxes joined by six downward
 * chevrons, on a picture box that fills the control, and lets the user hover and pick a step.
 * InitBlockList builds the box and chevron rectangles once in the constructor, and
 * PictureBox1_Paint2 draws them on every repaint, giving the hovered or selected box a thicker
 * blue border. MouseMove tracks at most one hovered block and MouseClick at most one selected
 * block, and each repaints the picture box only when that state changes. Clicking a new box
 * records its 1-based position in selectedIndex and raises UpdateSelectedControl. All step text is
 * looked up by key through GetCommonString.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ServoLib.UI.MotorX
{
    public partial class Graph_CurrentLoop : UserControl
    {
        public Graph_CurrentLoop()
        {
            InitializeComponent();

            // These styles apply to the UserControl's own painting; the flowchart itself is drawn
            // in pictureBox1's Paint event.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | 
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint | 
                ControlStyles.AllPaintingInWmPaint, true);

            // Fills the hit-test and drawing lists before any paint or mouse event can read them;
            // the layout is in fixed pixels and does not follow the control's size.
            InitBlockList();

            // Paint2 draws from the block and chevron lists, so it shows the Focused and Selected
            // highlights that the mouse handlers set.
            pictureBox1.Paint += PictureBox1_Paint2;
            pictureBox1.MouseMove += new MouseEventHandler(PictureBox1_MouseMove);
            pictureBox1.MouseClick += new MouseEventHandler(PictureBox1_MouseClick);
        }

        /// <summary>
        /// Raised only when a click selects a box other than the current selection; handlers read
        /// selectedIndex to learn which step it was.
        /// </summary>
        public event EventHandler<EventArgs> UpdateSelectedControl;

        /// <summary>
        /// Steps in top-to-bottom order; list order gives the 1-based index used by the click
        /// handler.
        /// </summary>
        List<CurrentLoopBlock> blockList = new List<CurrentLoopBlock>();
        /// <summary>
        /// Chevrons between consecutive steps; there is one fewer than there are blocks, and the
        /// paint loop draws chevron i right after block i.
        /// </summary>
        List<CurrentLoopCap> capList = new List<CurrentLoopCap>();
        /// <summary>
        /// Block under the mouse, kept in step with that block's Focused flag; null when the
        /// pointer is over no box.
        /// </summary>
        CurrentLoopBlock focusedBlock = null;
        /// <summary>
        /// Clicked block, kept in step with its Selected flag; null after a click on empty space.
        /// </summary>
        CurrentLoopBlock selectedBlock = null;
        /// <summary>
        /// Stays -1 until the first click on a box, and keeps its last value when a click on empty
        /// space clears selectedBlock.
        /// </summary>
        public int selectedIndex = -1;

        /// <summary>
        /// One fill shared by plain and highlighted boxes; only the border colour and width differ
        /// between the two.
        /// </summary>
        Brush brush = new SolidBrush(Color.LightGray);

        private void PictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            bool isChanged = false;
            // Starts at 1 so the first step maps to 1; a click inside the third box sets
            // selectedIndex to 3.
            int index = 1;
            foreach (CurrentLoopBlock block in blockList)
            {
                if (block.BorderRect.Contains(e.Location))
                {
                    // Set before the same-block check, so re-clicking the selected box leaves the
                    // index unchanged but still writes it.
                    selectedIndex = index;

                    isChanged = true;
                    if (selectedBlock == null)
                    {
                        block.Selected = true;
                        selectedBlock = block;
                    }
                    else
                    {
                        if (block == selectedBlock)
                        {
                            // A second click on the already selected box neither repaints nor
                            // raises the event.
                            return;
                        }
                        else
                        {
                            selectedBlock.Selected = false;
                            block.Selected = true;
                            selectedBlock = block;
                        }
                    }
                    this.pictureBox1.Invalidate();
                    if (UpdateSelectedControl != null)
                    {
                        UpdateSelectedControl(this, new EventArgs());
                    }
                    return;
                }
                index++;
            }

            // Reached only when no box contains the point, because a hit always returns; the
            // selection is cleared and repainted without raising the event.
            if (!isChanged)
            {
                if (selectedBlock != null)
                {
                    selectedBlock.Selected = false;
                    selectedBlock = null;
                    this.pictureBox1.Invalidate();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the click handler but for hover, so highlights follow the
        /// pointer.
        /// </summary>
        private void PictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            bool isChanged = false;
            foreach (CurrentLoopBlock block in blockList)
            {
                if (block.BorderRect.Contains(e.Location))
                {
                    isChanged = true;
                    if (focusedBlock == null)
                    {
                        block.Focused = true;
                        focusedBlock = block;
                    }
                    else
                    {
                        if (block == focusedBlock)
                        {
                            // Moving within the same box returns early, so there is no repaint on
                            // every mouse move.
                            return;
                        }
                        else
                        {
                            focusedBlock.Focused = false;
                            block.Focused = true;
                            focusedBlock = block;
                        }
                    }

                    this.pictureBox1.Invalidate();
                    return;
                }
            }

            // Leaving all boxes clears the hover highlight and repaints once; later moves over
            // empty space do nothing.
            if (!isChanged)
            {
                if (focusedBlock != null)
                {
                    focusedBlock.Focused = false;
                    focusedBlock = null;
                    this.pictureBox1.Invalidate();
                }
            }
        }

        private void PictureBox1_Paint2(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            if (blockList == null || capList == null)
            {
                return;
            }

            int blockCount = 0;
            int capCount = 0;

            // Interleaves the two lists: each pass draws block i and then chevron i, and with 7
            // blocks and 6 chevrons the last pass draws only the block.
            while (blockCount < blockList.Count || capCount < capList.Count)
            {
                if (blockCount < blockList.Count)
                {
                    // Hovered and selected boxes share one style, a 5 px blue border; the others
                    // take the default 2 px black one.
                    if (blockList[blockCount].Focused || blockList[blockCount].Selected)
                    {
                        DrawRoundRect(g, blockList[blockCount].BorderRect, blockList[blockCount].MessageTitle, blockList[blockCount].MessageContent, brush, Color.Blue, 5);
                    }
                    else
                    {
                        DrawRoundRect(g, blockList[blockCount].BorderRect, blockList[blockCount].MessageTitle, blockList[blockCount].MessageContent);
                    }
                    blockCount++;
                }

                if (capCount < capList.Count)
                {
                    DrawCap(g, capList[capCount].BorderRect);
                    capCount++;
                }
            }
        }

        /// <summary>
        /// Each step is a 40 px box followed by a 20 px chevron, so y advances 60 px per step: box
        /// 1 spans y 30 to 70, chevron 1 spans 70 to 90, box 2 starts at 90, and box 7 starts at
        /// 390 and ends at 430.
        /// </summary>
        private void InitBlockList()
        {
            blockList.Clear();

            CurrentLoopCap cap = null;
            CurrentLoopBlock rBlock = null;

            int left = 160;
            int width = 200;
            int height = 40;
            int capWidth = 80;
            int capHeight = 20;
            // Centres the chevron under the box: 160 + (200 - 80) / 2 = 220, so the chevron spans
            // x 220 to 300 inside the box's 160 to 360.
            int capLeft = left + (width - capWidth) / 2;
            int y = 30;

            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            rBlock.MessageTitle = "①" + GetCommonString("Motor_SetTestParam");
            // A null content makes DrawRoundRect centre the title alone in the box.
            rBlock.MessageContent = null;
            blockList.Add(rBlock);

            y += height;
            cap = new CurrentLoopCap();
            cap.BorderRect = new Rectangle(capLeft, y, capWidth, capHeight);
            capList.Add(cap);

            y += capHeight;
            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            rBlock.MessageTitle = "②" + GetCommonString("Motor_InputGainParam");
            rBlock.MessageContent = null;
            blockList.Add(rBlock);

            y += height;
            cap = new CurrentLoopCap();
            cap.BorderRect = new Rectangle(capLeft, y, capWidth, capHeight);
            capList.Add(cap);

            y += capHeight;
            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            rBlock.MessageTitle = "③" + GetCommonString("Motor_OpenOscilloscope");
            rBlock.MessageContent = GetCommonString("Motor_SetOscParamAndRun");
            blockList.Add(rBlock);

            y += height;
            cap = new CurrentLoopCap();
            cap.BorderRect = new Rectangle(capLeft, y, capWidth, capHeight);
            capList.Add(cap);

            y += capHeight;
            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            rBlock.MessageTitle = "④" + GetCommonString("Motor_Run");
            rBlock.MessageContent = null;
            blockList.Add(rBlock);

            y += height;
            cap = new CurrentLoopCap();
            cap.BorderRect = new Rectangle(capLeft, y, capWidth, capHeight);
            capList.Add(cap);

            y += capHeight;
            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            rBlock.MessageTitle = "⑤" + GetCommonString("Motor_WaitSample");
            rBlock.MessageContent = GetCommonString("Motor_ObserveWave");
            blockList.Add(rBlock);

            y += height;
            cap = new CurrentLoopCap();
            cap.BorderRect = new Rectangle(capLeft, y, capWidth, capHeight);
            capList.Add(cap);

            y += capHeight;
            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            // The trailing "②" follows the localized text, pointing back to step 2.
            rBlock.MessageTitle = "⑥" + GetCommonString("Motor_MeetsDemandOtherwiseReturn") + "②";
            rBlock.MessageContent = null;
            blockList.Add(rBlock);

            y += height;
            cap = new CurrentLoopCap();
            cap.BorderRect = new Rectangle(capLeft, y, capWidth, capHeight);
            capList.Add(cap);

            y += capHeight;
            rBlock = new CurrentLoopBlock();
            rBlock.BorderRect = new Rectangle(left, y, width, height);
            rBlock.MessageTitle = "⑦" + GetCommonString("Motor_SaveToMotorLib");
            rBlock.MessageContent = null;
            blockList.Add(rBlock);
        }

        /// <summary>
        /// Lays out the same seven boxes and six chevrons with the same coordinates as
        /// InitBlockList, but draws them directly in the default style with no hover or selection
        /// state.
        /// </summary>
        private void PictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            int left = 160;
            int width = 200;
            int height = 40;
            int capWidth = 80;
            int capHeight = 20;
            int capLeft = left + (width - capWidth) / 2;
            int y = 30;

            DrawRoundRect(g, new Rectangle(left, y, width, height), "①" + GetCommonString("Motor_SetTestParam"), null);

            y += height;
            DrawCap(g, new Rectangle(capLeft, y, capWidth, capHeight));

            y += capHeight;
            DrawRoundRect(g, new Rectangle(left, y, width, height), "②" + GetCommonString("Motor_InputGainParam"), null);

            y += height;
            DrawCap(g, new Rectangle(capLeft, y, capWidth, capHeight));

            y += capHeight;
            DrawRoundRect(g, new Rectangle(left, y, width, height), "③" + GetCommonString("Motor_OpenOscilloscope"), GetCommonString("Motor_SetOscParamAndRun"));

            y += height;
            DrawCap(g, new Rectangle(capLeft, y, capWidth, capHeight));

            y += capHeight;
            DrawRoundRect(g, new Rectangle(left, y, width, height), "④" + GetCommonString("Motor_Run"), null);

            y += height;
            DrawCap(g, new Rectangle(capLeft, y, capWidth, capHeight));

            y += capHeight;
            DrawRoundRect(g, new Rectangle(left, y, width, height), "⑤" + GetCommonString("Motor_WaitSample"), GetCommonString("Motor_ObserveWave"));

            y += height;
            DrawCap(g, new Rectangle(capLeft, y, capWidth, capHeight));

            y += capHeight;
            DrawRoundRect(g, new Rectangle(left, y, width, height), "⑥" + GetCommonString("Motor_MeetsDemandOtherwiseReturn") + "②", null);

            y += height;
            DrawCap(g, new Rectangle(capLeft, y, capWidth, capHeight));

            y += capHeight;
            DrawRoundRect(g, new Rectangle(left, y, width, height), "⑦" + GetCommonString("Motor_SaveToMotorLib"), null);
        }

        /// <summary>
        /// Default box style: 2 px black border over the shared light gray fill.
        /// </summary>
        private void DrawRoundRect(Graphics g, Rectangle rect, string messageTitle, string messageContent)
        {
            DrawRoundRect(g, rect, messageTitle, messageContent, brush, Color.Black, 2.0f);
        }

        /// <summary>
        /// Default chevron style: 2 px light gray line.
        /// </summary>
        private void DrawCap(Graphics g, Rectangle rect)
        {
            DrawCap(g, rect, Color.LightGray, 2.0f);
        }

        private void DrawRoundRect(Graphics g, Rectangle rect, string messageTitle, string messageContent, Brush backBursh, Color pen_Color, float pen_Width)
        {
            // Corner radius in pixels; each corner arc sits in a 30 by 30 square, so a 40 px tall
            // box keeps only 10 px of straight vertical edge.
            int angle = 15;
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            // Arcs and lines go clockwise from the top-left corner, each line starting where the
            // previous arc ends, which makes one closed outline.
            path.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * angle, 2 * angle)), 180, 90);
            path.AddLine(new Point(rect.X + angle, rect.Y), new Point(rect.Right - angle, rect.Y));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * angle, rect.Y), new Size(2 * angle, 2 * angle)), 270, 90);
            path.AddLine(new Point(rect.Right, rect.Y + angle), new Point(rect.Right, rect.Bottom - angle));
            path.AddArc(new Rectangle(new Point(rect.Right - 2 * angle, rect.Bottom - 2 * angle), new Size(2 * angle, 2 * angle)), 0, 90);
            path.AddLine(new Point(rect.Right - angle, rect.Bottom), new Point(rect.X + angle, rect.Bottom));
            path.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * angle), new Size(2 * angle, 2 * angle)), 90, 90);
            path.AddLine(new Point(rect.X, rect.Bottom - angle), new Point(rect.X, rect.Y + angle));
            path.CloseFigure();
            g.DrawPath(new Pen(pen_Color, pen_Width), path);
            if (backBursh != null)
            {
                // The fill is painted after the border, so it covers the inner half of the border
                // stroke.
                g.FillPath(backBursh, path);
            }

            if (messageTitle != null)
            {
                // With content, title and content are stacked as a pair centred on the box.
                if (messageContent != null)
                {
                    Font fontTitle = new Font("微软雅黑", 12, FontStyle.Regular);
                    SizeF sizeTitle = g.MeasureString(messageTitle, fontTitle);
                    Font fontContent = new Font("微软雅黑", 10, FontStyle.Regular);
                    SizeF sizeContent = g.MeasureString(messageContent, fontContent);
                    // The title top is centre − (hT + hC) / 2, and the content top at centre + (hT
                    // − hC) / 2 equals the title top + hT, so the content sits directly under the
                    // title; the int casts truncate fractional sizes.
                    g.DrawString(messageTitle, fontTitle, Brushes.Black, new Point(rect.X + rect.Width / 2 - (int)sizeTitle.Width / 2, rect.Y + rect.Height / 2 - (int)(sizeTitle.Height + sizeContent.Height) / 2));
                    g.DrawString(messageContent, fontContent, Brushes.Gray, new Point(rect.X + rect.Width / 2 - (int)sizeContent.Width / 2, rect.Y + rect.Height / 2 + (int)(sizeTitle.Height - sizeContent.Height) / 2));
                }
                else
                {
                    // Without content, StringFormat centres the title both ways inside the
                    // rectangle.
                    Font fontTitle = new Font("微软雅黑", 12, FontStyle.Regular);
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    g.DrawString(messageTitle, fontTitle, Brushes.Black, rect, sf);
                }
            }
        }

        /// <summary>
        /// Draws a downward V: from 4 px below the top-left, to the bottom centre 5 px above the
        /// bottom, to 4 px below the top-right; for a chevron at (220, 70) sized 80×20 the points
        /// are (220,74), (260,85) and (300,74).
        /// </summary>
        private void DrawCap(Graphics g, Rectangle rect, Color clr, float line_Width)
        {
            g.DrawLines(new Pen(clr, line_Width),
                new Point[] {
                    new Point(rect.X, rect.Y + 4),
                    new Point(rect.X + rect.Width / 2, rect.Y + rect.Height-5),
                    new Point(rect.X + rect.Width, rect.Y + 4) });
        }

        /// <summary>
        /// Resolves display text by key through LanguageManager, so the titles follow its current
        /// language.
        /// </summary>
        string GetCommonString(string stringName)
        {
            return ServoLib.UI.LanguageX.LanguageManager.GetCommonString(stringName);
        }
    }
}
