/*
 * Serializable request whose only data member is a section Guid.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class CompleteSectionRequest
	{
		[DataMember]
		public Guid AssessmentSectionId { get; set; }
	}
}
