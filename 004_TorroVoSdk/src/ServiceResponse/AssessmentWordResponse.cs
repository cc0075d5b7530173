/*
 * Returns a Word file's name and bytes; success and error state come from BaseApiResponse.
 */
using LorvoVia.Foundation.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class AssessmentWordResponse : BaseApiResponse
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public byte[] FileData { get; set; }
    }
}
