/*
 * Models rectangular diagram elements that draw themselves with GDI+. The base element paints an
 * optional focus or selection outline, a background image, a border and a column of text lines.
 * The derived element instead paints a centered square image with three half-size symbol images
 * placed around it. The Location and Size setters keep borderRect in step, and both Draw methods
 * read that rectangle, so position and size should be set before drawing.
 */
using System.Drawing;

namespace ServoLib.UI.LoopWizard
{
	/// <summary>
	/// Base drawable element; Focused, Selected and ReadOnly together decide how its outline and
	/// border are coloured in Draw and DrawFocus.
	/// </summary>
	public class BaseGParam
	{
		#region 公共属性

		protected bool focused = false;
		public bool Focused
		{
			get { return focused; }
			set { focused = value; }
		}
		protected bool selected = false;
		public bool Selected
		{
			get { return selected; }
			set { selected = value; }
		}
		protected bool readOnly = false;
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}
		protected string name = "";
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		protected uint[] addresses;
		public uint[] Addresses
		{
			get { return addresses; }
			set { addresses = value; }
		}
		protected string[] valuesString;
		public string[] ValuesString
		{
			get { return valuesString; }
			set { valuesString = value; }
		}
		protected Image backImage;	// 普通背景

		// 图片状态
		public Image BackImage
		{
			get { return backImage; }
			set { backImage = value; }
		}
		protected Image backImageHi; // 强调背景
		public Image BackImageHi
		{
			get { return backImageHi; }
			set { backImageHi = value; }
		}
		#endregion
		
		#region 属性
		
		// 左上角位置
		protected Point location = new Point();
		public Point Location
		{
			get { return location; }
			set
			{
				location = value;
				// BorderRect has no setter, so this and the Size setter are what move and resize
				// the rectangle that drawing and hit areas use.
				borderRect.Location = location;
			}
		}
		// 尺寸
		protected Size size = new Size();
		public Size Size
		{
			get { return size; }
			set
			{
				size = value;
				borderRect.Size = size;
			}
		}

		#endregion
		
		// 边界矩形域
		protected Rectangle borderRect = new Rectangle();
		public Rectangle BorderRect
		{
			get { return borderRect; }
		}

        #region 方法

        /// <summary>
        /// Paints in layers: focus outline first, then the background image over the interior, then
        /// the border, then the text rows.
        /// </summary>
        public virtual void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            this.DrawFocus(g, borderPen, this.borderRect);

            // 画图片背景
            g.DrawImage(this.backImage, this.borderRect);
            // 画边框
            Color oldColor = borderPen.Color;
            // Read-only elements get a dark gray border; the caller's pen color is put back
            // afterwards so one pen can be shared across elements.
            if (readOnly)
            {
                borderPen.Color = Color.DarkGray;
            }
            g.DrawRectangle(borderPen, borderRect);
            borderPen.Color = oldColor;

            // Without values, neither the name nor any text row is drawn, only the image and
            // border.
            if (this.valuesString == null)
                return;

            // The height is split into one row for the name plus one per value, e.g. height 60
            // with 2 values gives 3 rows of 20.
            int width = valuesString.Length + 1;
            int len = (int)(this.borderRect.Height / (float)width);
            Rectangle drawRect = BorderRect;
            drawRect.Height = len;
            // Text is inset 3 px from the left and 2 px from the top of each row.
            drawRect.X += 3;
            drawRect.Y += 2;
            g.DrawString(name, textFont, textBrush, drawRect, textFormat);

