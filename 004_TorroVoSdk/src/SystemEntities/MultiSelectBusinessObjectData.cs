/*
 * Data-contract item for one selected reference in a multi-select value: the referenced record's
 * id, table name, display name and icon. Its own Id may be null.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MultiSelectBusinessObjectData
    {
        [DataMember]
        public Guid? Id { get; set; }
        [DataMember]
        public Guid ReferenceId { get; set; }
        [DataMember]
        public string ReferenceIdTableName { get; set; }
        [DataMember]
        public string ReferenceName { get; set; }
        [DataMember]
        public string ReferenceIdIcon { get; set; }
    }
}
