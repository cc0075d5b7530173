using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Tracked Data Change Request
	/// </summary>
	[DataContract]
	public class TrackedDataChangeRequest
	{
		/// <summary>
		/// Name
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Last Sync Date
		/// </summary>
		[DataMember]
		public DateTime LastSyncDate { get; set; }
	}
}
