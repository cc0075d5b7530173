/*
 * Serializable request naming an assessment by Guid and entity name, with one boolean flag; all
 * three fields are sent.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class InitiateAssessmentRequest
	{
		[DataMember]
		public Guid AssessmentId { get; set; }
		[DataMember]
		public string AssessmentEntityName { get; set; }
		[DataMember]
		public bool UserSaved { get; set; }
	}
}
