/*
 * Declares per-user published sub-tabs by form and navigation group, JSON output, and a settable
 * sub-tab manager dependency.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormTabGroupManager
    {
        List<PublishedDataFormSubTab> GetByUser(Guid dataFormId, Guid navigationGroupId);
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);

        IDataFormSubTabManager DataFormSubTabManager { get; set; }
    }
}
