/*
 * Saves the active oscilloscope data to a CSV file and loads it back, then reports the outcome in
 * the right status bar in colours chosen by severity. Export and import do nothing when there is
 * no active data. Otherwise they open a file dialog in the remembered folder, store the chosen
 * folder, raise SetFilePath and pass the file to DriveTrigerOscFile. GetDefaultFilePath raises
 * GetFilePath before it reads theDefaultFilePath, so a handler can set that field first.
 * Exceptions from file access are caught and shown as status text instead of propagating.
 */
using System;
using System.Windows.Forms;

using IXRANEX.ProductInfo.Drive;
using DeviceComm.Drive;

using DriveOscilloscope.DataX;
using DriveOscilloscope.CommX;
using DriveOscilloscope.FileX;

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        #region Import Export Data Methods

        private void ExportAll()
        {
            // Without active data there is nothing to write, so the method returns before any
            // dialog is shown.
            if (theOscData_Active == null) { return; }

            string fileExt = GetDefaultFileExtension();

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = this.Text + " - " + GetUiText("OSC_Export");
            dlg.FileName = GetDefaultFileName();
            dlg.Filter = "Lorvebex " + GetUiText("OSC_OscilloscopeFile") + " ( *" + fileExt + " ) | *" + fileExt;
            dlg.CheckPathExists = true;
            // CheckFileExists false lets the user type a new file name, and OverwritePrompt keeps
            // its default.
            dlg.CheckFileExists = false;
            dlg.InitialDirectory = GetDefaultFilePath();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = dlg.FileName;

                // The folder is stored before the write, so it is remembered even if the export
                // then fails.
                theDefaultFilePath = System.IO.Path.GetDirectoryName(fileName);
                SetDefaultFilePath();

                try
                {
                    // Any exception thrown while writing, such as a locked file, is caught below
                    // and shown as error text.
                    DriveTrigerOscFile.ExportCsv_Save(fileName, theOscData_Active);

                    string showMessage = GetUiText("OSC_ExportOK") + "：" + fileName;
                    Status_ShowSuccessInfo(showMessage);
                }
                catch (Exception ex)
                {
                    string errorMessage = GetUiText("OSC_ExportFail") + "：" + ex.Message;
                    Status_ShowErrorInfo(errorMessage);
                }
            }
            else
            {
                // Cancelling the dialog leaves the stored folder and the data unchanged.
                return;
            }
        }

        private void ImportAll()
        {
            // The import loads into the existing active data object, so that object has to exist.
            if (theOscData_Active == null) { return; }

            string fileExt = GetDefaultFileExtension();

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = this.Text + " - " + GetUiText("OSC_Import");
            dlg.FileName = "";
            dlg.Filter = "Lorvebex " + GetUiText("OSC_OscilloscopeFile") + " ( *" + fileExt + " ) | *" + fileExt;
            dlg.ValidateNames = true;
            dlg.InitialDirectory = GetDefaultFilePath();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string fileName = dlg.FileName;

                theDefaultFilePath = System.IO.Path.GetDirectoryName(fileName);
                SetDefaultFilePath();

                try
                {
                    // ImportCsv_Load fills theOscData_Active in place. A false result means the
                    // file failed its check and is reported as a check error, not as an exception.
                    bool ok = DriveTrigerOscFile.ImportCsv_Load(fileName, theOscData_Active);
                    if (ok == true)
                    {
                        // The setup controls and the graph X range are refreshed only after a
                        // successful load.
                        ReloadOscSetupFromData();

                        graphPane_XResetRange_Show();
                        
                        string showMessage = GetUiText("OSC_ImportOK") + "：" + fileName;
                        Status_ShowSuccessInfo(showMessage);
                    }
                    else
                    {
                        string errorMessage = GetUiText("OSC_ImportFail") + "：" + GetUiText("OSC_OscFileCheckError");
                        Status_ShowErrorInfo(errorMessage);
                    }
                }
                catch (Exception ex)
                {
                    string errorMessage = GetUiText("OSC_ImportFail") + "：" + ex.Message;
                    Status_ShowErrorInfo(errorMessage);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Both dialogs build their filter from this fixed extension, so they list *.csv files.
        /// </summary>
        private string GetDefaultFileExtension()
        {
            return ".csv";
        }

        private string GetDefaultFileName()
        {
            // The name is built from local time, e.g. 2024-03-05 14:07:09 gives
            // Lorvebex_OSC_20240305_140709.
            string fileName = "Lorvebex_OSC";

            DateTime now = DateTime.Now;
            fileName = fileName + "_" + now.Year.ToString()
                        + now.Month.ToString().PadLeft(2, '0')
                        + now.Day.ToString().PadLeft(2, '0')
                        + "_" + now.Hour.ToString().PadLeft(2, '0')
                        + now.Minute.ToString().PadLeft(2, '0')
                        + now.Second.ToString().PadLeft(2, '0');

            return fileName;
        }

        private string GetDefaultFilePath()
        {
            // The event is raised before theDefaultFilePath is read, so a handler can update the
            // field. With no subscriber, the stored value is used as it is.
            if (this.GetFilePath != null)
            {
                this.GetFilePath(this, new EventArgs());
            }

            // A null, empty or whitespace-only path falls back to the process working directory.
            if (string.IsNullOrWhiteSpace(theDefaultFilePath) == true)
            {
                return System.Environment.CurrentDirectory;
            }
            else
            {
                return theDefaultFilePath;
            }
        }

        /// <summary>
        /// Only raises SetFilePath. Callers assign theDefaultFilePath first, so a handler sees the
        /// new folder.
        /// </summary>
        private void SetDefaultFilePath()
        {
            if (this.SetFilePath != null)
            {
                this.SetFilePath(this, new EventArgs());
            }
        }
        #endregion

        #region Right Status Bar

        private void bar_Status_Load()
        {
            string showMessage = GetUiText("OSC_OfflineStatus");
            Status_ShowNormalInfo(showMessage);
        }
        
        /// <summary>
        /// The four Status_* helpers send the text to the same progress bar and differ only in the
        /// back and fore colour pair they pass.
        /// </summary>
        private void Status_ShowNormalInfo(string infoText)
        {
            theProgressBar.ShowInfo(infoText, normalBackColor, normalForeColor);
        }

        private void Status_ShowWarningInfo(string infoText)
        {
            theProgressBar.ShowInfo(infoText, warningBackColor, warningForeColor);
        }

        private void Status_ShowErrorInfo(string infoText)
        {
            theProgressBar.ShowInfo(infoText, errorBackColor, errorForeColor);
        }

        private void Status_ShowSuccessInfo(string infoText)
        {
            theProgressBar.ShowInfo(infoText, successBackColor, successForeColor);
        }
        #endregion
    }
}
