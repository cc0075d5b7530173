using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available types of widget that can be placed on a website.
	/// </summary>
	[DataContract]
	public enum WebsiteWidgetType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unkown = 0,
		/// <summary>
		/// DataForm.
		/// </summary>
		[EnumMember]
		DataForm = 1,
		/// <summary>
		/// ListView.
		/// </summary>
		[EnumMember]
		ListView = 2,
		/// <summary>
		/// Widget.
		/// </summary>
		[EnumMember]
		Widget = 3,
		/// <summary>
		/// Html.
		/// </summary>
		[EnumMember]
		Html = 4,
		/// <summary>
		/// GridView.
		/// </summary>
		[EnumMember]
		GridView = 5,
		/// <summary>
		/// EmptyPlaceholder.
		/// </summary>
		[EnumMember]
		EmptyPlaceholder = 6,
	}
}
