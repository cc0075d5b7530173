/*
 * A non-root node in a record hierarchy. It holds the ids and fetched records of one business
 * object, plus a Parent link that the sibling methods walk. Parent has no DataMember, so it is not
 * serialized and must be set again after deserialization before those methods are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class RecordHierarchyChild : RecordHierarchyItem
    {
        #region Construction and Initialization
        public RecordHierarchyChild()
        {
        }

        public RecordHierarchyChild(BusinessObjectHierarchyItem businessObjectHierarchyItem)
            : base(businessObjectHierarchyItem)
        {
            // Only this constructor creates Ids, and Count reads it directly.
            Ids = new List<Guid>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true when the parent has at least one child, this node included, with the same
        /// business object name and IsParentalRelationship equal to true; a null flag does not
        /// match.
        /// </summary>
        public bool MustDeleteSiblingsRecordsInFileDestruction()
        {
            var siblings = Parent.Children.Where(c => c.IsParentalRelationship == true && c.BusinessObjectInfo.Name == BusinessObjectInfo.Name);
            return siblings != null && siblings.ToList().Count > 0;
        }
        public void IgnoreSiblingsInFileDestruction()
        {
            // Marks every child of the parent that has the same business object name, this one
            // included, whatever its relationship type.
            Parent.Children.Where(c => c.BusinessObjectInfo.Name == BusinessObjectInfo.Name).ToList().ForEach(s => s.IsIgnoredForFileDestruction = true);
        }
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        /// <summary>
        /// List of ids of records of this BusinessObject
        /// </summary>
		[DataMember]
        public List<Guid> Ids { get; set; }        
        /// <summary>
		/// Flat list of Records retrieved by hierarchy fetch action
		/// </summary>
		[DataMember]
        public List<BusinessData> Records { get; set; }
        /// <summary>
        /// Count of ids in this record hierarchy child
        /// </summary>
        [IgnoreDataMember]
        public int Count => Ids.Count;
        public RecordHierarchyItem Parent { get; set; }
        #endregion
    }
}
