using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// All the types of Website Sitemap.
	/// </summary>
	[DataContract]
	public enum WebsiteSitemapType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// AnonymousUser.
		/// </summary>
		[EnumMember]
		AnonymousUser = 1,
		/// <summary>
		/// AuthenticatedUser.
		/// </summary>
		[EnumMember]
		AuthenticatedUser = 2,
	}
}
