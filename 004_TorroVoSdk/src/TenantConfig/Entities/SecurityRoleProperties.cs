/*
 * Column name constants for the securityrole table: its key and the name column, capped at 900.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	public static class SecurityRoleProperties
	{
		public static readonly string DatabaseTableName = "securityrole";
		public static readonly string DatabasePrimaryKeyName = "securityroleid";

		public static readonly string Name = "name";
		public static readonly int Name_MaxLength = 900;

	}
}
