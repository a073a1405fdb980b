/*
 * Names one file that belongs to a version, linked through VersionId.
 */
using SysaVan.Entity;

namespace SysaVan.Entity.Update
{
    public class VersionFile
    {
        public long VersionFileId { get; set; }
        public long VersionId { get; set; }
        public string FileName { get; set; }
    }
}
