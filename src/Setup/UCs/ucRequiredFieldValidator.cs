/*
 * Validates one assigned control and shows itself as a warning row when that control fails. Check
 * shows the row and returns false when a TextBox is blank or equals matchValue; otherwise it hides
 * the row and returns true.
 */
using System;
using System.Windows.Forms;

namespace SysaVan.Setup.UCs
{
    public partial class ucRequiredFieldValidator : UserControl
    {
        private Control checkedControl = null;
        public ucRequiredFieldValidator()
        {
            InitializeComponent();
            lblErrorText.Text = "Bu alan kurulum için gerekli";

            if (!this.DesignMode)
            {
                this.Visible = false;
                // Placeholder until a caller assigns CheckedControl. A plain Control is not a
                // TextBox, so Check returns true for it.
                checkedControl = new Control();
            }
        }

        public Control CheckedControl
        {
            get { return checkedControl; }
            set { checkedControl = value; }
        }

        public bool Check(string matchValue = "")
        {
            // Compares exact types, so controls derived from TextBox are not checked and always
            // pass.
            if (typeof(TextBox) == CheckedControl.GetType())
            {
                if (string.IsNullOrWhiteSpace(((TextBox)CheckedControl).Text) || matchValue.Equals(((TextBox)CheckedControl).Text))
                {
                    this.Visible = true;
                    return false;
                }
            }

            this.Visible = false;
            return true;
        }
    }
}
