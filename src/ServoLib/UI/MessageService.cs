/*
 * Shows modal message boxes over an owner window, mapping the library's MessageIcon to a WinForms
 * icon; the short overload works out a caption and passes it to the one that shows the box.
 */
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// Modal message box of the forms, captioned with the given title or the owner's.
    /// </summary>
    public static class MessageService
    {
        public static DialogResult ShowMessageBox(IWin32Window owner, string message, MessageIcon icon, MessageBoxButtons buttons)
        {
            // The caption is the Text of the form that holds the owner when the owner is a Control
            // inside a form; otherwise, including a null owner, it is Application.ProductName.
            Control ctrl = owner as Control;
            Form form = (ctrl != null) ? ctrl.FindForm() : null;
            string caption = (form != null) ? form.Text : Application.ProductName;

            return ShowMessageBox(owner, caption, message, icon, buttons);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, string caption, string message, MessageIcon icon, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, message, caption, buttons, ToMessageBoxIcon(icon));
        }

        private static MessageBoxIcon ToMessageBoxIcon(MessageIcon icon)
        {
            switch (icon)
            {
                case MessageIcon.Error: return MessageBoxIcon.Error;
                case MessageIcon.Warning: return MessageBoxIcon.Warning;
                case MessageIcon.Question: return MessageBoxIcon.Question;
                // Any MessageIcon value not listed here gets the information icon.
                default: return MessageBoxIcon.Information;
            }
        }
    }
}
