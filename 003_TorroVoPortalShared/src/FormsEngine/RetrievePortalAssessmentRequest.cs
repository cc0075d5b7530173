/*
 * Request to load an assessment for a record, identified by business object name, record id and
 * website; SectionId is the only member that may be null.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class RetrievePortalAssessmentRequest
    {
        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public Guid RecordId { get; set; }

        [DataMember]
        public Guid WebsiteId { get; set; }
        [DataMember]
        public Guid? SectionId { get; set; }
    }
}
