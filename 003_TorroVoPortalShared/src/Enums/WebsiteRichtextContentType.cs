using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available types of content that can have a Rich text property on a website.
	/// </summary>
	[DataContract]
	public enum WebsiteRichtextContentType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// PrivacyPolicy.
		/// </summary>
		[EnumMember]
		PrivacyPolicy = 1,
		/// <summary>
		/// AccessibilityPolicy.
		/// </summary>
		[EnumMember]
		AccessibilityPolicy = 2,
	}
}
