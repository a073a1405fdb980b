// Stand-in for the update server: serves the versions kept in a folder as
// <folder>/<productId>/<FullVersionNo, e.g. v1.0.0>/<files>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using SysaVan.Services.Web.Interfaces;
using Version = SysaVan.Entity.Update.Version;

namespace SysaVan.Stubs.UpdateService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class UpdateService : IUpdateService
    {
        private readonly string folder;

        public UpdateService(string folder)
        {
            this.folder = Path.GetFullPath(folder);
        }

        public Version GetUpdatableVersion(int productId, Guid productGroupNo)
        {
            string directory = VersionDirectories(productId.ToString()).OrderByDescending(VersionParts, new PartsComparer()).FirstOrDefault();
            if (directory == null)
                return null;

            int[] parts = VersionParts(directory);
            return new Version
            {
                VersionID = VersionId(productId, parts),
                Major = parts[0].ToString(),
                Minor = parts[1].ToString(),
                Fix = parts[2].ToString(),
                ProductId = productId,
                UpdateGroupNo = productGroupNo,
                PublishDate = Directory.GetLastWriteTime(directory)
            };
        }

        public byte[] GetFile(string fileName, string product, string versionNo, string registeredKey, string serialNumber)
        {
            string versionDirectory = Path.GetFullPath(Path.Combine(folder, product, versionNo));
            string path = Path.GetFullPath(Path.Combine(versionDirectory, fileName.Replace('\\', Path.DirectorySeparatorChar)));
            if (!versionDirectory.StartsWith(folder + Path.DirectorySeparatorChar) || !path.StartsWith(versionDirectory + Path.DirectorySeparatorChar))
                throw new FaultException("Invalid file name: " + fileName);

            return File.ReadAllBytes(path);
        }

        public List<string> GetFileNames(long versionId, string registeredKey, string serialNumber)
        {
            string directory = (from product in Directory.GetDirectories(folder)
                                from version in VersionDirectories(Path.GetFileName(product))
                                where VersionId(int.Parse(Path.GetFileName(product)), VersionParts(version)) == versionId
                                select version).FirstOrDefault();
            if (directory == null)
                throw new FaultException("Unknown version: " + versionId);

            return Directory.GetFiles(directory, "*", SearchOption.AllDirectories)
                .Select(file => file.Substring(directory.Length + 1).Replace(Path.DirectorySeparatorChar, '\\')).OrderBy(file => file).ToList();
        }

        public List<string> GetSetupFileNames(long versionId, string registeredKey, string serialNumber)
        {
            return GetFileNames(versionId, registeredKey, serialNumber);
        }

        private IEnumerable<string> VersionDirectories(string product)
        {
            string productDirectory = Path.Combine(folder, product);
            return Directory.Exists(productDirectory) ? Directory.GetDirectories(productDirectory, "v*.*.*") : new string[0];
        }

        private static int[] VersionParts(string directory)
        {
            return Path.GetFileName(directory).Substring(1).Split('.').Select(int.Parse).ToArray();
        }

        private static long VersionId(int productId, int[] parts)
        {
            return ((productId * 1000L + parts[0]) * 1000L + parts[1]) * 1000L + parts[2];
        }

        private class PartsComparer : IComparer<int[]>
        {
            public int Compare(int[] x, int[] y)
            {
                return x.Zip(y, (a, b) => a.CompareTo(b)).FirstOrDefault(c => c != 0);
            }
        }
    }
}
