using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    /// <summary>
    /// Banner shown on a data form.
    /// </summary>
    [DataContract]
    public class DataFormBannerResponse : BaseServiceResponse
    {
    }
}
