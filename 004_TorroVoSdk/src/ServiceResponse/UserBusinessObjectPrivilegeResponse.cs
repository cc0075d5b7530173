/*
 * Returns one business object privilege along with the shared error state.
 */
using TorroVo.Sdk.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class UserBusinessObjectPrivilegeResponse : BaseServiceResponse
    {
        [DataMember]
        public BusinessObjectPrivilege Privilege { get; set; }
    }
}
