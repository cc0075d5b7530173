using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available types of flag to add to an assessment question.
	/// </summary>
	[DataContract]
	public enum PortalAssessmentFlagType
	{
		/// <summary>
		/// Unknown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// Information. Normally displayed in blue.
		/// </summary>
		[EnumMember]
		Information = 1,
		/// <summary>
		/// A warning. Normally displayed in orange.
		/// </summary>
		[EnumMember]
		Warning = 2,
	}
}
