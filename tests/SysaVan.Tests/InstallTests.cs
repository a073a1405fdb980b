/*
 * Drives the setup wizard end to end, through RunSetupPage and the Find helper imported from
 * WizardTests. The success test starts the update service stub from the bin Versions folder,
 * listening on the port of the configured update service address. It then checks the installed
 * files, the saved configuration, the services listed in services.txt and the two shortcuts. The
 * failure test starts no host, so setup cannot reach the configured address. The RunSetupPage
 * helper reports every message box that appeared as its caption.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using SysaVan.Base;
using SysaVan.Base.Enums;
using SysaVan.Presentation;
using SysaVan.Setup;
using Xunit;
using static SysaVan.Tests.WizardTests;

namespace SysaVan.Tests
{
    public class InstallTests
    {
        [Fact]
        public void SetupPageInstallsTheNewestVersion()
        {
            string binDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string servicesFile = Path.Combine(binDirectory, "services.txt");
            // The trailing separator matters because the asserts below build paths as folder +
            // file with no Path.Combine.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string[] shortcuts =
            {
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "SysaVan.exe.lnk"),
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), "SysaVan.exe.lnk")
            };
            // services.txt and the shortcuts are deleted first so that files left by an earlier
            // run cannot satisfy the asserts below.
            File.Delete(servicesFile);
            Array.ForEach(shortcuts, File.Delete);
            // The stub must listen on the port the wizard reads from the same app setting, or
            // setup would fail to connect.
            int port = new Uri(ConfigurationManager.AppSettings[Consts.updateServiceAddressConfigKey]).Port;
            ServiceHost host = SysaVan.Stubs.UpdateService.Program.Start(Path.Combine(binDirectory, "Versions"), port);

            try
            {
                // An empty caption list means setup raised no message box on the way to success.
                Assert.Empty(RunSetupPage(folder, form => Assert.Equal("Kurulum başarıyla tamamlandı.", Find<Label>(form, "lblStatus").Text)));
            }
            finally
            {
                // Closing the host in finally frees the port even when the asserts fail, so the
                // unreachable-server test is not served by a leftover host.
                host.Close();
            }

            foreach (string file in new[] { "SysaVan.exe", "SysaVan.Services.exe", "SysaVan.Services.Windows.exe", "Templates/InfoMailTemplate.tem", "App.ico" })
                Assert.True(File.Exists(folder + file), file);
            var config = new ConfigurationPresentation(folder + "config.dat", EncryptionAlgorithms.AES, DataTypeFormats.XmlFormat).GetEntityObject();
            // The stub reports the highest v*.*.* folder for the product, so this pins which
            // version setup actually installed.
            Assert.Equal("v1.0.0", config.Version.FullVersionNo);
            // Each line is tab-separated: name, display name, executable path under the install
            // folder, a numeric field, then the state; order and exact text both matter.
            Assert.Equal(new[]
            {
                string.Format("SysaVanHostService\tSysaVanHostService\t{0}SysaVan.Services.exe\t2\trunning", folder),
                string.Format("SysaVanBackupService\tSysaVanBackupService\t{0}SysaVan.Services.Windows.exe\t2\trunning", folder)
            }, File.ReadAllLines(servicesFile));
            Assert.Contains("TargetPath=" + folder + "SysaVan.exe", File.ReadAllLines(shortcuts[0]));
            Assert.True(File.Exists(shortcuts[1]));
            // This cleanup runs only when every assert passed, because the test has no finally
            // around it.
            Array.ForEach(shortcuts, File.Delete);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SetupPageReportsAnUnreachableUpdateServer()
        {
            // No host is started here, so the download fails; the temp path is used as the install
            // folder.
            List<string> messageBoxes = RunSetupPage(Path.GetTempPath(), form =>
            {
                Assert.Equal("Kurulum başarısız oldu.", Find<Label>(form, "lblStatus").Text);
                // After a failure the install button is enabled again, so the user can retry.
                Assert.True(Find<Button>(form, "btnDownloadAndInstall").Enabled);
            });

            // Exactly one message box, carrying this caption, is expected.
            Assert.Equal(new[] { "Hata Oluştu" }, messageBoxes);
        }

        /// <summary>
        /// Walks the wizard to the Setup page, installs into the folder and waits for the end.
        /// Returns the captions of the message boxes shown, which are closed after a second.
        /// </summary>
        private static List<string> RunSetupPage(string folder, Action<Form> check)
        {
            // The timer's Tick handler fills this list, and RunSetupPage returns it after the form
            // is disposed.
            var messageBoxes = new List<string>();
            using (var form = new frmSetup())
            using (var closer = new Timer { Interval = 1000 })
            {
                // Every second, each open form except the wizard is treated as a message box: its
                // caption is recorded and it is closed. ToList copies OpenForms first, because
                // closing forms changes that collection.
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(open => open != form).ToList().ForEach(open => { messageBoxes.Add(open.Text); open.Close(); });
                closer.Start();
                form.Show();
                // Two Next clicks reach the installation folder page, and the third below moves on
                // to the setup page.
                Button next = Find<Button>(form, "btnNext");
                next.PerformClick();
                next.PerformClick();
                Find<TextBox>(form, "txtInstallationPath").Text = folder;
                next.PerformClick();

                Find<Button>(form, "btnDownloadAndInstall").PerformClick();
                // A disabled Next marks the install as still running; DoEvents pumps messages so
                // the install can progress and the closer timer can fire.
                while (!next.Enabled)
                    Application.DoEvents();

                // The check runs while the form is still open, before the using blocks dispose it.
                check(form);
            }
            return messageBoxes;
        }
    }
}
