/*
 * One named feature with a description, linked to a Version through VersionId.
 */
namespace SysaVan.Entity.Update
{
    public class VersionFeature
    {
        public int VersionFeatureId { get; set; }

        public long VersionId { get; set; }

        public string Feature { get; set; }

        public string Description { get; set; }
    }
}
