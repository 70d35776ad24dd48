/*
 * Lets the user browse folders and pick a file name, listing subfolders and the files that match
 * the chosen file type. FileFilter is split into combo entries and patterns when the form loads,
 * and ShowFolder rebuilds the list from the current folder and active pattern whenever the folder
 * or type changes. filePath is the shared current folder that FileFullName and the up-level button
 * read. On OK the name may get the type's extension, then each attached check method is asked in
 * turn, and DialogResult becomes OK only if all of them accept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// File dialog of the forms: browses the folders, lists the files of the chosen type and
    /// returns the picked folder and name. The attached check methods see the full name on OK;
    /// one that returns false keeps the dialog open.
    /// </summary>
    public partial class FileForm : Form
    {
        /// <summary>
        /// Receives the combined folder and name plus this form, so a check can call
        /// ShowWarningMessage or ShowQuestion on it; returning false vetoes the OK.
        /// </summary>
        public delegate bool CheckMethod(string fileName, FileForm parent);

        private List<CheckMethod> theCheckMethods = new List<CheckMethod>();
        /// <summary>
        /// Parallel to the combo items: combo index i selects entry i here, and one entry may hold
        /// several patterns separated by ';'.
        /// </summary>
        private List<string> theFilterPatterns = new List<string>();
        private string fileFilter = "";
        /// <summary>
        /// ShowFolder overwrites this while browsing, so FileFullName follows the folder on screen.
        /// </summary>
        private string filePath = "";

        public FileForm()
        {
            InitializeComponent();

            this.label_Folder.Text = GetUiText("Folder");
            this.button_UpLevelFolder.Text = GetUiText("UpLevelFolder");
            this.label_FileName.Text = GetUiText("FileName");
            this.columnHeader_Name.Text = GetUiText("FileName");
            this.label_FileType.Text = GetUiText("FileType");
            this.button_OK.Text = GetUiText("Msg_OK") + "(&O)";
            this.button_Cancel.Text = GetUiText("Msg_Cancel") + "(&C)";

            // Filters and folder are applied on Load rather than here, so FileFilter and FilePath
            // set after construction but before showing still take effect.
            this.Load += new EventHandler(FileForm_Load);
        }

        /// <summary>
        /// File name without folder.
        /// </summary>
        public string FileName
        {
            // Trimmed, so a name of only spaces counts as empty and OK ignores it.
            get { return this.textBox_FileName.Text.Trim(); }
            set { this.textBox_FileName.Text = value; }
        }

        /// <summary>
        /// The folder shown; a folder that does not exist opens the documents folder.
        /// </summary>
        public string FilePath
        {
            get { return this.filePath; }
            // Read on Load and by later browsing only; setting it while the form is shown does not
            // refresh the list.
            set { this.filePath = value; }
        }

        /// <summary>
        /// Filter pairs in the form "text|*.ext|text|*.ext".
        /// </summary>
        public string FileFilter
        {
            get { return this.fileFilter; }
            set { this.fileFilter = value; }
        }

        public string FileFullName
        {
            // Uses the folder shown, not the one first assigned: after browsing up from C:\Data to
            // C:\ with name a.txt this gives C:\a.txt.
            get { return Path.Combine(this.filePath, this.FileName); }
        }

        public void AttachCheckFileNameMethod(CheckMethod method)
        {
            this.theCheckMethods.Add(method);
        }

        public void ShowWarningMessage(string message)
        {
            MessageService.ShowMessageBox(this, message, MessageIcon.Warning, MessageBoxButtons.OK);
        }

        public DialogResult ShowQuestion(string message)
        {
            return MessageService.ShowMessageBox(this, message, MessageIcon.Question, MessageBoxButtons.YesNo);
        }

        private void FileForm_Load(object sender, EventArgs e)
        {
            // Filters must be loaded first because ShowFolder lists files by ActivePattern.
            this.LoadFilters();

            if (string.IsNullOrEmpty(this.filePath) || !Directory.Exists(this.filePath))
            {
                this.filePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            this.ShowFolder(this.filePath);
        }

        private void LoadFilters()
        {
            this.comboBox_FileType.Items.Clear();
            this.theFilterPatterns.Clear();

            // Parts are read two at a time; "Text|*.txt;*.log|All|*.*" gives the entries Text and
            // All with patterns "*.txt;*.log" and "*.*". An odd trailing part without a pattern is
            // dropped, and a null filter is treated as empty.
            string[] parts = (this.fileFilter ?? "").Split('|');
            for (int i = 0; i + 1 < parts.Length; i += 2)
            {
                this.comboBox_FileType.Items.Add(parts[i].Trim());
                this.theFilterPatterns.Add(parts[i + 1].Trim());
            }
            // With no complete pair, a single "*.*" entry keeps index 0 valid for the selection
            // below.
            if (this.theFilterPatterns.Count == 0)
            {
                this.comboBox_FileType.Items.Add("*.*");
                this.theFilterPatterns.Add("*.*");
            }
            this.comboBox_FileType.SelectedIndex = 0;
        }

        private string ActivePattern()
        {
            int index = this.comboBox_FileType.SelectedIndex;
            // Falls back to "*.*" when nothing is selected or the index lies outside the pattern
            // list.
            return (index >= 0 && index < this.theFilterPatterns.Count) ? this.theFilterPatterns[index] : "*.*";
        }

        private void ShowFolder(string path)
        {
            this.filePath = path;
            this.textBox_Folder.Text = path;

            // EndUpdate stays outside the try so the list is released even when reading the folder
            // throws.
            this.listView_Files.BeginUpdate();
            this.listView_Files.Items.Clear();
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                foreach (DirectoryInfo dir in dirInfo.GetDirectories())
                {
                    if ((dir.Attributes & FileAttributes.Hidden) != 0)
                    {
                        continue;
                    }
                    // Folder items are bracketed and carry their full path in Tag; file items have
                    // no Tag, which is how the selection and double-click handlers tell them
                    // apart.
                    ListViewItem item = new ListViewItem("[" + dir.Name + "]");
                    item.Tag = dir.FullName;
                    this.listView_Files.Items.Add(item);
                }
                // Each pattern is searched on its own, so files appear grouped by pattern and a
                // file matching two patterns is added once for each.
                foreach (string pattern in this.ActivePattern().Split(';'))
                {
                    foreach (FileInfo file in dirInfo.GetFiles(pattern.Trim()))
                    {
                        ListViewItem item = new ListViewItem(file.Name);
                        item.SubItems.Add(file.LastWriteTime.ToString("yyyy-MM-dd HH:mm"));
                        this.listView_Files.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                // On a failure such as a folder that cannot be read, the message is shown and the
                // items added before the failure stay listed.
                this.ShowWarningMessage(e.Message);
            }
            this.listView_Files.EndUpdate();

            // A root folder has no parent, so the up button is disabled there.
            this.button_UpLevelFolder.Enabled = (Directory.GetParent(path) != null);
        }

        private void button_UpLevelFolder_Click(object sender, EventArgs e)
        {
            DirectoryInfo parent = Directory.GetParent(this.filePath);
            if (parent != null)
            {
                this.ShowFolder(parent.FullName);
            }
        }

        private void comboBox_FileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.filePath))
            {
                this.ShowFolder(this.filePath);
            }
        }

        private void listView_Files_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selected file fills the name box; selecting a folder leaves the typed
            // name untouched.
            if (this.listView_Files.SelectedItems.Count == 1 && this.listView_Files.SelectedItems[0].Tag == null)
            {
                this.textBox_FileName.Text = this.listView_Files.SelectedItems[0].Text;
            }
        }

        private void listView_Files_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView_Files.SelectedItems.Count != 1)
            {
                return;
            }

            ListViewItem item = this.listView_Files.SelectedItems[0];
            // A folder opens in place; a file is taken as the name and confirmed as if OK were
            // clicked, including the extension and check steps.
            if (item.Tag != null)
            {
                this.ShowFolder((string)item.Tag);
            }
            else
            {
                this.textBox_FileName.Text = item.Text;
                this.button_OK_Click(sender, e);
            }
        }

        /// <summary>
        /// A name without extension gets the extension of the chosen file type; then every check
        /// method must accept the full name.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            string name = this.FileName;
            if (name.Length == 0)
            {
                return;
            }

            // Only the first pattern of the active type supplies the extension: "report" with
            // "*.txt;*.log" becomes "report.txt", while "*.*" or a pattern not starting with "*."
            // adds nothing.
            string pattern = this.ActivePattern().Split(';')[0].Trim();
            if (!Path.HasExtension(name) && pattern.StartsWith("*.") && pattern != "*.*")
            {
                // The name box changes before the checks run, so it keeps the extension even when
                // a check rejects it.
                this.FileName = name + pattern.Substring(1);
            }

            foreach (CheckMethod method in this.theCheckMethods)
            {
                // The first check returning false stops the loop; later checks are not called and
                // DialogResult stays unset, so the dialog stays open.
                if (!method(this.FileFullName, this))
                {
                    return;
                }
            }

            this.DialogResult = DialogResult.OK;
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
