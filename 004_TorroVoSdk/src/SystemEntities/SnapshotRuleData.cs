using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;


namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Rule data that needs to be stored within a document for recalulcating in read-only documents.
    /// </summary>
    public class SnapshotRuleData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SnapshotRuleData"/> class.
        /// </summary>
        public SnapshotRuleData()
        {
            // Only the hidden-state and title dictionaries are kept, so a read-only document can
            // recompute its display without the full ServerRuleData. DocumentRuleScript starts as
            // null.
            this.HiddenQuestions = new Dictionary<string, bool>();
            this.HiddenSections = new Dictionary<Guid, bool>();
            this.HiddenSectionQuestions = new Dictionary<Guid, bool>();
            // These key on Guid, the same as the matching dictionaries in ServerRuleData, so
            // entries can be copied straight across.
            this.QuestionTitleCollection = new GuidTextDictionary();
            this.SectionTitleCollection = new GuidTextDictionary();
            this.SingleQuestionTitleCollection = new GuidTextDictionary();
            this.QuestionSubHeadingTitleCollection = new GuidTextDictionary();
        }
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
    }
}
