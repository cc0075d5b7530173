/*
 * Wraps a list of data view responses. The list has no initializer, so it is null until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataViewListResponse
    {
        [DataMember]
        public List<PortalDataViewResponse> DataViews { get; set; }
    }
}
