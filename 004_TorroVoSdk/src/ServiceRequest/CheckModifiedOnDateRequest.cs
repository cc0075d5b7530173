/*
 * Carries a record's id, business object and key field names together with the date and time the
 * caller retrieved it.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest {
    public class CheckModifiedOnDateRequest {
        [DataMember]
        public Guid RecordId { get; set; }
        [DataMember]
        public string BusinessObjectName { get; set; }
        [DataMember]
        public string PrimaryKeyName { get; set; }
        [DataMember]
        public DateTime RetrievedDate { get; set; }
    }
}
