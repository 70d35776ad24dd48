/*
 * Represents one analog-input port in an IO configuration view, both as a store of register
 * settings and as one row of clickable cells. The address, function-code, filter, bias and
 * dead-zone properties only hold values. DrawParameters_Update must run before Draw and the hit
 * tests, because it derives all seven cell rectangles from the inherited inner and outer
 * rectangles after the base update has run. Until then every rectangle is empty, so each hit test
 * returns false. The focus and selection flags choose each cell's fill colour, and ClearFocus and
 * ClearSelection reset all six pairs after the base reset.
 */
using System;
using System.Drawing;

namespace ServoLib.UI
{
    public class IOConfigViewAIPort : IOConfigViewPort
    {
        /// <summary>
        /// Starts at 0xffff, like the three function-parameter addresses and the filter and bias
        /// addresses. The setter stores any value without a range check.
        /// </summary>
        private UInt16 address = 0xffff;
        public UInt16 Address
        {
            get { return address; }
            set { address = value; }
        }

        private UInt16 pFuncPnAddr = 0xffff;
		public UInt16 PFuncPnAddr
		{
		    get { return pFuncPnAddr; }
		    set { pFuncPnAddr = value; }
		}

        private UInt16 sFuncPnAddr = 0xffff;
        public UInt16 SFuncPnAddr
        {
            get { return sFuncPnAddr; }
            set { sFuncPnAddr = value; }
        }

        private UInt16 tFuncPnAddr = 0xffff;
        public UInt16 TFuncPnAddr
        {
            get { return tFuncPnAddr; }
            set { tFuncPnAddr = value; }
        }

        /// <summary>
        /// The three function codes, FuncCode, FilterValue and the dead-zone fields all start at 0
        /// and are stored as assigned.
        /// </summary>
        private UInt16 pFuncCode = 0;
		public UInt16 PFuncCode
		{
		    get { return pFuncCode; }
		    set { pFuncCode = value; }
		}

        private UInt16 sFuncCode = 0;
		public UInt16 SFuncCode
		{
		    get { return sFuncCode; }
		    set { sFuncCode = value; }
		}

        private UInt16 tFuncCode = 0;
        public UInt16 TFuncCode
        {
            get { return tFuncCode; }
            set { tFuncCode = value; }
        }

        private UInt16 funcCode = 0;
        public UInt16 FuncCode
        {
            get { return funcCode; }
            set { funcCode = value; }
        }

        private UInt16 filterAddress = 0xffff;
		public UInt16 FilterAddress
		{
		    get { return filterAddress; }
		    set { filterAddress = value; }
		}

        private UInt16 filterValue = 0;
		public UInt16 FilterValue
		{
		    get { return filterValue; }
		    set { filterValue = value; }
		}

        private UInt16 biasAddress = 0xffff;
        public UInt16 BiasAddress
        {
            get { return biasAddress; }
            set { biasAddress = value; }
        }

        /// <summary>
        /// This is the one signed value here, so it can hold -32768 to 32767, unlike the UInt16
        /// fields around it.
        /// </summary>
        private Int16 biasValue = 0;
		public Int16 BiasValue
		{
		    get { return biasValue; }
		    set { biasValue = value; }
		}

        private UInt16 deadZoneAddress = 0;
        public UInt16 DeadZoneAddress
        {
            get { return deadZoneAddress; }
            set { deadZoneAddress = value; }
        }

        private UInt16 deadZoneValue = 0;
        public UInt16 DeadZoneValue
        {
            get { return deadZoneValue; }
            set { deadZoneValue = value; }
        }

        /// <summary>
        /// The leftmost inner cell, which holds the port label. It is set by DrawParameters_Update
        /// and read only by Draw, with no public accessor.
        /// </summary>
        private Rectangle AiDrawRect = new Rectangle();
		/// <summary>
		/// Rectangle is a struct, so these getters return copies. Changing a returned rectangle
		/// does not move the cell.
		/// </summary>
		public Rectangle AIFilterRect
        {
            get { return this.aiFilterDrawRect; }
        }

