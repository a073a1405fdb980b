/*
 * A flat settings record with no behaviour of its own. Every property carries DataMember, so
 * DataContractSerializer or DataContractJsonSerializer writes and reads all of them. Serializable
 * also allows formatter-based serialization. By their names, the fields cover file paths, logger
 * switches, SMTP settings, update scheduling, licence data and report output. Nothing here
 * validates or cross-checks values, so the code that reads them must handle nulls and ranges.
 */
using System;
using System.Runtime.Serialization;

namespace SysaVan.Entity
{
    [Serializable]
    [DataContract]
    public class Configuration
    {
        [DataMember]
        public bool USBKeyIsActive { get; set; }

        [DataMember]
        public string Culture { get; set; }

        [DataMember]
        public string AppName { get; set; }

        [DataMember]
        public string TaskFilePath { get; set; }

        [DataMember]
        public string LogFilePath { get; set; }

        [DataMember]
        public string TempDirectoryPath { get; set; }

        [DataMember]
        public string EMailSuccessMailTemplateFilePath { get; set; }

        [DataMember]
        public string EMailInformationMailTemplateFilePath { get; set; }

        [DataMember]
        public string EMailFailMailTemplateFilePath { get; set; }

        [DataMember]
        public string EMailLicenceInformationMailTemplateFilePath { get; set; }

        [DataMember]
        public bool EnabledFileLogger { get; set; }

        [DataMember]
        public bool EnabledEventViewerLogger { get; set; }

        [DataMember]
        public bool EnabledDBLogger { get; set; }

        [DataMember]
        public bool EnabledSuccessLog { get; set; }

        [DataMember]
        public bool EnabledFailLog { get; set; }

        [DataMember]
        public bool EnabledInformationLog { get; set; }

        [DataMember]
        public bool EnabledWarningLog { get; set; }

        [DataMember]
        public string SMTPServerName { get; set; }

        /// <summary>
        /// Plain int with no range check. It stays 0 when never assigned or when absent from the
        /// serialized data.
        /// </summary>
        [DataMember]
        public int SMTPPort { get; set; }

        [DataMember]
        public string SMTPUserName { get; set; }

        [DataMember]
        public string SMTPEncryptedPassword { get; set; }

        [DataMember]
        public bool SMTPEnabledSSL { get; set; }

        /// <summary>
        /// No initializer sets this array, so it is null until it is assigned or deserialized.
        /// </summary>
        [DataMember]
        public string[] InformationEMails { get; set; }

        [DataMember]
        public bool UpdateIsActive { get; set; }

        /// <summary>
        /// Kept as a raw int rather than an enum, so any integer round-trips. Which values mean
        /// something is decided by the reading code.
        /// </summary>
        [DataMember]
        public int UpdateCheckTimeType { get; set; }

        [DataMember]
        public DayOfWeek UpdateCheckingDay { get; set; }

        [DataMember]
        public int UpdateCheckingHour { get; set; }

        [DataMember]
        public int UpdateCheckingMinute { get; set; }

        /// <summary>
        /// Defaults to DateTime.MinValue when it is never set.
        /// </summary>
        [DataMember]
        public DateTime LastestUpdateDate { get; set; }

        [DataMember]
        public int UpdateInstallMode { get; set; }

        /// <summary>
        /// Version has no DataContract attribute, so DataContractSerializer handles it by
        /// convention through its public read-write properties. The get-only VersionNo and
        /// FullVersionNo are not written.
        /// </summary>
        [DataMember]
        public SysaVan.Entity.Update.Version Version { get; set; }

        [DataMember]
        public string LicenseKey { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public DateTime LastestLicenceCheckInDate { get; set; }

        [DataMember]
        public string ReportFileDirectory { get; set; }

        [DataMember]
        public string ReportFileName { get; set; }

        [DataMember]
        public string ReportFileExtension { get; set; }

        [DataMember]
        public Base.Enums.DataTypeFormats ReportFileType { get; set; }

        [DataMember]
        public string ReportFileDateTimeFormat { get; set; }

        [DataMember]
        public string ReportFileNamingFormat { get; set; }

        /// <summary>
        /// A long, so sizes beyond the int range can be stored.
        /// </summary>
        [DataMember]
        public long ReportFileMaxSize { get; set; }

        [DataMember]
        public string ReportArchiveDirectory { get; set; }
    }
}
