/*
 * Returns a list of system users. The contract name is set in the attribute, so the serialized
 * name does not follow the class name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract(Name = "RetrieveMultipleSystemUserResponse")]
    public class RetrieveMultipleSystemUserResponse : BaseServiceResponse
    {
        [DataMember]
        public List<SystemEntities.SystemUser> Users { get; set; }
    }
}
