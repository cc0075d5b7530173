namespace TorroVo.Portal.Shared.Enums
{
    /// <summary>
    /// The available statuses for Task records
    /// </summary>
    public enum PortalTaskStatus
    {
		/// <summary>
		/// New
		/// </summary>
        New = 1,
		/// <summary>
		/// Complete
		/// </summary>
        Complete = 2,
		/// <summary>
		/// FailedWorkflowExecution
		/// </summary>
        FailedWorkflowExecution = 3
    }
}
