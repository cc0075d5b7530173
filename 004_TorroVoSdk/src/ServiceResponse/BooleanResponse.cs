/*
 * Wraps one boolean result in an API response that already carries success and error state.
 */
using LorvoVia.Foundation.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class BooleanResponse : BaseApiResponse
    {
        [DataMember]
        public bool Value { get; set; }
    }
}
