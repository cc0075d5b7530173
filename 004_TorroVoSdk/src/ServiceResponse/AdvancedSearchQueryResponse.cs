using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Result of reading an advanced search query.
    /// </summary>
    [DataContract]
    public class AdvancedSearchQueryResponse : BaseServiceResponse
    {
    }
}
