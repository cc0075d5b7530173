/*
 * Extends a business data collection with the view context a grid needs: the query, view ids,
 * published columns, user setting, format rules, column links, dashboard target and aggregate
 * flag.
 */
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    public class RetrieveDataByViewResponse : BusinessDataCollectionResponse
    {
        [DataMember]
        public string DataQuery { get; set; }

        [DataMember]
        public Guid? CurrentViewId { get; set; }

        [DataMember]
        public Guid? SearchViewId { get; set; }

        [DataMember]
        public string SearchViewDisplayName { get; set; }

        [DataMember]
        public List<PublishedDataViewColumn> Columns { get; set; }

        [DataMember]
        public UserSetting UserSetting { get; set; }

        [DataMember]
        public List<GridFormatRule> FormatRules { get; set; }

        [DataMember]
        public List<GridColumnLink> ColumnLinks { get; set; }

        [DataMember]
        public Guid? TargetDashboardId { get; set; }

        [DataMember]
        public bool IsAggregateQuery { get; set; }

        /// <summary>
        /// Internal and not a data member, so it is left out of the contract and visible only
        /// inside this assembly.
        /// </summary>
        internal int Count { get; set; }

    }
}
