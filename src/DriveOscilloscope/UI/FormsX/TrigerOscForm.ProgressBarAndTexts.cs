/*
 * Small private helpers route progress and status updates to the form's progress bar and status
 * line, look up localized UI text, and release designer components when the form is disposed.
 */
#region Imprts
using System.Windows.Forms;
using DriveOscilloscope.UI.Panes;
using DriveOscilloscope.Language;
#endregion

namespace DriveOscilloscope.UI.FormsX
{
    public partial class TrigerOscForm : Form
    {
        #region Private Functions

        /// <summary>
        /// Resetting goes through the status line with empty text rather than calling the progress
        /// bar itself.
        /// </summary>
        private void theProgressBar_Reset()
        {
            Status_ShowNormalInfo("");
        }
        private void theProgressBar_Wait(string infoText)
        {
            theProgressBar.Wait(infoText);
        }
        private void theProgressBar_ShowProgress(int progressValue, int maxProgressValue, string message)
        {
            // Callers pass value before maximum, but the bar takes maximum first: (3, 10, msg)
            // becomes ShowProgress(10, 3, msg).
            theProgressBar.ShowProgress(maxProgressValue, progressValue, message);
        }
        #endregion

        #region Private Methods

        private string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }
        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, and only if any exist.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
