using System.Diagnostics.CodeAnalysis;

namespace TorroVo.Sdk.Configuration
{
	/// <summary>
	/// A class for holding constant strings of error messages
	/// </summary>
	[ExcludeFromCodeCoverage]
	public static class ErrorMessages
	{
		/// <summary>
		/// Unauthorised Access Message
		/// </summary>
		public const string UnauthorisedAccess = "Unauthorized Access. You have attempted to access an area that you are not authorized to view. If you have any questions, please contact the system administrator.";
		/// <summary>
		/// Revoke Access Message
		/// </summary>
		public const string RevokeAccess = "You can only revoke access from single record.";
		/// <summary>
		/// Share Access Message
		/// </summary>
		public const string ShareRecordMultipleTypes = "You can only modify access from single type of record.";
	}
}
