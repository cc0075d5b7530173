using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains Details Required to Assign the Ownership or Restrict Data of the Specified Record id
    /// </summary>
    [DataContract]
    public class AssignRequest
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AssignRequest()
        {
            // Starts with an empty list so callers can add relationship items without a null
            // check. A deserializer that does not run constructors may still leave this null when
            // the member is missing, so readers on the service side should not assume it is set.
            // OwnerName and the owning business unit fields are internal and ignored by
            // serialization, so they are never received from clients and must be filled on the
            // server before use.
            Relationships = new List<AssignRelationshipHierarchyItem>();
        }
        /// <summary>
        /// Id of the Record to be Assigned
        /// </summary>
        [DataMember]
        public Guid RecordId { get; set; }
        /// <summary>
        /// Object Name for the Record that's to be Assigned
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }
        /// <summary>
        /// Unique Id of the Business Object that's to be Assigned
        /// </summary>
        [DataMember]
        public Guid BusinessObjectId { get; set; }
        /// <summary>
        ///  System User Id of the User to Assign the Record Ownership to
        /// </summary>
        [DataMember]
        public Guid OwnerId { get; set; }
        /// <summary>
        /// System User Name of the User to Assign the Record Ownership to
        /// </summary>
        [IgnoreDataMember]
        internal string OwnerName { get; set; }
        /// <summary>
        /// Type of Responsible User Selection
        /// </summary>
        [DataMember]
        public AssignResponsibleUserDecision ResponsibleUserDecisionType { get; set; }
        /// <summary>
        ///  System User Id of the Responsible User
        /// </summary>
        [DataMember]
        public Guid? ResponsibleUserId { get; set; }
        /// <summary>
        /// System User Name of the Responsible User
        /// </summary>
        [DataMember]
        public string ResponsibleUserName { get; set; }
        /// <summary>
        /// Specific Reason to Record the Responsible user change
        /// </summary>
        [DataMember]
        public Guid? ResponsibleUserChangeReasonId { get; set; }
        /// <summary>
        /// Should Assign inactive users also
        /// </summary>
        [DataMember]
        public bool IncludeInactive { get; set; }

        /// <summary>
        /// Available or Specified Business Unit of Record.
        /// </summary>
        [IgnoreDataMember]
        internal Guid? OwningBusinessUnitId { get; set; }
        /// <summary>
        /// Available or Specified Business Unit of Record.
        /// </summary>
        [IgnoreDataMember]
        internal string OwningBusinessUnitName { get; set; }
        /// <summary>
        /// List containing the relationships between different roles
        /// </summary>
        [DataMember]
        public List<AssignRelationshipHierarchyItem> Relationships { get; set; }
        /// <summary>
        /// Flags whether action is for assigning or for restricting
        /// </summary>
        [DataMember]
        public AssignDataRestrictionActionType ActionType { get; set; }

        /// <summary>
        /// Audit comments for assigning or for restricting
        /// </summary>
        [DataMember]
        public string AuditComments { get; set; }
    }
}
