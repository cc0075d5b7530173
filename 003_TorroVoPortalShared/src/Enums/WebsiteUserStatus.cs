using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available system states for a Website User (Login).
	/// </summary>
	[DataContract]
	public enum WebsiteUserStatus
	{
		/// <summary>
		/// Waiting For Approval.
		/// </summary>
		[EnumMember]
		WaitingForApproval = 1,
		/// <summary>
		/// Approved.
		/// </summary>
		[EnumMember]
		Approved = 2,
		/// <summary>
		/// Suspended.
		/// </summary>
		[EnumMember]
		Suspended = 3,
		/// <summary>
		/// Account DeActivated.
		/// </summary>
		[EnumMember]
		AccountDeActivated = 4,
	}
}
