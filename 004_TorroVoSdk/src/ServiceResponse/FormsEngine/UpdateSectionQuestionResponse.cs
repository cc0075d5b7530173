/*
 * Returns a section question's id with its created, modified and owner details, all typed as
 * strings, including the created and modified dates.
 */
using LorvoVia.Foundation.SystemEntities;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse.FormsEngine {
    [DataContract]
    public class UpdateSectionQuestionResponse : BaseApiResponse {
        [DataMember]
        public string SectionQuestionId { get; set; }
        [DataMember]
        public string CreatedOn { get; set; }
        [DataMember]
        public string CreatedByName { get; set; }
        [DataMember]
        public string ModifiedOn { get; set; }
        [DataMember]
        public string ModifiedByName { get; set; }
        [DataMember]
        public string OwnerName { get; set; }
    }
}
