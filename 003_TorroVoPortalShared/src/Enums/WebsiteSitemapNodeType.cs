using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// All the types of Website Sitemap Node.
	/// </summary>
	[DataContract]
	public enum WebsiteSitemapNodeType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Page.
		/// </summary>
		[EnumMember]
		Page = 1,
		/// <summary>
		/// Link.
		/// </summary>
		[EnumMember]
		Link = 2,
	}
}
