using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The top node of a record hierarchy. It holds the single root record, while children hold
    /// lists of ids.
    /// </summary>
    [DataContract]
    public class RecordHierarchyRoot : RecordHierarchyItem
    {
        #region Construction and Initialization
        public RecordHierarchyRoot()
        {
        }

        public RecordHierarchyRoot(BusinessObjectHierarchyItem businessObjectHierarchyItem)
            : base(businessObjectHierarchyItem)
        {
        }
        #endregion

        #region Public Methods
        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        /// <summary>
        /// This is id of the root record 
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
		/// Root record that owns this record hierarchy
		/// </summary>
		[DataMember]
        public BusinessData Record { get; set; }
        #endregion
    }
}
