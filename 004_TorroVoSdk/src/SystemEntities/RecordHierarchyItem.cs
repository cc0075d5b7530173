/*
 * The shared base for record hierarchy nodes, built from a BusinessObjectHierarchyItem whose
 * business object info, relationship id and flags are copied in. The serialized members are the
 * object info, children, relationship id, filter field name and IsChecked. The parental,
 * reciprocal and destruction flags have no DataMember and are not sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class RecordHierarchyItem
    {
        #region Construction and Initialization
        public RecordHierarchyItem()
        {
        }
        /// <summary>
        /// Copies values rather than keeping a link, so later changes to the source item do not
        /// reach this node, although BusinessObjectInfo is shared by reference.
        /// </summary>
        public RecordHierarchyItem(BusinessObjectHierarchyItem businessObjectHierarchyItem)
        {
            // Children is created only here; the parameterless constructor leaves it to
            // deserialization.
            Children = new List<RecordHierarchyChild>();
            BusinessObjectInfo = businessObjectHierarchyItem.BusinessObjectInfo;
            RelationshipId = businessObjectHierarchyItem.RelationshipId;
            IsParentalRelationship = businessObjectHierarchyItem.IsParentalRelationship;
            IsReciprocalRelationship = businessObjectHierarchyItem.IsReciprocalRelationship;
            FilterByFieldName = businessObjectHierarchyItem.FilterByFieldName;
            IsChecked = businessObjectHierarchyItem.IsChecked;
        }
        #endregion

        #region Public Methods
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        [DataMember]
        public BusinessObjectInfo BusinessObjectInfo { get; set; }
        [DataMember]
        public List<RecordHierarchyChild> Children { get; set; }
        [DataMember]
        public Guid? RelationshipId { get; set; }
        [DataMember]
        public string FilterByFieldName { get; set; }
        [DataMember]
        public bool IsChecked { get; set; }
        /// <summary>
        /// This indicated whether this business object is a child in parent child relationship
        /// </summary>
        public bool? IsParentalRelationship { get; set; }
        /// <summary>
        /// This indicates this business object gets ignored for file destruction
        /// </summary>
        public bool IsIgnoredForFileDestruction { get; set; }
        public bool IsReciprocalRelationship { get; set; }
        #endregion
    }
}
