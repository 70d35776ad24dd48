/*
 * Builds a collapsible oscilloscope settings pane. It wraps the designer-made combo boxes, text
 * boxes and buttons in G* wrapper objects, lays them out in label/control rows, paints the labels
 * and caption itself, and turns user actions into public events. Every wrapper carries a
 * ControlData tag holding a category number. Shared handlers read that tag and switch to the
 * raiser for the matching event. Layout rectangles are computed by UpdateCaptionDrawParam and
 * UpdateControlsDrawParam and then read by the paint and mouse handlers. Callers fill item lists
 * and values through the setters, and most of those re-lay out and repaint through Redraw unless
 * SuspendRedraw is in effect.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using ServoLib.Project;
using ServoLib.Language;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ServoLib.UI
{
    public partial class OscilloscopeRightPane : UserControl
    {
        /// <summary>
        /// Set by Attach. Within this class it is read only there, to choose the time-base label
        /// text.
        /// </summary>
        private DriveProject theDrvProject = null;

        /// <summary>
        /// Wrappers created in InitializeControls around the designer controls. Properties, layout
        /// and painting go through these rather than through the ComboBoxEx/TextBoxX/ButtonX
        /// fields, and each one's Tag holds the ControlData that picks which event it raises.
        /// </summary>
        private GComboBox comboBoxChannelsCount = null;
        private GComboBox comboBoxTrigerType = null;
        private GComboBox comboBoxTrigerChannel = null;
        private GComboBox comboBoxTrigerCondition = null;
        private GTextBox textBoxPnTrigerAddress = null;
        private GComboBox comboBoxPnTrigerType = null;
        private GTextBox textBoxPnTrigerValue = null;
        private GTextBox textBoxTimeBase = null;
        private GTextBox textBoxTrigerThreshold = null;
        private GTextBox textBoxTrigerDelay = null;
        private GButton buttonManulTriger = null;
        private GButton buttonStartSample = null;
        private GButton buttonStopSample = null;
        private GButton buttonDebug = null;
        private GButton buttonReadSampleData = null;

        /// <summary>
        /// Centres label text both horizontally and vertically. It is built once in
        /// InitializeTextFormat and shared by every label Draw* method.
        /// </summary>
        private StringFormat textFormat = null;
        /// <summary>
        /// Loaded from resources in InitializeStyle. labelBackImage fills the caption and every
        /// label cell, and backImage fills the whole pane before anything else is painted.
        /// </summary>
        private Image labelBackImage = null;
        private Image backImage = null;
        /// <summary>
        /// Colour of the one-pixel frame drawn around each label cell.
        /// </summary>
        private Color labelBorderColor = Color.Empty;

        /// <summary>
        /// Designer-created controls, assigned in InitializeComponent. The wrappers built in
        /// InitializeControls hold them, while progressBarSample and checkBox_SaveToFlash are used
        /// directly without a wrapper.
        /// </summary>
        private ComboBoxEx cbTrigerCondition;
        private ComboBoxEx cbTrigerType;
        private ComboBoxEx cbChsCnt;
        private ComboBoxEx cbTrigerChannel;
        private ButtonX btnManualTriger;
        private ButtonX btnStartSample;
        private ButtonX btnStopSample;
        private ButtonX btnDebug;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTimeBase;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTrigerThreshold;
        private DevComponents.DotNetBar.Controls.TextBoxX tbTrigerDelay;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarSample;
        private ButtonX btnReadSampelData;
        private ComboBoxEx cbPnTrigerType;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPnTrigerValue;
        private CheckBox checkBox_SaveToFlash;
        private DevComponents.DotNetBar.Controls.TextBoxX tbPnTrigerAddress;

        /// <summary>
        /// While true, Redraw does nothing, so a batch of setter calls costs no layout or repaint.
        /// ResumeRedraw clears the flag and redraws once.
        /// </summary>
        private bool suspendRedraw = false;
        /// <summary>
        /// Set at the end of the constructor. SizeChanged checks it so that
        /// UpdateControlsDrawParam, which dereferences every wrapper, is never run before
        /// InitializeControls has created them.
        /// </summary>
        private bool hasBeenInitialized = false;

        /// <summary>
        /// Toggled by clicking the caption. After the one-pixel border inset, collapsedWidth 26
        /// leaves a 24-pixel column, exactly the width of the 24×24 caption button. expandedWidth
        /// is only applied when expanding again, so the first expand sets 270 even though the
        /// designer size is 179.
        /// </summary>
        private bool isCollapsed = false;
        private int expandedWidth = 270;
        private int collapsedWidth = 26;
        /// <summary>
        /// Hover state of the caption button, maintained by MouseMove. It selects the blue, larger
        /// symbol in DrawCaption.
        /// </summary>
        private bool isCaptionButtonFocused = false;

        /// <summary>
        /// Layout results written by UpdateCaptionDrawParam and UpdateControlsDrawParam. The paint
        /// methods draw into them, and rectCaption doubles as the click target for collapse/expand.
        /// </summary>
        private Rectangle rectCaption = new Rectangle();
        private Rectangle rectCaptionText = new Rectangle();
        private Rectangle rectCaptionButton = new Rectangle();
        private Rectangle rectChCountLabel = new Rectangle();
        private Rectangle rectTrigerTypeLabel = new Rectangle();
        private Rectangle rectTrigerChLabel = new Rectangle();
        private Rectangle rectTrigerConditionLabel = new Rectangle();
        private Rectangle rectPnTrigerAddressLabel = new Rectangle();
        private Rectangle rectPnTrigerTypeLabel = new Rectangle();
        private Rectangle rectPnTrigerValueLabel = new Rectangle();
        private Rectangle rectBaseTimeLabel = new Rectangle();
        private Rectangle rectTrigerThresholdLabel = new Rectangle();
        private Rectangle rectTrigerDelayLabel = new Rectangle();
        private Rectangle rectState = new Rectangle();

        /// <summary>
        /// Label texts filled by InitializeText from the language tables. textTimeBase may later be
        /// replaced by Attach.
        /// </summary>
        string textChannelsCount = "";
        string textTimeBase = "";
        string textTrigerType = "";
        string textPnTrigerType = "";
        string textPnTrigerAddress = "";
        string textPnTrigerValue = "";
        string textTrigerChannel = "";
        string textTrigerThreshold = "";
        string textTrigerDelay = "";
        string textTrigerCondition = "";
        string textManualTriger = "";
        string textStartSample = "";
        string textStopSample = "";
        string textDebug = "";
        string textReadSampleData = "";

        /// <summary>
        /// textState is the text shown inside the progress bar, and SetState compares against it to
        /// skip repeats. textControl is the caption title.
        /// </summary>
        string textState = "";
        string textControl = "";

        #region -- EventArgs --

        /// <summary>
        /// The *Changed events raised from combo boxes and text boxes carry
        /// OscParamChangedEventArgs (old and new text) even though they are declared as plain
        /// EventHandler. The two *Scrolled events pass the text box wrapper, not this pane, as
        /// sender, along with OscTextBoxScrollEventArgs. Button events pass plain EventArgs.
        /// </summary>
        public event EventHandler ChannelsCountChanged;
        public event EventHandler TimeBaseChanged;
        public event EventHandler TimeBaseScrolled;
        public event EventHandler TrigerTypeChanged;
        public event EventHandler PnTrigerAddressChanged;
        public event EventHandler PnTrigerTypeChanged;
        public event EventHandler PnTrigerValueChanged;
        public event EventHandler TrigerThresholdChanged;
        public event EventHandler TrigerChannelChanged;
        public event EventHandler TrigerConditionChanged;
        public event EventHandler TrigerDelayChanged;
        public event EventHandler TrigerDelayScrolled;
        public event EventHandler SaveToFlashChanged;
        public event EventHandler ManualTriger;
        public event EventHandler StartSample;
        public event EventHandler StopSample;
        public event EventHandler ActiveDebugFunction;
        public event EventHandler ReadSampleData;
      
        #endregion

        #region -- Constructor/Initializer --
        public OscilloscopeRightPane()
        {
            // Runs first because every later step wraps or positions the controls it creates.
            InitializeComponent();

            InitializeStyle();
            // Must run before InitializeControls, because CreateButton copies textManualTriger and
            // the other button strings at creation time; in the reverse order the buttons would
            // get empty text.
            InitializeText();
            InitializeTextFormat();
            InitializeControls();

            // Only now may SizeChanged lay out controls, since every wrapper exists.
            hasBeenInitialized = true;

            // Computes the initial layout directly, because no SizeChanged has yet been handled
            // with the flag set.
            UpdateCaptionDrawParam();
            UpdateControlsDrawParam();
        }

        /// <summary>
        /// Stores the project and, for the three drive models tested here, swaps the time-base
        /// label suffix from (x125μS) to (x31.25μS). Only the label text changes and Redraw is not
        /// called, so the new text appears on the next paint. A null project throws here because
        /// DrvInfo is read at once.
        /// </summary>
        public void Attach(DriveProject drvProject)
        {
            this.theDrvProject = drvProject;
            if (theDrvProject.DrvInfo.IsGSD700() || theDrvProject.DrvInfo.IsGSD700_ECT() || theDrvProject.DrvInfo.IsGSD600_ECT())
            {
                textTimeBase = GetCommonString("Osc_TimeBase") + "(x31.25μS)";//单位 不一致
            }
        }

        /// <summary>
        /// Pair with ResumeRedraw around a run of setters. Values still change immediately; only
        /// layout and invalidation wait.
        /// </summary>
        public void SuspendRedraw()
        {
            suspendRedraw = true;
        }

        /// <summary>
        /// Does nothing unless SuspendRedraw was called first. Otherwise it clears the flag and
        /// performs the single deferred Redraw.
        /// </summary>
        public void ResumeRedraw()
        {
            if (suspendRedraw)
            {
                suspendRedraw = false;
                Redraw();
            }
        }

        /// <summary>
        /// Recomputes the caption and control rectangles before invalidating, so the next Paint
        /// draws labels and wrappers at the current size and collapse state.
        /// </summary>
        public void Redraw()
        {
            if (!suspendRedraw)
            {
                UpdateCaptionDrawParam();
                UpdateControlsDrawParam();
                Invalidate();
            }
        }
        #endregion

        #region -- Getter/Setter methods --

        /// <summary>
        /// Hands the array to the wrapper as its drop-down list. No Redraw follows, so set
        /// ChannelsCount or call Redraw afterwards to show a new selection.
        /// </summary>
        public void SetChannelsCountItems(string[] items)
        {
            comboBoxChannelsCount.DropdownItems = items;
        }

        public bool ChannelsCountEnabled
        {
            get
            {
                return comboBoxChannelsCount.Enabled;
            }
            // Drives both the wrapper state and, through the Draw* methods, whether the label text
            // is black or dark grey.
            set
            {
                comboBoxChannelsCount.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// The getter returns the wrapper's current text. The setter selects the matching item and
        /// repaints.
        /// </summary>
        public string ChannelsCount
        {
            get
            {
                return comboBoxChannelsCount.Text;
            }
            set
            {
                comboBoxChannelsCount.SelectedItem = value;
                Redraw();
            }
        }

        public bool TimeBaseEnabled
        {
            get
            {
                return textBoxTimeBase.Enabled;
            }
            set
            {
                textBoxTimeBase.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// The setter writes both the wrapper's Text and the hosted TbControl's Text so that the
        /// painted value and the edit box agree.
        /// </summary>
        public string TimeBase
        {
            get
            {
                return textBoxTimeBase.Text;
            }
            set
            {
                textBoxTimeBase.Text = value;
                textBoxTimeBase.TbControl.Text = value;
                Redraw();
            }
        }

        /// <summary>
        /// Same as SetChannelsCountItems, for the trigger-type list.
        /// </summary>
        public void SetTrigerTypeItems(string[] items)
        {
            comboBoxTrigerType.DropdownItems = items;
        }

        public bool TrigerTypeEnabled
        {
            get
            {
                return comboBoxTrigerType.Enabled;
            }
            set
            {
                comboBoxTrigerType.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// Same pattern as ChannelsCount, for the trigger type.
        /// </summary>
        public string TrigerType
        {
            get
            {
                return comboBoxTrigerType.Text;
            }
            set
            {
                comboBoxTrigerType.SelectedItem = value;
                Redraw();
            }
        }

        /// <summary>
        /// Supplies the Pn trigger-type list. No repaint follows.
        /// </summary>
        public void SetPnTrigerTypeItems(string[] items)
        {
            comboBoxPnTrigerType.DropdownItems = items;
        }


        public bool PnTrigerTypeEnabled
        {
            get
            {
                return comboBoxPnTrigerType.Enabled;
            }
            set
            {
                comboBoxPnTrigerType.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// Same pattern as ChannelsCount, for the Pn trigger type.
        /// </summary>
        public string PnTrigerType
        {
            get
            {
                return comboBoxPnTrigerType.Text;
            }
            set
            {
                comboBoxPnTrigerType.SelectedItem = value;
                Redraw();
            }
        }

        /// <summary>
        /// Unlike most Enabled setters, this one does not call Redraw, so the greyed label shows
        /// only when the pane is next painted.
        /// </summary>
        public bool PnTrigerAddressEnabled
        {
            get
            {
                return textBoxPnTrigerAddress.Enabled;
            }
            set
            {
                textBoxPnTrigerAddress.Enabled = value;
            }
        }

        /// <summary>
        /// Writes both the wrapper and the hosted box, then repaints. Its text is also read
        /// directly when StartSample is raised.
        /// </summary>
        public string PnTrigerAddress
        {
            get
            {
                return textBoxPnTrigerAddress.Text;
            }
            set
            {
                textBoxPnTrigerAddress.Text = value;
                textBoxPnTrigerAddress.TbControl.Text = value;
                Redraw();
            }
        }

        /// <summary>
        /// Does not call Redraw; the label colour follows on the next paint.
        /// </summary>
        public bool PnTrigerValueEnabled
        {
            get
            {
                return textBoxPnTrigerValue.Enabled;
            }
            set
            {
                textBoxPnTrigerValue.Enabled = value;
            }
        }
        /// <summary>
        /// Writes both the wrapper and the hosted box. The current text is re-sent as
        /// PnTrigerValueChanged whenever Start is clicked.
        /// </summary>
        public string PnTrigerValue
        {
            get
            {
                return textBoxPnTrigerValue.Text;
            }
            set
            {
                textBoxPnTrigerValue.Text = value;
                textBoxPnTrigerValue.TbControl.Text = value;
                Redraw();
            }
        }


        /// <summary>
        /// Maps to Visible rather than Enabled. The check box starts hidden in the designer, so it
        /// appears only after this is set to true.
        /// </summary>
        public bool SaveToFlashEnabled
        {
            get
            {
                return checkBox_SaveToFlash.Visible;
            }
            set
            {
                checkBox_SaveToFlash.Visible = value;
            }
        }


        public bool TrigerThresholdEnabled
        {
            get
            {
                return textBoxTrigerThreshold.Enabled;
            }
            set
            {
                textBoxTrigerThreshold.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// Writes both the wrapper and the hosted box, then repaints.
        /// </summary>
        public string TrigerThreshold
        {
            get
            {
                return textBoxTrigerThreshold.Text;
            }
            set
            {
                textBoxTrigerThreshold.Text = value;
                textBoxTrigerThreshold.TbControl.Text = value;
                Redraw();
            }
        }

        public bool TrigerChannelEnabled
        {
            get
            {
                return comboBoxTrigerChannel.Enabled;
            }
            set
            {
                comboBoxTrigerChannel.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// Same pattern as ChannelsCount, for the trigger channel.
        /// </summary>
        public string TrigerChannel
        {
            get
            {
                return comboBoxTrigerChannel.Text;
            }
            set
            {
                comboBoxTrigerChannel.SelectedItem = value;
                Redraw();
            }
        }

        /// <summary>
        /// Supplies the trigger-channel list without repainting.
        /// </summary>
        public void SetTrigerChannelItems(string[] items)
        {
            comboBoxTrigerChannel.DropdownItems = items;
        }

        public bool TrigerConditionEnabled
        {
            get
            {
                return comboBoxTrigerCondition.Enabled;
            }
            set
            {
                comboBoxTrigerCondition.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// Supplies the trigger-condition list without repainting.
        /// </summary>
        public void SetTrigerConditionItems(string[] items)
        {
            comboBoxTrigerCondition.DropdownItems = items;
        }

        public string TrigerCondition
        {
            get
            {
                return comboBoxTrigerCondition.Text;
            }
            set
            {
                comboBoxTrigerCondition.SelectedItem = value;
                Redraw();
            }
        }

        public bool TrigerDelayEnabled
        {
            get
            {
                return textBoxTrigerDelay.Enabled;
            }
            set
            {
                textBoxTrigerDelay.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// Writes both the wrapper and the hosted box, then repaints. Mouse-wheel use on this box
        /// raises TrigerDelayScrolled, not this property.
        /// </summary>
        public string TrigerDelay
        {
            get
            {
                return textBoxTrigerDelay.Text;
            }
            set
            {
                textBoxTrigerDelay.Text = value;
                textBoxTrigerDelay.TbControl.Text = value;
                Redraw();
            }
        }

        /// <summary>
        /// Enabled state of the manual-trigger wrapper. UpdateControlsVisibleState copies it to the
        /// real button when the pane is expanded or collapsed.
        /// </summary>
        public bool ManualTrigerButtonEnabled
        {
            get
            {
                return buttonManulTriger.Enabled;
            }
            set
            {
                buttonManulTriger.Enabled = value;
                Redraw();
            }
        }

        public bool StartSampleButtonEnabled
        {
            get
            {
                return buttonStartSample.Enabled;
            }
            set
            {
                buttonStartSample.Enabled = value;
                Redraw();
            }
        }

        public bool StopSampleButtonEnabled
        {
            get
            {
                return buttonStopSample.Enabled;
            }
            set
            {
                buttonStopSample.Enabled = value;
                Redraw();
            }
        }

        /// <summary>
        /// An identical string returns early. Otherwise the text is stored and shown in the
        /// progress bar; DrawState also re-applies it on every paint.
        /// </summary>
        public void SetState(string state)
        {
            if (state == this.textState)
            {
                return;
            }

            this.textState = state;
            this.progressBarSample.Text = this.textState;
        }

        //progress bar
        public void SetProgressRange(int min , int max)
        {
            // Range is passed straight to the progress bar with no checks here.
            this.progressBarSample.Minimum = min;
            this.progressBarSample.Maximum = max; 
        }
        /// <summary>
        /// The value goes unchanged to the progress bar, which owns any range enforcement.
        /// </summary>
        public void SetProgressValue(int prgsValue)
        {
            this.progressBarSample.Value = prgsValue;
        }
        public void SetProgeressType(DevComponents.DotNetBar.eProgressItemType prgsType)
        {
            // Forwards the progress display type to the progress bar.
            this.progressBarSample.ProgressType = prgsType;
        }
        #endregion

        #region -- Initialize methods --

        private void InitializeStyle()
        {
            // The pane paints a full background image plus labels itself, so double buffering with
            // all painting in WM_PAINT avoids flicker, and ResizeRedraw makes a resize repaint the
            // whole area.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.OptimizedDoubleBuffer, true);

            labelBackImage = Resource.CustomLabelBackA;
            backImage = Resource.CustomPaneBackA;
            // The label frame colour is fixed here; every label Draw* method makes its own pen
            // from it.
            labelBorderColor = Color.DarkGray;
        }

        private void InitializeText()
        {
            // Each text comes from the language tables by key. The three Pn labels below are fixed
            // literals and do not follow the selected language.
            textChannelsCount = GetCommonString("Osc_ChannelCount");
            // Default time-base unit suffix; Attach overrides it for certain drive models.
            textTimeBase = GetCommonString("Osc_TimeBase") + "(x125μS)";
            textTrigerType = GetCommonString("Osc_TrigerType");
            textPnTrigerType = "Pn触发类型";
            textPnTrigerAddress = "Pn触发地址";
            textPnTrigerValue = "Pn触发阈值";
            textTrigerChannel = GetCommonString("Osc_TrigerChannel");
            textTrigerThreshold = GetCommonString("Osc_TrigerThreshold");
            // Trigger delay is labelled as a percentage.
            textTrigerDelay = GetCommonString("Osc_TrigerDelay") + "(%)";
            textTrigerCondition = GetCommonString("Osc_TrigerCondition");
            textManualTriger = GetCommonString("Osc_ManualTriger");
            textStartSample = GetCommonString("Osc_StartSample");
            textStopSample = GetCommonString("Osc_StopSample");
            textDebug = GetCommonString("Osc_Debug");
            textReadSampleData = GetCommonString("Osc_DirectRead");

            // Initial progress-bar text until SetState is called.
            textState = GetCommonString("Osc_Standby");
            textControl = GetCommonString("Osc_Control");
        }
        /// <summary>
        /// Thin forwarder so that every lookup in this class goes through one place.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        private void InitializeTextFormat()
        {
            // Centred on both axes, so label text sits in the middle of each half-width label
            // cell.
            textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
        }
        private void InitializeControls()
        {
            // Each wrapper is paired with a ControlData category; that number alone decides which
            // public event the shared handlers raise for it.
            textBoxTimeBase = CreateTextBox(ControlData.TimeBase, tbTimeBase);
            textBoxTrigerThreshold = CreateTextBox(ControlData.TrigerThreshold, tbTrigerThreshold);
            textBoxTrigerDelay = CreateTextBox(ControlData.TrigerDelay, tbTrigerDelay);
            textBoxPnTrigerAddress = CreateTextBox(ControlData.PnTrigerAddress, tbPnTrigerAddress);
            textBoxPnTrigerValue = CreateTextBox(ControlData.PnTrigerValue, tbPnTrigerValue);

            comboBoxChannelsCount = CreateComboBox(ControlData.ChannelsCount, cbChsCnt);
            comboBoxTrigerType = CreateComboBox(ControlData.TrigerType, cbTrigerType);
            comboBoxPnTrigerType = CreateComboBox(ControlData.PnTrigerType, cbPnTrigerType);
            comboBoxTrigerChannel = CreateComboBox(ControlData.TrigerChannel, cbTrigerChannel);
            comboBoxTrigerCondition = CreateComboBox(ControlData.TrigerCondition, cbTrigerCondition);
            
            // Button captions come from the strings InitializeText has already filled.
            buttonManulTriger = CreateButton(ControlData.ManualTriger, btnManualTriger, textManualTriger);
            buttonStartSample = CreateButton(ControlData.StartSample, btnStartSample, textStartSample);
            buttonStopSample = CreateButton(ControlData.StopSample, btnStopSample, textStopSample);
            buttonDebug = CreateButton(ControlData.Debug, btnDebug, textDebug);
            buttonReadSampleData = CreateButton(ControlData.ReadSampleData, btnReadSampelData, textReadSampleData);
            // The flash check box has no wrapper and is wired straight to its own handler.
            this.checkBox_SaveToFlash.CheckedChanged += new EventHandler(checkBox_SaveToFlash_CheckedChanged);

        }
       

        /// <summary>
        /// Copies the pane font and the given caption to the wrapper, routes Click to the shared
        /// button_Click, and tags it with its category.
        /// </summary>
        private GButton CreateButton(int category, ButtonX btnControl, string text)
        {
            GButton btn = new GButton(btnControl);
            btn.Font = this.Font;
            btn.Text = text;
            btn.Click += new EventHandler(button_Click);
            btn.Tag = new ControlData(category);
            return btn;
        }

        /// <summary>
        /// Only SelectionChangeCommitted is hooked, so the wrapper's change notification is the
        /// sole path to the combo-box events.
        /// </summary>
        private GComboBox CreateComboBox(int category, ComboBoxEx cb)
        {
            GComboBox gComboBox = new GComboBox(cb);
            gComboBox.Font = this.Font;
            gComboBox.Tag = new ControlData(category);
            gComboBox.SelectionChangeCommitted += new EventHandler(cb_SelectionChangeCommitted);
            return gComboBox;
        }

        /// <summary>
        /// Hooks both TextChanged, which raises the *Changed events, and MouseWheel, which raises
        /// the *Scrolled events for the time-base and delay boxes.
        /// </summary>
        private GTextBox CreateTextBox(int category, DevComponents.DotNetBar.Controls.TextBoxX tbControl)
        {
            GTextBox gTextBox = new GTextBox(tbControl);
            gTextBox.Font = this.Font;
            gTextBox.Tag = new ControlData(category);
            gTextBox.TextChanged += new EventHandler(textBox_TextChanged);
            gTextBox.MouseWheel += new EventHandler(textBox_MouseWheel);
            return gTextBox;
        }

        #endregion

        #region -- Event Handlers for OscilloscopeRightPane --

        /// <summary>
        /// Only rectangles are recomputed here; the repaint itself comes from the ResizeRedraw
        /// style. Skipped until the constructor has created the wrappers.
        /// </summary>
        private void OscilloscopeRightPane_SizeChanged(object sender, EventArgs e)
        {
            if (!hasBeenInitialized)
            {
                return;
            }
            else
            {
                UpdateCaptionDrawParam();
                UpdateControlsDrawParam();
            }
        }
        private void OscilloscopeRightPane_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the caption button has hover tracking. The rectangle and flag are passed by ref
            // so the same helper can serve any region.
            MouseMove_UpdateCaptionState(e.Location, ref rectCaptionButton, ref isCaptionButtonFocused);
        }

        /// <summary>
        /// Invalidates only when the hover state actually flips, so moving inside or outside the
        /// rectangle causes no repeated repaints.
        /// </summary>
        private void MouseMove_UpdateCaptionState(Point mouseLocation, ref Rectangle rect, ref bool isFocused)
        {
            if (rect.Contains(mouseLocation))
            {
                if (!isFocused)
                {
                    isFocused = true;
                    Invalidate();
                }
            }
            else
            {
                if (isFocused)
                {
                    isFocused = false;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Turns a committed selection into the matching public event. A sender that is not a
        /// GComboBox, or a null Tag, is ignored.
        /// </summary>
        private void cb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            GComboBox cb = sender as GComboBox;

            if(cb == null)
            {
                return;
            }

            ControlData cbData = (ControlData)cb.Tag;

            if(cbData == null)
            {
                return;
            }

            // The old value is passed as an empty string because no previous selection is tracked
            // for combo boxes.
            ComboBox_RiseEvent(cbData.Category, "", cb.Text);
        }

        /// <summary>
        /// Maps the category to its raiser. Categories belonging to text boxes or buttons fall
        /// through the switch and raise nothing.
        /// </summary>
        private void ComboBox_RiseEvent(int category, string oldParam, string newParam)
        {
            switch (category)
            {
                case ControlData.ChannelsCount:
                    {
                        ComboBox_ChannelsCount_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.TrigerType:
                    {
                        ComboBox_TrigerType_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.TrigerChannel:
                    {
                        ComboBox_TrigerChannel_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.TrigerCondition:
                    {
                        ComboBox_TrigerCondition_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.PnTrigerType:
                    {
                        ComboBox_PnTrigerType_RiseEvent(oldParam, newParam);
                        break;
                    }
            }
        }

        /// <summary>
        /// Each raiser checks for subscribers and then invokes the event with this pane as sender.
        /// </summary>
        private void ComboBox_ChannelsCount_RiseEvent(string oldParam, string newParam)
        {
            if (ChannelsCountChanged != null)
            {
                ChannelsCountChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }

        private void ComboBox_TrigerType_RiseEvent(string oldParam, string newParam)
        {
            if (TrigerTypeChanged != null)
            {
                TrigerTypeChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }
        private void ComboBox_PnTrigerType_RiseEvent(string oldParam, string newParam)
        {
            if (PnTrigerTypeChanged != null)
            {
                PnTrigerTypeChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }

        private void ComboBox_TrigerChannel_RiseEvent(string oldParam, string newParam)
        {
            if (TrigerChannelChanged != null)
            {
                TrigerChannelChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }

        private void ComboBox_TrigerCondition_RiseEvent(string oldParam, string newParam)
        {
            if (TrigerConditionChanged != null)
            {
                TrigerConditionChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }

        /// <summary>
        /// The sender is cast directly, so only a null sender returns early; a null Tag also
        /// returns without raising anything.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            GTextBox textBox = (GTextBox)sender;

            if (textBox == null)
            {
                return;
            }

            ControlData cbData = (ControlData)textBox.Tag;

            if (cbData == null)
            {
                return;
            }

            // Unlike the combo-box path, the wrapper's OldText supplies a real previous value.
            TextBox_RiseEvent(cbData.Category, textBox.OldText, textBox.Text);
        }

        /// <summary>
        /// Only the five text-box categories are handled; any other category does nothing.
        /// </summary>
        private void TextBox_RiseEvent(int category, string oldParam, string newParam)
        {
            switch (category)
            {
                case ControlData.TimeBase:
                    {
                        TextBox_TimeBase_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.TrigerThreshold:
                    {
                        TextBox_TrigerThreshold_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.TrigerDelay:
                    {
                        TextBox_TrigerDelay_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.PnTrigerAddress:
                    {
                        TextBox_PnTrigerAddress_RiseEvent(oldParam, newParam);
                        break;
                    }
                case ControlData.PnTrigerValue:
                    {
                        TextBox_PnTrigerValue_RiseEvent(oldParam, newParam);
                        break;
                    }
            }
        }

        private void TextBox_TimeBase_RiseEvent(string oldParam, string newParam)
        {
            if(TimeBaseChanged != null)
            {
                TimeBaseChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }

        private void TextBox_TrigerThreshold_RiseEvent(string oldParam, string newParam)
        {
            if (TrigerThresholdChanged != null)
            {
                TrigerThresholdChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }
        private void TextBox_PnTrigerAddress_RiseEvent(string oldParam, string newParam)
        {
            if (PnTrigerAddressChanged != null)
            {
                PnTrigerAddressChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }
        private void TextBox_PnTrigerValue_RiseEvent(string oldParam, string newParam)
        {
            if (PnTrigerValueChanged != null)
            {
                PnTrigerValueChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }
        private void TextBox_TrigerDelay_RiseEvent(string oldParam, string newParam)
        {
            if (TrigerDelayChanged != null)
            {
                TrigerDelayChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }

        /// <summary>
        /// Turns a wheel notch into a step event. Events that are not mouse events, or that come
        /// from untagged boxes, are ignored.
        /// </summary>
        private void textBox_MouseWheel(object sender, EventArgs e)
        {
            GTextBox textBox = sender as GTextBox;

            if(textBox == null)
            {
                return;
            }

            ControlData cbData = (ControlData)textBox.Tag;

            if (cbData == null)
            {
                return;
            }

            MouseEventArgs me = e as MouseEventArgs;

            if (me == null)
            {
                return;
            }
            
            // Reduces Delta to its sign. A two-notch Delta of 240 still gives 1, -120 gives -1,
            // and 0 gives 0, which is still raised.
            int scrollCnt = 0;

            if (me.Delta > 0)
            {
                scrollCnt = 1;
            }
            else if (me.Delta < 0)
            {
                scrollCnt = -1;
            }

            TextBox_RiseScrollEvent(cbData.Category, scrollCnt);
        }

        /// <summary>
        /// Only time base and trigger delay react to the wheel; wheel use on the other text boxes
        /// raises nothing.
        /// </summary>
        private void TextBox_RiseScrollEvent(int category, int scrollFactor)
        {
            switch (category)
            {
                case ControlData.TimeBase:
                    {
                        TextBox_TimeBase_RiseScrollEvent(scrollFactor);
                        break;
                    }
                case ControlData.TrigerDelay:
                    {
                        TextBox_TrigerDelay_RiseScrollEvent(scrollFactor);
                        break;
                    }
            }
        }
        /// <summary>
        /// The sender is the time-base wrapper, so subscribers can reach that box directly.
        /// </summary>
        private void TextBox_TimeBase_RiseScrollEvent(int scrollFactor)
        {
            if(TimeBaseScrolled != null)
            {
                TimeBaseScrolled(textBoxTimeBase, new OscTextBoxScrollEventArgs(scrollFactor));
            }
        }

        /// <summary>
        /// The sender is the trigger-delay wrapper rather than the pane.
        /// </summary>
        private void TextBox_TrigerDelay_RiseScrollEvent(int scrollFactor)
        {
            if (TrigerDelayScrolled != null)
            {
                TrigerDelayScrolled(textBoxTrigerDelay, new OscTextBoxScrollEventArgs(scrollFactor));
            }
        }

        private void OscilloscopeRightPane_MouseUp(object sender, MouseEventArgs e)
        {
            if(isCollapsed)
            {
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
        }

        /// <summary>
        /// Clears the focused look of only the time-base, threshold and delay wrappers when the
        /// pointer leaves the pane; the two Pn text boxes are not reset here.
        /// </summary>
        private void OscilloscopeRightPane_MouseLeave(object sender, EventArgs e)
        {
            MouseLeave_UpdateControlState(textBoxTimeBase);
            MouseLeave_UpdateControlState(textBoxTrigerThreshold);
            MouseLeave_UpdateControlState(textBoxTrigerDelay);
        }

        /// <summary>
        /// Repaints only if the control actually had the focused look.
        /// </summary>
        private void MouseLeave_UpdateControlState(GControl control)
        {
            if (control.Focused)
            {
                control.Focused = false;
                Invalidate();
            }
        }

        private void OscilloscopeRightPane_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Takes keyboard focus onto the pane itself before handling a caption click.
            Focus();

            MouseClick_UpdatePaneState(e.Location);
        }

        /// <summary>
        /// A click anywhere in rectCaption toggles the pane. That is the whole 24-pixel top strip
        /// when expanded and the entire pane when collapsed.
        /// </summary>
        private void MouseClick_UpdatePaneState(Point mousePosition)
        {
            if (rectCaption.Contains(mousePosition))
            {
                if (isCollapsed)
                {
                    // When expanding, the controls are shown before the width grows. When
                    // collapsing, the width shrinks first and then they are hidden.
                    UpdateControlsVisibleState(true);
                    this.Width = expandedWidth;
                    this.isCollapsed = false;
                }
                else
                {
                    this.Width = collapsedWidth;
                    UpdateControlsVisibleState(false);
                    this.isCollapsed = true;
                }
                // Changing Width has already run SizeChanged, but with the old isCollapsed value,
                // so the caption rectangles are rebuilt now that the flag matches the new state.
                UpdateCaptionDrawParam();
                // Flips the hover highlight so the freshly swapped symbol starts in the opposite
                // state; the next MouseMove resets it from the real pointer position.
                this.isCaptionButtonFocused = !this.isCaptionButtonFocused;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets the hosted controls' Visible directly and keeps their Enabled in line with the
        /// wrappers' *Enabled state. The text boxes and the flash check box are not changed here.
        /// </summary>
        private void UpdateControlsVisibleState(bool visible)
        {
            comboBoxChannelsCount.CbControl.Enabled = comboBoxChannelsCount.Enabled;
            comboBoxChannelsCount.CbControl.Visible = visible;
            comboBoxTrigerType.CbControl.Enabled = comboBoxTrigerType.Enabled;
            comboBoxTrigerType.CbControl.Visible = visible;
            comboBoxTrigerChannel.CbControl.Enabled = comboBoxTrigerChannel.Enabled;
            comboBoxTrigerChannel.CbControl.Visible = visible;
            comboBoxTrigerCondition.CbControl.Enabled = comboBoxTrigerCondition.Enabled;
            comboBoxTrigerCondition.CbControl.Visible = visible;
            comboBoxPnTrigerType.CbControl.Enabled = comboBoxPnTrigerType.Enabled;
            comboBoxPnTrigerType.CbControl.Visible = visible;
            buttonManulTriger.BtnControl.Enabled = buttonManulTriger.Enabled;
            buttonManulTriger.BtnControl.Visible = visible;
            buttonStartSample.BtnControl.Enabled = buttonStartSample.Enabled;
            buttonStartSample.BtnControl.Visible = visible;
            buttonStopSample.BtnControl.Enabled = buttonStopSample.Enabled;
            buttonStopSample.BtnControl.Visible = visible;
            buttonDebug.BtnControl.Enabled = buttonDebug.Enabled;
            buttonDebug.BtnControl.Visible = visible;

            // The progress bar has no wrapper, so its Enabled simply follows visibility.
            this.progressBarSample.Enabled = visible;
            this.progressBarSample.Visible = visible;
            this.buttonReadSampleData.BtnControl.Enabled = this.buttonReadSampleData.Enabled;
            this.buttonReadSampleData.BtnControl.Visible = visible;
        }

        #endregion

        #region -- Button EventHandlers --

        /// <summary>
        /// Same dispatch as the combo-box handler: untagged or non-GButton senders are ignored.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            GButton gBtn = sender as GButton;

            if(gBtn == null)
            {
                return;
            }

            ControlData cbData = (ControlData)gBtn.Tag;

            if (cbData == null)
            {
                return;
            }

            RiseButtonEvent(cbData.Category);
        }

        /// <summary>
        /// Maps button categories to raisers. Any other category does nothing.
        /// </summary>
        private void RiseButtonEvent(int category)
        {
            switch (category)
            {
                case ControlData.ManualTriger:
                    {
                        Button_ManualTriger_RiseEvent();
                        break;
                    }
                case ControlData.StartSample:
                    {
                        Button_StartSample_RiseEvent();
                        break;
                    }
                case ControlData.StopSample:
                    {
                        Button_StopSample_RiseEvent();
                        break;
                    }
                case  ControlData.Debug:
                    {
                        Button_Debug_RiseEvent();
                        break;
                    }
                case ControlData.ReadSampleData:
                {
                    Button_ReadSampleData_RaiseEvent();
                    break;
                }

            }
        }

        private void Button_ManualTriger_RiseEvent()
        {
            if(ManualTriger != null)
            {
                ManualTriger(this, new EventArgs());
            }

        }

        /// <summary>
        /// Before StartSample, the Pn address and value are re-sent as change events with "0" as
        /// the old value, so subscribers hold the current Pn settings even if the user never edited
        /// them. StartSample handlers can rely on this order.
        /// </summary>
        private void Button_StartSample_RiseEvent()
        {
            TextBox_PnTrigerAddress_RiseEvent("0", textBoxPnTrigerAddress.Text);
            TextBox_PnTrigerValue_RiseEvent("0", textBoxPnTrigerValue.Text);

            if (StartSample != null)
            {
                StartSample(this, new EventArgs());
            }

        }

        private void Button_StopSample_RiseEvent()
        {
            if(StopSample != null)
            {
                StopSample(this, new EventArgs());
            }
        }

        private void Button_Debug_RiseEvent()
        {
            if(ActiveDebugFunction != null)
            {
                ActiveDebugFunction(this, new EventArgs());
            }
        }

        private void Button_ReadSampleData_RaiseEvent()
        {
            if(ReadSampleData != null)
            {
                ReadSampleData(this, new EventArgs());
            }
        }
        /// <summary>
        /// The old value is simply the opposite of the new checked state, sent as the strings
        /// "true" and "false"; nothing is built when there are no subscribers.
        /// </summary>
        private void checkBox_SaveToFlash_CheckedChanged(object sender, EventArgs e)
        {
            if (SaveToFlashChanged != null)
            {
                string oldParam = "";
                string newParam = "";
                if (this.checkBox_SaveToFlash.Checked == true)
                {
                    oldParam = "false";
                    newParam = "true";
                }
                else
                {
                    oldParam = "true";
                    newParam = "false";
                }
                SaveToFlashChanged(this, new OscParamChangedEventArgs(oldParam, newParam));
            }
        }
        #endregion

        #region -- Draw methods --

        /// <summary>
        /// A one-pixel inset keeps the caption inside the pane border. At width 270, the client
        /// (0,0,270,622) shrinks to (1,1,268,620). The expanded caption is then (1,1,268,24), the
        /// button (1,1,24,24) shrunk by 2 becomes (3,3,20,20), and the text area becomes
        /// (3,3,264,20).
        /// </summary>
        private void UpdateCaptionDrawParam()
        {
            Rectangle rect = this.ClientRectangle;
            rect.Inflate(-1, -1);

            if (isCollapsed)
            {
                // Collapsed, the caption fills the whole narrow strip so the title can run
                // vertically, and the button stays at the top.
                rectCaption = rect;

                rectCaptionButton = new Rectangle(rectCaption.Left, rectCaption.Top, 24, 24);
                rectCaptionButton.Inflate(-2, -2);

                rectCaptionText = rectCaption;
                rectCaptionText.Inflate(-2, -2);
            }
            else
            {
                rectCaption = rect;
                rectCaption.Height = 24;

                rectCaptionButton = new Rectangle(rectCaption.Left, rectCaption.Top, 24, rectCaption.Height);
                rectCaptionButton.Inflate(-2, -2);

                rectCaptionText = rectCaption;
                rectCaptionText.Inflate(-2, -2);
            }
        }

        /// <summary>
        /// Lays out the area below the 24-pixel caption as rows, each with a label cell in the left
        /// half and its control in the right half. At width 270 the area is (1,25,268,…), so the
        /// first row is (6,35,258,22): label (6,35,129,22) and control at x 135, width 129.
        /// </summary>
        private void UpdateControlsDrawParam()
        {
            Rectangle rect = this.ClientRectangle;
            rect.Height -= 24;
            rect.Offset(0, 24);
            rect.Inflate(-1, -1);

            int labelMargin = 20;
            int controlHeights = 22;

            Rectangle rectLabel = new Rectangle(rect.Left + 5, rect.Top + 10, rect.Width - 10, controlHeights);
            rectChCountLabel = rectLabel;
            rectChCountLabel.Width /= 2;
            Rectangle rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            comboBoxChannelsCount.Location = rectControl.Location;
            comboBoxChannelsCount.Width = rectControl.Width;
            comboBoxChannelsCount.Height = rectControl.Height;

            // Rows advance by 24 (22 plus 2). The text-box label cells are 2 pixels shorter to
            // match the shorter text boxes.
            rectLabel.Offset(0, controlHeights + 2);
            rectBaseTimeLabel = rectLabel;
            rectBaseTimeLabel.Height -= 2;
            rectBaseTimeLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            textBoxTimeBase.Location = rectControl.Location;
            textBoxTimeBase.Width = rectControl.Width;
            textBoxTimeBase.Height = rectControl.Height;

            // An extra 20-pixel gap separates the channel/time-base group from the trigger
            // settings. At width 270 the trigger-type row lands at y 103.
            rectLabel.Offset(0, labelMargin + controlHeights + 2);
            rectTrigerTypeLabel = rectLabel;
            rectTrigerTypeLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            comboBoxTrigerType.Location = rectControl.Location;
            comboBoxTrigerType.Width = rectControl.Width;
            comboBoxTrigerType.Height = rectControl.Height;

            rectLabel.Offset(0, controlHeights + 2);
            rectTrigerChLabel = rectLabel;
            rectTrigerChLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            comboBoxTrigerChannel.Location = rectControl.Location;
            comboBoxTrigerChannel.Width = rectControl.Width;
            comboBoxTrigerChannel.Height = rectControl.Height;

            rectLabel.Offset(0, controlHeights + 2);
            rectTrigerConditionLabel = rectLabel;
            rectTrigerConditionLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            comboBoxTrigerCondition.Location = rectControl.Location;
            comboBoxTrigerCondition.Width = rectControl.Width;
            comboBoxTrigerCondition.Height = rectControl.Height;


            rectLabel.Offset(0, controlHeights + 2);
            rectTrigerThresholdLabel = rectLabel;
            rectTrigerThresholdLabel.Height -= 2;
            rectTrigerThresholdLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            textBoxTrigerThreshold.Location = rectControl.Location;
            textBoxTrigerThreshold.Width = rectControl.Width;
            textBoxTrigerThreshold.Height = rectControl.Height;

            // This step and the one before the delay row advance by 23 rather than 24. At width
            // 270 the rows run: threshold 175, Pn type 198, Pn address 222, Pn value 246, delay
            // 269.
            rectLabel.Offset(0, controlHeights + 1);
            rectPnTrigerTypeLabel = rectLabel;
            rectPnTrigerTypeLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            this.comboBoxPnTrigerType.Location = rectControl.Location;
            this.comboBoxPnTrigerType.Width = rectControl.Width;
            this.comboBoxPnTrigerType.Height = rectControl.Height;

            rectLabel.Offset(0, controlHeights + 2);
            rectPnTrigerAddressLabel = rectLabel;
            rectPnTrigerAddressLabel.Height -= 2;
            rectPnTrigerAddressLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            this.textBoxPnTrigerAddress.Location = rectControl.Location;
            this.textBoxPnTrigerAddress.Width = rectControl.Width;
            this.textBoxPnTrigerAddress.Height = rectControl.Height;

            rectLabel.Offset(0, controlHeights + 2);
            rectPnTrigerValueLabel = rectLabel;
            rectPnTrigerValueLabel.Height -= 2;
            rectPnTrigerValueLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            textBoxPnTrigerValue.Location = rectControl.Location;
            this.textBoxPnTrigerValue.Width = rectControl.Width;
            this.textBoxPnTrigerValue.Height = rectControl.Height;

            rectLabel.Offset(0, controlHeights + 1);
            rectTrigerDelayLabel = rectLabel;
            rectTrigerDelayLabel.Height -= 2;
            rectTrigerDelayLabel.Width /= 2;
            rectControl = rectLabel;
            rectControl.Width /= 2;
            rectControl.Offset(rectControl.Width, 0);
            textBoxTrigerDelay.Location = rectControl.Location;
            textBoxTrigerDelay.Width = rectControl.Width;
            textBoxTrigerDelay.Height = rectControl.Height;


            //set "save data to flash" check box
            rectLabel.Offset(0, controlHeights + 1);
            // The check box takes the full row width, at y 292 for width 270.
            rectControl = rectLabel;
            this.checkBox_SaveToFlash.Location = rectControl.Location;
            this.checkBox_SaveToFlash.Width = rectControl.Width;
            this.checkBox_SaveToFlash.Height = rectControl.Height;


            // The state row (the progress bar, positioned in DrawState) sits 42 pixels lower, at y
            // 334 for width 270; the start/stop row follows at 358.
            rectState = rectLabel;
            rectState.Offset(0, controlHeights + labelMargin);
            Rectangle rectButton = rectState;
            rectButton.Offset(0, controlHeights + 2);

            rectControl = rectButton;
            rectControl.Width /= 2;
            // Each half loses one pixel. At width 258, Start spans x 6 to 133 and Stop starts at 6
            // + 129 = 135, leaving a one-pixel gap between them.
            rectControl.Width--;
            buttonStartSample.Location = rectControl.Location;
            buttonStartSample.Width = rectControl.Width;
            buttonStartSample.Height = rectControl.Height;

            rectControl = rectButton;
            rectControl.Width /= 2;
            rectControl.Width--;
            rectControl.Offset(rectLabel.Width / 2, 0);
            buttonStopSample.Location = rectControl.Location;
            buttonStopSample.Width = rectControl.Width;
            buttonStopSample.Height = rectControl.Height;

            rectControl = rectButton;
            // The full-width buttons follow. For width 270 their rows are manual trigger at y 402,
            // read data at 434 and debug at 476.
            rectControl.Offset(0, controlHeights * 2);
            buttonManulTriger.Location = rectControl.Location;
            buttonManulTriger.Width = rectControl.Width;
            buttonManulTriger.Height = rectControl.Height;

            rectControl.Offset(0, controlHeights + 10);
            buttonReadSampleData.Location = rectControl.Location;
            buttonReadSampleData.Width = rectControl.Width;
            buttonReadSampleData.Height = rectControl.Height;

            rectControl.Offset(0, controlHeights + labelMargin);
            buttonDebug.Location = rectControl.Location;
            buttonDebug.Width = rectControl.Width;
            buttonDebug.Height = rectControl.Height;
        }

        /// <summary>
        /// Painting order is background, then caption, then the controls; the controls are skipped
        /// while collapsed because they are hidden.
        /// </summary>
        private void OscilloscopeRightPane_Paint(object sender, PaintEventArgs e)
        {
            DrawBackground(e.Graphics);
            DrawCaption(e.Graphics);
            if (!isCollapsed)
            {
                DrawControls(e.Graphics);
            }
        }

        private void DrawBackground(Graphics g)
        {
            Rectangle rect = this.ClientRectangle;
            // Shrinking by one pixel keeps the right and bottom border lines inside the client
            // area, since a one-pixel DrawRectangle reaches x + Width and y + Height.
            rect.Width -= 1;
            rect.Height -= 1;
            g.DrawImage(backImage, rect);

            Pen borderPen = new Pen(Color.SteelBlue);
            g.DrawRectangle(borderPen, rect);
            // A new pen is made and disposed on each paint.
            borderPen.Dispose();
        }

        private void DrawCaption(Graphics g)
        {
            g.DrawRectangle(Pens.SteelBlue, rectCaption);
            g.DrawImage(labelBackImage, rectCaption);

            // A local format is used instead of textFormat because the collapsed state adds
            // vertical text direction, which must not leak into the shared label format.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            if (isCollapsed)
            {
                // The collapsed strip is only 24 pixels wide, so the title is drawn top to bottom.
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
            }

            g.DrawString(textControl, this.Font, Brushes.Black, rectCaptionText, sf);
            sf.Dispose();

            if (isCollapsed)
            {
                DrawExpandSymbol(g, isCaptionButtonFocused ? true : false);
            }
            else
            {
                DrawCollapseSymbol(g, isCaptionButtonFocused ? true : false);
            }

        } // end DrawCaption()

        /// <summary>
        /// Draws two left-pointing chevrons inside the caption button. Hover reduces the inset from
        /// 5 to 4, so on the 20×20 button the symbol grows from 10×10 to 12×12 and turns blue.
        /// </summary>
        private void DrawExpandSymbol(Graphics g, bool hilight)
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
            Point[] pts1 = new Point[] 
            {
                new Point(rect.Left + rect.Width / 2, rect.Top),
                new Point(rect.Left, rect.Top + rect.Height / 2),
                new Point(rect.Left + rect.Width / 2, rect.Bottom)
            };
            g.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, pts1);

            Point[] pts2 = new Point[] 
            {
                new Point(rect.Right, rect.Top),
                new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2),
                new Point(rect.Right, rect.Bottom)
            };
            g.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, pts2);
        } // end DrawExpandSymbol()

        /// <summary>
        /// Mirror of DrawExpandSymbol: two right-pointing chevrons, with the same hover sizing and
        /// colours.
        /// </summary>
        private void DrawCollapseSymbol(Graphics g, bool hilight)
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
            Point[] pts1 = new Point[] 
            {
                new Point(rect.Left, rect.Top),
                new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2),
                new Point(rect.Left, rect.Bottom)
            };
            g.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, pts1);

            Point[] pts2 = new Point[] 
            {
                new Point(rect.Left + rect.Width / 2, rect.Top),
                new Point(rect.Right, rect.Top + rect.Height / 2),
                new Point(rect.Left + rect.Width / 2, rect.Bottom)
            };
            g.DrawLines(hilight ? Pens.Blue : Pens.DarkGray, pts2);
        } // end DrawCollapseSymbol()

        // draw controls
        private void DrawControls(Graphics g)
        {
            // Each label is painted and then the wrapper draws itself at the position set in
            // UpdateControlsDrawParam. The progress bar is only moved, not drawn.
            DrawChannelCount(g);
            DrawBaseTime(g);

            DrawTrigerType(g);
            DrawPnTrigerType(g);
            DrawPnTrigerAddress(g);
            DrawPnTrigerValue(g);
            DrawTrigerThreshold(g);
            DrawTrigerChannel(g);
            DrawTrigerCondition(g);
            DrawTrigerDelay(g);
            DrawManualTrigerButton(g);

            DrawState(g);
            DrawSampleButtons(g);
            DrawDebugButton(g);
            DrawReadSampleDataButton(g);
        }

        /// <summary>
        /// Label pattern shared by all the Draw* label methods: background image, grey frame, text
        /// nudged down 2 pixels, black when the wrapper is enabled and dark grey when not, then the
        /// wrapper's own Draw. The WhiteSmoke brush colour is always replaced before use.
        /// </summary>
        private void DrawChannelCount(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);
            
            g.DrawImage(labelBackImage, rectChCountLabel);
            g.DrawRectangle(labelBorderPen, rectChCountLabel);
            
            Rectangle textRect = rectChCountLabel;
            textRect.Offset(0, 2);
            brush.Color = comboBoxChannelsCount.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textChannelsCount, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            comboBoxChannelsCount.Draw(g);
        }

        /// <summary>
        /// Same label pattern for the time base; its text may carry Attach's unit suffix.
        /// </summary>
        private void DrawBaseTime(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectBaseTimeLabel);
            g.DrawRectangle(labelBorderPen, rectBaseTimeLabel);

            Rectangle textRect = rectBaseTimeLabel;
            textRect.Offset(0, 2);
            brush.Color = textBoxTimeBase.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textTimeBase, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            textBoxTimeBase.Draw(g);
        }

        /// <summary>
        /// Same label pattern for the trigger type, greyed from the combo wrapper's Enabled.
        /// </summary>
        private void DrawTrigerType(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectTrigerTypeLabel);
            g.DrawRectangle(labelBorderPen, rectTrigerTypeLabel);

            Rectangle textRect = rectTrigerTypeLabel;
            textRect.Offset(0, 2);
            brush.Color = comboBoxTrigerType.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textTrigerType, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            comboBoxTrigerType.Draw(g);
        }
        /// <summary>
        /// Same label pattern for the Pn trigger type.
        /// </summary>
        private void DrawPnTrigerType(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectPnTrigerTypeLabel);
            g.DrawRectangle(labelBorderPen, rectPnTrigerTypeLabel);

            Rectangle textRect = rectPnTrigerTypeLabel;
            textRect.Offset(0, 2);
            brush.Color = comboBoxPnTrigerType.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textPnTrigerType, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            comboBoxPnTrigerType.Draw(g);
        }
        /// <summary>
        /// Same label pattern for the Pn trigger address.
        /// </summary>
        private void DrawPnTrigerAddress(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectPnTrigerAddressLabel);
            g.DrawRectangle(labelBorderPen, rectPnTrigerAddressLabel);

            Rectangle textRect = rectPnTrigerAddressLabel;
            textRect.Offset(0, 2);
            brush.Color = textBoxPnTrigerAddress.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textPnTrigerAddress, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            textBoxPnTrigerAddress.Draw(g);
        }
        /// <summary>
        /// Same label pattern for the Pn trigger value.
        /// </summary>
        private void DrawPnTrigerValue(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectPnTrigerValueLabel);
            g.DrawRectangle(labelBorderPen, rectPnTrigerValueLabel);

            Rectangle textRect = rectPnTrigerValueLabel;
            textRect.Offset(0, 2);
            brush.Color = textBoxPnTrigerValue.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textPnTrigerValue, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            textBoxPnTrigerValue.Draw(g);
        }

        /// <summary>
        /// Same label pattern for the trigger threshold.
        /// </summary>
        private void DrawTrigerThreshold(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectTrigerThresholdLabel);
            g.DrawRectangle(labelBorderPen, rectTrigerThresholdLabel);

            Rectangle textRect = rectTrigerThresholdLabel;
            textRect.Offset(0, 2);
            brush.Color = textBoxTrigerThreshold.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textTrigerThreshold, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            textBoxTrigerThreshold.Draw(g);
        }

        /// <summary>
        /// Same label pattern for the trigger channel.
        /// </summary>
        private void DrawTrigerChannel(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectTrigerChLabel);
            g.DrawRectangle(labelBorderPen, rectTrigerChLabel);

            Rectangle textRect = rectTrigerChLabel;
            textRect.Offset(0, 2);
            brush.Color = comboBoxTrigerChannel.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textTrigerChannel, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            comboBoxTrigerChannel.Draw(g);
        }

        /// <summary>
        /// Same label pattern for the trigger condition.
        /// </summary>
        private void DrawTrigerCondition(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectTrigerConditionLabel);
            g.DrawRectangle(labelBorderPen, rectTrigerConditionLabel);

            Rectangle textRect = rectTrigerConditionLabel;
            textRect.Offset(0, 2);
            brush.Color = comboBoxTrigerCondition.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textTrigerCondition, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            comboBoxTrigerCondition.Draw(g);
        }

        /// <summary>
        /// Same label pattern for the trigger delay, whose label ends in (%).
        /// </summary>
        private void DrawTrigerDelay(Graphics g)
        {
            Pen labelBorderPen = new Pen(labelBorderColor);
            SolidBrush brush = new SolidBrush(Color.WhiteSmoke);

            g.DrawImage(labelBackImage, rectTrigerDelayLabel);
            g.DrawRectangle(labelBorderPen, rectTrigerDelayLabel);

            Rectangle textRect = rectTrigerDelayLabel;
            textRect.Offset(0, 2);
            brush.Color = textBoxTrigerDelay.Enabled ? Color.Black : Color.DarkGray;
            g.DrawString(textTrigerDelay, this.Font, brush, textRect, textFormat);

            brush.Dispose();
            labelBorderPen.Dispose();

            textBoxTrigerDelay.Draw(g);
        }

        /// <summary>
        /// The button wrapper paints itself at its laid-out position.
        /// </summary>
        private void DrawManualTrigerButton(Graphics graphics)
        {
           buttonManulTriger.Draw(graphics);
        }

        /// <summary>
        /// Places the real progress bar at rectState on every paint and reapplies textState, so its
        /// position follows layout changes only once a paint runs.
        /// </summary>
        private void DrawState(Graphics graphics)
        {
            if (isCollapsed)
            {
                return;
            }
            else
            {
                this.progressBarSample.Location = this.rectState.Location;
                this.progressBarSample.Width = this.rectState.Width;
                this.progressBarSample.Height = this.rectState.Height;
                this.progressBarSample.Text = this.textState;
            }

        }

        /// <summary>
        /// Start and Stop share one row, each half the width.
        /// </summary>
        private void DrawSampleButtons(Graphics graphics)
        {
              buttonStartSample.Draw(graphics);
              buttonStopSample.Draw(graphics);
        }

        private void DrawDebugButton(Graphics graphics)
        {
            buttonDebug.Draw(graphics);
        }

        private void DrawReadSampleDataButton(Graphics g)
        {
            buttonReadSampleData.Draw(g);
        }
        #endregion

        #region -- Auxiliary classes --

        /// <summary>
        /// Category numbers stored in each wrapper's Tag. The shared handlers switch on them to
        /// choose an event, so every value must stay distinct. They run from 0 to 14 and are not
        /// range-checked anywhere.
        /// </summary>
        private class ControlData
        {
            public const int ChannelsCount = 0;
            public const int TimeBase = 1;
            public const int TrigerType = 2;
            public const int TrigerChannel = 3;
            public const int TrigerThreshold = 4;
            public const int TrigerCondition = 5;
            public const int TrigerDelay = 6;
            public const int ManualTriger = 7;
            public const int StartSample = 8;
            public const int StopSample = 9;
            public const int Debug = 10;
            public const int ReadSampleData = 11;
            public const int PnTrigerAddress = 12;
            public const int PnTrigerType = 13;
            public const int PnTrigerValue = 14;

            /// <summary>
            /// The default of -1 is always overwritten by the constructor.
            /// </summary>
            private int category = -1;

            public ControlData(int category_t)
            {
                category = category_t;
            }

            public int Category
            {
                get
                {
                    return category;
                }
            }
        }

        #endregion
    }
}
