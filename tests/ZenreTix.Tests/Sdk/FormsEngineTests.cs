/*
 * Checks the forms model. A DocumentMetadata template builds its section and question tree,
 * localises text, and decides which sections, questions and views may be shown or edited in
 * internal, portal and printing modes. Answers are copied, merged with saved ones, snapshotted to
 * JSON and shown as audit text. Section print layouts, column widths and table cells are worked
 * out for display, and G supplies every id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class FormsEngineTests
    {
        /// <summary>
        /// Only the first field varies with n, so distinct numbers give distinct, repeatable ids.
        /// </summary>
        private static Guid G(int n) => new Guid(n, 0, 0, new byte[] { 0x80, 0, 0, 0, 0, 0, 0, 1 });

        #region template metadata and visibility

        /// <summary>
        /// A question of the given type and text, optionally tied to a localized string and a pick
        /// list.
        /// </summary>
        private static QuestionCatalogue Question(int id, QuestionType type, string text, Guid? localizedId = null, Guid? pickList = null) =>
            new QuestionCatalogue { DataId = G(id), QuestionTypeId = (int)type, Question = text, QuestionLocalizedStringId = localizedId, DocumentPickListId = pickList };

        [Fact]
        public void TemplateBuildsSectionTreeAndDropsQuestionsItCannotShow()
        {
            var first = new DocumentSection { DataId = G(1), SectionName = "About you" };
            var template = new DocumentMetadata
            {
                Sections = new List<DocumentSection> { first, new DocumentSection { DataId = G(2) } },
                MultiOptionAnswers = new MultiOptionAnswerDictionary
                {
                    [G(11)] = new MultiOptionAnswerCollection
                    {
                        new MultiOptionAnswer { Id = G(21), Name = "Yes", NumericWeightage = 5, MultiOptionLocalizedStringId = G(31) },
                        new MultiOptionAnswer { Id = G(22), Name = "No", DecimalWeightage = 0.5m },
                    }
                },
                PickListOptions = new PickListValueDictionary(),
                QuestionViews = new QuestionViewDictionary(),
                DocumentLocalizedValues = { [G(30)] = "Nom", [G(31)] = "Oui", [G(32)] = "" },
            };
            // Four questions of different types; section 1 lists them plus G(99), which is not in
            // Questions.
            template.Questions.Add(G(10), Question(10, QuestionType.SingleLineQuestion, "Name", G(30)));
            template.Questions.Add(G(11), Question(11, QuestionType.MultipleChoiceQuestion, "Consent", G(32)));
            // The pick list G(40) has no entry in the empty PickListOptions, and the checklist
            // question below has no entry in MultiOptionAnswers.
            template.Questions.Add(G(12), Question(12, QuestionType.PickListQuestion, "Town", pickList: G(40)));
            template.Questions.Add(G(13), Question(13, QuestionType.CheckListQuestion, "Needs"));
            template.SectionQuestions.Add(G(1), new DocumentSectionQuestionCollection
            {
                new DocumentSectionQuestion { QuestionCatalogueId = G(10) }, new DocumentSectionQuestion { QuestionCatalogueId = G(11) },
                new DocumentSectionQuestion { QuestionCatalogueId = G(12) }, new DocumentSectionQuestion { QuestionCatalogueId = G(13) },
                new DocumentSectionQuestion { QuestionCatalogueId = G(99) },
            });

            // Fills SectionsMetadata from Sections, SectionQuestions and Questions; the assertions
            // below read that metadata.
            template.LoadLinkedStructuredData();

            Assert.Equal(2, template.SectionsMetadata.Count);
            // The second section has no question list and yields an empty one.
            Assert.Empty(template.SectionsMetadata[1].SectionQuestions);
            var questions = template.SectionsMetadata[0].SectionQuestions.Select(x => x.Question).ToList();
            // Only Name and Consent remain; Town, Needs and the unknown G(99) are dropped.
            Assert.Equal(new[] { "Name", "Consent" }, questions.Select(x => x.QuestionProperties.Question));
            Assert.Equal("Nom", template.GetLocalizedText(questions[0].QuestionProperties.QuestionLocalizedStringId, "Name"));
            // The localized string G(32) is empty, so the fallback text is returned.
            Assert.Equal("Consent", template.GetLocalizedText(G(32), "Consent"));
            // Yes has a localized string and shows Oui; No has none and keeps its Name.
            Assert.Equal(new[] { "Oui", "No" }, questions[1].Options.Select(x => x.OptionText));
            // The numeric weighting is given as text and is empty when unset. The decimal
            // weighting below uses the current culture's ToString.
            Assert.Equal(new[] { "5", "" }, questions[1].Options.Select(x => x.OptionIntegerValue));
            Assert.Equal((0.5m).ToString(), questions[1].Options[1].OptionDecimalValue);

            template.Questions.Add(G(14), Question(14, QuestionType.HyperlinkGroupQuestion, "Links"));
            // A hyperlink group with no links yields an empty list, not null.
            Assert.Empty(template.GetQuestionMetadata(G(14), true, true).DocumentHyperlinks);
        }

        /// <summary>
        /// Case 1: an internal-use item shown internally is visible and editable. Case 2: an item
        /// for all applications in the portal is visible and, with CanEditInPortal set, editable.
        /// Case 3: an internal-only item stays hidden in the portal even when linked. Case 4: a
        /// specific-applications item whose link has CanEdit false is visible in the printing
        /// portal but read-only. Case 5: a specific-applications item with no matching link is
        /// hidden.
        /// </summary>
        [Theory]
        [InlineData(DocumentDisplayMode.Internal, DocumentAvailability.InternalUseOnly, null, true, true)]
        [InlineData(DocumentDisplayMode.Portal, DocumentAvailability.AllApplications, null, true, true)]
        [InlineData(DocumentDisplayMode.Portal, DocumentAvailability.InternalUseOnly, true, false, true)]
        [InlineData(DocumentDisplayMode.PrintingPortal, DocumentAvailability.SpecificApplications, false, true, false)]
        [InlineData(DocumentDisplayMode.Portal, DocumentAvailability.SpecificApplications, null, false, true)]
        public void PortalShowsOnlyWhatTheApplicationIsLinkedTo(DocumentDisplayMode mode, DocumentAvailability availability, bool? linkCanEdit, bool visible, bool canEdit)
        {
            var section = new DocumentSection { DataId = G(1), AvailabilityId = (int)availability };
            var question = new DocumentSectionQuestion { DataId = G(2), AvailabilityId = (int)availability };
            var view = new QuestionView { DataId = G(3), AvailabilityId = (int)availability };
            // With no CanEdit value the access entries point at G(9), so nothing is linked;
            // otherwise they point at the item under test.
            Func<int, Guid?> linked = n => linkCanEdit.HasValue ? G(n) : G(9);
            var template = new DocumentMetadata
            {
                CanEditInPortal = true,
                SectionLinkedApplications = new List<DocumentSectionApplicationAccess> { new DocumentSectionApplicationAccess { DocumentSectionId = linked(1), CanEdit = linkCanEdit } },
                QuestionLinkedApplications = new List<DocumentSectionQuestionApplicationAccess> { new DocumentSectionQuestionApplicationAccess { DocumentSectionQuestionId = linked(2), CanEdit = linkCanEdit } },
                ViewLinkedApplications = new List<QuestionViewApplicationAccess> { new QuestionViewApplicationAccess { QuestionViewId = linked(3), CanUpdate = linkCanEdit } },
            };

            // The section's edit flag feeds the question check, and the question's edit flag feeds
            // the view check.
            Assert.Equal(visible, template.IsSectionVisible(section, mode, out var sectionEdit));
            Assert.Equal(visible, template.IsSectionQuestionVisible(question, mode, sectionEdit, out var questionEdit));
            Assert.Equal(visible, template.IsQuestionViewVisible(view, mode, questionEdit, out var viewEdit));
            // Edit flags are checked only for visible items, and all three levels must agree.
            if (visible) Assert.Equal(new[] { canEdit, canEdit, canEdit }, new[] { sectionEdit, questionEdit, viewEdit });
            // Given a parent edit flag of false, the question must not come back both visible and
            // editable.
            Assert.False(template.IsSectionQuestionVisible(question, DocumentDisplayMode.Internal, false, out var readOnly) && readOnly);
        }

        [Fact]
        public void GridKeepsOnlyColumnsThatAreSimpleQuestions()
        {
            var template = new DocumentMetadata { QuestionViews = new QuestionViewDictionary(), HeaderColumns = new SecondaryQuestionDictionary() };
            var grid = Question(1, QuestionType.SecondaryGridQuestion, "Visits");
            grid.NumberofTableRows = 2;
            template.Questions.Add(G(1), grid);
            template.Questions.Add(G(2), Question(2, QuestionType.DateQuestion, "When"));
            template.Questions.Add(G(3), Question(3, QuestionType.SecondaryGridQuestion, "Nested"));
            template.Questions.Add(G(4), Question(4, QuestionType.SecondaryGridQuestion, "No rows"));
            // Grid G(1) has two rows and three header columns: a date question, another grid and
            // the unknown G(9).
            template.HeaderColumns.Add(G(1), new SecondaryQuestionCollection { new SecondaryQuestion { QuestionId = G(2) }, new SecondaryQuestion { QuestionId = G(3) }, new SecondaryQuestion { QuestionId = G(9) } });
            template.HeaderColumns.Add(G(4), new SecondaryQuestionCollection { new SecondaryQuestion { QuestionId = G(2) } });

            var metadata = template.GetQuestionMetadata(G(1), true, true);

            // Only the date question remains as a column.
            Assert.Equal("When", Assert.Single(metadata.HeaderColumns).Question.QuestionProperties.Question);
            Assert.Null(template.GetQuestionMetadata(G(1), true, false));
            // G(4) has a column but leaves NumberofTableRows unset, and it gives no metadata.
            Assert.Null(template.GetQuestionMetadata(G(4), true, true));
        }

        [Fact]
        public void RuleConditionReadsTheRightValuesItsRecordWrote()
        {
            var record = new DocumentRuleConditionRecord();
            // Each call adds a value with an optional label, and the empty value is not kept.
            // SetRighValueXml then writes the collected values into RightValue.
            record.SetRightValue("3", "Low");
            record.SetRightValue("");
            record.SetRightValue("7", "High");
            record.SetRighValueXml();
            var condition = new DocumentRuleCondition { LeftValueTypeId = 1, RightValue = record.RightValue };
            // RightValue here is not complete XML.
            var broken = new DocumentRuleCondition { RightValue = "<ConditionValue><Values>" };

            Assert.Equal(new[] { "3", "7" }, condition.GetRightValueList());
            Assert.Equal(new[] { "Low", "High" }, condition.RightValues.Labels);
            // LeftValueType is the enum view of LeftValueTypeId.
            Assert.Equal((DocumentRuleConditionLeftValueType)1, condition.LeftValueType);
            // Broken XML and a missing RightValue both give an empty list instead of throwing.
            Assert.Empty(broken.GetRightValueList());
            Assert.Empty(new DocumentRuleCondition().GetRightValueList());
        }

        #endregion

        #region answers

        /// <summary>
        /// An answer to question n, optionally in a grid row, with an id or none when unsaved.
        /// </summary>
        private static DocumentAnswer Answer(Guid? id, int question, int? row = null) =>
            new DocumentAnswer { Id = id, DocumentQuestionIdentifierId = G(question), GridRowId = row };

        [Fact]
        public void CopyMovesAnswerValuesAndMergesChecklistByOption()
        {
            var source = Answer(null, 1);
            source.QuestionType = QuestionType.CheckListQuestion;
            source.Comments = "seen";
            source.DateAndTimeAnswer = new DateTime(2024, 3, 1, 9, 30, 0);
            source.CheckListAnswers.AddRange(new[]
            {
                new CheckListAnswer { CheckListAnswerId = G(50), Checked = true },
                new CheckListAnswer { CheckListAnswerId = G(52), Checked = true, CheckListAnswerText = "Meal" },
            });
            var target = Answer(G(5), 1);
            target.AssessmentId = G(6);
            target.CheckListAnswers.AddRange(new[]
            {
                new CheckListAnswer { CheckListAnswerId = G(50), Checked = true, CheckListAnswerText = "Wash" },
                new CheckListAnswer { CheckListAnswerId = G(51), Checked = true, CheckListAnswerText = "Bath" },
            });

            // Copy writes into the target and returns it. The target keeps its own Id and
            // AssessmentId, while the comments, the type and the date-time answer come from the
            // source.
            var copied = source.Copy(target);

            Assert.Same(target, copied);
            Assert.Equal(G(5), copied.Id);
            Assert.Equal(G(6), copied.AssessmentId);
            Assert.Equal("seen", copied.Comments);
            Assert.Equal(QuestionType.CheckListQuestion, copied.QuestionType);
            Assert.True(copied.IsDateTimeAnswer);
            // Checklist items merge by option id. G(50), checked on both sides, stays checked and
            // unsaved. G(51), only on the target, is unchecked and marked to save. G(52), only on
            // the source, is appended checked and marked to save.
            Assert.Equal(new[] { (true, false), (false, true), (true, true) }, copied.CheckListAnswers.Select(x => (x.Checked, x.Save)));
            // The appended item is attached to the target answer's id.
            Assert.Equal(G(5), copied.CheckListAnswers[2].DocumentAnswerId);
            // The checked text joins the checked items' text in list order. G(50) keeps the
            // target's text because the source gave none.
            Assert.Equal("Wash, Meal", copied.GetCheckListAnswersCheckedText());

            // An item with no option id matches no source item, so the next Copy unchecks it and
            // marks it to save.
            target.CheckListAnswers.Insert(0, new CheckListAnswer { Checked = true, CheckListAnswerText = "Other" });
            source.Copy(target);
            Assert.Equal((false, true), (target.CheckListAnswers[0].Checked, target.CheckListAnswers[0].Save));
        }

        [Fact]
        public void MergePutsChangesFirstAndGivesUnsavedAnswersTheSavedIds()
        {
            // Saved answers are Q1, Q2 in rows 1 and 2, and Q3. The changes are Q1, whose checked
            // option is already saved as G(70), and Q2 in row 2.
            var saved = new DocumentAnswerCollection { Answer(G(101), 1), Answer(G(102), 2, row: 1), Answer(G(103), 2, row: 2), Answer(G(104), 3) };
            saved[0].CheckListAnswers.Add(new CheckListAnswer { Id = G(70), CheckListAnswerId = G(50), Checked = true });
            var first = Answer(null, 1);
            first.CheckListAnswers.Add(new CheckListAnswer { CheckListAnswerId = G(50), Checked = true, Save = true });
            var changed = new DocumentAnswerCollection { first, Answer(null, 2, row: 2) };

            var merged = DocumentAnswerCollection.Merge(saved, changed);

            // Changed answers come first, with the ids of the saved answers for the same question
            // and row (101, 103). The untouched saved answers follow (102, 104).
            Assert.Equal(new Guid?[] { G(101), G(103), G(102), G(104) }, merged.Select(x => x.Id));
            // The checklist item takes the saved item's id and parent id. Because the saved item
            // was already checked, it no longer needs saving.
            Assert.Equal((G(70), G(101), false), (first.CheckListAnswers[0].Id.Value, first.CheckListAnswers[0].DocumentAnswerId.Value, first.CheckListAnswers[0].Save));
            // With nothing changed, the saved collection itself is returned.
            Assert.Same(saved, DocumentAnswerCollection.Merge(saved, new DocumentAnswerCollection()));
            // No saved answers gives an empty result even when there are changes.
            Assert.Empty(DocumentAnswerCollection.Merge(null, changed));
        }

        [Fact]
        public void SnapshotRoundTripsAnswersAndParsesTypedInText()
        {
            var answer = Answer(G(1), 9, row: 3);
            answer.DecimalAnswer = 2.5m;
            answer.LookupObjectTitle = "Ann";
            answer.ImageId = G(8);
            // FromDocumentAnswer builds the snapshot form, which Json.NET writes with short
            // property names.
            var json = JsonConvert.SerializeObject(SnapshotDocumentAnswer.FromDocumentAnswer(answer));
            var typed = new SnapshotDocumentAnswer
            {
                QuestionIdentifierId = G(9), QuestionType = QuestionType.DateQuestion,
                DateAnswerString = "02/03/2024", TimeAnswer = "14:05", DecimalAnswerString = "1.25", NumericAnswerString = "2.5"
            };

            var back = JsonConvert.DeserializeObject<SnapshotDocumentAnswer>(json).ToDocumentAnswer();
            // The legacy conversion parses the typed-in text with the given culture.
            var legacy = typed.ToDocumentAnswerLegacy(CultureInfo.GetCultureInfo("en-GB"));

            // The grid row is written under pd.
            Assert.Contains("\"pd\":3", json);
            Assert.Equal((G(1), G(9), 3, 2.5m, "Ann", G(8)), (back.Id.Value, back.DocumentQuestionIdentifierId.Value, back.GridRowId.Value, back.DecimalAnswer.Value, back.LookupObjectTitle, back.ImageId.Value));
            // en-GB reads 02/03/2024 day first, as 2 March, and the time text 14:05 is added for
            // the date-time answer.
            Assert.Equal(new DateTime(2024, 3, 2), legacy.DateAnswer);
            Assert.Equal(new DateTime(2024, 3, 2, 14, 5, 0), legacy.DateAndTimeAnswer);
            Assert.Equal(1.25m, legacy.DecimalAnswer);
            // "2.5" is not a whole number and gives no numeric answer, while 1.25 parses as a
            // decimal.
            Assert.Null(legacy.NumericAnswer);
        }

        [Fact]
        public void SnapshotOfDateOnlyTextFillsTheDateTimeToo()
        {
            var typed = new SnapshotDocumentAnswer { QuestionIdentifierId = G(9), QuestionType = QuestionType.DateQuestion, DateAnswerString = "02/03/2024" };

            var legacy = typed.ToDocumentAnswerLegacy(CultureInfo.GetCultureInfo("en-GB"));

            // Without time text, the date-time answer is the date at midnight.
            Assert.Equal(new DateTime(2024, 3, 2), legacy.DateAndTimeAnswer);
            // Parsing fills only the returned answer; the snapshot's own field stays null.
            Assert.Null(typed.DateAndTimeAnswer);
        }

        private static readonly UserSetting Gb = new UserSetting { CultureName = "en-GB", TimeZoneId = "UTC" };

        /// <summary>
        /// A null old true/false shows No, and a numeric question with no new value shows empty
        /// text. Dates use the en-GB day-first form with seconds, so a date-only value shows
        /// 00:00:00. Time shows the hours and minutes of the old date-time. Multiple choice shows
        /// the name set through SetReferenceFieldValueName. Checklist ids become option names, and
        /// G(69), which has no option, is skipped. Pick lists show PreviousAnswer and NewAnswer as
        /// stored.
        /// </summary>
        [Theory]
        [InlineData(QuestionType.TrueFalseQuestion, "No", "Yes")]
        [InlineData(QuestionType.NumericQuestion, "4", "")]
        [InlineData(QuestionType.DecimalQuestion, "1.5", "2.75")]
        [InlineData(QuestionType.DateQuestion, "01/02/2024 08:15:00", "01/03/2024 00:00:00")]
        [InlineData(QuestionType.Time, "08:15", "")]
        [InlineData(QuestionType.MultipleChoiceQuestion, "Low", "")]
        [InlineData(QuestionType.CheckListQuestion, "Bath, Meal", "Meal")]
        [InlineData(QuestionType.PickListQuestion, "was", "now")]
        public void AuditShowsEachSideInTheUsersFormat(QuestionType type, string oldText, string newText)
        {
            var audit = new DocumentAnswerAudit
            {
                QuestionType = type, OldTrueFalseAnswer = null, NewTrueFalseAnswer = true, OldNumericAnswer = 4,
                OldDecimalAnswer = 1.5m, NewDecimalAnswer = 2.75m, OldDateAndTimeAnswer = new DateTime(2024, 2, 1, 8, 15, 0),
                NewDateAnswer = new DateTime(2024, 3, 1), PreviousAnswer = "was", NewAnswer = "now",
                OldCheckListAnswerIds = $"{G(61)},{G(69)},{G(62)}", NewCheckListAnswerIds = $"{G(62)}",
            };
            audit.SetReferenceFieldValueName("oldmultichoiceanswerid", "Low");
            var options = new List<MultiOptionAnswer> { new MultiOptionAnswer { Id = G(61), Name = "Bath" }, new MultiOptionAnswer { Id = G(62), Name = "Meal" } };

            Assert.Equal(oldText, audit.GetOldValue(Gb, options));
            Assert.Equal(newText, audit.GetNewValue(Gb, options));
        }

        #endregion

        #region print and display layout

        [Fact]
        public void TwoColumnSectionUsesColumnLayoutAndSharesTheWidth()
        {
            var display = new SectionDisplay
            {
                SectionProperties = new DocumentSection { PrintLayoutId = 2, FirstColumnWidth = 30 },
                SectionQuestions = new List<SectionQuestionDisplay>
                {
                    new SectionQuestionDisplay { SectionQuestionProperties = new DocumentSectionQuestion { DataId = G(1), PrintRowPosition = 1, PrintColumnPositionId = 1 } },
                    new SectionQuestionDisplay { SectionQuestionProperties = new DocumentSectionQuestion { DataId = G(2), PrintRowPosition = 1, PrintColumnPositionId = 2 } },
                }
            };

            // The two questions share print row 1 in columns 1 and 2, so the section does not use
            // the normal layout.
            Assert.False(display.UseNormalPrintLayout());
            // Layout 2 with a first width of 30 leaves 70 for the second column.
            Assert.Equal(new[] { 30m, 70m }, new[] { display.SectionProperties.GetColumnWidth(1), display.SectionProperties.GetColumnWidth(2) });
            display.SectionProperties.FirstColumnWidth = 45;
            display.SectionQuestions[1].SectionQuestionProperties.PrintColumnPositionId = 1;
            // With both questions in column 1, the normal layout is used.
            Assert.True(display.UseNormalPrintLayout());
            Assert.Equal(70m, display.SectionProperties.GetColumnWidth(2));
        }

        /// <summary>
        /// Layout 1 gives the first column everything. In layout 2, widths of 60 and 60 exceed 100
        /// and fall back to 50/50, while a missing first width takes what 25 leaves, 75. In layout
        /// 3, widths of 40, 0 and 0 share the remaining 60 as 30 and 30. Widths of 40, 60 and 0
        /// leave nothing for the third and become 33 each, as do all zeros. Widths of 20, 30 and 10
        /// are kept as given, although they total only 60.
        /// </summary>
        [Theory]
        [InlineData(1, null, null, null, 100, 0, 0)]
        [InlineData(2, 60, 60, null, 50, 50, 0)]
        [InlineData(2, null, 25, null, 75, 25, 0)]
        [InlineData(3, 40, 0, 0, 40, 30, 30)]
        [InlineData(3, 40, 60, 0, 33, 33, 33)]
        [InlineData(3, 0, 0, 0, 33, 33, 33)]
        [InlineData(3, 20, 30, 10, 20, 30, 10)]
        public void PrintWidthsFillUpToOneHundred(int layout, int? first, int? second, int? third, int w1, int w2, int w3)
        {
            var section = new DocumentSection { PrintLayoutId = layout, FirstColumnWidth = first, SecondColumnWidth = second, ThirdColumnWidth = third };

            section.AssignPrintWidth();

            Assert.Equal(new decimal[] { w1, w2, w3 }, new[] { section.GetColumnWidth(1), section.GetColumnWidth(2), section.GetColumnWidth(3) });
        }

        [Fact]
        public void TableCellsRenderEncodedHtmlAndDuplicateRowsCollapse()
        {
            var table = new TableDisplay();
            table.AddRow().AddCell("A & B\nC");
            var listRow = table.AddRow();
            listRow.AddCell().CellTextCollection = new List<string> { "<x>", "y" };
            table.AddRow().AddCell("A & B\nC");
            var styled = new TableCellDisplay { UseBorderProperties = true, DisplayTopBorder = true, DisplayLeftBorder = true };

            // Cell text is HTML-encoded, newlines become <br />, and the result is wrapped in a
            // span.
            Assert.Equal("<span>A &amp; B<br />C</span>", table.Rows[0].Cells[0].GetHtml());
            // A text collection renders as a list, with each item encoded.
            Assert.Equal("<ul class=\"listfield_list\"><li>&lt;x&gt;</li><li>y</li></ul>", listRow.Cells[0].GetHtml());
            // An empty cell renders a non-breaking space.
            Assert.Equal("&nbsp;", new TableCellDisplay().GetHtml());
            // With UseBorderProperties set, every side gets a border or noborder class, in bottom,
            // left, right, top order, each preceded by a space.
            Assert.Equal(" cell-bottom-noborder cell-left-border cell-right-noborder cell-top-border", styled.GetCellStyle());
            // Without UseBorderProperties no classes are produced, even when a border is set.
            Assert.Equal(string.Empty, new TableCellDisplay { DisplayTopBorder = true }.GetCellStyle());
            // The third row repeats the first row's content and is removed, although it is a
            // separate object.
            table.RemoveDuplicatedRows();
            Assert.Equal(new[] { "<TableRow><TableCell><CellText>A & B\nC</CellText></TableCell></TableRow>", "<TableRow><TableCell><CellText><x></CellText><CellText>y</CellText></TableCell></TableRow>" },
                table.Rows.Select(x => x.ToXmlString()));
        }

        #endregion
    }
}
