/*
 * Exercises the setup wizard pages and the required-field validator on real forms. Navigation is
 * driven through PerformClick, and results are read from the static Variables that the pages fill.
 * Find is shared with InstallTests. The assembly attribute disables parallel test runs, because
 * these tests share Variables and open forms.
 */
using System.IO;
using System.Windows.Forms;
using SysaVan.Helper;
using SysaVan.Security;
using SysaVan.Setup;
using SysaVan.Setup.UCs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SysaVan.Tests
{
    public class WizardTests
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            // Searching all children finds controls nested in the page user controls. The first
            // match is cast, and a control of another type throws.
            Control[] found = parent.Controls.Find(name, true);
            return found.Length == 0 ? null : (T)found[0];
        }

        [Fact]
        public void NextIsEnabledOnlyWhileTheInstallationFolderIsFilled()
        {
            using (var form = new frmSetup())
            {
                form.Show();
                Button next = Find<Button>(form, "btnNext");
                next.PerformClick();
                // Two Next clicks from the start land on the installation folder page.
                next.PerformClick();

                TextBox folder = Find<TextBox>(form, "txtInstallationPath");
                Assert.NotNull(folder);
                Assert.False(next.Enabled);

                folder.Text = "/tmp/SysaVan";
                Assert.True(next.Enabled);
                next.PerformClick();

                // Leaving the page stores the folder with a separator appended.
                Assert.Equal("/tmp/SysaVan" + Path.DirectorySeparatorChar, Variables.InstallationPath);
                Assert.NotNull(Find<Button>(form, "btnDownloadAndInstall"));
            }
        }

        [Fact]
        public void LicencePageKeepsTheSerialAndItsMachineKey()
        {
            using (var form = new frmSetup())
            {
                form.Show();
                Button next = Find<Button>(form, "btnNext");
                // Both values are set first, to show that passing the licence page with empty
                // serial boxes resets them to null.
                Variables.SerialNumber = Variables.RegisteredKey = "old";
                next.PerformClick();
                next.PerformClick();
                Assert.Null(Variables.SerialNumber);
                Assert.Null(Variables.RegisteredKey);

                // Back returns to the licence page so the four serial boxes can be filled.
                Find<Button>(form, "btnBack").PerformClick();
                string[] parts = { "AB12", "CD34", "EF56", "GH78" };
                for (int i = 0; i < parts.Length; i++)
                    Find<TextBox>(form, "txtSerial" + (i + 1)).Text = parts[i];
                next.PerformClick();

                Assert.Equal("AB12-CD34-EF56-GH78", Variables.SerialNumber);
                // RegisteredKey is the dashed serial encrypted with this machine's processor id as
                // the key.
                Assert.Equal("AB12-CD34-EF56-GH78", new AESCryptography().DecryptText(Variables.RegisteredKey, LicenceHelper.GetProcessorId()));
            }
        }

        [Fact]
        public void ValidatorRefusesEmptyOrMatchedText()
        {
            var box = new TextBox();
            var validator = new ucRequiredFieldValidator { CheckedControl = box };

            // An empty or whitespace-only text fails Check. Check with an argument also fails when
            // the text equals that argument.
            Assert.False(validator.Check());
            box.Text = "   ";
            Assert.False(validator.Check());
            box.Text = "SysaVan";
            Assert.False(validator.Check("SysaVan"));
            Assert.True(validator.Check());
        }
    }
}
