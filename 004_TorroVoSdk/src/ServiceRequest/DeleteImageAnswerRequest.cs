/*
 * Serializable request pairing a record Guid with a string control id; both are sent.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class DeleteImageAnswerRequest
	{
		[DataMember]
		public Guid RecordId { get; set; }
		[DataMember]
		public string ControlId { get; set; }
	}
}
