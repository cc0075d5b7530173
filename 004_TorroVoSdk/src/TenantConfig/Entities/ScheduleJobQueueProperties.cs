/*
 * Holds column name constants for the scheduledjobqueue table, so query and record code can name
 * its columns through these fields instead of literals.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	public static class ScheduleJobQueueProperties
	{
		public static readonly string DatabaseTableName = "scheduledjobqueue";
		public static readonly string DatabasePrimaryKeyName = "scheduledjobqueueid";

		public static readonly string ScheduledJobId = "scheduledjobid";
		public static readonly string TenantId = "tenantid";
		public static readonly string ScheduledDate = "scheduleddate";
		public static readonly string Status = "status";
		public static readonly string StartedOn = "startedon";
		public static readonly string Name = "name";
		/// <summary>
		/// Length limit of 450 for the name column.
		/// </summary>
		public static readonly int Name_MaxLength = 450;

		public static readonly string LastRunDateTime = "lastrundatetime";
		public static readonly string JobNumber = "jobnumber";

		/// <summary>
		/// Display-name aliases for the tenant and status references. Only the tenant alias has a
		/// length limit, 150.
		/// </summary>
		public static readonly string TenantIdName = "tenantid_cwname";
		public static readonly int TenantIdName_MaxLength = 150;
		public static readonly string StatusName = "status_cwname";
	}
}
