/*
 * Declares per-user published sub-tabs for a form and tab group, JSON output, and a settable
 * dashboard manager dependency.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormSubTabManager
    {
        List<PublishedDataFormSubTab> GetByUser(DataForm dataForm, Guid tabGroupId);

        IBusinessObjectDashboardManager BusinessObjectDashboardManager { get; set; }

        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);
    }
}
