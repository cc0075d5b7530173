using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
    /// <summary>
    /// The actions a portal task can perform. Unknown (0) is the default value.
    /// </summary>
    [DataContract]
    public enum PortalTaskAction
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Execute a Workflow.
        /// </summary>
        [EnumMember]
        RunWorkflow = 1,
        /// <summary>
        /// Upload a new file to a parent record.
        /// </summary>
        [EnumMember]
        UploadFile = 2,
        /// <summary>
        /// Direct the user to view a parent record.
        /// </summary>
        [EnumMember]
        ViewRecord = 3,
    }
}
