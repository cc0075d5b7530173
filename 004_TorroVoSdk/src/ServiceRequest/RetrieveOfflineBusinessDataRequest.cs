/*
 * Serializable paged request for one business object, with an optional last-sync date, a data-set
 * item Guid and an optional filter Guid.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RetrieveOfflineBusinessDataRequest
	{
		[DataMember]
		public string BusinessObjectName { get; set; }
		[DataMember]
		public DateTime? LastSyncDate { get; set; }	
		[DataMember]
		public Guid BusinessDataSetItemId { get; set; }
		[DataMember]
		public Guid? BusinessDataSetItemFilterId { get; set; }
		/// <summary>
		/// No defaults are set, so RecordsPerPage, PageNumber and TotalRecords are zero unless
		/// assigned.
		/// </summary>
		[DataMember]
		public int RecordsPerPage { get; set; }
		[DataMember]
		public int PageNumber { get; set; }
		[DataMember]
		public int TotalRecords { get; set; }
	}
}
