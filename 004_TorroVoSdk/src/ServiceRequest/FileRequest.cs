/*
 * Serializable request holding an optional file Guid and a string code.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class FileRequest
	{
		[DataMember]
		public Guid? FileId { get; set; }
		[DataMember]
		public string Code { get; set; }
	}
}
