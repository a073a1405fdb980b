/*
 * Data contract for a customer, carrying contact fields, credential fields and a list of
 * CustomerLicence entries, all serialized as DataMembers.
 */
using System;
using System.Runtime.Serialization;
using SysaVan.Entity.Register;

namespace SysaVan.Entity.Register
{
    [Serializable]
    [DataContract]
    public class Customer
    {
        [DataMember]
        public long CustomerId { get; set; }

        [DataMember]
        public string CustomerName { get; set; }

        [DataMember]
        public string EMail { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string GSM { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public int SecretQuestionId { get; set; }

        [DataMember]
        public string SecretAnswer { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until it is assigned or deserialized. Each entry
        /// also carries its own CustomerId.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<SysaVan.Entity.Register.CustomerLicence> Licences { get; set; }
    }
}
