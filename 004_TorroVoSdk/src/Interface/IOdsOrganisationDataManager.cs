/*
 * Reads ODS organisation data: a last release date that may be null, a count for a query, and
 * typed results with a flag that says more records remain.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IOdsOrganisationDataManager
    {
        DateTime? GetLastReleaseDate();

        int RetrieveCount(DataQuery dataQuery);

        List<T> RetrieveMultiple<T>(DataQuery dataQuery, out bool hasMoreRecords) where T : IBusinessData, new();
    }
}
