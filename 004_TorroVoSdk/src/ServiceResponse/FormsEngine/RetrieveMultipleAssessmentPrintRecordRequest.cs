/*
 * Asks for one page of print records for an assessment, optionally narrowed to a section, with a
 * flag to exclude print audit.
 */
using System;

namespace TorroVo.Sdk.ServiceResponse.FormsEngine {
    public class RetrieveMultipleAssessmentPrintRecordRequest {
        public System.Guid AssessmentId { get; set; }
        public string AssessmentType { get; set; }
        public System.Guid? AssessmentSectionId { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public bool ExcludePrintAudit { get; set; }
    }
}
