/*
 * Licence page: on leaving, it stores a formatted serial and a key derived from it in Variables,
 * or clears both when every box is blank.
 */
using SysaVan.Helper;

namespace SysaVan.Setup.UCs
{
    public partial class ucLicence : baseUserControl
    {
        public ucLicence()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Left empty, the installation goes on without a licence.
        /// </summary>
        public override void SaveInputs()
        {
            // Joining the four boxes lets one whitespace test cover them all, so even one filled
            // box counts as not empty.
            bool isEmpty = string.IsNullOrWhiteSpace(txtSerial1.Text + txtSerial2.Text + txtSerial3.Text + txtSerial4.Text);
            Variables.SerialNumber = isEmpty ? null : LicenceHelper.GetFormattedSerialNumber(txtSerial1.Text, txtSerial2.Text, txtSerial3.Text, txtSerial4.Text);
            Variables.RegisteredKey = isEmpty ? null : LicenceHelper.GetMachineKey(Variables.SerialNumber);
        }
    }
}
