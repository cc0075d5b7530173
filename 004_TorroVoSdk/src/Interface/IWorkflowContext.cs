using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Services and job state that are available to a running workflow.
    /// </summary>
    public interface IWorkflowContext
    {
        IBusinessDataManager BusinessDataManager { get; }
        IBusinessMetadataManager MetadataManager { get; }
        WorkflowJob WorkflowJob { get; }
        IFormsMetadataManager FormsMetadataManager { get; }
        IPrintManager PrintManager { get; }
        IWorkflowManager WorkflowManager { get; }
        IFileManager FileManager { get; }
        ISecurityManager SecurityManager { get; }
        IAuditManager AuditManager { get; }
        IPlatformManager PlatformManager { get; }

        /// <returns>Result data from the action</returns>
        BusinessData GetActionResult(Guid? actionId, string actionField = null);

        /// <summary>Get child relationship data</summary>
        /// <returns>Did data get returned from query?</returns>
        bool GetChildRelationshipData(Guid? relationshipId, Guid dataId);

        /// <summary>Get related data</summary>
        /// <returns>Data of the related record</returns>
        BusinessData GetRelationshipData(Guid? relationshipId, BusinessData data);

        /// <summary>Set executed status for custom actions</summary>
        void SetExecutedCustomAction(WorkflowAction workflowAction, BusinessData businessData);
    }
}
