/*
 * Covers shared library pieces without the wizard. ConfigurationPresentation is tested for saving
 * and reading back an AES-encrypted configuration in XML and JSON, and for returning defaults when
 * there is no file. AESCryptography is tested for text and file round trips. FileProcessor is
 * tested for building names from the naming format and for appending text. The language resource
 * classes are also checked. Every test writes only to unique files under the temp folder.
 */
using System;
using System.IO;
using SysaVan.Base;
using SysaVan.Base.Enums;
using SysaVan.Entity;
using SysaVan.Presentation;
using SysaVan.Security;
using SysaVan.Util;
using Xunit;

namespace SysaVan.Tests
{
    public class SharedPartsTests
    {
        /// <summary>
        /// The name is kept as a suffix after a 32-hex-digit GUID, so repeated runs never reuse a
        /// path.
        /// </summary>
        private static string TempPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + name);
        }

        /// <summary>
        /// The theory runs once per format, so both serializers are checked behind the same
        /// encryption.
        /// </summary>
        [Theory]
        [InlineData(DataTypeFormats.XmlFormat)]
        [InlineData(DataTypeFormats.JSonFormat)]
        public void ConfigurationIsSavedEncryptedAndReadBack(DataTypeFormats format)
        {
            string path = TempPath("config.dat");
            var presentation = new ConfigurationPresentation(path, EncryptionAlgorithms.AES, format);
            // GetDefault fills in defaults, which is why the Thursday checked below survives
            // without being set.
            Configuration configuration = presentation.GetDefault();
            configuration.SerialNumber = "AB12-CD34-EF56-GH78";
            configuration.InformationEMails = new[] { "info@example.com" };

            presentation.SaveEntityObject(configuration);
            Configuration read = presentation.GetEntityObject();
            // The file is deleted before the asserts, so it is removed even when one of them
            // fails.
            File.Delete(path);

            Assert.Equal("AB12-CD34-EF56-GH78", read.SerialNumber);
            Assert.Equal(new[] { "info@example.com" }, read.InformationEMails);
            // This day is never assigned, so it proves the default value makes the round trip.
            Assert.Equal(DayOfWeek.Thursday, read.UpdateCheckingDay);
        }

        [Fact]
        public void ConfigurationFallsBackToDefaultsWithoutAFile()
        {
            // The file is never created, so GetEntityObject must fall back to defaults instead of
            // throwing; the values asserted are those defaults.
            Configuration read = new ConfigurationPresentation(TempPath("missing.dat"), EncryptionAlgorithms.AES, DataTypeFormats.XmlFormat).GetEntityObject();

            Assert.Equal("tr-TR", read.Culture);
            Assert.Equal("xml", read.ReportFileExtension);
            Assert.Equal(100000000, read.ReportFileMaxSize);
        }

        [Fact]
        public void AesTextRoundTripsWithAGeneratedKey()
        {
            var aes = new AESCryptography();
            string key = aes.GenerateKey();
            string encrypted = aes.EncryptText("Yedekleme şifresi", key);

            // The generated key is Base64 text that decodes to 8 bytes.
            Assert.Equal(8, Convert.FromBase64String(key).Length);
            Assert.NotEqual("Yedekleme şifresi", encrypted);
            Assert.Equal("Yedekleme şifresi", aes.DecryptText(encrypted, key));
        }

        [Fact]
        public void AesFileRoundTripsAndRefusesAWrongPassword()
        {
            string plain = TempPath("plain.txt"), encrypted = TempPath("enc.dat"), decrypted = TempPath("dec.txt");
            File.WriteAllText(plain, "SysaVan yedek dosyası");
            // Both targets are pre-filled with 1000 characters. If a write did not truncate them,
            // trailing x's would remain and the equality below would fail.
            File.WriteAllText(encrypted, new string('x', 1000));
            File.WriteAllText(decrypted, new string('x', 1000));
            var aes = new AESCryptography();

            aes.EncryptFile(plain, encrypted, "parola");
            aes.DecryptFile(encrypted, decrypted, "parola");
            Assert.Equal("SysaVan yedek dosyası", File.ReadAllText(decrypted));

            // A wrong password must surface as InvalidDataException rather than as garbage output.
            Assert.Throws<InvalidDataException>(() => aes.DecryptFile(encrypted, TempPath("wrong.txt"), "yanlış"));
        }

        [Fact]
        public void FormattedFileNameFollowsTheNamingFormat()
        {
            // With the default constants the name becomes year-month-day-hour-minute with
            // two-digit parts, a dash, the given name, then the .bak extension.
            string name = FileProcessor.GetFormatedFileName("Yedek", new DateTime(2026, 12, 14, 3, 5, 0), Consts.defaultNamingDateTimeFormat, Consts.defaultNamingExtension, Consts.defaultNamingFormat);

            Assert.Equal("2026-12-14-03-05-Yedek.bak", name);
            // A name containing a slash is rejected with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => FileProcessor.GetFormatedFileName("a/b", DateTime.Now, Consts.defaultNamingDateTimeFormat, "bak", Consts.defaultNamingFormat));
        }

        [Fact]
        public void AppendTextFileAppendsAndThrowsToItsCaller()
        {
            string path = TempPath("log.txt");
            // Two appends join with no separator, and the first call creates the file.
            FileProcessor.AppendTextFile(path, "bir ");
            FileProcessor.AppendTextFile(path, "iki");
            Assert.Equal("bir iki", File.ReadAllText(path));
            File.Delete(path);

            // When the parent directory is missing, the exception reaches the caller instead of
            // being swallowed.
            Assert.Throws<DirectoryNotFoundException>(() => FileProcessor.AppendTextFile(Path.Combine(TempPath("missing"), "log.txt"), "üç"));
        }

        [Fact]
        public void LanguageStringsAreFound()
        {
            // The default Language class and Language_en_EN are separate resource classes, each
            // returning its own culture's text.
            Assert.Equal("Hata", SysaVan.Language.Language.Error);
            Assert.Equal("Wednesday", SysaVan.Language.Language_en_EN.Wednesday);
        }
    }
}
