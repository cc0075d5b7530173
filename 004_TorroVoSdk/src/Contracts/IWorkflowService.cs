using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TorroVo.Sdk.Contracts
{
	/// <summary>
	/// Workflow rule and job contract. It shares its XML namespace with the other service
	/// contracts.
	/// </summary>
	[ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "IWorkflowService")]
	public interface IWorkflowService
	{
		/// <summary>
		/// Creates workflow rule with the supplied workflow rule
		/// </summary>
		[OperationContract()]
		CreateResponse CreateWorkflowRule(WorkflowRule workflowRule, String token);

		/// <summary>
		/// Updates the workflow rule with the supplied workflow rule
		/// </summary>
		[OperationContract()]
		UpdateResponse UpdateWorkflowRule(WorkflowRule workflowRule, String token);

		/// <summary>
		/// Deletes the workflow rule with the given id
		/// </summary>
		[OperationContract()]
		DeleteResponse DeleteWorkflow(Guid id, string token);

		/// <summary>
		/// Retrieves the workflow rule with the given id
		/// </summary>
		[OperationContract()]
		RetrieveResponse<WorkflowRule> RetrieveWorkflowRule(Guid id, String token);

		/// <summary>
		/// Retrieve Validated Workflow Rule
		/// </summary>
		[OperationContract()]
		RetrieveResponse<WorkflowRule> RetrieveValidatedWorkflowRule(Guid id, String token);

		/// <summary>
		/// Gets a list of custom actions for a business object - used within the condition builder for a workflow 
		/// </summary>
		/// <param name="businessObjectId">the guid to the business object that a workflow applies to</param>
		[OperationContract]
		List<PluginType> GetCustomActions(Guid businessObjectId, string token);

		/// <summary>
		/// Gets a custom action by the Guid
		/// </summary>
		[OperationContract]
		PluginType GetCustomAction(Guid id, string token);

		/// <summary>
		/// Gets the context of a business object for the action that is attached to a workflow
		/// </summary>
		/// <param name="workflowRuleId">Guid of the workflow rule that calls an action</param>
		[OperationContract]
		WorkflowActionContext GetActionContext(Guid workflowRuleId, string token);

		/// <summary>
		/// Retrieves a condition builder wrapper in order to get the format of the query object for the condition builder with the given details.
		/// If all is passed in as the ruleId, the query object will represent all available rules, else the query object will be for the specific workflow
		/// </summary>
		/// <returns>A condition builder wrapper containing a query object along with any other required details</returns>
		[OperationContract()]
		ConditionBuilderQueryWrapper GetWorkflowGroupCondition(Guid ruleId, Int32 stepId, Guid? groupConditionId, String token);

		/// <summary>Returns the ids of jobs for the requested status</summary>
		[OperationContract]
		List<Guid> GetWorkflowJobs(bool getOrderedJobs, string token);

		/// <summary>Runs the workflow job with the given id</summary>
		[OperationContract]
		void RunWorkflowJob(Guid jobId, string token);

		/// <summary>Creates new jobs for the requested on-demand workflows</summary>
		[OperationContract]
		void CreateWorkflowJobsForOnDemandWorkflows(List<Guid> workflowIds, Guid recordId, string businessObjectName, string token);
	}
}