            int n = valuesString.Length;
            for (int i = 0; i < n; ++i)
            {
                // Each value is drawn one row below the previous line.
                drawRect.Y += len;
                g.DrawString(valuesString[i], textFont, textBrush, drawRect, textFormat);
            }
        }

        #endregion
        
        #region 成员方法
        /// <summary>
        /// Draws nothing for read-only elements; the outline rectangle is grown by 3 and shifted
        /// up-left by 1, so (10,10,50,30) becomes (9,9,53,33) and surrounds the border.
        /// </summary>
        protected void DrawFocus(Graphics g, Pen borderPen, Rectangle drawRect)
        {
            if (!readOnly && (this.focused || this.selected))
            {
                Color oldColor = borderPen.Color;
                float width = borderPen.Width;

                Rectangle r = drawRect;
                r.Width += 3;
                r.Height += 3;
                r.Offset(-1, -1);
                borderPen.Width = (float)2.0;
                // Focus alone gives a half-transparent version of the pen's color; selection
                // overrides this with blue, and width and color are restored at the end.
                borderPen.Color = this.focused ? Color.FromArgb(128, oldColor) : Color.Blue;
                if (this.selected)
                {
                    borderPen.Color = Color.Blue;
                }
                g.DrawRectangle(borderPen, r);
                borderPen.Width = width;
                borderPen.Color = oldColor;
            }
        }
        #endregion
	}

    /// <summary>
    /// Variant whose Draw replaces the base layout entirely, with no focus outline, border or text.
    /// </summary>
    public class FeedSymbolParam : BaseGParam
    {
        // 当前符号类型是否有效
        private bool valid;
        /// <summary>
        /// When true, Draw uses the Hi image variants in place of the normal ones.
        /// </summary>
        public bool Valid
        {
            get { return valid; }
            set { valid = value; }
        }
        // 上标符号
        private Image topSymbol;
        public Image TopSymbol
        {
            get { return topSymbol; }
            set { topSymbol = value; }
        }
        // 上标符号图片强调状态
        private Image topSymbolHi;
        public Image TopSymbolHi
        {
            get { return topSymbolHi; }
            set { topSymbolHi = value; }
        }
        Rectangle topSymbolRect = new Rectangle();
        public Rectangle TopSymbolRect
        {
            get { return topSymbolRect; }
            set { topSymbolRect = value; }
        }
        // 左下标符号
        private Image lftSymbol;
        public Image LftSymbol
        {
            get { return lftSymbol; }
            set { lftSymbol = value; }
        }
        // 左下标符号强调状态
        private Image lftSymbolHi;
        public Image LftSymbolHi
        {
            get { return lftSymbolHi; }
            set { lftSymbolHi = value; }
        }
        Rectangle lftSymbolRect = new Rectangle();
        public Rectangle LftSymbolRect
        {
            get { return lftSymbolRect; }
            set { lftSymbolRect = value; }
        }
        // 下标符号
        private Image btmSymbol;
        public Image BtmSymbol
        {
            get { return btmSymbol; }
            set { btmSymbol = value; }
        }
        // 下标符号强调状态
        private Image btmSymbolHi;
        public Image BtmSymbolHi
        {
            get { return btmSymbolHi; }
            set { btmSymbolHi = value; }
        }
        Rectangle btmSymbolRect = new Rectangle();
        public Rectangle BtmSymbolRect
        {
            get { return btmSymbolRect; }
            set { btmSymbolRect = value; }
        }

        /// <summary>
        /// Recomputes all three symbol rectangles on every call, so values set through their
        /// setters last only until the next Draw.
        /// </summary>
        public override void Draw(Graphics g, Pen borderPen, Brush textBrush, Font textFont, StringFormat textFormat)
        {
            // 先确定符号的绘制位置
            Rectangle symbolRect = borderRect;
            // Fits the largest centered square in borderRect, e.g. a 40x100 rectangle gets Y moved
            // down 30 and height 40.
            if (symbolRect.Height > symbolRect.Width)
            {
                symbolRect.Y += (symbolRect.Height - symbolRect.Width) / 2;
                symbolRect.Height = symbolRect.Width;
            }
            else if (symbolRect.Height < symbolRect.Width)
            {
                symbolRect.X += (symbolRect.Width - symbolRect.Height) / 2;
                symbolRect.Width = symbolRect.Height;
            }
            // Left symbol is half the square's size, placed just left of it and centered on its
            // top edge: square (100,50,40,40) gives (80,40,20,20).
            this.lftSymbolRect = symbolRect;
            this.lftSymbolRect.Width = symbolRect.Width / 2;
            this.lftSymbolRect.Height = this.lftSymbolRect.Width;
            this.lftSymbolRect.X -= this.lftSymbolRect.Width;
            this.lftSymbolRect.Y -= this.lftSymbolRect.Height / 2;

            // Top symbol sits above the square, starting three quarters across it: for that
            // square, (130,30,20,20).
            this.topSymbolRect = symbolRect;
            this.topSymbolRect.Size = this.lftSymbolRect.Size;
            this.topSymbolRect.X += this.topSymbolRect.Width + this.topSymbolRect.Width / 2;
            this.topSymbolRect.Y -= this.topSymbolRect.Height;

            // Bottom symbol sits below the square, shifted left by half its own width: for that
            // square, (90,90,20,20).
            this.btmSymbolRect = symbolRect;
            this.btmSymbolRect.Size = this.lftSymbolRect.Size;
            this.btmSymbolRect.X -= this.btmSymbolRect.Width / 2;
            this.btmSymbolRect.Y += symbolRect.Height;

            // Whether each image is drawn depends on its normal image being set, even when the Hi
            // variant is the one drawn.
            if (this.backImage != null)
                g.DrawImage(valid ? this.backImageHi : this.backImage, symbolRect);
            if (this.topSymbol != null)
                g.DrawImage(valid ? this.topSymbolHi : this.topSymbol, this.topSymbolRect);
            if (this.lftSymbol != null)
                g.DrawImage(valid ? this.lftSymbolHi : this.lftSymbol, this.lftSymbolRect);
            if (this.btmSymbol != null)
                g.DrawImage(valid ? this.btmSymbolHi : this.btmSymbol, this.btmSymbolRect);
        }
    }
}
