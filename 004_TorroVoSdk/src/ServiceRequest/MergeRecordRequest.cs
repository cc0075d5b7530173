/*
 * Serializable merge request with one master record Guid, a list of other record Guids and a list
 * of per-field entries; neither list is created here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class MergeRecordRequest
	{
		[DataMember]
		public Guid MasterRecordId { get; set; }
		[DataMember]
		public List<Guid> SubordinateRecordsIds { get; set; }
		[DataMember]
		public List<MergeRecordFieldRequest> MergeRecordFields { get; set; }
	}
}
