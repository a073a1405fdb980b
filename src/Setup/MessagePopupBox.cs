using System;
using System.Windows.Forms;

namespace SysaVan.Setup
{
    public static class MessagePopupBox
    {
        /// <summary>
        /// Shows a message box over the open form. Called from a worker thread, it is shown on the
        /// form's own thread and the caller waits for the answer.
        /// </summary>
        public static DialogResult ShowMessageBox(string text, string caption, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));

            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
