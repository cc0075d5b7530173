/*
 * Asks for one numbered page of audit entries for a single record.
 */
using System;

namespace TorroVo.Sdk.ServiceRequest {
    public class RetrieveRecordAuditRequest {
        public Guid RecordId { get; set; }
        public string BusinessObjectName { get; set; }
        public int PageNumber { get; set; }
    }
}
