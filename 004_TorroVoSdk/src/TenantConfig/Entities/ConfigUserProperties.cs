/*
 * Holds the column names and length limits of the "configuser" table as static constants, so code
 * can name its fields without a typed entity. The option set entities join this table and read its
 * fullname column.
 */
namespace TorroVo.Sdk.TenantConfig.Entities {

	public static class ConfigUserProperties {
		
		/// <summary>
		/// The table and key that the option set queries left-join under the aliases
		/// configusercreatedby and configusermodifiedby.
		/// </summary>
		public static readonly string DatabaseTableName = "configuser";
		public static readonly string DatabasePrimaryKeyName = "configuserid";
		public static readonly string UserName = "username";
		public static readonly string Password = "password";
		/// <summary>
		/// The column those joins return as createdby_cwname and modifiedby_cwname.
		/// </summary>
		public static readonly string FullName = "fullname";
		public static readonly string WorkEmail = "workemail";
		public static readonly string FailedPasswordAttemptCount = "failedpasswordattemptcount";
		public static readonly string LastFailedPasswordAttemptDate = "lastfailedpasswordattemptdate";
		public static readonly string AccountLockedOutDate = "accountlockedoutdate";
		public static readonly string IsAccountLocked = "isaccountlocked";
		public static readonly string ResetPasswordId = "resetpasswordid";
		public static readonly string ResetPasswordIdExpiry = "resetpasswordidexpiry";
		public static readonly string LastPasswordChangedDate = "lastpasswordchangeddate";
		public static readonly string Pin = "pin";
		public static readonly string PinExpiry = "pinexpiry";
		public static readonly string PinId = "pinid";
		public static readonly string LastLoginDate = "lastlogindate";
		public static readonly string SecurityRoleId = "securityroleid";
		public static readonly string FailedPinAttemptCount = "failedpinattemptcount";
		public static readonly string NotifyFailedUpgrades = "notifyfailedupgrades";
		public static readonly string NotifyFinishedUpgrades = "notifyfinishedupgrades";
		/// <summary>
		/// The _cwname suffix marks the display name stored for the securityroleid reference.
		/// </summary>
		public static readonly string SecurityRoleIdName = "securityroleid_cwname";
		/// <summary>
		/// Maximum string lengths for the matching text columns; a limit check elsewhere must use
		/// the same numbers.
		/// </summary>
		public static readonly int UserName_MaxLength = 450;
		public static readonly int Password_MaxLength = 450;
		public static readonly int FullName_MaxLength = 200;
		public static readonly int WorkEmail_MaxLength = 254;
		public static readonly int Pin_MaxLength = 100;
		public static readonly int SecurityRoleIdName_MaxLength = 450;
	}
}
