using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// How to display a BusinessObjectReference field.
	/// </summary>
	[DataContract]
	public enum PortalFormLookupDisplay
	{
		/// <summary>
		/// Unknown..
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Picklist.
		/// </summary>
		[EnumMember]
		Picklist = 1,
		/// <summary>
		/// Lookup.
		/// </summary>
		[EnumMember]
		Lookup = 2,
	}
}
