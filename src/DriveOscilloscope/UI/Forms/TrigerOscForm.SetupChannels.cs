/*
 * Binds the settings panels of channels 2, 3 and 4 of the trigger oscilloscope form to the active
 * oscilloscope data, with one region per panel repeating the same pattern for a different channel
 * index. Each Load method fills its panel from two setups of theOscData_Active: the data source
 * comes from OscSetup_Run, while color, vertical offset, vertical scale and curve visibility come
 * from OscSetup_Data. The event handlers write user edits back to those same objects and redraw
 * through graphPane_Show. A data-source change also refreshes the trigger data type when that
 * channel is the trigger channel. Handlers are detached while Load or a ReloadText method sets
 * values in code, so filling the boxes does not write back into the model.
 */
namespace DriveOscilloscope.UI.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using DriveOscilloscope.Data;

    public partial class TrigerOscForm
    {
        #region expandablePanel_CH2

        /// <summary>
        /// Fills the CH2 panel from the active data, using zero-based channel index 1. It returns
        /// at once when there is no active data or no run channel. It returns after the data-source
        /// box when the display channel in OscSetup_Data is missing, which leaves offset, scale,
        /// visibility and the title as they were.
        /// </summary>
        private void expandablePanel_CH2_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            // GetChannel takes a zero-based index, so panel CH2 is index 1; the selection handler
            // adds 1 to compare it with the one-based trigger channel number.
            int tempChNo = 1;
            DriveOscChParamManager tempChParamManager = this.theOscData_Active.ChParamManager;
            DriveOscChannel tempChSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            // Detaching before filling keeps the item reload and the selection below from reaching
            // the handlers, and removing before adding keeps repeated loads from stacking another
            // copy of each handler.
            this.comboBox_CH2_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH2_DataSource_MouseEnter);
            this.comboBox_CH2_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH2_DataSource_SelectionChangeCommitted);
            // The list items come from the parameter manager in its index order, the same order
            // GetChParamByIdx uses when the user commits a choice, so a list position maps
            // straight back to a parameter.
            string[] tempDataSourceTextItems = tempChParamManager.GetChParamTextItems();
            this.comboBox_CH2_DataSource.Items.Clear();
            this.comboBox_CH2_DataSource.Items.AddRange(tempDataSourceTextItems);
            // A negative index means the stored DataSourceId is not among the manager's
            // parameters; after Clear the box then has no selection, and the title shows only the
            // channel label.
            int tempIndex = tempChParamManager.ChParamIndex(tempChSetup.DataSourceId);
            if (tempIndex >= 0) 
            {
                this.comboBox_CH2_DataSource.SelectedIndex = tempIndex;
            }
            this.comboBox_CH2_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH2_DataSource_MouseEnter);
            this.comboBox_CH2_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH2_DataSource_SelectionChangeCommitted);
            // Display settings live in OscSetup_Data, a different setup from the OscSetup_Run that
            // holds the data source, so both must contain this channel index for the panel to load
            // fully.
            DriveOscChannel tempChSetup2 = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup2 == null)
            {
                return;
            }
            // The indicator label shows the channel's curve color as its background with black
            // text.
            this.label_CH2_Indicator.BackColor = tempChSetup2.ChColor;
            this.label_CH2_Indicator.ForeColor = System.Drawing.Color.Black;
            this.label_CH2_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            this.comboBox_CH2_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH2_Offset_MouseEnter);
            this.comboBox_CH2_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
            tempDataSourceTextItems = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH2_Offset.Items.Clear();
            this.comboBox_CH2_Offset.Items.AddRange(tempDataSourceTextItems);
			// Positive offsets get an explicit sign: 5 shows as "+5", 0 as "0" and -3 as "-3";
			// int.TryParse in the TextChanged handler accepts the leading plus, so the text reads
			// back to the same value.
			string offsetText = tempChSetup2.YOffset.ToString();
            if (tempChSetup2.YOffset > 0)
            {
				offsetText = "+" + offsetText;
            }
            // Setting Text raises TextChanged, which is detached here so loading does not rewrite
            // the model or redraw the graph.
            this.comboBox_CH2_Offset.Text = offsetText;
			this.comboBox_CH2_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH2_Offset_MouseEnter);
            this.comboBox_CH2_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
            this.label_CH2_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH2_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH2_Scale_MouseEnter);
            this.comboBox_CH2_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            tempDataSourceTextItems = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH2_Scale.Items.Clear();
            this.comboBox_CH2_Scale.Items.AddRange(tempDataSourceTextItems);
            // Unlike ComboxBox_CH2_Scale_ReloadText, this writes the stored scale even when it is
            // zero or negative, and no orange marking follows because TextChanged is detached.
            this.comboBox_CH2_Scale.Text = tempChSetup2.YScale.ToString();
            this.comboBox_CH2_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH2_Scale_MouseEnter);
            this.comboBox_CH2_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            this.checkBox_CH2_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH2_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH2_CurveVisible_CheckedChanged);
            // The check box is inverted: checked means the curve is hidden, matching the negation
            // in CheckBox_CH2_CurveVisible_CheckedChanged.
            this.checkBox_CH2_CurveVisible.Checked = !(tempChSetup2.CurveIsVisible);
            this.checkBox_CH2_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH2_CurveVisible_CheckedChanged);
			// Called last because the title reads the data-source selection made above.
			expandablePanel_CH2_LoadTitleText();
        }

        /// <summary>
        /// Builds the title from the localized channel label plus the channel number, and when a
        /// data source is selected appends a full-width colon, a space and that item's text.
        /// </summary>
        private void expandablePanel_CH2_LoadTitleText()
        {
			string titleText = GetUiText("OSC_CH_Channel") + "2";
			this.expandablePanel_CH2.TitleText = titleText;
			if(this.comboBox_CH2_DataSource.SelectedItem != null)
			{
				this.expandablePanel_CH2.TitleText = titleText + "： " + this.comboBox_CH2_DataSource.SelectedItem.ToString();
			}
        }

        /// <summary>
        /// Gives the box focus when the pointer enters it, so keyboard input reaches it without a
        /// click; the Focused check skips the call when it already has focus.
        /// </summary>
        private void ComboBox_CH2_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH2_DataSource.Focused)
            {
                this.comboBox_CH2_DataSource.Focus();
            }
        }

        private void ComboBox_CH2_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH2_Offset.Focused)
            {
                this.comboBox_CH2_Offset.Focus();
            }
        }

        private void ComboBox_CH2_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH2_Scale.Focused)
            {
                this.comboBox_CH2_Scale.Focus();
            }
        }
        
        /// <summary>
        /// Raised only for a user's committed choice, since WinForms does not raise
        /// SelectionChangeCommitted when SelectedIndex is set in code. It stores the chosen
        /// parameter's U32ID as the channel's data source in OscSetup_Run and refreshes the title.
        /// </summary>
        private void ComboBox_CH2_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscChParamManager tempChParamManager = this.theOscData_Active.ChParamManager;
            DriveOscTrigerSetup tempTrigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            int selectIndex = this.comboBox_CH2_DataSource.SelectedIndex;
            // The combo position is passed straight to the manager; when it returns null the
            // handler ends with no change to the channel, the title or the trigger.
            DriveOscChParam tempChParam = tempChParamManager.GetChParamByIdx(selectIndex);
            if (tempChParam == null)
            {
                return;
            }
            int tempChNo = 1;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            // Only the run setup's data source changes here; OscSetup_Data and the graph are not
            // touched by this handler.
            tempChSetup.DataSourceId = tempChParam.U32ID;
			expandablePanel_CH2_LoadTitleText();

            // TrigerChannelNo is one-based, so index 1 plus 1 matches trigger channel 2. When this
            // channel drives the trigger, the trigger's data type follows the new source and the
            // trigger data type box is reloaded to show it.
            if (tempTrigerSetup.TrigerChannelNo == (tempChNo + 1))
            {
                tempTrigerSetup.TrigerChDataType = tempChParam.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Rewrites the offset box from the given channel with the same sign formatting as the Load
        /// method, with TextChanged detached so the write does not feed back into the model or
        /// redraw. It leaves the box's background color as it was.
        /// </summary>
        private void ComboxBox_CH2_Offset_ReloadText(DriveOscChannel ch)
        {
            this.comboBox_CH2_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
			string text = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
				text = "+" + text;
            }
            this.comboBox_CH2_Offset.Text = text;
            this.comboBox_CH2_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH2_Offset_TextChanged);
        }

        /// <summary>
        /// Checks each edit of the offset text and applies it to index 1 of OscSetup_Data. Blank
        /// text, or text that is not an integer such as "1.5" or "abc", turns the box dark orange
        /// and keeps the stored offset; a valid integer turns it white, is stored, and triggers a
        /// redraw.
        /// </summary>
        private void ComboBox_CH2_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH2_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH2_Offset.BackColor = Color.DarkOrange;
                return;
			}
			
			int y = 0;
			// int.TryParse accepts a leading sign, as in "+20" or "-20", but rejects decimals and
			// values outside the int range.
			if (!int.TryParse(text, out y))
			{
                this.comboBox_CH2_Offset.BackColor = Color.DarkOrange;
                return;
			}
			
            this.comboBox_CH2_Offset.BackColor = Color.White;
            // Offsets go to OscSetup_Data, the display setup, not to OscSetup_Run.
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 1;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup != null)
            {
                tempChSetup.YOffset = y;
                this.graphPane_Show();
            }
        }

        /// <summary>
        /// Refreshes the scale box only when YScale is positive; a zero or negative scale leaves
        /// the current text in place. TextChanged is detached around the write so it is not handled
        /// as a user edit.
        /// </summary>
        private void ComboxBox_CH2_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                this.comboBox_CH2_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
                this.comboBox_CH2_Scale.Text = ch.YScale.ToString();
                this.comboBox_CH2_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH2_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Checks each edit of the scale text and applies it to index 1 of OscSetup_Data, marking
        /// invalid text dark orange and valid text white as the offset box does.
        /// </summary>
        private void ComboBox_CH2_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH2_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH2_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
			float scale = 0.0f;
			// float.TryParse follows the current culture, so which decimal separator is accepted
			// depends on the system settings.
			if (!float.TryParse(text, out scale))
			{
                this.comboBox_CH2_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
            // Values below 1e-12 are rejected, which excludes zero and every negative scale: "0"
            // and "-0.5" turn the box orange, while "0.5" is stored and redrawn.
            if (scale < 0.000000000001f)
			{
                this.comboBox_CH2_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
            this.comboBox_CH2_Scale.BackColor = Color.White;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 1;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup != null)
            {
                tempChSetup.YScale = scale;
                this.graphPane_Show();
            }
        }

        /// <summary>
        /// Applies the check box to the curve's visibility in OscSetup_Data and redraws; because
        /// the box is inverted, checking it sets CurveIsVisible to false and hides the curve.
        /// </summary>
        private void CheckBox_CH2_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 1;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            tempChSetup.CurveIsVisible = !(this.checkBox_CH2_CurveVisible.Checked);
            this.graphPane_Show();
        }

        #endregion

        #region expandablePanel_CH3

        /// <summary>
        /// Same loading sequence as expandablePanel_CH2_Load, bound to the CH3 controls and
        /// zero-based channel index 2. The data source is read from OscSetup_Run and the display
        /// values from OscSetup_Data, with the same early returns.
        /// </summary>
        private void expandablePanel_CH3_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            // Index 2 is the third channel; the selection handler compares 2 + 1 = 3 with the
            // one-based trigger channel number.
            int tempChNo = 2;
            DriveOscChParamManager tempChParamManager = this.theOscData_Active.ChParamManager;
            DriveOscChannel tempChSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            this.comboBox_CH3_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH3_DataSource_MouseEnter);
            this.comboBox_CH3_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH3_DataSource_SelectionChangeCommitted);
            string[] tempDataSourceTextItems = tempChParamManager.GetChParamTextItems();
            this.comboBox_CH3_DataSource.Items.Clear();
            this.comboBox_CH3_DataSource.Items.AddRange(tempDataSourceTextItems);
            // A stored DataSourceId the manager does not know gives a negative index, leaving the
            // box unselected and the title without a source name.
            int tempIndex = tempChParamManager.ChParamIndex(tempChSetup.DataSourceId);
            if (tempIndex >= 0) 
            {
                this.comboBox_CH3_DataSource.SelectedIndex = tempIndex;
            }
            this.comboBox_CH3_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH3_DataSource_MouseEnter);
            this.comboBox_CH3_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH3_DataSource_SelectionChangeCommitted);
            DriveOscChannel tempChSetup2 = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup2 == null)
            {
                return;
            }
            this.label_CH3_Indicator.BackColor = tempChSetup2.ChColor;
            this.label_CH3_Indicator.ForeColor = System.Drawing.Color.Black;
            this.label_CH3_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            this.comboBox_CH3_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH3_Offset_MouseEnter);
            this.comboBox_CH3_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
            tempDataSourceTextItems = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH3_Offset.Items.Clear();
            this.comboBox_CH3_Offset.Items.AddRange(tempDataSourceTextItems);
			// Same sign rule as CH2: a positive offset such as 12 shows as "+12" so it parses back
			// unchanged.
			string offsetText = tempChSetup2.YOffset.ToString();
            if (tempChSetup2.YOffset > 0)
            {
				offsetText = "+" + offsetText;
            }
            this.comboBox_CH3_Offset.Text = offsetText;
			this.comboBox_CH3_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH3_Offset_MouseEnter);
            this.comboBox_CH3_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
            this.label_CH3_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH3_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH3_Scale_MouseEnter);
            this.comboBox_CH3_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            tempDataSourceTextItems = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH3_Scale.Items.Clear();
            this.comboBox_CH3_Scale.Items.AddRange(tempDataSourceTextItems);
            this.comboBox_CH3_Scale.Text = tempChSetup2.YScale.ToString();
            this.comboBox_CH3_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH3_Scale_MouseEnter);
            this.comboBox_CH3_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            this.checkBox_CH3_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH3_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH3_CurveVisible_CheckedChanged);
            // Inverted: a visible curve leaves the box unchecked.
            this.checkBox_CH3_CurveVisible.Checked = !(tempChSetup2.CurveIsVisible);
            this.checkBox_CH3_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH3_CurveVisible_CheckedChanged);
			expandablePanel_CH3_LoadTitleText();
        }

        /// <summary>
        /// The CH3 title is the channel label followed by "3", with the selected source appended
        /// after a full-width colon when there is one.
        /// </summary>
        private void expandablePanel_CH3_LoadTitleText()
        {
			string titleText = GetUiText("OSC_CH_Channel") + "3";
			this.expandablePanel_CH3.TitleText = titleText;
			if(this.comboBox_CH3_DataSource.SelectedItem != null)
			{
				this.expandablePanel_CH3.TitleText = titleText + "： " + this.comboBox_CH3_DataSource.SelectedItem.ToString();
			}
        }

        private void ComboBox_CH3_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH3_DataSource.Focused)
            {
                this.comboBox_CH3_DataSource.Focus();
            }
        }

        private void ComboBox_CH3_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH3_Offset.Focused)
            {
                this.comboBox_CH3_Offset.Focus();
            }
        }

        private void ComboBox_CH3_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH3_Scale.Focused)
            {
                this.comboBox_CH3_Scale.Focus();
            }
        }
        
        /// <summary>
        /// Stores the committed source's U32ID for index 2 in OscSetup_Run and refreshes the title.
        /// It updates the trigger data type only when the trigger is set to channel 3.
        /// </summary>
        private void ComboBox_CH3_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscChParamManager tempChParamManager = this.theOscData_Active.ChParamManager;
            DriveOscTrigerSetup tempTrigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            int selectIndex = this.comboBox_CH3_DataSource.SelectedIndex;
            DriveOscChParam tempChParam = tempChParamManager.GetChParamByIdx(selectIndex);
            if (tempChParam == null)
            {
                return;
            }
            int tempChNo = 2;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            tempChSetup.DataSourceId = tempChParam.U32ID;
			expandablePanel_CH3_LoadTitleText();

            // With tempChNo 2 this matches only TrigerChannelNo 3.
            if (tempTrigerSetup.TrigerChannelNo == (tempChNo + 1))
            {
                tempTrigerSetup.TrigerChDataType = tempChParam.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Resyncs the CH3 offset box with TextChanged detached; positive values get a plus sign so
        /// int.TryParse reads them back unchanged.
        /// </summary>
        private void ComboxBox_CH3_Offset_ReloadText(DriveOscChannel ch)
        {
            this.comboBox_CH3_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
			string text = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
				text = "+" + text;
            }
            this.comboBox_CH3_Offset.Text = text;
            this.comboBox_CH3_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH3_Offset_TextChanged);
        }

        /// <summary>
        /// Parses the CH3 offset as an integer. Blank or invalid text marks the box dark orange and
        /// stores nothing; a valid value is written to index 2 of OscSetup_Data and redrawn.
        /// </summary>
        private void ComboBox_CH3_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH3_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH3_Offset.BackColor = Color.DarkOrange;
                return;
			}
			
			int y = 0;
			if (!int.TryParse(text, out y))
			{
                this.comboBox_CH3_Offset.BackColor = Color.DarkOrange;
                return;
			}
			
            this.comboBox_CH3_Offset.BackColor = Color.White;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 2;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup != null)
            {
                tempChSetup.YOffset = y;
                this.graphPane_Show();
            }
        }

        /// <summary>
        /// Writes the CH3 scale text only for a positive YScale, with TextChanged detached so the
        /// write is not handled as an edit.
        /// </summary>
        private void ComboxBox_CH3_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                this.comboBox_CH3_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
                this.comboBox_CH3_Scale.Text = ch.YScale.ToString();
                this.comboBox_CH3_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH3_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Accepts a CH3 scale only when it parses as a float of at least 1e-12: "2" is stored on
        /// index 2 of OscSetup_Data and redrawn, while "0" turns the box orange and stores nothing.
        /// </summary>
        private void ComboBox_CH3_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH3_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH3_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
			float scale = 0.0f;
			if (!float.TryParse(text, out scale))
			{
                this.comboBox_CH3_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
            if (scale < 0.000000000001f)
			{
                this.comboBox_CH3_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
            this.comboBox_CH3_Scale.BackColor = Color.White;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 2;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup != null)
            {
                tempChSetup.YScale = scale;
                this.graphPane_Show();
            }
        }

        /// <summary>
        /// Inverted like the other panels: a checked box stores CurveIsVisible = false for index 2,
        /// then the graph is redrawn.
        /// </summary>
        private void CheckBox_CH3_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 2;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            tempChSetup.CurveIsVisible = !(this.checkBox_CH3_CurveVisible.Checked);
            this.graphPane_Show();
        }

        #endregion

        #region expandablePanel_CH4

        /// <summary>
        /// Loads the CH4 panel the same way as the CH2 and CH3 panels, for zero-based channel index
        /// 3. It returns early when there is no active data or either setup lacks that channel.
        /// </summary>
        private void expandablePanel_CH4_Load()
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            // Index 3 is the fourth channel; the selection handler compares 3 + 1 = 4 with the
            // trigger channel number.
            int tempChNo = 3;
            DriveOscChParamManager tempChParamManager = this.theOscData_Active.ChParamManager;
            DriveOscChannel tempChSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            this.comboBox_CH4_DataSource.MouseEnter -= new System.EventHandler(this.ComboBox_CH4_DataSource_MouseEnter);
            this.comboBox_CH4_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH4_DataSource_SelectionChangeCommitted);
            string[] tempDataSourceTextItems = tempChParamManager.GetChParamTextItems();
            this.comboBox_CH4_DataSource.Items.Clear();
            this.comboBox_CH4_DataSource.Items.AddRange(tempDataSourceTextItems);
            int tempIndex = tempChParamManager.ChParamIndex(tempChSetup.DataSourceId);
            if (tempIndex >= 0) 
            {
                this.comboBox_CH4_DataSource.SelectedIndex = tempIndex;
            }
            this.comboBox_CH4_DataSource.MouseEnter += new System.EventHandler(this.ComboBox_CH4_DataSource_MouseEnter);
            this.comboBox_CH4_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH4_DataSource_SelectionChangeCommitted);
            // OscSetup_Data must also hold index 3, or the offset, scale, visibility and title
            // steps below are skipped.
            DriveOscChannel tempChSetup2 = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup2 == null)
            {
                return;
            }
            this.label_CH4_Indicator.BackColor = tempChSetup2.ChColor;
            this.label_CH4_Indicator.ForeColor = System.Drawing.Color.Black;
            this.label_CH4_Offset.Text = GetUiText("OSC_CH_VericalOffset");
            this.comboBox_CH4_Offset.MouseEnter -= new System.EventHandler(this.ComboBox_CH4_Offset_MouseEnter);
            this.comboBox_CH4_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH4_Offset_TextChanged);
            tempDataSourceTextItems = DriveOscHelper.GetChannelYOffsetItems();
            this.comboBox_CH4_Offset.Items.Clear();
            this.comboBox_CH4_Offset.Items.AddRange(tempDataSourceTextItems);
			string offsetText = tempChSetup2.YOffset.ToString();
            if (tempChSetup2.YOffset > 0)
            {
				offsetText = "+" + offsetText;
            }
            this.comboBox_CH4_Offset.Text = offsetText;
			this.comboBox_CH4_Offset.MouseEnter += new System.EventHandler(this.ComboBox_CH4_Offset_MouseEnter);
            this.comboBox_CH4_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH4_Offset_TextChanged);
            this.label_CH4_Scale.Text = GetUiText("OSC_CH_VericalScale");
            this.comboBox_CH4_Scale.MouseEnter -= new System.EventHandler(this.ComboBox_CH4_Scale_MouseEnter);
            this.comboBox_CH4_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH4_Scale_TextChanged);
            tempDataSourceTextItems = DriveOscHelper.GetChannelYScaleItems();
            this.comboBox_CH4_Scale.Items.Clear();
            this.comboBox_CH4_Scale.Items.AddRange(tempDataSourceTextItems);
            this.comboBox_CH4_Scale.Text = tempChSetup2.YScale.ToString();
            this.comboBox_CH4_Scale.MouseEnter += new System.EventHandler(this.ComboBox_CH4_Scale_MouseEnter);
            this.comboBox_CH4_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH4_Scale_TextChanged);
            this.checkBox_CH4_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
            this.checkBox_CH4_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH4_CurveVisible_CheckedChanged);
            // Checked means hidden here too, matching CheckBox_CH4_CurveVisible_CheckedChanged.
            this.checkBox_CH4_CurveVisible.Checked = !(tempChSetup2.CurveIsVisible);
            this.checkBox_CH4_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH4_CurveVisible_CheckedChanged);
			expandablePanel_CH4_LoadTitleText();
        }

        /// <summary>
        /// The CH4 title is the channel label followed by "4", plus the selected source after a
        /// full-width colon when one is selected.
        /// </summary>
        private void expandablePanel_CH4_LoadTitleText()
        {
			string titleText = GetUiText("OSC_CH_Channel") + "4";
			this.expandablePanel_CH4.TitleText = titleText;
			if(this.comboBox_CH4_DataSource.SelectedItem != null)
			{
				this.expandablePanel_CH4.TitleText = titleText + "： " + this.comboBox_CH4_DataSource.SelectedItem.ToString();
			}
        }

        private void ComboBox_CH4_DataSource_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH4_DataSource.Focused)
            {
                this.comboBox_CH4_DataSource.Focus();
            }
        }

        private void ComboBox_CH4_Offset_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH4_Offset.Focused)
            {
                this.comboBox_CH4_Offset.Focus();
            }
        }

        private void ComboBox_CH4_Scale_MouseEnter(object sender, EventArgs e)
        {
            if (!this.comboBox_CH4_Scale.Focused)
            {
                this.comboBox_CH4_Scale.Focus();
            }
        }
        
        /// <summary>
        /// Stores the committed source's U32ID for index 3 in OscSetup_Run and refreshes the title;
        /// a null parameter or a missing channel ends the handler without changes.
        /// </summary>
        private void ComboBox_CH4_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscChParamManager tempChParamManager = this.theOscData_Active.ChParamManager;
            DriveOscTrigerSetup tempTrigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            int selectIndex = this.comboBox_CH4_DataSource.SelectedIndex;
            DriveOscChParam tempChParam = tempChParamManager.GetChParamByIdx(selectIndex);
            if (tempChParam == null)
            {
                return;
            }
            int tempChNo = 3;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            tempChSetup.DataSourceId = tempChParam.U32ID;
			expandablePanel_CH4_LoadTitleText();

            // With tempChNo 3 this matches only TrigerChannelNo 4, and only then is the trigger
            // data type replaced and its box reloaded.
            if (tempTrigerSetup.TrigerChannelNo == (tempChNo + 1))
            {
                tempTrigerSetup.TrigerChDataType = tempChParam.DataType;
                this.comboBox_TrigerDataType_Load();
            }
        }

        /// <summary>
        /// Resyncs the CH4 offset box with TextChanged detached, using the same plus-sign
        /// formatting as the Load method.
        /// </summary>
        private void ComboxBox_CH4_Offset_ReloadText(DriveOscChannel ch)
        {
            this.comboBox_CH4_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH4_Offset_TextChanged);
			string text = ch.YOffset.ToString();
            if (ch.YOffset > 0)
            {
				text = "+" + text;
            }
            this.comboBox_CH4_Offset.Text = text;
            this.comboBox_CH4_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH4_Offset_TextChanged);
        }

        /// <summary>
        /// Parses the CH4 offset as an integer. Invalid or blank text marks the box dark orange and
        /// keeps the old offset; a valid value is written to index 3 of OscSetup_Data and redrawn.
        /// </summary>
        private void ComboBox_CH4_Offset_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH4_Offset.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH4_Offset.BackColor = Color.DarkOrange;
                return;
			}
			
			int y = 0;
			if (!int.TryParse(text, out y))
			{
                this.comboBox_CH4_Offset.BackColor = Color.DarkOrange;
                return;
			}
			
            this.comboBox_CH4_Offset.BackColor = Color.White;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 3;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup != null)
            {
                tempChSetup.YOffset = y;
                this.graphPane_Show();
            }
        }

        /// <summary>
        /// Writes the CH4 scale text only for a positive YScale, with TextChanged detached.
        /// </summary>
        private void ComboxBox_CH4_Scale_ReloadText(DriveOscChannel ch)
        {
            if (ch.YScale > 0.0f)
            {
                this.comboBox_CH4_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH4_Scale_TextChanged);
                this.comboBox_CH4_Scale.Text = ch.YScale.ToString();
                this.comboBox_CH4_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH4_Scale_TextChanged);
            }
        }

        /// <summary>
        /// Accepts a CH4 scale only when it parses as a float of at least 1e-12 and stores it on
        /// index 3 of OscSetup_Data before redrawing; other text marks the box dark orange.
        /// </summary>
        private void ComboBox_CH4_Scale_TextChanged(object sender, EventArgs e)
        {
            string text = this.comboBox_CH4_Scale.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                this.comboBox_CH4_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
			float scale = 0.0f;
			if (!float.TryParse(text, out scale))
			{
                this.comboBox_CH4_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
            if (scale < 0.000000000001f)
			{
                this.comboBox_CH4_Scale.BackColor = Color.DarkOrange;
                return;
			}
			
            this.comboBox_CH4_Scale.BackColor = Color.White;
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 3;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup != null)
            {
                tempChSetup.YScale = scale;
                this.graphPane_Show();
            }
        }

        /// <summary>
        /// A checked box stores CurveIsVisible = false for index 3 in OscSetup_Data, then the graph
        /// is redrawn.
        /// </summary>
        private void CheckBox_CH4_CurveVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (this.theOscData_Active == null)
            {
                return;
            }
            DriveOscChannelsSetup tempChannelsSetup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
            int tempChNo = 3;
            DriveOscChannel tempChSetup = tempChannelsSetup.GetChannel(tempChNo);
            if (tempChSetup == null)
            {
                return;
            }
            tempChSetup.CurveIsVisible = !(this.checkBox_CH4_CurveVisible.Checked);
            this.graphPane_Show();
        }

        #endregion
    }
}
