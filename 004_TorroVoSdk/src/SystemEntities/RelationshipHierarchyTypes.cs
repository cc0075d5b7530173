/*
 * Defines the nodes of a tree of business objects linked by relationships. Each node carries the
 * object's info, its child nodes, the relationship it came through, a filter field and a checked
 * flag. The root and child subclasses add nothing, and they only mark where a node sits in the
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    [DataContract]
    public class BusinessObjectHierarchyItem {

        public BusinessObjectHierarchyItem() {
            this.Children = new List<BusinessObjectHierarchyChild>();
        }

        [DataMember]
        public BusinessObjectInfo BusinessObjectInfo { get; set; }

        [DataMember]
        public List<BusinessObjectHierarchyChild> Children { get; set; }

        [DataMember]
        public Guid? RelationshipId { get; set; }

        [DataMember]
        public string FilterByFieldName { get; set; }

        [DataMember]
        public bool IsChecked { get; set; }

        /// <summary>
        /// Has no DataMember attribute, so data contract serialization leaves it out, as it does
        /// IsReciprocalRelationship.
        /// </summary>
        public bool IsParentalRelationship { get; set; }

        public bool IsReciprocalRelationship { get; set; }

        /// <summary>
        /// A relationship counts as reciprocal only when both object ids are present and equal,
        /// meaning the object refers to itself. A missing id gives false, and a null relationship
        /// throws.
        /// </summary>
        public void SetIsReciprocalRelationship(BusinessObjectRelationship relationship){
            if(!relationship.BusinessObjectId.HasValue || !relationship.ReferenceBusinessObjectId.HasValue){
                this.IsReciprocalRelationship = false;
                return;
            }
            this.IsReciprocalRelationship = relationship.BusinessObjectId.Value == relationship.ReferenceBusinessObjectId.Value;
        }
    }

    [DataContract]
    public class BusinessObjectHierarchyChild : BusinessObjectHierarchyItem { }

    [DataContract]
    public class BusinessObjectHierarchyRoot : BusinessObjectHierarchyItem { }
}
