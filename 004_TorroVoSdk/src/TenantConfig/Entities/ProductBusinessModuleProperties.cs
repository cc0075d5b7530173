/*
 * Holds the table name, key name and column names of the productbusinessmodule table as static
 * strings, so query code can refer to these columns without repeating literals.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	public static class ProductBusinessModuleProperties
	{
		public static readonly string DatabaseTableName = "productbusinessmodule";
		public static readonly string DatabasePrimaryKeyName = "productbusinessmoduleid";

		public static readonly string ProductTypeId = "producttypeid";
		public static readonly string BusinessModuleId = "businessmoduleid";
		public static readonly string AutoEnableForNewTenants = "autoenablefornewtenants";
		public static readonly string CanBeManagedByCustomer = "canbemanagedbycustomer";
		public static readonly string IsRequired = "isrequired";
		public static readonly string BusinessModuleGroupId = "businessmodulegroupid";

		/// <summary>
		/// Names ending in _cwname are display-name aliases for a reference column, the same suffix
		/// the entity queries give to joined text. Two of them have a paired length limit of 200.
		/// ProductTypeIdName has no limit.
		/// </summary>
		public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
		public static readonly int BusinessModuleIdName_MaxLength = 200;

		public static readonly string BusinessModuleGroupIdName = "businessmodulegroupid_cwname";
		public static readonly int BusinessModuleGroupIdName_MaxLength = 200;

		public static readonly string ProductTypeIdName = "producttypeid_cwname";
	}
}
