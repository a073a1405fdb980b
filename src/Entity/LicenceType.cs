/*
 * Serializable data contract that pairs a numeric licence type id with its name, and both members
 * round-trip.
 */
using System;

namespace SysaVan.Entity
{
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class LicenceType
    {
        [System.Runtime.Serialization.DataMember]
        public int LicenceTypeId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string LicenceTypeName { get; set; }

    }
}
