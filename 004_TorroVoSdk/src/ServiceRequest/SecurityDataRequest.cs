/*
 * Serializable request naming one business object and a list of record Guids, which is not created
 * here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class SecurityDataRequest
	{
		[DataMember]
		public string BusinessObjectName { get; set; }
		[DataMember]
		public List<Guid> Ids { get; set; }
	}
}
