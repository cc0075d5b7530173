/*
 * Column names and length limits for the "company" table, given as constants so callers can refer
 * to its fields by name.
 */
namespace TorroVo.Sdk.TenantConfig.Entities {

	public static class CustomerProperties {
		
		public static readonly string DatabaseTableName = "company";
		public static readonly string DatabasePrimaryKeyName = "companyid";
		public static readonly string Name = "name";
		public static readonly string AdvancedSSOUniqueCustomerName = "advancedssouniquecustomername";
		public static readonly int Name_MaxLength = 500;
		public static readonly int AdvancedSSOUniqueCustomerName_MaxLength = 50;
	}
}
