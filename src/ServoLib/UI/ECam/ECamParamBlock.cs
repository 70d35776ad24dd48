/*
 * Holds the state and drawing of one parameter block: an index, enabled, focus and selection
 * flags, a display name, and the rectangle it occupies. Draw paints in a fixed order: the
 * background image stretched over BorderRect, an outline in the caller's pen, a blue frame when
 * the block is focused or selected, and the name centred in the rectangle. The helpers are
 * protected so a subclass can override Draw and reuse them.
 */
using System;
using System.Drawing;

namespace ServoLib.UI.ECam
{
    public class ECamParamBlock
    {
        /// <summary>
        /// Defaults to -1 until a caller assigns one; drawing does not use it.
        /// </summary>
        protected int index = -1;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Stored only; Draw paints the same way whatever its value.
        /// </summary>
        protected bool enabled = false;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        protected bool focused = false;

        public bool Focused
        {
            get { return focused; }
            set { focused = value; }
        }

        protected bool selected = false;

        // 是否选中 true选中 false未选中
        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        protected string name = "";

        // 电子凸轮参数名
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        protected Rectangle borderRect = new Rectangle();
        public Rectangle BorderRect
        {
            get
            {
                return borderRect;
            }
            set
            {
                borderRect = value;
            }
        }

        /// <summary>
        /// DrawBackground stretches this image to fill borderRect.
        /// </summary>
        protected Image backImage = Resource.BlockA;

        public virtual void Draw(Graphics g, Pen pen, Font font)
        {
            // Background goes first so the border and focus frame are painted on top of it.
            DrawBackground(g);                        // 画背景色
            DrawBorder(g, pen);                       // 画边框颜色
            DrawFocus(g, pen);                        // 画焦点框颜色
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Rectangle is a value type, so shifting this copy 2 pixels down moves only the text
            // and leaves borderRect unchanged.
            Rectangle txtRect = borderRect;
            txtRect.Offset(0,2);
            DrawName(g, font, txtRect, sf);

            sf.Dispose();

        }

        #region 绘制参数块的方法
        protected void DrawBackground(Graphics g)
        {
            g.DrawImage(backImage, borderRect);
        }

        protected void DrawFocus(Graphics g, Pen pen)
        {
            if (!(focused || selected))
            {// 如果既没有获得焦点，也没有被选中，不绘制边框
                return;
            }
          
            // The caller's pen is borrowed and changed, so its width and colour are saved here and
            // put back after drawing.
            float lineWidth = pen.Width;
            Color penColor = pen.Color;
            pen.Width = 2;
            pen.Color = Color.Blue;
            // For a borderRect of (10,10,40,20) the frame becomes (9,9,43,23), so it surrounds the
            // one-pixel border.
            Rectangle rect = borderRect;
            rect.Offset(-1, -1);
            rect.Width += 3;
            rect.Height += 3;
            g.DrawRectangle(pen, rect);
            pen.Width = lineWidth;
            pen.Color = penColor;
        }

        protected void DrawBorder(Graphics g, Pen pen)
        {
            g.DrawRectangle(pen, borderRect);
        }

        protected void DrawName(Graphics g, Font font, Rectangle txtRect, StringFormat format)
        {
            g.DrawString(name, font, Brushes.Black, txtRect, format);
        }
        #endregion
    }
}
