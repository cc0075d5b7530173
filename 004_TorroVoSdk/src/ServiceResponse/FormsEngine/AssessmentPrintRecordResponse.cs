/*
 * Response of an assessment print call holding the printed records, which the constructor starts
 * as an empty list rather than null, plus a more-pages flag and form HTML.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse.FormsEngine {
    /// <summary>
    /// Assessment print record retrieval response
    /// </summary>
    [DataContract]
    public class AssessmentPrintRecordResponse :BaseApiResponse {

        public AssessmentPrintRecordResponse() : base() {
            Records = new List<AssessmentPrintRecord>();
        }

        [DataMember]
        /// <summary>
        /// List of assessment records output by 
        /// print service.
        /// </summary>
        public List<AssessmentPrintRecord> Records { get; set; }

        /// <summary>
        /// PageNumber and the properties after FormHtml have no DataMember, so
        /// DataContractSerializer leaves them out; of this class's own properties it writes only
        /// Records, MorePages and FormHtml.
        /// </summary>
        public int PageNumber { get; set; }

        [DataMember]
        public bool MorePages { get; set; }
        [DataMember]
        public string FormHtml { get; set; }
        public int LastRecordMonth { get; set; }
        public int LastRecordYear { get; set; }
        public string ParentNames { get; set; }
        public string AssessmentSectionId { get; set; }
        public string SectionIdentifier { get; set; }
    }
}
