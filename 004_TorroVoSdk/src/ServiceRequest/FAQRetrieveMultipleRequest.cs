using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains details for retrieval of FAQs
    /// </summary>
    [DataContract]
    public class FAQRetrieveMultipleRequest : RetrieveMultipleRequest
    {
        /// <summary>
        /// Id of the FAQ Category
        /// </summary>
        [DataMember]
        public Guid? CategoryId { get; set; }
    }
}
