/*
 * Turns either a WorkflowRecord or a Workflow entity into a WorkflowRule.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IWorkflowParser
    {
        WorkflowRule ParseWorkflow(WorkflowRecord workflow);
        WorkflowRule ParseWorkflow(SystemEntities.Workflow workflow);
    }
}
