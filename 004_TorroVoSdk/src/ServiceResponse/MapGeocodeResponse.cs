using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Result of geocoding a batch of addresses.
    /// </summary>
    [DataContract]
    public class MapGeocodeResponse : BaseServiceResponse
    {
    }
}
