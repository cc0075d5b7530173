/*
 * Reads and removes business object privileges. It lists privilege records for one security
 * profile, with an option for active ones only, and returns JSON per profile or for many profiles
 * keyed by Guid. It also runs a step after import.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectPrivilegeManager
    {
        void DeleteByBusinessObject(Guid businessObjectId);

        List<BusinessObjectPrivilegeRecord> Get(Guid securityProfileId, bool activeOnly);

        string GetJson(Guid profileId);
        Dictionary<Guid, string> GetJson();
        /// <summary>
        /// Takes no arguments, so the post-import step is not narrowed to any profile or business
        /// object by the caller.
        /// </summary>
        void ExecutePostImport();
    }
}
