/*
 * Serializable request naming an assessment by Guid and type name, with an optional section,
 * nullable mapping-mode values and an answer collection.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ExecuteNewMapRequest
	{
		[DataMember]
		public Guid AssessmentId { get; set; }
		[DataMember]
		public string AssessmentTypeName { get; set; }
		[DataMember]
		public Guid? SectionId { get; set; }
		[DataMember]
		public bool InitialiseAllSections { get; set; }
		[DataMember]
		public SDEMappingMode? SDEMappingMode { get; set; }
		[DataMember]
		public DocumentSDEAnswerCollection SDEAnswerCollection { get; set; }
		/// <summary>
		/// IgnoreDataMember keeps this flag out of the serialized payload, so it is only set on the
		/// side where it was assigned.
		/// </summary>
		[IgnoreDataMember]
		public bool InitiateAssessmentMode { get; set; }
		[DataMember]
		public SDEMappingMode? SelectedSDEMappingMode { get; set; }
	}
}
