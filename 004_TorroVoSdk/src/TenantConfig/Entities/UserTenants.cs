/*
 * Data-contract result holding a user's full name, user name and tenants. Environments pairs Guid
 * keys with string values, PublishedEnvironments holds full tenant entries, and both collections
 * start empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [DataContract]
    public class UserTenants
    {
        public UserTenants()
        {
            Environments = new Dictionary<Guid, string>();
            PublishedEnvironments = new List<PublishedTenant>();
        }

        [DataMember]
        public string Fullname { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public Dictionary<Guid, string> Environments { get; set; }

        [DataMember]
        public List<PublishedTenant> PublishedEnvironments { get; set; }
    }
}
