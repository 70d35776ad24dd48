/*
 * Edits the Wi-Fi part of a CommSettings object through a wireless card list and a timeout box,
 * and shows test output in a read-only log. Attach supplies the settings and LoadSettings fills
 * the controls from them. After that, each card selection or timeout edit is written straight back
 * by SaveSettings, while the isLoading flag stops the events raised by loading itself from saving
 * half-filled values.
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
    /// Wi-Fi page of CommSettingFormX: the wireless card and timeout of the attached settings,
    /// plus the output of the communication test.
    /// </summary>
    public partial class UcWifiSettingPane : UserControl
    {
        private CommSettings theCommSettings = null;
        /// <summary>
        /// True only inside LoadSettings, where clearing and filling the controls raises
        /// SelectedIndexChanged and TextChanged; Settings_Changed ignores those events until
        /// loading ends.
        /// </summary>
        private bool isLoading = false;

        public UcWifiSettingPane()
        {
            InitializeComponent();

            this.groupBox_Settings.Text = CommLanguage.LanguageManager.GetString("WifiPort");
            this.label_NicName.Text = "无线网卡";
            this.label_Timeout.Text = "超时时间(ms)";

            this.comboBox_NicName.SelectedIndexChanged += new EventHandler(Settings_Changed);
            this.textBox_Timeout.TextChanged += new EventHandler(Settings_Changed);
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
            // Without a prior Attach, nothing is loaded and the controls keep their previous
            // contents.
            if (this.theCommSettings == null)
            {
                return;
            }

            WifiCommSettings ws = this.theCommSettings.GetWifiCommSettings();

            this.isLoading = true;
            this.comboBox_NicName.Items.Clear();
            List<NicPortInfo> nics = NicPortHelper.GetWifiInterfaceList();
            foreach (NicPortInfo nic in nics)
            {
                this.comboBox_NicName.Items.Add(nic.NicName);
            }
            // Example: a stored card "wlan1" with "wlan0" and "wlan2" listed selects index 0; with
            // no cards listed nothing is selected, because Clear has already removed the old
            // selection.
            if (ws.PortName != null && this.comboBox_NicName.Items.Contains(ws.PortName))
            {
                this.comboBox_NicName.SelectedItem = ws.PortName;
            }
            else if (this.comboBox_NicName.Items.Count > 0)
            {
                this.comboBox_NicName.SelectedIndex = 0;
            }
            this.textBox_Timeout.Text = ws.Timeout;
            this.isLoading = false;

            // One save after loading writes any replacement card and the trimmed timeout back, so
            // the settings match what the pane shows.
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
            // Only the settings group is disabled while communication runs; the output box lies
            // outside it and stays scrollable.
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

            WifiCommSettings ws = this.theCommSettings.GetWifiCommSettings();
            // With no card selected (none listed) the stored card name is left unchanged; the
            // timeout is stored as trimmed text and is not checked as a number.
            if (this.comboBox_NicName.SelectedItem != null)
            {
                ws.PortName = this.comboBox_NicName.SelectedItem.ToString();
            }
            ws.Timeout = this.textBox_Timeout.Text.Trim();
        }
    }
}
