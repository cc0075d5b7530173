using System;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataMigrationPluginContext
    {
        /// <summary>
        /// Manager for querying/retrieving Business Data (CMS/PRM etc)
        /// </summary>
        IBusinessDataManager BusinessDataManager { get; }

        /// <summary>
        /// Tenant Id, does t needed in SDK Plugin
        /// </summary>
        Guid TenantId { get; }

        /// <summary>
        /// This is the id of schedule that will serve as file log and 
        /// where error/log can be saved to.
        /// </summary>
        Guid ProcessId { get; }

        /// <summary>
        /// Specific information of your business object aka entity
        /// </summary>
        BusinessObject BusinessObject { get; }

        /// <summary>
        /// Flag logs as failed
        /// </summary>
        void SetToFailed(string message);

        /// <summary>
        /// To add verification issues something like data validation has failed in your
        /// query and you would like to show to the user
        /// </summary>
        /// <param name="message"></param>
        /// <param name="field"></param>
        /// <param name="rowIndex"></param>
        void AddProcessError(string message, string field = null, int? rowIndex = null);

        /// <summary>
        /// Runs a configured stored procedure described by the request.
        /// </summary>
        void ExecuteConfigStoredProcedure(ExecuteStoredProcRequest request);
    }
}
