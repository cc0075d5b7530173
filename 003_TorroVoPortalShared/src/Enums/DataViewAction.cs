using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available actions when clicking a row on a data view.
	/// </summary>
	[DataContract]
	public enum DataViewAction
	{
		/// <summary>
		/// Unknown..
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Nothing..
		/// </summary>
		[EnumMember]
		None = 1,
		/// <summary>
		/// Open a page with a variable in the url.
		/// </summary>
		[EnumMember]
		OpenPage = 2,
		/// <summary>
		/// Execute some JavaScript.
		/// </summary>
		[EnumMember]
		ExecuteScript = 3,
	}
}
