using System;
using System.Windows.Forms;

namespace Lorvebex
{
    /// <summary>
    /// Error box of the program start: the error icon, the message and an OK button.
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm()
        {
            InitializeComponent();

            this.pictureBox_Icon.Image = Properties.Resources.Msg_Error_32x32;
            this.button_OK.Text = ServoLib.Language.LanguageManager.GetCommonString("Msg_OK");
        }

        /// <summary>
        /// The message text shown beside the icon.
        /// </summary>
        public String Description
        {
            get { return this.label_Description.Text; }
            set { this.label_Description.Text = value; }
        }
    }
}
