/*
 * Serializable paged timeline request for one record, carrying the date range both as strings and
 * as nullable DateTime values, optional owner and profession filters, and a culture name.
 */
using System;
using System.Runtime.Serialization;
namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RetrieveTimelineRequest
	{
		[DataMember]
		public Guid RecordId { get; set; }
		[DataMember]
		public string BusinessObjectName { get; set; }
		[DataMember]
		public string LastDateElement { get; set; }
		[DataMember]
		public string FilterBOName { get; set; }
		/// <summary>
		/// Page size and number are zero unless assigned.
		/// </summary>
		[DataMember]
		public int RecordsPerPage { get; set; }
		[DataMember]
		public int PageNumber { get; set; }
		/// <summary>
		/// Kept apart from the nullable FromDate and ToDate below; nothing here keeps the two forms
		/// in step.
		/// </summary>
		[DataMember]
		public string FromDateString { get; set; }
		[DataMember]
		public string ToDateString { get; set; }
		[DataMember]
		public Guid? OwnerId { get; set; }
		[DataMember]
		public Guid? ProfessionTypeId { get; set; }
		[DataMember]
		public string CultureName { get; set; }
		[DataMember]
		public DateTime? FromDate { get; set; }
		[DataMember]
		public DateTime? ToDate { get; set; }
		[DataMember]
		public bool RetrieveBOList { get; set; }
	}
}
