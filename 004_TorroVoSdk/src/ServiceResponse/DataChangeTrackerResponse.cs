/*
 * Returns a list of business object names along with the shared error state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DataChangeTrackerResponse : BaseServiceResponse
    {
        [DataMember]
        public List<string> BusinessObjectNames { get; set; }
    }
}
