/*
 * Saves dashboard records and reads published dashboards, one by id or a per-user list, plus an
 * option-set view for a business object.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectDashboardManager
    {
        void Update(BusinessObjectDashboardRecord record);
        PublishedDashboard GetPublished(Guid id);

        List<PublishedDashboard> RetrievePublishedListByUser(Guid businessObjectId);
        List<PublishedOptionSetValue> GetAsPublishedOptionSet(Guid businessObjectId);
    }
}
