/*
 * Lets the user pick a display language from a drop-down list and save it. The constructor
 * translates the captions, then loads the stored configuration into theAppConfig and fills the
 * list. The OK handler writes the choice through that same object and checks it by loading into a
 * fresh one.
 */
using System;
using System.Windows.Forms;

using IXRANEX.AppConfig;
using IXRANEX.AppConfig.Lorvebex;
using IXRANEX.Language;

namespace ServoLib.UI
{
    /// <summary>
    /// Software options: the language kept in the program's configuration file (app.esvcfg
    /// beside the program). The new language is used from the next start.
    /// </summary>
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Loaded once in the constructor and changed in place by the OK handler, which sets only
        /// Language before saving.
        /// </summary>
        private LorvebexAppConfig theAppConfig = new LorvebexAppConfig();

        public OptionsForm()
        {
            InitializeComponent();

            this.Text = GetUiText("Options_TitleText");
            this.label_Language.Text = GetUiText("Options_Language");
            this.label_Note.Text = GetUiText("Options_LanguageNoteDefault");
            this.button_OK.Text = GetUiText("Options_OK");
            this.button_Cancel.Text = GetUiText("Options_Cancel");

            // Must run after the captions are set, because a failed lookup replaces the default
            // note text set above.
            this.LoadLanguageConfig();
        }

        private void LoadLanguageConfig()
        {
            AppConfigFileHelper.Load(Application.StartupPath, this.theAppConfig);

            this.comboBox_Language.Items.Clear();
            this.comboBox_Language.Items.AddRange(LanguaeCategory.GetLanguageCategoryTextItems());

            string text = LanguaeCategory.GetLanguageCategoryText(this.theAppConfig.Language);
            // A name with no matching list text leaves nothing selected, so OK does nothing until
            // the user picks one.
            if (text != null && this.comboBox_Language.Items.Contains(text))
            {
                this.comboBox_Language.SelectedItem = text;
            }
            else
            {
                this.label_Note.Text = GetUiText("Options_LoadLanguageCfgFail");
            }
        }

        /// <summary>
        /// Saves the chosen language and reads the file back to tell whether it was written.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // With no selection the dialog stays open and nothing is saved.
            if (this.comboBox_Language.SelectedItem == null)
            {
                return;
            }

            this.theAppConfig.Language = LanguaeCategory.GetLanguageCategoryName(this.comboBox_Language.SelectedItem.ToString());
            AppConfigFileHelper.Save(Application.StartupPath, this.theAppConfig);

            // Using a separate object with Language cleared keeps the in-memory value from
            // counting as a successful read.
            LorvebexAppConfig savedConfig = new LorvebexAppConfig();
            savedConfig.Language = "";
            AppConfigFileHelper.Load(Application.StartupPath, savedConfig);
            if (savedConfig.Language == this.theAppConfig.Language)
            {
                MessageService.ShowMessageBox(this, GetUiText("Options_SaveLanguageCfgOK"), MessageIcon.Success, MessageBoxButtons.OK);
                // Setting DialogResult closes the modal dialog; on a mismatch it stays open so the
                // user can retry or cancel.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageService.ShowMessageBox(this, GetUiText("Options_SaveLanguageCfgFail"), MessageIcon.Error, MessageBoxButtons.OK);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private string GetUiText(string name)
        {
            return Language.LanguageManager.GetCommonString(name);
        }
    }
}
