/*
 * Data-contract record with no behaviour. It pairs one field, given by id, names, display label
 * and BusinessObjectFieldType, with the relationship and parent business object it is reached
 * through. It also records the field it is linked from and whether it is searchable.
 */
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// contains a single row of many-to-one mapping
    /// </summary>
    [DataContract]
    public class ManyToOneField
    {
        #region Properties

        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public Guid RelationshipId { get; set; }

        [DataMember]
        public string ParentDisplayName { get; set; }

        [DataMember]
        public Guid FieldId { get; set; }

        [DataMember]
        public string FieldDisplayName { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string DisplayLabel { get; set; }

        [DataMember]
        public BusinessObjectFieldType FieldType { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }
        
        [DataMember]
        public string LinkedFromField { get; set; }

        [DataMember]
        public bool IsSearchable { get; set; }

        #endregion

    }
}
