/*
 * Serializable export request with two string codes, a process Guid and a list of Guid ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ExportPackageRequest
	{
		public ExportPackageRequest()
		{
			// Lets callers Add ids at once; DataContractSerializer skips constructors, so a
			// deserialized instance can still have null Ids.
			this.Ids = new List<Guid>();
		}

		[DataMember]
		public string PackageGroup { get; set; }
		[DataMember]
		public string PackageCode { get; set; }
		[DataMember]
		public List<Guid> Ids { get; set; }
		[DataMember]
		public Guid ProcessId { get; set; }
	}
}
