using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    /// <summary>
    /// Published Website Security Profile
    /// </summary>
    [DataContract]
    public class PublishedWebsiteSecurityProfile
    {
        /// <summary>
        /// Neither list has an initializer, so RecordAccesses and PageAccesses stay null unless the
        /// sender includes them. WebsiteId is nullable.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Web site ID
        /// </summary>
        [DataMember]
        public Guid? WebsiteId { get; set; }

        /// <summary>
        /// Record Accesses
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<BusinessObjectAccess> RecordAccesses { get; set; }

        /// <summary>
        /// Page accesses
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<PageAccess> PageAccesses { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
