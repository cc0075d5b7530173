/*
 * Declares the contract for turning a data query into a resolved query string and for fetching
 * view data, row counts and business data records.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataQueryManager
    {
        /// <summary>
        /// Both sort field ids and both direction flags are nullable, so either sort level can be
        /// left unset.
        /// </summary>
        string ConvertAndResolveQuery(DataQuery dataQuery, List<PublishedDataViewColumn> columns, BusinessObject businessObject, Guid? firstSortField, Guid? secondSortField, bool? firstSortAsc, bool? secondSortAsc);
        RetrieveDataByViewResponse RetrieveDataByView(RetrieveMultipleRequest request);
        RetrieveDataViewCountResponse RetrieveDataViewCount(RetrieveMultipleRequest request);
        List<BusinessData> Execute(DataQuery dataQuery, DataFilter filter, Guid[] ids, string tableAlias, string fieldName);
    }
}
