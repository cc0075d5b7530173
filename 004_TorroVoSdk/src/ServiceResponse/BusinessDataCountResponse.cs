/*
 * Carries a single integer count with the base service response state.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class BusinessDataCountResponse : BaseServiceResponse
    {
        [DataMember]
        public int Count { get; set; }
    }
}
