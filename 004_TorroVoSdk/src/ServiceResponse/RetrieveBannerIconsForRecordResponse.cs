/*
 * Returns a record's DataFormBannerIcon entries as a list on top of the base service response
 * state.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveBannerIconsForRecordResponse : BaseServiceResponse
    {
        [DataMember]
        public List<DataFormBannerIcon> Icons { get; set; }
    }
}
