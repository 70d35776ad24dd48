/*
 * Keeps the serial section of an attached settings object in step with this pane's combo boxes and
 * timeout box. Attach stores the object. LoadSettings refills the port and baud lists from the
 * helper, selects the stored values or the first entry, then saves, so those fallbacks are stored.
 * After that, each change event saves the controls back unless isLoading is set during loading.
 * The run and stop updates lock and unlock the settings group, and the output box gathers
 * messages.
 */
using System;
using System.Windows.Forms;

using PortComm.Port;
using PortComm.Serial;
using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Serial port page of CommSettingFormX: port, baud rate and timeout of the attached settings,
    /// plus the output of the communication test.
    /// </summary>
    public partial class UcSerialSettingPane : UserControl
    {
        /// <summary>
        /// Set only by Attach; while it is null, loading and saving do nothing.
        /// </summary>
        private CommSettings theCommSettings = null;
        /// <summary>
        /// Guards against the change events that LoadSettings raises while it fills the controls.
        /// </summary>
        private bool isLoading = false;

        public UcSerialSettingPane()
        {
            InitializeComponent();

            this.groupBox_Settings.Text = GetUiText("SerialPortParam");
            this.label_PortName.Text = GetUiText("SerialPortName");
            this.label_Baudrate.Text = GetUiText("SerialPortBaudRate");
            this.label_Timeout.Text = GetUiText("SerialPortTimeout");

            this.comboBox_PortName.SelectedIndexChanged += new EventHandler(Settings_Changed);
            this.comboBox_Baudrate.SelectedIndexChanged += new EventHandler(Settings_Changed);
            this.textBox_Timeout.TextChanged += new EventHandler(Settings_Changed);
        }

        /// <summary>
        /// The pane edits this settings object in place.
        /// </summary>
        public void Attach(CommSettings settings)
        {
            this.theCommSettings = settings;
        }

        /// <summary>
        /// Fills the lists with the ports and baud rates there are now and shows the settings. A
        /// stored port or baud rate that is not listed is replaced by the first entry.
        /// </summary>
        public void LoadSettings()
        {
            if (this.theCommSettings == null)
            {
                return;
            }

            SerialCommSettings scs = this.theCommSettings.GetSerialCommSettings();

            this.isLoading = true;
            this.comboBox_PortName.Items.Clear();
            // If the port lookup throws, the message goes to the output box and the port list
            // stays empty, while the baud list is still filled.
            try
            {
                string[] ports = SerialPortHelper.GetAvailablePortList();
                if (ports != null)
                {
                    this.comboBox_PortName.Items.AddRange(ports);
                }
            }
            catch (Exception e)
            {
                this.ShowOutputInfo(e.Message);
            }
            this.comboBox_Baudrate.Items.Clear();
            string[] baudrates = SerialPortHelper.GetAvailableBaudrateList();
            if (baudrates != null)
            {
                this.comboBox_Baudrate.Items.AddRange(baudrates);
            }

            // Example: stored "COM9" with ports "COM1" and "COM3" listed selects "COM1"; an empty
            // list leaves nothing selected.
            SelectItem(this.comboBox_PortName, scs.PortName);
            SelectItem(this.comboBox_Baudrate, scs.Baudrate);
            this.textBox_Timeout.Text = scs.Timeout;
            this.isLoading = false;

            // Stores the fallback choices made by SelectItem, so the settings match what is shown.
            this.SaveSettings();
        }

        public void ShowOutputInfo(string message)
        {
            this.textBox_OutputInfo.AppendText(message + Environment.NewLine);
        }

        public void ClearOutputInfo()
        {
            this.textBox_OutputInfo.Clear();
        }

        public void CommRun_Update()
        {
            this.groupBox_Settings.Enabled = false;
        }

        public void CommStop_Update()
        {
            this.groupBox_Settings.Enabled = true;
        }

        private void Settings_Changed(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                this.SaveSettings();
            }
        }

        private void SaveSettings()
        {
            if (this.theCommSettings == null)
            {
                return;
            }

            SerialCommSettings scs = this.theCommSettings.GetSerialCommSettings();
            // An empty list leaves SelectedItem null, so the stored port and baud rate are kept
            // rather than cleared.
            if (this.comboBox_PortName.SelectedItem != null)
            {
                scs.PortName = this.comboBox_PortName.SelectedItem.ToString();
            }
            if (this.comboBox_Baudrate.SelectedItem != null)
            {
                scs.Baudrate = this.comboBox_Baudrate.SelectedItem.ToString();
            }
            // The timeout text is stored trimmed and not checked as a number.
            scs.Timeout = this.textBox_Timeout.Text.Trim();
        }

        /// <summary>
        /// Items.Contains compares by Equals, so a string item must match the text exactly,
        /// including case. Null or unlisted text selects index 0, and an empty list is left
        /// untouched.
        /// </summary>
        private static void SelectItem(ComboBox comboBox, string text)
        {
            if (text != null && comboBox.Items.Contains(text))
            {
                comboBox.SelectedItem = text;
            }
            else if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Looks up a display string by key for the labels set in the constructor.
        /// </summary>
        private static string GetUiText(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }
    }
}
