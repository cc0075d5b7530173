using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Enums
{
	/// <summary>
	/// The available types of question in a assessment question.
	/// </summary>
	[DataContract]
	public enum PortalQuestionType
	{
		/// <summary>
		/// Unknown.
		/// </summary>
		[EnumMember]
		Unknown = 0,
		/// <summary>
		/// MultipleChoiceQuestion.
		/// </summary>
		[EnumMember]
		MultipleChoiceQuestion = 1,
		/// <summary>
		/// ParagraphQuestion.
		/// </summary>
		[EnumMember]
		ParagraphQuestion = 2,
		/// <summary>
		/// TrueFalseQuestion.
		/// </summary>
		[EnumMember]
		TrueFalseQuestion = 3,
		/// <summary>
		/// CheckListQuestion.
		/// </summary>
		[EnumMember]
		CheckListQuestion = 4,
		/// <summary>
		/// SingleLineQuestion.
		/// </summary>
		[EnumMember]
		SingleLineQuestion = 6,
		/// <summary>
		/// DateQuestion.
		/// </summary>
		[EnumMember]
		DateQuestion = 7,
		/// <summary>
		/// NumericQuestion.
		/// </summary>
		[EnumMember]
		NumericQuestion = 8,
		/// <summary>
		/// DecimalQuestion.
		/// </summary>
		[EnumMember]
		DecimalQuestion = 9,
		/// <summary>
		/// SecondaryGridQuestion.
		/// </summary>
		[EnumMember]
		SecondaryGridQuestion = 10,
		/// <summary>
		/// PrimaryGridQuestion.
		/// </summary>
		[EnumMember]
		PrimaryGridQuestion = 11,
		/// <summary>
		/// LookupQuestion.
		/// </summary>
		[EnumMember]
		LookupQuestion = 13,
		/// <summary>
		/// PickListQuestion.
		/// </summary>
		[EnumMember]
		PickListQuestion = 14,
		/// <summary>
		/// DocumentField.
		/// </summary>
		[EnumMember]
		DocumentField = 15,
		/// <summary>
		/// DocumentListField.
		/// </summary>
		[EnumMember]
		DocumentListField = 16,
		/// <summary>
		/// TableQuestionPerCell.
		/// </summary>
		[EnumMember]
		TableQuestionPerCell = 17,
		/// <summary>
		/// Flag.
		/// </summary>
		[EnumMember]
		Flag = 18,
		/// <summary>
		/// HyperLinkOtherDocument.
		/// </summary>
		[EnumMember]
		HyperLinkOtherDocument = 19,
		/// <summary>
		/// WriteBackField.
		/// </summary>
		[EnumMember]
		WriteBackField = 20,
		/// <summary>
		/// Graph.
		/// </summary>
		[EnumMember]
		Graph = 21,
		/// <summary>
		/// EditableList.
		/// </summary>
		[EnumMember]
		EditableList = 22,
		/// <summary>
		/// CMSListWithRelatedRecords.
		/// </summary>
		[EnumMember]
		CMSListWithRelatedRecords = 23,
		/// <summary>
		/// Text.
		/// </summary>
		[EnumMember]
		Text = 24,
		/// <summary>
		/// SecondaryGridQuestion_UnlimitedRows.
		/// </summary>
		[EnumMember]
		SecondaryGridQuestion_UnlimitedRows = 25,
		/// <summary>
		/// Time.
		/// </summary>
		[EnumMember]
		Time = 26,
		/// <summary>
		/// HyperlinkGroupQuestion.
		/// </summary>
		[EnumMember]
		HyperlinkGroupQuestion = 27,
		/// <summary>
		/// ImageQuestion.
		/// </summary>
		[EnumMember]
		ImageQuestion = 28,
		/// <summary>
		/// Signature.
		/// </summary>
		[EnumMember]
		SignatureQuestion = 29,
	}
}
