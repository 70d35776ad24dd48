/*
 * Hosts an encoder settings page where the user picks an encoder type, sees only the input rows
 * that type needs, and moves values between those inputs and the wizard data's parameter buffers.
 * Attach must be called first to supply the drive, wizard and axis objects and to refill the type
 * list for the drive series; until then LoadParameters does nothing and WriteParameters_Update
 * returns false. Choosing a type goes through changeParamState, which hides every row via
 * invisible_CaseUpdate and lets one layout method show the needed rows, stacked 44 pixels apart
 * from the three initp points, while graph_Encoder is redrawn for the same type. LoadParameters
 * decodes buffer values into the inputs. WriteParameters_Update validates only the visible inputs,
 * encodes them into buffers, records each written track ID and reports the outcome through the
 * status events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.MotorFile;
using ServoLib;
using ServoLib.Data;
using System.IO;
using ServoLib.UI.LanguageX;

namespace ServoLib.UI.MotorX
{
    public partial class MotorEncoderControl : UserControl
    {
        /// <summary>
        /// Signature shared by the four status events; the messages raised in this class are
        /// strings already looked up through GetCommonString.
        /// </summary>
        public delegate void ShowMessage(string message);

        /// <summary>
        /// Set by Attach and null before it; CheckParameters_Update and LoadParameters stop at once
        /// while any of these three is still null.
        /// </summary>
        ServoLib.Data.AxisInfo theAxisInfo = null;
        IXRANEX.ProductInfo.Drive.DriveInfo theDrvInfo = null;
        MotorWizardDataX theWizardData = null;

        /// <summary>
        /// Passed to MotorDynamicHelper both to build the type list and to map between list
        /// position and stored type code, so the list and the mapping must use the same class. The
        /// constructor fills the list with this default before Attach runs, and Attach rebuilds it
        /// with the drive's class.
        /// </summary>
        uint motorTypeClass = 1; //1 Basic; 2 Plus; 3 Resolver
        /// <summary>
        /// Top slot of the label column. Layout methods put the first visible row at
        /// initp1/initp2/initp3 and each later row 44 pixels lower, so labels land at 27, 71, 115
        /// and 159, matching the designer rows.
        /// </summary>
        Point initp1 = new Point(30, 27);
        /// <summary>
        /// Top slot of the input column; inputs stack at 28, 72, 116 and 160.
        /// </summary>
        Point initp2 = new Point(156, 28);
        /// <summary>
        /// Top slot of the unit column; unit labels stack at 34, 78, 122 and 166.
        /// </summary>
        Point initp3 = new Point(274, 34);

        public event ShowMessage ShowErrorMessage;
        /// <summary>
        /// Raises the event only when a handler is subscribed, so firing it with no listener does
        /// nothing instead of throwing a NullReferenceException.
        /// </summary>
        protected void Status_ShowErrorMessage(string message)
        {
            if (ShowErrorMessage != null)
            {
                ShowErrorMessage(message);
            }
        }

        public event ShowMessage ShowOkMessage;
        /// <summary>
        /// Raised by CheckParameters_Update when every visible input has passed its check.
        /// </summary>
        protected void Status_ShowOKMessage(string message)
        {
            if (ShowOkMessage != null)
            {
                ShowOkMessage(message);
            }
        }

        public event ShowMessage ShowWarningMessage;
        /// <summary>
        /// Raised by CheckParameters_Update when at least one input was coloured as invalid.
        /// </summary>
        protected void Status_ShowWarningMessage(string message)
        {
            if (ShowWarningMessage != null)
            {
                ShowWarningMessage(message);
            }
        }

        public event ShowMessage ShowNormalMessage;
        /// <summary>
        /// Same null-guarded pattern as the other three raisers.
        /// </summary>
        protected void Status_ShowNormalMessage(string message)
        {
            if (ShowNormalMessage != null)
            {
                ShowNormalMessage(message);
            }
        }


        /// <summary>
        /// Binds the control to one drive, wizard data set and axis, and must run before
        /// LoadParameters or WriteParameters_Update. The series checks run in order and the first
        /// match sets the class; a drive that matches none keeps the previous class, which is 1 on
        /// a fresh control.
        /// </summary>
        public void Attach(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, MotorWizardDataX wizardData, ServoLib.Data.AxisInfo axisInfo)
        {
            this.theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            this.theWizardData = wizardData;

            if (theDrvInfo.Is620BasicSeries())
            {
                motorTypeClass = 1;
            }
            else if (theDrvInfo.Is620PlusSeries())
            {
                motorTypeClass = 2;
            }
            else if (theDrvInfo.Is620ResolverSeries())
            {
                motorTypeClass = 3;
            }

            // Clearing the list also drops any selection, so LoadParameters has to run after
            // Attach to reselect the stored type and rebuild the row layout.
            comboBox_EncoderType.Items.Clear();
            comboBox_EncoderType.Items.AddRange(MotorDynamicHelper.GetEncoderTypeItems(motorTypeClass));
        }

        public MotorEncoderControl()
        {
            // InitializeComponent must come first because Initialize fills and moves the controls
            // it creates.
            InitializeComponent();
            Initialize();
            // The handlers are attached only after Initialize, so filling the lists and setting
            // default selections there does not run the layout or checkbox logic.
            comboBox_EncoderType.SelectedIndexChanged += new EventHandler(comboBox_EncoderType_SelectionChange);
            button_ShowTerminal.Click += new EventHandler(button_MouseClick);
            checkBox_MultiSingleWatch.CheckedChanged += new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);

        }

        /// <summary>
        /// Toggles the multi-turn row in the layout that shows this checkbox (KR_CaseUpdate) and
        /// does nothing while the checkbox is hidden. Checked shows the single-turn combo row and
        /// the multi-turn textbox row and puts the checkbox one row below them. Unchecked keeps
        /// only the combo row, so the checkbox moves up to 28 + 44 = 72.
        /// </summary>
        private void CheckBox_MultiSingleWatch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_MultiSingleWatch.Visible)
            {
                if (checkBox_MultiSingleWatch.Checked)
                {
                    label_EncoderSingleTurnBitNumber2.Visible = true;
                    label_EncoderTurnBitNumber2.Visible = true;
                    comboBox_EncoderSingleTurnBitNumber2.Visible = true;
                    textBox_EncoderTurnBitNumber2.Visible = true;
                    label_Unit2_2.Visible = true;
                    label_Unit3_2.Visible = true;

                    label_EncoderSingleTurnBitNumber2.Location = initp1;
                    comboBox_EncoderSingleTurnBitNumber2.Location = initp2;
                    label_Unit2_2.Location = initp3;
                    // Example: with the combo at top 28, the multi-turn textbox goes to 72 and the
                    // checkbox to 116.
                    label_EncoderTurnBitNumber2.Top = label_EncoderSingleTurnBitNumber2.Top + 44;
                    textBox_EncoderTurnBitNumber2.Top = comboBox_EncoderSingleTurnBitNumber2.Top + 44;
                    label_Unit3_2.Top = label_Unit2_2.Top + 44;
                    checkBox_MultiSingleWatch.Top = textBox_EncoderTurnBitNumber2.Top + 44;

                    // Re-checking by hand always restarts the multi-turn count at 16 and drops
                    // whatever value was loaded or typed. KR_CaseUpdate detaches this handler when
                    // it sets Checked itself, so loaded values survive there.
                    textBox_EncoderTurnBitNumber2.Text = 16.ToString();
                }
                else if (!checkBox_MultiSingleWatch.Checked)
                {
                    label_EncoderSingleTurnBitNumber2.Visible = true;
                    label_EncoderTurnBitNumber2.Visible = false;
                    comboBox_EncoderSingleTurnBitNumber2.Visible = true;
                    textBox_EncoderTurnBitNumber2.Visible = false;
                    label_Unit2_2.Visible = true;
                    label_Unit3_2.Visible = false;

                    label_EncoderSingleTurnBitNumber2.Location = initp1;
                    comboBox_EncoderSingleTurnBitNumber2.Location = initp2;
                    label_Unit2_2.Location = initp3;
                    checkBox_MultiSingleWatch.Top = comboBox_EncoderSingleTurnBitNumber2.Top + 44;
                }
            }
        }

        private void Initialize()
        {
            // Captions are localized before anything else so every later list and row uses
            // translated text.
            LoadUiText();
            // Double buffering reduces flicker when many rows are hidden, shown and moved at once.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.Dock = DockStyle.Fill;

            //1.add items
            string[] strItemAry;

            // At construction motorTypeClass still holds its default, so this list stands only
            // until Attach rebuilds it.
            strItemAry = MotorDynamicHelper.GetEncoderTypeItems(motorTypeClass);
            comboBox_EncoderType.Items.Clear();
            comboBox_EncoderType.Items.AddRange(strItemAry);

            // The designer's clock items are replaced by the helper's list.
            strItemAry = MotorDynamicHelper.GetClockFrequencyItems();
            comboBox_ClockFrequency.Items.Clear();
            comboBox_ClockFrequency.Items.AddRange(strItemAry);
            // Selects the last item as the default; if the helper returned an empty array, Length
            // - 1 is -1, which leaves no selection instead of throwing.
            comboBox_ClockFrequency.SelectedIndex = strItemAry.Length - 1;  

            // The order matters: CheckParameters_Update stores SelectedIndex as the code format (0
            // binary, 1 Gray code), and LoadParameters maps 0 and 1 back to these positions.
            strItemAry = new string[] {
            GetCommonString("Motor_Binary"),
            GetCommonString("Motor_GrayCode") };
            comboBox_CodeFormat.Items.Clear();
            comboBox_CodeFormat.Items.AddRange(strItemAry);
            comboBox_CodeFormat.SelectedIndex = 0;

            // There is only one choice, and its index 0 is the value CheckParameters_Update writes
            // for the excitation frequency.
            strItemAry = new string[] { ("10KHz") };
            comboBox_ExcitationFrequency.Items.Clear();
            comboBox_ExcitationFrequency.Items.AddRange(strItemAry);
            comboBox_ExcitationFrequency.SelectedIndex = 0;

            // Starts with no selection, so a visible single-turn combo fails validation until the
            // user picks an item. The optional layout methods refill this list for each type.
            strItemAry = new string[] { ("17") , ("23") };
            comboBox_EncoderSingleTurnBitNumber2.Items.Clear();
            comboBox_EncoderSingleTurnBitNumber2.Items.AddRange(strItemAry);
            comboBox_EncoderSingleTurnBitNumber2.SelectedIndex = -1;

            // On write the selected text is parsed with ushort.Parse, so every entry must be
            // digits in the range 0 to 65535; 16384 fits.
            strItemAry = new string[] { "16384" };
            comboBox_Resolution.Items.Clear();
            comboBox_Resolution.Items.AddRange(strItemAry);
            comboBox_Resolution.SelectedIndex = -1;

            //MouseHover
            pictureBox_help.Image = Resource.help;
            // The hover handlers are wired after the help icon's image is assigned.
            this.InitializeMouseHover();
        }


        /// <summary>
        /// A cleared selection gives a null item and is ignored. Both the layout switch and the
        /// terminal graph are keyed on the displayed, localized text, so list items must equal the
        /// GetCommonString values that changeParamState compares against.
        /// </summary>
        private void comboBox_EncoderType_SelectionChange(object sender, EventArgs e)
        {
            if (comboBox_EncoderType.SelectedItem == null)
            {
                return;
            }
            changeParamState(comboBox_EncoderType.SelectedItem.ToString());
            this.graph_Encoder.SetEncoderTerminalDict(comboBox_EncoderType.SelectedItem.ToString());
        }

        /// <summary>
        /// Shows the same terminal graph in a separate 730 by 420 modal window. ShowDialog blocks
        /// until the user closes it, and nothing happens when no type is selected.
        /// </summary>
        private void button_MouseClick(object sender, EventArgs e)
        {
            if (comboBox_EncoderType.SelectedItem == null)
            {
                return;
            }
            Form f = new Form();
            f.Size = new Size(730, 420);
            Graph_Encoder test= new Graph_Encoder();
            test.SetEncoderTerminalDict(comboBox_EncoderType.SelectedItem.ToString());
            test.Dock = DockStyle.Fill;
            f.Controls.Add(test);
            f.ShowDialog();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized strings; rows with the same
        /// meaning, such as both single-turn labels, use the same key.
        /// </summary>
        private void LoadUiText()
        {
            label_EncoderType.Text = GetCommonString("Motor_EncoderType");
            label_EncoderResolution.Text = GetCommonString("Motor_EncoderResolution");
            label_CodeFormat.Text = GetCommonString("Motor_CodedFormat");
            label_ClockFrequency.Text = GetCommonString("Motor_ClockFrequency");
            label_EncoderSingleTurnBitNumber.Text = GetCommonString("Motor_SingleTurnBit");
            label_EncoderTurnBitNumber.Text = GetCommonString("Motor_MultiturnDigits");
            label_ExcitationFrequency.Text = GetCommonString("Motor_ExcitationFrequency");
            label_Unit2.Text = GetCommonString("Motor_Unit_bit");
            label_Unit3.Text = GetCommonString("Motor_Unit_bit");

            label_EncoderSingleTurnBitNumber2.Text = GetCommonString("Motor_SingleTurnBit");
            label_EncoderTurnBitNumber2.Text = GetCommonString("Motor_MultiturnDigits");
            label_Unit2_2.Text = GetCommonString("Motor_Unit_bit");
            label_Unit3_2.Text = GetCommonString("Motor_Unit_bit");
            label_Resolution.Text = GetCommonString("Motor_Resolution");
            label_Unit1_2.Text = GetCommonString("Motor_Unit_PLS");
            checkBox_MultiSingleWatch.Text = GetCommonString("Motor_MultTurnWatch");
            checkBox_EnableHALLSelfLearn.Text = GetCommonString("Motor_EnableHallSelfLearn");

        }

        /// <summary>
        /// Four input boxes and the help icon get tooltips; the combos and checkboxes get none.
        /// </summary>
        private void InitializeMouseHover()
        {
            this.textBox_EncoderResolution.MouseHover += new System.EventHandler(this.textBox_EncoderResolution_MouseHover);
            this.textBox_EncoderSingleTurnBitNumber.MouseHover += new System.EventHandler(this.textBox_EncoderSingleTurnBitNumber_MouseHover);
            this.textBox_EncoderTurnBitNumber.MouseHover += new System.EventHandler(this.textBox_EncoderTurnBitNumber_MouseHover);
            this.textBox_EncoderTurnBitNumber2.MouseHover += new System.EventHandler(TextBox_EncoderTurnBitNumber2_MouseHover);
            this.pictureBox_help.MouseHover += new System.EventHandler(help_MouseHover);
        }

        /// <summary>
        /// Each hover builds a ToolTip and attaches the HALL self-learn note to the help icon. The
        /// tip appears after 500 ms, stays for 5 seconds, and shows even when the form is not
        /// active.
        /// </summary>
        private void help_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(this.pictureBox_help, GetCommonString("Motor_NoteHAllSelfLearn"));
        }
        /// <summary>
        /// Same timing as the other hover handlers; the second multi-turn box reuses the multi-turn
        /// note.
        /// </summary>
        private void TextBox_EncoderTurnBitNumber2_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(this.textBox_EncoderTurnBitNumber2, GetCommonString("Motor_NoteTurnsBit"));
        }

        /// <summary>
        /// Shows the note for the pulse-count resolution input.
        /// </summary>
        private void textBox_EncoderResolution_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;

            tip.SetToolTip(this.textBox_EncoderResolution, GetCommonString("Motor_NoteEncoderResolution"));
        }
        /// <summary>
        /// Shows the single-turn note; the input is a bit count, from which CheckParameters_Update
        /// derives a per-turn count.
        /// </summary>
        private void textBox_EncoderSingleTurnBitNumber_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(this.textBox_EncoderSingleTurnBitNumber, GetCommonString("Motor_NoteSingleTurnBit"));

        }

        /// <summary>
        /// The plain multi-turn box shares its note key with the second multi-turn box.
        /// </summary>
        private void textBox_EncoderTurnBitNumber_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 500;
            tip.ShowAlways = true;
            tip.SetToolTip(this.textBox_EncoderTurnBitNumber, GetCommonString("Motor_NoteTurnsBit"));

        }

        /// <summary>
        /// Public entry for the wizard. It returns true only when the control is attached and every
        /// visible input passed; on false, inputs that were valid may already have been written.
        /// </summary>
        public bool WriteParameters_Update()
        {
            return this.CheckParameters_Update();
        }

        /// <summary>
        /// Walks through the encoder parameters one at a time. For each, it looks up the buffer by
        /// track ID and skips it silently when the buffer is missing or its input is hidden;
        /// otherwise it validates the input, copies the encoded value into WriteBuffer and appends
        /// the track ID. Invalid inputs (or their marker labels) turn orange, and checking carries
        /// on, so every bad input is coloured in one pass.
        /// </summary>
        private bool CheckParameters_Update()
        {
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return false;
            }

            // Every track ID is (parameter number + axis base) * 100 + sub-index. With base 0,
            // sub-index 1 of parameter 1605 is 160501; with base 10 it becomes 161501.
            uint ax_base = theAxisInfo.PnAddrBase;
            // Prepares theParameterTrackIDList for this axis before the checks below append to it.
            theWizardData.initilizeTrackIDList((ushort)ax_base);

            Boolean containsError = false;

            Color colorNormal = Color.White;
            Color colorError = Color.Orange;
            Color colorGray = Color.DarkGray;

            UInt32 trackID = (1605 + ax_base) * 100 + 1;
            MotorParamBuffer buffer = theWizardData.GetMotorParamByID(trackID);
            // A null buffer means the wizard data has no such parameter; it is skipped and does
            // not count as an error.
            if (buffer != null)
            {
                ushort encoderType;

                // Converts the list position into the stored type code for this class. A result of
                // 0, for example when nothing is selected, is treated as invalid.
                encoderType = MotorDynamicHelper.GetEncoderTypeValue(comboBox_EncoderType.SelectedIndex, motorTypeClass);

                if (encoderType == 0)
                {
                    // label1 is the small 10 by 25 marker beside the type combo; it carries the
                    // error colour because the combo itself is not recoloured.
                    label1.BackColor = colorError;
                    containsError = true;
                }
                else
                {
                    label1.BackColor = SystemColors.Control;
                    byte[] bytes = BitConverter.GetBytes(encoderType);
                    // Copies buffer.ByteSize bytes of the value in the machine's byte order (low
                    // byte first on x86). ByteSize must not exceed the bytes produced, two here,
                    // or Array.Copy throws.
                    Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                    theWizardData.theParameterTrackIDList.Add(trackID);
                }
            }

            // Three branches run in order: the plain multi-turn box when it is visible; otherwise
            // the second box when the checkbox is checked; otherwise a zero when the checkbox is
            // shown but unchecked. At most one of them writes.
            trackID = (1605 + ax_base) * 100 + 2;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null && textBox_EncoderTurnBitNumber.Visible)
            {
                if (!String.IsNullOrEmpty(textBox_EncoderTurnBitNumber.Text))
                {
                    int temp;
                    if (int.TryParse(textBox_EncoderTurnBitNumber.Text, out temp))
                    {
                        // Accepts 0 to 32 bits. "16" writes the bytes 0x10 0x00, while "33", "-1",
                        // non-numeric text or an empty box mark the input orange.
                        if (temp > 32 || temp<0)
                        {
                            textBox_EncoderTurnBitNumber.BackColor = colorError;
                            containsError = true;
                        }
                        else
                        {
                            textBox_EncoderTurnBitNumber.BackColor = colorNormal;
                            byte[] bytes = BitConverter.GetBytes((ushort)temp);
                            Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                            theWizardData.theParameterTrackIDList.Add(trackID);
                        }
                    }
                    else
                    {
                        textBox_EncoderTurnBitNumber.BackColor = colorError;
                        containsError = true;
                    }
                }
                else
                {
                    textBox_EncoderTurnBitNumber.BackColor = colorError;
                    containsError = true;
                }
            }
            else if (buffer != null && checkBox_MultiSingleWatch.Checked && textBox_EncoderTurnBitNumber2.Visible)
            {
                if (!String.IsNullOrEmpty(textBox_EncoderTurnBitNumber2.Text))
                {
                    byte temp;
                    // byte.TryParse already rejects negatives and anything above 255, so only the
                    // upper limit of 32 remains to check.
                    if (byte.TryParse(textBox_EncoderTurnBitNumber2.Text, out temp))
                    {
                        if (temp > 32)
                        {
                            textBox_EncoderTurnBitNumber2.BackColor = colorError;
                            containsError = true;
                        }
                        else
                        {
                            textBox_EncoderTurnBitNumber2.BackColor = colorNormal;
                            byte[] bytes = BitConverter.GetBytes((ushort)temp);
                            Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                            theWizardData.theParameterTrackIDList.Add(trackID);
                        }
                    }
                    else
                    {
                        textBox_EncoderTurnBitNumber2.BackColor = colorError;
                        containsError = true;
                    }
                }
                else
                {
                    textBox_EncoderTurnBitNumber2.BackColor = colorError;
                    containsError = true;
                }
            }
            else if (buffer != null && checkBox_MultiSingleWatch.Visible && !checkBox_MultiSingleWatch.Checked)
            {
                // An unchecked checkbox means single-turn only, so 0 multi-turn bits are written.
                // On reload, KR_CaseUpdate reads that 0 back as an unchecked box.
                int temp=0;
                byte[] bytes = BitConverter.GetBytes((ushort)temp);
                Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                theWizardData.theParameterTrackIDList.Add(trackID);
            }

            trackID = (1609 + ax_base) * 100 + 1;
            buffer = theWizardData.GetMotorParamByID(trackID);
            // Among the layout methods, only BS_CaseUpdate shows both the clock and code format
            // rows, and EnDAT_CaseUpdate shows only the clock row. Both are written only while a
            // type is selected.
            if (buffer != null && comboBox_ClockFrequency.Visible && comboBox_EncoderType.SelectedIndex != -1)
            {
                // The helper turns the list position into the stored frequency code.
                ushort clockFre = MotorDynamicHelper.GetClockFrequencyIndexValue(comboBox_ClockFrequency.SelectedIndex);

                if (clockFre < 0)
                {
                    label_Unit4.BackColor = colorError;
                    containsError = true;
                }
                else
                {
                    label_Unit4.BackColor = SystemColors.Control;
                    byte[] bytes = BitConverter.GetBytes(clockFre);
                    Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                    theWizardData.theParameterTrackIDList.Add(trackID);
                }
            }

            trackID = (1609 + ax_base) * 100 + 2;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null && comboBox_CodeFormat.Visible && comboBox_EncoderType.SelectedIndex != -1)
            {
                // The list position itself is stored: 0 for binary, 1 for Gray code.
                int codeformat = comboBox_CodeFormat.SelectedIndex;

                if (codeformat < 0)
                {
                    label_Unit5.BackColor = colorError;
                    containsError = true;
                }
                else
                {
                    label_Unit5.BackColor = SystemColors.Control;
                    byte[] bytes = BitConverter.GetBytes((ushort)codeformat);
                    Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                    theWizardData.theParameterTrackIDList.Add(trackID);
                }
            }

            trackID = (1610 + ax_base) * 100 + 1;
            buffer = theWizardData.GetMotorParamByID(trackID);
            // Among the layouts, only Resolver_CaseUpdate shows this row; with its single item
            // selected, the stored value is 0.
            if (buffer != null && comboBox_ExcitationFrequency.Visible)
            {
                int excitaionFre = (ushort)comboBox_ExcitationFrequency.SelectedIndex;
                if (excitaionFre < 0)
                {
                    label_Unit6.BackColor = colorError;
                    containsError = true;
                }
                else
                {
                    label_Unit6.BackColor = SystemColors.Control;
                    byte[] bytes = BitConverter.GetBytes((ushort)excitaionFre);
                    Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                    theWizardData.theParameterTrackIDList.Add(trackID);
                }
            }

            // The four blocks below share this track ID (sub-index 0): the resolution box, the
            // resolver resolution combo, the single-turn box and the single-turn combo. Each
            // layout method that changeParamState calls leaves at most one of these visible, so
            // one block writes the value. With base 0 the ID is 160700.
            trackID = (1607 + ax_base) * 100;
            buffer = theWizardData.GetMotorParamByID(trackID);
            //resolution
            if (buffer != null && textBox_EncoderResolution.Visible)
            {
                if (!String.IsNullOrEmpty(textBox_EncoderResolution.Text))
                {
                    uint temp;
                    if (uint.TryParse(textBox_EncoderResolution.Text, out temp))
                    {

                        if (temp >= 0)
                        {
                            textBox_EncoderResolution.BackColor = colorNormal;
                            // The pulse count is written as 32 bits: 8388608 becomes the bytes 00
                            // 00 80 00.
                            byte[] bytes = BitConverter.GetBytes((UInt32)temp);
                            Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                            theWizardData.theParameterTrackIDList.Add(trackID);
                        }
                        else
                        {
                            textBox_EncoderResolution.BackColor = colorError;
                            containsError = true;
                        }
                    }
                    else
                    {
                        textBox_EncoderResolution.BackColor = colorError;
                        containsError = true;
                    }
                }
                else
                {
                    textBox_EncoderResolution.BackColor = colorError;
                    containsError = true;
                }
            }

            trackID = (1607 + ax_base) * 100;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null && comboBox_Resolution.Visible)
            {
                int resolution;

                resolution = comboBox_Resolution.SelectedIndex;
                if (resolution < 0)
                {
                    this.label_Unit1_2.BackColor = colorError;
                    containsError = true;
                }
                else
                {
                    this.label_Unit1_2.BackColor = SystemColors.Control;
                    // The item text is the count itself: "16384" is written as a 32-bit value, 00
                    // 40 00 00.
                    UInt32 aa = ushort.Parse(comboBox_Resolution.SelectedItem.ToString());
                    byte[] bytes = BitConverter.GetBytes(aa);
                    Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                    theWizardData.theParameterTrackIDList.Add(trackID);
                }
            }

            trackID = (1607 + ax_base) * 100;
            buffer = theWizardData.GetMotorParamByID(trackID);
            // The user enters bits, but the stored value is the per-turn count 2^bits: 23 becomes
            // 1 << 23 = 8388608. Zero stays 0 rather than becoming 1, and the limit of 26
            // (67108864) keeps the shift well inside 32 bits.
            if (buffer != null && textBox_EncoderSingleTurnBitNumber.Visible)
            {
                if (!String.IsNullOrEmpty(textBox_EncoderSingleTurnBitNumber.Text))
                {
                    uint temp;
                    if (uint.TryParse(textBox_EncoderSingleTurnBitNumber.Text, out temp))
                    {

                        if (temp >= 0 && temp <= 26)
                        {
                            textBox_EncoderSingleTurnBitNumber.BackColor = colorNormal;

                            if (temp != 0)
                            {
                                temp = 1u << (int)temp;
                            } 
                            byte[] bytes = BitConverter.GetBytes((UInt32)temp);
                            Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                            theWizardData.theParameterTrackIDList.Add(trackID);
                        }
                        else
                        {
                            textBox_EncoderSingleTurnBitNumber.BackColor = colorError;
                            containsError = true;
                        }
                    }
                    else
                    {
                        textBox_EncoderSingleTurnBitNumber.BackColor = colorError;
                        containsError = true;
                    }
                }
                else
                {
                    textBox_EncoderSingleTurnBitNumber.BackColor = colorError;
                    containsError = true;
                }
            }

            trackID = (1607 + ax_base) * 100;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null && comboBox_EncoderSingleTurnBitNumber2.Visible)
            {
                // When nothing is picked, the unit label is coloured instead of the combo.
                int i = comboBox_EncoderSingleTurnBitNumber2.SelectedIndex;
                if (i < 0)
                {
                    this.label_Unit2_2.BackColor = colorError;
                    containsError = true;
                }
                else
                {
                    this.label_Unit2_2.BackColor = SystemColors.Control;
                    // Same bits-to-count encoding as the single-turn box: "17" stores 131072 and
                    // "26" stores 67108864.
                    UInt32 temp = ushort.Parse(comboBox_EncoderSingleTurnBitNumber2.SelectedItem.ToString());
                    temp = 1u << (int)temp;
                    byte[] bytes = BitConverter.GetBytes(temp);
                    Array.Copy(bytes, buffer.WriteBuffer, buffer.ByteSize);
                    theWizardData.theParameterTrackIDList.Add(trackID);
                }
            }

            // The HALL self-learn flag goes into the wizard data rather than a buffer: 1 when
            // checked, 0 when unchecked, and -1 when the checkbox is hidden, which is the case in
            // every layout except IncreHALL_CaseUpdate.
            if (checkBox_EnableHALLSelfLearn.Visible)
            {
                if (checkBox_EnableHALLSelfLearn.Checked)
                {
                    theWizardData.EnableHallSelfLearn = 1;
                }
                else if (!checkBox_EnableHALLSelfLearn.Checked)
                {
                    theWizardData.EnableHallSelfLearn = 0;
                }

            }
            else
            {
                theWizardData.EnableHallSelfLearn = -1;
            }
///HallSelfLearn
            if (checkBox_EnableHALLSelfLearn.Visible)
            {
                if (checkBox_EnableHALLSelfLearn.Checked)
                {
                    theWizardData.EnableHallSelfLearn = 1;
                }
                else if (!checkBox_EnableHALLSelfLearn.Checked)
                {
                    theWizardData.EnableHallSelfLearn = 0;
                }

            }
            else
            {
                theWizardData.EnableHallSelfLearn = -1;
            }


            // Buffers and track IDs written for valid inputs stay in place even when another input
            // failed.
            if (containsError)
            {
                string message = GetCommonString("Motor_Comm_ParamVerifyError");
                this.Status_ShowWarningMessage(message);
            }
            else
            {
                string message = GetCommonString("Motor_Comm_ParamVerifyOk");
                this.Status_ShowOKMessage(message);
            }

            return !containsError;
        }

        /// <summary>
        /// Works in the opposite direction to CheckParameters_Update. It reads each buffer's
        /// ReadBuffer, decodes the value and selects or fills the matching input, and clears a
        /// combo's selection when the stored value has no item. It returns quietly when the control
        /// is not attached. Hidden inputs are filled as well, so a later type change finds them
        /// populated.
        /// </summary>
        public void LoadParameters()
        {
            Color colorNormal = Color.White;
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
            {
                return;
            }

            uint ax_base = theAxisInfo.PnAddrBase;

            UInt32 trackID = (1605 + ax_base) * 100 + 1;
            MotorParamBuffer buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                // Setting SelectedItem raises SelectedIndexChanged when the selection changes;
                // that runs changeParamState and redraws the graph before the remaining inputs are
                // loaded.
                ushort xuhao = BitConverter.ToUInt16(buffer.ReadBuffer, 0);

                string str = MotorDynamicHelper.GetEncoderTypeText(xuhao, motorTypeClass);

                if (comboBox_EncoderType.Items.Contains(str))
                {
                    comboBox_EncoderType.SelectedItem = str;
                    label1.BackColor = SystemColors.Control;
                }
                else
                {
                    // An unknown code leaves no type selected; the handler ignores the cleared
                    // selection, so the previous row layout stays.
                    comboBox_EncoderType.SelectedIndex = -1;
                }

            }

            trackID = (1605 + ax_base) * 100 + 2;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                // The same count goes into both multi-turn boxes, so whichever box the layout
                // shows holds it.
                UInt16 value = BitConverter.ToUInt16(buffer.ReadBuffer, 0);
                textBox_EncoderTurnBitNumber.Text = value.ToString();
                textBox_EncoderTurnBitNumber2.Text = value.ToString();
                textBox_EncoderTurnBitNumber.BackColor = colorNormal;
                textBox_EncoderTurnBitNumber2.BackColor = colorNormal;
                // The layout is rebuilt now that the stored multi-turn count is in the fields.
                if (comboBox_EncoderType.SelectedItem != null)
                {
                    // KR_CaseUpdate reads the second multi-turn box to set its checkbox. With a
                    // loaded 0, the box now comes up unchecked and the multi-turn row hidden; the
                    // selection event above ran before this text was set.
                    changeParamState(comboBox_EncoderType.SelectedItem.ToString());
                }
            }

            trackID = (1609 + ax_base) * 100 + 1;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                ushort SeId = BitConverter.ToUInt16(buffer.ReadBuffer, 0);

                // The helper maps the stored code back to item text. A code with no matching item
                // leaves the combo empty, which fails the next write.
                string str = MotorDynamicHelper.GetClockFrequencyValueText(SeId);
                if (comboBox_ClockFrequency.Items.Contains(str))
                {
                    comboBox_ClockFrequency.SelectedItem = str;
                    label_Unit4.BackColor = SystemColors.Control;
                }
                else
                {
                    comboBox_ClockFrequency.SelectedIndex = -1;
                }
            }

            trackID = (1609 + ax_base) * 100 + 2;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                ushort aa = BitConverter.ToUInt16(buffer.ReadBuffer, 0);
                // Only 0 and 1 are known code formats; any other value clears the selection.
                if (aa == 0)
                {
                    comboBox_CodeFormat.SelectedIndex = 0;
                    label_Unit5.BackColor = SystemColors.Control;
                }
                else if (aa == 1)
                {
                    comboBox_CodeFormat.SelectedIndex = 1;
                    label_Unit5.BackColor = SystemColors.Control;
                }
                else
                {
                    comboBox_CodeFormat.SelectedIndex = -1;
                }
            }

            trackID = (1610 + ax_base) * 100 + 1;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                ushort aa = BitConverter.ToUInt16(buffer.ReadBuffer, 0);
                if (aa>=0)
                {
                    comboBox_ExcitationFrequency.SelectedIndex = 0;
                    label_Unit6.BackColor = SystemColors.Control;
                }
                else
                {
                    comboBox_ExcitationFrequency.SelectedIndex = -1;

                }
            }

            trackID = (1607 + ax_base) * 100;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                // Read as 32 bits and shown as the raw count; if the value equals a resolver item
                // such as 16384, the combo selects it too.
                UInt32 value = BitConverter.ToUInt32(buffer.ReadBuffer, 0);
                textBox_EncoderResolution.Text = value.ToString();
                textBox_EncoderResolution.BackColor = colorNormal;
                if(comboBox_Resolution.Items.Contains(value.ToString()))
                {
                    comboBox_Resolution.SelectedItem = value.ToString();
                    label_Unit1_2.BackColor = SystemColors.Control;
                }
                else
                {
                    comboBox_Resolution.SelectedIndex = -1;
                }
            }

            trackID = (1607 + ax_base) * 100;
            buffer = theWizardData.GetMotorParamByID(trackID);
            if (buffer != null)
            {
                UInt32 value = BitConverter.ToUInt32(buffer.ReadBuffer, 0);
                if (value != 0)
                {
                    // Turns the stored count back into bits with a base-2 logarithm: 8388608 gives
                    // 23 and 131072 gives 17. A count that is not a power of two is truncated, so
                    // 10000 shows as 13. Zero is kept as 0.
                    value = (UInt32)(Math.Log((Double)value, 2));
                }
                textBox_EncoderSingleTurnBitNumber.Text = value.ToString();
                textBox_EncoderSingleTurnBitNumber.BackColor = colorNormal;
                // Selected only if the bit count is one of the current list's items.
                if (comboBox_EncoderSingleTurnBitNumber2.Items.Contains(value.ToString()))
                {
                    comboBox_EncoderSingleTurnBitNumber2.SelectedItem = value.ToString();
                    label_Unit2_2.BackColor = SystemColors.Control;
                }
                else
                {
                    comboBox_EncoderSingleTurnBitNumber2.SelectedIndex = -1;
                }
           }
        }

        private void changeClockFrequencyItems(string encoderItem)
        {
            string[] strItemAry;

            comboBox_ClockFrequency.Items.Clear();
            
            strItemAry = MotorDynamicHelper.GetClockFrequencyItems();
            comboBox_ClockFrequency.Items.AddRange(strItemAry);
        }

        /// <summary>
        /// Picks a layout by comparing the displayed type text with localized strings; some types
        /// share one layout. A type that matches no branch leaves the previous layout in place.
        /// SuspendLayout and ResumeLayout wrap the changes so panel3 is laid out once.
        /// </summary>
        private void changeParamState(string selectedEncoderType)
        {
            panel3.SuspendLayout();

            if (selectedEncoderType == GetCommonString("Ecoder_Incremental") ||
                selectedEncoderType == GetCommonString("Ecoder_IncrementalSingleHALL"))
            {
                this.IncreHALL_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_IncrementalSaving"))
            {
                this.Incre_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_Nikon"))
            {
                this.Nikon_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_TAMAGAWA_SingleAbs"))
            {
                this.SingleOptional_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_TAMAGAWA_MultiAbs"))
            {
                this.TWGMultiOptional_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_KELI_Abs") ||
                selectedEncoderType == GetCommonString("Ecoder_REAGLE_SingleAbs"))
            {
                KR_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_BISS-C") ||
                        selectedEncoderType == GetCommonString("Ecoder_SSI"))
            {
                this.BS_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_EnDAT"))
            {
                this.EnDAT_CaseUpdate();
            }
            else if (selectedEncoderType == GetCommonString("Ecoder_Rotary"))
            {
                this.Resolver_CaseUpdate();
            }
            panel3.ResumeLayout();
        }

        /// <summary>
        /// Hides every row, unit label, checkbox and the help icon in panel3. Each layout method
        /// calls it first so rows from the previous type do not linger. Because
        /// CheckParameters_Update writes only visible inputs, this also decides which parameters
        /// get written.
        /// </summary>
        private void invisible_CaseUpdate()
        {
            this.label_EncoderResolution.Visible = false;
            this.label_EncoderSingleTurnBitNumber.Visible = false;
            this.label_EncoderTurnBitNumber.Visible = false;
            this.label_EncoderSingleTurnBitNumber2.Visible = false;
            this.label_ClockFrequency.Visible = false;
            this.label_CodeFormat.Visible = false;
            this.label_ExcitationFrequency.Visible = false;
            label_EncoderTurnBitNumber2.Visible = false;
            this.label_Resolution.Visible = false;

            this.textBox_EncoderResolution.Visible = false;
            this.textBox_EncoderSingleTurnBitNumber.Visible = false;
            this.textBox_EncoderTurnBitNumber.Visible = false;
            this.comboBox_EncoderSingleTurnBitNumber2.Visible = false;
            this.comboBox_ClockFrequency.Visible = false;
            this.comboBox_CodeFormat.Visible = false;
            this.comboBox_ExcitationFrequency.Visible = false;
            this.textBox_EncoderTurnBitNumber2.Visible = false;
            this.comboBox_Resolution.Visible = false;

            this.label_Unit1.Visible = false;
            this.label_Unit2.Visible = false;
            this.label_Unit3.Visible = false;
            label_Unit2_2.Visible = false;
            this.label_Unit4.Visible = false;
            this.label_Unit5.Visible = false;
            this.label_Unit6.Visible = false;
            this.label_Unit3_2.Visible = false;
            label_Unit1_2.Visible = false;
            checkBox_MultiSingleWatch.Visible = false;
            checkBox_EnableHALLSelfLearn.Visible = false;
            pictureBox_help.Visible = false;
        }

        /// <summary>
        /// Only the resolution row is shown, in the top slot.
        /// </summary>
        private void Incre_CaseUpdate()
        {
            invisible_CaseUpdate();
            this.label_EncoderResolution.Visible = true;
            this.textBox_EncoderResolution.Visible = true;
            this.label_Unit1.Visible = true;

            this.label_EncoderResolution.Location = initp1;
            this.textBox_EncoderResolution.Location = initp2;
            this.label_Unit1.Location = initp3;
        }

        /// <summary>
        /// Shows the resolution row plus the HALL self-learn checkbox and help icon one row below
        /// it; label_Unit1 at 34 puts both at 78.
        /// </summary>
        private void IncreHALL_CaseUpdate()
        {
            invisible_CaseUpdate();

            this.label_EncoderResolution.Visible = true;
            this.textBox_EncoderResolution.Visible = true;
            this.label_Unit1.Visible = true;
            
            this.checkBox_EnableHALLSelfLearn.Visible = true;
            this.pictureBox_help.Visible = true;

            this.label_EncoderResolution.Location = initp1;
            this.textBox_EncoderResolution.Location = initp2;
            this.label_Unit1.Location = initp3;

            checkBox_EnableHALLSelfLearn.Top = label_Unit1.Top + 44;
            pictureBox_help.Top = label_Unit1.Top + 44;
        }

        private void Single_CaseUpdate()
        {
            invisible_CaseUpdate();
            label_EncoderSingleTurnBitNumber.Visible = true;
            textBox_EncoderSingleTurnBitNumber.Visible = true;
            label_Unit2.Visible = true;

            label_EncoderSingleTurnBitNumber.Location = initp1;
            textBox_EncoderSingleTurnBitNumber.Location = initp2;
            label_Unit2.Location = initp3;
        }

        /// <summary>
        /// Shows the single-turn and multi-turn bit rows; the second row sits 44 pixels lower, with
        /// textboxes at 28 and 72.
        /// </summary>
        private void Nikon_CaseUpdate()
        {
            invisible_CaseUpdate();
            this.label_EncoderSingleTurnBitNumber.Visible = true;
            this.label_EncoderTurnBitNumber.Visible = true;
            this.textBox_EncoderSingleTurnBitNumber.Visible = true;
            this.textBox_EncoderTurnBitNumber.Visible = true;
            this.label_Unit2.Visible = true;
            this.label_Unit3.Visible = true;

            label_EncoderSingleTurnBitNumber.Location = initp1;
            textBox_EncoderSingleTurnBitNumber.Location = initp2;
            label_Unit2.Location = initp3;
            label_EncoderTurnBitNumber.Top = label_EncoderSingleTurnBitNumber.Top + 44;
            textBox_EncoderTurnBitNumber.Top = textBox_EncoderSingleTurnBitNumber.Top + 44; ;
            label_Unit3.Top = label_Unit2.Top + 44;
        }

        /// <summary>
        /// Four rows (single-turn bits, multi-turn bits, clock frequency, code format) with input
        /// tops at 28, 72, 116 and 160.
        /// </summary>
        private void BS_CaseUpdate()
        {
            invisible_CaseUpdate();

            this.label_EncoderSingleTurnBitNumber.Visible = true;
            this.label_EncoderTurnBitNumber.Visible = true;
            this.label_ClockFrequency.Visible = true;
            this.label_CodeFormat.Visible = true;

            this.textBox_EncoderSingleTurnBitNumber.Visible = true;
            this.textBox_EncoderTurnBitNumber.Visible = true;
            this.comboBox_ClockFrequency.Visible = true;
            this.comboBox_CodeFormat.Visible = true;

            this.label_Unit2.Visible = true;
            this.label_Unit3.Visible = true;
            this.label_Unit4.Visible = true;
            this.label_Unit5.Visible = true;

            label_EncoderSingleTurnBitNumber.Location = initp1;
            textBox_EncoderSingleTurnBitNumber.Location = initp2;
            label_Unit2.Location = initp3;
            label_EncoderTurnBitNumber.Top = label_EncoderSingleTurnBitNumber.Top + 44;
            textBox_EncoderTurnBitNumber.Top = textBox_EncoderSingleTurnBitNumber.Top + 44;
            label_Unit3.Top = label_Unit2.Top + 44;
            label_ClockFrequency.Top = label_EncoderTurnBitNumber.Top + 44;
            comboBox_ClockFrequency.Top = textBox_EncoderTurnBitNumber.Top + 44;
            label_Unit4.Top = label_Unit3.Top + 44;
            label_CodeFormat.Top = label_ClockFrequency.Top + 44;
            comboBox_CodeFormat.Top = comboBox_ClockFrequency.Top + 44;
            label_Unit5.Top = label_Unit4.Top + 44;
        }

        /// <summary>
        /// Like BS_CaseUpdate but without the code format row, so the code format is not written
        /// for this layout.
        /// </summary>
        private void EnDAT_CaseUpdate()
        {
            invisible_CaseUpdate();
            this.label_EncoderSingleTurnBitNumber.Visible = true;
            this.label_EncoderTurnBitNumber.Visible = true;
            this.label_ClockFrequency.Visible = true;

            this.textBox_EncoderSingleTurnBitNumber.Visible = true;
            this.textBox_EncoderTurnBitNumber.Visible = true;
            this.comboBox_ClockFrequency.Visible = true;

            this.label_Unit2.Visible = true;
            this.label_Unit3.Visible = true;
            this.label_Unit4.Visible = true;

            label_EncoderSingleTurnBitNumber.Location = initp1;
            textBox_EncoderSingleTurnBitNumber.Location = initp2;
            label_Unit2.Location = initp3;
            label_EncoderTurnBitNumber.Top = label_EncoderSingleTurnBitNumber.Top + 44;
            textBox_EncoderTurnBitNumber.Top = textBox_EncoderSingleTurnBitNumber.Top + 44;
            label_Unit3.Top = label_Unit2.Top + 44;
            label_ClockFrequency.Top = label_EncoderTurnBitNumber.Top + 44;
            comboBox_ClockFrequency.Top = textBox_EncoderTurnBitNumber.Top + 44;
            label_Unit4.Top = label_Unit3.Top + 44;
        }

        /// <summary>
        /// Two combo rows: excitation frequency at the top and resolution below it at 72.
        /// </summary>
        private void Resolver_CaseUpdate()
        {
            invisible_CaseUpdate();
            label_ExcitationFrequency.Visible = true;
            label_Resolution.Visible = true;

            comboBox_ExcitationFrequency.Visible = true;
            comboBox_Resolution.Visible = true;

            label_Unit6.Visible = true;
            label_Unit1_2.Visible = true;

            label_ExcitationFrequency.Location = initp1;
            comboBox_ExcitationFrequency.Location = initp2;
            label_Unit6.Location = initp3;
            label_Resolution.Top = label_ExcitationFrequency.Top + 44;
            comboBox_Resolution.Top = comboBox_ExcitationFrequency.Top + 44;
            label_Unit1_2.Top = label_Unit6.Top + 44;
        }

        /// <summary>
        /// Rebuilds the single-turn choices as 17 and 23 and keeps the previous pick if it is still
        /// offered. A 26 picked under KR_CaseUpdate is dropped, and the resulting empty selection
        /// fails the next write.
        /// </summary>
        private void SingleOptional_CaseUpdate()
        {
            invisible_CaseUpdate();
            string temp = null;
            if (comboBox_EncoderSingleTurnBitNumber2.SelectedItem != null)
            {
                temp = comboBox_EncoderSingleTurnBitNumber2.SelectedItem.ToString();
            }
            string[] strItemAry = new string[] { ("17"), ("23") };
            comboBox_EncoderSingleTurnBitNumber2.Items.Clear();
            comboBox_EncoderSingleTurnBitNumber2.Items.AddRange(strItemAry);
            if (temp != null && comboBox_EncoderSingleTurnBitNumber2.Items.Contains(temp))
            {
                comboBox_EncoderSingleTurnBitNumber2.SelectedItem = temp;
            }
            else
            {
                comboBox_EncoderSingleTurnBitNumber2.SelectedIndex = -1;
            }
            label_EncoderSingleTurnBitNumber2.Visible = true;
            comboBox_EncoderSingleTurnBitNumber2.Visible = true;
            label_Unit2_2.Visible = true;

            label_EncoderSingleTurnBitNumber2.Location = initp1;
            comboBox_EncoderSingleTurnBitNumber2.Location = initp2;
            label_Unit2_2.Location = initp3;
        }

        /// <summary>
        /// Same choices as SingleOptional_CaseUpdate, plus the plain multi-turn box below, so the
        /// multi-turn value is checked as an int from 0 to 32.
        /// </summary>
        private void TWGMultiOptional_CaseUpdate()
        {
            invisible_CaseUpdate();
            string temp = null;
            if (comboBox_EncoderSingleTurnBitNumber2.SelectedItem != null)
            {
                temp = comboBox_EncoderSingleTurnBitNumber2.SelectedItem.ToString();
            }
            string[] strItemAry = new string[] { ("17"), ("23") };

            comboBox_EncoderSingleTurnBitNumber2.Items.Clear();
            comboBox_EncoderSingleTurnBitNumber2.Items.AddRange(strItemAry);
            if (temp != null && comboBox_EncoderSingleTurnBitNumber2.Items.Contains(temp))
            {
                comboBox_EncoderSingleTurnBitNumber2.SelectedItem = temp;
            }
            else
            {
                comboBox_EncoderSingleTurnBitNumber2.SelectedIndex = -1;
            }

            label_EncoderSingleTurnBitNumber2.Visible = true;
            label_EncoderTurnBitNumber.Visible = true;
            comboBox_EncoderSingleTurnBitNumber2.Visible = true;
            textBox_EncoderTurnBitNumber.Visible = true;
            label_Unit2_2.Visible = true;
            label_Unit3.Visible = true;

            label_EncoderSingleTurnBitNumber2.Location = initp1;
            comboBox_EncoderSingleTurnBitNumber2.Location = initp2;
            label_Unit2_2.Location = initp3;
            label_EncoderTurnBitNumber.Top = label_EncoderSingleTurnBitNumber2.Top + 44;
            textBox_EncoderTurnBitNumber.Top = comboBox_EncoderSingleTurnBitNumber2.Top + 44;
            label_Unit3.Top = label_Unit2_2.Top + 44;
        }

        /// <summary>
        /// Offers 17, 23 or 26 single-turn bits, plus the second multi-turn box and the checkbox.
        /// Unlike the other layouts, whether the multi-turn row shows depends on the text already
        /// in that box.
        /// </summary>
        private void KR_CaseUpdate()
        {
            invisible_CaseUpdate();
            string temp = null;
            if (comboBox_EncoderSingleTurnBitNumber2.SelectedItem != null)
            {
                temp = comboBox_EncoderSingleTurnBitNumber2.SelectedItem.ToString();
            }
            string[] strItemAry = new string[] { ("17"), ("23"),("26") };

            comboBox_EncoderSingleTurnBitNumber2.Items.Clear();
            comboBox_EncoderSingleTurnBitNumber2.Items.AddRange(strItemAry);
            if (temp != null && comboBox_EncoderSingleTurnBitNumber2.Items.Contains(temp))
            {
                comboBox_EncoderSingleTurnBitNumber2.SelectedItem = temp;
            }
            else
            {
                comboBox_EncoderSingleTurnBitNumber2.SelectedIndex = -1;
            }
            label_EncoderSingleTurnBitNumber2.Visible = true;
            label_EncoderTurnBitNumber2.Visible = true;
            comboBox_EncoderSingleTurnBitNumber2.Visible = true;
            textBox_EncoderTurnBitNumber2.Visible = true;
            label_Unit2_2.Visible = true;
            label_Unit3_2.Visible = true;
            checkBox_MultiSingleWatch.Visible = true;

            // The handler is detached while Checked is set in code, so it does not reset the
            // multi-turn box to 16 and overwrite a loaded value. The same detach, set, reattach
            // pattern recurs below.
            checkBox_MultiSingleWatch.CheckedChanged -= new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);
            checkBox_MultiSingleWatch.Checked = true;
            checkBox_MultiSingleWatch.CheckedChanged += new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);

            if (!String.IsNullOrEmpty(textBox_EncoderTurnBitNumber2.Text))
            {
                byte temp3;
                if (byte.TryParse(textBox_EncoderTurnBitNumber2.Text, out temp3))
                {
                    // A stored multi-turn count of 0 means single-turn only, so the row is hidden
                    // and the checkbox unchecked.
                    if (temp3 == 0)
                    {
                        label_EncoderTurnBitNumber2.Visible = false;
                        textBox_EncoderTurnBitNumber2.Visible = false;
                        label_Unit3_2.Visible = false;

                        label_EncoderSingleTurnBitNumber.Location = initp1;
                        textBox_EncoderSingleTurnBitNumber.Location = initp2;
                        label_Unit2.Location = initp3;
                        // The checkbox is placed relative to the hidden single-turn textbox that
                        // was just moved to the top slot, giving 28 + 44 = 72, directly under the
                        // combo.
                        checkBox_MultiSingleWatch.Top = textBox_EncoderSingleTurnBitNumber.Top + 44;

                        checkBox_MultiSingleWatch.CheckedChanged -= new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);
                        checkBox_MultiSingleWatch.Checked = false;
                        checkBox_MultiSingleWatch.CheckedChanged += new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);
                    }
                }
            }
            
            if (!checkBox_MultiSingleWatch.Checked)
            {
            }
            else
            {
                // In the checked state, the combo sits at 28 and the multi-turn box at 72;
                // label_Unit3_2 at 78 puts the checkbox at 122.
                label_EncoderSingleTurnBitNumber2.Location = initp1;
                comboBox_EncoderSingleTurnBitNumber2.Location = initp2;
                label_Unit2_2.Location = initp3;
                label_EncoderTurnBitNumber2.Top = label_EncoderSingleTurnBitNumber2.Top + 44;
                textBox_EncoderTurnBitNumber2.Top = comboBox_EncoderSingleTurnBitNumber2.Top + 44;
                label_Unit3_2.Top = label_Unit2_2.Top + 44;
                checkBox_MultiSingleWatch.Top = label_Unit3_2.Top + 44;


                checkBox_MultiSingleWatch.CheckedChanged -= new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);
                checkBox_MultiSingleWatch.Checked = true;
                checkBox_MultiSingleWatch.CheckedChanged += new EventHandler(CheckBox_MultiSingleWatch_CheckedChanged);
            }
        }

        //10.get UI strings
        private string GetCommonString(string stringName)
        {
            // Every caption, list item and type name comes through this lookup. changeParamState
            // compares against its results, so type list items must equal these strings for a
            // layout to be applied.
            return LanguageManager.GetCommonString(stringName);
        }


    }

}
