/*
 * Lays out, paints and hit-tests one digital-input cell of an IO configuration grid using GDI+.
 * DrawParameters_Update must run before Draw or any HitTest call, because it fills the rectangle
 * fields that both of them read. Until then those fields are empty rectangles, which contain no
 * point. The top band is split into the port label on the left half and an optional PlcX checkbox
 * cell on the right half. The bottom band is split into three P, S and T cells of equal width.
 * Callers set the focus, selection, error and text state through the properties, and that state
 * only changes what Draw paints.
 */
using System;
using System.Drawing;

namespace ServoLib.UI
{
    public class IOConfigViewDIPort : IOConfigViewPort
    {
        /// <summary>
        /// The address and function-code pairs for P, S and T, and the PLC enable address and
        /// value, are stored for callers only; no drawing or hit test in this class reads them.
        /// </summary>
        private ushort pAddress = 0xffff;
        public ushort PAddress
        {
            get { return pAddress; }
            set { pAddress = value; }
        }

        private ushort pFuncCode = 0;
        public ushort PFuncCode
        {
            get { return pFuncCode; }
            set { pFuncCode = value; }
        }

        private ushort sAddress = 0xffff;
        public ushort SAddress
        {
            get { return sAddress; }
            set { sAddress = value; }
        }
        private ushort sFuncCode = 0;
        public ushort SFuncCode
        {
            get { return sFuncCode; }
            set { sFuncCode = value; }
        }

        private ushort tAddress = 0xffff;
        public ushort TAddress
        {
            get { return tAddress; }
            set { tAddress = value; }
        }
        private ushort tFuncCode = 0;
        public ushort TFuncCode
        {
            get { return tFuncCode; }
            set { tFuncCode = value; }
        }

        private ushort plcEnAddress = 0xffff;
        public ushort PlcEnAddress
        {
            get { return plcEnAddress; }
            set { plcEnAddress = value; }
        }
        private ushort plcEnValue = 0;
        public ushort PlcEnValue
        {
            get { return plcEnValue; }
            set { plcEnValue = value; }
        }

        // 接口
        public bool HitTestPlcX(Point pt)
        {
            // A hit needs both the geometry and plcXEnabled. A disabled PlcX cell therefore never
            // takes a point, even though its rectangle is still laid out.
            return PlcXDrawRect.Contains(pt) && plcXEnabled;
        }
        public bool HitTestP(Point pt)
        {
            // The P, S and T tests are purely geometric. Contains excludes the right edge, so a
            // point exactly at the P/S boundary counts as S and no point matches two cells.
            return PDrawRect.Contains(pt);
        }
        public bool HitTestS(Point pt)
        {
            return SDrawRect.Contains(pt);
        }
        public bool HitTestT(Point pt)
        {
            return TDrawRect.Contains(pt);
        }
        // 接口结束

        /////area
        private Rectangle DiDrawRect = new Rectangle();
        /// <summary>
        /// Gates both painting and hit testing of the PlcX cell; ClearFocus and ClearSelection
        /// leave it unchanged.
        /// </summary>
        private bool plcXEnabled = false;
        protected bool plcXFocused = false;
        protected bool plcXSelected = false;
        private string plcXText = "";
        private Rectangle PlcXDrawRect = new Rectangle();
        private Rectangle PlcXCheckBoxDrawRect = new Rectangle();
        /// <summary>
        /// Inner square of the checkbox that is filled only while plcXSelected is true.
        /// </summary>
        private Rectangle PlcXCheckBoxDrawSelectedRect = new Rectangle();
        private Rectangle PlcXTextDrawRect = new Rectangle();
        private bool pHasError = false;
        private bool pFocused = false;
        private bool pSelected = false;
        /// <summary>
        /// Function texts start as "--" and are drawn centred in their own bottom cell.
        /// </summary>
        private string pFuncText = "--";
        private Rectangle PDrawRect = new Rectangle();
        private bool sHasError = false;
        private bool sFocused = false;
        private bool sSelected = false;
        private string sFuncText = "--";
        private Rectangle SDrawRect = new Rectangle();
        private bool tHasError = false;
        private bool tFocused = false;
        private bool tSelected = false;
        private string tFuncText = "--";
        private Rectangle TDrawRect = new Rectangle();

