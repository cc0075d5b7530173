/*
 * Queries and toggles business modules. It returns active ids or records, all modules either
 * through GetAll or straight from the database, and lookups by id. Bulk changes go through an
 * enable/disable request object.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessModuleManager
    {
        List<Guid> GetActiveIds();
        List<BusinessModule> GetActive();
        List<BusinessModule> GetAll();
        /// <summary>
        /// The id is nullable, so callers may pass null without a check; the implementing class
        /// decides what null answers.
        /// </summary>
        bool IsActive(Guid? moduleId);
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();
        /// <summary>
        /// Results come back keyed by Guid, so callers look each module up by id instead of relying
        /// on list order.
        /// </summary>
        Dictionary<Guid, BusinessModule> Get(List<Guid> ids);
        string GetName(Guid id);
        List<BusinessModule> GetAllFromDatabase();
        List<BusinessModule> GetValidModules();
        void EnableDisableModules(BusinessModuleEnableDisableRequest request);
        void Activate(Guid id);
        void Deactivate(Guid id);
    }
}
