/*
 * Returns one system user under a data contract whose name is set in the attribute.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract(Name = "RetrieveSystemUserResponse")]
    public class RetrieveSystemUserResponse : BaseServiceResponse
    {
        [DataMember]
        public TorroVo.Sdk.SystemEntities.SystemUser User { get; set; }
    }
}
