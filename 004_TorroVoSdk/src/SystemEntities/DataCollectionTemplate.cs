/*
 * Builds a nested, per-section tree of question metadata from flat lookup tables that callers fill
 * beforehand. LoadLinkedStructuredData walks each section, and GetQuestionMetadata resolves each
 * question by type: it attaches options, views, grid columns, table cells, linked sub-questions or
 * hyperlinks, and it drops a question when its supporting table has no entry. Nested cells,
 * columns and sub-questions are resolved with tabular support turned off, so the recursion stops
 * one level down. The Get*Ids helpers flatten child ids out of the catalogue. The visibility
 * methods pass a portal edit flag down from document to section to question to view.
 * DocumentSDEAnswer is an XML-serializable record whose id fields become attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    public class DocumentMetadata
    {
        /// <summary>
        /// Only some collections are created here. Sections, TableQuestionCells, PrimaryColumns,
        /// HeaderColumns, QuestionViews, MultiOptionAnswers, PickListOptions,
        /// AllQuestionIdentifiers and the three access lists stay null. Assign them before calling
        /// code that reads them, or that code throws or treats them as absent.
        /// </summary>
        public DocumentMetadata()
        {
            SectionsMetadata = new List<SectionMetadata>();
            Questions = new QuestionDictionary();
            DocumentSDEMaps = new List<DocumentSDEMap>();
            DocumentFields = new List<DocumentField>();
            DocumentListFields = new List<DocumentListField>();
            DocumentFieldQueries = new Dictionary<Guid, DocumentFieldQuery>();
            DocumentListFieldColumns = new Dictionary<Guid, List<DocumentListFieldColumn>>();
            SectionQuestions = new DocumentSectionQuestionDictionary();
            QuestionIdentifiers = new List<DocumentQuestionIdentifier>();
            WriteBackFieldMetadata = new Dictionary<Guid, WriteBackFieldMetadata>();
            LinkedSubQuestions = new LinkedSubQuestionDictionary();
            LinkedQuestions = new QuestionDictionary();
            LinkedDocumentFields = new List<DocumentField>();
            LinkedDocumentListFields = new List<DocumentListField>();
            LinkedDocumentListFieldColumns = new Dictionary<Guid, List<DocumentListFieldColumn>>();
            LinkedDocumentFieldQueries = new Dictionary<Guid, DocumentFieldQuery>();
            DocumentLocalizedValues = new Dictionary<Guid, string>();
            HyperlinkGroupQuestionItems = new HyperlinkGroupQuestionItemDictionary();
        }

        public Document DocumentProperties { get; set; }

        /// <summary>
        /// This is the output of LoadLinkedStructuredData. Entries are appended and never cleared,
        /// so loading twice duplicates every section.
        /// </summary>
        public List<SectionMetadata> SectionsMetadata { get; set; }
        public List<DocumentSection> Sections { get; set; }
        /// <summary>
        /// Keyed by section DataId; each value lists that section's questions in order.
        /// </summary>
        public DocumentSectionQuestionDictionary SectionQuestions { get; set; }
        /// <summary>
        /// Keyed by question catalogue id. Top-level questions, grid columns, table cells and
        /// hyperlink targets are all looked up here.
        /// </summary>
        public QuestionDictionary Questions { get; set; }
        /// <summary>
        /// Keyed by the owning table question's DataId. PrimaryColumns, HeaderColumns,
        /// QuestionViews and MultiOptionAnswers are keyed the same way, by the owning question's
        /// DataId.
        /// </summary>
        public TableQuestionCellDictionary TableQuestionCells { get; set; }
        public PrimaryQuestionDictionary PrimaryColumns { get; set; }
        public SecondaryQuestionDictionary HeaderColumns { get; set; }
        public QuestionViewDictionary QuestionViews { get; set; }
        public MultiOptionAnswerDictionary MultiOptionAnswers { get; set; }
        /// <summary>
        /// Keyed by DocumentPickListId rather than by question id, so several questions can share
        /// one option set.
        /// </summary>
        public PickListValueDictionary PickListOptions { get; set; }
        public List<DocumentSDEMap> DocumentSDEMaps { get; set; }
        public List<DocumentQuestionIdentifier> QuestionIdentifiers { get; set; }
        public List<DocumentField> DocumentFields { get; set; }
        public List<DocumentListField> DocumentListFields { get; set; }
        public Dictionary<Guid, List<DocumentListFieldColumn>> DocumentListFieldColumns { get; set; }
        public Dictionary<Guid, DocumentFieldQuery> DocumentFieldColumnQueries { get; set; }
        public Dictionary<Guid, DocumentFieldQuery> DocumentFieldQueries { get; set; }
        /// <summary>
        /// Maps a localized string id to its text for GetLocalizedText. An empty value falls back
        /// to the plain text.
        /// </summary>
        public Dictionary<Guid, string> DocumentLocalizedValues { get; set; }
        public Dictionary<Guid, WriteBackFieldMetadata> WriteBackFieldMetadata { get; set; }
        public HyperlinkGroupQuestionItemDictionary HyperlinkGroupQuestionItems { get; set; }
        /// <summary>
        /// Searched by GetQuestionIdentifier. When it is null, lookups return null instead of
        /// throwing.
        /// </summary>
        public List<DocumentQuestionIdentifier> AllQuestionIdentifiers { get; set; }
        public Dictionary<int, string> DateFormats { get; set; }
        public Dictionary<int, string> TimeFormats { get; set; }
        public IUserSetting UserSetting { get; set; }

        /// <summary>
        /// This is a separate catalogue used only when resolving sub-questions of
        /// CMSListWithRelatedRecords questions; GetQuestionMetadata reads it when useLinkedQuestion
        /// is true.
        /// </summary>
        public LinkedSubQuestionDictionary LinkedSubQuestions { get; set; }
        public QuestionDictionary LinkedQuestions { get; set; }
        public List<DocumentField> LinkedDocumentFields { get; set; }
        public List<DocumentListField> LinkedDocumentListFields { get; set; }
        public Dictionary<Guid, List<DocumentListFieldColumn>> LinkedDocumentListFieldColumns { get; set; }
        public Dictionary<Guid, DocumentFieldQuery> LinkedDocumentFieldQueries { get; set; }

        /// <summary>
        /// Sections must be non-null, because iterating a null list throws. Output order follows
        /// Sections order.
        /// </summary>
        public void LoadLinkedStructuredData()
        {
            foreach (var section in Sections)
            {
                LoadSectionData(section);
            }
        }

        private void LoadSectionData(DocumentSection section)
        {
            // The section entry is added before its questions are checked, so sections with no
            // questions, or with only unresolvable ones, still appear in the output.
            var sectionMetadata = new SectionMetadata {SectionProperties = section};
            SectionsMetadata.Add(sectionMetadata);

            if (!SectionQuestions.ContainsKey(section.DataId)) return;

            foreach (var sectionQuestion in SectionQuestions[section.DataId])
            {
                var sectionQuestionMetadata = GetSectionQuestionData(sectionQuestion);
                // Questions that fail to resolve are skipped silently instead of leaving null
                // placeholders.
                if (sectionQuestionMetadata != null)
                {
                    sectionMetadata.SectionQuestions.Add(sectionQuestionMetadata);
                }
            }
        }

        private SectionQuestionMetadata GetSectionQuestionData(DocumentSectionQuestion sectionQuestion)
        {
            // QuestionCatalogueId must have a value; Value throws InvalidOperationException when
            // it is null.
            if (!Questions.ContainsKey(sectionQuestion.QuestionCatalogueId.Value)) return null;

            var sectionQuestionMetadata = new SectionQuestionMetadata
            {
                SectionQuestionProperties = sectionQuestion
            };

            // Only top-level section questions get multiple views and tabular types. Nested calls
            // pass false for both.
            var questionMetadata = GetQuestionMetadata(sectionQuestion.QuestionCatalogueId.Value, true, true);
            if (questionMetadata == null) return null;

            sectionQuestionMetadata.Question = questionMetadata;
            return sectionQuestionMetadata;
        }

        /// <summary>
        /// Returns null when the question is missing from the chosen catalogue, when it is a
        /// tabular type and supportTabularData is false, or when its type-specific table has no
        /// entry. Types not named in the switch return metadata that carries only
        /// QuestionProperties.
        /// </summary>
        public QuestionMetadata GetQuestionMetadata(Guid questionId, bool supportMultipleViews, bool supportTabularData, bool useLinkedQuestion = false)
        {
            if (!useLinkedQuestion && !Questions.ContainsKey(questionId)) return null;
            if (useLinkedQuestion && !LinkedQuestions.ContainsKey(questionId)) return null;

            QuestionCatalogue question = null;
            if (useLinkedQuestion)
            {
                question = LinkedQuestions[questionId];
            }
            else
            {
                question = Questions[questionId];
            }

            var questionMetadata = new QuestionMetadata
            {
                QuestionProperties = question
            };

            switch (question.Type)
            {
                case Enums.QuestionType.TableQuestionPerCell:
                    if (!supportTabularData) return null;
                    // For example, a TableQuestionPerCell question with no entry in
                    // TableQuestionCells returns null, so LoadSectionData drops it from its
                    // section.
                    if (!TableQuestionCells.ContainsKey(question.DataId)) return null;

                    SetTableQuestionCells(question, questionMetadata);

                    break;
                case Enums.QuestionType.CMSListWithRelatedRecords:
                    if (!supportTabularData) return null;
                    if (!LinkedSubQuestions.ContainsKey(question.DataId)) return null;

                    SetLinkedSubQuestions(question, questionMetadata);

                    break;
                case Enums.QuestionType.SecondaryGridQuestion:
                case Enums.QuestionType.SecondaryGridQuestion_UnlimitedRows:
                    if (!supportTabularData) return null;
                    // NumberofTableRows of null counts as 0. A secondary grid with 0 rows is kept
                    // only in the TableFormatLeftHeader display; in any other display it returns
                    // null.
                    if (question.NumberofTableRows.GetValueOrDefault() == 0 && question.GridDisplay != Enums.GridDisplay.TableFormatLeftHeader) return null;
                    if (!HeaderColumns.ContainsKey(question.DataId)) return null;

                    SetHeaderColumns(question, questionMetadata);

                    break;
                case Enums.QuestionType.PrimaryGridQuestion:
                    if (!supportTabularData) return null;
                    // A primary grid needs both column tables. Its header columns are resolved and
                    // filtered, while its primary columns are copied as they are, without
                    // resolving.
                    if (!PrimaryColumns.ContainsKey(question.DataId) || !HeaderColumns.ContainsKey(question.DataId)) return null;
                    SetHeaderColumns(question, questionMetadata);
                    questionMetadata.PrimaryColumns.AddRange(PrimaryColumns[question.DataId]);
                    break;
                case Enums.QuestionType.ParagraphQuestion:
                case Enums.QuestionType.TrueFalseQuestion:
                case Enums.QuestionType.SingleLineQuestion:
                case Enums.QuestionType.DateQuestion:
                case Enums.QuestionType.NumericQuestion:
                case Enums.QuestionType.DecimalQuestion:

                    SetMultiView(supportMultipleViews, question, questionMetadata);

                    break;
                case Enums.QuestionType.MultipleChoiceQuestion:
                case Enums.QuestionType.CheckListQuestion:
                    // Choice questions with no option entry are dropped. Plain types above need no
                    // supporting table.
                    if (!MultiOptionAnswers.ContainsKey(question.DataId)) return null;

                    SetMultiView(supportMultipleViews, question, questionMetadata);

                    // Each option's text is localized. A missing weightage becomes an empty
                    // string, and a missing display position becomes 0.
                    questionMetadata.Options.AddRange(MultiOptionAnswers[question.DataId].Select(x => new Option()
                    {
                        OptionId = x.Id.ToString(),
                        OptionText = GetLocalizedText(x.MultiOptionLocalizedStringId, x.Name),
                        OptionDecimalValue = x.DecimalWeightage.HasValue ? x.DecimalWeightage.Value.ToString() : string.Empty,
                        OptionIntegerValue = x.NumericWeightage.HasValue ? x.NumericWeightage.Value.ToString() : string.Empty,
                        OptionDisplayPosition = x.DisplayPosition ?? 0
                    }));

                    break;
                case Enums.QuestionType.PickListQuestion:
                    // A pick list question with no pick list id, or with an id that has no
                    // options, returns null.
                    if (!question.DocumentPickListId.HasValue) return null;
                    if (!PickListOptions.ContainsKey(question.DocumentPickListId.Value)) return null;

                    SetMultiView(supportMultipleViews, question, questionMetadata);

                    questionMetadata.Options.AddRange(PickListOptions[question.DocumentPickListId.Value].Select(x => new Option()
                    {
                        OptionId = x.DataId.ToString(),
                        OptionText = GetLocalizedText(x.PicklistValueLocalizedStringId, x.Text),
                        OptionDecimalValue = x.DecimalWeightage.HasValue ? x.DecimalWeightage.Value.ToString() : string.Empty,
                        OptionIntegerValue = x.NumericWeightage.HasValue ? x.NumericWeightage.Value.ToString() : string.Empty,
                        OptionDisplayPosition = x.DisplayPosition ?? 0,
                        Inactive = x.Inactive ?? false
                    }));

                    break;
                case Enums.QuestionType.HyperlinkGroupQuestion:
                    // Hyperlink groups are not gated by supportTabularData and are never dropped,
                    // even when they end up with no links.
                    LoadDocumentLinks(questionMetadata);
                    break;
            }

            return questionMetadata;
        }

        /// <summary>
        /// Looks up each link target in Questions; unknown targets are skipped. A group with no
        /// entry in HyperlinkGroupQuestionItems gets no links.
        /// </summary>
        private void LoadDocumentLinks(QuestionMetadata questionMetadata)
        {
            if (HyperlinkGroupQuestionItems != null && HyperlinkGroupQuestionItems.ContainsKey(questionMetadata.QuestionProperties.DataId))
            {
                foreach (var hyperlinkGroupQuestionItem in HyperlinkGroupQuestionItems[questionMetadata.QuestionProperties.DataId])
                {
                    QuestionCatalogue question;
                    // Link targets are looked up only in Questions, never in LinkedQuestions.
                    // QuestionId must have a value.
                    var exists = Questions.TryGetValue(hyperlinkGroupQuestionItem.QuestionId.Value, out question);

                    if (exists)
                    {
                        var documentLink = new DocumentHyperlink
                        {
                            Text = GetLocalizedText(question.QuestionLocalizedStringId, question.Question),
                            DocumentId = question.DocumentId.Value,
                            SectionId = question.SectionId,
                            QuestionIdentifierId = question.QuestionIdentifierId,
                            TargetAssessmentMode = question.TargetAssessmentMode == Enums.HyperlinkAssessmentMode.GlobalDefault ? Enums.HyperlinkAssessmentMode.Active : question.TargetAssessmentMode
                        };

                        questionMetadata.DocumentHyperlinks.Add(documentLink);
                    }
                }
            }
        }

        /// <summary>
        /// Views are attached only when the caller allows them, the question has multiple views and
        /// its view list is non-empty. Otherwise QuestionViews is left untouched. The dictionary's
        /// own list is assigned, not copied.
        /// </summary>
        private void SetMultiView(bool supportMultipleViews, QuestionCatalogue question, QuestionMetadata questionMetadata)
        {
            if (supportMultipleViews && question.HasMultipleViews && QuestionViews.ContainsKey(question.DataId) && QuestionViews[question.DataId].Count > 0)
            {
                questionMetadata.QuestionViews = QuestionViews[question.DataId];
            }
        }

        /// <summary>
        /// A header column whose question is missing from Questions is skipped, as is one that
        /// resolves to null. Surviving columns keep their stored order.
        /// </summary>
        private void SetHeaderColumns(QuestionCatalogue question, QuestionMetadata questionMetadata)
        {
            foreach (var headerColumn in HeaderColumns[question.DataId])
            {
                if (Questions.ContainsKey(headerColumn.QuestionId.Value))
                {
                    var headerColumnMetadata = GetHeaderColumnMetadata(headerColumn);
                    if (headerColumnMetadata != null) questionMetadata.HeaderColumns.Add(headerColumnMetadata);
                }
            }
        }

        private HeaderColumnMetadata GetHeaderColumnMetadata(SecondaryQuestion headerColumn)
        {
            var headerColumnMetadata = new HeaderColumnMetadata {
                HeaderColumnProperties = headerColumn
            };

            // With tabular support off, a header column whose own question is a grid or table type
            // resolves to null and is dropped.
            var questionMetadata = GetQuestionMetadata(headerColumn.QuestionId.Value, false, false);
            if (questionMetadata == null) return null;
            headerColumnMetadata.Question = questionMetadata;

            return headerColumnMetadata;
        }

        /// <summary>
        /// This works the same way as SetHeaderColumns, applied to the cells of a TableQuestionCell
        /// question.
        /// </summary>
        private void SetTableQuestionCells(QuestionCatalogue question, QuestionMetadata questionMetadata)
        {         
            foreach (var cell in TableQuestionCells[question.DataId])
            {
                if (Questions.ContainsKey(cell.QuestionId.Value))
                {
                    var cellMetadata = GetTableQuestionCellMetadata(cell);
                    if (cellMetadata != null) questionMetadata.TableQuestionCells.Add(cellMetadata);                   
                }
            }
        }

        private void SetLinkedSubQuestions(QuestionCatalogue question, QuestionMetadata questionMetadata)
        {
            foreach (var linkedSubQuestion in LinkedSubQuestions[question.DataId])
            {
                // Sub-questions are checked against LinkedQuestions, not Questions, matching the
                // useLinkedQuestion flag passed below.
                if (LinkedQuestions.ContainsKey(linkedSubQuestion.QuestionId.Value))
                {
                    var subQuestionMetadata = GetLinkedSubQuestionMetadata(linkedSubQuestion);
                    if (subQuestionMetadata != null) questionMetadata.LinkedSubQuestions.Add(subQuestionMetadata);
                }
            }
        }

        private LinkedSubQuestionMetadata GetLinkedSubQuestionMetadata(LinkedSubQuestion subQuestion)
        {
            var subQuestionMetadata = new LinkedSubQuestionMetadata
            {
                LinkedSubQuestionProperties = subQuestion
            };

            // Passing true resolves the sub-question from LinkedQuestions, with views and tabular
            // types off.
            var questionMetadata = GetQuestionMetadata(subQuestion.QuestionId.Value, false, false, true);
            if (questionMetadata == null) return null;
            subQuestionMetadata.Question = questionMetadata;

            return subQuestionMetadata;
        }

        private TableQuestionCellMetadata GetTableQuestionCellMetadata(TableQuestionCell cell)
        {
            var cellMetadata = new TableQuestionCellMetadata
            {
                TableQuestionCellProperties = cell
            };

            // Nested cells go through the same resolution as top-level questions, so a choice-type
            // cell without options is dropped.
            var questionMetadata = GetQuestionMetadata(cell.QuestionId.Value, false, false);
            if (questionMetadata == null) return null;
            cellMetadata.Question = questionMetadata;

            return cellMetadata;
        }

        /// <summary>
        /// Returns plainText when id is null, has no entry, or maps to text for which IsNotEmpty is
        /// false. For example, an id mapped to "" returns plainText.
        /// </summary>
        public string GetLocalizedText(Guid? id, string plainText) 
        {
            if (id == null || !id.HasValue || !DocumentLocalizedValues.ContainsKey(id.Value))
                return plainText;

            var localizedText = DocumentLocalizedValues[id.Value];

            if (localizedText.IsNotEmpty())
                return localizedText;

            return plainText;
        }

        public DocumentQuestionIdentifier GetQuestionIdentifier(Guid identifierId)
        {
            // Returns the first identifier whose Id has a value equal to identifierId. It returns
            // null when none match or when the list is null.
            return AllQuestionIdentifiers?.FirstOrDefault(x => x.Id.GetValueOrDefault() == identifierId && x.Id.HasValue);          
        }

        /// <summary>
        /// Primary grids are included because they also carry secondary (header) columns. Ids from
        /// every grid are concatenated with duplicates kept. A null SecondaryQuestionIds makes
        /// AddRange throw.
        /// </summary>
        public List<Guid> GetSecondaryQuestionIds()
        {
            var secondaryQuestionIds = new List<Guid>();

            foreach (var question in Questions.Values.Where(x => 
            x.Type == Enums.QuestionType.PrimaryGridQuestion || 
            x.Type == Enums.QuestionType.SecondaryGridQuestion || 
            x.Type == Enums.QuestionType.SecondaryGridQuestion_UnlimitedRows))
            {
                secondaryQuestionIds.AddRange(question.SecondaryQuestionIds);
            }

            return secondaryQuestionIds;
        }

        public List<Guid> GetPrimaryQuestionIds()
        {
            var primaryQuestionIds = new List<Guid>();

            foreach (var question in Questions.Values.Where(x => x.Type == Enums.QuestionType.PrimaryGridQuestion))
            {
                primaryQuestionIds.AddRange(question.PrimaryQuestionIds);
            }

            return primaryQuestionIds;
        }

        public List<Guid> GetQuestionViewIds()
        {
            var questionViewIds = new List<Guid>();

            // A null CaptureMultipleViews counts as false, so those questions contribute no view
            // ids.
            foreach (var question in Questions.Values.Where(x => x.HasMultipleViews && x.CaptureMultipleViews.GetValueOrDefault()))
            {
                questionViewIds.AddRange(question.QuestionViewIds);
            }

            return questionViewIds;
        }

        public List<Guid> GetMultiOptionValueIds()
        {
            var multiOptionIds = new List<Guid>();

            // Only choice and checklist questions contribute option ids; pick list values are not
            // included.
            foreach (var question in Questions.Values.Where(x => x.Type == Enums.QuestionType.CheckListQuestion || x.Type == Enums.QuestionType.MultipleChoiceQuestion))
            {
                multiOptionIds.AddRange(question.OptionSetValueIds);
            }

            return multiOptionIds;
        }

        public List<Guid> GetTableQuestionCellIds()
        {
            var tableQuestionIds = new List<Guid>();

            foreach (var question in Questions.Values.Where(x => x.Type == Enums.QuestionType.TableQuestionPerCell))
            {
                tableQuestionIds.AddRange(question.TableQuestionCellIds);
            }

            return tableQuestionIds;
        }

        public List<Guid> GetSectionQuestionIds()
        {
            var sectionQuestions = new List<Guid>();

            // Sections must be non-null. Ids follow section order and then each section's own
            // order.
            foreach(var section in Sections)
            {
                sectionQuestions.AddRange(section.SectionQuestionIds);
            }

            return sectionQuestions;
        }

        public bool VisibleInPortal { get; set; }
        /// <summary>
        /// This is the document-level portal edit permission that seeds the edit cascade in
        /// IsSectionVisible.
        /// </summary>
        public bool CanEditInPortal { get; set; }

        public List<DocumentSectionApplicationAccess> SectionLinkedApplications { get; set; }
        public List<DocumentSectionQuestionApplicationAccess> QuestionLinkedApplications { get; set; }
        public List<QuestionViewApplicationAccess> ViewLinkedApplications { get; set; }

        /// <summary>
        /// Modes other than the two portal modes always report visible and leave the edit flag at
        /// CanEditInPortal. In portal modes, AllApplications is visible, InternalUseOnly is hidden,
        /// and any other availability is visible only when an access row exists for the section.
        /// </summary>
        public bool IsSectionVisible(DocumentSection section, Enums.DocumentDisplayMode displayMode, out bool canEditOnPortal)
        {
            canEditOnPortal = CanEditInPortal;

            switch (displayMode)
            {
                case Enums.DocumentDisplayMode.Portal:
                case Enums.DocumentDisplayMode.PrintingPortal:
                    if (section.Availability == Enums.DocumentAvailability.AllApplications)
                        return true;

                    // A null or empty access list hides every section that is neither
                    // AllApplications nor InternalUseOnly.
                    if (section.Availability != Enums.DocumentAvailability.InternalUseOnly &&
                        SectionLinkedApplications != null && SectionLinkedApplications.Any())
                    {
                        var access = SectionLinkedApplications.FirstOrDefault(x => x.DocumentSectionId.HasValue && x.DocumentSectionId.GetValueOrDefault() == section.DataId);
                        if (access == null) return false;

                        // An access row can only narrow editing, never widen it. For example, with
                        // CanEditInPortal true and a row whose CanEdit is null, the section is
                        // visible but not editable; with CanEditInPortal false, the row is ignored
                        // for editing.
                        if (CanEditInPortal)
                        {
                            canEditOnPortal = access.CanEdit.GetValueOrDefault();
                        }

                        return true;
                    }

                    return false;
            }
      
            return true;
        }

        /// <summary>
        /// Pass the canEditOnPortal result from IsSectionVisible as canEditSectionOnPortal so that
        /// a read-only section keeps its questions read-only. The visibility rules match
        /// IsSectionVisible, using QuestionLinkedApplications keyed by section question DataId.
        /// </summary>
        public bool IsSectionQuestionVisible(DocumentSectionQuestion sectionQuestion, Enums.DocumentDisplayMode displayMode,
            bool canEditSectionOnPortal, out bool canEditOnPortal)
        {
            canEditOnPortal = canEditSectionOnPortal;

            switch (displayMode)
            {
                case Enums.DocumentDisplayMode.Portal:
                case Enums.DocumentDisplayMode.PrintingPortal:
                    if (sectionQuestion.Availability == Enums.DocumentAvailability.AllApplications)
                        return true;

                    if (sectionQuestion.Availability != Enums.DocumentAvailability.InternalUseOnly &&
                        QuestionLinkedApplications != null && QuestionLinkedApplications.Any())
                    {
                        var access = QuestionLinkedApplications.FirstOrDefault(x => x.DocumentSectionQuestionId.HasValue && x.DocumentSectionQuestionId.GetValueOrDefault() == sectionQuestion.DataId);
                        if (access == null) return false;

                        if (canEditSectionOnPortal)
                        {
                            canEditOnPortal = access.CanEdit.GetValueOrDefault();
                        }

                        return true;
                    }

                    return false;
            }

            return true;
        }

        /// <summary>
        /// Pass the question's edit result as canEditSectionQuestionOnPortal. The rules match the
        /// other two visibility checks, except that the row's CanUpdate, not CanEdit, narrows
        /// editing.
        /// </summary>
        public bool IsQuestionViewVisible(QuestionView questionView, Enums.DocumentDisplayMode displayMode,
            bool canEditSectionQuestionOnPortal, out bool canEditOnPortal)
        {
            canEditOnPortal = canEditSectionQuestionOnPortal;

            switch (displayMode)
            {
                case Enums.DocumentDisplayMode.Portal:
                case Enums.DocumentDisplayMode.PrintingPortal:
                    if (questionView.Availability == Enums.DocumentAvailability.AllApplications)
                        return true;

                    if (questionView.Availability != Enums.DocumentAvailability.InternalUseOnly &&
                        ViewLinkedApplications != null && ViewLinkedApplications.Any())
                    {
                        var access = ViewLinkedApplications.FirstOrDefault(x => x.QuestionViewId.HasValue && x.QuestionViewId.GetValueOrDefault() == questionView.DataId);
                        if (access == null) return false;

                        if (canEditSectionQuestionOnPortal)
                        {
                            canEditOnPortal = access.CanUpdate.GetValueOrDefault();
                        }

                        return true;
                    }

                    return false;
            }

            return true;
        }
    }

    /// <summary>
    /// With XmlSerializer, the XmlAttribute properties become attributes, while the XmlIgnore
    /// properties hold resolved answers and display text that are left out of the XML.
    /// </summary>
    public class DocumentSDEAnswer
    {
        [XmlAttribute]
        public Guid IdentifierFromId { get; set; }
        [XmlAttribute]
        public Guid IdentifierToId { get; set; }
        [XmlAttribute]
        public string AnswerFromId { get; set; }
        [XmlAttribute]
        public string AnswerToId { get; set; }
        [XmlAttribute]
        public Guid AssessmentFromId { get; set; }
        [XmlAttribute]
        public bool TableBased { get; set; }
        [XmlAttribute]
        public Guid SectionToId { get; set; }
        [XmlAttribute]
        public Guid DocumentFromId { get; set; }
        [XmlIgnore]
        public DocumentAnswer AnswerFrom { get; set; }
        [XmlIgnore]
        public DocumentAnswer AnswerTo { get; set; }
        [XmlIgnore]
        public string AssessmentFromTitle { get; set; }
        [XmlIgnore]
        public string SectionTo { get; set; }
        [XmlIgnore]
        public string QuestionTo { get; set; }
        [XmlIgnore]
        public string SectionFrom { get; set; }
        [XmlIgnore]
        public string QuestionFrom { get; set; }
        [XmlIgnore]
        public string DocumentFrom { get; set; }
        [XmlIgnore]
        public string Answer { get; set; }
    }

    /// <summary>
    /// Answers is not initialized, so a new collection holds null until it is assigned or
    /// deserialized.
    /// </summary>
    public class DocumentSDEAnswerCollection
    {
        public List<DocumentSDEAnswer> Answers { get; set; }
    }
}
