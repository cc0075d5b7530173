/*
 * Data-contract view of a published tenant with its id, name and authentication modes; the
 * constructor creates an empty mode list, so callers can add to it without first checking for
 * null.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [DataContract]
    public class PublishedTenant
    {
        public PublishedTenant()
        {
            AuthenticationModes = new List<AuthenticationMode>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<AuthenticationMode> AuthenticationModes { get; set; }
    }
}
