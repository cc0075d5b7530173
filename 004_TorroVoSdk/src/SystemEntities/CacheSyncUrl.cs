/*
 * A serializable pair of a server name and its service URL.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class CacheSyncUrl
	{
		[DataMember]
		public string ServerName { get; set; }

		[DataMember]
		public string ServiceUrl { get; set; }
	}
}
