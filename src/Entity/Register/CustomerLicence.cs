/*
 * Data contract row that ties a customer to a licence key through CustomerId and LicenceKeyId,
 * plus a numeric LicenceHash held as a long.
 */
using System;
using System.Runtime.Serialization;

namespace SysaVan.Entity.Register
{
    [Serializable]
    [DataContract]
    public class CustomerLicence
    {
        [DataMember]
        public long CustomerLicenceId { get; set; }

        [DataMember]
        public long CustomerId { get; set; }

        [DataMember]
        public long LicenceKeyId { get; set; }

        [DataMember]
        public long LicenceHash { get; set; }
    }
}
