/*
 * Edits the Wi-Fi-to-serial part of a CommSettings object together with its protocol type and
 * device number, and shows test output in a read-only log. LoadSettings fills the controls from
 * the attached settings and keeps the listed network cards in theNicList. SaveSettings runs on
 * each later edit and copies back the full card record chosen by index, the trimmed address, port
 * and timeout texts, the protocol and, for Modbus, the parsed slave number. The isLoading flag
 * suppresses saves while LoadSettings fills the controls, and one save at its end brings the
 * stored values in line with the display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PortComm.Port;
using PortComm.Wifi;
using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Wi-Fi-to-serial page of CommSettingFormX: wireless card, remote address, port, timeout,
    /// protocol (programming port or Modbus) and the Modbus slave number of the attached settings,
    /// plus the output of the communication test.
    /// </summary>
    public partial class UcWifiToSerialSettingPane : UserControl
    {
        /// <summary>
        /// These indexes follow the order in which the constructor adds the two protocol items;
        /// reordering those items requires changing the constants.
        /// </summary>
        private const int ProtocolIndex_ProgPort = 0;
        private const int ProtocolIndex_Modbus = 1;

        private CommSettings theCommSettings = null;
        /// <summary>
        /// Kept in the same order as the comboBox_NicName items, so a selected index maps back to
        /// the card's name, MAC, id and description; it starts empty, so SaveSettings finds no card
        /// before the first load.
        /// </summary>
        private List<NicPortInfo> theNicList = new List<NicPortInfo>();
        private bool isLoading = false;

        public UcWifiToSerialSettingPane()
        {
            InitializeComponent();

            this.groupBox_Settings.Text = GetUiText("WifiToSerialPort_CommParam");
            this.label_NicName.Text = GetUiText("WifiToSerialPort_NicName");
            this.label_RemoteIpAddress.Text = GetUiText("WifiToSerialPort_RemoteIpAddress");
            this.label_RemotePortNo.Text = GetUiText("WifiToSerialPort_RemotePortNo");
            this.label_Timeout.Text = GetUiText("WifiToSerialPort_Timeout");
            this.label_Protocol.Text = GetUiText("WifiToSerialPort_Protocol");
            this.label_SlaveNumber.Text = GetUiText("WifiToSerialPort_SlaveNumber");
            this.comboBox_Protocol.Items.Add(GetUiText("WifiToSerialPort_ProgPort"));
            this.comboBox_Protocol.Items.Add(GetUiText("WifiToSerialPort_Modbus"));

            this.comboBox_NicName.SelectedIndexChanged += new EventHandler(Settings_Changed);
            this.textBox_RemoteIpAddress.TextChanged += new EventHandler(Settings_Changed);
            this.textBox_RemotePortNo.TextChanged += new EventHandler(Settings_Changed);
            this.textBox_Timeout.TextChanged += new EventHandler(Settings_Changed);
            this.comboBox_Protocol.SelectedIndexChanged += new EventHandler(Settings_Changed);
            this.textBox_SlaveNumber.TextChanged += new EventHandler(Settings_Changed);
        }

        public void Attach(CommSettings settings)
        {
            this.theCommSettings = settings;
        }

        /// <summary>
        /// Lists the wireless cards there are now and shows the settings; a stored card that is
        /// not listed is replaced by the first one.
        /// </summary>
        public void LoadSettings()
        {
            if (this.theCommSettings == null)
            {
                return;
            }

            WifiToSerialCommSettings wts = this.theCommSettings.GetWifiToSerialCommSettings();

            this.isLoading = true;
            this.theNicList = NicPortHelper.GetWifiInterfaceList();
            this.comboBox_NicName.Items.Clear();
            int selected = -1;
            // If several cards share the stored name, the loop leaves the last of them selected.
            for (int i = 0; i < this.theNicList.Count; i++)
            {
                this.comboBox_NicName.Items.Add(this.theNicList[i].NicName);
                if (this.theNicList[i].NicName == wts.NicName)
                {
                    selected = i;
                }
            }
            if (selected < 0 && this.theNicList.Count > 0)
            {
                selected = 0;
            }
            // This is -1 when no card is listed, which clears the selection so SaveSettings keeps
            // the stored card fields.
            this.comboBox_NicName.SelectedIndex = selected;
            this.textBox_RemoteIpAddress.Text = wts.RemoteIpAddress;
            this.textBox_RemotePortNo.Text = wts.RemotePortNo;
            this.textBox_Timeout.Text = wts.Timeout;

            // Any protocol type other than UMCP_WIFI_MODULE is shown as programming port, and the
            // save at the end then stores it as PPLC_SERIAL_PORT.
            bool isModbus = (this.theCommSettings.ProtocolType == CommSettings.ProtocolTypeCode.UMCP_WIFI_MODULE);
            this.comboBox_Protocol.SelectedIndex = isModbus ? ProtocolIndex_Modbus : ProtocolIndex_ProgPort;
            // The device number is shown in every mode but can be edited only for Modbus.
            this.textBox_SlaveNumber.Text = this.theCommSettings.DeviceSn.ToString();
            this.textBox_SlaveNumber.Enabled = isModbus;
            this.isLoading = false;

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

        /// <summary>
        /// The protocol is set before the slave number, because DeviceSn stores the slave number
        /// only while the Modbus protocol is chosen.
        /// </summary>
        private void SaveSettings()
        {
            if (this.theCommSettings == null)
            {
                return;
            }

            WifiToSerialCommSettings wts = this.theCommSettings.GetWifiToSerialCommSettings();
            // A SelectedIndex of -1, or an index past the end of theNicList, leaves the stored
            // card fields as they were.
            int index = this.comboBox_NicName.SelectedIndex;
            if (index >= 0 && index < this.theNicList.Count)
            {
                NicPortInfo nic = this.theNicList[index];
                wts.NicName = nic.NicName;
                wts.NicMac = nic.NicMac;
                wts.NicId = nic.NicId;
                wts.NicDescription = nic.NicDescription;
            }
            wts.RemoteIpAddress = this.textBox_RemoteIpAddress.Text.Trim();
            wts.RemotePortNo = this.textBox_RemotePortNo.Text.Trim();
            wts.Timeout = this.textBox_Timeout.Text.Trim();

            bool isModbus = (this.comboBox_Protocol.SelectedIndex == ProtocolIndex_Modbus);
            this.theCommSettings.ProtocolType = isModbus
                ? CommSettings.ProtocolTypeCode.UMCP_WIFI_MODULE
                : CommSettings.ProtocolTypeCode.PPLC_SERIAL_PORT;
            // Switching the protocol in the combo box enables or disables the slave number box at
            // once, because that change also goes through this save.
            this.textBox_SlaveNumber.Enabled = isModbus;

            uint slaveNumber = 0;
            // Text that is not a valid unsigned 32-bit number, such as "-1", "abc" or empty,
            // leaves DeviceSn unchanged; "5" stores 5.
            if (isModbus && UInt32.TryParse(this.textBox_SlaveNumber.Text.Trim(), out slaveNumber))
            {
                this.theCommSettings.DeviceSn = slaveNumber;
            }
        }

        private static string GetUiText(string name)
        {
            // Returns the text that LanguageManager.GetCommonString gives for the name; every
            // label and protocol item of this pane gets its text through this call.
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }
    }
}