        public override void ClearFocus()
        {
            // The base reset runs first, then every cell's focus flag is cleared; error flags and
            // texts are kept.
            base.ClearFocus();

            plcXFocused = false;
            pFocused = false;
            sFocused = false;
            tFocused = false;
        }
        public override void ClearSelection()
        {
            // For PlcX, selection is the checkbox's checked state, so clearing selection also
            // empties the checkbox square at the next Draw.
            base.ClearSelection();

            plcXSelected = false;
            pSelected = false;
            sSelected = false;
            tSelected = false;
        }

        // public properties
        public bool PlcXEnabled
        {
            get { return plcXEnabled; }
            set { plcXEnabled = value; }
        }
        public bool PlcXFocused
        {
            get { return plcXFocused; }
            set { plcXFocused = value; }
        }
        public bool PlcXSelected
        {
            get { return plcXSelected; }
            set { plcXSelected = value; }
        }
        public string PlcXText
        {
            get { return plcXText; }
            set { plcXText = value; }
        }
        public bool PHasError
        {
            get { return pHasError; }
            set { pHasError = value; }
        }
        public bool PFocused
        {
            get { return pFocused; }
            set { pFocused = value; }
        }
        public bool PSelected
        {
            get { return pSelected; }
            set { pSelected = value; }
        }
        public string PFuncText
        {
            get { return pFuncText; }
            set { pFuncText = value; }
        }
        public bool SHasError
        {
            get { return sHasError; }
            set { sHasError = value; }
        }
        public bool SFocused
        {
            get { return sFocused; }
            set { sFocused = value; }
        }
        public bool SSelected
        {
            get { return sSelected; }
            set { sSelected = value; }
        }
        public string SFuncText
        {
            get { return sFuncText; }
            set { sFuncText = value; }
        }
        public bool THasError
        {
            get { return tHasError; }
            set { tHasError = value; }
        }
        public bool TFocused
        {
            get { return tFocused; }
            set { tFocused = value; }
        }
        public bool TSelected
        {
            get { return tSelected; }
            set { tSelected = value; }
        }
        public string TFuncText
        {
            get { return tFuncText; }
            set { tFuncText = value; }
        }

        public override void DrawParameters_Update(Rectangle rect, Rectangle innerRect, Rectangle outerRect)
        {
            base.DrawParameters_Update(rect, innerRect, outerRect);

            // The split reads the inherited innerDrawRect after the base update. Truncation makes
            // both halves the same width: an inner width of 101 gives width 50.
            int width = (int)(innerDrawRect.Width / 2.0f);
            // top
            DiDrawRect = innerDrawRect;
            DiDrawRect.Width = width;

            PlcXDrawRect = innerDrawRect;
            PlcXDrawRect.Width = width;
            // Shifting by width places PlcX directly right of the label. With width 101 the label
            // spans offsets 0–49 and PlcX spans 50–99, and the last column is covered by neither.
            PlcXDrawRect.Offset(width, 0);
            PlcXCheckBoxDrawRect = PlcXDrawRect;
            // The checkbox is a square as tall as the cell, then shrunk by 5 on each side. A cell
            // 30 high gives a 20×20 box inset 5; the selected fill below shrinks it by 3 more, to
            // 14×14.
            PlcXCheckBoxDrawRect.Width = PlcXDrawRect.Height;
            PlcXCheckBoxDrawRect.Inflate(-5, -5);
            PlcXCheckBoxDrawSelectedRect = PlcXCheckBoxDrawRect; 
            PlcXCheckBoxDrawSelectedRect.Inflate(-3, -3);
            PlcXTextDrawRect = PlcXDrawRect;
            // The text takes the rest of the cell to the right of the checkbox square. For a 50×30
            // cell that is 20 wide, starting 30 in.
            PlcXTextDrawRect.Width = PlcXTextDrawRect.Width - PlcXDrawRect.Height;
            PlcXTextDrawRect.Offset(PlcXDrawRect.Height, 0);

            // bottom
            width = (int)(outerDrawRect.Width / 3.0f);
            PDrawRect = outerDrawRect;
            PDrawRect.Width = width;
            SDrawRect = outerDrawRect;
            SDrawRect.Width = width;
            SDrawRect.Offset(width, 0);
            TDrawRect = outerDrawRect;
            TDrawRect.Width = width;
            TDrawRect.Offset(width * 2, 0);
        }

