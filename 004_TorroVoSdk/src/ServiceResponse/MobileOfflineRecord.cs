/*
 * Identifies one record by its Id, its RecordId and a table name; RetrieveRecordsToDeleteResponse
 * returns lists of these.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class MobileOfflineRecord
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid RecordId { get; set; }

        [DataMember]
        public string TableName { get; set; }
    }
}
