using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// Field-name constants for BackgroundProcessQueue. They must stay equal to the strings the
	/// entity class uses.
	/// </summary>
	public static class BackgroundProcessQueueProperties
	{
		#region Database Constants
		/// <summary>
		/// The name of the BackgroundProcessQueue table in the database
		/// </summary>
		public static readonly string DatabaseTableName = "backgroundprocessqueue";
		/// <summary>
		/// The name of the BackgroundProcessQueue primary key in the database
		/// </summary>
		public static readonly string DatabasePrimaryKeyName = "backgroundprocessqueueid";
		#endregion
		#region Properties
		/// <summary>
		/// Holds the 'processname' mapped field name
		/// </summary>
		public static readonly string ProcessName = "processname";
		/// <summary>
		/// Holds the 'handlerid' mapped field name
		/// </summary>
		public static readonly string HandlerId = "handlerid";
		/// <summary>
		/// Holds the 'message' mapped field name
		/// </summary>
		public static readonly string Message = "message";
		/// <summary>
		/// Holds the 'finished' mapped field name
		/// </summary>
		public static readonly string Finished = "finished";
		/// <summary>
		/// Holds the 'logtext' mapped field name
		/// </summary>
		public static readonly string LogText = "logtext";
		/// <summary>
		/// Holds the 'tenantid' mapped field name
		/// </summary>
		public static readonly string TenantId = "tenantid";
		#endregion
		#region MetaData
		/// <summary>
		/// MetaData for ProcessName
		/// </summary>
		public static readonly int ProcessName_MaxLength = 450;
		/// <summary>
		/// MetaData for Message
		/// </summary>
		public static readonly int Message_MaxLength = 4000;
		#endregion
	}
}
