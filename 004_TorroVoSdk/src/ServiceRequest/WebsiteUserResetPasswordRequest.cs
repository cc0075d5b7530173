/*
 * Serializable request with an optional website user Guid and a string name field.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class WebsiteUserResetPasswordRequest
	{
		[DataMember]
		public Guid? WebsiteUserId { get; set; }
		[DataMember]
		public string WebsiteUserIdName { get; set; }
	}
}
