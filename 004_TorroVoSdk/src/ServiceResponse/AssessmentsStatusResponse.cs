using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Status of the assessments asked for by a mobile client.
    /// </summary>
    [DataContract]
    public class AssessmentsStatusResponse : BaseServiceResponse
    {
    }
}
