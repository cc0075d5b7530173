/*
 * Declares create, update and delete for user dashboard records, plus reads of published
 * dashboards by id or for the current user.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Has no access modifier, so the interface is internal to its assembly.
    /// </summary>
    interface IUserDashboardManager
    {
        Guid Create(UserDashboardRecord record);
        void Update(UserDashboardRecord record);
        void Delete(Guid id);

        PublishedDashboard GetPublished(Guid id);
        List<PublishedDashboard> RetrieveByUser();
    }
}
