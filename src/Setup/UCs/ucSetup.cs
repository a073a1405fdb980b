/*
 * Downloads one product version's setup files from an update web service and copies them into the
 * installation folder. It then writes config.dat and a registry entry, installs and starts two
 * Windows services, and places desktop and startup shortcuts. The button handler prepares the UI
 * and starts backgroundWorker1, and DoWork runs every step in a fixed order on a worker thread.
 * Each handled failure shows a message, restores IsValidInputs, re-enables the button and returns
 * early; RunWorkerCompleted reports any exception that escapes DoWork. State shared between the
 * steps lives in the static Variables: InstallationPath, Version, RegisteredKey and SerialNumber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.ServiceModel;
using System.Windows.Forms;
using SysaVan.Base;
using SysaVan.Entity;
using SysaVan.Presentation;
using SysaVan.Services.Web.Interfaces;
using SysaVan.Util;

namespace SysaVan.Setup.UCs
{
    public partial class ucSetup : baseUserControl
    {
        public ucSetup()
            : base()
        {
            InitializeComponent();
            this.IsValidInputs = false;
            this.IsValidInputs = true;
        }

        /// <summary>
        /// Runs on the UI thread and hands all the work to backgroundWorker1 after disabling the
        /// button, so the install cannot start twice. A Maximum of 100 is only provisional, because
        /// DoWork replaces it once the file count is known.
        /// </summary>
        private void btnDownloadAndInstall_Click(object sender, EventArgs e)
        {
            pnlStatus.Visible = true;
            this.IsValidInputs = false;
            btnDownloadAndInstall.Enabled = false;
            progressBar1.Maximum = 100;
            progressBar1.Step = 1;
            progressBar1.Value = 0;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Builds the .lnk path by appending ".lnk" to shortcutName, so "SysaVan.exe" becomes
        /// "SysaVan.exe.lnk". The shortcut is created and saved through the Windows Script Host COM
        /// object, with its icon, relative path and working directory all taken from
        /// Variables.InstallationPath.
        /// </summary>
        public void CreateShortcut(String shortcutName, String shortcutPath, String targetFileLocation, String installationDirectory)
        {
            string shortcutLocation = Path.Combine(shortcutPath, shortcutName + ".lnk");
            IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(shortcutLocation);

            shortcut.Description = "SysaVan Yedekleme Yönetim Sistemi Arayüzü";
            // Writes App.ico only when it is missing, so an existing icon file is kept and reused
            // by every later shortcut.
            if (!File.Exists(String.Format("{0}\\{1}", Variables.InstallationPath, "App.ico")))
            {
                using (FileStream fs = new FileStream(String.Format("{0}\\{1}", Variables.InstallationPath, "App.ico"), FileMode.OpenOrCreate))
                    Language.Gorsel.sysaVan.Save(fs);
            }

            shortcut.IconLocation = string.Format("{0}\\{1}", Variables.InstallationPath, "App.ico");
            shortcut.TargetPath = targetFileLocation;
            shortcut.RelativePath = Variables.InstallationPath;
            shortcut.WorkingDirectory = Variables.InstallationPath;
            shortcut.Save();
        }

        private void UpdateStatusLabel(String Text)
        {
            lblStatus.Text = Text;
        }

        /// <summary>
        /// Builds the default Configuration and writes the install path to the registry. It then
        /// saves the entity, AES-encrypted as XML, to config.dat. It returns false only when the
        /// registry write fails, and in that case config.dat is not saved. Exceptions from
        /// SetPermissions or SaveEntityObject are not caught here and reach DoWork's caller.
        /// </summary>
        private bool SaveConfigDatFile()
        {
            ConfigurationPresentation configPresentation = new ConfigurationPresentation(string.Format("{0}\\{1}", Variables.InstallationPath, "config.dat"), SysaVan.Base.Enums.EncryptionAlgorithms.AES, SysaVan.Base.Enums.DataTypeFormats.XmlFormat);
            Configuration entity = new Configuration();
            entity.Culture = "TR-tr";
            entity.ReportFileExtension = "XML";
            entity.EnabledDBLogger = false;
            entity.EnabledEventViewerLogger = true;
            entity.EnabledFailLog = true;
            entity.EnabledFileLogger = true;
            entity.EnabledInformationLog = true;
            entity.EnabledSuccessLog = true;
            entity.EnabledWarningLog = true;
            entity.SMTPEnabledSSL = false;
            entity.USBKeyIsActive = true;
            entity.EMailFailMailTemplateFilePath = string.Format("{0}\\Templates\\{1}", Variables.InstallationPath, "FailMailTemplate.tem");
            entity.EMailInformationMailTemplateFilePath = string.Format("{0}\\Templates\\{1}", Variables.InstallationPath, "InfoMailTemplate.tem");
            entity.EMailLicenceInformationMailTemplateFilePath = string.Format("{0}\\Templates\\{1}", Variables.InstallationPath, "LicenceInfoMailTemplate.tem");
            entity.EMailSuccessMailTemplateFilePath = string.Format("{0}\\Templates\\{1}", Variables.InstallationPath, "SuccessMailTemplate.tem");
            entity.LogFilePath = string.Format("{0}Logs\\{1}", Variables.InstallationPath, "Logs.log");
            entity.ReportFileType = SysaVan.Base.Enums.DataTypeFormats.XmlFormat;
            entity.ReportArchiveDirectory = string.Format("{0}\\Reports\\Archive\\", Variables.InstallationPath);
            // Grants folder permissions while the configured paths are being assembled: the report
            // archive here, then the temp, tasks and backups folders below.
            SetPermissions(entity.ReportArchiveDirectory);
            entity.ReportFileDateTimeFormat = "yyyy-MM-dd-HH-mm";
            entity.ReportFileDirectory = string.Format("{0}\\Reports\\", Variables.InstallationPath, "");
            entity.ReportFileMaxSize = 10000000;
            entity.ReportFileName = "Reports";
            entity.ReportFileNamingFormat = "{0:d}-{1:f}.{2:ext}";
            entity.ReportFileExtension = FileProcessor.GetDataTypeFormatExtension(SysaVan.Base.Enums.DataTypeFormats.XmlFormat);
            entity.SMTPEncryptedPassword = "";
            entity.SMTPPort = 25;
            entity.SMTPServerName = "";
            entity.SMTPUserName = "";
            entity.TempDirectoryPath = string.Format("{0}{1}", Variables.InstallationPath, "Temps");
            SetPermissions(entity.TempDirectoryPath);
            entity.TaskFilePath = string.Format("{0}\\Tasks\\{1}", Variables.InstallationPath, "TaskList.dat");
            SetPermissions(string.Format("{0}{1}", Variables.InstallationPath, "Tasks"));
            SetPermissions(string.Format("{0}{1}", Variables.InstallationPath, "Backups"));
            entity.InformationEMails = new string[] { };
            entity.UpdateIsActive = true;
            entity.UpdateInstallMode = (int)SysaVan.Base.Enums.UpdateInstallModes.DownloadAndInstall;
            entity.LastestUpdateDate = DateTime.Now;
            entity.Version = Variables.Version;

            // The key is created under HKEY_LOCAL_MACHINE, which normally needs administrator
            // rights. A failure here returns false before the license fields are set or config.dat
            // is written.
            const string directory_name = @"SOFTWARE\SysaVan";
            Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                Microsoft.Win32.RegistryKey directory = localMachine.CreateSubKey(directory_name);
                directory.SetValue("Directory", Variables.InstallationPath);
            }
            catch (Exception)
            {
                MessagePopupBox.ShowMessageBox("Register' a yazılamıyor. Dosyaya sağ tıklayıp yönetici olarak çalıştır denemelisiniz.", "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
                return false;
            }


            // Copies license data only when at least one of the serial number or registered key is
            // non-empty; otherwise these three fields are left unset.
            if (!string.IsNullOrEmpty(Variables.SerialNumber) || !string.IsNullOrEmpty(Variables.RegisteredKey))
            {
                entity.SerialNumber = Variables.SerialNumber;
                entity.LicenseKey = Variables.RegisteredKey;
                entity.LastestLicenceCheckInDate = DateTime.Now;
            }

            configPresentation.SaveEntityObject(entity);
            return true;
        }

        /// <summary>
        /// Adds an allow rule to the directory's existing ACL that gives the local Users group full
        /// control, inherited by files and subfolders. It returns without changes on platforms
        /// other than Win32NT.
        /// </summary>
        private static void SetPermissions(string dirPath)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            //get the folder's info
            DirectoryInfo dInfo = new DirectoryInfo(dirPath);
            //get the folder's current ACL (access control list)
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            //add the FileSystemAccessRule to the security settings. 
            dSecurity.AddAccessRule(new FileSystemAccessRule("Users", FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
            //set the access control
            dInfo.SetAccessControl(dSecurity);
        }

        /// <summary>
        /// Because this runs on a worker thread, label and button changes go through Invoke, while
        /// progress goes through ReportProgress, whose handler runs on the UI thread. The order is:
        /// get the version, download into a per-version folder, kill running processes, copy, write
        /// config, install services, then create shortcuts.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başlatıldı."));

            // SpecialFolderOption.Create makes the local application data folder exist before it
            // serves as the download root.
            string appData = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);

            EndpointAddress endPointAddress = new EndpointAddress(System.Configuration.ConfigurationManager.AppSettings[Consts.updateServiceAddressConfigKey]);
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding();
            // Limits are raised to Int32.MaxValue so that GetFile, which returns a whole file as
            // one byte array, fits in a single message.
            basicHttpBinding.MaxReceivedMessageSize = Int32.MaxValue;
            basicHttpBinding.MaxBufferSize = Int32.MaxValue;
            basicHttpBinding.MaxBufferPoolSize = Int32.MaxValue;
            // The TimeSpan constructor takes ticks of 100 ns, so 9,000,000 ticks is 0.9 seconds.
            basicHttpBinding.ReceiveTimeout = new TimeSpan(9000000);
            basicHttpBinding.ReaderQuotas.MaxDepth = 64;
            basicHttpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            basicHttpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            IUpdateService service = new ChannelFactory<IUpdateService>(basicHttpBinding, endPointAddress).CreateChannel();

            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Versiyon bilgileri alınıyor."));
            // The version is stored in shared Variables and later sets the download path, the
            // GetFile arguments and the Version field of config.dat.
            Variables.Version = service.GetUpdatableVersion(Variables.MSSqlProductID, Variables.MSSqlProductGroupNo);
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Versiyon bilgileri alındı."));

            // Gives each product and version its own folder, for example
            // <LocalAppData>\SysaVan\7\2.1 for product 7, version 2.1.
            string downloadPath = String.Format("{0}\\SysaVan\\{1}\\{2}", appData, Variables.Version.ProductId.ToString(), Variables.Version.VersionNo);
            List<String> fileNames = service.GetSetupFileNames(Variables.Version.VersionID, Variables.RegisteredKey, Variables.SerialNumber);
            
            // Counts steps rather than percent: one step per download, one per copy, plus slack.
            // With 3 files, Maximum is 8; step starts at 1, reaches 4 after the downloads and 7
            // after the copies, and the final report jumps to 8.
            progressBar1.Invoke(new MethodInvoker(() => progressBar1.Maximum = (fileNames.Count + 1) * 2));
            int step = 1;
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Dosyalar geçici dizine indiriliyor."));
            foreach (string file in fileNames)
            {
                try
                {
                    lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Dosyalar geçici dizine indiriliyor: " + file));
                    // The same relative name is joined to both the download folder and the
                    // installation folder, so both joins are checked. A name that climbs out with
                    // ".." segments throws here and aborts the install through the catch below.
                    if (!IsInsideDirectory(downloadPath, String.Format("{0}\\{1}", downloadPath, file))
                        || !IsInsideDirectory(Variables.InstallationPath, String.Format("{0}\\{1}", Variables.InstallationPath, file)))
                        throw new InvalidDataException("Geçersiz dosya yolu.");

                    byte[] fileData = service.GetFile(file, Variables.Version.ProductId.ToString(), Variables.Version.FullVersionNo, Variables.RegisteredKey, Variables.SerialNumber);
                    // Creates any subfolders named in the file's relative path before the file is
                    // written.
                    if (!Directory.Exists(String.Format("{0}\\{1}", downloadPath, Path.GetDirectoryName(file))))
                        Directory.CreateDirectory(String.Format("{0}\\{1}", downloadPath, Path.GetDirectoryName(file)));

                    using (FileStream myfs = new FileStream(String.Format("{0}\\{1}", downloadPath, file), FileMode.Create, FileAccess.ReadWrite))
                        myfs.Write(fileData, 0, fileData.Length);

                    step++;
                    backgroundWorker1.ReportProgress(step);
                }
                catch (Exception exc)
                {
                    // A failure on any one file stops the whole install. Progress resets to 0, the
                    // button is re-enabled and DoWork returns normally, so RunWorkerCompleted sees
                    // no error and only restores IsValidInputs.
                    lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarısız oldu."));
                    backgroundWorker1.ReportProgress(0);
                    MessagePopupBox.ShowMessageBox("Kurulum sırasında bir hata meydana geldi. Dosya : " + file + ", Hata Açıklaması : " + exc.Message, "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    this.IsValidInputs = true;
                    btnDownloadAndInstall.Invoke(new MethodInvoker(() => btnDownloadAndInstall.Enabled = true));
                    return;
                }
            }
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başlatıldı."));

            try
            {
                // Copying starts only after this folder exists, because every target path below is
                // built from it.
                if (!Directory.Exists(Variables.InstallationPath))
                {
                    Directory.CreateDirectory(Variables.InstallationPath);
                }
            }
            catch (Exception)
            {
                backgroundWorker1.ReportProgress(0);
                lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarısız oldu."));
                MessagePopupBox.ShowMessageBox("Kurulum dizini oluşturulamadığından kurulum devam edemiyor.", "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
                this.IsValidInputs = true;
                btnDownloadAndInstall.Invoke(new MethodInvoker(() => btnDownloadAndInstall.Enabled = true));
                return;
            }


            // Kills running processes with these three names before copying, so the files they
            // hold can be deleted and overwritten.
            if (Process.GetProcessesByName("SysaVan").Count() > 0)
                foreach (Process process in Process.GetProcessesByName("SysaVan"))
                    process.Kill();

            if (Process.GetProcessesByName("SysaVan.Services").Count() > 0)
                foreach (Process process in Process.GetProcessesByName("SysaVan.Services"))
                    process.Kill();

            if (Process.GetProcessesByName("SysaVan.Services.Windows").Count() > 0)
                foreach (Process process in Process.GetProcessesByName("SysaVan.Services.Windows"))
                    process.Kill();

            foreach (string file in fileNames)
            {
                string sourceFilePath = String.Format("{0}\\{1}", downloadPath, file);
                string targetFilePath = String.Format("{0}\\{1}", Variables.InstallationPath, file);

                lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Dosyalar " + sourceFilePath + " yolundan alınıyor."));
                if (!Directory.Exists(Path.GetDirectoryName(targetFilePath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(targetFilePath));

                try
                {
                    // Deletes the old file, then copies with overwrite, which replaces each
                    // installed file with its freshly downloaded copy.
                    if (File.Exists(targetFilePath))
                        File.Delete(targetFilePath);

                    File.Copy(sourceFilePath, targetFilePath, true);
                }
                catch (Exception exc)
                {
                    lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarısız oldu."));
                    MessagePopupBox.ShowMessageBox("Kurulum sırasında bir hata meydana geldi. Hata Açıklaması : " + exc.Message, "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    this.IsValidInputs = true;
                    btnDownloadAndInstall.Invoke(new MethodInvoker(() => btnDownloadAndInstall.Enabled = true));
                    return;
                }
                // Continues the step count from where the download loop stopped.
                step++;
                backgroundWorker1.ReportProgress(step);
            }
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Yapılandırma dosyası oluşturuluyor."));
            // A false result means only that the registry write failed, and SaveConfigDatFile has
            // already shown its own message.
            if (!SaveConfigDatFile())
            {
                lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarısız oldu."));
                this.IsValidInputs = true;
                btnDownloadAndInstall.Invoke(new MethodInvoker(() => btnDownloadAndInstall.Enabled = true));
                return;
            }
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Servisler kuruluyor."));
            try
            {
                // The host service is installed and started first. If it fails, the backup service
                // below is not attempted.
                ServiceTools.ServiceInstaller.InstallAndStart("SysaVanHostService", "SysaVanHostService", string.Format("{0}SysaVan.Services.exe", Variables.InstallationPath));
            }
            catch (Exception exc)
            {
                lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarısız oldu."));
                MessagePopupBox.ShowMessageBox("Kurulum sırasında bir hata meydana geldi. Hata Açıklaması : " + exc.Message, "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
                this.IsValidInputs = true;
                btnDownloadAndInstall.Invoke(new MethodInvoker(() => btnDownloadAndInstall.Enabled = true));
                return;
            }

            try
            {
                ServiceTools.ServiceInstaller.InstallAndStart("SysaVanBackupService", "SysaVanBackupService", string.Format("{0}SysaVan.Services.Windows.exe", Variables.InstallationPath));
            }
            catch (Exception exc)
            {
                lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarısız oldu."));
                MessagePopupBox.ShowMessageBox("Kurulum sırasında bir hata meydana geldi. Hata Açıklaması : " + exc.Message, "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
                this.IsValidInputs = true;
                btnDownloadAndInstall.Invoke(new MethodInvoker(() => btnDownloadAndInstall.Enabled = true));
                return;
            }

            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Servisler başlatıldı."));

            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kısayollar Oluşturuluyor."));
            //Create Desktop Shortcut
            CreateShortcut("SysaVan.exe", Environment.GetFolderPath(Environment.SpecialFolder.Desktop), String.Format("{0}SysaVan.exe", Variables.InstallationPath), Variables.InstallationPath);

            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Başlangıç olarak atanıyor."));
            //Create Startup Shortcut
            CreateShortcut("SysaVan.exe", Environment.GetFolderPath(Environment.SpecialFolder.Startup), String.Format("{0}SysaVan.exe", Variables.InstallationPath), Variables.InstallationPath);

            // Fills the bar completely, covering the step left over beyond the per-file steps
            // reported in the loops.
            backgroundWorker1.ReportProgress(progressBar1.Maximum);
            lblStatus.Invoke(new MethodInvoker(() => lblStatus.Text = "Kurulum başarıyla tamamlandı."));
        }

        private static bool IsInsideDirectory(string baseDirectory, string path)
        {
            // Appends a separator so that a sibling folder sharing a prefix fails. For a base of
            // C:\App, the path C:\App\bin\x.dll passes, while C:\AppOld\x.dll does not start with
            // "C:\App\". GetFullPath resolves ".." first, so C:\App\..\x becomes C:\x and fails.
            string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Sets the raw step number, not a percentage; this fits the bar because DoWork set
            // Maximum to the total step count.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. e.Error is set only when an exception escaped
        /// DoWork, for example from the version and file-list service calls, from
        /// SaveConfigDatFile's permission or save steps, or from shortcut creation. Failures DoWork
        /// handled itself have already shown their message and returned normally, so this shows the
        /// message only for the rest.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.IsValidInputs = true;
            if (e.Error == null)
                return;

            lblStatus.Text = "Kurulum başarısız oldu.";
            btnDownloadAndInstall.Enabled = true;
            MessagePopupBox.ShowMessageBox("Kurulum sırasında bir hata meydana geldi. Hata Açıklaması : " + e.Error.Message, "Hata Oluştu", MessageBoxIcon.Error, MessageBoxButtons.OK);
        }
    }
}
