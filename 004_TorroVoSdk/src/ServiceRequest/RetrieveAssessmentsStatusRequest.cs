using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the data needed to loa assessment
    /// </summary>
    [DataContract]
    public class RetrieveAssessmentsStatusRequest
    {
        /// <summary>
        /// Stores the Assessments List
        /// </summary>
        [DataMember]
        public Dictionary<string, List<Guid>> Assessments { get; set; }
    }
}
