using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// These must stay in sync with ConfigBusinessModuleGroup, including its 200-character Name
	/// limit.
	/// </summary>
	public static class ConfigBusinessModuleGroupProperties
	{
		#region Database Constants
		/// <summary>
		/// The name of the ConfigBusinessModuleGroup table in the database
		/// </summary>
		public static readonly string DatabaseTableName = "configbusinessmodulegroup";
		/// <summary>
		/// The name of the ConfigBusinessModuleGroup primary key in the database
		/// </summary>
		public static readonly string DatabasePrimaryKeyName = "configbusinessmodulegroupid";
		#endregion
		#region Properties
		/// <summary>
		/// Holds the 'name' mapped field name
		/// </summary>
		public static readonly string Name = "name";
		#endregion
		#region MetaData
		/// <summary>
		/// MetaData for Name
		/// </summary>
		public static readonly int Name_MaxLength = 200;
		#endregion
	}
}
