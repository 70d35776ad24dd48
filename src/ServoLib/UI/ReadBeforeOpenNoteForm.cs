using System;
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// Modal note shown while MainForm reads the drive before opening a tuning page; each
    /// message replaces the one shown. MainForm closes it when the page opens, the user closes
    /// it otherwise.
    /// </summary>
    public partial class ReadBeforeOpenNoteForm : Form
    {
        public ReadBeforeOpenNoteForm()
        {
            InitializeComponent();

            this.Text = GetUiText("Note");
            this.button_Close.Text = GetUiText("Close") + "(&C)";
        }

        public void ShowMessage(string message)
        {
            this.label_Message.Text = message;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private string GetUiText(string name)
        {
            return Language.LanguageManager.GetCommonString(name);
        }
    }
}
