using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Result of an address gazetteer lookup.
    /// </summary>
    [DataContract]
    public class AddressGazetteerResponse : BaseServiceResponse
    {
    }
}
