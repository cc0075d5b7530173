/*
 * Returns a published data form for display together with a list of published business object
 * fields.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrievePublishedDataFormResponse : BaseServiceResponse
    {
        [DataMember]
        public PublishedDataForm DataFormDisplay { get; set; }

        [DataMember]
        public List<PublishedBusinessObjectField> PublishedBusinessObjectFields { get; set; }
    }
}
