using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Rule data that needs to be transfered.
    /// </summary>
    public class ServerRuleData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerRuleData"/> class.
        /// </summary>
        public ServerRuleData()
        {
            // All collections start empty so that rule code can add to them or look them up
            // without null checks.
            this.Placeholders = new List<RulePlaceholder>();
            this.ParentPlaceholders = new List<RulePlaceholder>();
            this.QuestionsData = new List<QuestionData>();
            this.HideControls = new List<string>();
            // Question keys are strings, while sections and section questions are keyed by Guid;
            // an entry with false differs from a missing entry.
            this.MandatoryQuestions = new Dictionary<string, bool>();
            this.ReadOnlyQuestions = new Dictionary<string, bool>();
            this.HiddenQuestions = new Dictionary<string, bool>();
            this.HiddenSections = new Dictionary<Guid, bool>();
            this.HiddenSectionQuestions = new Dictionary<Guid, bool>();
            this.ServerHiddenQuestions = new List<string>();
            this.ServerHiddenSections = new List<Guid>();
            this.ServerHiddenSectionQuestions = new List<Guid>();
            this.DocumentRuleActionTypes = new List<RuleActionSetup>();
            this.ConditionOperatorList = new List<ConditionOperatorMetadata>();
            this.DocumentSections = new List<Guid>();
            // The title dictionaries are keyed by Guid; SnapshotRuleData keeps the same four title
            // dictionaries so its state can be copied across.
            this.QuestionTitleCollection = new GuidTextDictionary();
            this.SectionTitleCollection = new GuidTextDictionary();
            this.DocumentFieldMetadata = new List<DocumentField>();
            // DocumentRelatedEntities, FormEntityFields and DocumentRelatedEntityDataList are not
            // created here and stay null until assigned.
            DocumentListFieldMetadata = new List<DocumentListField>();
            // Query results are keyed by Guid, with one EntityDataCollection per key.
            this.DocumentFieldQueryResults = new GuidValueDictionary<EntityDataCollection>();
            this.SingleQuestionTitleCollection = new GuidTextDictionary();
            this.QuestionSubHeadingTitleCollection = new GuidTextDictionary();
        }

        /// <summary>
        /// Gets or sets the server event.
        /// </summary>
        public ServerEvent ServerEvent { get; set; }

        /// <summary>
        /// Gets or sets the document answer collection.
        /// </summary>
        public DocumentAnswerCollection DocumentAnswerCollection { get; set; }

        /// <summary>
        /// Gets or sets the document field query results.
        /// </summary>
        public GuidValueDictionary<EntityDataCollection> DocumentFieldQueryResults { get; set; }

        /// <summary>
        /// Gets or sets the document fields metadata.
        /// </summary>
        public List<DocumentField> DocumentFieldMetadata { get; set; }

        /// <summary>
        /// Gets or sets the document lists fields metadata.
        /// </summary>
        public List<DocumentListField> DocumentListFieldMetadata { get; set; }

        /// <summary>
        /// Gets or sets the hide controls.
        /// </summary>
        /// <value>
        /// The hide controls.
        /// </value>
        public List<string> HideControls { get; set; }
        /// <summary>
        /// Gets or sets the mandatory questions.
        /// </summary>
        /// <value>
        /// The mandatory questions.
        /// </value>
        public Dictionary<string, bool> MandatoryQuestions { get; set; }
        /// <summary>
        /// Gets or sets the readonly questions.
        /// </summary>
        /// <value>
        /// The questions.
        /// </value>
        public Dictionary<string, bool> ReadOnlyQuestions { get; set; }
        /// <summary>
        /// Gets or sets the hidden questions.
        /// </summary>
        /// <value>
        /// The hidden questions.
        /// </value>
        public Dictionary<string, bool> HiddenQuestions { get; set; }
        /// <summary>
        /// Gets or sets the hidden sections.
        /// </summary>
        /// <value>
        /// The hidden sections.
        /// </value>
        public Dictionary<Guid, bool> HiddenSections { get; set; }
        /// <summary>
        /// Gets or sets the hidden section questions.
        /// </summary>
        /// <value>
        /// The hidden section questions.
        /// </value>
        public Dictionary<Guid, bool> HiddenSectionQuestions { get; set; }
        /// <summary>
        /// Gets or sets the server hidden questions.
        /// </summary>
        /// <value>
        /// The server hidden questions.
        /// </value>
        public List<string> ServerHiddenQuestions { get; set; }
        /// <summary>
        /// Gets or sets the server hidden sections.
        /// </summary>
        /// <value>
        /// The server hidden sections.
        /// </value>
        public List<Guid> ServerHiddenSections { get; set; }
        /// <summary>
        /// Gets or sets the server hidden section questions.
        /// </summary>
        /// <value>
        /// The server hidden section questions.
        /// </value>
        public List<Guid> ServerHiddenSectionQuestions { get; set; }
        /// <summary>
        /// Gets or sets the question title collection.
        /// </summary>
        /// <value>
        /// The question title collection.
        /// </value>
        public GuidTextDictionary QuestionTitleCollection { get; set; }

        /// <summary>
        /// Gets or sets the single question title collection.
        /// </summary>
        /// <value>
        /// The single question title collection.
        /// </value>
        public GuidTextDictionary SingleQuestionTitleCollection { get; set; }

        /// <summary>
        /// Gets or sets the question sub heading title collection.
        /// </summary>
        /// <value>
        /// The question sub heading title collection.
        /// </value>
        public GuidTextDictionary QuestionSubHeadingTitleCollection { get; set; }
        /// <summary>
        /// Gets or sets the section title collection.
        /// </summary>
        /// <value>
        /// The section title collection.
        /// </value>
        public GuidTextDictionary SectionTitleCollection { get; set; }
        /// <summary>
        /// Gets or sets the document rule script.
        /// </summary>
        /// <value>
        /// The document rule script.
        /// </value>
        public string DocumentRuleScript { get; set; }
        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>
        /// The document id.
        /// </value>
        public Guid DocumentId { get; set; }
        /// <summary>
        /// Gets or sets the assessment id.
        /// </summary>
        /// <value>
        /// The assessment id.
        /// </value>
        public Guid AssessmentId { get; set; }
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }
        /// <summary>
        /// Gets or sets the document section id.
        /// </summary>
        /// <value>
        /// The document section id.
        /// </value>
        public Guid DocumentSectionId { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [cancel save].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [cancel save]; otherwise, <c>false</c>.
        /// </value>
        public bool CancelSave { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [printing].
        /// </summary>
        /// <value>
        /// <c>true</c> if [printing]; otherwise, <c>false</c>.
        /// </value>
        public bool Printing { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [disable hide for non empty allowed rules].
        /// </summary>
        /// <value>
        /// <c>true</c> if [disable hide for non empty allowed rules]; otherwise, <c>false</c>.
        /// </value>
        public bool DisableHideForNonEmptyAllowedRules { get; set; }

        /// <summary>
        /// Gets or sets the document sections.
        /// </summary>
        /// <value>
        /// The document sections.
        /// </value>
        public List<Guid> DocumentSections { get; set; }

        /// <summary>
        /// Gets or sets the section question id.
        /// </summary>
        /// <value>
        /// The section question id.
        /// </value>
        public Guid? SectionQuestionId { get; set; }

        /// <summary>
        /// Gets or sets the questions data.
        /// </summary>
        /// <value>
        /// The questions data.
        /// </value>
        [IgnoreDataMember]
        public List<QuestionData> QuestionsData { get; set; }
        /// <summary>
        /// Gets or sets the rule id.
        /// </summary>
        /// <value>
        /// The rule id.
        /// </value>
        [IgnoreDataMember]
        public Guid RuleId { get; set; }
        /// <summary>
        /// Gets or sets the rule action.
        /// </summary>
        /// <value>
        /// The rule action.
        /// </value>
        [IgnoreDataMember]
        public DocumentRuleAction RuleAction { get; set; }
        /// <summary>
        /// Gets or sets the placeholders.
        /// </summary>
        /// <value>
        /// The placeholders.
        /// </value>
        [IgnoreDataMember]
        public List<RulePlaceholder> Placeholders { get; set; }
        /// <summary>
        /// Gets or sets the parent placeholders.
        /// </summary>
        /// <value>
        /// The parent placeholders.
        /// </value>
        [IgnoreDataMember]
        public List<RulePlaceholder> ParentPlaceholders { get; set; }
        /// <summary>
        /// Gets or sets the document related entities.
        /// </summary>
        /// <value>
        /// The document related entities.
        /// </value>
        [IgnoreDataMember]
        public List<DocumentRelatedEntity> DocumentRelatedEntities { get; set; }
        /// <summary>
        /// Gets or sets the assessment form entity field metadata.
        /// </summary>
        /// <value>
        /// The assessment form entity field metadata.
        /// </value>
        [IgnoreDataMember]
        public List<FormEntityField> FormEntityFields { get; set; }
        /// <summary>
        /// Gets or sets the name of the assessment entity.
        /// </summary>
        /// <value>
        /// The name of the assessment entity.
        /// </value>
        [IgnoreDataMember]
        public string AssessmentEntityname { get; set; }
        /// <summary>
        /// Gets or sets the document category id.
        /// </summary>
        /// <value>
        /// The document category id.
        /// </value>
        [IgnoreDataMember]
        public Guid DocumentCategoryId { get; set; }
        /// <summary>
        /// Gets or sets the document related entity data list.
        /// </summary>
        /// <value>
        /// The document related entity data list.
        /// </value>
        [IgnoreDataMember]
        public List<EntityData> DocumentRelatedEntityDataList { get; set; }
        /// <summary>
        /// Gets or sets the document rule action types.
        /// </summary>
        /// <value>
        /// The document rule action types.
        /// </value>
        [IgnoreDataMember]
        public List<RuleActionSetup> DocumentRuleActionTypes { get; set; }
        /// <summary>
        /// Gets or sets the condition operator list.
        /// </summary>
        /// <value>
        /// The condition operator list.
        /// </value>
        [IgnoreDataMember]
        public List<ConditionOperatorMetadata> ConditionOperatorList { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is client side.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is client side; otherwise, <c>false</c>.
        /// </value>
        [IgnoreDataMember]
        public bool IsClientSide { get; set; }
    }
}
