/*
 * A WinForms user control that draws a three-column servo debug panel (run state, port states, run
 * commands) and turns button presses into public events. The constructor loads data, images and
 * localized texts, then computes every drawing rectangle and button position once. After that,
 * Layout events recompute the same rectangles. Paint draws the background and the three columns
 * from those cached rectangles and from string and bool fields that the public setters fill. The
 * setters themselves never repaint, so callers pair them with RefreshView or Enable. The six
 * buttons are laid out in code over the designer's positions and are enabled or disabled during
 * each paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class MotionDebugPane : UserControl
    {
        /// <summary>
        /// Background and indicator images taken from the library's Resource class in
        /// InitializeStyle; every Draw method uses them, so they must be loaded before the first
        /// paint.
        /// </summary>
        private Image PortImage;
        private Image LabelImage;
        private Image PaneImage;
        private Image PortLightImage;
        private Image PortLightImageHi;
        private Image PortLightImageNA;
        /// <summary>
        /// Images swapped onto the stop button by StopButton_SetText; the method compares against
        /// these same instances by reference.
        /// </summary>
        private Image OnImage;
        private Image OffImage;
        
        private Color borderColor; 
        private Color textColor;

        /// <summary>
        /// Guards MotionDebugPane_SizeChanged so that Layout events raised while
        /// InitializeComponent runs do not compute a layout before the fields it reads are ready.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Paint-time flag: chooses normal or grey colours and light images, and DrawRunCommand
        /// copies it onto every button.
        /// </summary>
        private bool enabled = true;
        
        public MotionDebugPane()
        {
            // Must come first: the Initialize methods below set Text and tooltips on buttons that
            // InitializeComponent creates.
            InitializeComponent();

            InitializeData();
            InitializeStyle();
            InitializeText();

            initialized = true;

            // The designer sets Size before it wires Layout, so no Layout call has
            // computed the layout yet. This explicit call must come after initialized is set and
            // after InitializeText has set the button texts.
            DrawParams_Update();
        }

        #region Events
        /// <summary>
        /// Each event is raised with the button's sender and event args passed through unchanged,
        /// so subscribers see the ButtonX as sender, not this pane.
        /// </summary>
        public event EventHandler RunCommandStart;
        public event EventHandler RunCommandStop;
        
        /// <summary>
        /// Positive jog is hold-to-run: start is raised on MouseDown and stop on MouseUp of the
        /// same button, for any mouse button.
        /// </summary>
        public event EventHandler RunCommandStartPJog;
        public event EventHandler RunCommandStopPJog;

        public event EventHandler RunCommandStartNJog;
        public event EventHandler RunCommandStopNJog;

        public event EventHandler RunCommandReturnZero;
        public event EventHandler RunCommandResetError;
        #endregion

        #region Public Components
        /// <summary>
        /// Stores the flag and requests a repaint; button Enabled states change only when that
        /// repaint reaches DrawRunCommand.
        /// </summary>
        public void Enable(bool enable)
        {
            enabled = enable;
            this.Invalidate();
        }

        /// <summary>
        /// The Set methods below only update fields, so this call is needed before their new values
        /// appear on screen.
        /// </summary>
        public void RefreshView()
        {
            this.Invalidate();
        }

        //========================

        public void CurrentMode_Set(string mode)
        {
            currentMode = mode;
        }

        /// <summary>
        /// hasErr makes only the state value draw in red instead of lime, and only while the pane
        /// is enabled.
        /// </summary>
        public void CurrentState_Set(string state, bool hasErr)
        {
            runStateHasErr = hasErr;
            currentState = state;
        }

        public void CurrentSpeed_Set(string speed)
        {
            currentSpeed = speed;
        }

        public void CurrentAddress_Set(string address)
        {
            currentAddress = address;
        }

        //========================

        public void PortsState_Set(bool[] states)
        {
            // Copies exactly portsState.Length (4) entries in DG, P0, X0, X1 order; extra entries
            // in states are ignored, a shorter array makes Array.Copy throw, and the display
            // updates only after a repaint.
            Array.Copy(states, portsState, portsState.Length);
        }

        //========================
        public void StopButton_SetText(string text, bool isON)
        {
            // Each property is assigned only when it differs, so repeated calls with the same text
            // and state leave the button untouched.
            if (buttonStop.Text != text)
                buttonStop.Text = text;

            if (isON)
            {
                // Reference comparison against the cached images, so the button keeps showing one
                // of these two instances.
                if (buttonStop.Image != OnImage)
                    buttonStop.Image = OnImage;
            }
            else
            {
                if (buttonStop.Image != OffImage)
                    buttonStop.Image = OffImage;
            }
        }
        #endregion

        #region Page Params' Initialize
        private void InitializeData()
        {
            // Defaults shown before any setter is called; only the mode is localized, the other
            // three are literal strings.
            currentState = "READY";
            currentSpeed = "0";
            currentAddress = "0";
            currentMode = GetCommonString("MC_UndefinedMode");

            // Clears all four port flags so every light starts in the off image.
            for (int i = 0, iEnd = portsState.Length; i < iEnd; i++)
            {
                portsState[i] = false;
            }
        }

        private void InitializeStyle()
        {
            // Custom painting: ResizeRedraw repaints the whole control on resize, and
            // AllPaintingInWmPaint with OptimizedDoubleBuffer draws off-screen and skips separate
            // background erasing to limit flicker.
            this.SetStyle(
                ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer,
                true);

            PortImage = Resource.IoPortA;
            LabelImage = Resource.CustomLabelBackA;
            PaneImage = Resource.CustomPaneBackA;
            PortLightImage = Resource.BlueLight_16x16;
            PortLightImageHi = Resource.BlueLightHi_16x16;
            PortLightImageNA = Resource.BlueLightNa_16x16;

            OnImage = Resource.On;
            OffImage = Resource.Off;

            // Set here but not read by the paint code, which creates its own SteelBlue pens and
            // black or grey brushes.
            borderColor = Color.SteelBlue;
            textColor = Color.FromKnownColor(KnownColor.ControlText);
        }

        /// <summary>
        /// Fills the title and label strings that Paint draws, overwrites the designer's button
        /// texts with localized ones, and attaches one tooltip per button.
        /// </summary>
        private void InitializeText()
        {
            // 运行状态
            runStateTitle = GetCommonString("MC_RunState");
            textCurrentState = GetCommonString("MC_CurrentState");
            textCurrentSpeed = GetCommonString("MC_CurrentSpeed");
            textCurrentAddress = GetCommonString("MC_CurrentAddress");
            textCurrentMode = GetCommonString("MC_CurrentMode");
            // 端口状态
            portsStateTitle = GetCommonString("MC_PortsState");
            textDG = GetCommonString("MC_DGInput");
            textP0 = GetCommonString("MC_P0Input");
            textX0 = GetCommonString("MC_X0Input");
            textX1 = GetCommonString("MC_X1Input");
            // 运行指令
            runCommandTitle = GetCommonString("MC_RunCommand");
            textStart = GetCommonString("MC_Start");
            textStop = GetCommonString("MC_Stop");
            textPJog = GetCommonString("MC_PositiveJog");
            textNJog = GetCommonString("MC_NegtiveJog");
            textRZ = GetCommonString("MC_ReturnZero");
            textRE = GetCommonString("MC_ResetError");
            
            buttonStart.Text = textStart;
            buttonStop.Text = textStop;
            buttonPJog.Text = textPJog;
            buttonNJog.Text = textNJog;
            buttonRZ.Text = textRZ;
            buttonRE.Text = textRE;

            {
                // Each tooltip is a fixed first line followed by localized lines separated by
                // newlines; the stop tooltip joins two localized strings.
                string tipStart = "Pn827.B9" + "\n" + GetCommonString("MC_StartTip");
                SetTooltip(buttonStart, tipStart);

                string tipStop = " Pn827.B1" + "\n" + GetCommonString("MC_StopTip1")
                    + "\n" + GetCommonString("MC_StopTip2");
                SetTooltip(buttonStop, tipStop);
                
                string tipPJog = "Pn827.B4" + "\n" + GetCommonString("MC_PositiveJogTip");
                SetTooltip(buttonPJog, tipPJog);

                string tipNJog = "Pn827.B5" + "\n" + GetCommonString("MC_NegtiveJogTip");  
                SetTooltip(buttonNJog, tipNJog);

                string tipRZ = "Pn827.B6" + "\n" + GetCommonString("MC_ReturnZeroTip");
                SetTooltip(buttonRZ, tipRZ);

                string tipRE = "Pn827.B0" + "\n" + GetCommonString("MC_ResetErrorTip");
                SetTooltip(buttonRE, tipRE);
            }
        }

        /// <summary>
        /// Builds a fresh SuperTooltipInfo carrying only body text and registers it with the shared
        /// designer tooltip component for that control.
        /// </summary>
        private void SetTooltip(Control control, string tip)
        {
            DevComponents.DotNetBar.SuperTooltipInfo tooltipInfo = new DevComponents.DotNetBar.SuperTooltipInfo();
            tooltipInfo.BodyText = tip;
            tooltip.SetSuperTooltip(control, tooltipInfo);
        }

        /// <summary>
        /// All localized text goes through this one lookup by key, so changing the language source
        /// touches only this call.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
        #endregion

        #region Draw
        private void MotionDebugPane_SizeChanged(object sender, EventArgs e)
        {
            // Wired to Layout, which also comes after a form's scaling has moved the buttons.
            // Layout can fire before the data, images and texts exist, so the layout is
            // skipped until the constructor has finished.
            if (!initialized) return;

            // Recomputes every cached rectangle and moves the buttons to match the current client
            // size.
            DrawParams_Update();
        }

        /// <summary>
        /// Splits the client area into three columns, each a 24-pixel title strip above a body,
        /// then lays out rows inside each body. Example with the designer size 494x240: backRect is
        /// 493x239, paneWidth = (int)(493/3.0) = 164, the columns start at x 0, 168 and 336 with
        /// widths 160, 160 and 156, and each body runs from y 24 with height 215.
        /// </summary>
        private void DrawParams_Update()
        {
            backRect = this.ClientRectangle;
            // A one-pixel pen outline covers Width+1 by Height+1 pixels, so shrinking by one keeps
            // the right and bottom borders inside the client area.
            backRect.Width -= 1;
            backRect.Height -= 1;

            Rectangle mdpRect = backRect;
            int paneWidth = (int)(mdpRect.Width / 3.0f);
            int widthSpare = 4;

            runStateRect = mdpRect;
            runStateRect.Width = paneWidth - widthSpare;
            runStateTitleRect = runStateRect;
            runStateTitleRect.Height = 24;

            portsStateRect = runStateRect;
            portsStateRect.Offset(paneWidth + widthSpare, 0);
            portsStateTitleRect = portsStateRect;
            portsStateTitleRect.Height = 24;

            runCommandRect = portsStateRect;
            // The third column is narrowed by a further widthSpare so its right edge, 336 + 156 =
            // 492 in the example, stays inside backRect.
            runCommandRect.Width -= widthSpare;
            runCommandRect.Offset(paneWidth + widthSpare, 0);
            runCommandTitleRect = runCommandRect;
            runCommandTitleRect.Height = 24;

            // Run State !
            runStateRect.Offset(0, runStateTitleRect.Height);
            runStateRect.Height -= runStateTitleRect.Height;
            RunStateDrawParams_Update(runStateRect);

            // Ports State !
            portsStateRect.Offset(0, portsStateTitleRect.Height);
            portsStateRect.Height -= portsStateTitleRect.Height;
            PortsStateDrawParams_Update(portsStateRect);

            // Run Command !
            runCommandRect.Offset(0, runCommandTitleRect.Height);
            runCommandRect.Height -= runCommandTitleRect.Height;
            ButtonsLocation_Update(runCommandRect);
        }

        /// <summary>
        /// Places four equal-height rows with a 10-pixel margin. Example with a 160x215 body at
        /// (0,24): rowHeight = 53, each row is 140x43, stateRect starts at (10,34), and after
        /// rowHeight drops to 50 the next rows start at y 84, 134 and 184.
        /// </summary>
        private void RunStateDrawParams_Update(Rectangle drawRect)
        {
            int rowHeight = (int)(drawRect.Height / 4.0f);
            int margin = 10;
            int asideHeight = rowHeight - margin;

            Rectangle rect = drawRect;
            rect.Height = asideHeight;
            rect.Width = drawRect.Width - margin - margin;
            rect.Offset(margin, margin);
            stateRect = rect;

            // The step between rows is three pixels less than a quarter of the body, which
            // tightens the gaps and leaves space below the last row.
            rowHeight -= 3;
            rect.Offset(0, rowHeight);
            speedRect = rect;

            rect.Offset(0, rowHeight);
            addressRect = rect;

            rect.Offset(0, rowHeight);
            modeRect = rect;
        }

        /// <summary>
        /// Same four-row arithmetic as the run-state column, applied to the port rows;
        /// DrawPortState reads dgRect's height as the height of every port row.
        /// </summary>
        private void PortsStateDrawParams_Update(Rectangle drawRect)
        {
            int rowHeight = (int)(drawRect.Height / 4.0f);
            int margin = 10;
            int asideHeight = rowHeight - margin;

            Rectangle rect = drawRect;
            rect.Height = asideHeight;
            rect.Width = drawRect.Width - margin - margin;
            rect.Offset(margin, margin);
            dgRect = rect;

            rowHeight -= 3;
            rect.Offset(0, rowHeight);
            p0Rect = rect;

            rect.Offset(0, rowHeight);
            x0Rect = rect;

            rect.Offset(0, rowHeight);
            x1Rect = rect;
        }

        /// <summary>
        /// Moves and resizes the designer's buttons into four rows of the command column,
        /// overriding the designer locations. Example with a 156x215 body at (336,24): the row rect
        /// is 136x43 at (346,34), START and STOP are each 136/2-3 = 65 wide with STOP at x 346+65+6
        /// = 417, so its right edge meets the row's at 482.
        /// </summary>
        private void ButtonsLocation_Update(Rectangle drawRect)
        {
            int rowHeight = (int)(drawRect.Height / 4.0f);
            int margin = 10;
            int asideHeight = rowHeight - margin;

            Rectangle rect = drawRect;
            rect.Height = asideHeight;
            rect.Width = drawRect.Width - margin - margin;
            rect.Offset(margin, margin);

            #region 第一行
            buttonStart.Location = rect.Location;
            buttonStart.Size = rect.Size;
            buttonStart.Width = buttonStart.Width / 2 - 3;

            rowHeight -= 3; // 调整各行之间的间距
            buttonStop.Location = buttonStart.Location;
            buttonStop.Size = buttonStart.Size;
            Point locStop = buttonStop.Location;
            // The 6-pixel offset equals twice the 3 pixels taken from each half, so the pair fills
            // exactly one row width.
            locStop.Offset(buttonStart.Width + 6, 0);
            buttonStop.Location = locStop;
            #endregion

            #region 第二行
            rect.Offset(0, rowHeight);
            buttonPJog.Location = rect.Location;
            buttonPJog.Size = rect.Size;
            buttonPJog.Width = buttonPJog.Width / 2 - 3;

            buttonNJog.Location = buttonPJog.Location;
            buttonNJog.Size = buttonPJog.Size;
            Point locNJog = buttonNJog.Location;
            // Uses the negative-jog width, which is the positive-jog width because the size was
            // just copied.
            locNJog.Offset(buttonNJog.Width + 6, 0);
            buttonNJog.Location = locNJog;
            #endregion

            #region  第三行
            // Return-to-zero and error-reset each take a full-width row of their own.
            rect.Offset(0, rowHeight);
            buttonRZ.Location = rect.Location;
            buttonRZ.Size = rect.Size;
            #endregion

            #region 第四行
            rect.Offset(0, rowHeight);
            buttonRE.Location = rect.Location;
            buttonRE.Size = rect.Size;
            #endregion
        }
        #endregion

        #region Paint
        /// <summary>
        /// Order matters: the background is filled first and each column draws over it; no state is
        /// changed here except the button Enabled states set inside DrawRunCommand.
        /// </summary>
        private void MotionDebugPane_Paint(object sender, PaintEventArgs e)
        {
            DrawBackgroud(e.Graphics);

            DrawRunState(e.Graphics);

            DrawPortsState(e.Graphics);

            DrawRunCommand(e.Graphics);
        }

        #region Back
        /// <summary>
        /// Client area less one pixel each way; set by DrawParams_Update and filled with WhiteSmoke
        /// on every paint.
        /// </summary>
        Rectangle backRect = new Rectangle();

        private void DrawBackgroud(Graphics g)
        {
            g.FillRectangle(Brushes.WhiteSmoke, backRect);
        }
        #endregion

        #region Run State 运行状态
        private bool runStateHasErr = false;

        Rectangle runStateRect = new Rectangle();
        Rectangle runStateTitleRect = new Rectangle();
        Rectangle stateRect = new Rectangle();
        Rectangle speedRect = new Rectangle();
        Rectangle addressRect = new Rectangle();
        Rectangle modeRect = new Rectangle();

        string runStateTitle = "";
        string textCurrentState = "";
        string textCurrentSpeed = "";
        string textCurrentAddress = "";
        string textCurrentMode = "";

        string currentState = "";
        string currentSpeed = "";
        string currentAddress = "";
        string currentMode = "";

        /// <summary>
        /// Creates the pen, brush and format used for this column's paint and disposes them before
        /// returning; the same brush is recoloured for every piece drawn.
        /// </summary>
        private void DrawRunState(Graphics g)
        {
            Pen borderPen = new Pen(Color.SteelBlue);
            SolidBrush brush = new SolidBrush( enabled ? Color.Black : Color.DarkGray);
            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            g.DrawImage(LabelImage, runStateTitleRect);
            g.DrawRectangle(borderPen, runStateTitleRect);
            Rectangle runStateTitleTextRect = runStateTitleRect;
            // The two-pixel downward shift of the text rectangle recurs for every title and value
            // string on the pane.
            runStateTitleTextRect.Offset(0, 2);
            g.DrawString(runStateTitle, Font, brush, runStateTitleTextRect, textFormat);

            g.DrawImage(PaneImage, runStateRect);
            g.DrawRectangle(borderPen, runStateRect);
            
            // Only the state row passes the error flag; the other three rows use the overload that
            // always draws lime when enabled.
            DrawRunState(g, borderPen, brush, stateRect, textCurrentState, currentState, textFormat, runStateHasErr);
            DrawRunState(g, borderPen, brush, speedRect, textCurrentSpeed, currentSpeed, textFormat);
            DrawRunState(g, borderPen, brush, addressRect, textCurrentAddress, currentAddress, textFormat);
            DrawRunState(g, borderPen, brush, modeRect, textCurrentMode, currentMode, textFormat);

            borderPen.Dispose();
            brush.Dispose();
            textFormat.Dispose();
        }

        /// <summary>
        /// Draws a label on the left 65 pixels and a value in a black box to its right. Example
        /// with a 140x43 row: the box starts 65 pixels in, is 75 wide and 42 high before
        /// Inflate(-1,-1) shrinks it to 73x40.
        /// </summary>
        private void DrawRunState(Graphics g, Pen pen, SolidBrush brush, Rectangle drawRect, string name, string text, StringFormat textFormat, 
            bool hasErr)
        {
            g.DrawImage(PortImage, drawRect);
            g.DrawRectangle(pen, drawRect);

            Rectangle nameRect = drawRect;
            nameRect.Width = 65;
            nameRect.Offset(0, 2);
            brush.Color = enabled ? Color.Black : Color.DarkGray;
            g.DrawString(name, Font, brush, nameRect, textFormat);

            Rectangle rect = drawRect;
            rect.Width -= nameRect.Width;
            rect.Height -= 1;
            rect.Offset(nameRect.Width, 1);
            rect.Inflate(-1, -1);

            // The box is filled with the same colour used for the label, black when enabled and
            // dark grey otherwise, so the value text is drawn on a dark background.
            brush.Color = enabled ? Color.Black : Color.DarkGray;
            g.FillRectangle(brush, rect);

            // Value colour: dark grey when disabled, otherwise red on error and lime without.
            brush.Color = enabled ? ( hasErr ? Color.Red : Color.Lime) : Color.DarkGray;
            rect.Offset(0, 2);
            g.DrawString(text, Font, brush, rect, textFormat);
        }

        /// <summary>
        /// Same drawing as the error overload above, but the value colour is lime or dark grey
        /// only.
        /// </summary>
        private void DrawRunState(Graphics g, Pen pen, SolidBrush brush, Rectangle drawRect, string name, string text, StringFormat textFormat)
        {
            g.DrawImage(PortImage, drawRect);
            g.DrawRectangle(pen, drawRect);

            Rectangle nameRect = drawRect;
            nameRect.Width = 65;
            nameRect.Offset(0, 2);
            brush.Color = enabled ? Color.Black : Color.DarkGray;
            g.DrawString(name, Font, brush, nameRect, textFormat);

            Rectangle rect = drawRect;
            rect.Width -= nameRect.Width;
            rect.Height -= 1;
            rect.Offset(nameRect.Width, 1);
            rect.Inflate(-1, -1);

            brush.Color = enabled ? Color.Black : Color.DarkGray;
            g.FillRectangle(brush, rect);

            brush.Color = enabled ? Color.Lime : Color.DarkGray;
            rect.Offset(0, 2);
            g.DrawString(text, Font, brush, rect, textFormat);
        }
        #endregion

        #region 端口状态
        Rectangle portsStateRect = new Rectangle();
        Rectangle portsStateTitleRect = new Rectangle();
        Rectangle dgRect = new Rectangle();
        Rectangle p0Rect = new Rectangle();
        Rectangle x0Rect = new Rectangle();
        Rectangle x1Rect = new Rectangle();

        string portsStateTitle = "";
        string textDG = "";
        string textP0 = "";
        string textX0 = "";
        string textX1 = "";

        /// <summary>
        /// {DG, P0, X0, X1}
        /// </summary>
        bool[] portsState = new bool[4];

        /// <summary>
        /// Draws the port column title and body, then one row per port; iState walks portsState in
        /// the order DG, P0, X0, X1, so the order of these four calls must match that array order.
        /// </summary>
        private void DrawPortsState(Graphics g)
        {
            Pen borderPen = new Pen(Color.SteelBlue);
            SolidBrush brush = new SolidBrush(enabled ? Color.Black : Color.DarkGray);
            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            g.DrawImage(LabelImage, portsStateTitleRect);
            g.DrawRectangle(borderPen, portsStateTitleRect);
            Rectangle titleRect = portsStateTitleRect;
            titleRect.Offset(0, 2);
            g.DrawString(portsStateTitle, Font, brush, titleRect, textFormat);

            g.DrawImage(PaneImage, portsStateRect);
            g.DrawRectangle(borderPen, portsStateRect);

            int iState = 0;
            // The name argument is a literal key string drawn as the row's left text, while the
            // localized text goes into the value area.
            DrawPortState(g, borderPen, brush, dgRect, "PG_DG", textDG, textFormat, portsState[iState++]);
            DrawPortState(g, borderPen, brush, p0Rect, "PG_P0", textP0, textFormat, portsState[iState++]);
            DrawPortState(g, borderPen, brush, x0Rect, "PG_X0", textX0, textFormat, portsState[iState++]);
            DrawPortState(g, borderPen, brush, x1Rect, "PG_X1", textX1, textFormat, portsState[iState++]);

            borderPen.Dispose();
            brush.Dispose();
            textFormat.Dispose();
        }

        /// <summary>
        /// Draws a square indicator light, then a name and a value. The light is a square of the
        /// row height shrunk by 4 on each side; with a 43-high row it is 35 wide and 36 high,
        /// starting 4 pixels in.
        /// </summary>
        private void DrawPortState(Graphics g, Pen pen, SolidBrush brush, Rectangle drawRect, string name, string text, StringFormat textFormat, bool on)
        {
            g.DrawImage(PortImage, drawRect);
            g.DrawRectangle(pen, drawRect);

            Rectangle lightRect = drawRect;
            lightRect.Width = dgRect.Height;
            lightRect.Inflate(-4, -4);
            lightRect.Height += 1;

            // Disabled shows the unavailable light whatever the port state; enabled shows the
            // bright image when on and the normal one when off.
            g.DrawImage(enabled ? (on ? PortLightImageHi : PortLightImage) : PortLightImageNA, lightRect);

            brush.Color = enabled ? Color.Black : Color.DarkGray;
            Rectangle nameRect = drawRect;
            nameRect.Width = drawRect.Height * 2;
            // Name and value rectangles are positioned from dgRect's height, which matches every
            // port row because all four come from the same rect.
            nameRect.Offset(dgRect.Height, 2);
            g.DrawString(name, Font, brush, nameRect, textFormat);

            Rectangle valueRect = drawRect;
            valueRect.Width -= drawRect.Height * 2;
            valueRect.Offset(dgRect.Height * 2, 2);
            g.DrawString(text, Font, brush, valueRect, textFormat);
        }
        #endregion

        #region Run Command 运行指令
        Rectangle runCommandRect = new Rectangle();
        Rectangle runCommandTitleRect = new Rectangle();

        string runCommandTitle = "";
        string textStart = "";
        string textStop = "";
        string textPJog = "";
        string textNJog = "";
        string textRZ = "";
        string textRE = "";

        /// <summary>
        /// Draws only the title and body behind the buttons; the buttons are child controls that
        /// paint themselves.
        /// </summary>
        private void DrawRunCommand(Graphics g)
        {
            Pen borderPen = new Pen(Color.SteelBlue);
            SolidBrush brush = new SolidBrush(enabled ? Color.Black : Color.DarkGray);
            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;

            g.DrawImage(LabelImage, runCommandTitleRect);
            g.DrawRectangle(borderPen, runCommandTitleRect);
            Rectangle runCommandTitleTextRect = runCommandTitleRect;
            runCommandTitleTextRect.Offset(0, 2);
            g.DrawString(runCommandTitle, Font, brush, runCommandTitleTextRect, textFormat);

            g.DrawImage(PaneImage, runCommandRect);
            g.DrawRectangle(borderPen, runCommandRect);

            borderPen.Dispose();
            brush.Dispose();
            textFormat.Dispose();

            // Button Enabled states are synced from the flag on every paint, so Enable takes
            // effect on buttons only after the next repaint.
            this.Buttons_Enable(enabled);
        }
        #endregion
        #endregion

        #region 运行控制
        /// <summary>
        /// Applies one flag to all six command buttons; a disabled button raises none of the events
        /// below.
        /// </summary>
        private void Buttons_Enable(bool enable)
        {
            buttonStart.Enabled = enable;
            buttonStop.Enabled = enable;
            buttonPJog.Enabled = enable;
            buttonNJog.Enabled = enable;
            buttonRZ.Enabled = enable;
            buttonRE.Enabled = enable;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Raising nothing when no subscriber is attached keeps clicks harmless before a host
            // wires the events.
            if (RunCommandStart != null)
                RunCommandStart(sender, e);
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (RunCommandStop != null)
                RunCommandStop(sender, e);
        }

        /// <summary>
        /// Starts positive jog while the button is held; MouseUp on the same button raises the
        /// matching stop event.
        /// </summary>
        private void buttonPJog_MouseDown(object sender, MouseEventArgs e)
        {
            if (RunCommandStartPJog != null)
                RunCommandStartPJog(sender, e);
        }

        private void buttonPJog_MouseUp(object sender, MouseEventArgs e)
        {
            if (RunCommandStopPJog != null)
                RunCommandStopPJog(sender, e);
        }

        /// <summary>
        /// Negative jog mirrors the positive pair: start on press, stop on release.
        /// </summary>
        private void buttonNJog_MouseDown(object sender, MouseEventArgs e)
        {
            if (RunCommandStartNJog != null)
                RunCommandStartNJog(sender, e);
        }

        private void buttonNJog_MouseUp(object sender, MouseEventArgs e)
        {
            if (RunCommandStopNJog != null)
                RunCommandStopNJog(sender, e);
        }

        private void buttonRZ_Click(object sender, EventArgs e)
        {
            if (RunCommandReturnZero != null)
                RunCommandReturnZero(sender, e);
        }

        private void buttonRE_Click(object sender, EventArgs e)
        {
            if (RunCommandResetError != null)
                RunCommandResetError(sender, e);
        }

        #endregion
    }
}
