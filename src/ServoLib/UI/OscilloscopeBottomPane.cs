/*
 * A collapsible WinForms pane draws a caption strip and eight channel slots in two rows of four.
 * Each slot has a colour swatch, a "channel N" label and a DevComponents ComboBoxEx wrapped in a
 * GComboBox. The public setters change wrapper state or colours and then call Redraw, which
 * recomputes every rectangle from the client size and invalidates; SuspendRedraw/ResumeRedraw let
 * callers batch those calls. Clicking the caption toggles the height between expanded and
 * collapsed and shows or hides the combo boxes. A committed selection raises
 * ChannelSrcParamChanged with the zero-based channel index and the combo text.
 */
namespace ServoLib.UI
{
    using System;
    using System.Linq;
    using System.Drawing;

    using System.Windows.Forms;

    public class OscilloscopeBottomPane : UserControl
    {
        /// <summary>
        /// Whole slot rectangle per channel, indexed 0..7 in channel order; UpdateChannelsDrawParam
        /// fills it and DrawChannel paints the label background into it.
        /// </summary>
        private Rectangle[] channelsRect;

        /// <summary>
        /// Left 60-pixel part of each slot, holding the swatch and label; the combo box is placed
        /// in the rest of the slot.
        /// </summary>
        private Rectangle[] channelsTextRect;

        /// <summary>
        /// Swatch colour per channel. It holds default(Color), i.e. Color.Empty with zero alpha,
        /// until SetChannelColor is called for that channel.
        /// </summary>
        private Color[] channelsColor;

        /// <summary>
        /// Wrappers around cbCH1..cbCH8 in channel order. The array index equals the Tag on each
        /// wrapper and the chIndex accepted by the public setters.
        /// </summary>
        private GComboBox[] comboBoxes;

        private Image labelBackImage;

        private Image backImage;

        private Color labelBorderColor;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH1;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH2;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH4;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH3;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH8;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH7;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH6;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH5;

        /// <summary>
        /// A single flag, not a counter: one ResumeRedraw ends any number of SuspendRedraw calls.
        /// </summary>
        private bool suspendRedraw = false;

        /// <summary>
        /// Stays false until the wrappers and rectangle arrays exist, so the SizeChanged handler
        /// skips layout before then.
        /// </summary>
        private bool hasBeenInitialized = false;

        private int channelsCount = 8;

        private bool isCollapsed = false;

        /// <summary>
        /// collapsedHeight 26 is the 24-pixel caption plus the 1-pixel margin above and below it.
        /// </summary>
        private int expandedHeight = 90;

        private int collapsedHeight = 26;

        /// <summary>
        /// Tracks only the left button; while it is down, mouse moves leave the caption button
        /// highlight unchanged.
        /// </summary>
        private bool leftMouseIsDown = false;

        private bool isCaptionButtonFocused = false;

        /// <summary>
        /// The caption, its text area and its button square are recomputed from the client size by
        /// UpdateCaptionDrawParam; the mouse handlers hit-test against them.
        /// </summary>
        private Rectangle rectCaption = new Rectangle();

        private Rectangle rectCaptionText = new Rectangle();

        private Rectangle rectCaptionButton = new Rectangle();

        private string textChannel = "";

        private string textCaptionTitle = "";

        private System.ComponentModel.IContainer components = null;

        public OscilloscopeBottomPane()
        {
            this.InitializeComponent();

            // Order matters here. InitializeComboBoxes wraps the cbCH fields created by
            // InitializeComponent, and the arrays must exist before any Update*DrawParam call. The
            // caption layout runs before the channel layout because the channel rows start below
            // rectCaption.Height.
            this.Initialize();
            this.InitializeStyle();
            this.InitializeComboBoxes();
            this.InitializeChannelsDrawParam();
            
            this.hasBeenInitialized = true;
            this.UpdateCaptionDrawParam();
            this.UpdateChannelsDrawParam();
        }

        public event EventHandler ChannelSrcParamChanged;

