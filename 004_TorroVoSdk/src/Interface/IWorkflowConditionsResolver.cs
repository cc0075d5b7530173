using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Evaluates the condition that decides which branch a workflow takes.
    /// </summary>
    public interface IWorkflowConditionsResolver
    {
        /// <summary>Check if workflow enters the branch defined by the condition group Id.</summary>
        bool CheckCondition(WorkflowCondition workflowCondition, BusinessData data, IWorkflowContext workflowContext);
    }
}
