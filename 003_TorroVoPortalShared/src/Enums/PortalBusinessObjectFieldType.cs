using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// All the available types of field.
	/// </summary>
	[DataContract]
	public enum PortalBusinessObjectFieldType
	{
		/// <summary>
		/// Unkown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Boolean.
		/// </summary>
		[EnumMember]
		Boolean = 1,
		/// <summary>
		/// Date.
		/// </summary>
		[EnumMember]
		Date = 2,
		/// <summary>
		/// Decimal.
		/// </summary>
		[EnumMember]
		Decimal = 3,
		/// <summary>
		/// Email.
		/// </summary>
		[EnumMember]
		Email = 4,
		/// <summary>
		/// Numeric.
		/// </summary>
		[EnumMember]
		Numeric = 5,
		/// <summary>
		/// Money.
		/// </summary>
		[EnumMember]
		Money = 6,
		/// <summary>
		/// MultiSelectOptionSet.
		/// </summary>
		[EnumMember]
		MultiSelectOptionSet = 8,
		/// <summary>
		/// DateAndTime.
		/// </summary>
		[EnumMember]
		DateAndTime = 10,
		/// <summary>
		/// SingleLineTextbox.
		/// </summary>
		[EnumMember]
		SingleLineTextbox = 11,
		/// <summary>
		/// MultilineTextbox.
		/// </summary>
		[EnumMember]
		MultilineTextbox = 12,
		/// <summary>
		/// MultilineLargeDataTextbox.
		/// </summary>
		[EnumMember]
		MultilineLargeDataTextbox = 13,
		/// <summary>
		/// Password.
		/// </summary>
		[EnumMember]
		Password = 15,
		/// <summary>
		/// Time.
		/// </summary>
		[EnumMember]
		Time = 16,
		/// <summary>
		/// UniqueIdentifier.
		/// </summary>
		[EnumMember]
		UniqueIdentifier = 17,
		/// <summary>
		/// MultiSelectBusinessObject.
		/// </summary>
		[EnumMember]
		MultiSelectBusinessObject = 18,
		/// <summary>
		/// BusinessObjectReference.
		/// </summary>
		[EnumMember]
		BusinessObjectReference = 19,
		/// <summary>
		/// AutoNumber.
		/// </summary>
		[EnumMember]
		AutoNumber = 20,
		/// <summary>
		/// RecordOwner.
		/// </summary>
		[EnumMember]
		RecordOwner = 22,
		/// <summary>
		/// WebURL.
		/// </summary>
		[EnumMember]
		WebURL = 23,
		/// <summary>
		/// Image.
		/// </summary>
		[EnumMember]
		Image = 24,
		/// <summary>
		/// File.
		/// </summary>
		[EnumMember]
		File = 25,
		/// <summary>
		/// MultiLookup.
		/// </summary>
		[EnumMember]
		MultiLookup = 26,
		/// <summary>
		/// Phone.
		/// </summary>
		[EnumMember]
		Phone = 27,
		/// <summary>
		/// Picklist.
		/// </summary>
		[EnumMember]
		SystemPicklist = 30,
		/// <summary>
		/// PicklistNumeric.
		/// </summary>
		[EnumMember]
		PicklistNumeric = 31,
		/// <summary>
		/// Identity.
		/// </summary>
		[EnumMember]
		Identity = 34,
		/// <summary>
		/// AudioFile.
		/// </summary>
		[EnumMember]
		AudioFile = 35,
		/// <summary>
		/// VideoFile.
		/// </summary>
		[EnumMember]
		VideoFile = 36,
		/// <summary>
		/// MultiSelectMultiLookup.
		/// </summary>
		[EnumMember]
		MultiSelectMultiLookup = 37,
		/// <summary>
		/// ResourceFile.
		/// </summary>
		[EnumMember]
		ResourceFile = 38,
		/// <summary>
		/// LocalizedText.
		/// </summary>
		[EnumMember]
		LocalizedText = 39,
		/// <summary>
		/// PluginAssembly.
		/// </summary>
		[EnumMember]
		PluginAssembly = 40,
		/// <summary>
		/// TimeZone.
		/// </summary>
		[EnumMember]
		TimeZone = 41,
		/// <summary>
		/// Button.
		/// </summary>
		[EnumMember]
		Button = 42,
		/// <summary>
		/// Snomed.
		/// </summary>
		[EnumMember]
		Snomed = 43,
	}
}
