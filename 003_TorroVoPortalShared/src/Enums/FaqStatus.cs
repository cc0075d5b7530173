using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The System State (status) information for a Faq.
	/// </summary>
	[DataContract]
	public enum FaqStatus
	{
		/// <summary>
		/// Draft.
		/// </summary>
		[EnumMember]
		Draft = 1,
		/// <summary>
		/// Published.
		/// </summary>
		[EnumMember]
		Published = 2,
	}
}
