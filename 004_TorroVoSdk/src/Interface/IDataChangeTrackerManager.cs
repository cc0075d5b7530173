/*
 * Declares queries for the business objects that changed since a date or for each tracked request.
 * It also covers deleted records since a date, optionally limited to named business objects.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataChangeTrackerManager
    {
        List<string> RetrieveChangedBusinessObjects(DateTime date);

        List<string> RetrieveChangedBusinessObjects(List<TrackedDataChangeRequest> trackedDataChangeRequests);

        List<BusinessData> RetrieveDeletedBusinessObjects(DateTime date);
        List<BusinessData> RetrieveDeletedBusinessObjects(DateTime date, List<string> businessObjectNames);
    }
}
