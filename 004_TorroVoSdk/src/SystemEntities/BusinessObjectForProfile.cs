/*
 * Data-contract record that carries a business object's id, display name, ownership type and
 * sharing flag, with all four properties serialized.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;


namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class BusinessObjectForProfile
    {

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public OwnershipType OwnershipType { get; set; }

        [DataMember]
        public bool SharingEnabled { get; set; }

    }
}
