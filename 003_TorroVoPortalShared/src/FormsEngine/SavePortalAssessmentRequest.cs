/*
 * Request to store answers for a record, identified by record id, business object name and
 * website, with one PortalDocumentAnswer for each answered question or grid row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class SavePortalAssessmentRequest
    {
        [DataMember] public Guid RecordId { get; set; }
        [DataMember] public string BusinessObjectName { get; set; }

        [DataMember] public Guid WebsiteId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<PortalDocumentAnswer> Answers { get; set; }
    }
}
