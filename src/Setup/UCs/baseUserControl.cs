using System;
using System.Windows.Forms;

namespace SysaVan.Setup.UCs
{
    /// <summary>
    /// Base of the installer pages. The wizard enables its next button while IsValidInputs is true.
    /// </summary>
    public class baseUserControl : UserControl
    {
        private bool isValidInputs = true;

        public event EventHandler IsValidInputsChanged;

        /// <summary>
        /// May be set from a worker thread; the change is raised on the page's own thread.
        /// </summary>
        public bool IsValidInputs
        {
            get { return isValidInputs; }
            set
            {
                isValidInputs = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(OnIsValidInputsChanged));
                else
                    OnIsValidInputsChanged();
            }
        }

        /// <summary>
        /// Called by the wizard when the user goes on from this page.
        /// </summary>
        public virtual void SaveInputs()
        {
        }

        private void OnIsValidInputsChanged()
        {
            if (IsValidInputsChanged != null)
                IsValidInputsChanged(this, EventArgs.Empty);
        }
    }
}
