/*
 * Describes one exportable field as a data contract: the field's Guid, its name and display name,
 * and whether the view includes it.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ExportColumn
    {
        [DataMember]
        public Guid BusinessObjectFieldId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool IncludedInView { get; set; }
    }
}
