/*
 * Handles the channel 7 and channel 8 controls of the oscilloscope debug form, and checks the
 * form's setup inputs before writing them into the run setup. The channel handlers write to two
 * different setups. The data-source combo writes DataSourceId into OscSetup_Run. Offset, scale and
 * curve visibility write into OscSetup_Data and then redraw through graphPane_Show. Loaders and
 * reload helpers set control values with the change handlers detached, so filling a control does
 * not feed back into the setup. OscSetup_CheckAndUpdate runs the sample, trigger and channel
 * checks in that order and stops at the first failure; values written by earlier steps stay
 * written.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;



using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DriveOscilloscope.DataX;



using DriveOscilloscope.UI;
using DriveOscilloscope.UI.FormsX;


using ServoLib.Data;





#endregion

namespace ServoLib.UI.Scope
{
    public partial class OscDebugForm : Form
    {
        /// <summary>
        /// Parses the CH7 offset text as a whole number. Empty or unparsable text turns the box
        /// orange and leaves the channel untouched. Index 6 is the zero-based slot of channel 7.
        /// Text such as "+5", as the loaders write it, parses back to 5 because int.TryParse
        /// accepts a leading sign.
        /// </summary>
        private void ComboBox_CH7_Offset_TextChanged(object sender, EventArgs e)
		{	
			string offsetText = this.comboBox_CH7_Offset.Text;
			if (string.IsNullOrWhiteSpace(offsetText))
			{
				this.comboBox_CH7_Offset.BackColor = Color.DarkOrange;
				return;
			}
			
			int value = 0;
			if (!int.TryParse(offsetText, out value))
			{
				this.comboBox_CH7_Offset.BackColor = Color.DarkOrange;
				return;
			}
			
			this.comboBox_CH7_Offset.BackColor = Color.White;
			
			int index = 6;
			
			DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch != null)
			{
				// The offset goes into the display setup (OscSetup_Data), not OscSetup_Run, and
				// the graph is redrawn at once.
				ch.YOffset = value;
				
				this.graphPane_Show();
			}
		}

		
		/// <summary>
		/// Writes the CH7 scale into its combo with TextChanged detached, so the assignment does
		/// not re-enter ComboBox_CH7_Scale_TextChanged and write the value back with a redraw.
		/// Scales of zero or below are not written, and the box keeps whatever text it had.
		/// </summary>
		private void ComboxBox_CH7_Scale_ReloadText(DriveOscChannel ch)
		{
			if (ch.YScale > 0.0f)
			{
				this.comboBox_CH7_Scale.TextChanged -=new System.EventHandler(this.ComboBox_CH7_Scale_TextChanged);
				this.comboBox_CH7_Scale.Text = ch.YScale.ToString();
				this.comboBox_CH7_Scale.TextChanged +=new System.EventHandler(this.ComboBox_CH7_Scale_TextChanged);
			}
		}
		
		
		/// <summary>
		/// Works like the offset handler but parses a float scale. Anything below 1e-12, including
		/// 0 and negative values, is rejected. For example, "0" turns the box orange and the
		/// channel keeps its last scale.
		/// </summary>
		private void ComboBox_CH7_Scale_TextChanged(object sender, EventArgs e)
		{	
		    string scaleText = this.comboBox_CH7_Scale.Text;
			if (string.IsNullOrWhiteSpace(scaleText))
			{
				this.comboBox_CH7_Scale.BackColor = Color.DarkOrange;
				return;
			}
			
			float scale = 0.0f;
			if (!float.TryParse(scaleText, out scale))
			{
				this.comboBox_CH7_Scale.BackColor = Color.DarkOrange;
				return;
			}
			
			if (scale < 1e-12f)
			{
				this.comboBox_CH7_Scale.BackColor = Color.DarkOrange;
				return;
			}
			
			this.comboBox_CH7_Scale.BackColor = Color.White;
			
			int index = 6;
			
			DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch != null)
			{
				ch.YScale = scale;
				
				this.graphPane_Show();
			}	
		}
		
		/// <summary>
		/// The checkbox is inverted: checked means the curve is hidden, so CurveIsVisible gets the
		/// negation. For example, ticking the box sets CurveIsVisible to false and redraws the
		/// graph.
		/// </summary>
		private void CheckBox_CH7_CurveVisible_CheckedChanged(object sender, EventArgs e)
		{
			if (this.theOscData_Active == null)
			{
				return;
			}
			
			int index = 6;	

			DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch == null)
			{
				return;
			}
			
			ch.CurveIsVisible = !(this.checkBox_CH7_CurveVisible.Checked);
			
			this.graphPane_Show();
		}
		
		/// <summary>
		/// Fills the CH8 panel from two setups. The data-source selection comes from OscSetup_Run,
		/// while colour, offset, scale and visibility come from OscSetup_Data. If the run channel
		/// is missing, nothing is loaded. If only the data channel is missing, the source combo is
		/// filled but the other controls and the title are left as they were.
		/// </summary>
		private void expandablePanel_CH8_Load()
		{
			if (this.theOscData_Active == null)
			{
				return;
			}

			int index = 7;
			
			DriveOscChParamManager mgr = this.theOscData_Active.ChParamManager;
            DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
            DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch == null)
			{
				return;
			}

			// Both handlers stay detached while the item list is replaced and the selection is
			// set, then they are re-attached.
			this.comboBox_CH8_DataSource.MouseEnter -=new System.EventHandler(this.ComboBox_CH8_DataSource_MouseEnter);
			this.comboBox_CH8_DataSource.SelectionChangeCommitted -= new System.EventHandler(this.ComboBox_CH8_DataSource_SelectionChangeCommitted);
			
			string[] chParamItems = mgr.GetChParamTextItems();
			this.comboBox_CH8_DataSource.Items.Clear();
			this.comboBox_CH8_DataSource.Items.AddRange(chParamItems);
				
			// Only a non-negative index is applied. Otherwise the list, just cleared, is left with
			// no selection, and the title later shows no source.
			int idx = mgr.ChParamIndex(ch.DataSourceId);
			if (idx >= 0)
			{
				this.comboBox_CH8_DataSource.SelectedIndex = idx;
			}

			this.comboBox_CH8_DataSource.MouseEnter +=new System.EventHandler(this.ComboBox_CH8_DataSource_MouseEnter);
			this.comboBox_CH8_DataSource.SelectionChangeCommitted += new System.EventHandler(this.ComboBox_CH8_DataSource_SelectionChangeCommitted);

			
			
			DriveOscChannelsSetup setup_data = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch_data = setup_data.GetChannel(index);
			
			if (ch_data == null)
			{
				return;
			}
			
			this.label_CH8_Indicator.BackColor = ch_data.ChColor;
			this.label_CH8_Indicator.ForeColor = Color.Black;
						
			this.label_CH8_Offset.Text = GetUiText("OSC_CH_VericalOffset");
						
			// Handlers come off before items and text change, so loading does not run the
			// parse-and-redraw path.
			this.comboBox_CH8_Offset.MouseEnter -=new System.EventHandler(this.ComboBox_CH8_Offset_MouseEnter);
			this.comboBox_CH8_Offset.TextChanged -=new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);
			
			chParamItems = DriveOscHelper.GetChannelYOffsetItems();
			this.comboBox_CH8_Offset.Items.Clear();
			this.comboBox_CH8_Offset.Items.AddRange(chParamItems);
			
			// Positive offsets get an explicit plus sign: 5 becomes "+5", 0 stays "0" and -3 stays
			// "-3". The TextChanged parser reads all three back.
			string val = ch_data.YOffset.ToString();
			if (ch_data.YOffset > 0)
			{
				val = "+" + val;
			}
			this.comboBox_CH8_Offset.Text = val;

			this.comboBox_CH8_Offset.MouseEnter +=new System.EventHandler(this.ComboBox_CH8_Offset_MouseEnter);
			this.comboBox_CH8_Offset.TextChanged +=new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);
			
			this.label_CH8_Scale.Text = GetUiText("OSC_CH_VericalScale");
			
			this.comboBox_CH8_Scale.MouseEnter -=new System.EventHandler(this.ComboBox_CH8_Scale_MouseEnter);
			this.comboBox_CH8_Scale.TextChanged -= new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);
			
			chParamItems = DriveOscHelper.GetChannelYScaleItems();
			this.comboBox_CH8_Scale.Items.Clear();
			this.comboBox_CH8_Scale.Items.AddRange(chParamItems);
			
			this.comboBox_CH8_Scale.Text = ch_data.YScale.ToString();

			this.comboBox_CH8_Scale.MouseEnter +=new System.EventHandler(this.ComboBox_CH8_Scale_MouseEnter);
			this.comboBox_CH8_Scale.TextChanged += new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);

			this.checkBox_CH8_CurveVisible.Text = GetUiText("OSC_CH_CurveVisible");
			this.checkBox_CH8_CurveVisible.CheckedChanged -= new System.EventHandler(this.CheckBox_CH8_CurveVisible_CheckedChanged);
			// Inverted like the visibility handlers: a visible curve leaves the box unchecked.
			this.checkBox_CH8_CurveVisible.Checked = !ch_data.CurveIsVisible;
			this.checkBox_CH8_CurveVisible.CheckedChanged += new System.EventHandler(this.CheckBox_CH8_CurveVisible_CheckedChanged);

			
			// Runs last because the title reads the data-source selection set above.
			this.expandablePanel_CH8_LoadTitleText();	
		}
		
		
		/// <summary>
		/// Builds the title from the localized channel word plus "8". When a source is selected, it
		/// appends a separator and the selected row's text; with no selection the title stays
		/// without a source.
		/// </summary>
		private void expandablePanel_CH8_LoadTitleText()
		{	
			string text = GetUiText("OSC_CH_Channel") + "8";		
			this.expandablePanel_CH8.TitleText = text;
			
			if (this.comboBox_CH8_DataSource.SelectedItem != null)
			{
				this.expandablePanel_CH8.TitleText = text + "： " + this.comboBox_CH8_DataSource.SelectedItem.ToString();
			}
		}
		
		
		/// <summary>
		/// Gives the combo focus when the pointer enters it, so keyboard input goes there without a
		/// click. The offset and scale MouseEnter handlers below do the same for their combos.
		/// </summary>
		private void ComboBox_CH8_DataSource_MouseEnter(object sender, EventArgs e)
		{
			if (!this.comboBox_CH8_DataSource.Focused)
			{
				this.comboBox_CH8_DataSource.Focus();
			}
		}
		
		
		private void ComboBox_CH8_Offset_MouseEnter(object sender, EventArgs e)
		{
			if (!this.comboBox_CH8_Offset.Focused)
			{
				this.comboBox_CH8_Offset.Focus();
			}
		}

		private void ComboBox_CH8_Scale_MouseEnter(object sender, EventArgs e)
		{
			if (!this.comboBox_CH8_Scale.Focused)
			{
				this.comboBox_CH8_Scale.Focus();
			}
		}
		
		/// <summary>
		/// Maps the committed row to a channel parameter and stores its U32ID as CH8's data source
		/// in the run setup. TrigerChannelNo is one-based, so CH8 is trigger channel 8 (7 + 1). If
		/// CH8 is the trigger channel, the trigger data type follows the new source and the trigger
		/// data-type combo is reloaded. That way, the fallback branches of
		/// TrigerChannelValue_CheckAndUpdate, which read TrigerChDataType, see the new source's
		/// type.
		/// </summary>
		private void ComboBox_CH8_DataSource_SelectionChangeCommitted(object sender, EventArgs e)
		{	
			if (this.theOscData_Active == null)
			{
				return;
			}
		
			DriveOscChParamManager mgr = this.theOscData_Active.ChParamManager;
			DriveOscTrigerSetup trigerSetup_Run = this.theOscData_Active.OscSetup_Run.TrigerSetup;
			DriveOscChannelsSetup channelSetup_Run = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
			
			int paramIndex = comboBox_CH8_DataSource.SelectedIndex;
			DriveOscChParam ch = mgr.GetChParamByIdx(paramIndex);
			if (ch == null)
			{
				return;
			}

			int chIndex = 7;
			DriveOscChannel chDataSource = channelSetup_Run.GetChannel(chIndex);
			if (chDataSource == null)
			{
				return;
			}
			
			chDataSource.DataSourceId = ch.U32ID;

			this.expandablePanel_CH8_LoadTitleText();
			
			if (trigerSetup_Run.TrigerChannelNo == chIndex + 1)
			{
				trigerSetup_Run.TrigerChDataType = ch.DataType;
				this.comboBox_TrigerDataType_Load();
			}
		}
		
		/// <summary>
		/// Rewrites the CH8 offset text from the channel using the same plus-sign rule as the
		/// loader, with the handler detached to avoid a write-back. Unlike the scale reload, it
		/// always writes, including for zero.
		/// </summary>
		private void ComboxBox_CH8_Offset_ReloadText(DriveOscChannel ch)
		{
		    this.comboBox_CH8_Offset.TextChanged -= new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);
			string val = ch.YOffset.ToString();
			if (ch.YOffset > 0)
			{
				val = "+" + val;
			}
			this.comboBox_CH8_Offset.Text = val;
			this.comboBox_CH8_Offset.TextChanged += new System.EventHandler(this.ComboBox_CH8_Offset_TextChanged);
		}
		
		/// <summary>
		/// CH8 counterpart of the CH7 offset handler; it writes slot 7 of the display setup.
		/// </summary>
		private void ComboBox_CH8_Offset_TextChanged(object sender, EventArgs e)
		{	
			string offsetText = this.comboBox_CH8_Offset.Text;
			if (string.IsNullOrWhiteSpace(offsetText))
			{
				this.comboBox_CH8_Offset.BackColor = Color.DarkOrange;
				return;
			}
			
			int value = 0;
			if (!int.TryParse(offsetText, out value))
			{
				this.comboBox_CH8_Offset.BackColor = Color.DarkOrange;
				return;
			}
			
			this.comboBox_CH8_Offset.BackColor = Color.White;
			
			int index = 7;
			
			DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch != null)
			{
				ch.YOffset = value;
				
				this.graphPane_Show();
			}
		}
		
		
		/// <summary>
		/// Only positive scales are written into the box; otherwise its text is left as is.
		/// </summary>
		private void ComboxBox_CH8_Scale_ReloadText(DriveOscChannel ch)
		{
			if (ch.YScale > 0.0f)
			{
				this.comboBox_CH8_Scale.TextChanged -=new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);
				this.comboBox_CH8_Scale.Text = ch.YScale.ToString();
				this.comboBox_CH8_Scale.TextChanged +=new System.EventHandler(this.ComboBox_CH8_Scale_TextChanged);
			}
		}
		
		
		/// <summary>
		/// CH8 counterpart of the CH7 scale check, with the same 1e-12 floor.
		/// </summary>
		private void ComboBox_CH8_Scale_TextChanged(object sender, EventArgs e)
		{	
		    string scaleText = this.comboBox_CH8_Scale.Text;
			if (string.IsNullOrWhiteSpace(scaleText))
			{
				this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
				return;
			}
			
			float scale = 0.0f;
			if (!float.TryParse(scaleText, out scale))
			{
				this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
				return;
			}
			
			if (scale < 1e-12f)
			{
				this.comboBox_CH8_Scale.BackColor = Color.DarkOrange;
				return;
			}
			
			this.comboBox_CH8_Scale.BackColor = Color.White;
			
			int index = 7;
			
			DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch != null)
			{
				ch.YScale = scale;
				
				this.graphPane_Show();
			}	
		}
		
		/// <summary>
		/// CH8 counterpart of the CH7 visibility handler; checked again means hidden.
		/// </summary>
		private void CheckBox_CH8_CurveVisible_CheckedChanged(object sender, EventArgs e)
		{
			if (this.theOscData_Active == null)
			{
				return;
			}
			
			int index = 7;	

			DriveOscChannelsSetup setup = this.theOscData_Active.OscSetup_Data.ChannelsSetup;
			DriveOscChannel ch = setup.GetChannel(index);
			
			if (ch == null)
			{
				return;
			}
			
			ch.CurveIsVisible = !(this.checkBox_CH8_CurveVisible.Checked);
			
			this.graphPane_Show();
		}
		
		/// <summary>
		/// The checks run in a fixed order. The sample step writes ChannelsCount, which the trigger
		/// step later uses to bound the trigger channel, so reordering them would check the trigger
		/// against an old count. Failing steps that set a reason leave it in
		/// theOscSetup_CheckErrorMessage.
		/// </summary>
		private bool OscSetup_CheckAndUpdate(DriveOscData oscData)
		{
			if (!SampleSetup_CheckAndUpdate(oscData))
			{
				return false;
			}
			
			if (!TrigerSetup_CheckAndUpdate(oscData))
			{
				return false;
			}
			
			if (!ChannelsSetup_CheckAndUpdate(oscData))
			{
				return false;
			}

			return true;
		}
		
		/// <summary>
		/// Checks the channel count first, then the sample cycle; a failure in either stops the
		/// chain.
		/// </summary>
		private bool SampleSetup_CheckAndUpdate(DriveOscData oscData)
		{
			if (!ChannelsCount_CheckAndUpdate(oscData))
			{
				return false;
			}
			
			if (!SampleCycle_CheckAndUpdate(oscData))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Combo rows map to one-based counts: SelectedIndex 3 gives 4 channels. Indexes outside 0
		/// to MaxChannelsCount-1 fail, so with a maximum of 8, index 8 is rejected.
		/// UpdateSamplePtCount is called only after the new count is written.
		/// </summary>
		private bool ChannelsCount_CheckAndUpdate(DriveOscData oscData)
		{
			DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
			
			int maxChCount = sampleSetup.MaxChannelsCount;
			
			if (this.comboBox_ChannelsCount.SelectedIndex < 0 || this.comboBox_ChannelsCount.SelectedIndex >= maxChCount)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_ChannelsCountNa");
				return false;
			}
			
			sampleSetup.ChannelsCount = (ushort)(this.comboBox_ChannelsCount.SelectedIndex + 1);
			sampleSetup.UpdateSamplePtCount();
			return true;
		}

        /// <summary>
        /// Sets the time-set mode first because the parse branch below depends on it. In
        /// cycle-number mode the text must fit a ushort and goes to SampleCycle: "65535" passes,
        /// while "65536" or "1.5" fail. In the other mode the text is parsed as a float into
        /// SampleCycleTime.
        /// </summary>
        private bool SampleCycle_CheckAndUpdate(DriveOscData oscData)
		{
		    if (!this.SampleCycleSetMode_CheckAndUpdate(oscData))
			{
				return false;
			}
		    
			string sampleCycleText = this.comboBox_SampleCycle.Text;
			if (string.IsNullOrWhiteSpace(sampleCycleText))
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
				return false;
			}
			
			DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
			
			if (sampleSetup.SampleTimeSetMode == (ushort)DriveOscSampleTimeSetMode.SampleCycleNum)
			{
				ushort cycle = 0;
				if (!ushort.TryParse(sampleCycleText, out cycle))
				{
					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
					return false;
				}

				sampleSetup.SampleCycle = cycle;
			}
			else
			{
				float cycle = 0.0f;
				if (!float.TryParse(sampleCycleText, out cycle))
				{
					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_SampleCycleNa");
					return false;
				}
				
				sampleSetup.SampleCycleTime = cycle;
			}
			
			return true;
		}

        /// <summary>
        /// Only rows 0 and 1 are valid; DriveOscHelper maps the row to the stored mode value.
        /// </summary>
        private bool SampleCycleSetMode_CheckAndUpdate(DriveOscData oscData)
		{
			if (this.comboBox_SampleTimeSetMode.SelectedIndex < 0 || this.comboBox_SampleTimeSetMode.SelectedIndex > 1)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TimeSetModeNa");
				return false;
			}
			
			DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
			int index = this.comboBox_SampleTimeSetMode.SelectedIndex;
			sampleSetup.SampleTimeSetMode = DriveOscHelper.SampleTimeSetModeItemValue(index);
			return true;
		}

        /// <summary>
        /// The trigger type is read back from the setup after TrigerType_CheckAndUpdate writes it,
        /// and it decides which fields are checked. Channel-data and DI/DO-bit triggers set the
        /// channel number before the value, because the value checks look up the channel by
        /// TrigerChannelNo. The two edge types need no extra fields. A type not listed also falls
        /// through to the delay check, which every accepted path reaches last.
        /// </summary>
        private bool TrigerSetup_CheckAndUpdate(DriveOscData oscData)
		{
		    if (!this.TrigerType_CheckAndUpdate(oscData))
			{
				return false;
			}
		
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;			
			int trigerType = trigerSetup.TrigerType;

			switch(trigerType)
			{
				case (int)(DriveOscTrigerType.TT_ChData):
				
					if (!this.TrigerChannelNo_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					if (!this.TrigerCondition_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					if (!this.TrigerChannelValue_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					break;
					
				case (int)(DriveOscTrigerType.TT_PnPosEdage):
				case (int)(DriveOscTrigerType.TT_PnNegEdage): 
				
					break;
					
				// For Pn triggers the data type must be stored before the value, because
				// TrigerPnValue_CheckAndUpdate picks its parser from TrigerPnDataType.
				case (int)(DriveOscTrigerType.TT_Pn): 
				
					if (!this.TrigerPnAddr_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					if (!this.TrigerCondition_CheckAndUpdate(oscData))
					{
						return false;
					}

					if (!this.TrigerPnDataType_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					if (!this.TrigerPnValue_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					break;
		
				case (int)(DriveOscTrigerType.TT_DiDoBit):
				
					if (!this.TrigerChannelNo_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					if (!this.TrigerCondition_CheckAndUpdate(oscData))
					{
						return false;
					}
					
					if (!this.TrigerDiDoBitValue_CheckAndUpdate(oscData))
					{
						return false;
					}
					break;
			}
			
			if (!this.TrigerDelay_CheckAndUpdate(oscData))
			{
				return false;
			}

			return true;
		}

        /// <summary>
        /// Maps the selected row's text, not its index, to the trigger type through DriveOscHelper.
        /// </summary>
        private bool TrigerType_CheckAndUpdate(DriveOscData oscData)
		{			
			if (this.comboBox_TrigerType.SelectedItem == null)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerModeNa");
				return false;
			}
			
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
			string itemText = this.comboBox_TrigerType.SelectedItem.ToString();
			trigerSetup.TrigerType = (int)DriveOscHelper.TrigerTypeItemValue(itemText);
			return true;
		}

        /// <summary>
        /// Bounded by the channel count written earlier in the same check run. The stored number is
        /// one-based, so row 0 means channel 1.
        /// </summary>
        private bool TrigerChannelNo_CheckAndUpdate(DriveOscData oscData)
		{			
			DriveOscSampleSetup sampleSetup = oscData.OscSetup_Run.SampleSetup;
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
            int chCount = sampleSetup.ChannelsCount;

			if (this.comboBox_TrigerCHIndex.SelectedIndex < 0 || this.comboBox_TrigerCHIndex.SelectedIndex >= chCount)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
				return false;
			}
			trigerSetup.TrigerChannelNo = this.comboBox_TrigerCHIndex.SelectedIndex + 1;
			return true;
		}
		
		/// <summary>
		/// Picks the parser from the source parameter's DataType first: octet arrays as uint, then
		/// Int32, then Float32. Only when none of these match does it use the trigger's
		/// TrigerChDataType. Each accepted value is packed into exactly four bytes of TrigerChValue
		/// with BitConverter, in the machine's byte order. The error messages tell three cases
		/// apart: no channel at TrigerChannelNo, no parameter for its DataSourceId, or a type that
		/// no branch handles.
		/// </summary>
		private bool TrigerChannelValue_CheckAndUpdate(DriveOscData oscData)
		{
			DriveOscChParamManager mgr = this.theOscData_Active.ChParamManager;
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;	
			DriveOscChannelsSetup chSetup = oscData.OscSetup_Run.ChannelsSetup;
			
			string valueText = this.comboBox_TrigerValue.Text;
			if (string.IsNullOrWhiteSpace(valueText))
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
				return false;
			}
			
			int idx = trigerSetup.TrigerChannelNo - 1;
			DriveOscChannel ch = chSetup.GetChannel(idx);
			if (ch != null)
			{
				DriveOscChParam chParam = mgr.GetChParamByU32Id(ch.DataSourceId);
				if (chParam != null)
				{
					if (chParam.DataType == (ushort)DriveOscChDataType.OctetArray16 || chParam.DataType == (ushort)DriveOscChDataType.OctetArray8)
					{
						uint value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value))
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						byte[] arr = BitConverter.GetBytes(value);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;
					}
					else if (chParam.DataType == (ushort)DriveOscChDataType.Int32)
					{
						int value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value))
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						byte[] arr = BitConverter.GetBytes(value);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;	
					}
					else if (chParam.DataType == (ushort)DriveOscChDataType.Float32)
					{
						float value = 0;
						if (!float.TryParse(valueText, out value))
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						byte[] arr = BitConverter.GetBytes(value);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;	
					}
					else if (trigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U32)
					{
						uint value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value))
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						byte[] arr = BitConverter.GetBytes(value);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;
					}
					else if (trigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I16)
					{
						// Narrow signed values are widened to int before packing, which extends
						// the sign: "-1" as I16 becomes four 0xFF bytes.
						short value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value))
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						int val32 = value;
						byte[] arr = BitConverter.GetBytes(val32);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;
					}
					else if (trigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U16)
					{
						// Unsigned 16-bit values widen to uint with zero upper bytes; on a
						// little-endian machine, 65535 packs as FF FF 00 00.
						ushort value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value))
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						uint val32 = value;
						byte[] arr = BitConverter.GetBytes(val32);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;
					}
					else if (trigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_U8)
					{
						// U8 is parsed as ushort and then limited to 255, so "300" is rejected
						// rather than wrapped.
						ushort value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value) || value > 255)
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						uint val32 = value;
						byte[] arr = BitConverter.GetBytes(val32);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;
					}
					else if (trigerSetup.TrigerChDataType == DriveOscTrigerSetup.TrigerDataType_I8)
					{
						// I8 is parsed as short, limited to -128 through 127, then sign-extended
						// like I16.
						short value = 0;
						if (!ValueTextHelper.TryParse(valueText, out value) || value < -128 || value > 127)
						{
							this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
							return false;
						}
						int val32 = value;
						byte[] arr = BitConverter.GetBytes(val32);
						Array.Copy(arr, trigerSetup.TrigerChValue, 4);
						return true;
					}

					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
					return false;
				}

				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
				return false;
			}

			this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
			return false;
		}
		
		/// <summary>
		/// Accepts only a source whose parameter is OctetArray8. It takes the bit value from the
		/// selected row's text and stores the parameter's BitMask as the four-byte trigger value.
		/// The source id must fall in 2400 to 2411 or 2500 to 2507; any other id fails with the
		/// data-source message. TrigerBitValue is written before that range check, so a failure
		/// there still leaves it changed.
		/// </summary>
		private bool TrigerDiDoBitValue_CheckAndUpdate(DriveOscData oscData)
		{
			DriveOscChParamManager mgr = oscData.ChParamManager;
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;	
			DriveOscChannelsSetup chSetup = oscData.OscSetup_Run.ChannelsSetup;
			
			if (this.comboBox_TrigerValue.SelectedItem == null)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
				return false;
			}
			
			int idx = trigerSetup.TrigerChannelNo - 1;
			DriveOscChannel ch = chSetup.GetChannel(idx);
			if (ch != null)
			{
				DriveOscChParam chParam = mgr.GetChParamByU32Id(ch.DataSourceId);
				if (chParam == null)
				{
					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
					return false;
				}
				
				if (chParam.DataType != (ushort)DriveOscChDataType.OctetArray8)
				{
					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
					return false;
				}
					
				string itemText = this.comboBox_TrigerValue.SelectedItem.ToString();
				trigerSetup.TrigerBitValue = DriveOscHelper.DiDoBitTrigerItemValue(itemText);

				if (ch.DataSourceId >= 2400u && ch.DataSourceId <= 2411u)
				{
					byte[] arr = BitConverter.GetBytes(chParam.BitMask);
					Array.Copy(arr, trigerSetup.TrigerChValue, 4);
					return true;
				}
				else if (ch.DataSourceId >= 2500u && ch.DataSourceId <= 2507u)
				{
					byte[] arr = BitConverter.GetBytes(chParam.BitMask);
					Array.Copy(arr, trigerSetup.TrigerChValue, 4);
					return true;
				}
				
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChDataSourceNa");
				return false;
			}

			this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerChannelNa");
			return false;
		}
		
		/// <summary>
		/// Expects "Pn" or "pn" followed by a number that fits a ushort; for example, "Pn305"
		/// stores 305. "PN305", "P305" and "Pn70000" fail. Text shorter than three characters fails
		/// before the prefix is read, which also keeps Substring(0, 2) in range.
		/// </summary>
		private bool TrigerPnAddr_CheckAndUpdate(DriveOscData oscData)
		{
			string pnAddrText = this.comboBox_TrigerPnAddr.Text;
			if (string.IsNullOrWhiteSpace(pnAddrText))
			{
				// Empty text fails without writing theOscSetup_CheckErrorMessage, so the field
				// keeps whatever it held.
				return false;
			}
			
	        if (pnAddrText.Length < 3)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
				return false;
			}
			
			string pnText = pnAddrText.Substring(0, 2);
			if (pnText != "Pn" && pnText != "pn")
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
				return false;
			}
	
			ushort val = 0;	
			string numText = pnAddrText.Substring(2, pnAddrText.Length - 2);
			if (!ushort.TryParse(numText, out val))
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnAddrNa");
				return false;
			}

			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
			trigerSetup.TrigerPnAddr = val;
			return true;
		}

        private bool TrigerPnDataType_CheckAndUpdate(DriveOscData oscData)
		{
			if (this.comboBox_TrigerDataType.SelectedItem == null)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerPnDataTypeNa");
				return false;
			}
			
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
			string itemText = this.comboBox_TrigerDataType.SelectedItem.ToString();
			trigerSetup.TrigerPnDataType = DriveOscHelper.TrigerPnDataTypeItemValue(itemText);
			return true;
		}
		
		/// <summary>
		/// The parser depends on TrigerPnDataType, which TrigerPnDataType_CheckAndUpdate sets just
		/// before. For the Hex type the text goes through ushort.TryParse with its default style,
		/// so "1000" stores 1000. The first four bytes of TrigerPnValue are cleared before two are
		/// copied, so no high bytes are left from an earlier 32-bit value. I32 writes all four
		/// bytes. Any other type fails with the data-type message.
		/// </summary>
		private bool TrigerPnValue_CheckAndUpdate(DriveOscData oscData)
		{
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;	
			
			string valueText = this.comboBox_TrigerValue.Text;
			if (string.IsNullOrWhiteSpace(valueText))
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
				return false;
			}
			
			if (trigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_Hex)
			{
				ushort value = 0;
				if (!ushort.TryParse(valueText, out value))
				{
					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
					return false;
				}
				byte[] arr = BitConverter.GetBytes(value);
				Array.Clear(trigerSetup.TrigerPnValue, 0, 4);
				Array.Copy(arr, trigerSetup.TrigerPnValue, 2);
				return true;
			}
			else if (trigerSetup.TrigerPnDataType == DriveOscTrigerSetup.TrigerPnDataType_I32)
			{
				int value = 0;
				if (!int.TryParse(valueText, out value))
				{
					this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueNa");
					return false;
				}
				byte[] arr = BitConverter.GetBytes(value);
				Array.Copy(arr, trigerSetup.TrigerPnValue, 4);
				return true;
			}

			this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerValueDataTypeNa");
			return false;
		}
		
        /// <summary>
        /// Like the type and data-type checks, maps the selected row's text through DriveOscHelper;
        /// with no row selected, the check fails.
        /// </summary>
        private bool TrigerCondition_CheckAndUpdate(DriveOscData oscData)
		{
			if (this.comboBox_TrigerCondition.SelectedItem == null)
			{
				this.theOscSetup_CheckErrorMessage = GetUiText("OSC_TrigerConditionNa");
				return false;
			}
			
			DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Run.TrigerSetup;
			string itemText = this.comboBox_TrigerCondition.SelectedItem.ToString();
			trigerSetup.TrigerCondition = DriveOscHelper.TrigerConditionItemValue(itemText);
			return true;
		}
    }
}
