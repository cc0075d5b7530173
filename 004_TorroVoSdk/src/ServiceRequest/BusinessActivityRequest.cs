using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Business Activity Request
	/// </summary>
	[DataContract]
	public class BusinessActivityRequest
	{
		/// <summary>
		/// Gets or sets the business object identifier.
		/// </summary>
		/// <value>
		/// The business object identifier.
		/// </value>
		[DataMember]
		public Guid BusinessObjectId { get; set; }

		/// <summary>
		/// Business Activity Ids
		/// </summary>
		[DataMember]
		public List<Guid> ActivityIds { get; set; }
	}
}
