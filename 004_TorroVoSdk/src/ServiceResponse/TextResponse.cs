/*
 * Wraps one text value in an API response that carries success and error state.
 */
using LorvoVia.Foundation.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class TextResponse : BaseApiResponse
    {
        [DataMember]
        public string Text { get; set; }
    }
}
