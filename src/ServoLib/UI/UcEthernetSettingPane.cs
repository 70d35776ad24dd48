/*
 * Keeps the Ethernet section of an attached settings object in step with this pane's controls.
 * Attach stores the object. LoadSettings lists the machine's Ethernet cards, copies the stored
 * values into the controls and writes them back, so a replacement card it picks is also stored.
 * After that, every edit is written straight through by Settings_Changed, while isLoading stops
 * writes during loading. CommRun_Update and CommStop_Update lock and unlock the settings, and the
 * output box gathers messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PortComm.Port;
using PortComm.Ethernet;
using ServoLib.DataX;

namespace ServoLib.UI
{
    /// <summary>
    /// Ethernet page of CommSettingFormX: network card, remote address, port and timeout of the
    /// attached settings, plus the output of the communication test.
    /// </summary>
    public partial class UcEthernetSettingPane : UserControl
    {
        /// <summary>
        /// Set only by Attach; until then LoadSettings and SaveSettings return without doing
        /// anything.
        /// </summary>
        private CommSettings theCommSettings = null;
        /// <summary>
        /// Filled by LoadSettings in the same order as the combo box items, so SaveSettings can map
        /// SelectedIndex straight to an entry.
        /// </summary>
        private List<NicPortInfo> theNicList = new List<NicPortInfo>();
        /// <summary>
        /// True while LoadSettings sets the controls, so the change events they raise don't save
        /// half-loaded values.
        /// </summary>
        private bool isLoading = false;

        public UcEthernetSettingPane()
        {
            InitializeComponent();

            this.groupBox_Settings.Text = CommLanguage.LanguageManager.GetString("EthernetPort");
            this.label_NicName.Text = "网卡";
            this.label_RemoteIpAddress.Text = "远程IP地址";
            this.label_RemotePortNo.Text = "远程端口号";
            this.label_Timeout.Text = "超时时间(ms)";

            // Each edit is saved at once; the pane has no separate apply step.
            this.comboBox_NicName.SelectedIndexChanged += new EventHandler(Settings_Changed);
            this.textBox_RemoteIpAddress.TextChanged += new EventHandler(Settings_Changed);
            this.textBox_RemotePortNo.TextChanged += new EventHandler(Settings_Changed);
            this.textBox_Timeout.TextChanged += new EventHandler(Settings_Changed);
        }

        public void Attach(CommSettings settings)
        {
            this.theCommSettings = settings;
        }

        /// <summary>
        /// Lists the Ethernet cards there are now and shows the settings; a stored card that is
        /// not listed is replaced by the first one.
        /// </summary>
        public void LoadSettings()
        {
            if (this.theCommSettings == null)
            {
                return;
            }

            EthernetCommSettings es = this.theCommSettings.GetEthernetCommSettings();

            this.isLoading = true;
            this.theNicList = NicPortHelper.GetEthernetInterfaceList();
            this.comboBox_NicName.Items.Clear();
            // Stays -1 if no card matches; if several cards share the stored name, the last one
            // wins because the loop keeps overwriting it.
            int selected = -1;
            for (int i = 0; i < this.theNicList.Count; i++)
            {
                this.comboBox_NicName.Items.Add(this.theNicList[i].NicName);
                if (this.theNicList[i].NicName == es.NicName)
                {
                    selected = i;
                }
            }
            // Example: the stored card is gone and three cards are listed, so index 0 is shown;
            // with no cards, -1 leaves the box empty.
            if (selected < 0 && this.theNicList.Count > 0)
            {
                selected = 0;
            }
            this.comboBox_NicName.SelectedIndex = selected;
            this.textBox_RemoteIpAddress.Text = es.RemoteIpAddress;
            this.textBox_RemotePortNo.Text = es.RemotePortNo;
            this.textBox_Timeout.Text = es.Timeout;
            this.isLoading = false;

            // Writes the shown values back, so a replacement card is stored together with its MAC,
            // id and description.
            this.SaveSettings();
        }

        public void ShowOutputInfo(string message)
        {
            // Appends with a line break, so messages pile up until ClearOutputInfo is called.
            this.textBox_OutputInfo.AppendText(message + Environment.NewLine);
        }

        public void ClearOutputInfo()
        {
            this.textBox_OutputInfo.Clear();
        }

        public void CommRun_Update()
        {
            // Disables the whole settings group, which stops the settings from being edited while
            // communication runs.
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

            EthernetCommSettings es = this.theCommSettings.GetEthernetCommSettings();
            int index = this.comboBox_NicName.SelectedIndex;
            // With nothing selected, the stored card fields keep their old values.
            if (index >= 0 && index < this.theNicList.Count)
            {
                NicPortInfo nic = this.theNicList[index];
                es.NicName = nic.NicName;
                es.NicMac = nic.NicMac;
                es.NicId = nic.NicId;
                es.NicDescription = nic.NicDescription;
            }
            // Stored trimmed but unchecked, e.g. " 502 " becomes "502" and empty text stays empty.
            es.RemoteIpAddress = this.textBox_RemoteIpAddress.Text.Trim();
            es.RemotePortNo = this.textBox_RemotePortNo.Text.Trim();
            es.Timeout = this.textBox_Timeout.Text.Trim();
        }
    }
}