        /// <summary>
        /// Lets a caller apply several setters in a row; Redraw does nothing until ResumeRedraw.
        /// </summary>
        public void SuspendRedraw()
        {
            this.suspendRedraw = true;
        }
        public void ResumeRedraw()
        {
            // Redraws only if a suspension was in effect, so a stray ResumeRedraw costs nothing.
            if (this.suspendRedraw)
            {
                this.suspendRedraw = false;
                this.Redraw();
            }
        }
        public void Redraw()
        {
            if (this.suspendRedraw)
            {
                return;
            }

            // Layout is rebuilt before invalidating so the next paint uses rectangles that match
            // the current size.
            this.UpdateCaptionDrawParam();
            this.UpdateChannelsDrawParam();
            this.Invalidate();
        }
        public void EnableChannel(int chIndex, bool enable)
        {
            // Out-of-range indices are ignored without error; every per-channel setter uses the
            // same check.
            if (chIndex < 0 || chIndex >= this.channelsCount)
            {
                return;
            }

            // DrawChannel reads this flag to grey out the swatch and label, and
            // UpdateControlsVisibleState copies it onto the wrapped control.
            this.comboBoxes[chIndex].Enabled = enable;

            this.Redraw();
        }
        public void SetChannelParamItems(int chIndex, String[] items)
        {
            if (chIndex < 0 || chIndex >= this.channelsCount)
            {
                return;
            }

            // Unlike the other setters, this one does not call Redraw.
            this.comboBoxes[chIndex].DropdownItems = items;
        }
        public void SetChannelParam(int chIndex, String item)
        {
            if (chIndex < 0 || chIndex >= this.channelsCount)
            {
                return;
            }

            this.comboBoxes[chIndex].SelectedItem = item;
            this.Redraw();
        }
        public void SetChannelColor(int chIndex, Color color)
        {
            if (chIndex < 0 || chIndex >= this.channelsCount)
            {
                return;
            }

            // The colour feeds both the swatch drawn by DrawChannel and the combo box text.
            this.channelsColor[chIndex] = color;
            this.comboBoxes[chIndex].TextColor = color;
            this.Redraw();
        }

        private void Initialize()
        {
            // The caption title and the per-channel label prefix come from the same "Osc_Channel"
            // string; DrawChannel appends the one-based channel number to the prefix.
            this.textChannel = this.GetCommonString("Osc_Channel");
            this.textCaptionTitle = this.GetCommonString("Osc_Channel");
        }
        private string GetCommonString(string stringName)
        {
            return Language.LanguageManager.GetCommonString(stringName);
        }

        private void InitializeStyle()
        {
            // ResizeRedraw repaints the whole control on each resize, and the SizeChanged handler
            // relies on that because it only recomputes rectangles. The other two flags
            // double-buffer painting to reduce flicker.
            this.SetStyle(
                   ControlStyles.ResizeRedraw
                 | ControlStyles.AllPaintingInWmPaint
                 | ControlStyles.OptimizedDoubleBuffer,
                   true);

            this.labelBackImage = Resource.CustomLabelBackA;

            this.backImage = Resource.CustomPaneBackB;

            this.labelBorderColor = Color.DarkGray;
        }
        private void InitializeComboBoxes()
        {
            // Listed as CH1..CH8 regardless of the order of the field declarations or of
            // Controls.Add, so index i always maps to channel i+1.
            DevComponents.DotNetBar.Controls.ComboBoxEx[] comboBoxexes = new DevComponents.DotNetBar.Controls.ComboBoxEx[]{
                this.cbCH1,
                this.cbCH2,
                this.cbCH3,
                this.cbCH4,
                this.cbCH5,
                this.cbCH6,
                this.cbCH7,
                this.cbCH8,
            };
            this.comboBoxes = new GComboBox[this.channelsCount];
            for (int i = 0; i < this.channelsCount; ++i)
            {
                this.comboBoxes[i] = new GComboBox(comboBoxexes[i]);
                // The boxed zero-based index is read back by the shared selection handler.
                this.comboBoxes[i].Tag = i;
                this.comboBoxes[i].Font = this.Font;
                // All eight wrappers share this one handler, which tells them apart only by Tag.
                this.comboBoxes[i].SelectionChangeCommitted += new EventHandler(this.OscilloscopeBottomPane_SelectionChangeCommitted);
            }
        }
        private void InitializeChannelsDrawParam()
        {
            this.channelsRect = new Rectangle[this.channelsCount];
            this.channelsTextRect = new Rectangle[this.channelsCount];

            this.channelsColor = new Color[this.channelsCount];
        }

