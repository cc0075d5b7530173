using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Assessment Display Request
	/// </summary>
	[DataContract]
	public class AssessmentDisplayRequest
	{
		/// <summary>
		/// Assessment Id (could be Draft or Reviewed)
		/// </summary>
		[DataMember]
		public Guid AssessmentId { get; set; }

		/// <summary>
		/// Assessment Type Name
		/// </summary>
		[DataMember]
		public string AssessmentTypeName { get; set; }

		/// <summary>
		/// Assessment Document Id
		/// </summary>
		[DataMember]
		public Guid? DocumentId { get; set; }

		/// <summary>
		/// Display Mode
		/// </summary>
		[DataMember]
		public DocumentDisplayMode DisplayMode { get; set; }

		/// <summary>
		/// Section Id
		/// </summary>
		[DataMember]
		public Guid? SectionId { get; set; }

		/// <summary>
		/// Printing Flag
		/// </summary>
		[DataMember]
		public bool Printing { get; set; }
			
		/// <summary>
		/// Language Id
		/// </summary>
		[DataMember]
		public Guid? LanguageId { get; set; }

		/// <summary>
		/// Skip UnAnswered Questions Flag
		/// </summary>
		public bool SkipUnansweredQuestions { get; internal set; }
	}

	/// <summary>
	/// Section Question Comment Request
	/// </summary>
	public class SectionQuestionCommentRequest
	{
		/// <summary>
		/// Assessment Section Question Id
		/// </summary>
		public Guid AssessmentSectionQuestionId { get; set; }

		/// <summary>
		/// Page No
		/// </summary>
		public int PageNo { get; set; }

		/// <summary>
		/// Page Size
		/// </summary>
		public int PageSize { get; set; }
	}

}