        public override void Draw(Graphics g, Pen pen, Font font)
        {
            // The base paints first, so everything below is drawn over its output.
            base.Draw(g, pen, font);

            // 通用图元
            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            // DI
            strFormat.Alignment = StringAlignment.Center;
            g.FillRectangle(Brushes.LightGray, DiDrawRect);
            g.DrawString(portText, font, Brushes.Black, DiDrawRect, strFormat);
            g.DrawRectangle(pen, DiDrawRect);

            // PlcX
            if (plcXEnabled)
            {
                if (plcXFocused)
                {
                    g.FillRectangle(Brushes.Orange, PlcXDrawRect);
                }
                else
                {
                    g.FillRectangle(Brushes.White, PlcXDrawRect);
                }
                g.DrawRectangle(pen, PlcXCheckBoxDrawRect);
                // The checked state shows as a RoyalBlue square inside the box, independent of the
                // orange focus fill behind it.
                if (plcXSelected)
                {
                    g.FillRectangle(Brushes.RoyalBlue, PlcXCheckBoxDrawSelectedRect);
                }
                strFormat.Alignment = StringAlignment.Near;
                g.DrawString(plcXText, font, Brushes.Black, PlcXTextDrawRect, strFormat);
                g.DrawRectangle(pen, PlcXDrawRect);
            }
            
            // P
            if (pSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, PDrawRect);
            }
            else if (pFocused)
            {
                g.FillRectangle(Brushes.Orange, PDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, PDrawRect);
            }
            g.DrawRectangle(pen, PDrawRect);
            if (pHasError)
            {
                Rectangle innerRect = PDrawRect;
                innerRect.Inflate(-1, -1);
                g.DrawRectangle(Pens.Red, innerRect);
            }
            strFormat.Alignment = StringAlignment.Center;
            // The text is drawn last, so it lies over the fill and both outlines.
            g.DrawString(pFuncText, font, Brushes.Black, PDrawRect, strFormat);

            // S
            if (sSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, SDrawRect);
            }
            else if (sFocused)
            {
                g.FillRectangle(Brushes.Orange, SDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, SDrawRect);
            }
            g.DrawRectangle(pen, SDrawRect);
            if (sHasError)
            {
                Rectangle innerRect = SDrawRect;
                innerRect.Inflate(-1, -1);
                g.DrawRectangle(Pens.Red, innerRect);
            }
            strFormat.Alignment = StringAlignment.Center;
            g.DrawString(sFuncText, font, Brushes.Black, SDrawRect, strFormat);


            // T
            if (tSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, TDrawRect);
            }
            else if (tFocused)
            {
                g.FillRectangle(Brushes.Orange, TDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, TDrawRect);
            }
            g.DrawRectangle(pen, TDrawRect);
            if (tHasError)
            {
                Rectangle innerRect = TDrawRect;
                innerRect.Inflate(-1, -1);
                g.DrawRectangle(Pens.Red, innerRect);
            }
            strFormat.Alignment = StringAlignment.Center;
            g.DrawString(tFuncText, font, Brushes.Black, TDrawRect, strFormat);

            // The StringFormat is disposed here because it is created anew on every Draw call.
            strFormat.Dispose();
        }
    }
}