        public Rectangle AIBiasRect
        {
            get { return this.aiBiasDrawRect; }
        }

        public Rectangle AIDeadZoneRect
        {
            get { return this.aiDeadZoneDrawRect; }
        }

        #region Hit Test for Pt in Control
        /// <summary>
        /// Rectangle.Contains excludes the right and bottom edges. For a cell at X=100 with width
        /// 50, X=100 through 149 hit and X=150 does not. A point on the border between two cells
        /// therefore counts for the right-hand cell.
        /// </summary>
        public bool HitTestAiFilter(Point pt)
		{
			return this.aiFilterDrawRect.Contains(pt);
		}

        public bool HitTestAiBias(Point pt)
        {
            return this.aiBiasDrawRect.Contains(pt);
        }

        public bool HitTestAiDeadZone(Point pt)
        {
            return this.aiDeadZoneDrawRect.Contains(pt);
        }

        /// <summary>
        /// The P, S and T tests check the outer row, which DrawParameters_Update lays out
        /// separately from the inner AI cells.
        /// </summary>
        public bool HitTestP(Point pt)
        {
            return this.PDrawRect.Contains(pt);
        }

        public bool HitTestS(Point pt)
        {
            return this.SDrawRect.Contains(pt);
        }

        public bool HitTestT(Point pt)
        {
            return this.TDrawRect.Contains(pt);
        }
        #endregion

        #region Focus/Selection Operations
        /// <summary>
        /// Clears focus only and leaves every selection flag as it was. The base reset runs first,
        /// then the six cell flags here.
        /// </summary>
        public override void ClearFocus()
        {
            base.ClearFocus();

            aiFilterFocused  = false;
            aiBiasFocused = false;
            aiDeadZoneFocused = false;
            
            pFocused = false;
            sFocused = false;
            tFocused = false;
        }

        /// <summary>
        /// The counterpart of ClearFocus: it clears selection only and leaves focus untouched.
        /// </summary>
        public override void ClearSelection()
        {
            base.ClearSelection();

            aiFilterSelected  = false;
            aiBiasSelected = false;
            aiDeadZoneSelected = false;
            
            pSelected = false;
            sSelected = false;
            tSelected = false;
        }
        #endregion
        
        #region AiFilter Parameters
        /// <summary>
        /// The setter only stores the flag. Nothing here repaints, so the change appears on the
        /// next Draw call.
        /// </summary>
        public bool AiFilterFocused
		{
		    get { return aiFilterFocused; }
		    set { aiFilterFocused = value; }
		}
		
		public bool AiFilterSelected
		{
		    get { return aiFilterSelected; }
		    set { aiFilterSelected = value; }
		}
		
		/// <summary>
		/// The text drawn centred in the filter cell, starting as "0". Draw does not wrap it and
		/// trims it with an ellipsis when it is too wide.
		/// </summary>
		public string AiFilterText
		{
		    get { return aiFilterText; }
		    set { aiFilterText = value; }
		}		
		#endregion
		
		#region AiBias Parameters
        public bool AiBiasFocused
        {
            get { return aiBiasFocused; }
            set { aiBiasFocused = value; }
        }

        public bool AiBiasSelected
        {
            get { return aiBiasSelected; }
            set { aiBiasSelected = value; }
        }

        public string AiBiasText
        {
            get { return aiBiasText; }
            set { aiBiasText = value; }
        } 
		#endregion

        #region AiDeadZone Parameters
        public bool AiDeadZoneFocused
        {
            get { return aiDeadZoneFocused; }
            set { aiDeadZoneFocused = value; }
        }

        public bool AiDeadZoneSelected
        {
            get { return aiDeadZoneSelected; }
            set { aiDeadZoneSelected = value; }
        }

        public string AiDeadZoneText
        {
            get { return aiDeadZoneText; }
            set { aiDeadZoneText = value; }
        } 
		#endregion

