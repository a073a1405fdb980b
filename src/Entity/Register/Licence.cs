/*
 * Data contract for a licence key that holds both a LicenceTypeId and an embedded LicenceType
 * object. Nothing keeps the two in step, so either can be set alone.
 */
using System;
using System.Runtime.Serialization;
using SysaVan.Entity;
using SysaVan.Entity.Register;

namespace SysaVan.Entity.Register
{
    [Serializable]
    [DataContract]
    public class Licence
    {
        [DataMember]
        public long LicenceKeyId { get; set; }

        [DataMember]
        public string LicenceKey { get; set; }

        [DataMember]
        public int LicenceTypeId { get; set; }

        [DataMember]
        public SysaVan.Entity.LicenceType LicenceType { get; set; }
    }
}
