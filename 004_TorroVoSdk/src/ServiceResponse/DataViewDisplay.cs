/*
 * Returns the published data views to display, together with their toolbar and the shared error
 * state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DataViewDisplay : BaseServiceResponse
    {
        [DataMember]
        public List<SystemEntities.PublishedDataView> DataViews { get; set; }
        [DataMember]
        public SystemEntities.PublishedToolbar Toolbar { get; set; }
    }
}
