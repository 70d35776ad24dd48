using System;
using System.Windows.Forms;
using ServoLib.Language;


namespace ServoLib.UI.ECam
{
    /// <summary>
    /// 格式化凸轮数据块对话框
    /// </summary>
    public partial class ECamFormatForm : Form
    {
        public ECamFormatForm()
        {
            InitializeComponent();
            InitText();
        }

        private void InitText()
        {
            rbAllCamBlocks.Text = LanguageManager.GetCommonString("FormatALlCamDataBlock");
            rbCamBlock.Text = LanguageManager.GetCommonString("FormatSpecifiedCamDataBlock");
            lbTargetCamBlock.Text = LanguageManager.GetCommonString("TargetDataBlock");
            btnStart.Text = LanguageManager.GetCommonString("Format");
            btnCancel.Text = LanguageManager.GetCommonString("Msg_Cancel");
        }

        /// <summary>
        /// True formats every cam block, false only the block in TargetCamBlockIndex.
        /// </summary>
        public bool FormatAllCamBlocks
        {
            get { return rbAllCamBlocks.Checked; }
            set
            {
                rbAllCamBlocks.Checked = value;
                rbCamBlock.Checked = !value;
            }
        }

        /// <summary>
        /// The block list holds sixteen entries, 0 to 15; -1 means none is selected.
        /// </summary>
        public int TargetCamBlockIndex
        {
            get { return cbTargetCamBlock.SelectedIndex; }
            set { cbTargetCamBlock.SelectedIndex = value; }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // A single-block format needs a block; without one the dialog stays open.
            if (rbCamBlock.Checked && cbTargetCamBlock.SelectedIndex < 0)
            {
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void rbCamBlock_CheckedChanged(object sender, EventArgs e)
        {
            lbTargetCamBlock.Enabled = rbCamBlock.Checked;
            cbTargetCamBlock.Enabled = rbCamBlock.Checked;
        }
    }
}
