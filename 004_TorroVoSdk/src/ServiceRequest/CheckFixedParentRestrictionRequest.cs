using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to check if the
    /// business object and the record has restriction on adding
    /// to particular parent
    /// </summary>
    [DataContract]
    public class CheckFixedParentRestrictionRequest
    {
        /// <summary>
        /// Name of the business object
        /// </summary>
        [DataMember]
        public string EntityName { get; set; }
        /// <summary>
        /// Id of the parent record
        /// </summary>
        [DataMember]
        public Guid ParentRecordId { get; set; }
    }
}
