using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required data for cloning data views
    /// </summary>
    [DataContract]
    public class CloneDataViewRequest
    {
        /// <summary>
        /// Source Data View Id among which respective layout will be copied of 
        /// </summary>
        [DataMember]
        public Guid SourceViewId { get; set; }
        /// <summary>
        /// Name of Data View
        /// </summary>
        [DataMember]
        public string DataViewName { get; set; }
        /// <summary>
        /// Display Name of Data View
        /// </summary>
        [DataMember]
        public string DataViewDisplayName { get; set; }
        /// <summary>
        /// Data View type
        /// </summary>
        [DataMember]
        public int DataViewType { get; set; }
    }
}
