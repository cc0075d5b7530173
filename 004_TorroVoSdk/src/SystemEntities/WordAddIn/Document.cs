/*
 * A data contract for a stored document: its id and name, a category id, the name and id of the
 * business object it belongs to, and an optional decimal version.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities.WordAddIn
{
    [DataContract]
    public class Document
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid Category { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public decimal? Version { get; set; }
    }
}
