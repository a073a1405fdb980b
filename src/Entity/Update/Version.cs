/*
 * Plain class describing a published version: id, group Guid, string version parts, publish date,
 * product id, file name and a feature list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using SysaVan.Entity;

namespace SysaVan.Entity.Update
{
    public class Version
    {
        public long VersionID { get; set; }
        public Guid UpdateGroupNo { get; set; }
        public string Major { get; set; }
        public string Minor { get; set; }
        public string Fix { get; set; }
        public DateTime PublishDate { get; set; }

        public int ProductId { get; set; }

        public string NewFile { get; set; }

        public string VersionNo
        {
            get
            {
                // Uses only Major and Minor, so "2" and "5" give "v2.5". Null parts format as
                // empty text, giving "v.".
                return string.Format("v{0}.{1}", Major, Minor);
            }
        }

        public string FullVersionNo
        {
            get
            {
                // Adds Fix, so "2", "5" and "1" give "v2.5.1".
                return string.Format("v{0}.{1}.{2}", Major, Minor, Fix);
            }
        }
        public List<VersionFeature> VersionFeatures { get; set; }
    }
}
