using System;
using System.IO;

namespace SysaVan.Setup.UCs
{
    public partial class ucFileSettings : baseUserControl
    {
        public ucFileSettings()
            : base()
        {
            InitializeComponent();
            ucRequiredFieldValidator1.CheckedControl = txtInstallationPath;
            this.IsValidInputs = ucRequiredFieldValidator1.Check();
        }

        private void txtInstallationPath_TextChanged(object sender, EventArgs e)
        {
            this.IsValidInputs = ucRequiredFieldValidator1.Check();
        }

        /// <summary>
        /// The setup joins file names to the installation path without a separator, so the path
        /// keeps one at its end.
        /// </summary>
        public override void SaveInputs()
        {
            string path = txtInstallationPath.Text.Trim();
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()) && !path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;
            Variables.InstallationPath = path;
        }
    }
}
