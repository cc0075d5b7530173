using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class contains the details that are required for loading an Unlimited Reporting Table
    /// </summary>
    [DataContract]
    public class UnlimitedFormsReportingTableLoadingRequest
    {
        /// <summary>
        /// Id of the secondary document on autoposting to reporting table
        /// </summary>
        [DataMember]
        public Guid AssessmentId { get; set; }

        /// <summary>
        /// Question name of the unlimited question that is in the unlimited column
        /// </summary>
        [DataMember]
        public string QuestionName { get; set; }

        /// <summary>
        /// Name of the reporting table
        /// </summary>
        [DataMember]
        public string ReportingTableName { get; set; }

        /// <summary>
        /// Grouped Answers which has question id same as the unlimited question, section number and repeatable number
        /// </summary>
        [IgnoreDataMember]
        public IGrouping<int, DocumentAnswer> UnlimitedAnswers { get; set; }

        [DataMember(Name = "UnlimitedAnswersKey")]
        private int unlimitedAnswersKey;

        [DataMember(Name = "UnlimitedAnswers")]
        private List<DocumentAnswer> unlimitedAnswersList;

        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            unlimitedAnswersKey = UnlimitedAnswers != null ? UnlimitedAnswers.Key : 0;
            unlimitedAnswersList = UnlimitedAnswers != null ? UnlimitedAnswers.ToList() : null;
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            var key = unlimitedAnswersKey;
            UnlimitedAnswers = unlimitedAnswersList != null ? unlimitedAnswersList.GroupBy(a => key).FirstOrDefault() : null;
        }

        /// <summary>
        /// Identifiers used to find the attribute for reporting table
        /// </summary>
        [DataMember]
        public List<DocumentQuestionIdentifier> QuestionIdentifierList { get; set; }
    }
}
