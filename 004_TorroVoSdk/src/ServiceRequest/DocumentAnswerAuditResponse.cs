/*
 * Plain response object with no data-contract attributes; the constructor creates an empty audit
 * list so callers can add to AuditCollection without a null check.
 */
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ServiceRequest
{
    public class DocumentAnswerAuditResponse
    {
        public DocumentAnswerAuditResponse()
        {
            this.AuditCollection = new List<DocumentAnswerAudit>();
        }

        public string SectionQuestionText { get; set; }
        public bool TableQuestionMode { get; set; }
        public bool MorePages { get; set; }
        public List<DocumentAnswerAudit> AuditCollection { get; set; }
        /// <summary>
        /// Not created by the constructor, so it stays null until assigned.
        /// </summary>
        public List<MultiOptionAnswer> MultiOptionAnswers { get; set; }
    }
}
