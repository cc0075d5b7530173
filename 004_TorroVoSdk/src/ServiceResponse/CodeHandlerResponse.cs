/*
 * Returns a handler result as a raw JSON string, alongside the base service response state.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class CodeHandlerResponse : BaseServiceResponse
    {
        [DataMember]
        public string JsonResponse { get; set; } 
    }
}
