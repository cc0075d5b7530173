/*
 * Data contract for auditing offline records: record ids grouped under a string key, user and
 * device identifiers, an optional last sync time and a full-sync flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class AuditOfflineRecordsRequest
    {
        [DataMember]
        public Dictionary<string, List<Guid>> Records { get; set; }

        [DataMember]
        public DateTime? LastSyncDate { get; set; }

        [DataMember]
        public Guid SystemUserId { get; set; }

        [DataMember]
        public Guid AppUserId { get; set; }

        [DataMember]
        public Guid UserDeviceId { get; set; }

        [DataMember]
        public bool FullSyncRequired { get; set; }
    }
}
