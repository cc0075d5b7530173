using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Record count of a data view.
    /// </summary>
    [DataContract]
    public class RetrieveDataViewCountResponse : BaseServiceResponse
    {
    }
}
