/*
 * Declares fetching mapped return items for one statutory data return between two dates.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMappingManager
    {
        List<MappedDataReturnItem> GetMappings(Guid statutoryDataReturnId, DateTime startDate, DateTime endDate);
    }
}
