using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains details for to fetch relationship record details
    /// </summary>
    [DataContract]
    public class RetrieveRelatedBusinessDataRequest
    {
        /// <summary>
        /// Stores business object name of which relationship detail to retrieve
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }

        /// <summary>
        /// Stores Record Id of which relationship detail to retrieve
        /// </summary>
        [DataMember]
        public Guid RecordId { get; set; }
        /// <summary>
        /// Stores respective sub nav relationship api route of which relationship detail to retrieve
        /// </summary>
        [DataMember]
        public string RelationshipApiRouteName { get; set; }
        /// <summary>
        /// Fields to retrieve
        /// </summary>
        [DataMember]
        public string[] Fields { get; set; }
        /// <summary>
        /// Stores details by how many records to be returned
        /// </summary>
        [DataMember]
        public int RecordsPerPage { get; set; }
        /// <summary>
        /// Stores the page based on the records per page to identify
        /// which set of records to be loaded
        /// </summary>
        [DataMember]
        public int PageNumber { get; set; }
        /// <summary>
        /// List of Order By Parameters to sort the result set
        /// </summary>
        [DataMember]
        public List<OrderBy> Orders { get; set; }
        /// <summary>
        /// Data View Group of the request
        /// </summary>
        [DataMember]
        public DataViewGroup DataViewGroup { get; set; }
        /// <summary>
        /// Data View Api Route to get the processed filters
        /// </summary>
        [DataMember]
        public string DataViewApiRoute { get; set; }

    }
}
