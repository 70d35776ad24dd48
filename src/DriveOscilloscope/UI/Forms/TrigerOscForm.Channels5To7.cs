/*
 * Builds and wires the settings panels for oscilloscope channels 5, 6 and 7, filling each panel's
 * controls from theOscData_Active and writing the user's edits back. Each channel takes its data
 * source id from the OscSetup_Run channel setup, and its colour, vertical offset, vertical scale
 * and visibility from the OscSetup_Data channel setup, at zero-based indices 4, 5 and 6. Offset,
 * scale and visibility edits update the OscSetup_Data channel and redraw through graphPane_Show. A
 * data source change updates the OscSetup_Run channel and the panel title, and also the trigger
 * data type when this is the trigger channel. The load and ReloadText methods detach handlers
 * before setting control values and reattach them afterwards, so filling a control does not run
 * the edit handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DriveOscilloscope.Data;

namespace DriveOscilloscope.UI.Forms{
  public partial class TrigerOscForm : Form{

    #region 数据通道5
    /// <summary>
    /// Fills the channel 5 panel. Calling it again rebuilds the item lists rather than appending,
    /// because each combo box is cleared before items are added. It returns before touching any
    /// control when there is no active data or no run-setup channel at index 4. When the data-setup
    /// channel is missing, it returns after filling only the data source box, and the title is then
    /// not refreshed.
    /// </summary>
    private void expandablePanel_CH5_Load(){
      if(this.theOscData_Active == null){ return;}
      // Index 4 is zero-based and stands for channel 5; the trigger check in the selection handler
      // compares against chIdx + 1.
      int chIdx = 4;
      DriveOscChParamManager pManager = this.theOscData_Active.ChParamManager;
      DriveOscChannel ch_active = this.theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIdx);
      if(ch_active == null){ return;}
      // Removing a handler before adding it back also keeps repeated loads from subscribing it
      // twice, because removing a delegate that was never added does nothing.
      comboBox_CH5_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH5_DataSource_MouseEnter);
      comboBox_CH5_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH5_DataSource_SelectionChangeCommitted);
      string[] items = pManager.GetChParamTextItems();
      comboBox_CH5_DataSource.Items.Clear();
      comboBox_CH5_DataSource.Items.AddRange(items);
      // ChParamIndex maps the stored source id back to a list position. A negative result leaves
      // the box unselected after the Clear, so the title gets no source suffix.
      int txtIdx = pManager.ChParamIndex(ch_active.DataSourceId);
      if(txtIdx >= 0){
        comboBox_CH5_DataSource.SelectedIndex = txtIdx;
      }
      comboBox_CH5_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH5_DataSource_MouseEnter);
      comboBox_CH5_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH5_DataSource_SelectionChangeCommitted);
      DriveOscChannel ch_source = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch_source == null){ return;}
      label_CH5_Indicator.BackColor = ch_source.ChColor;
      label_CH5_Indicator.ForeColor = Color.Black;
      label_CH5_Offset.Text = this.GetUiText("OSC_CH_VericalOffset");
      comboBox_CH5_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH5_Offset_MouseEnter);
      comboBox_CH5_Offset.TextChanged -= new EventHandler(this.ComboBox_CH5_Offset_TextChanged);
      items = DriveOscHelper.GetChannelYOffsetItems();
      comboBox_CH5_Offset.Items.Clear();
      comboBox_CH5_Offset.Items.AddRange(items);
      // Positive offsets get an explicit plus sign: 3 shows as "+3", -2 as "-2" and 0 as "0".
      // Int32.TryParse in the TextChanged handler accepts the leading sign, so the shown text
      // parses back to the same value.
      string txtItem = ch_source.YOffset.ToString();
      if(ch_source.YOffset > 0){
        txtItem = "+" + txtItem;
      }
      // Setting Text raises TextChanged; with the handler detached, this neither writes the value
      // back nor redraws.
      comboBox_CH5_Offset.Text = txtItem;
      comboBox_CH5_Offset.MouseEnter += new EventHandler(this.ComboBox_CH5_Offset_MouseEnter);
      comboBox_CH5_Offset.TextChanged += new EventHandler(this.ComboBox_CH5_Offset_TextChanged);
      label_CH5_Scale.Text = this.GetUiText("OSC_CH_VericalScale");
      comboBox_CH5_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH5_Scale_MouseEnter);
      comboBox_CH5_Scale.TextChanged -= new EventHandler(this.ComboBox_CH5_Scale_TextChanged);
      items = DriveOscHelper.GetChannelYScaleItems();
      comboBox_CH5_Scale.Items.Clear();
      comboBox_CH5_Scale.Items.AddRange(items);
      comboBox_CH5_Scale.Text = ch_source.YScale.ToString();
      comboBox_CH5_Scale.MouseEnter += new EventHandler(this.ComboBox_CH5_Scale_MouseEnter);
      comboBox_CH5_Scale.TextChanged += new EventHandler(this.ComboBox_CH5_Scale_TextChanged);
      checkBox_CH5_CurveVisible.Text = this.GetUiText("OSC_CH_CurveVisible");
      checkBox_CH5_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH5_CurveVisible_CheckedChanged);
      // The check box is inverted: checked means the curve is hidden, so a visible curve loads as
      // unchecked.
      checkBox_CH5_CurveVisible.Checked = !ch_source.CurveIsVisible;
      checkBox_CH5_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH5_CurveVisible_CheckedChanged);
      expandablePanel_CH5_LoadTitleText();
    }
    /// <summary>
    /// Builds the title from the localized channel label plus "5". When a source is selected, it
    /// appends a full-width colon and the source text.
    /// </summary>
    private void expandablePanel_CH5_LoadTitleText(){
      string txtTitile = this.GetUiText("OSC_CH_Channel") + "5";
      expandablePanel_CH5.TitleText = txtTitile;
      if(comboBox_CH5_DataSource.SelectedItem != null){
        expandablePanel_CH5.TitleText = txtTitile + "： " + comboBox_CH5_DataSource.SelectedItem.ToString();
      }
    }
    /// <summary>
    /// Gives the box focus as soon as the pointer enters it, so typed and wheel input reach it
    /// without a click; the Focused check avoids a redundant call.
    /// </summary>
    private void ComboBox_CH5_DataSource_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH5_DataSource.Focused){ comboBox_CH5_DataSource.Focus();}
    }
    private void ComboBox_CH5_Offset_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH5_Offset.Focused){ comboBox_CH5_Offset.Focus();}
    }
    private void ComboBox_CH5_Scale_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH5_Scale.Focused){ comboBox_CH5_Scale.Focus();}
    }
    /// <summary>
    /// Raised only by a user selection. It stores the chosen parameter's U32ID as the source of
    /// run-setup channel 5, then refreshes the title. If GetChParamByIdx returns null for the
    /// index, or the channel is missing, nothing changes.
    /// </summary>
    private void ComboBox_CH5_DataSource_SelectionChangeCommitted(Object sender, EventArgs e){
      if(this.theOscData_Active == null){ return;}
      DriveOscChParamManager pManager = this.theOscData_Active.ChParamManager;
      DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
      DriveOscChannelsSetup chSetup_Run = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
      int txtIdx = comboBox_CH5_DataSource.SelectedIndex;
      DriveOscChParam pSource = pManager.GetChParamByIdx(txtIdx);
      if(pSource == null){ return;}
      int chIdx = 4;
      DriveOscChannel ch_active = chSetup_Run.GetChannel(chIdx);
      if(ch_active == null){ return;}
      ch_active.DataSourceId = pSource.U32ID;
      expandablePanel_CH5_LoadTitleText();
      // TrigerChannelNo is one-based, so channel 5 matches the value 5 (chIdx 4 + 1). When this
      // channel drives the trigger, the trigger data type follows the new source's DataType and
      // the trigger data type box is reloaded to show it.
      if((trigerSetup.TrigerChannelNo) == chIdx + 1){
        trigerSetup.TrigerChDataType = pSource.DataType;
        this.comboBox_TrigerDataType_Load();
      }
    }
    /// <summary>
    /// Rewrites the offset box from a channel with the same plus-sign formatting as the load.
    /// TextChanged is detached during the write, so the refresh does not write back to
    /// OscSetup_Data or redraw.
    /// </summary>
    private void ComboxBox_CH5_Offset_ReloadText(DriveOscChannel ch){
      comboBox_CH5_Offset.TextChanged -= new EventHandler(this.ComboBox_CH5_Offset_TextChanged);
      string txtItem = ch.YOffset.ToString();
      if(ch.YOffset > 0){
        txtItem = "+" + txtItem;
      }
      comboBox_CH5_Offset.Text = txtItem;
      comboBox_CH5_Offset.TextChanged += new EventHandler(this.ComboBox_CH5_Offset_TextChanged);
    }
    /// <summary>
    /// Runs on every text change, including each keystroke. Blank or non-integer text turns the box
    /// dark orange and keeps the previous offset. A valid integer restores white, is stored in the
    /// data-setup channel and triggers a redraw. For example, "+12" stores 12, while "1.5" or a
    /// lone "-" is rejected.
    /// </summary>
    private void ComboBox_CH5_Offset_TextChanged(Object sender, EventArgs e){
      string txtSource = comboBox_CH5_Offset.Text;
      if(String.IsNullOrWhiteSpace(txtSource)){
        comboBox_CH5_Offset.BackColor = Color.DarkOrange;
        return;
      }
      int yOffset = 0;
      if( ! Int32.TryParse(txtSource, out yOffset)){
        comboBox_CH5_Offset.BackColor = Color.DarkOrange;
        return;
      }
      comboBox_CH5_Offset.BackColor = Color.White;
      int chIdx = 4;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch != null){
        ch.YOffset = yOffset;
        this.graphPane_Show();
      }
    }
    /// <summary>
    /// Refreshes the text only for a positive scale; a zero or negative scale leaves the box
    /// showing whatever it held.
    /// </summary>
    private void ComboxBox_CH5_Scale_ReloadText(DriveOscChannel ch){
      if(ch.YScale > 0.0f){
        comboBox_CH5_Scale.TextChanged -= new EventHandler(this.ComboBox_CH5_Scale_TextChanged);
        comboBox_CH5_Scale.Text = ch.YScale.ToString();
        comboBox_CH5_Scale.TextChanged += new EventHandler(this.ComboBox_CH5_Scale_TextChanged);
      }
    }
    /// <summary>
    /// The text must parse as a float, so fragments such as "." are flagged dark orange and not
    /// stored. For example, "0.5" stores 0.5 and redraws.
    /// </summary>
    private void ComboBox_CH5_Scale_TextChanged(Object sender, EventArgs e){
      string txtSource = comboBox_CH5_Scale.Text;
      if(String.IsNullOrWhiteSpace(txtSource)){
        comboBox_CH5_Scale.BackColor = Color.DarkOrange;
        return;
      }
      float yScale = 0.0f;
      if( ! Single.TryParse(txtSource, out yScale)){
        comboBox_CH5_Scale.BackColor = Color.DarkOrange;
        return;
      }
      // Rejects zero and negative scales before they reach the channel, so "0" or "-1" leaves the
      // previous scale in place.
      if(yScale < 1e-12f){
        comboBox_CH5_Scale.BackColor = Color.DarkOrange;
        return;
      }
      comboBox_CH5_Scale.BackColor = Color.White;
      int chIdx = 4;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch != null){
        ch.YScale = yScale;
        this.graphPane_Show();
      }
    }
    /// <summary>
    /// Converts the inverted check state back to visibility: checking hides the curve, unchecking
    /// shows it, and the graph is redrawn either way.
    /// </summary>
    private void CheckBox_CH5_CurveVisible_CheckedChanged(Object sender, EventArgs e){
      if(this.theOscData_Active == null){ return;}
      int chIdx = 4;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch == null){ return;}
      ch.CurveIsVisible = ! checkBox_CH5_CurveVisible.Checked;
      this.graphPane_Show();
    }
    #endregion

    #region 数据通道6
    /// <summary>
    /// Fills the channel 6 panel at zero-based index 5, with the same early returns as the channel
    /// 5 load: nothing changes without active data or a run channel, and only the source box is
    /// filled without a data channel.
    /// </summary>
    private void expandablePanel_CH6_Load(){
      if(this.theOscData_Active == null){ return;}
      int chIdx = 5;
      DriveOscChParamManager pManager = this.theOscData_Active.ChParamManager;
      DriveOscChannel ch_active = this.theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIdx);
      if(ch_active == null){ return;}
      comboBox_CH6_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH6_DataSource_MouseEnter);
      comboBox_CH6_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH6_DataSource_SelectionChangeCommitted);
      string[] items = pManager.GetChParamTextItems();
      comboBox_CH6_DataSource.Items.Clear();
      comboBox_CH6_DataSource.Items.AddRange(items);
      // A source id not found in the parameter list gives a negative index, and the box stays
      // unselected.
      int txtIdx = pManager.ChParamIndex(ch_active.DataSourceId);
      if(txtIdx >= 0){
        comboBox_CH6_DataSource.SelectedIndex = txtIdx;
      }
      comboBox_CH6_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH6_DataSource_MouseEnter);
      comboBox_CH6_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH6_DataSource_SelectionChangeCommitted);
      DriveOscChannel ch_source = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch_source == null){ return;}
      label_CH6_Indicator.BackColor = ch_source.ChColor;
      label_CH6_Indicator.ForeColor = Color.Black;
      label_CH6_Offset.Text = this.GetUiText("OSC_CH_VericalOffset");
      comboBox_CH6_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH6_Offset_MouseEnter);
      comboBox_CH6_Offset.TextChanged -= new EventHandler(this.ComboBox_CH6_Offset_TextChanged);
      items = DriveOscHelper.GetChannelYOffsetItems();
      comboBox_CH6_Offset.Items.Clear();
      comboBox_CH6_Offset.Items.AddRange(items);
      // An offset of 10 is shown as "+10", and -10 is shown unchanged.
      string txtItem = ch_source.YOffset.ToString();
      if(ch_source.YOffset > 0){
        txtItem = "+" + txtItem;
      }
      comboBox_CH6_Offset.Text = txtItem;
      comboBox_CH6_Offset.MouseEnter += new EventHandler(this.ComboBox_CH6_Offset_MouseEnter);
      comboBox_CH6_Offset.TextChanged += new EventHandler(this.ComboBox_CH6_Offset_TextChanged);
      label_CH6_Scale.Text = this.GetUiText("OSC_CH_VericalScale");
      comboBox_CH6_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH6_Scale_MouseEnter);
      comboBox_CH6_Scale.TextChanged -= new EventHandler(this.ComboBox_CH6_Scale_TextChanged);
      items = DriveOscHelper.GetChannelYScaleItems();
      comboBox_CH6_Scale.Items.Clear();
      comboBox_CH6_Scale.Items.AddRange(items);
      comboBox_CH6_Scale.Text = ch_source.YScale.ToString();
      comboBox_CH6_Scale.MouseEnter += new EventHandler(this.ComboBox_CH6_Scale_MouseEnter);
      comboBox_CH6_Scale.TextChanged += new EventHandler(this.ComboBox_CH6_Scale_TextChanged);
      checkBox_CH6_CurveVisible.Text = this.GetUiText("OSC_CH_CurveVisible");
      checkBox_CH6_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH6_CurveVisible_CheckedChanged);
      checkBox_CH6_CurveVisible.Checked = !ch_source.CurveIsVisible;
      checkBox_CH6_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH6_CurveVisible_CheckedChanged);
      expandablePanel_CH6_LoadTitleText();
    }
    /// <summary>
    /// The title is the localized label plus "6", with the selected source after a full-width colon
    /// when one exists.
    /// </summary>
    private void expandablePanel_CH6_LoadTitleText(){
      string txtTitile = this.GetUiText("OSC_CH_Channel") + "6";
      expandablePanel_CH6.TitleText = txtTitile;
      if(comboBox_CH6_DataSource.SelectedItem != null){
        expandablePanel_CH6.TitleText = txtTitile + "： " + comboBox_CH6_DataSource.SelectedItem.ToString();
      }
    }
    /// <summary>
    /// Moves focus to the hovered box unless it already has it.
    /// </summary>
    private void ComboBox_CH6_DataSource_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH6_DataSource.Focused){ comboBox_CH6_DataSource.Focus();}
    }
    private void ComboBox_CH6_Offset_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH6_Offset.Focused){ comboBox_CH6_Offset.Focus();}
    }
    private void ComboBox_CH6_Scale_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH6_Scale.Focused){ comboBox_CH6_Scale.Focus();}
    }
    /// <summary>
    /// Writes the chosen parameter's U32ID into run-setup channel 6 and refreshes the title; a null
    /// parameter or missing channel changes nothing.
    /// </summary>
    private void ComboBox_CH6_DataSource_SelectionChangeCommitted(Object sender, EventArgs e){
      if(this.theOscData_Active == null){ return;}
      DriveOscChParamManager pManager = this.theOscData_Active.ChParamManager;
      DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
      DriveOscChannelsSetup chSetup_Run = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
      int txtIdx = comboBox_CH6_DataSource.SelectedIndex;
      DriveOscChParam pSource = pManager.GetChParamByIdx(txtIdx);
      if(pSource == null){ return;}
      int chIdx = 5;
      DriveOscChannel ch_active = chSetup_Run.GetChannel(chIdx);
      if(ch_active == null){ return;}
      ch_active.DataSourceId = pSource.U32ID;
      expandablePanel_CH6_LoadTitleText();
      // Matches only when TrigerChannelNo is 6; the trigger data type is then replaced with the
      // new source's type and its box reloaded.
      if((trigerSetup.TrigerChannelNo) == chIdx + 1){
        trigerSetup.TrigerChDataType = pSource.DataType;
        this.comboBox_TrigerDataType_Load();
      }
    }
    /// <summary>
    /// Shows a channel's offset without running TextChanged, so nothing is written back or redrawn.
    /// </summary>
    private void ComboxBox_CH6_Offset_ReloadText(DriveOscChannel ch){
      comboBox_CH6_Offset.TextChanged -= new EventHandler(this.ComboBox_CH6_Offset_TextChanged);
      string txtItem = ch.YOffset.ToString();
      if(ch.YOffset > 0){
        txtItem = "+" + txtItem;
      }
      comboBox_CH6_Offset.Text = txtItem;
      comboBox_CH6_Offset.TextChanged += new EventHandler(this.ComboBox_CH6_Offset_TextChanged);
    }
    /// <summary>
    /// Blank or unparseable text is flagged in dark orange and ignored. An integer such as "-4" is
    /// stored as the channel 6 offset in OscSetup_Data, and the graph is redrawn.
    /// </summary>
    private void ComboBox_CH6_Offset_TextChanged(Object sender, EventArgs e){
      string txtSource = comboBox_CH6_Offset.Text;
      if(String.IsNullOrWhiteSpace(txtSource)){
        comboBox_CH6_Offset.BackColor = Color.DarkOrange;
        return;
      }
      int yOffset = 0;
      if( ! Int32.TryParse(txtSource, out yOffset)){
        comboBox_CH6_Offset.BackColor = Color.DarkOrange;
        return;
      }
      comboBox_CH6_Offset.BackColor = Color.White;
      int chIdx = 5;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch != null){
        ch.YOffset = yOffset;
        this.graphPane_Show();
      }
    }
    /// <summary>
    /// A zero or negative scale, which the handler below would reject, is not put into the box.
    /// </summary>
    private void ComboxBox_CH6_Scale_ReloadText(DriveOscChannel ch){
      if(ch.YScale > 0.0f){
        comboBox_CH6_Scale.TextChanged -= new EventHandler(this.ComboBox_CH6_Scale_TextChanged);
        comboBox_CH6_Scale.Text = ch.YScale.ToString();
        comboBox_CH6_Scale.TextChanged += new EventHandler(this.ComboBox_CH6_Scale_TextChanged);
      }
    }
    /// <summary>
    /// Text such as "2" parses to 2.0 and is stored. Values below 1e-12 are flagged like
    /// unparseable text, and the stored scale stays as it was.
    /// </summary>
    private void ComboBox_CH6_Scale_TextChanged(Object sender, EventArgs e){
      string txtSource = comboBox_CH6_Scale.Text;
      if(String.IsNullOrWhiteSpace(txtSource)){
        comboBox_CH6_Scale.BackColor = Color.DarkOrange;
        return;
      }
      float yScale = 0.0f;
      if( ! Single.TryParse(txtSource, out yScale)){
        comboBox_CH6_Scale.BackColor = Color.DarkOrange;
        return;
      }
      if(yScale < 1e-12f){
        comboBox_CH6_Scale.BackColor = Color.DarkOrange;
        return;
      }
      comboBox_CH6_Scale.BackColor = Color.White;
      int chIdx = 5;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch != null){
        ch.YScale = yScale;
        this.graphPane_Show();
      }
    }
    /// <summary>
    /// Stores the inverse of the check state as the channel 6 visibility and redraws.
    /// </summary>
    private void CheckBox_CH6_CurveVisible_CheckedChanged(Object sender, EventArgs e){
      if(this.theOscData_Active == null){ return;}
      int chIdx = 5;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch == null){ return;}
      ch.CurveIsVisible = ! checkBox_CH6_CurveVisible.Checked;
      this.graphPane_Show();
    }
    #endregion

    #region 数据通道7
    /// <summary>
    /// Fills the channel 7 panel at index 6. Each combo box is cleared and refilled, its value is
    /// set while its handlers are detached, and the handlers are then reattached.
    /// </summary>
    private void expandablePanel_CH7_Load(){
      if(this.theOscData_Active == null){ return;}
      int chIdx = 6;
      DriveOscChParamManager pManager = this.theOscData_Active.ChParamManager;
      DriveOscChannel ch_active = this.theOscData_Active.OscSetup_Run.ChannelsSetup.GetChannel(chIdx);
      if(ch_active == null){ return;}
      comboBox_CH7_DataSource.MouseEnter -= new EventHandler(this.ComboBox_CH7_DataSource_MouseEnter);
      comboBox_CH7_DataSource.SelectionChangeCommitted -= new EventHandler(this.ComboBox_CH7_DataSource_SelectionChangeCommitted);
      string[] items = pManager.GetChParamTextItems();
      comboBox_CH7_DataSource.Items.Clear();
      comboBox_CH7_DataSource.Items.AddRange(items);
      // SelectionChangeCommitted is detached here, so selecting the stored source does not write
      // it back to the run setup.
      int txtIdx = pManager.ChParamIndex(ch_active.DataSourceId);
      if(txtIdx >= 0){
        comboBox_CH7_DataSource.SelectedIndex = txtIdx;
      }
      comboBox_CH7_DataSource.MouseEnter += new EventHandler(this.ComboBox_CH7_DataSource_MouseEnter);
      comboBox_CH7_DataSource.SelectionChangeCommitted += new EventHandler(this.ComboBox_CH7_DataSource_SelectionChangeCommitted);
      DriveOscChannel ch_source = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch_source == null){ return;}
      label_CH7_Indicator.BackColor = ch_source.ChColor;
      label_CH7_Indicator.ForeColor = Color.Black;
      label_CH7_Offset.Text = this.GetUiText("OSC_CH_VericalOffset");
      comboBox_CH7_Offset.MouseEnter -= new EventHandler(this.ComboBox_CH7_Offset_MouseEnter);
      comboBox_CH7_Offset.TextChanged -= new EventHandler(this.ComboBox_CH7_Offset_TextChanged);
      items = DriveOscHelper.GetChannelYOffsetItems();
      comboBox_CH7_Offset.Items.Clear();
      comboBox_CH7_Offset.Items.AddRange(items);
      // A zero offset shows as "0" with no sign, since only values above zero get the plus.
      string txtItem = ch_source.YOffset.ToString();
      if(ch_source.YOffset > 0){
        txtItem = "+" + txtItem;
      }
      comboBox_CH7_Offset.Text = txtItem;
      comboBox_CH7_Offset.MouseEnter += new EventHandler(this.ComboBox_CH7_Offset_MouseEnter);
      comboBox_CH7_Offset.TextChanged += new EventHandler(this.ComboBox_CH7_Offset_TextChanged);
      label_CH7_Scale.Text = this.GetUiText("OSC_CH_VericalScale");
      comboBox_CH7_Scale.MouseEnter -= new EventHandler(this.ComboBox_CH7_Scale_MouseEnter);
      comboBox_CH7_Scale.TextChanged -= new EventHandler(this.ComboBox_CH7_Scale_TextChanged);
      items = DriveOscHelper.GetChannelYScaleItems();
      comboBox_CH7_Scale.Items.Clear();
      comboBox_CH7_Scale.Items.AddRange(items);
      comboBox_CH7_Scale.Text = ch_source.YScale.ToString();
      comboBox_CH7_Scale.MouseEnter += new EventHandler(this.ComboBox_CH7_Scale_MouseEnter);
      comboBox_CH7_Scale.TextChanged += new EventHandler(this.ComboBox_CH7_Scale_TextChanged);
      checkBox_CH7_CurveVisible.Text = this.GetUiText("OSC_CH_CurveVisible");
      checkBox_CH7_CurveVisible.CheckedChanged -= new EventHandler(this.CheckBox_CH7_CurveVisible_CheckedChanged);
      checkBox_CH7_CurveVisible.Checked = !ch_source.CurveIsVisible;
      checkBox_CH7_CurveVisible.CheckedChanged += new EventHandler(this.CheckBox_CH7_CurveVisible_CheckedChanged);
      expandablePanel_CH7_LoadTitleText();
    }
    /// <summary>
    /// Title is the label plus "7", with the selected source appended when present.
    /// </summary>
    private void expandablePanel_CH7_LoadTitleText(){
      string txtTitile = this.GetUiText("OSC_CH_Channel") + "7";
      expandablePanel_CH7.TitleText = txtTitile;
      if(comboBox_CH7_DataSource.SelectedItem != null){
        expandablePanel_CH7.TitleText = txtTitile + "： " + comboBox_CH7_DataSource.SelectedItem.ToString();
      }
    }
    private void ComboBox_CH7_DataSource_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH7_DataSource.Focused){ comboBox_CH7_DataSource.Focus();}
    }
    private void ComboBox_CH7_Offset_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH7_Offset.Focused){ comboBox_CH7_Offset.Focus();}
    }
    private void ComboBox_CH7_Scale_MouseEnter(Object sender, EventArgs e){
      if ( ! comboBox_CH7_Scale.Focused){ comboBox_CH7_Scale.Focus();}
    }
    /// <summary>
    /// Stores the chosen parameter's U32ID as the source of run-setup channel 7 and updates the
    /// title.
    /// </summary>
    private void ComboBox_CH7_DataSource_SelectionChangeCommitted(Object sender, EventArgs e){
      if(this.theOscData_Active == null){ return;}
      DriveOscChParamManager pManager = this.theOscData_Active.ChParamManager;
      DriveOscTrigerSetup trigerSetup = this.theOscData_Active.OscSetup_Run.TrigerSetup;
      DriveOscChannelsSetup chSetup_Run = this.theOscData_Active.OscSetup_Run.ChannelsSetup;
      int txtIdx = comboBox_CH7_DataSource.SelectedIndex;
      DriveOscChParam pSource = pManager.GetChParamByIdx(txtIdx);
      if(pSource == null){ return;}
      int chIdx = 6;
      DriveOscChannel ch_active = chSetup_Run.GetChannel(chIdx);
      if(ch_active == null){ return;}
      ch_active.DataSourceId = pSource.U32ID;
      expandablePanel_CH7_LoadTitleText();
      // With TrigerChannelNo 7 and chIdx 6, the check matches and the trigger data type is reset
      // to the new source's DataType.
      if((trigerSetup.TrigerChannelNo) == chIdx + 1){
        trigerSetup.TrigerChDataType = pSource.DataType;
        this.comboBox_TrigerDataType_Load();
      }
    }
    /// <summary>
    /// Refreshes the channel 7 offset text with TextChanged detached.
    /// </summary>
    private void ComboxBox_CH7_Offset_ReloadText(DriveOscChannel ch){
      comboBox_CH7_Offset.TextChanged -= new EventHandler(this.ComboBox_CH7_Offset_TextChanged);
      string txtItem = ch.YOffset.ToString();
      if(ch.YOffset > 0){
        txtItem = "+" + txtItem;
      }
      comboBox_CH7_Offset.Text = txtItem;
      comboBox_CH7_Offset.TextChanged += new EventHandler(this.ComboBox_CH7_Offset_TextChanged);
    }
    /// <summary>
    /// Only a whole-number text changes the channel 7 offset; anything else is flagged dark orange
    /// and leaves the stored value alone.
    /// </summary>
    private void ComboBox_CH7_Offset_TextChanged(Object sender, EventArgs e){
      string txtSource = comboBox_CH7_Offset.Text;
      if(String.IsNullOrWhiteSpace(txtSource)){
        comboBox_CH7_Offset.BackColor = Color.DarkOrange;
        return;
      }
      int yOffset = 0;
      if( ! Int32.TryParse(txtSource, out yOffset)){
        comboBox_CH7_Offset.BackColor = Color.DarkOrange;
        return;
      }
      comboBox_CH7_Offset.BackColor = Color.White;
      int chIdx = 6;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch != null){
        ch.YOffset = yOffset;
        this.graphPane_Show();
      }
    }
    /// <summary>
    /// Leaves the text unchanged unless the scale is above zero.
    /// </summary>
    private void ComboxBox_CH7_Scale_ReloadText(DriveOscChannel ch){
      if(ch.YScale > 0.0f){
        comboBox_CH7_Scale.TextChanged -= new EventHandler(this.ComboBox_CH7_Scale_TextChanged);
        comboBox_CH7_Scale.Text = ch.YScale.ToString();
        comboBox_CH7_Scale.TextChanged += new EventHandler(this.ComboBox_CH7_Scale_TextChanged);
      }
    }
    /// <summary>
    /// Parses the scale and requires at least 1e-12 before storing it in channel 7 and redrawing.
    /// </summary>
    private void ComboBox_CH7_Scale_TextChanged(Object sender, EventArgs e){
      string txtSource = comboBox_CH7_Scale.Text;
      if(String.IsNullOrWhiteSpace(txtSource)){
        comboBox_CH7_Scale.BackColor = Color.DarkOrange;
        return;
      }
      float yScale = 0.0f;
      if( ! Single.TryParse(txtSource, out yScale)){
        comboBox_CH7_Scale.BackColor = Color.DarkOrange;
        return;
      }
      if(yScale < 1e-12f){
        comboBox_CH7_Scale.BackColor = Color.DarkOrange;
        return;
      }
      comboBox_CH7_Scale.BackColor = Color.White;
      int chIdx = 6;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch != null){
        ch.YScale = yScale;
        this.graphPane_Show();
      }
    }
    /// <summary>
    /// Unchecked means visible, checked means hidden; the graph is redrawn after each change.
    /// </summary>
    private void CheckBox_CH7_CurveVisible_CheckedChanged(Object sender, EventArgs e){
      if(this.theOscData_Active == null){ return;}
      int chIdx = 6;
      DriveOscChannel ch = this.theOscData_Active.OscSetup_Data.ChannelsSetup.GetChannel(chIdx);
      if(ch == null){ return;}
      ch.CurveIsVisible = ! checkBox_CH7_CurveVisible.Checked;
      this.graphPane_Show();
    }
    #endregion
  }
}
