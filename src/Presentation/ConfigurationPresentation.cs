/*
 * Persists a Configuration object to one file and reads it back. Saving serializes it with the
 * serializer chosen by the stored format, encrypts the text under a fixed key string, and
 * overwrites the file. Loading reverses those steps in the opposite order. When the file does not
 * exist, loading returns a freshly built set of defaults instead of throwing. Algorithm and format
 * are fixed at construction, so a file can only be read back by an instance built with the same
 * pair that wrote it.
 */
using System;
using System.IO;
using SysaVan.Base.Enums;
using SysaVan.Entity;
using SysaVan.Security;
using SysaVan.Serialization;
using SysaVan.Util;

namespace SysaVan.Presentation
{
    public class ConfigurationPresentation {

        public string FilePath { get; set; }
        /// <summary>
        /// Both fields are passed to the factories on every call rather than resolved once, so the
        /// implementations are picked again for each save or load.
        /// </summary>
        private EncryptionAlgorithms Alg;
        private DataTypeFormats DF;

        public ConfigurationPresentation(string filePath, EncryptionAlgorithms alg, DataTypeFormats df)
        {
            DF = df;
            Alg = alg;
            FilePath = filePath;
        }

        public void SaveEntityObject(Configuration t) {        
        
            var ser = SerializationFactory.GetSerializer(DF);

            string fileContent = ser.Serialize<Configuration>(t);

            ICryptography crypto = CryptographyFactory.GetCyrptography(Alg);
            

            // This key string must stay identical to the one in GetEntityObject; changing either
            // one alone makes existing files undecryptable.
            var text = crypto.EncryptText(fileContent, "CONFIG_ENCRYPTION_KEY_PLACEHOLDER");

            FileProcessor.CreateAndWriteTextFile(FilePath, text);
        }

        public Configuration GetEntityObject()
        {            
            Configuration t = new Configuration();

            t.EnabledDBLogger = false;
            t.EnabledFileLogger = false;
            t.EnabledEventViewerLogger = true;

            // A missing file is not an error and yields defaults, but a file that exists yet holds
            // bad Base64, wrong-key ciphertext or malformed text makes the decrypt or deserialize
            // call throw.
            if (File.Exists(FilePath)) {
                string content = FileProcessor.GetTextFileContent(FilePath);

                ICryptography crypto = CryptographyFactory.GetCyrptography(Alg);

                var ser = SerializationFactory.GetSerializer(DF);

                // Decryption has to come before deserialization, mirroring the
                // serialize-then-encrypt order used by SaveEntityObject.
                var text = crypto.DecryptText(content, "CONFIG_ENCRYPTION_KEY_PLACEHOLDER");

                t = ser.Deserialize<Configuration>(t, text);
            }
            else{
                t = GetDefault();
            }
            
          return t;
        }

        public Configuration GetDefault(){            
            Configuration t = new Configuration();

            t.Culture = "tr-TR";
            t.EMailFailMailTemplateFilePath = string.Empty;
            t.EMailInformationMailTemplateFilePath = string.Empty;
            t.EMailSuccessMailTemplateFilePath = string.Empty;
            t.EnabledDBLogger = false;
            t.EnabledEventViewerLogger = true;
            t.EnabledFailLog = true;
            t.EnabledFileLogger = true;
            t.EnabledInformationLog = true;
            t.EnabledSuccessLog = true;
            t.EnabledWarningLog = true;
            t.LastestUpdateDate = DateTime.Now.Date;
            t.LicenseKey = string.Empty;
            t.LogFilePath = string.Empty;
            t.ReportArchiveDirectory = string.Empty;
            t.ReportFileDateTimeFormat = string.Empty;
            t.ReportFileDirectory = string.Empty;
            t.ReportFileMaxSize = 100000000;
            t.ReportFileName = string.Empty;
            t.ReportFileNamingFormat = string.Empty;
            t.ReportFileType = DataTypeFormats.XmlFormat;
            // The extension is derived from ReportFileType, so XmlFormat yields "xml"; the type
            // must be set before this line if the default changes.
            t.ReportFileExtension = FileProcessor.GetDataTypeFormatExtension(t.ReportFileType);
            t.SMTPEnabledSSL = false;
            t.SMTPEncryptedPassword = string.Empty;
            t.SMTPPort = 25;
            t.SMTPServerName = string.Empty;
            t.SMTPUserName = string.Empty;
            t.TaskFilePath = string.Empty;
            t.TempDirectoryPath = string.Empty;
            t.UpdateCheckingDay = DayOfWeek.Thursday;
            t.UpdateCheckingHour = 12;
            t.UpdateCheckingMinute = 0;
            t.UpdateIsActive = false;
            t.USBKeyIsActive = true;
            t.LicenseKey = string.Empty;
            t.SerialNumber = string.Empty;
            t.LastestLicenceCheckInDate = new DateTime(2000, 1, 1);
            t.InformationEMails = new string[0];

            return t;
        }
    }




}
