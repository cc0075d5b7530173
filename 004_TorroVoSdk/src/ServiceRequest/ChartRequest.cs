using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Stores the chart data of a particular chartId
    /// </summary>
    [DataContract]
    public class ChartRequest
    {
        /// <summary>
        /// Chart Type
        /// </summary>
        [DataMember]
        public ChartGroup Group { get; set; }
        /// <summary>
        /// Chart Id
        /// </summary>
        [DataMember]
        public Guid ChartId { get; set; }
        /// <summary>
        /// Parent Id for Dynamic Charts
        /// </summary>
        [DataMember]
        public Guid? ParentId { get; set; }
        /// <summary>
        /// Parent Id field name for Dynamic Charts
        /// </summary>
        [DataMember]
        public string ParentIdFieldName { get; set; }
    }
}
