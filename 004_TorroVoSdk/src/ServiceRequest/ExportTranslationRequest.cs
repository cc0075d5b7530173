/*
 * Serializable request whose only data member is a search text string.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class ExportTranslationRequest
	{
		[DataMember]
		public string SearchText { get; set; }
		
	}
}