        #region SrvOn P Parameters
		/// <summary>
		/// The P, S and T texts start as "--", and each flag pair here affects only its own outer
		/// cell.
		/// </summary>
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
		#endregion

        #region Servo Off S Parameters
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
		#endregion
		
		#region TLim T Parameters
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
		#endregion

        /// <summary>
        /// The inner rectangle is split into four equal cells (label, filter, bias, dead zone) and
        /// the outer rectangle into three (P, S, T). Each cell is a copy of its source rectangle
        /// with a narrower width, shifted along X by whole cell widths, so it keeps the source Y
        /// and Height. Example: an inner width of 203 gives 50 per cell at offsets 0, 50, 100 and
        /// 150, leaving 3 pixels on the right uncovered.
        /// </summary>
        public override void DrawParameters_Update(Rectangle rect, Rectangle innerRect, Rectangle outerRect)
        {
            base.DrawParameters_Update(rect, innerRect, outerRect);

            // The int cast truncates the quotient, so the remainder of the width is never assigned
            // to any cell.
            int eachWidth = (int)(innerDrawRect.Width / 4.0f);

            AiDrawRect = innerDrawRect;
            AiDrawRect.Width = eachWidth;

            aiFilterDrawRect = innerDrawRect;
            aiFilterDrawRect.Width = eachWidth;
            aiFilterDrawRect.Offset(eachWidth, 0);

            aiBiasDrawRect = innerDrawRect;
            aiBiasDrawRect.Width = eachWidth;
            aiBiasDrawRect.Offset((eachWidth * 2), 0);

            aiDeadZoneDrawRect = innerDrawRect;
            aiDeadZoneDrawRect.Width = eachWidth;
            aiDeadZoneDrawRect.Offset((eachWidth * 3), 0);

            // Same scheme for the outer row. A width of 100 gives 33 per cell at offsets 0, 33 and
            // 66, leaving 1 pixel spare.
            eachWidth = (int)(outerDrawRect.Width / 3.0f);

            PDrawRect = outerDrawRect;
            PDrawRect.Width = eachWidth;

            SDrawRect = outerDrawRect;
            SDrawRect.Width = eachWidth;
            SDrawRect.Offset(eachWidth, 0);

            TDrawRect = outerDrawRect;
            TDrawRect.Width = eachWidth;
            TDrawRect.Offset((eachWidth * 2), 0);
        }

        public override void Draw(Graphics g, Pen pen, Font font)
        {
            base.Draw(g, pen, font);

            // One StringFormat is reused for all seven texts: vertically centred, single line,
            // trimmed with an ellipsis. It is disposed at the end of Draw.
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            sf.FormatFlags = StringFormatFlags.NoWrap;
            sf.Trimming = StringTrimming.EllipsisCharacter;

            // The label cell is always light gray, whatever the focus or selection state, and
            // shows the inherited portText.
            g.FillRectangle(Brushes.LightGray, AiDrawRect);
            g.DrawRectangle(pen, AiDrawRect);
            sf.Alignment = StringAlignment.Center;
            g.DrawString(this.portText, font, Brushes.Black, AiDrawRect, sf);

            // AI_Filter
            if (aiFilterFocused)
            {
                // In the three AI cells focus is checked first. A focused cell is Orange even if
                // it is also selected, a selected cell alone is DarkOrange, and otherwise the cell
                // is White.
                g.FillRectangle(Brushes.Orange, aiFilterDrawRect);
            }
            else if (aiFilterSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, aiFilterDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, aiFilterDrawRect);
            }

            // Fill, then border, then text, so the text sits on top of both.
            g.DrawRectangle(pen, aiFilterDrawRect);
            sf.Alignment = StringAlignment.Center;
            g.DrawString(aiFilterText, font, Brushes.Black, aiFilterDrawRect, sf);

            // AI_Bias
            if (aiBiasFocused)
            {
                g.FillRectangle(Brushes.Orange, aiBiasDrawRect);
            }
            else if (aiBiasSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, aiBiasDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, aiBiasDrawRect);
            }

