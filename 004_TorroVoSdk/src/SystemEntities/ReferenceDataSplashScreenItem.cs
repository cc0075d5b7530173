/*
 * Data contract entry with a business object name, display name, description and icon; the Guid
 * ids for display name and description are IgnoreDataMember, so contract serialization drops them.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ReferenceDataSplashScreenItem
    {
        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Icon { get; set; }

        [IgnoreDataMember]
        public Guid? DisplayNameId { get; set; }

        [IgnoreDataMember]
        public Guid? DescriptionId { get; set; }
    }
}
