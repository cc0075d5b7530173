/*
 * Returns a list of business unit hierarchy entries together with the shared error state from the
 * base response.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class BusinessUnitHierarchyResponse : BaseServiceResponse
    {
        [DataMember]
        public List<SystemEntities.BusinessUnitHierarchy> Collection { get; set; }

    }
}
