/*
 * Request carrying an id, record and page access lists, and an Update flag for each list.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class UpdateRecordsAccessRequest
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Each access list has its own Update flag next to it.
        /// </summary>
        [DataMember]
        public bool UpdateRecordAccesses { get; set; }

        [DataMember]
        public System.Collections.Generic.List<BusinessObjectAccess> RecordAccesses { get; set; }

        [DataMember]
        public bool UpdatePageAccesses { get; set; }

        [DataMember]
        public System.Collections.Generic.List<PageAccess> PageAccesses { get; set; }
    }
}
