using TorroVo.Portal.Shared.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    /// <summary>
    /// A task shown to a portal user, with the action taken to complete it.
    /// </summary>
    [DataContract]
    public class PortalTask
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// Decides which of WorkflowId and TargetPageName is used.
        /// </summary>
        [DataMember]
        public PortalTaskAction Action { get; set; }


        /// <summary>
        /// The workflow to trigger
        /// </summary>
        [DataMember]
        public Guid? WorkflowId { get; set; }


        /// <summary>
        /// The page to route to when the onscreen action is clicked
        /// </summary>
        [DataMember]
        public string TargetPageName { get; set; }

        /// <summary>
        /// RecordId, RecordIdName and RecordIdTableName describe the same related record.
        /// </summary>
        [DataMember]
        public Guid? RecordId { get; set; }

        [DataMember]
        public string RecordIdName { get; set; }

        /// <summary>
        /// The table for the instance fetched through the id in recordId
        /// </summary>
        [DataMember]
        public string RecordIdTableName { get; set; }

        /// <summary>
        /// TargetUserId, TargetUserIdName and TargetUserIdTableName describe the same target user.
        /// </summary>
        [DataMember]
        public Guid? TargetUserId { get; set; }

        /// <summary>
        /// The table for the instance fetched through the id in targetUserId
        /// </summary>
        [DataMember]
        public string TargetUserIdTableName { get; set; }

        [DataMember]
        public string TargetUserIdName { get; set; }

        [DataMember]
        public PortalTaskStatus Status { get; set; }

        /// <summary>
        /// The action to take when finished
        /// </summary>
        [DataMember]
        public int PortalTaskActionId { get; set; }


        /// <summary>
        /// The text to set when outputing the workflow text
        /// </summary>
        [DataMember]
        public string WorkflowMessage { get; set; }

        /// <summary>
        /// Tells us if the task is associated with the current website and not with all websites
        /// </summary>
        [DataMember]
        public Guid WebsiteId { get; set; }
    }
}
