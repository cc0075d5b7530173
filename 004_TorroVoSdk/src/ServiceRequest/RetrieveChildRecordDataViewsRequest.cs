/*
 * Serializable request pairing a section Guid with a relationship Guid; both are sent.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RetrieveChildRecordDataViewsRequest
	{
		[DataMember]
		public Guid SectionId { get; set; }
		[DataMember]
		public Guid RelationshipId { get; set; }
	}
}
