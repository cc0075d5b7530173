/*
 * Reports modification details after a section update, plus a warning flag; ModifiedOn is a
 * string, so it keeps whatever format the producer wrote.
 */
using LorvoVia.Foundation.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class UpdateSectionResponse : BaseApiResponse
    {
        [DataMember]
        public string ModifiedOn { get; set; }

        [DataMember]
        public string ModifiedByName { get; set; }

        [DataMember]
        public bool IsWarning { get; set; }
    }
}
