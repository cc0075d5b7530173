/*
 * Extends IMetadataManager for navigation items that are created from BusinessData and read back
 * as NavigationItemRecord. Create and GetDataFormId return nullable Guids, so callers must handle
 * null.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface INavigationItemManager : IMetadataManager
    {
        Guid? Create(BusinessData r, bool cascadeCreate);

        void Delete(Guid id, bool cascadeDelete);

        NavigationItemRecord GetById(Guid id);

        void DeleteByParentId(Guid parentId, bool cascadeFormDelete);

        Dictionary<Guid, string> GetJson();

        string GetJson(Guid dataFormId);

        Guid? GetDataFormId(Guid id);

        void DeleteByBusinessObjectRelationshipId(Guid businessObjectRelationshipId);
    }
}
