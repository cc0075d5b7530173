/*
 * Extends IMetadataManager for NavigationSubGroupRecord items, with creation from BusinessData,
 * lookups by id or form id, deletion by parent, and JSON output. Create and GetDataFormId return
 * nullable Guids.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface INavigationSubGroupManager : IMetadataManager
    {
        Guid? Create(BusinessData r, bool cascadeCreate);

        NavigationSubGroupRecord GetById(Guid id);

        List<NavigationSubGroupRecord> GetByFormId(Guid dataformId);

        void DeleteByParentId(Guid parentId, bool cascadeFormDelete);

        Dictionary<Guid, string> GetJson();

        string GetJson(Guid dataFormId);

        Guid? GetDataFormId(Guid id);
    }
}
