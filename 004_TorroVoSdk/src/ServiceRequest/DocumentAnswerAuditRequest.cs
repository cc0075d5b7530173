using System;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Used to retrieve the audit data of the document answer
    /// </summary>
    public class DocumentAnswerAuditRequest
    {
        /// <summary>
        /// Assessment Id
        /// </summary>
        public Guid AssessmentId { get; set; }
        /// <summary>
        /// Document Id
        /// </summary>
        public Guid DocumentId { get; set; }
        /// <summary>
        /// Section Question Id
        /// </summary>
        public Guid SectionQuestionId { get; set; }
        /// <summary>
        /// Answer Id
        /// </summary>
        public Guid? AnswerId {get;set;}
        /// <summary>
        /// Logged in User Id
        /// </summary>
        public string ChangedBy { get; set; }
        /// <summary>
        /// Year and Month Filter
        /// </summary>
        public DateTime? DateFrom { get; set; }
        /// <summary>
        /// Year and Month Filter
        /// </summary>
        public DateTime? DateTo { get; set; }
        /// <summary>
        /// Year filter
        /// </summary>
        public int? Year { get; set; }
        /// <summary>
        /// Month Filter
        /// </summary>
        public int? Month { get; set; }
        /// <summary>
        /// Page No
        /// </summary>
        public int PageNo { get; set; }
        /// <summary>
        /// Page Size
        /// </summary>
        public int PageSize { get; set; }
    }
}
