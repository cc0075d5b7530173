/*
 * Serializable request with nullable Guids for the entry, the restriction and its user and team,
 * an optional date range, and an operation type.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class UserTeamDataRestrictionRequest
	{
		[DataMember]
		public Guid? Id { get; set; }
		[DataMember]
		public Guid? DataRestrictionId { get; set; }
		[DataMember]
		public Guid? DataRestrictionUserId { get; set; }
		[DataMember]
		public Guid? DataRestrictionTeamId { get; set; }
		[DataMember]
		public DateTime? StartDate { get; set; }
		[DataMember]
		public DateTime? EndDate { get; set; }
		/// <summary>
		/// The only non-nullable member; when unset it takes the enum's zero value.
		/// </summary>
		[DataMember]
		public DataRestrictionOperationType Type { get; set; }
	}
}
