/*
 * Data contract that carries only a route name.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class RouteRequest
    {
        [DataMember]
        public string RouteName { get; set; }
    }
}
