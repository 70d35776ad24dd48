/*
 * Provides a collapsible side panel for an eight-channel oscilloscope view. Each channel has a
 * painted label column with a colour bar and two combo boxes, one for vertical scale and one for
 * offset, and an auto-adjust checkbox sits below the channels. The constructor wraps the designer
 * combo boxes in GComboBox objects and creates rectangle arrays indexed by 0-based channel.
 * UpdateCaptionDrawParam and UpdateChannelsDrawParam fill those rectangles from the client size,
 * and the Paint handler draws from them. Callers configure channels through the public per-channel
 * methods, and user commits are reported through three public events.
 */
namespace ServoLib.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class OscilloscopeLeftPane : UserControl
    {
        #region Variables

        /// <summary>
        /// Set by SuspendRedraw and cleared by ResumeRedraw. While it is true, Redraw skips both
        /// the layout rebuild and Invalidate.
        /// </summary>
        bool suspendRedraw = false;
        /// <summary>
        /// Guards the SizeChanged handler. It stays false until the constructor has created the
        /// wrappers and rectangle arrays.
        /// </summary>
        bool hasBeenInitialized = false;

        /// <summary>
        /// Sizes every per-channel array and bounds every index check. It cannot exceed eight,
        /// because InitializeComboBoxes reads the eight designer combo boxes by this count.
        /// </summary>
        int channelsCount = 8;
        /// <summary>
        /// Per-channel colour set by SetChannelColor. Until then each entry is the default, empty
        /// Color value.
        /// </summary>
        Color[] channelsColor;
        /// <summary>
        /// channelsRect holds each channel's full band. channelsTextRect is the 60 px label column
        /// at its left, painted by DrawChannel.
        /// </summary>
        Rectangle[] channelsRect;
        Rectangle[] channelsTextRect;
        /// <summary>
        /// Label rectangles and wrapper arrays for the scale and offset rows, all indexed by
        /// 0-based channel.
        /// </summary>
        Rectangle[] yScaleLabelRect;
        GComboBox[] yScaleComboBoxes;
        Rectangle[] yOffsetLabelRect;
        GComboBox[] yOffsetComboBoxes;

        /// <summary>
        /// Assigned in InitializeStyle and stretched into each painted rectangle.
        /// </summary>
        Image labelBackImage;
        Image backImage;
        Color labelBorderColor;

        /// <summary>
        /// isCollapsed picks the caption layout and whether the channels are painted. The two
        /// widths are the values MouseClick_UpdatePaneState assigns to Width, and expandedWidth
        /// matches the designer size.
        /// </summary>
        bool isCollapsed = false;
        int expandedWidth = 230;
        int collapsedWidth = 26;

        /// <summary>
        /// Set on a left MouseDown and cleared on a left MouseUp. Other buttons leave it unchanged.
        /// </summary>
        bool leftMouseIsDown = false;
        /// <summary>
        /// True while the pointer is over rectCaptionButton. It picks the blue or the grey pen for
        /// the caption symbol.
        /// </summary>
        bool isCaptionButtonFocused = false;
        /// <summary>
        /// The caption, caption text and button rectangles are rebuilt by UpdateCaptionDrawParam,
        /// and the checkbox rectangles by UpdateChannelsDrawParam. All start empty and are filled
        /// by the constructor's Update calls.
        /// </summary>
        Rectangle rectCaption = new Rectangle();
        Rectangle rectCaptionText = new Rectangle();
        Rectangle rectCaptionButton = new Rectangle();
        Rectangle autoSetCheckBoxRect = new Rectangle();
        Rectangle xRefLinesCheckBoxRect = new Rectangle();
        Rectangle yRefLinesCheckBoxRect = new Rectangle();


        /// <summary>
        /// Localized captions, read once in Initialize. Nothing else in this class reloads them.
        /// </summary>
        string textChannel = "";
        string textCaptionTitle = "";
        string textScale = "";
        string textOffset = "";

        /// <summary>
        /// Designer-created combo boxes. After InitializeComboBoxes, this class reaches them only
        /// through the wrapper arrays.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH1Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH2Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH4Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH3Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH8Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH7Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH6Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH5Scale;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH8Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH7Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH6Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH5Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH4Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH3Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH2Offset;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCH1Offset;
        /// <summary>
        /// Positioned during Paint by DrawCheckBoxes, and shown or hidden together with the combo
        /// boxes.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAutoYScaleOffset;

        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #endregion

        #region Constructor

        /// <summary>
        /// Order matters: the designer controls must exist before texts are set and wrappers are
        /// built.
        /// </summary>
        public OscilloscopeLeftPane()
		{
			// Creates the designer controls and sets the designer size. That raises SizeChanged
			// while hasBeenInitialized is still false.
			InitializeComponent();

            Initialize();
            InitializeStyle();
            InitializeComboBoxes();
            InitializeChannelsDrawParam();
            
            // Set before the first layout pass, so SizeChanged stops being ignored. The Update
            // calls below need the combo box wrappers and rectangle arrays created above, so they
            // must follow them.
            hasBeenInitialized = true;
           

            // First layout pass: fills every rectangle and moves the wrapped combo boxes into
            // their rows, without invalidating.
            UpdateCaptionDrawParam();
            UpdateChannelsDrawParam();
		}
        #endregion

        #region Public Event

        /// <summary>
        /// Raised from the selection-commit handlers with ChannelViewChangedEventArgs, and from the
        /// checkbox handler with StateChangedEventArgs.
        /// </summary>
        public event EventHandler ChannelViewScaleChanged;
        public event EventHandler ChannelViewOffsetChanged;
        public event EventHandler AutoSetScaleOffsetChanged;
        #endregion

        #region Public Method

        /// <summary>
        /// This is a single flag, not a counter: one ResumeRedraw ends any number of SuspendRedraw
        /// calls.
        /// </summary>
        public void SuspendRedraw()
        {
            // Public setters still update the combo boxes and colours while suspended. Only the
            // layout rebuild and the repaint are deferred.
            suspendRedraw = true;
        }

        /// <summary>
        /// Redraws only if a suspend was pending.
        /// </summary>
        public void ResumeRedraw()
        {
            if (suspendRedraw)
            {
                suspendRedraw = false;
                // Redraw runs after the flag is cleared. Otherwise it would see the suspend and do
                // nothing.
                Redraw();
            }
        }

        /// <summary>
        /// While suspended this does nothing, not even rebuild the layout. ResumeRedraw catches up.
        /// </summary>
        public void Redraw()
        {
            if (!suspendRedraw)
            {
                // The layout is rebuilt before Invalidate, so the Paint that follows reads the new
                // rectangles.
                UpdateCaptionDrawParam();
                UpdateChannelsDrawParam();

                Invalidate();
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored here and in every per-channel method below, and the
        /// getters return "" for them. The redraw greys or restores the channel's colour bar and
        /// label text.
        /// </summary>
        public void EnableChannel(int chIndex, bool enable)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return;

            // Only the wrappers' Enabled flags change here. DrawChannel reads the scale flag to
            // grey the label, and UpdateControlsVisibleState combines it with the collapsed state.
            yScaleComboBoxes[chIndex].Enabled = enable;
            yOffsetComboBoxes[chIndex].Enabled = enable;

            Redraw();
        }

        /// <summary>
        /// Does not redraw.
        /// </summary>
        public void SetChannelScaleItems(int chIndex, string[] items)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return;

            yScaleComboBoxes[chIndex].DropdownItems = items;
        }

        public void SetChannelOffsetItems(int chIndex, string[] items)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return;

            yOffsetComboBoxes[chIndex].DropdownItems = items;
        }
        
        /// <summary>
        /// Redraws afterwards, and DrawChannel calls each wrapper's Draw during that repaint.
        /// </summary>
        public void SetChannelScale(int chIndex, string item)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return;

            yScaleComboBoxes[chIndex].SelectedItem = item;

            Redraw();
        }

        /// <summary>
        /// Returns the combo box text, not the selected item object.
        /// </summary>
        public string GetChannelScale(int chIndex)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return "";

            return yScaleComboBoxes[chIndex].Text;
        }

        public void SetChannelOffset(int chIndex, string item)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return;

            yOffsetComboBoxes[chIndex].SelectedItem = item;

            Redraw();
        }

        /// <summary>
        /// Like GetChannelScale, this returns the displayed text rather than the item object.
        /// </summary>
        public string GetChannelOffset(int chIndex)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return "";

            return yOffsetComboBoxes[chIndex].Text;
        }

        /// <summary>
        /// The colour is also applied to the text of both combo boxes and drawn as the 4 px bar at
        /// the left of the channel label.
        /// </summary>
        public void SetChannelColor(int chIndex, Color color)
        {
            if (chIndex < 0 || chIndex >= channelsCount)
                return;

            // Stored for DrawChannel's colour bar, which uses it only while the channel is
            // enabled.
            channelsColor[chIndex] = color;
            yOffsetComboBoxes[chIndex].TextColor = color;
            yScaleComboBoxes[chIndex].TextColor = color;

            Redraw();
        }
        #endregion
        
        #region Initialize

        private void Initialize()
        {
            // Keys are looked up through LanguageManager. DrawChannel appends the 1-based number
            // to textChannel, so channel index 2 is drawn as textChannel followed by 3.
            textChannel = GetCommonString("Osc_Channel");
            textCaptionTitle = GetCommonString("Osc_Show");
            textScale = GetCommonString("Osc_Scale");
            textOffset = GetCommonString("Osc_Offset");

            // Replaces the designer's checkbox text with the localized one.
            this.checkBoxAutoYScaleOffset.Text = GetCommonString("AutoAdjustRatioOffset");
        }

        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        private void InitializeStyle()
        {
            // Double buffering with all painting in WM_PAINT avoids a separate background erase.
            // ResizeRedraw invalidates the whole control on each resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer| 
                ControlStyles.AllPaintingInWmPaint|ControlStyles.ResizeRedraw, true);
            
            labelBackImage = Resource.CustomLabelBackA;
            backImage = Resource.CustomPaneBackA;
            // Border colour for the channel and checkbox labels. The pane outline and the caption
            // use SteelBlue.
            labelBorderColor = Color.DarkGray;
        }

        private void InitializeComboBoxes()
        {
            // Listed in channel order, not field declaration order, so index i means channel i + 1
            // everywhere else in the class.
            DevComponents.DotNetBar.Controls.ComboBoxEx[] cbScale = { cbCH1Scale, cbCH2Scale, cbCH3Scale, cbCH4Scale,
                                                                      cbCH5Scale, cbCH6Scale, cbCH7Scale, cbCH8Scale };

            DevComponents.DotNetBar.Controls.ComboBoxEx[] cbOffset = { cbCH1Offset, cbCH2Offset, cbCH3Offset, cbCH4Offset,
                                                                       cbCH5Offset, cbCH6Offset, cbCH7Offset, cbCH8Offset};

            // The wrappers are created only here. Every later method assumes both arrays hold
            // channelsCount non-null entries.
            yScaleComboBoxes = new GComboBox[channelsCount];
            yOffsetComboBoxes = new GComboBox[channelsCount];
            for (int i = 0; i < channelsCount; i++)
            {
                yScaleComboBoxes[i] = new GComboBox(cbScale[i]);
                // The Tag records the channel and the kind of box, so the shared handlers can
                // build event arguments without searching the arrays.
                yScaleComboBoxes[i].Tag = new ComboBoxData(i, ComboBoxData.Scale);
                // The combos use the same font as the labels drawn in DrawChannel.
                yScaleComboBoxes[i].Font = this.Font;
                // All eight scale wrappers share one handler, and all eight offset wrappers share
                // another.
                yScaleComboBoxes[i].SelectionChangeCommitted += new EventHandler(OscilloscopeLeftPane_ScaleSelectionChangeCommitted);
                
                yOffsetComboBoxes[i] = new GComboBox(cbOffset[i]);
                yOffsetComboBoxes[i].Tag = new ComboBoxData(i, ComboBoxData.Offset);
                yOffsetComboBoxes[i].Font = this.Font;
                yOffsetComboBoxes[i].SelectionChangeCommitted += new EventHandler(OscilloscopeLeftPane_OffsetSelectionChangeCommitted);

                
            }
        }

        private void InitializeChannelsDrawParam()
        {
            // The rectangles are left empty here. The constructor's UpdateChannelsDrawParam call
            // fills them before any Paint reads them.
            channelsColor = new Color[channelsCount];
            channelsRect = new Rectangle[channelsCount];
            channelsTextRect = new Rectangle[channelsCount];
            yScaleLabelRect = new Rectangle[channelsCount];
            yOffsetLabelRect = new Rectangle[channelsCount];
        }

        #endregion

        #region UI Event Handler

        #region Mouse
        private void OscilloscopeLeftPane_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire before the wrappers and arrays exist. Laying out then would
            // index null arrays.
            if (!hasBeenInitialized)
                return;

            UpdateCaptionDrawParam();
            // No Invalidate is needed here, since ResizeRedraw repaints on every resize.
            UpdateChannelsDrawParam();
        }

        private void OscilloscopeLeftPane_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover state is frozen while the left button is held, so dragging does not change
            // the button highlight.
            if (leftMouseIsDown)
            {
                return;
            }

            MouseMove_UpdateCaptionState(e.Location);
            
        }

        /// <summary>
        /// Invalidates only when the hover state actually changes, so moving within the button or
        /// outside it does not repaint on every move.
        /// </summary>
        private void MouseMove_UpdateCaptionState(Point mousePostion)
        {
            if (rectCaptionButton.Contains(mousePostion))
            {
                if (!isCaptionButtonFocused)
                {
                    isCaptionButtonFocused = true;
                    Invalidate();
                }
            }
            else
            {
                if (isCaptionButtonFocused)
                {
                    isCaptionButtonFocused = false;
                    Invalidate();
                }
            }
        }

        private void OscilloscopeLeftPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button counts, so a right press leaves the flag as it was.
            if (e.Button != MouseButtons.Left)
                return;


            leftMouseIsDown = true;
        }

        private void OscilloscopeLeftPane_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            leftMouseIsDown = false;
        }

        /// <summary>
        /// MouseClick follows a press and release on the control. The toggle is acted on only for
        /// the left button.
        /// </summary>
        private void OscilloscopeLeftPane_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            MouseClick_UpdatePaneState(e.Location);            
        }

        private void MouseClick_UpdatePaneState(Point mousePosition)
        {
            // When collapsed, rectCaption is the whole pane, so a click anywhere on the strip
            // expands it. When expanded, only the top 24 px caption row toggles.
            if (rectCaption.Contains(mousePosition))
            {
                if (isCollapsed)
                {
                    // Width is set before the controls are shown, so the SizeChanged pass lays
                    // them out at the expanded width before they appear.
                    Width = expandedWidth;
                    UpdateControlsVisibleState(true);
                    isCollapsed = false;

                }
                else
                {
                    // The controls are hidden before the width shrinks, so the narrow-width layout
                    // pass runs on hidden controls.
                    UpdateControlsVisibleState(false);
                    Width = collapsedWidth;
                    isCollapsed = true;
                }
                // Setting Width raises SizeChanged while isCollapsed still holds the old state, so
                // the caption rectangles built there are for the wrong layout. They are rebuilt
                // here, after the flag flips.
                UpdateCaptionDrawParam();
                // Flipped rather than hit-tested, because the button moves between the right end
                // and the top-left corner. The next MouseMove re-tests against the new rectangle.
                isCaptionButtonFocused = !isCaptionButtonFocused;
                Invalidate();
            }
        }

        /// <summary>
        /// Runs on every collapse and expand. Visible follows the pane. Each combo's Enabled
        /// combines the pane state with the wrapper's own Enabled, so a channel turned off with
        /// EnableChannel stays off after expanding. The checkbox has no per-channel state, so it
        /// follows the pane alone.
        /// </summary>
        private void UpdateControlsVisibleState(bool visible)
        {
            foreach (GComboBox cb in yScaleComboBoxes)
            {
                cb.CbControl.Enabled = visible && cb.Enabled;
                cb.CbControl.Visible = visible;
            }
            foreach (GComboBox cb in yOffsetComboBoxes)
            {
                cb.CbControl.Enabled = visible && cb.Enabled;
                cb.CbControl.Visible = visible;
            }
            checkBoxAutoYScaleOffset.Enabled = visible;
            checkBoxAutoYScaleOffset.Visible = visible;
           
        }

        #endregion

        #region SelectionChange
        /// <summary>
        /// The sender must be a GComboBox whose Tag is a ComboBoxData; the checks only return early
        /// on null. The category check keeps this handler from raising the scale event for an
        /// offset box.
        /// </summary>
        private void OscilloscopeLeftPane_ScaleSelectionChangeCommitted(object sender, EventArgs e)
        {
            GComboBox gcb = (GComboBox)sender;
            if (gcb == null)
                return;

            ComboBoxData data = (ComboBoxData)gcb.Tag;
            if (data == null)
                return;
            
            // ChannelIndex is 0-based and comes from the Tag set in InitializeComboBoxes.
            int chIndex = data.ChannelIndex;
            int kind = data.Category;
            if (kind == ComboBoxData.Scale)
            {
                // Raised only when there is at least one subscriber. The text sent is the combo
                // box's Text at the time of the commit event.
                if (ChannelViewScaleChanged != null)
                {
                    // The event is declared as a plain EventHandler, so subscribers must cast e to
                    // ChannelViewChangedEventArgs to get the 0-based channel index and the combo
                    // text.
                    ChannelViewScaleChanged(this, new ChannelViewChangedEventArgs(chIndex, gcb.Text));
                }
            }
        }

        /// <summary>
        /// Mirror of the scale handler for the offset boxes. It raises ChannelViewOffsetChanged
        /// with the same argument type.
        /// </summary>
        private void OscilloscopeLeftPane_OffsetSelectionChangeCommitted(object sender, EventArgs e)
        {
            GComboBox gcb = (GComboBox)sender;
            if (gcb == null)
                return;

            ComboBoxData data = (ComboBoxData)gcb.Tag;
            if (data == null)
                return;

            int chIndex = data.ChannelIndex;
            int kind = data.Category;
            if (kind == ComboBoxData.Offset)
            {
                if (ChannelViewOffsetChanged != null)
                {
                    ChannelViewOffsetChanged(this, new ChannelViewChangedEventArgs(chIndex, gcb.Text));
                }
            }
        }

        #endregion

        #region Other

        /// <summary>
        /// The designer sets Checked before hooking this handler, so no event is raised for the
        /// initial checked state. Every later change raises one.
        /// </summary>
        private void checkBoxAutoYScaleOffset_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing is raised without subscribers. The new state is read from the checkbox
            // itself, not from the event arguments.
            if (AutoSetScaleOffsetChanged != null)
            {
                // Subscribers cast e to StateChangedEventArgs to read the new state.
                AutoSetScaleOffsetChanged(this, new StateChangedEventArgs(checkBoxAutoYScaleOffset.Checked));
            }
        }
        #endregion
        #endregion

        #region Update Draw Parameters
        /// <summary>
        /// Rebuilds the caption, caption text and button rectangles from the client size and
        /// isCollapsed. Collapsed at width 26 and height 561, rectCaption is (1, 1, 24, 559), the
        /// button is (3, 3, 20, 20) at the top-left and the text area is (3, 3, 20, 555).
        /// </summary>
        private void UpdateCaptionDrawParam()
        {
            Rectangle rect = this.ClientRectangle;
            // One pixel inside the edge, leaving room for the SteelBlue outline that
            // DrawBackground draws.
            rect.Inflate(-1, -1);

            if (isCollapsed)
            {
                rectCaption = rect;

                rectCaptionButton = new Rectangle(rectCaption.Left, rectCaption.Top, 24, 24);
                rectCaptionButton.Inflate(-2, -2);

                rectCaptionText = rectCaption;
                rectCaptionText.Inflate(-2, -2);
            }
            else
            {
                // Expanded: a 24 px caption row with the button at its right end. For width 230
                // the caption is (1, 1, 228, 24) and the button is (207, 3, 20, 20).
                rectCaption = rect;
                rectCaption.Height = 24;

                rectCaptionButton = new Rectangle(rectCaption.Right - 24, rectCaption.Top, 24, rectCaption.Height);
                rectCaptionButton.Inflate(-2, -2);

                rectCaptionText = rectCaption;
                rectCaptionText.Inflate(-2, -2);
            }
        }

        /// <summary>
        /// Only the width changes this layout. For a 230 x 561 pane the inner rect is (1, 25, 228,
        /// 535), with left 6 and width 218. Channel i starts at y 30 + 52 * i: 46 px high plus a 6
        /// px gap. Its label column is 60 wide. The two 22 px rows start at x 66, each with a 50 px
        /// text label and a 108 px combo box at x 116.
        /// </summary>
        private void UpdateChannelsDrawParam()
        {
            //client rectangle
            Rectangle rect = this.ClientRectangle;
            // Inset one pixel, then the 24 px caption row is removed from the top.
            rect.Inflate(-1, -1);
            rect.Offset(0, 24);
            rect.Height -= 24;

            //each channel height
            int cmbHeight = 22;
            int cmbCaptionHeight = cmbHeight;
            // Two 22 px rows plus a 2 px gap between them gives 46.
            int channelHeight = cmbCaptionHeight * 2 + 2;

            // A 5 px margin on each side: 6 and 218 for the 230 px pane.
            int left = rect.Left + 5;
            int width = rect.Width - 10;
            

            int ycmbWidth = 60;//等于标记labe宽度60

            int top = rect.Top + 5;
			
            for (int i = 0; i < channelsCount; i++)
            {
                Rectangle rectChannel = new Rectangle(left, top + (channelHeight + 6) * i, width, channelHeight);
                channelsRect[i] = rectChannel;

                Rectangle rectChannelText = rectChannel;
                rectChannelText.Width = ycmbWidth;
                channelsTextRect[i] = rectChannelText;
     
                // The lower row starts 24 px below the channel top. For channel 1 at y 30 it is
                // (66, 54, 158, 22).
                Rectangle rectScale = new Rectangle(rectChannelText.Left + ycmbWidth, rectChannel.Top + cmbCaptionHeight + 2, width - ycmbWidth, cmbHeight);
                UpdateScaleDrawParam(i, rectScale);

                // The upper row starts at the channel top: (66, 30, 158, 22) for channel 1.
                Rectangle rectOffset = new Rectangle(rectChannelText.Left + ycmbWidth, rectChannel.Top, width - ycmbWidth, cmbHeight);
                UpdateOffsetDrawParam(i, rectOffset);
            }

            // The checkbox row takes the last channel's label rectangle as its base, so it moves
            // whenever the channel count or spacing changes. rect.Width - 11 gives 217 for the 230
            // px pane.
            autoSetCheckBoxRect = channelsTextRect[channelsCount - 1];
            autoSetCheckBoxRect.Width = rect.Width - 11;
            // This uses the channel label height (46) before Height is reset to 22, so these two
            // lines must stay in this order. A channel 8 label at y 394 gives a checkbox row at y
            // 447.
            autoSetCheckBoxRect.Offset(0, autoSetCheckBoxRect.Height + 7);
            autoSetCheckBoxRect.Height = cmbHeight;

            // The next two rows each step down 25 px (22 plus 3), to y 472 and y 497 in the 230 x
            // 561 example.
            xRefLinesCheckBoxRect = autoSetCheckBoxRect;
            xRefLinesCheckBoxRect.Offset(0, xRefLinesCheckBoxRect.Height + 3);

            yRefLinesCheckBoxRect = xRefLinesCheckBoxRect;
            yRefLinesCheckBoxRect.Offset(0, yRefLinesCheckBoxRect.Height + 3);
        }

        /// <summary>
        /// Despite its name, this fills the offset label rect and moves the offset combo box. The
        /// caller passes the lower row, so offsets sit below scales.
        /// </summary>
        private void UpdateScaleDrawParam(int chIndex, Rectangle rectDraw)
        {
            Rectangle labelRect = new Rectangle(rectDraw.Left, rectDraw.Top, 50, rectDraw.Height);
            yOffsetLabelRect[chIndex] = labelRect;

            yOffsetComboBoxes[chIndex].Location = new Point(rectDraw.Left + 50, rectDraw.Top);
            yOffsetComboBoxes[chIndex].Width = rectDraw.Width - 50;
            // The combo height follows the 22 px row height.
            yOffsetComboBoxes[chIndex].Height = rectDraw.Height;

        }

        /// <summary>
        /// Despite its name, this fills the scale label rect and moves the scale combo box. The
        /// caller passes the upper row of the channel.
        /// </summary>
        private void UpdateOffsetDrawParam(int chIndex, Rectangle rectDraw)
        {
            Rectangle labelRect = new Rectangle(rectDraw.Left, rectDraw.Top, 50, rectDraw.Height);
            yScaleLabelRect[chIndex] = labelRect;

            yScaleComboBoxes[chIndex].Location = new Point(rectDraw.Left + 50, rectDraw.Top);
            yScaleComboBoxes[chIndex].Width = rectDraw.Width - 50;
            yScaleComboBoxes[chIndex].Height = rectDraw.Height;

        }
        #endregion

        #region Paint

        /// <summary>
        /// The call order sets the stacking: background first, then the caption, then the labels.
        /// Inside DrawChannel, each wrapper's Draw comes after its labels.
        /// </summary>
        private void OscilloscopeLeftPane_Paint(object sender, PaintEventArgs e)
        {
            DrawBackground(e.Graphics);

            DrawCaption(e.Graphics);
            // The channel labels and the checkbox backdrop are painted only when expanded. The
            // real controls are hidden separately by UpdateControlsVisibleState.
            if (!isCollapsed)
            {
                DrawChannels(e.Graphics);
                DrawCheckBoxes(e.Graphics);
            }
        }

        private void DrawBackground(Graphics graphics)
        {
            Rectangle rect = this.ClientRectangle;
            // Shrunk by one pixel because DrawRectangle covers width + 1 pixels. Without this, the
            // right and bottom edges fall outside the client area.
            rect.Width -= 1;
            rect.Height -= 1;

            // The background image is stretched to the reduced rectangle and then outlined.
            graphics.DrawImage(backImage, rect);
            Pen pen = new Pen(Color.SteelBlue);
            graphics.DrawRectangle(pen, rect);
            pen.Dispose();

        }

        private void DrawCaption(Graphics graphics)
        {
            graphics.DrawRectangle(Pens.SteelBlue, rectCaption);
            graphics.DrawImage(labelBackImage, rectCaption);

            // Centred both ways. When collapsed, the caption text runs vertically down the narrow
            // strip.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            
            if (isCollapsed)
            {
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
            }

            graphics.DrawString(textCaptionTitle, this.Font, Brushes.Black, rectCaptionText, sf);
            sf.Dispose();

            if (isCollapsed)
            {
                DrawExpandSymbol(graphics, isCaptionButtonFocused);
            }
            else
            {
                DrawCollapseSymbol(graphics, isCaptionButtonFocused);
            }
        }

        /// <summary>
        /// Draws two right-pointing chevrons in the caption button. With the button at (3, 3, 20,
        /// 20), the plain symbol fits (8, 8, 10, 10). The first chevron is (8, 8), (13, 13), (8,
        /// 18), and the second starts 5 px to the right.
        /// </summary>
        private void DrawExpandSymbol(Graphics graphics, bool hilight)
        {
            Rectangle rect = rectCaptionButton;
            // The highlighted symbol is drawn 1 px larger on each side.
            if (hilight)
            {
                rect.Inflate(-4, -4);
            }
            else
            {
                rect.Inflate(-5, -5);
            }

            Point[] points1 = 
            {
                new Point(rect.Left, rect.Top),
                new Point(rect.Left + rect.Width / 2,rect.Top + rect.Height / 2),
                new Point(rect.Left, rect.Bottom)
            };
            
            graphics.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, points1);

            Point[] points2 = 
            {
                new Point(rect.Left + rect.Width / 2, rect.Top),
                new Point(rect.Right,rect.Top + rect.Height / 2),
                new Point(rect.Left + rect.Width / 2,rect.Bottom)
            };

            graphics.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, points2);

        }

        /// <summary>
        /// Mirror image of DrawExpandSymbol, with two left-pointing chevrons. When hovered in the
        /// 230 px layout, the button (207, 3, 20, 20) shrinks to (211, 7, 12, 12), giving tips at x
        /// 211 and x 217.
        /// </summary>
        private void DrawCollapseSymbol(Graphics graphics, bool hilight)
        {
            Rectangle rect = rectCaptionButton;
            if (hilight)
            {
                rect.Inflate(-4, -4);
            }
            else
            {
                rect.Inflate(-5, -5);
            }

            Point[] points1 = 
			{
				new Point(rect.Left + rect.Width / 2,rect.Top),
				new Point(rect.Left, rect.Top + rect.Height / 2),
				new Point(rect.Left + rect.Width / 2,rect.Bottom)
			};

            graphics.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, points1);

            Point[] points2 = 
            {
                new Point(rect.Right, rect.Top),
                new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2),
                new Point(rect.Right,rect.Bottom)
            };

            graphics.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, points2);

        }

        private void DrawChannels(Graphics graphics)
        {
            for (int i = 0; i < channelsCount; i++)
            {
                DrawChannel(graphics, i);
            }

        }

        /// <summary>
        /// Paints one channel from the rectangles built by UpdateChannelsDrawParam. The label
        /// column, the scale label and the offset label share the same background image and border
        /// pen.
        /// </summary>
        private void DrawChannel(Graphics graphics, int chIndex)
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Pen pen = new Pen(labelBorderColor);

            // One brush is reused: first for the colour bar, then recoloured for all three texts.
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);
            Rectangle rect = channelsTextRect[chIndex];
            graphics.DrawImage(labelBackImage, rect);
            graphics.DrawRectangle(pen, rect);
            // The enabled state is read from the scale combo only. EnableChannel always sets both
            // combos together.
            brush.Color = yScaleComboBoxes[chIndex].Enabled ? channelsColor[chIndex] : Color.LightGray;
            Rectangle rectColor = rect;
            rectColor.Width = 4;
            graphics.FillRectangle(brush, rectColor);
            graphics.DrawRectangle(pen, rectColor);
            brush.Color = yScaleComboBoxes[chIndex].Enabled ? Color.FromKnownColor(KnownColor.ControlText) : Color.DarkGray;
            // The text area is pulled in one pixel and moved 2 px right and 2 px down. This shifts
            // the centred label away from the colour bar.
            rect.Inflate(-1, -1);
            rect.Offset(2, 2);
            // Channel numbers are shown 1-based.
            graphics.DrawString(textChannel + (chIndex + 1).ToString(), this.Font, brush, rect, sf);


            Rectangle rectScale = yScaleLabelRect[chIndex];
            graphics.DrawImage(labelBackImage, rectScale);
            graphics.DrawRectangle(pen, rectScale);
            // Both labels are nudged 2 px down only after their borders are drawn, so the borders
            // stay on the row.
            rectScale.Offset(0, 2);
            graphics.DrawString( textScale, this.Font, brush, rectScale, sf);

            Rectangle rectOffset = yOffsetLabelRect[chIndex];
            graphics.DrawImage(labelBackImage, rectOffset);
            graphics.DrawRectangle(pen, rectOffset);
            rectOffset.Offset(0, 2);
            graphics.DrawString(textOffset, this.Font, brush, rectOffset, sf);

            // The pen, brush and format are released before the wrappers draw, since the wrappers
            // are not passed them.
            pen.Dispose();
            brush.Dispose();
            sf.Dispose();

            yScaleComboBoxes[chIndex].Draw(graphics);
            yOffsetComboBoxes[chIndex].Draw(graphics);
        }

        private void DrawCheckBoxes(Graphics graphics)
        {
            // Backdrop for the checkbox row, using the label image and border colour.
            graphics.DrawImage(labelBackImage, autoSetCheckBoxRect);
            Pen pen = new Pen(labelBorderColor);
            graphics.DrawRectangle(pen, autoSetCheckBoxRect);
            pen.Dispose();

            // The checkbox is placed here, during Paint, not in UpdateChannelsDrawParam, so it
            // follows a layout change only after the next repaint. The transparent back colour
            // lets the label image drawn above show through.
            Color color = Color.FromKnownColor(KnownColor.Transparent);
            checkBoxAutoYScaleOffset.BackColor = color;
            checkBoxAutoYScaleOffset.Location = autoSetCheckBoxRect.Location;
            checkBoxAutoYScaleOffset.Width = autoSetCheckBoxRect.Width;
        }
        #endregion
        

        #region Inner Type

        /// <summary>
        /// Stored in each combo box's Tag, so the handlers can tell which channel and which kind of
        /// box raised the event. The -1 defaults are always replaced by the constructor.
        /// </summary>
        private class ComboBoxData
        {
            /// <summary>
            /// Category values stored in the Tag. Each selection handler compares against one of
            /// them.
            /// </summary>
            public const int Scale = 0;
            public const int Offset = 1;

            int chIndex = -1;
            int category = -1;

            public ComboBoxData(int chIndex_t, int category_t)
            {
                chIndex = chIndex_t;
                category = category_t;
            }

            public int ChannelIndex
            {
                get { return chIndex; }
            }

            public int Category
            {
                get { return category; }
            }

        }

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing. base.Dispose also disposes the child
        /// combo boxes and the checkbox held in Controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbCH1Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH2Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH4Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH3Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH8Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH7Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH6Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH5Scale = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH8Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH7Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH6Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH5Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH4Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH3Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH2Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCH1Offset = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkBoxAutoYScaleOffset = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // cbCH1Scale
            // 
            this.cbCH1Scale.DisplayMember = "Text";
            this.cbCH1Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH1Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH1Scale.FocusCuesEnabled = false;
            this.cbCH1Scale.FormattingEnabled = true;
            this.cbCH1Scale.ItemHeight = 17;
            this.cbCH1Scale.Location = new System.Drawing.Point(3, 3);
            this.cbCH1Scale.Name = "cbCH1Scale";
            this.cbCH1Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH1Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH1Scale.TabIndex = 1;
            // 
            // cbCH2Scale
            // 
            this.cbCH2Scale.DisplayMember = "Text";
            this.cbCH2Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH2Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH2Scale.FocusCuesEnabled = false;
            this.cbCH2Scale.FormattingEnabled = true;
            this.cbCH2Scale.ItemHeight = 17;
            this.cbCH2Scale.Location = new System.Drawing.Point(3, 31);
            this.cbCH2Scale.Name = "cbCH2Scale";
            this.cbCH2Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH2Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH2Scale.TabIndex = 3;
            // 
            // cbCH4Scale
            // 
            this.cbCH4Scale.DisplayMember = "Text";
            this.cbCH4Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH4Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH4Scale.FocusCuesEnabled = false;
            this.cbCH4Scale.FormattingEnabled = true;
            this.cbCH4Scale.ItemHeight = 17;
            this.cbCH4Scale.Location = new System.Drawing.Point(3, 87);
            this.cbCH4Scale.Name = "cbCH4Scale";
            this.cbCH4Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH4Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH4Scale.TabIndex = 7;
            // 
            // cbCH3Scale
            // 
            this.cbCH3Scale.DisplayMember = "Text";
            this.cbCH3Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH3Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH3Scale.FocusCuesEnabled = false;
            this.cbCH3Scale.FormattingEnabled = true;
            this.cbCH3Scale.ItemHeight = 17;
            this.cbCH3Scale.Location = new System.Drawing.Point(3, 59);
            this.cbCH3Scale.Name = "cbCH3Scale";
            this.cbCH3Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH3Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH3Scale.TabIndex = 5;
            // 
            // cbCH8Scale
            // 
            this.cbCH8Scale.DisplayMember = "Text";
            this.cbCH8Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH8Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH8Scale.FocusCuesEnabled = false;
            this.cbCH8Scale.FormattingEnabled = true;
            this.cbCH8Scale.ItemHeight = 17;
            this.cbCH8Scale.Location = new System.Drawing.Point(3, 199);
            this.cbCH8Scale.Name = "cbCH8Scale";
            this.cbCH8Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH8Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH8Scale.TabIndex = 15;
            // 
            // cbCH7Scale
            // 
            this.cbCH7Scale.DisplayMember = "Text";
            this.cbCH7Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH7Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH7Scale.FocusCuesEnabled = false;
            this.cbCH7Scale.FormattingEnabled = true;
            this.cbCH7Scale.ItemHeight = 17;
            this.cbCH7Scale.Location = new System.Drawing.Point(3, 171);
            this.cbCH7Scale.Name = "cbCH7Scale";
            this.cbCH7Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH7Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH7Scale.TabIndex = 13;
            // 
            // cbCH6Scale
            // 
            this.cbCH6Scale.DisplayMember = "Text";
            this.cbCH6Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH6Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH6Scale.FocusCuesEnabled = false;
            this.cbCH6Scale.FormattingEnabled = true;
            this.cbCH6Scale.ItemHeight = 17;
            this.cbCH6Scale.Location = new System.Drawing.Point(3, 143);
            this.cbCH6Scale.Name = "cbCH6Scale";
            this.cbCH6Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH6Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH6Scale.TabIndex = 11;
            // 
            // cbCH5Scale
            // 
            this.cbCH5Scale.DisplayMember = "Text";
            this.cbCH5Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH5Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH5Scale.FocusCuesEnabled = false;
            this.cbCH5Scale.FormattingEnabled = true;
            this.cbCH5Scale.ItemHeight = 17;
            this.cbCH5Scale.Location = new System.Drawing.Point(3, 115);
            this.cbCH5Scale.Name = "cbCH5Scale";
            this.cbCH5Scale.Size = new System.Drawing.Size(121, 23);
            this.cbCH5Scale.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH5Scale.TabIndex = 9;
            // 
            // cbCH8Offset
            // 
            this.cbCH8Offset.DisplayMember = "Text";
            this.cbCH8Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH8Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH8Offset.FocusCuesEnabled = false;
            this.cbCH8Offset.FormattingEnabled = true;
            this.cbCH8Offset.ItemHeight = 17;
            this.cbCH8Offset.Location = new System.Drawing.Point(3, 443);
            this.cbCH8Offset.Name = "cbCH8Offset";
            this.cbCH8Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH8Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH8Offset.TabIndex = 16;
            // 
            // cbCH7Offset
            // 
            this.cbCH7Offset.DisplayMember = "Text";
            this.cbCH7Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH7Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH7Offset.FocusCuesEnabled = false;
            this.cbCH7Offset.FormattingEnabled = true;
            this.cbCH7Offset.ItemHeight = 17;
            this.cbCH7Offset.Location = new System.Drawing.Point(3, 415);
            this.cbCH7Offset.Name = "cbCH7Offset";
            this.cbCH7Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH7Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH7Offset.TabIndex = 14;
            // 
            // cbCH6Offset
            // 
            this.cbCH6Offset.DisplayMember = "Text";
            this.cbCH6Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH6Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH6Offset.FocusCuesEnabled = false;
            this.cbCH6Offset.FormattingEnabled = true;
            this.cbCH6Offset.ItemHeight = 17;
            this.cbCH6Offset.Location = new System.Drawing.Point(3, 387);
            this.cbCH6Offset.Name = "cbCH6Offset";
            this.cbCH6Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH6Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH6Offset.TabIndex = 12;
            // 
            // cbCH5Offset
            // 
            this.cbCH5Offset.DisplayMember = "Text";
            this.cbCH5Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH5Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH5Offset.FocusCuesEnabled = false;
            this.cbCH5Offset.FormattingEnabled = true;
            this.cbCH5Offset.ItemHeight = 17;
            this.cbCH5Offset.Location = new System.Drawing.Point(3, 359);
            this.cbCH5Offset.Name = "cbCH5Offset";
            this.cbCH5Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH5Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH5Offset.TabIndex = 10;
            // 
            // cbCH4Offset
            // 
            this.cbCH4Offset.DisplayMember = "Text";
            this.cbCH4Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH4Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH4Offset.FocusCuesEnabled = false;
            this.cbCH4Offset.FormattingEnabled = true;
            this.cbCH4Offset.ItemHeight = 17;
            this.cbCH4Offset.Location = new System.Drawing.Point(3, 331);
            this.cbCH4Offset.Name = "cbCH4Offset";
            this.cbCH4Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH4Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH4Offset.TabIndex = 8;
            // 
            // cbCH3Offset
            // 
            this.cbCH3Offset.DisplayMember = "Text";
            this.cbCH3Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH3Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH3Offset.FocusCuesEnabled = false;
            this.cbCH3Offset.FormattingEnabled = true;
            this.cbCH3Offset.ItemHeight = 17;
            this.cbCH3Offset.Location = new System.Drawing.Point(3, 303);
            this.cbCH3Offset.Name = "cbCH3Offset";
            this.cbCH3Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH3Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH3Offset.TabIndex = 6;
            // 
            // cbCH2Offset
            // 
            this.cbCH2Offset.DisplayMember = "Text";
            this.cbCH2Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH2Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH2Offset.FocusCuesEnabled = false;
            this.cbCH2Offset.FormattingEnabled = true;
            this.cbCH2Offset.ItemHeight = 17;
            this.cbCH2Offset.Location = new System.Drawing.Point(3, 275);
            this.cbCH2Offset.Name = "cbCH2Offset";
            this.cbCH2Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH2Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH2Offset.TabIndex = 4;
            // 
            // cbCH1Offset
            // 
            this.cbCH1Offset.DisplayMember = "Text";
            this.cbCH1Offset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCH1Offset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCH1Offset.FocusCuesEnabled = false;
            this.cbCH1Offset.FormattingEnabled = true;
            this.cbCH1Offset.ItemHeight = 17;
            this.cbCH1Offset.Location = new System.Drawing.Point(3, 247);
            this.cbCH1Offset.Name = "cbCH1Offset";
            this.cbCH1Offset.Size = new System.Drawing.Size(121, 23);
            this.cbCH1Offset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCH1Offset.TabIndex = 2;
            // 
            // checkBoxAutoYScaleOffset
            // 
            this.checkBoxAutoYScaleOffset.BackgroundStyle.Class = ServoLib.Language.SimplifiedChineseParams.AL_Name_32;
            this.checkBoxAutoYScaleOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxAutoYScaleOffset.Checked = true;
            this.checkBoxAutoYScaleOffset.CheckSignSize = new System.Drawing.Size(17, 17);
            this.checkBoxAutoYScaleOffset.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoYScaleOffset.CheckValue = "Y";
            this.checkBoxAutoYScaleOffset.FocusCuesEnabled = false;
            this.checkBoxAutoYScaleOffset.Location = new System.Drawing.Point(3, 473);
            this.checkBoxAutoYScaleOffset.Name = "checkBoxAutoYScaleOffset";
            this.checkBoxAutoYScaleOffset.Size = new System.Drawing.Size(144, 23);
            this.checkBoxAutoYScaleOffset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxAutoYScaleOffset.TabIndex = 17;
            this.checkBoxAutoYScaleOffset.Text = "自动调整比例和偏移";
            this.checkBoxAutoYScaleOffset.CheckedChanged += new System.EventHandler(this.checkBoxAutoYScaleOffset_CheckedChanged);
            // 
            // OscilloscopeLeftPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxAutoYScaleOffset);
            this.Controls.Add(this.cbCH8Offset);
            this.Controls.Add(this.cbCH7Offset);
            this.Controls.Add(this.cbCH6Offset);
            this.Controls.Add(this.cbCH5Offset);
            this.Controls.Add(this.cbCH4Offset);
            this.Controls.Add(this.cbCH3Offset);
            this.Controls.Add(this.cbCH2Offset);
            this.Controls.Add(this.cbCH1Offset);
            this.Controls.Add(this.cbCH8Scale);
            this.Controls.Add(this.cbCH7Scale);
            this.Controls.Add(this.cbCH6Scale);
            this.Controls.Add(this.cbCH5Scale);
            this.Controls.Add(this.cbCH4Scale);
            this.Controls.Add(this.cbCH3Scale);
            this.Controls.Add(this.cbCH2Scale);
            this.Controls.Add(this.cbCH1Scale);
            this.Name = "OscilloscopeLeftPane";
            this.Size = new System.Drawing.Size(230, 561);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OscilloscopeLeftPane_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeLeftPane_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeLeftPane_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeLeftPane_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OscilloscopeLeftPane_MouseUp);
            this.SizeChanged += new System.EventHandler(this.OscilloscopeLeftPane_SizeChanged);
            this.ResumeLayout(false);

        }
		#endregion

	}

}
