/*
 * Data contract asking for one page of records through a data view API route, naming the business
 * object, page size and number and view group, with a field/value pair and a DataFilter for
 * filtering, optionally scoped to a parent record and relationship.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class GetDataByViewApiRouteRequest
    {
        [DataMember]
        public string DataViewApiRoute { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public int RecordsPerPage { get; set; }

        [DataMember]
        public int PageNumber { get; set; }

        [DataMember]
        public DataViewGroup ViewGroup { get; set; }

        /// <summary>
        /// The serialized member name follows the property name as spelled, so a rename changes the
        /// wire contract.
        /// </summary>
        [DataMember]
        public string FilterByFieldVaue { get; set; }

        [DataMember]
        public string FilterByField { get; set; }

        [DataMember]
        public DataFilter Filter { get; set; }

        [DataMember]
        public Guid? ParentId { get; set; }

        [DataMember]
        public string ParentTypeName { get; set; }

        [DataMember]
        public string ParentIdFieldName { get; set; }

        [DataMember]
        public Guid? RelationshipId { get; set; }
    }
}
