/*
 * Stores plugin event bindings per business object and runs them. Execute fires the bindings for a
 * record and a PluginEvent; the pre-execution hooks receive the DataQuery before a data view,
 * record retrieval or general query runs. HasEvents lets a caller ask first whether any binding
 * exists for an event.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectEventManager : IMetadataManager
    {
        void DeleteByParentId(Guid businessObjectId);
        void DeleteByPluginTypeId(Guid pluginTypeId);
        List<BusinessObjectEvent> GetByParentId(Guid businessObjectId);

        void Execute(BusinessObject businessObject, BusinessData record, PluginEvent eventType);
        /// <summary>
        /// Same call as above with an extra cascadeMode flag; the three-argument overload does not
        /// let the caller choose this value.
        /// </summary>
        void Execute(BusinessObject businessObject, BusinessData record, PluginEvent eventType, bool cascadeMode);
        /// <summary>
        /// Takes the view id together with the DataQuery, so a hook can act on which view is being
        /// run as well as on the query.
        /// </summary>
        void PreExecuteDataView(BusinessObject businessObject, Guid viewId, DataQuery query);
        void ExecutePreRetrieveRecord(BusinessObject businessObject, DataQuery query);
        void PreExecuteDataQuery(BusinessObject businessObject, DataQuery query);

        /// <summary>
        /// Checking this first lets a caller skip building Execute arguments when the business
        /// object has nothing bound to the event.
        /// </summary>
        bool HasEvents(BusinessObject businessObject, PluginEvent eventType);

        Dictionary<Guid, string> GetJson();
        string GetJson(Guid businessObjectId);
    }
}