            g.DrawRectangle(pen, aiBiasDrawRect);
            sf.Alignment = StringAlignment.Center;
            g.DrawString(aiBiasText, font, Brushes.Black, aiBiasDrawRect, sf);

            // AI_DeadZone
            if (aiDeadZoneFocused)
            {
                g.FillRectangle(Brushes.Orange, aiDeadZoneDrawRect);
            }
            else if (aiDeadZoneSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, aiDeadZoneDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, aiDeadZoneDrawRect);
            }

            g.DrawRectangle(pen, aiDeadZoneDrawRect);
            sf.Alignment = StringAlignment.Center;
            g.DrawString(aiDeadZoneText, font, Brushes.Black, aiDeadZoneDrawRect, sf);

            // SrvOn P
            if (pSelected)
            {
                // In the P, S and T cells selection is checked first, the reverse of the AI cells.
                // A cell that is both focused and selected is DarkOrange here.
                g.FillRectangle(Brushes.DarkOrange, this.PDrawRect);
            }
            else if (pFocused)
            {
                g.FillRectangle(Brushes.Orange, this.PDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, this.PDrawRect);
            }

            // Here the text is drawn before the border, so the border line is painted over any
            // text that reaches the cell edge.
            sf.Alignment = StringAlignment.Center;
            g.DrawString(this.pFuncText, font, Brushes.Black, this.PDrawRect, sf);
            g.DrawRectangle(pen, this.PDrawRect);

            // Servo Off S
            if (sSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, this.SDrawRect);
            }
            else if (sFocused)
            {
                g.FillRectangle(Brushes.Orange, this.SDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, this.SDrawRect);
            }

            sf.Alignment = StringAlignment.Center;
            g.DrawString(this.sFuncText, font, Brushes.Black, this.SDrawRect, sf);
            g.DrawRectangle(pen, this.SDrawRect);

            // TLim T
            if (tSelected)
            {
                g.FillRectangle(Brushes.DarkOrange, this.TDrawRect);
            }
            else if (tFocused)
            {
                g.FillRectangle(Brushes.Orange, this.TDrawRect);
            }
            else
            {
                g.FillRectangle(Brushes.White, this.TDrawRect);
            }

            sf.Alignment = StringAlignment.Center;
            g.DrawString(this.tFuncText, font, Brushes.Black, this.TDrawRect, sf);
            g.DrawRectangle(pen, this.TDrawRect);

            // Releases the StringFormat created at the start of this call. Each call allocates and
            // frees its own.
            sf.Dispose();
        }

        #region Control Internal Implement
        /// <summary>
        /// Backing state for the six editable cells: a focus flag, a selection flag, a display text
        /// and a draw rectangle each. The rectangles stay empty until DrawParameters_Update runs.
        /// </summary>
        private bool aiFilterFocused = false;
        private bool aiFilterSelected = false;
        private string aiFilterText = "0";
        private Rectangle aiFilterDrawRect = new Rectangle();

        private bool aiBiasFocused = false;
        private bool aiBiasSelected = false;
        private string aiBiasText = "0";
        private Rectangle aiBiasDrawRect = new Rectangle();

        private bool aiDeadZoneFocused = false;
        private bool aiDeadZoneSelected = false;
        private string aiDeadZoneText = "0";
        private Rectangle aiDeadZoneDrawRect = new Rectangle();

        private bool pFocused = false;
        private bool pSelected = false;
        private string pFuncText = "--";
        private Rectangle PDrawRect = new Rectangle();

        private bool sSelected = false;
        private bool sFocused = false;
        private string sFuncText = "--";
        private Rectangle SDrawRect = new Rectangle();

        private bool tFocused = false;
        private bool tSelected = false;
        private string tFuncText = "--";
        /// <summary>
        /// It has no initializer, but as a struct field it still starts as an empty rectangle, like
        /// the others.
        /// </summary>
        private Rectangle TDrawRect;
        #endregion
    }
}
