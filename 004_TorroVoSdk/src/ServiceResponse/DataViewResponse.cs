/*
 * Delivers a data view both as ready HTML for the grid and pager and as structured rows and
 * headers, together with the query, columns, sort options and paging state.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DataViewResponse : BaseApiResponse
    {
        /// <summary>
        /// The nullable ids let the response say that no search view, current view or target
        /// dashboard applies, which Guid.Empty could not express.
        /// </summary>
        [DataMember]
        public Guid? SearchViewId { get; set; }

        [DataMember]
        public string SearchViewDisplayName { get; set; }

        [DataMember]
        public Guid? CurrentViewId { get; set; }

        [DataMember]
        public string GridHtml { get; set; }

        [DataMember]
        public string PagerHtml { get; set; }

        [DataMember]
        public string SortOptions { get; set; }

        [DataMember]
        public string DataQuery { get; set; }

        [DataMember]
        public string Columns { get; set; }

        [DataMember]
        public int ResultCount { get; set; }

        [DataMember]
        public bool HasMoreRecords { get; set; }

        /// <summary>
        /// The serializer enumerates this sequence, so a deferred query assigned here runs when the
        /// response is serialized, not when it is assigned.
        /// </summary>
        [DataMember]
        public IEnumerable<DataGridRow> GridData { get; set; }

        [DataMember]
        public IEnumerable<DataGridHeader> DataGridHeader { get; set; }

        [DataMember]
        public bool IsAggregateQuery { get; set; }

        [DataMember]
        public Guid? TargetDashboardId { get; set; }
    }
}
