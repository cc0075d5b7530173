/*
 * Serializable request carrying a document name, two Guid ids and two boolean flags; every
 * property is a data member, so all five are sent.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class CloneDocumentRequest
	{
		[DataMember]
		public string DocumentName { get; set; }
		[DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public Guid ProcessId { get; set; }
		[DataMember]
		public bool IncludeDocumentRules { get; set; }
		[DataMember]
		public bool IncludeSde { get; set; }
	}
}
