/*
 * Describes one field of a business object as a data contract carrying entity and attribute names,
 * the field's data type and any pick-list values.
 */
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class FormEntityField
    {
        [DataMember]
        public Guid BusinessObjectFieldId { get; set; }

        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public string EntityLogicalName { get; set; }

        [DataMember]
        public string EntityDisplayName { get; set; }

        [DataMember]
        public string AttributeDisplayName { get; set; }

        [DataMember]
        public string AttributeLogicalName { get; set; }

        [DataMember]
        public string LookupEntityName { get; set; }

        /// <summary>
        /// Nullable, so fields without an option set can leave it null.
        /// </summary>
        [DataMember]
        public Guid? OptionSetId { get; set; }

        /// <summary>
        /// Keyed by integer option value; left null unless a caller assigns it, since no
        /// constructor creates it.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> PickListOptions { get; set; }

        [DataMember]
        public ConditionDataType AttributeType { get; set; }

        [DataMember]
        public bool IsMultiline { get; set; }
    }
}
