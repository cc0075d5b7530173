using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The display style of the form.
	/// </summary>
	[DataContract]
	public enum PortalFormDisplayMode
	{
		/// <summary>
		/// Unknown..
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Edit.
		/// </summary>
		[EnumMember]
		Edit = 1,
		/// <summary>
		/// ReadOnly.
		/// </summary>
		[EnumMember]
		View = 2,
		/// <summary>
		/// LookupPopup.
		/// </summary>
		[EnumMember]
		Lookup = 3,
	}
}
