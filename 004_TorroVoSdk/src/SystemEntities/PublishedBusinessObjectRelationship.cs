/*
 * Describes a published relationship between a business object and a reference business object:
 * cascade and parental flags, multi-lookup settings, and the linking field's id, names and
 * searchability. For each side it holds an id, name, primary key name, display and plural names
 * and icon, plus an API route and the reference side's title field. It only holds data and acts on
 * none of the flags. Members marked IgnoreDataMember are left out of data contract serialization.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedBusinessObjectRelationship
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool CascadeDataRestriction { get; set; }

        [DataMember]
        public bool CascadeAssign { get; set; }

        [DataMember]
        public bool CascadeDelete { get; set; }

        [DataMember]
        public bool IsParental { get; set; }

        /// <summary>
        /// Kept as a plain int; no range is enforced here.
        /// </summary>
        [DataMember]
        public int RestrictionApplyOrder { get; set; }

        [DataMember]
        public bool ExcludeFromWorkflow { get; set; }

        [DataMember]
        public bool ExcludeFromAdvanceSearch { get; set; }

        [DataMember]
        public bool IsMultiLookup { get; set; }

        [DataMember]
        public bool MultilookupDefault { get; set; }

        /// <summary>
        /// SetEmptyOnDelete and MultilookupDisplayOrder are skipped by data contract serialization,
        /// so after a round trip they come back as false and 0.
        /// </summary>
        [IgnoreDataMember]
        public bool SetEmptyOnDelete { get; set; }

        [IgnoreDataMember]
        public int MultilookupDisplayOrder { get; set; }

        [DataMember]
        public Guid BusinessObjectFieldId { get; set; }

        [DataMember]
        public bool IsFieldSearchable { get; set; }

        [DataMember]
        public string BusinessObjectFieldDisplayName { get; set; }

        [DataMember]
        public string BusinessObjectFieldName { get; set; }

        [DataMember]
        public Guid BusinessObjectId { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public string BusinessObjectPrimaryKeyName { get; set; }

        [DataMember]
        public string BusinessObjectDisplayName { get; set; }

        [DataMember]
        public string BusinessObjectPluralName { get; set; }

        [DataMember]
        public string BusinessObjectIcon { get; set; }

        [DataMember]
        public BusinessObjectType BusinessObjectType { get; set; }

        [DataMember]
        public string ApiRoute { get; set; }

        [DataMember]
        public Guid ReferenceBusinessObjectId { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectName { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectPrimaryKeyName { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectDisplayName { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectPluralName { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectIcon { get; set; }

        [DataMember]
        public string ReferenceBusinessObjectTitleFieldName { get; set; }

        /// <summary>
        /// These five Guid ids for the field label and the singular and plural names of each side
        /// are excluded too, so a deserialized copy has them null while the text names above are
        /// kept.
        /// </summary>
        [IgnoreDataMember]
        public Guid? FieldLabelId { get; set; }

        [IgnoreDataMember]
        public Guid? BusinessObjectSingularNameId { get; set; }

        [IgnoreDataMember]
        public Guid? BusinessObjectPluralNameId { get; set; }

        [IgnoreDataMember]
        public Guid? ReferenceBusinessObjectSingularNameId { get; set; }

        [IgnoreDataMember]
        public Guid? ReferenceBusinessObjectPluralNameId { get; set; }
    }
}
