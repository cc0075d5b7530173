using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Update Device Sync Date Request
	/// </summary>
	[DataContract]
	public class UpdateDeviceSyncDateRequest
		{
		/// <summary>
		/// Sync Date
		/// </summary>
		[DataMember]
		public DateTime SyncDate { get; set; }

		/// <summary>
		/// Device Id
		/// </summary>
		[DataMember]
		public Guid DeviceId { get; set; }

		/// <summary>
		/// Reset Full Sync Flag
		/// </summary>
		[DataMember]
		public bool ResetFullSyncFlag { get; set; }
	}
}
