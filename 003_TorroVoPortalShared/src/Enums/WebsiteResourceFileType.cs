using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// All the available types of Resource File.
	/// </summary>
	[DataContract]
	public enum WebsiteResourceFileType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// StyleSheet.
		/// </summary>
		[EnumMember]
		StyleSheet = 1,
		/// <summary>
		/// JavaScript.
		/// </summary>
		[EnumMember]
		JavaScript = 2,
		/// <summary>
		/// Png.
		/// </summary>
		[EnumMember]
		Png = 4,
		/// <summary>
		/// HTML.
		/// </summary>
		[EnumMember]
		HTML = 7,
	}
}
