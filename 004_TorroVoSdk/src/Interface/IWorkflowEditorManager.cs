using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Design-time access to workflow rules.
    /// </summary>
    public interface IWorkflowEditorManager
    {
        /// <summary>Get an item from the Workflow table</summary>
        /// <param name="validate">If true check for CompilationRequired flag</param>
        /// <returns>Null if the requested rule doesn't exist</returns>
        WorkflowRule Get(Guid id, bool validate = false);

        /// <returns>An Id of a newly created row</returns>
        Guid Create(WorkflowRule workflowRule);

        /// <summary>
        /// Update and Delete act on the rule with the given id.
        /// </summary>
        void Update(WorkflowRule workflowRule);
        void Delete(Guid id);

        /// <summary>Get data view query definition for the step, or create one if it doesn't exist</summary>
        ConditionBuilderQueryWrapper GetGroupCondition(Guid ruleId, int stepId, Guid? groupConditionId);
        /// <summary>
        /// Returns the actions and fields that are available to steps of the given rule.
        /// </summary>
        WorkflowActionContext GetActionContext(Guid workflowRuleId);

        /// <summary>Get custom action plugins for a given business object</summary>
        List<PluginType> GetCustomActions(Guid businessObjectId);

        /// <summary>Get details of a custom action by id</summary>
        PluginType GetCustomAction(Guid id);

        /// <summary>Retrieve Workflow Jobs from the database using the specified criteria in the retrieve request</summary>
        BusinessDataCollectionResponse RetrieveWorkflowJobs(RetrieveMultipleRequest request);
    }
}
