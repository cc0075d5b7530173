/*
 * Serializable request naming a banner and a record by Guid, with a list of supported icon
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RetrieveBannerIconsForRecordRequest
	{
		[DataMember]
		public Guid BannerId { get; set; }
		[DataMember]
		public Guid RecordId { get; set; }
		/// <summary>
		/// Not created here, so it is null unless the caller sets it.
		/// </summary>
		[DataMember]
		public List<string> SupportedIcons { get; set; }
	}
}
