/*
 * Serializable request locating a table row through several Guids, an integer row id and an
 * assessment type string, plus a list of answer Guids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class UnlimitedRowTableDeleteRequest
	{
		[DataMember]
		public Guid RowIdentifier { get; set; }
		[DataMember]
		public Guid Identifier { get; set; }
		[DataMember]
		public Guid AssessmentSectionId { get; set; }
		/// <summary>
		/// An int, unlike the Guid RowIdentifier above; both are sent.
		/// </summary>
		[DataMember]
		public int RowId { get; set; }
		[DataMember]
		public Guid AssessmentId { get; set; }
		[DataMember]
		public Guid DocumentId { get; set; }
		[DataMember]
		public string AssessmentType { get; set; }
		/// <summary>
		/// Not created here, so it is null unless set.
		/// </summary>
		[DataMember]
		public List<Guid> Answers { get; set; }
	}
}
