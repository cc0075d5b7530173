using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Request to print a document or assessment, optionally one section, with chosen sections left
	/// out.
	/// </summary>
	[DataContract]
	public class PrintDocumentRequest
	{
		public PrintDocumentRequest()
		{
			// Starts ExcludedSections empty so callers can add to it without a null check.
			this.ExcludedSections = new List<Guid>();
		}
		[DataMember]
		public Guid DocumentId { get; set; }
		[DataMember]
		public Guid? AssessmentId { get; set; }
		[DataMember]
		public string AssessmentType { get; set; }
		[DataMember]
		public Guid? SectionId { get; set; }
		[DataMember]
		public Guid TemplateId { get; set; }
		[DataMember]
		public List<Guid> ExcludedSections { get; set; }
		[DataMember]
		public bool SavePrintRecordFile { get; set; }
		[DataMember]
		public string PrintRecordComment { get; set; }
		[DataMember]
		public bool PrintOnlySelectedValues { get; set; }
		[DataMember]
		public bool PrintBlank { get; set; }

		/// <summary>
		/// This property will accept any query string parameter added in the form below:
		/// Q_param=value&amp;Q_param=value...
		/// If added as DictionaryExtension then delims are ~~, see below...
		/// Q_param~~value##Q_param~~value...
		/// </summary>
		[DataMember]
		public string AdditionalParams { get; set; }

        /// <summary>
        /// Property to determine if this request is called from on close event of a record portal
        /// </summary>
        [DataMember]
        public bool OnCloseEvent { get; set; }

        [DataMember]
		public PrintFileType PrintFileType { get; set; }
		/// <summary>
		/// These members carry no DataMember attribute, so they are never serialized and hold their
		/// default on the receiving side.
		/// </summary>
		public bool SkipUnansweredQuestions { get; internal set; }
		internal DocumentDisplayMode DisplayMode { get; set; }
		internal bool ReturnFile { get; set; }
	}
}