        private void OscilloscopeBottomPane_SizeChanged(object sender, EventArgs e)
        {
            // A resize that arrives before the constructor finishes would otherwise index arrays
            // that are still null.
            if (!this.hasBeenInitialized)
            {
                return;
            }

            this.UpdateCaptionDrawParam();
            // There is no Invalidate here; the ResizeRedraw style already repaints after a resize.
            this.UpdateChannelsDrawParam();
        }

        private void OscilloscopeBottomPane_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.leftMouseIsDown)
            {
                return;
            }

            this.MouseMove_UpdateCaptionState(e.Location);
        }
        private void MouseMove_UpdateCaptionState(Point mousePostion)
        {
            // Invalidates only when the hover state changes, not on every move inside or outside
            // the button.
            if (this.rectCaptionButton.Contains(mousePostion))
            {
                if (!this.isCaptionButtonFocused)
                {
                    this.isCaptionButtonFocused = true;
                    this.Invalidate();
                }
            }
            else
            {
                if (this.isCaptionButtonFocused)
                {
                    this.isCaptionButtonFocused = false;
                    this.Invalidate();
                }
            }
        }

        private void OscilloscopeBottomPane_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.leftMouseIsDown = true;
        }
        private void OscilloscopeBottomPane_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            this.leftMouseIsDown = false;
        }
        private void OscilloscopeBottomPane_MouseClick(object sender, MouseEventArgs e)
        {
            this.MouseClick_UpdatePaneState(e.Location);
        }
        private void MouseClick_UpdatePaneState(Point mousePosition)
        {
            // A click anywhere in the caption strip toggles the pane, not only a click on the
            // button square.
            if (!this.rectCaption.Contains(mousePosition))
            {
                return;
            }

            ///update user interface
            if (this.isCollapsed)
            {
                // Changing Height raises SizeChanged, which recomputes the rectangles for the new
                // client size.
                this.Height = this.expandedHeight;
                // Each combo box keeps the enabled state that EnableChannel set before.
                this.UpdateControlsVisibleState(true);
                this.isCollapsed = false;
            }
            else
            {
                this.UpdateControlsVisibleState(false);
                this.Height = this.collapsedHeight;
                this.isCollapsed = true;
            }
            
            ///update flags and redraw
            this.isCaptionButtonFocused = !this.isCaptionButtonFocused;
            this.Invalidate();
        }
        private void UpdateControlsVisibleState(bool visible)
        {
            // Applies to all eight channels, so collapsing hides every combo box and expanding
            // shows every one, disabled ones included.
            foreach (GComboBox comboBox in this.comboBoxes)
            {
                comboBox.CbControl.Enabled = comboBox.Enabled;
                comboBox.CbControl.Visible = visible;
            }
        }
        private void OscilloscopeBottomPane_MouseLeave(object sender, EventArgs e)
        {
        }
        private void OscilloscopeBottomPane_SelectionChangeCommitted(object sender, EventArgs e)
        {
            GComboBox comboBox = (GComboBox)sender;
            if (comboBox == null)
            {
                return;
            }

            // The Tag is the boxed int set in InitializeComboBoxes. The event carries that index
            // and the combo's Text at commit time.
            int chIndex = (int)comboBox.Tag;
            // Raised only when at least one handler is attached.
            if (this.ChannelSrcParamChanged != null)
            {
                this.ChannelSrcParamChanged(this, new ChannelParamChangedEventArgs(chIndex, comboBox.Text));
            }
        }

        /// <summary>
        /// For a 600×80 client: the inflated client is (1,1,598,78) and the caption is
        /// (1,1,598,24). The button square starts at (575,1,24,24) and inflates to (577,3,20,20).
        /// The text area (3,3,594,20) spans the whole caption, so the centred title also runs under
        /// the button.
        /// </summary>
        private void UpdateCaptionDrawParam()
        {
            const int margin = 1;
            Rectangle rcClient = this.ClientRectangle;
            rcClient.Inflate((-1)*margin, (-1)*margin);

            this.rectCaption = rcClient;
            this.rectCaption.Height = 24;

            this.rectCaptionButton = new Rectangle(
                this.rectCaption.Right - this.rectCaption.Height, 
                this.rectCaption.Top,
                this.rectCaption.Height, 
                this.rectCaption.Height);
            this.rectCaptionButton.Inflate(-2, -2);

            this.rectCaptionText = this.rectCaption;
            this.rectCaptionText.Inflate(-2, -2);
        }
        private void UpdateChannelsDrawParam()
        {
            const int margin = 1;
            Rectangle rcClient = this.ClientRectangle;
            rcClient.Inflate((-1) * margin, (-1) * margin);

            // The channel area starts below the caption: for an 80-pixel-high client it becomes
            // (1,25,598,54).
            rcClient.Offset(0, this.rectCaption.Height);
            rcClient.Height -= this.rectCaption.Height;

            // Despite the name, this is the number of slots per row: 8 / 2 = 4 columns, in two
            // rows.
            int channelsRowCount = this.channelsCount / 2;

            // With width 598, 598 / 4 = 149.5 truncates to 149 as the column pitch, and each slot
            // is 149 - 9 = 140 wide. The first three columns start at x = 6, 156 and 308.
            int areaXMargin = (int)((float)rcClient.Width / (float)channelsRowCount);
            int areaWidth = areaXMargin - 9;
            int areaHeight = 22;

            int index = 0;
            Rectangle rch;

            rch = new Rectangle(
                rcClient.Left + 5,
                rcClient.Top + 7,
                areaWidth,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            rch = new Rectangle(
                rcClient.Left + areaXMargin + 6,
                rcClient.Top + 7,
                areaWidth,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            rch = new Rectangle(
                rcClient.Left + areaXMargin * 2 + 9,
                rcClient.Top + 7,
                areaWidth,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            // The fourth column is anchored to the right edge instead. With Right = 599 it starts
            // at 599 - 140 + 2 = 461 and is 133 wide, so it ends at 594.
            rch = new Rectangle(
                rcClient.Right - areaWidth + 2,
                rcClient.Top + 7,
                areaWidth - 7,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            // The second row starts at Top + 22 + 14 = 61 when Top is 25, which is 7 pixels below
            // the first row's bottom at 32 + 22 = 54.
            rch = new Rectangle(
                rcClient.Left + 5,
                rcClient.Top + areaHeight + 14,
                areaWidth,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            rch = new Rectangle(
                rcClient.Left + areaXMargin + 6,
                rcClient.Top + areaHeight + 14,
                areaWidth,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            rch = new Rectangle(
                rcClient.Left + areaXMargin * 2 + 9,
                rcClient.Top + areaHeight + 14,
                areaWidth,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);

            rch = new Rectangle(
                rcClient.Right - areaWidth + 2,
                rcClient.Top + areaHeight + 14,
                areaWidth - 7,
                areaHeight);
            this.channelsRect[index] = rch;
            this.UpdateChannelDrawParam(index++, rch);
        }
        /// <summary>
        /// Splits a slot into a fixed 60-pixel text area and the combo box. For example, slot
        /// (6,32,140,22) gives text (6,32,60,22) and a combo box at (66,32) that is 80 wide and 22
        /// high.
        /// </summary>
        private void UpdateChannelDrawParam(int chIndex, Rectangle rectDraw)
        {
            int widthTextDraw = 60;

            Rectangle rcText = rectDraw;
            rcText.Width = widthTextDraw;
            this.channelsTextRect[chIndex] = rcText;

            Rectangle rcComboBox = rectDraw;
            rcComboBox.Offset(rcText.Width, 0);

            rcComboBox.Width = rectDraw.Width - rcText.Width;
            this.comboBoxes[chIndex].Location = rcComboBox.Location;
            this.comboBoxes[chIndex].Width = rcComboBox.Width;
            this.comboBoxes[chIndex].Height = rcComboBox.Height;
        }

        private void OscilloscopeBottomPane_Paint(object sender, PaintEventArgs e)
        {
            this.DrawBackground(e.Graphics);
            this.DrawCaption(e.Graphics);
            this.DrawChannels(e.Graphics);
        }
        private void DrawBackground(Graphics graphics)
        {
            Rectangle rcClient = this.ClientRectangle;
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the right
            // and bottom border edges inside the client area.
            rcClient.Width -= 1;
            rcClient.Height -= 1;

            graphics.DrawImage(this.backImage, rcClient);

            Pen borderPen = new Pen(Color.SteelBlue);
            graphics.DrawRectangle(borderPen, rcClient);
            borderPen.Dispose();
        }
        private void DrawCaption(Graphics g)
        {
            g.DrawImage(this.labelBackImage, this.rectCaption);

            Rectangle rcBorder = this.rectCaption;
            // For caption (1,1,598,24) the border rectangle becomes (0,0,599,24), which spans x
            // 0..599.
            rcBorder.Offset(-1, -1);
            rcBorder.Width += 1;
            g.DrawRectangle(Pens.SteelBlue, rcBorder);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            g.DrawString(this.textCaptionTitle, this.Font, Brushes.Black, this.rectCaptionText, strFormat);
            strFormat.Dispose();

            if (this.isCollapsed)
            {
                this.DrawExpandSymbol(g, this.isCaptionButtonFocused);
            }
            else
            {
                this.DrawCollapseSymbol(g, this.isCaptionButtonFocused);
            }
        }
        private void DrawExpandSymbol(Graphics graphics, bool hilight)
        {
            // On the 20×20 button the glyph area is 12×12 when hovered and 10×10 otherwise, so the
            // symbol grows under the mouse.
            Rectangle rcSymbolArea = this.rectCaptionButton;
            if (hilight)
            {
                rcSymbolArea.Inflate(-4, -4);
            }
            else
            {
                rcSymbolArea.Inflate(-5, -5);
            }

            // Two stacked upward chevrons: the first goes from left-middle to top-centre to
            // right-middle, and the second has the same shape shifted down by half the height.
            Point[] points0 = new Point[]{
                new Point(rcSymbolArea.Left,  rcSymbolArea.Top + rcSymbolArea.Height / 2),
                new Point(rcSymbolArea.Left + rcSymbolArea.Width / 2, rcSymbolArea.Top),
                new Point(rcSymbolArea.Right, rcSymbolArea.Top + rcSymbolArea.Height / 2),
            };
            graphics.DrawLines(
                (hilight ? Pens.Blue : Pens.DarkGray),
                points0);

            Point[] points1 = new Point[] {
                new Point(rcSymbolArea.Left,  rcSymbolArea.Bottom),
                new Point(rcSymbolArea.Left + rcSymbolArea.Width / 2, rcSymbolArea.Top + rcSymbolArea.Height / 2),
                new Point(rcSymbolArea.Right, rcSymbolArea.Bottom),
            };
            graphics.DrawLines(
                (hilight ? Pens.Blue : Pens.DarkGray),
                points1);
        }
        private void DrawCollapseSymbol(Graphics graphics, bool hilight)
        {
            // Mirror of DrawExpandSymbol with downward chevrons; DrawCaption shows it while the
            // pane is expanded.
            Rectangle rcSymbolArea = this.rectCaptionButton;
            if (hilight)
            {
                rcSymbolArea.Inflate(-4, -4);
            }
            else
            {
                rcSymbolArea.Inflate(-5, -5);
            }

            Point[] points0 = new Point[]{
                new Point(rcSymbolArea.Left,  rcSymbolArea.Top + rcSymbolArea.Height / 2),
                new Point(rcSymbolArea.Left + rcSymbolArea.Width / 2, rcSymbolArea.Bottom),
                new Point(rcSymbolArea.Right, rcSymbolArea.Top + rcSymbolArea.Height / 2),
            };
            graphics.DrawLines(
                (hilight ? Pens.Blue : Pens.DarkGray),
                points0);

            Point[] points1 = new Point[] {
                new Point(rcSymbolArea.Left,  rcSymbolArea.Top),
                new Point(rcSymbolArea.Left + rcSymbolArea.Width / 2, rcSymbolArea.Top + rcSymbolArea.Height / 2),
                new Point(rcSymbolArea.Right, rcSymbolArea.Top),
            };
            graphics.DrawLines(
                (hilight ? Pens.Blue : Pens.DarkGray),
                points1);
        }
        private void DrawChannels(Graphics graphics)
        {
            for(int index = 0; index < this.channelsCount; ++ index)
            {
                this.DrawChannel(graphics, index);
            }
        }
        private void DrawChannel(Graphics graphics, int chIndex)
        {
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            Pen penChannelBorder = new Pen(this.labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            ///paste background
            graphics.DrawImage(this.labelBackImage, this.channelsRect[chIndex]);


            /// draw the channel text color
            Rectangle rcTextText = this.channelsTextRect[chIndex];
            graphics.DrawRectangle(penChannelBorder, rcTextText);

            // A disabled channel shows a LightGray swatch whatever its colour; the swatch is the
            // leftmost 5 pixels of the text area.
            brush.Color = this.comboBoxes[chIndex].Enabled ? this.channelsColor[chIndex] : Color.LightGray;
            Rectangle rcColors = rcTextText;
            rcColors.Width = 5;
            graphics.FillRectangle(brush, rcColors);
            graphics.DrawRectangle(penChannelBorder, rcColors);

            /// draw the channel text
            brush.Color = this.comboBoxes[chIndex].Enabled ? SystemColors.ControlText : Color.DarkGray;
            // The label is centred in the text area shifted 2 pixels right and down; the string is
            // the localized prefix followed by chIndex + 1.
            rcTextText.Offset(2, 2);
            graphics.DrawString((this.textChannel + (chIndex+1)), this.Font, brush, rcTextText, strFormat);
            brush.Dispose();
            penChannelBorder.Dispose();

            /// draw the combo box
            this.comboBoxes[chIndex].Draw(graphics);
        }

        /// <summary>
        /// Releases designer components; the combo boxes sit in Controls and are disposed with the
        /// control by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. UpdateChannelDrawParam overwrites the combo box Location and
        /// Size values during construction. The initial height is 80, so the first expand after a
        /// collapse produces expandedHeight 90.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbCH1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH2 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH4 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH3 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH8 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH7 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH6 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH5 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // cbCH1
            // 
            this.cbCH1.DisplayMember = "Text";
            this.cbCH1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH1.FocusCuesEnabled = false;
            this.cbCH1.FormattingEnabled = true;
            this.cbCH1.ItemHeight = 17;
            this.cbCH1.Location = new System.Drawing.Point(0, 27);
            this.cbCH1.Name = "cbCH1";
            this.cbCH1.Size = new System.Drawing.Size(121, 23);
            this.cbCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH1.TabIndex = 0;
            // 
            // cbCH2
            // 
            this.cbCH2.DisplayMember = "Text";
            this.cbCH2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH2.FocusCuesEnabled = false;
            this.cbCH2.FormattingEnabled = true;
            this.cbCH2.ItemHeight = 17;
            this.cbCH2.Location = new System.Drawing.Point(127, 27);
            this.cbCH2.Name = "cbCH2";
            this.cbCH2.Size = new System.Drawing.Size(121, 23);
            this.cbCH2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH2.TabIndex = 1;
            // 
            // cbCH4
            // 
            this.cbCH4.DisplayMember = "Text";
            this.cbCH4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH4.FocusCuesEnabled = false;
            this.cbCH4.FormattingEnabled = true;
            this.cbCH4.ItemHeight = 17;
            this.cbCH4.Location = new System.Drawing.Point(381, 27);
            this.cbCH4.Name = "cbCH4";
            this.cbCH4.Size = new System.Drawing.Size(121, 23);
            this.cbCH4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH4.TabIndex = 3;
            // 
            // cbCH3
            // 
            this.cbCH3.DisplayMember = "Text";
            this.cbCH3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH3.FocusCuesEnabled = false;
            this.cbCH3.FormattingEnabled = true;
            this.cbCH3.ItemHeight = 17;
            this.cbCH3.Location = new System.Drawing.Point(254, 27);
            this.cbCH3.Name = "cbCH3";
            this.cbCH3.Size = new System.Drawing.Size(121, 23);
            this.cbCH3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH3.TabIndex = 2;
            // 
            // cbCH8
            // 
            this.cbCH8.DisplayMember = "Text";
            this.cbCH8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH8.FocusCuesEnabled = false;
            this.cbCH8.FormattingEnabled = true;
            this.cbCH8.ItemHeight = 17;
            this.cbCH8.Location = new System.Drawing.Point(381, 55);
            this.cbCH8.Name = "cbCH8";
            this.cbCH8.Size = new System.Drawing.Size(121, 23);
            this.cbCH8.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH8.TabIndex = 7;
            // 
            // cbCH7
            // 
            this.cbCH7.DisplayMember = "Text";
            this.cbCH7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH7.FocusCuesEnabled = false;
            this.cbCH7.FormattingEnabled = true;
            this.cbCH7.ItemHeight = 17;
            this.cbCH7.Location = new System.Drawing.Point(254, 55);
            this.cbCH7.Name = "cbCH7";
            this.cbCH7.Size = new System.Drawing.Size(121, 23);
            this.cbCH7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH7.TabIndex = 6;
            // 
            // cbCH6
            // 
            this.cbCH6.DisplayMember = "Text";
            this.cbCH6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH6.FocusCuesEnabled = false;
            this.cbCH6.FormattingEnabled = true;
            this.cbCH6.ItemHeight = 17;
            this.cbCH6.Location = new System.Drawing.Point(127, 55);
            this.cbCH6.Name = "cbCH6";
            this.cbCH6.Size = new System.Drawing.Size(121, 23);
            this.cbCH6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH6.TabIndex = 5;
            // 
            // cbCH5
            // 
            this.cbCH5.DisplayMember = "Text";
            this.cbCH5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH5.FocusCuesEnabled = false;
            this.cbCH5.FormattingEnabled = true;
            this.cbCH5.ItemHeight = 17;
            this.cbCH5.Location = new System.Drawing.Point(0, 55);
            this.cbCH5.Name = "cbCH5";
            this.cbCH5.Size = new System.Drawing.Size(121, 23);
            this.cbCH5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH5.TabIndex = 4;
            // 
            // OscilloscopeBottomPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbCH8);
            this.Controls.Add(this.cbCH7);
            this.Controls.Add(this.cbCH6);
            this.Controls.Add(this.cbCH5);
            this.Controls.Add(this.cbCH4);
            this.Controls.Add(this.cbCH3);
            this.Controls.Add(this.cbCH2);
            this.Controls.Add(this.cbCH1);
            this.Name = "OscilloscopeBottomPane";
            this.Size = new System.Drawing.Size(600, 80);
            this.MouseLeave += new System.EventHandler(this.OscilloscopeBottomPane_MouseLeave);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OscilloscopeBottomPane_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeBottomPane_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeBottomPane_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeBottomPane_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeBottomPane_MouseUp);
            this.SizeChanged += new System.EventHandler(this.OscilloscopeBottomPane_SizeChanged);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Immutable event data for ChannelSrcParamChanged: the zero-based channel index from the
    /// combo's Tag and the combo text at the moment of the commit. The constructor always
    /// overwrites the field defaults -1 and "".
    /// </summary>
    public class ChannelParamChangedEventArgs : EventArgs
    {
        private int channelIndex = -1;
        private string newParamName = "";

        public ChannelParamChangedEventArgs(int chIndex, string newParamname_t)
        {
            this.channelIndex = chIndex;
            this.newParamName = newParamname_t;
        }

        public int ChannelIndex
        {
            get
            {
                return this.channelIndex;
            }
        }
        public string NewParamName
        {
            get
            {
                return this.newParamName;
            }
        }
    }
}
