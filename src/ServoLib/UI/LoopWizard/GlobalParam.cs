/*
 * Draws the parts of a signal block diagram. The labels are aligned center, left or right, and
 * there is a dashed frame. The boxed panels stack a name row above rows of values taken from a
 * string array. Each class overrides Draw from BaseGParam and reads the inherited name,
 * borderRect, backImage and valuesString. Several of them briefly change the caller's StringFormat
 * alignment, or the pen's dash style and width, then restore the saved values. This way the next
 * element drawn with the same shared objects is not affected.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ServoLib.UI.LoopWizard
{
    #region 中心标签

    /// <summary>
    /// 绘制信号框图中大标签
    /// </summary>
    public class CTLabelParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            // The caller's alignment is saved here and restored after drawing, because the same
            // StringFormat is shared by the other elements.
            StringAlignment align = textFormat.Alignment;
            textFormat.Alignment = StringAlignment.Center;
            g.DrawString(name, textFont, textBrush, borderRect, textFormat);
            textFormat.Alignment = align;
        }
    }

    #endregion

    #region 左标签

    /// <summary>
    /// 绘制信号框图中左标签
    /// </summary>
    public class LTLabelParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            StringAlignment align = textFormat.Alignment;
            textFormat.Alignment = StringAlignment.Near;
            // Rectangle is a struct, so this is a copy and the 3 px shift does not move borderRect
            // itself. With Near alignment, the shift keeps the text off the left border.
            Rectangle tr = borderRect;
            tr.X = tr.X + 3;
            g.DrawString(name, textFont, textBrush, tr, textFormat);
            textFormat.Alignment = align;
        }
    }

    #endregion

    #region 右标签

    /// <summary>
    /// 绘制信号框图中右标签
    /// </summary>
    public class RTLabelParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            StringAlignment align = textFormat.Alignment;
            textFormat.Alignment = StringAlignment.Far;
            // The copy is moved 3 px left, so Far-aligned text ends 3 px inside the right border.
            Rectangle tr = borderRect;
            tr.X = tr.X - 3;
            g.DrawString(name, textFont, textBrush, tr, textFormat);
            textFormat.Alignment = align;
        }
    }

    #endregion

    #region 虚线边框

    /// <summary>
    /// 绘制信号框图中虚线边框
    /// </summary>
    public class DashFrameParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            // The pen comes from the caller, so its style and width are saved here and put back
            // after the dashed rectangle is drawn.
            DashStyle pdst = borderPen.DashStyle;
            float width = borderPen.Width;

            borderPen.DashStyle = DashStyle.Dash;
            borderPen.Width = 2;
            g.DrawRectangle(borderPen, BorderRect);

            borderPen.DashStyle = pdst;
            borderPen.Width = width;
        }
    }

    #endregion

    #region 内部前馈（NF_ff）设置

    /// <summary>
    /// 绘制内部前馈（NF_ff）设置控件
    /// </summary>
    public class InnerSetParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            // The focus is drawn first, then the background image, then the border, so the border
            // stays visible over the image.
            this.DrawFocus(g, borderPen, this.borderRect);
            g.DrawImage(this.backImage, this.borderRect);
            g.DrawRectangle(borderPen, this.borderRect);
            // With no values, only the framed image is shown and no rows are drawn.
            if (this.valuesString == null)
                return;
            //把边框分为8份,第一行是名，后面7行为值
            int count = 8;
            // The height is kept as a float so rounding does not build up across rows. For
            // example, a box 160 px high gives 20 px rows, with divider lines at 20, 40 … 140.
            float height = (float)this.borderRect.Height / count;
            Point startP = this.borderRect.Location;
            Point endP = new Point(this.borderRect.Right, this.borderRect.Top);
            for (int i = 1; i < count; i++)
            {
                startP.Y = this.borderRect.Top + (int)(height * i);
                endP.Y = startP.Y;
                g.DrawLine(borderPen, startP, endP);
            }

            //绘制字符
            Rectangle drawRect = this.borderRect;
            drawRect.Height = (int)height;
            // The text is inset 3 px right and 1 px down from the row's top-left corner.
            drawRect.Offset(3, 1);
            g.DrawString(this.name, textFont, textBrush, drawRect, textFormat);
            int index = 1;
            // valuesString needs at least 7 entries. Entry i is drawn in row i+1, under the name
            // row.
            for (int i = 0; i < 7; i++)
            {
                drawRect.Y = this.borderRect.Top + (int)(height * index);
                index++;
                g.DrawString(this.valuesString[i], textFont, textBrush, drawRect, textFormat);   
            }
        }
    }

    #endregion

    #region 控制信号(控制原点位置）

    /// <summary>
    /// 绘制控制信号（控制原点位置）控件
    /// </summary>
    public class CtrlSignalSPParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            g.DrawImage(this.backImage, this.borderRect);
            g.DrawRectangle(borderPen, this.borderRect);
            if (this.valuesString == null)
                return;
            StringAlignment align = textFormat.Alignment;
            textFormat.Alignment = StringAlignment.Center;
            //把边框分为10行,第一行是名，后面9行为值
            int count = 10;  //共十行
            float height = (float)this.borderRect.Height / count;   //确定行高
            // The right twelfth of the box is kept as a status column. For example, a width of 240
            // gives 20 px, and the row dividers stop at Right minus 20.
            int segWidth = (int)(this.borderRect.Width / 12.0f);   //确定状态框宽度
            Point startP = this.borderRect.Location;
            Point endP = new Point(this.borderRect.Right - segWidth, this.borderRect.Top);  
            for (int i = 1; i < count; i++)
            {
                startP.Y = this.borderRect.Top + (int)(height * i);
                endP.Y = startP.Y;
                g.DrawLine(borderPen, startP, endP);    //分隔行
            }

            //绘制标题
            Rectangle drawRect = this.borderRect;
            // The title row is narrowed to exclude the status column, so centered text is centered
            // over the value area only.
            drawRect.Width = drawRect.Width - segWidth;     //使标题的宽度不包于状态框
            drawRect.Height = (int)height;
            drawRect.Offset(0, 1);
            g.DrawString(this.name, textFont, textBrush, drawRect, textFormat);

            //绘制控制信号发生器接通线
            int index = 1;
            int streamNum = 0;
            string drawStr = "";

            drawRect.Y = this.borderRect.Top + (int)(height * index);
            // Row 1 joins values 0, 1 and 2 with single spaces. streamNum then moves on to 3.
            drawStr = valuesString[streamNum] + " " + valuesString[streamNum + 1] + " " + valuesString[streamNum + 2];
            streamNum = streamNum + 3;
            g.DrawString(drawStr, textFont, textBrush, drawRect, textFormat);

            //绘制后8行
            for (int i = 0; i < 8; i++)
            {
                // Rows 2 to 9 each take the next three values, joined with five spaces. Row 2 uses
                // 3 to 5 and row 9 uses 24 to 26, so the array needs at least 27 entries.
                index++;
                drawRect.Y = this.borderRect.Top + (int)(height * index);
                drawStr = valuesString[streamNum] + "     " + valuesString[streamNum + 1] + "     " + valuesString[streamNum + 2];
                streamNum = streamNum + 3;
                g.DrawString(drawStr, textFont, textBrush, drawRect, textFormat);
            }

            // The status column is outlined over the full height of the box at its right edge,
            // after all the text has been drawn.
            Rectangle tr = this.borderRect;
            tr.Width = segWidth;
            tr.X = this.borderRect.Right - segWidth;
            g.DrawRectangle(borderPen, tr);
            textFormat.Alignment = align;
        }
    }

    #endregion

    #region e型虚拟环参数

    /// <summary>
    /// 绘制e型虚拟环
    /// </summary>
    public class TLoopVirtualParam : BaseGParam
    {
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            #region 备注
            // The e-type loop shows only its image, its border and its centered name; valuesString
            // is never read.
            g.DrawImage(this.backImage, this.borderRect);   //绘制背景图
            g.DrawRectangle(borderPen, this.borderRect);    //绘制边框
            //绘制名称
            StringAlignment align = textFormat.Alignment;
            textFormat.Alignment = StringAlignment.Center;
            Rectangle tr = this.borderRect;
            g.DrawString(this.name, textFont, textBrush, tr, textFormat);
            textFormat.Alignment = align;
            #endregion
        }
    }

    #endregion
}
