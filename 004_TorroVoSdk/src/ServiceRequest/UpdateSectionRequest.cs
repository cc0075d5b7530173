/*
 * Serializable section update whose section id is a string, while the print, completion,
 * completed-on and completed-by fields are nullable, so each can be left null.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class UpdateSectionRequest
	{
		[DataMember]
		public string SectionId { get; set; }
		[DataMember]
		public bool? ExcludeFromPrint { get; set; }
		[DataMember]
		public bool? IsComplete { get; set; }
		[DataMember]
		public DateTime? CompletedOn { get; set; }
		[DataMember]
		public Guid? CompletedBy { get; set; }
		/// <summary>
		/// An optional Guid, whereas SectionId above is a string.
		/// </summary>
		[DataMember]
		public Guid? DocumentSectionId { get; set; }
		[DataMember]
		public Guid AssessmentId { get; set; }
		[DataMember]
		public Guid DocumentId { get; set; }
		[DataMember]
		public string AssessmentEntityName { get; set; }
		[DataMember]
		public bool HasParentSection { get; set; }
	}
}
