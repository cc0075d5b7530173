/*
 * Column names and length limits for the "dataimportqueue" table, given as constants so callers
 * need no typed entity.
 */
namespace TorroVo.Sdk.TenantConfig.Entities {

	public static class DataImportQueueProperties {
		
		public static readonly string DatabaseTableName = "dataimportqueue";
		public static readonly string DatabasePrimaryKeyName = "dataimportqueueid";
		public static readonly string TenantId = "tenantid";
		public static readonly string DataImportId = "dataimportid";
		public static readonly string ScheduledDate = "scheduleddate";
		public static readonly string Status = "status";
		public static readonly string StartedOn = "startedon";
		public static readonly string Name = "name";
		/// <summary>
		/// The _cwname keys hold display names stored for the tenantid and status columns.
		/// </summary>
		public static readonly string TenantIdName = "tenantid_cwname";
		public static readonly string StatusName = "status_cwname";
		public static readonly int Name_MaxLength = 900;
		public static readonly int TenantIdName_MaxLength = 150;
	}
}
