/*
 * Extends IMetadataManager for NavigationItemPrivilegeRecord items: lookup by id, list lookups by
 * parent or privilege id, deletes by parent or business object id, and JSON for every key or for
 * one.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface INavigationItemPrivilegeManager : IMetadataManager
    {
        NavigationItemPrivilegeRecord GetById(Guid id);

        List<NavigationItemPrivilegeRecord> GetByParentId(Guid parentId);

        void DeleteByParentId(Guid parentId, bool cascadeFormDelete);

        void DeleteByBusinessObjectId(Guid businessObjectId);

        List<NavigationItemPrivilegeRecord> GetByPrivilegeId(Guid privilegeId);

        Dictionary<Guid, string> GetJson();

        string GetJson(Guid dataFormId);
    }
}
