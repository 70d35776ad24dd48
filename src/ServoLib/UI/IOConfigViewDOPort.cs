/*
 * Lays out, paints and hit-tests one digital-output cell of an IO configuration grid using GDI+.
 * The top band mirrors the input cell: the optional PlcY checkbox cell is on the left half and the
 * port label is on the right half. The bottom band is split into three P, S and T cells of equal
 * width. DrawParameters_Update fills every rectangle field that Draw and the HitTest methods read,
 * so it must run before them; until then no point hits and the fills are empty. Callers set the
 * focus, selection, error and text state through the properties, and that state only changes
 * painting.
 */
using System;
using System.Drawing;

namespace ServoLib.UI
{
    public class IOConfigViewDOPort : IOConfigViewPort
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
        public bool HitTestPlcY(Point pt)
        {
            // A hit needs both the geometry and plcYEnabled, so a disabled PlcY cell never takes a
            // point even though its rectangle is laid out.
            return PlcYDrawRect.Contains(pt) && plcYEnabled;
        }
        public bool HitTestP(Point pt)
        {
            // The P, S and T tests are purely geometric. Contains excludes the right edge, so a
            // point at the P/S boundary counts as S.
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
        private Rectangle DoDrawRect = new Rectangle();
        /// <summary>
        /// Gates both painting and hit testing of the PlcY cell; neither clear method resets it.
        /// </summary>
        private bool plcYEnabled = false;
        protected bool plcYFocused = false;
        protected bool plcYSelected = false;
        private string plcYText = "";
        private Rectangle PlcYDrawRect = new Rectangle();
        private Rectangle PlcYCheckBoxDrawRect = new Rectangle();
        /// <summary>
        /// Inner square that is filled only while plcYSelected is true.
        /// </summary>
        private Rectangle PlcYCheckBoxDrawSelectedRect = new Rectangle();
        private Rectangle PlcYTextDrawRect = new Rectangle();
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
            // The base reset runs first, then each cell's focus flag is cleared; error flags and
            // texts are kept.
            base.ClearFocus();

            plcYFocused = false;
            pFocused = false;
            sFocused = false;
            tFocused = false;
        }
        public override void ClearSelection()
        {
            base.ClearSelection();

            // PlcY selection is the checkbox's checked state, so clearing it empties the checkbox
            // square at the next Draw.
            plcYSelected = false;
            pSelected = false;
            sSelected = false;
            tSelected = false;
        }

        // public properties
        public bool PlcYEnabled
        {
            get { return plcYEnabled; }
            set { plcYEnabled = value; }
        }
        public bool PlcYFocused
        {
            get { return plcYFocused; }
            set { plcYFocused = value; }
        }
        public bool PlcYSelected
        {
            get { return plcYSelected; }
            set { plcYSelected = value; }
        }
        public string PlcYText
        {
            get { return plcYText; }
            set { plcYText = value; }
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

            // The split reads the inherited innerDrawRect after the base update. An inner width of
            // 101 gives width 50.
            int width = (int)(innerDrawRect.Width / 2.0f);
            // top
            DoDrawRect = innerDrawRect;
            DoDrawRect.Width = width;
            // The label takes the right half: with width 50 it spans offsets 50–99 and PlcY spans
            // 0–49.
            DoDrawRect.Offset(width, 0);

            // PlcY keeps the inner rectangle's left edge, which is the opposite of the input
            // cell's layout.
            PlcYDrawRect = innerDrawRect;
            PlcYDrawRect.Width = width;
            PlcYCheckBoxDrawRect = PlcYDrawRect;
            // The checkbox is a square as tall as the cell, shrunk by 5 on each side. A cell 30
            // high gives 20×20, and the selected fill then shrinks it by 3 more, to 14×14.
            PlcYCheckBoxDrawRect.Width = PlcYDrawRect.Height;
            PlcYCheckBoxDrawRect.Inflate(-5, -5);
            PlcYCheckBoxDrawSelectedRect = PlcYCheckBoxDrawRect;
            PlcYCheckBoxDrawSelectedRect.Inflate(-3, -3);
            PlcYTextDrawRect = PlcYDrawRect;
            // The text fills the space right of the checkbox square. A 50×30 cell gives a text
            // area 20 wide, starting 30 in.
            PlcYTextDrawRect.Width = PlcYTextDrawRect.Width - PlcYDrawRect.Height;
            PlcYTextDrawRect.Offset(PlcYDrawRect.Height, 0);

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
            // The base paints first; these cells are drawn over it.
            base.Draw(g, pen, font);

            // 通用图元
            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            // DO
            strFormat.Alignment = StringAlignment.Center;
            g.FillRectangle(Brushes.LightGray, DoDrawRect);
            g.DrawString(portText, font, Brushes.Black, DoDrawRect, strFormat);
            g.DrawRectangle(pen, DoDrawRect);

            // PlcY
            if (plcYEnabled)
            {
                if (plcYFocused)
                {
                    g.FillRectangle(Brushes.Orange, PlcYDrawRect);
                }
                else
                {
                    g.FillRectangle(Brushes.White, PlcYDrawRect);
                }
                g.DrawRectangle(pen, PlcYCheckBoxDrawRect);
                // The checked state is a RoyalBlue square inside the box, drawn over either the
                // orange or the white focus fill.
                if (plcYSelected)
                {
                    g.FillRectangle(Brushes.RoyalBlue, PlcYCheckBoxDrawSelectedRect);
                }
                strFormat.Alignment = StringAlignment.Near;
                g.DrawString(plcYText, font, Brushes.Black, PlcYTextDrawRect, strFormat);
                g.DrawRectangle(pen, PlcYDrawRect);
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
            // The text is drawn last, so it lies over the fill and the outlines.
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

            // The StringFormat is created anew on every Draw call and disposed here.
            strFormat.Dispose();
        }
    }
}
