using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Runs workflow jobs and the record triggers that create them.
    /// </summary>
    public interface IWorkflowManager
    {
        /// <summary>
        /// get the Workflow Parser
        /// </summary>
        IWorkflowParser WorkflowParser {
            // The parser that turns stored workflows into rules that can be run.
            get;
        }

        /// <summary>Get a list of workflow job Ids that should be executed</summary>
        /// <param name="getOrderedJobs">Ordering of multiple jobs by priority?</param>
        /// <returns>List of job Ids that should be executed next</returns>
        List<Guid> GetPendingJobs(bool getOrderedJobs);

        /// <summary>Executes a single job</summary>
        void ExecuteJob(Guid jobId);

        /// <summary>Execute triggered workflow rule on demand unless it is another Compile Required</summary>
        /// <returns>Success of execution</returns>
        bool ExecuteChild(Guid workflowId, BusinessData data);

        /// <summary>Creates a workflow job and executes it right away.</summary>
        void CreateAndExecuteWorkflowJob(Guid workflowId, BusinessData data, string triggeredByName = null, Guid? triggeredById = null);

        /// <summary>
        /// Executes the workflow engine on-create of a record
        /// </summary>
        /// <param name="data">Core data object</param>
        /// <param name="type">The type of workflow being executed</param>
        /// <param name="businessObjectId">BusinessObject The Id of the Business Object that this data object is being executed against</param>
        void ExecuteOnCreate(BusinessData data, WorkflowType type, Guid businessObjectId);

        /// <summary>
        /// Executes the workflow engine on-update of a record
        /// </summary>
        /// <param name="data">Core data object</param>
        /// <param name="type">The type of workflow being executed</param>
        /// <param name="businessObjectId">BusinessObject The Id of the Business Object that this data object is being executed against</param>
        void ExecuteOnUpdate(BusinessData data, WorkflowType type, Guid businessObjectId);

        /// <summary>
        /// Executes the workflow engine on-delete of a record
        /// </summary>
        /// <param name="data">Core data object</param>
        /// <param name="type">The type of workflow being executed</param>
        /// <param name="businessObjectId">BusinessObject The Id of the Business Object that this data object is being executed against</param>
        void ExecuteOnDelete(BusinessData data, WorkflowType type, Guid businessObjectId);

        /// <summary>
        /// Executes the workflow engine on-assign of a record
        /// </summary>
        /// <param name="data">Core data object</param>
        /// <param name="type">The type of workflow being executed</param>
        /// <param name="businessObjectId">BusinessObject The Id of the Business Object that this data object is being executed against</param>
        void ExecuteOnAssign(BusinessData data, WorkflowType type, Guid businessObjectId);

        /// <summary>Get any on-demand workflows that have enabled option for this record type</summary>
        List<SystemEntities.Workflow> GetOnDemandWorkflowsForRecordType(Guid businessObjectId);

        /// <summary>Creates workflow jobs for the given on-demand workflows</summary>
        void CreateWorkflowJobsForOnDemandWorkflows(List<Guid> workflowIds, Guid recordId, string businessObjectName);

        /// <summary>clear the jobs and workflow cache</summary>
        void ClearJobs();
    }
}
