/*
 * Gathers an assessment with its document structure, security info and SDE mapping state into one
 * result, and reports failure through its own Error string because it has no base response.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class ExecuteNewMapResponse
    {
        /// <summary>
        /// Only SDEAnswers starts as an empty list and the other lists stay null until set;
        /// DataContractSerializer skips this constructor, so even SDEAnswers can arrive null.
        /// </summary>
        public ExecuteNewMapResponse()
        {
            SDEAnswers = new List<DocumentSDEAnswer>();
        }

        [DataMember]
        public Assessment Assessment { get; set; }

        [DataMember]
        public DocumentCategory Category { get; set; }

        [DataMember]
        public AssessmentSecurityInfo SecurityInfo { get; set; }

        [DataMember]
        public Guid DocumentId { get; set; }

        [DataMember]
        public List<AssessmentSection> AssessmentSections { get; set; }

        [DataMember]
        public List<DocumentSection> SectionWithSubSections { get; set; }

        [DataMember]
        public List<DocumentSectionQuestion> DocumentSectionQuestions { get; set; }

        [DataMember]
        public List<DocumentQuestionIdentifier> DocumentQuestionIdentifiers { get; set; }

        /// <summary>
        /// Enums resolves to TorroVo.Sdk.Enums through the enclosing namespace.
        /// </summary>
        [DataMember]
        public Enums.SDEMappingMode MappingMode { get; set; }
        [DataMember]
        public bool HasPendingMappings { get; set; }
        [DataMember]
        public List<DocumentSDEAnswer> SDEAnswers { get; set; }
        [DataMember]
        public string Error { get; set; }
    }
}
