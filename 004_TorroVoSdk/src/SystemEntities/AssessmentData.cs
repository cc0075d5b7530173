/*
 * Extends Assessment with the working state of an assessment: its answers, flags that hide
 * sections, section questions and questions or mark questions mandatory or read-only, title text
 * lookups, resolved field and linked-data values, collected error text and auto-save settings. The
 * constructor creates every collection and the settings object, so a freshly constructed instance
 * has no null collection and callers can add entries straight away. The plain boolean and nullable
 * members keep their defaults, false and null. CanSync is worked out from the inherited Status on
 * each read rather than stored.
 */
using TorroVo.Sdk.Enums;
using LorvoVia;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class AssessmentData : Assessment
    {
        public AssessmentData()
        {
            Answers = new DocumentAnswerCollection();
            HiddenSections = new Dictionary<Guid, bool>();
            HiddenSectionQuestions = new Dictionary<Guid, bool>();
            HiddenQuestions = new Dictionary<string, bool>();
            MandatoryQuestions = new Dictionary<string, bool>();
            ReadOnlyQuestions = new Dictionary<string, bool>();
            QuestionsWithHiddenControls = new List<string>();
            DocumentFieldQueryResults = new GuidValueDictionary<EntityDataCollection>();
            ResolvedDocumentFields = new GuidValueDictionary<string>();
            ResolvedDocumentListFields = new GuidValueDictionary<EntityDataCollection>();
            AssessmentSections = new GuidValueDictionary<AssessmentSection>();
            AssessmentSectionQuestions = new GuidValueDictionary<AssessmentSectionQuestion>();
            ResolvedLinkedDataDisplay = new GuidValueDictionary<LinkedDataDisplayCollection>();
            SectionTitleCollection = new GuidTextDictionary();
            QuestionTitleCollection = new GuidTextDictionary();
            SingleQuestionTitleCollection = new GuidTextDictionary();
            QuestionSubHeadingTitleCollection = new GuidTextDictionary();
            Error = new StringBuilder();
            AutoSaveSettings = new AssessmentAutoSaveSettings();
        }

        public DocumentAnswerCollection Answers { get; set; }
        /// <summary>
        /// The section-level maps are keyed by Guid, while the question-level maps below are keyed
        /// by string, so lookups must use the matching key type.
        /// </summary>
        public Dictionary<Guid, bool> HiddenSections { get; set; }
        public Dictionary<Guid, bool> HiddenSectionQuestions { get; set; }
        public Dictionary<string, bool> HiddenQuestions { get; set; }
        public Dictionary<string, bool> MandatoryQuestions { get; set; }
        public Dictionary<string, bool> ReadOnlyQuestions { get; set; }
        public GuidTextDictionary SectionTitleCollection { get; set; }
        public GuidTextDictionary QuestionTitleCollection { get; set; }
        public GuidTextDictionary SingleQuestionTitleCollection { get; set; }
        public GuidTextDictionary QuestionSubHeadingTitleCollection { get; set; }
        public List<string> QuestionsWithHiddenControls { get; set; }
        public GuidValueDictionary<EntityDataCollection> DocumentFieldQueryResults { get; set; }
        public GuidValueDictionary<AssessmentSection> AssessmentSections { get; set; }
        public GuidValueDictionary<AssessmentSectionQuestion> AssessmentSectionQuestions { get; set; }
        /// <summary>
        /// ResolvedDocumentFields and Error have private setters, so outside code can add to or
        /// clear the instances made in the constructor but cannot replace them or set them to null.
        /// </summary>
        public GuidValueDictionary<string> ResolvedDocumentFields { get; private set; }
        public GuidValueDictionary<EntityDataCollection> ResolvedDocumentListFields { get; set; }
        public GuidValueDictionary<LinkedDataDisplayCollection> ResolvedLinkedDataDisplay { get; set; }
        public StringBuilder Error { get; private set; }
        public AssessmentAutoSaveSettings AutoSaveSettings { get; set; }
        public bool FromSnapshot { get; set; }
        public Guid? SnapshotId { get; set; }
        public bool CanSync
        {
            get
            {
                // True for every status other than Closed and Cancelled, so any other status value
                // allows sync.
                return Status != AssessmentStatus.Closed && Status != AssessmentStatus.Cancelled;
            }
        }
        public bool NewSectionQuestionCreated { get; set; }
        public bool IsAssessmentPersonDeceased { get; set; }
    }
}
