using System;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains details for retrieval of Audit Records
    /// </summary>
    [DataContract]
    public class AuditRetrieveMultipleRequest : RetrieveMultipleRequest
    {
        /// <summary>
        /// Audit created from this date 
        /// </summary>
        [DataMember]
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// Audit created until this date
        /// </summary>
        [DataMember]
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Year of audit creation
        /// </summary>
        [DataMember]
        public int? Year { get; set; }

        /// <summary>
        /// Id of the user who made the changes
        /// </summary>
        [DataMember]
        public Guid? UserId { get; set; }

        /// <summary>
        /// Operation is a plain int with no default other than zero, so a caller that omits it
        /// sends zero.
        /// </summary>
        [DataMember]
        public int Operation { get; set; }

        /// <summary>
        /// Name of the audited field to narrow the search to, if any.
        /// </summary>
        [DataMember]
        public string Field { get; set; }
        /// <summary>
        /// Marks a search across audits generally rather than one record's audit.
        /// </summary>
        [DataMember]
        public bool IsGeneralAuditSearch { get; set; }
    }
}
