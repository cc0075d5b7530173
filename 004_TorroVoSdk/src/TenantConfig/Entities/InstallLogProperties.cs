/*
 * Column names and the executedby length limit for the "installlog" table, as static constants.
 */
namespace TorroVo.Sdk.TenantConfig.Entities {

	public static class InstallLogProperties {
		
		public static readonly string DatabaseTableName = "installlog";
		public static readonly string DatabasePrimaryKeyName = "installlogid";
		public static readonly string ExecutedBy = "executedby";
		public static readonly string Log = "log";
		public static readonly int ExecutedBy_MaxLength = 600;
	}
}
