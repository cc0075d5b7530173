/*
 * Serializable request bundling an application key and secret, an optional environment, an access
 * token, a user Guid, device identifiers and a tenant name; every property is a data member.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RefreshDeviceTokenRequest
	{
		[DataMember]
		public string ApplicationKey { get; set; }
		[DataMember]
		public string ApplicationSecret { get; set; }
		[DataMember]
		public Guid? EnvironmentId { get; set; }
		[DataMember]
		public string AccessToken {get; set; }
		[DataMember]
		public Guid SystemUserId { get; set; }
		[DataMember]
		public string DeviceId { get; set; }
		/// <summary>
		/// Nullable, unlike SystemUserId, so it can be left unset.
		/// </summary>
		[DataMember]
		public Guid? DeviceGuid { get; set; }
		[DataMember]
		public string TenantName { get; set; }
	}
}
