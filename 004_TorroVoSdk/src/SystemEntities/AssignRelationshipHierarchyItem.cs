/*
 * A data-contract node in a relationship tree. Each item carries its relationship and business
 * object ids, display and plural names, and the parent field name, and it nests its children in
 * ChildRelationships. Links upward are kept only as ids (ParentRelationshipId and the string
 * ParentId), not as object references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class AssignRelationshipHierarchyItem
    {
        public AssignRelationshipHierarchyItem()
        {            
            // The list starts empty, so callers can add children without a null check.
            ChildRelationships = new List<AssignRelationshipHierarchyItem>();
        }
        [DataMember]
        public Guid? ParentRelationshipId { get; set; }
        [DataMember]
        public List<AssignRelationshipHierarchyItem> ChildRelationships { get; set; }
        [DataMember]
        public Guid? RelationshipId { get; set; }
        [DataMember]
        public Guid? BusinessObjectId { get; set; }
        [DataMember]
        public string BusinessObjectDisplayName { get; set; }
        [DataMember]
        public string ParentFieldName { get; set; }
        [DataMember]
        public string BusinessObjectPluralName { get; set; }
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string ParentId { get; set; }
    }
}
