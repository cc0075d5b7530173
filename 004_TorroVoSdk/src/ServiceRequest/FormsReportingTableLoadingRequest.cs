using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required details for Loading reporting tables
    /// </summary>
    [DataContract]
    public class FormsReportingTableLoadingRequest
    {
        /// <summary>
        /// Id of the tertiary document on autoposting to reporting table
        /// </summary>
        [DataMember]
        public Guid DocumentId { get; set; }

        /// <summary>
        /// Name of the business object
        /// </summary>
        [DataMember]
        public string BusinessObjectName { get; set; }

        /// <summary>
        /// Name of the reporting table
        /// </summary>
        [DataMember]
        public string ReportingTableName { get; set; }

        /// <summary>
        /// Assessment details to use column attributes
        /// </summary>
        [DataMember]
        public AssessmentData AssessmentData { get; set; }

        /// <summary>
        /// Identifiers used to find the attribute for reporting table
        /// </summary>
        [DataMember]
        public List<DocumentQuestionIdentifier> QuestionIdentifierList { get; set; }

        /// <summary>
        /// Assessment details to fetch assessment questions
        /// with given identifier
        /// </summary>
        [DataMember]
        public BusinessData Assessment { get; set; }
    }
}
