using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Tells whether a user's password is old enough to be changed.
    /// </summary>
    [DataContract]
    public class MinimumPasswordAgeReachedResponse : BaseServiceResponse
    {
    }
}
