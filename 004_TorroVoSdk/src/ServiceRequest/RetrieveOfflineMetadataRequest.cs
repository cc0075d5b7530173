/*
 * Serializable paged request with an optional last-sync date and an optional Guid id.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RetrieveOfflineMetadataRequest
	{
		[DataMember]
		public DateTime? LastSyncDate { get; set; }
		/// <summary>
		/// Page size and number are zero unless assigned.
		/// </summary>
		[DataMember]
		public int RecordsPerPage { get; set; }
		[DataMember]
		public int PageNumber { get; set; }
		[DataMember]
		public Guid? Id { get; set; }
	}
}
