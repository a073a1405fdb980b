/*
 * Groups static helpers for file handling and for turning option strings into enum values. These
 * cover building file names through NamingFormatter, reading a whole file as UTF-8 text,
 * overwriting or appending text, and reading a size. Appends go through one process-wide lock so
 * concurrent callers in this process do not interleave writes. The name-to-enum and
 * enum-to-extension mappings fall back to AES, XmlFormat and "xml" for unrecognised input instead
 * of failing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using SysaVan.Base.Enums;

namespace SysaVan.Util
{
    public static class FileProcessor
    {        
        #region GetFormatedFileName
        public static string GetFormatedFileName(string fileName, DateTime dateAndTime, string dateFormat, string fileExtension, string namingFormat)
        {
            // control filename
            if (string.IsNullOrWhiteSpace(fileName) || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                throw new System.InvalidOperationException("Invalid file name : " + fileName);

            // namingFormat is a composite format string whose {0}, {1} and {2} refer to
            // dateFormat, fileName and fileExtension, each needing a specifier NamingFormatter
            // knows. For example, "{1:f}.{2:ext}" with fileName "report" and extension "xml" gives
            // "report.xml", and a {0:d} part renders dateAndTime using dateFormat as the pattern.
            String formattedFileName = String.Format(new NamingFormatter(dateAndTime), namingFormat, dateFormat, fileName, fileExtension);

            return formattedFileName;
        }
        #endregion              

        #region GetFileContent
        public static string GetTextFileContent(string filePath)
        {
            // Throws FileNotFoundException up front, then buffers the whole file in memory and
            // decodes it as UTF-8, matching the UTF-8 that CreateAndWriteTextFile's StreamWriter
            // writes.
            if (!File.Exists(filePath)) throw new FileNotFoundException("File not found.", filePath);

            string content = string.Empty;

            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                MemoryStream ms = new MemoryStream();
                fs.CopyTo(ms);
                content = Encoding.UTF8.GetString(ms.ToArray());
                ms.Dispose();
            }

            return content;
        }
        #endregion

        #region CreateAndWriteTextFile
        public static void CreateAndWriteTextFile(string filePath, string fileTextContent)
        {
            // FileMode.Create truncates an existing file, so previous content is replaced, not
            // merged.
            using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter writer = new StreamWriter(fs))
                {
                    writer.Write(fileTextContent);
                }
            }
        }
        #endregion
        /// <summary>
        /// Shared by every AppendTextFile call in the process; it does not coordinate with other
        /// processes writing the same file.
        /// </summary>
        static private object locker = new object();

        public static void AppendTextFile(string filePath, string fileTextContent)
        {
            var timeOut = 100;
            var stopwatch = new System.Diagnostics.Stopwatch();

            stopwatch.Start();

            lock (locker)
            {
                if (!File.Exists(filePath)) File.Create(filePath).Dispose();

                // Append mode places each write at the end of the file, and the writer is flushed
                // and closed before the lock is released.
                using (var fs = new FileStream(filePath, FileMode.Append, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.Write(fileTextContent);
                    }
                }
            }

            if (stopwatch.ElapsedMilliseconds > timeOut) return;

            stopwatch.Stop();
        }

        /// <summary>
        /// Returns 0 for a missing file, so an absent file and an empty one look the same to
        /// callers.
        /// </summary>
        public static long GetFileSize(string filePath)
        {
            long size = 0;
            if (File.Exists(filePath))
            {
                FileInfo fileInfo = new FileInfo(filePath);                
                size = fileInfo.Length;                
            }

            return size;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "aes" or null falls to the default and returns
        /// AES.
        /// </summary>
        public static EncryptionAlgorithms GetEncryptionAlgorithms(string algorithm)
        {
            switch (algorithm)
            {
                case "AES":
                    return EncryptionAlgorithms.AES;                    
                case "DES":
                    return EncryptionAlgorithms.DES;                    
                default:
                    return EncryptionAlgorithms.AES;                    
            }            
        }

        
        /// <summary>
        /// Same exact matching as above: lower-case "json" or null yields XmlFormat.
        /// </summary>
        public static DataTypeFormats GetDataTypeFormats(string dataTypeFormat)
        {
            switch (dataTypeFormat)
            {
                case "JSON":
                    return DataTypeFormats.JSonFormat;                    
                case "XML":
                    return DataTypeFormats.XmlFormat;                    
                default:
                    return DataTypeFormats.XmlFormat;                    
            }
        }


        /// <summary>
        /// Extensions are returned without a leading dot, and values other than the two listed fall
        /// through to "xml".
        /// </summary>
        public static string GetDataTypeFormatExtension(DataTypeFormats dataTypeFormat)
        {
            switch (dataTypeFormat)
            {
                case DataTypeFormats.XmlFormat:
                    return "xml";                    
                case DataTypeFormats.JSonFormat:
                    return "json";                    
            }

            return "xml";
        }
    }
}
