using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Result of auditing and checking a caller's access to an API route.
    /// </summary>
    [DataContract]
    public class AccessRouteResponse : BaseServiceResponse
    {
    }
}
