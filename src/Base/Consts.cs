/*
 * Holds shared settings for the program: configuration key names, connection-string field names,
 * naming defaults, service names and a few computed paths and dates. Every member is static, so
 * any code reaches them through the class name without an instance. The const strings are fixed
 * when the program is compiled. The property getters work differently: they run again on each
 * access, so their results follow the current working directory, culture and installation path.
 */
namespace SysaVan.Base
{
    using global::SysaVan.Setup;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using SysaVan.Base.Enums;

    public static class Consts
    {
        public const string secureStringKey = "YOUR_SECURE_STRING_KEY";
        public const string configFilePathConfigKey = "SysaVan.Application.Configuration.ConfigFilePath";
        public const string configEncAlgConfigKey = "SysaVan.Application.Security.Algorithm";
        public const string configConfigFileFormatKey = "SysaVan.Application.Configuration.ConfigFileFormat";
        public const string updateServiceAddressConfigKey = "SysaVan.Application.Update.ServiceAddress";
        public const string sysaVanUSBExtension = "ydk";
        public const string defaultCulture = "tr-TR";
        public const string taskListFileName = "TaskList.dat";
        public const string defaultNamingFormat = "{0:d}-{1:f}.{2:ext}";
        public const string defaultNamingExtension = "bak";
        public const string defaultNamingDateTimeFormat = "yyyy-MM-dd-HH-mm";
        public const string connectionServerNameKey = "ServerName";
        public const string connectionServerPortKey = "ServerPort";
        public const string connectionServerUserNameKey = "UserName";
        public const string connectionServerPassKey = "Pwd";
        public const string connectionAuthenticationModeKey = "AuthenticationModes";
        public const string connectionDatabaseNameKey = "DatabaseName";
        public const string googleDriveClientId = "YOUR_GOOGLE_DRIVE_CLIENT_ID";
        public const string googleDriveSecretKey = "YOUR_GOOGLE_DRIVE_CLIENT_SECRET";
        /// <summary>
        /// Rebuilt on every read from the process working directory, with "Temps" joined by a
        /// backslash. For example, if the working directory is D:\App, the result is D:\App\Temps.
        /// The result changes if the working directory changes.
        /// </summary>
        public static string defaultBackupDirectory { get { return string.Format("{0}\\{1}", Directory.GetCurrentDirectory(), "Temps"); } }
        public const string updateDirectoryPath = @"C:\SysaVan\Updates";
        public const int trailTime = 15;

        /// <summary>
        /// Parsed again on each read using the current thread culture. Because the day and the
        /// month are both 01, their order in the culture's date pattern does not change the result.
        /// </summary>
        public static DateTime minDateTimeValue { get { return DateTime.Parse("01.01.1900"); } }

        /// <summary>
        /// Returns the recorded installation path, not Directory.GetCurrentDirectory. It can
        /// therefore differ from the base folder used by defaultBackupDirectory.
        /// </summary>
        public static string CurrentDirectory { get { return Variables.InstallationPath; } }

        /// <summary>
        /// Lists the media counted as online: Drive, DropBox and FTP. Local, Network, USB and Tape
        /// are left out. Because the list is a static instance, any change made to it is seen by
        /// every caller.
        /// </summary>
        public static List<MediaTypes> OnlineMediaTypes = new List<MediaTypes> { MediaTypes.Drive, MediaTypes.DropBox, MediaTypes.FTP };
        public const string backupServiceName = "SysaVanBackupService";
        public const string updateServiceName = "SysaVanUpdateService";
    }
}
