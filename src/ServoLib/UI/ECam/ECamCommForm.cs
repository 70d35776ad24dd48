/*
 * A dialog where the caller picks what to upload or download (cam parameters, cam tables or both)
 * and, for cam tables, the target: RAM or a numbered flash block. The caller sets labels through
 * the write-only text properties, shows the dialog, and reads the choices back through EnParams,
 * EnECams, TargetCamTable and TargetCamBlockIndex. Checking the cam-table box enables the target
 * group, and choosing the flash option enables the block picker. Start closes the dialog with OK
 * only when at least one box is checked.
 */
using System;
using System.Windows.Forms;
using ServoLib.Language;


namespace ServoLib.UI.ECam
{
    public partial class ECamCommForm : Form
    {
        public ECamCommForm()
        {
            InitializeComponent();
            // InitText must run after InitializeComponent, because it overwrites texts on controls
            // that the designer code creates.
            InitText();
        }

        private void InitText()
        {
            btnCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
            lbTargetCamBlock.Text = LanguageManager.GetCommonString("TargetDataBlock");
        }

        public bool EnParams
        {
            get { return chkbParams.Checked; }
            set { chkbParams.Checked = value; }
        }

        public string ParamsText
        {
            set { chkbParams.Text = value; }
        }

        public bool EnECams
        {
            get { return chkbECams.Checked; }
            set { chkbECams.Checked = value; }
        }

        public string ECamsText
        {
            set { chkbECams.Text = value; }
        }

        public string StartButtonText
        {
            set { btnStart.Text = value; }
        }

        public string GroupBoxText
        {
            set { gbCommContent.Text = value; }
        }

        public string TargetCamBlockText
        {
            set { gbTargetCam.Text = value; }
        }

        /// <summary>
        /// Maps the radio buttons to codes: 1 means RAM and 2 means flash block. The getter returns
        /// 2 whenever RAM is unchecked, even if neither button is checked. The setter ignores any
        /// other value and leaves the selection as it was.
        /// </summary>
        public int TargetCamTable
        {
            get
            {
                if (rbRAM.Checked)
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            set
            {
                switch (value)
                {
                    case 1:
                        rbRAM.Checked = true;
                        break;
                    case 2:
                        rbCamBlock.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Index into the sixteen entries "00" to "15", or -1 when nothing is selected.
        /// </summary>
        public int TargetCamBlockIndex
        {
            get { return cbTargetCamBlock.SelectedIndex; }
            set { cbTargetCamBlock.SelectedIndex = value; }
        }

        public string RAMText
        {
            set { rbRAM.Text = value; }
        }

        public string FLASHText
        {
            set { rbCamBlock.Text = value; }
        }

        public void EnableAllCheckBox(bool enable)
        {
            chkbParams.Enabled = enable;
            chkbECams.Enabled = enable;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // With nothing checked, DialogResult is left unset, so the dialog stays open.
            if (!chkbParams.Checked && !chkbECams.Checked)
            {

            }
            else
                DialogResult = DialogResult.OK;
        }

        private void chkbECams_CheckedChanged(object sender, EventArgs e)
        {
            TargetCam_Enable(chkbECams.Checked);
        }

        private void TargetCam_Enable(bool enable)
        {
            gbTargetCam.Enabled = enable;
        }

        private void rbCamBlock_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this button is checked and when it is unchecked, so
            // choosing RAM disables the block label and list again.
            TargetCamBlockIndex_Enable(rbCamBlock.Checked);
        }

        private void TargetCamBlockIndex_Enable(bool enable)
        {
            lbTargetCamBlock.Enabled = enable;
            cbTargetCamBlock.Enabled = enable;
        }
    }
}
