/*
 * Runs one workflow action against a record within a workflow context, returning a boolean result.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IWorkflowActionResolver
    {
        bool Execute(WorkflowAction workflowAction, BusinessData data, WorkflowContext workflowContext);
    }
}
