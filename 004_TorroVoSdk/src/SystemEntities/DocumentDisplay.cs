/*
 * Gathers what is needed to show a document: its properties, sections, status, access flags, rule
 * script, toolbar, print exclusions, snapshot origin, menu text and auto-save settings.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class DocumentDisplay
    {        
        /// <summary>
        /// Creates the four lists and the auto-save settings up front, so callers can add to them
        /// without null checks. DocumentProperties, Toolbar, MenuItemsText and the other reference
        /// properties still start as null.
        /// </summary>
        public DocumentDisplay()
        {
            Sections = new List<SectionDisplay>();
            ExcludedPrintSections = new List<Guid>();
            ExcludedPrintQuestions = new List<Guid>();
            SectionPrintSettings = new List<DocumentSectionPrintSetting>();
            AutoSaveSettings = new AssessmentAutoSaveSettings();
        }

        public Document DocumentProperties { get; set; }

        public List<SectionDisplay> Sections { get; set; }

        /// <summary>
        /// ReadOnly and Unauthorized are set to false, which is the same as the bool default.
        /// </summary>
        public bool ReadOnly { get; set; } = false;

        public bool Unauthorized { get; set; } = false;

        public Enums.AssessmentStatus Status { get; set; }

        public string DocumentRuleScript { get; set; }

        public PublishedToolbar Toolbar { get; set; }

        public string Message { get; set; }

        public string DocumentLocalizedName { get; set; }

        public List<DocumentSectionPrintSetting> SectionPrintSettings { get; set; }

        public bool HideDataErrors { get; set; }

        public bool FromSnapshot { get; set; }

        public Guid? SnapshotId { get; set; }

        public LorvoVia.Foundation.SystemEntities.StringTextDictionary MenuItemsText { get; set; }

        public bool ShowQuestionInformation { get; set; }

        public bool IsAssessmentPersonDeceased { get; set; }

        public bool IsAssessmentSecured { get; set; }

        public AssessmentAutoSaveSettings AutoSaveSettings { get; set; }

        public Guid? BannerId { get; set; }

        public Guid? ParentId { get; set; }

        public Guid? MasterId { get; set; }

        /// <summary>
        /// Host Application : Portal.
        /// </summary>
        internal bool CanEditOnPortal { get; set; }

        public bool SkipUnansweredQuestions { get; set; }

        /// <summary>
        /// Both exclusion lists hold Guids and are not null on a new instance, though a setter can
        /// still replace either one with null.
        /// </summary>
        public List<Guid> ExcludedPrintSections { get; set; }

        public List<Guid> ExcludedPrintQuestions { get; set; }
    }
}
