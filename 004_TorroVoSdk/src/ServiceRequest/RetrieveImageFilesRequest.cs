using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains Image Retrieval Details
    /// </summary>
    [DataContract]
    public class RetrieveImageFilesRequest
    {
        /// <summary>
        /// Stores the Image Ids
        /// </summary>
        [DataMember]
        public List<Guid> Ids { get; set; }
    }
}
