/*
 * Serializable request naming a process and a product by Guid, plus two boolean options, all four
 * sent.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ExportProductRequest
	{
		[DataMember]
		public Guid ProcessId { get; set; }
		[DataMember]
		public Guid ProductId { get; set; }
		[DataMember]
		public bool PopulateComponents { get; set; }
		[DataMember]
		public bool ExportAsCustomizable { get; set; }
		
	}

}
