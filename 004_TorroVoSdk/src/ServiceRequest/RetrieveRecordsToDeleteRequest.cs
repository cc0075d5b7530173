/*
 * Serializable request listing business object names, with system and app user Guids and a
 * favourites flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RetrieveRecordsToDeleteRequest
	{
		/// <summary>
		/// Not created here, so it is null unless assigned.
		/// </summary>
		[DataMember]
		public List<string> BusinessObjectNames { get; set; }
		[DataMember]
		public Guid SystemUserId { get; set; }
		[DataMember]
		public Guid AppUserId { get; set; }
		[DataMember]
		public bool IncludeFavourite { get; set; }
	}
}
