using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Result of a distance lookup between origin and destination addresses.
    /// </summary>
    [DataContract]
    public class MapDistanceResponse : BaseServiceResponse
    {
    }
}
