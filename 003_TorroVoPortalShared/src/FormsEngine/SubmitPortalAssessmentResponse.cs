/*
 * Result of a submit: a flag for unanswered mandatory questions, a message, and those questions
 * grouped by section.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.FormsEngine
{
    [DataContract]
    public class SubmitPortalAssessmentResponse
    {
        [DataMember]
        public bool HasEmptyMandatoryQuestions { get; set; }
        [DataMember]
        public string Message { get; set; }
        [DataMember]
        public List<PortalMandatorySection> EmptyMandatoryQuestions { get; set; }
    }
}
