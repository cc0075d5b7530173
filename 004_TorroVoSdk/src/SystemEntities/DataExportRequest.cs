/*
 * Carries the settings of one data export request as a data contract. The query and columns travel
 * as strings, alongside sort options, paging, chosen record ids, an optional data map, and the
 * export type and format.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class DataExportRequest
    {
        /// <summary>
        /// SelectedRecords starts empty here, but a data-contract deserializer does not run this
        /// constructor, so after deserialization it can be null. SortOptions has no default at all.
        /// </summary>
        public DataExportRequest()
        {
            this.SelectedRecords = new List<Guid>();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HandlerName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataExportType ExportType { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataQuery { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Columns { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<OrderBy> SortOptions { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? PageNumber { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? NumberOfRecords { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<Guid> SelectedRecords { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Guid? DataMapId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataExportFormat ExportFormat { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcludeHeaderRow { get; set; }
    }
}
