using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available types of authentication on a Website Record.
	/// </summary>
	[DataContract]
	public enum WebsiteAuthenticationType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unkown = 0,
		/// <summary>
		/// Internal.
		/// </summary>
		[EnumMember]
		Internal = 1,
		/// <summary>
		/// Saml.
		/// </summary>
		[EnumMember]
		Saml = 2,
		/// <summary>
		/// Nhs.
		/// </summary>
		[EnumMember]
		Nhs = 3,
	}
}
