/*
 * Holds the column-name strings and length limits for the security profile table as static
 * read-only fields, so callers can name its columns without repeating literals. The table and key
 * names repeat the constants in SecurityProfileRecord, so both must change together.
 */
namespace TorroVo.Sdk.SystemEntities
{
	public static class SecurityProfileProperties
	{
												public static readonly string DatabaseTableName = "securityprofile";
		public static readonly string DatabasePrimaryKeyName = "securityprofileid";

		public static readonly string PrimaryFieldName = "name";

		public static readonly string Name = "name";
		public static readonly string Description = "description";
		public static readonly string IsSysAdminProfile = "issysadminprofile";
		public static readonly string OriginatingProductId = "originatingproductid";
		public static readonly string BusinessObjectPrivilegeVersion = "businessobjectprivilegeversion";
		public static readonly string BusinessModuleId = "businessmoduleid";
		public static readonly string BusinessObjectPrivilegesJson = "businessobjectprivilegesjson";
		public static readonly string TaskPrivilegesJson = "taskprivilegesjson";
		public static readonly string FieldPrivilegesJson = "fieldprivilegesjson";

		/// <summary>
		/// These two match the output aliases that the record's queries give to the joined business
		/// module and product display names.
		/// </summary>
		public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

									/// <summary>
									/// Nothing here enforces these limits; they are values for
									/// callers to check input against.
									/// </summary>
									public static readonly int Name_MaxLength = 200;
		public static readonly int Description_MaxLength = 500;
		public static readonly int LegacyId_MaxLength = 100;
				public static readonly int BusinessModuleIdName_MaxLength = 200;
		public static readonly int OriginatingProductIdName_MaxLength = 200;

	}
}
