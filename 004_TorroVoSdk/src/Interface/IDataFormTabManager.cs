/*
 * Extends the metadata manager for form tabs. It covers lookup by id, active tabs per form,
 * deletion by form, default creation with one column unless a layout is given, tab-to-form id
 * resolution and JSON output.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormTabManager : IMetadataManager
    {
        DataFormTabRecord GetById(Guid id);
        void DeleteByParentId(Guid dataFormId);
        List<DataFormTabRecord> GetActiveTabsByFormId(Guid dataFormId);
        Guid? CreateDefault(Guid formId, TabLayout layout = TabLayout.OneColumn);
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid dataFormId);

        Guid? GetDataFormId(Guid tabId);

    }
}
