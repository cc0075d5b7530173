using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Describes the steps that the WorkflowEngine can execute
    /// </summary>
    public interface IWorkflowStepResolver
    {
        /// <summary>
        /// Executes the workflow step
        /// </summary>
        /// <param name="step">Step object</param>
        /// <param name="entity">Data of the record the workflow runs against</param>
        /// <param name="workflowContext">Workflow context</param>
        /// <returns>Result action of the step</returns>
        WorkflowAction Execute(WorkflowStep step, BusinessData entity, WorkflowContext workflowContext);
    }
}
