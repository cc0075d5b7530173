using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// One suggestion returned by a lookup auto-complete search.
    /// </summary>
    [DataContract]
    public class AutoCompleteResponse
    {
    }
}
