/*
 * Returns a list of business unit view access entries along with the shared error state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class UserBusinessUnitViewAccessResponse : BaseServiceResponse
    {
        [DataMember]
        public List<SystemEntities.UserBusinessUnitViewAccess> Collection { get; set; }

    }
}
