/*
 * Holds one question's display settings together with its captured answer, so the same object
 * drives how the question is drawn and whether it counts as answered. Questions can nest through
 * the Questions list and through the cells of Table, and IsAnswered walks those cells recursively.
 * The derived id properties build element ids from Identifier or BaseIdentifier, adding the
 * LinkedRecordId when present, so one question repeated per linked record gets distinct ids.
 * RadioDisplay builds each option's id from its owning question's id in the same suffix style.
 */
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class QuestionDisplay
    {
        /// <summary>
        /// Every list and the linked-data collection start empty so callers can add to them without
        /// null checks; Table and DocumentHyperlinks are not set here and stay null until assigned.
        /// </summary>
        public QuestionDisplay()
        {
            CheckboxList = new List<CheckboxDisplay>();
            PickListValues = new List<Option>();
            RadioList = new List<RadioDisplay>();
            Questions = new List<QuestionDisplay>();
            LinkedDataDisplay = new LinkedDataDisplayCollection();
            ListFieldColumns = new List<DocumentListFieldColumnDisplay>();
        }

        //From OM

        public string QuestionText { get; set; }

        public string SubHeading { get; set; }

        public string Instructions { get; set; }

        public bool ExpandInstructions { get; set; }

        public string CommentLabel { get; set; }

        public bool ShowComment { get; set; }

        public Enums.QuestionGroupType GroupType { get; set; }

        public Enums.QuestionType QuestionType { get; set; }

        public List<QuestionDisplay> Questions { get; set; }

        public bool IsMandatory { get; set; }

        public bool HideControls { get; set; }

        public bool ManagerOverrideAllowed { get; set; }

        /// <summary>
        /// MaxLength is a plain int, so when it is never set it reads as 0 rather than null.
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// The numeric and decimal bounds are kept as strings and nothing in this class parses
        /// them, so consumers must convert them and cope with empty or malformed text.
        /// </summary>
        public string MaxValueNumeric { get; set; }

        public string MinValueNumeric { get; set; }

        public int CommentRows { get; set; }

        public string MaxValueDecimal { get; set; }

        public string MinValueDecimal { get; set; }

        public int? DecimalPrecision { get; set; }

        public bool MultipleViews { get; set; }

        public Enums.QuestionType ParentQuestionType { get; set; }

        public List<RadioDisplay> RadioList { get; set; }

        public List<CheckboxDisplay> CheckboxList { get; set; }

        public List<Option> PickListValues { get; set; }

        public LinkedDataDisplayCollection LinkedDataDisplay { get; set; }

        public Enums.FlagType FlagType { get; set; }

        public bool DisplayFlagText { get; set; }

        public string ControlTooltip { get; set; }

        public TableDisplay Table { get; set; }        

        public List<DocumentListFieldColumnDisplay> ListFieldColumns { get; set; }

        public Enums.DocumentListFormat ListFormat { get; set; }

        public decimal TitleColumnWidth { get; set; }

        public bool ReadOnly { get; set; }

        public bool ShowDateAndTime { get; set; }

        public bool PreventFutureDates { get; set; }

        public string GraphReport { get; set; }
        
        public int? GraphHeight { get; set; }
     

        public bool Hidden { get; set; }

        public bool SetDirty { get; set; }

        public bool NoHeader { get; set; }

        public bool EnableDrillThrough { get; set; }

        /// <summary>
        /// Marked IgnoreDataMember, so it is left out of data-contract serialization and recomputed
        /// from QuestionType wherever the object is read.
        /// </summary>
        [IgnoreDataMember]
        public bool IsValidForManagerOverride
        {
            get
            {
                // Returns false for document fields, document list fields, links to other
                // documents, flags, graphs, write-back fields and editable lists, and true for
                // every other question type.
                return QuestionType != Enums.QuestionType.DocumentField &&
                   QuestionType != Enums.QuestionType.DocumentListField &&
                   QuestionType != Enums.QuestionType.HyperLinkOtherDocument &&
                   QuestionType != Enums.QuestionType.Flag &&
                   QuestionType != Enums.QuestionType.DocumentField &&
                   QuestionType != Enums.QuestionType.Graph &&
                   QuestionType != Enums.QuestionType.WriteBackField &&
                   QuestionType != Enums.QuestionType.EditableList;
            }
        }

        public bool HideQuestionText { get; set; }
        
        public bool HideSubQuestionText { get; set; }

        public bool ShowNewButton { get; set; }

        public bool DisplayHyperlink { get; set; }

        
        public string HyperlinkText { get; set; }
        
        public Guid? HyperlinkDocumentId { get; set; }
        
        public Guid? HyperlinkSectionId { get; set; }
        
        public Guid? HyperlinkQuestionIdentifierId { get; set; }

        public bool? AllowRecordingNeeds { get; set; }
        
        public Enums.HyperlinkAssessmentMode HyperlinkTargetAssessmentMode { get; set; }

        public bool CanDisplayHyperLink
        {
            get
            {
                // All three conditions must hold: a target document id, the DisplayHyperlink
                // switch, and a type that is neither Flag nor HyperLinkOtherDocument; the section
                // and identifier ids are not checked.
                if (!(HyperlinkDocumentId.HasValue && DisplayHyperlink && QuestionType != Enums.QuestionType.Flag && QuestionType != Enums.QuestionType.HyperLinkOtherDocument))
                    return false;

                return true;
            }
        }

        public List<DocumentHyperlink> DocumentHyperlinks { get; set; }

        public Enums.ShortAnswerFormatType ShortAnswerFormat { get; set; }

        public string ManagerOverrideReason { get; set; }

        public Guid? OriginAnswerId { get; set; }


        //COMMENTS

        public string Comments { get; set; }


        //ANSWERS
        public bool? TrueFalseAnswer { get; set; }

        public Guid? IdAnswer { get; set; }

        public string Answer { get; set; }

        public string AnswerName { get; set; }

        public Guid? LookupObjectId { get; set; }

        public Guid? ImageAnswerId { get; set; }

        public Guid? SignatureAnswerId { get; set; }

        public DateTime? DateAnswer { get; set; }

        public DateTime? DateAndTimeAnswer { get; set; }

        public int? NumericAnswer { get; set; }

        public decimal? DecimalAnswer { get; set; }

        /// <summary>
        /// With Identifier "Q1" and no LinkedRecordId the result is "Q1"; with a LinkedRecordId it
        /// becomes "Q1_" followed by the Guid text, keeping ids unique when a question repeats once
        /// per linked record.
        /// </summary>
        public string ControlId
        {
            get
            {
                if (LinkedRecordId.HasValue)
                {
                    return string.Format("{0}_{1}", Identifier, LinkedRecordId.Value);
                }

                return Identifier;
            }
        }

        /// <summary>
        /// Follows the same suffix rule as ControlId but starts from BaseIdentifier, and
        /// BaseTimeFieldId is built on top of it.
        /// </summary>
        public string BaseControlId
        {
            get
            {
                if (LinkedRecordId.HasValue)
                {
                    return string.Format("{0}_{1}", BaseIdentifier, LinkedRecordId.Value);
                }
                return BaseIdentifier;
            }
        }

        /// <summary>
        /// CommentId, ManagerReasonId and TimeFieldId append fixed suffixes to ControlId, so they
        /// inherit the linked-record suffix; for "Q1" the comment id is "Q1_COMMENT".
        /// </summary>
        public string CommentId
        {
            get
            {
                return string.Format("{0}_COMMENT", ControlId);
            }
        }
        public string ManagerReasonId
        {
            get
            {
                return string.Format("{0}_MANAGERREASON", ControlId);
            }
        }

        public string TimeFieldId
        {
            get
            {
                return string.Format("{0}_TIME", ControlId);
            }
        }
        public string BaseTimeFieldId
        {
            get
            {
                return string.Format("{0}_TIME", BaseControlId);
            }
        }

        /// <summary>
        /// Indicates if the question can display an associated label
        /// </summary>
        public bool SupportAssociatedLabel
        {
            get
            {
                // Only single-value input types listed here return true; choice lists, checklists,
                // tables and every other type fall through to false.
                switch (QuestionType)
                {
                    case Enums.QuestionType.ParagraphQuestion:
                    case Enums.QuestionType.SingleLineQuestion:
                    case Enums.QuestionType.DateQuestion:
                    case Enums.QuestionType.NumericQuestion:
                    case Enums.QuestionType.DecimalQuestion:
                    case Enums.QuestionType.PickListQuestion:
                        return true;
                }
                return false;
            }
        }

        
        public DocumentQuestionIdentifier QuestionIdentifier { get; set; }

        /// <summary>
        /// Unlike ControlId, this key is built from the IdentifierId Guid rather than the
        /// Identifier string, and it is lower-cased so it compares consistently with stored answer
        /// keys.
        /// </summary>
        public string DocumentAnswerMatchId
        {
            get
            {
                if (LinkedRecordId.HasValue)
                {
                    return string.Format("{0}_{1}", IdentifierId, LinkedRecordId.Value).ToLower();
                }
                return IdentifierId.ToString().ToLower();
            }
        }

        public Guid? DocumentAnswerId { get; set; }

        public Guid DocumentSectionQuestionId { get; set; }
        
        public Guid? PrimaryColumnId { get; set; }
        
        public string PrimaryColumnIdName { get; set; }
        
        public Guid? HeaderColumnId { get; set; }
        
        public Guid QuestionId { get; set; }
        
        public Guid? QuestionViewId { get; set; }
        
        public int GridRowId { get; set; }

        public int AnswerGridRowId { get; set; }
        
        public Guid? LinkedRecordId { get; set; }
        
        public string LinkedRecordTypeName { get; set; }

        public Guid? TableQuestionCellId { get; set; }

        public string Identifier { get; set; }

        public string BaseIdentifier { get; set; }

        public bool InUnlimitedTable { get;  set; }

        public Guid IdentifierId { get; set; }

        public Guid? LinkedSubQuestionId { get; set; }

        public bool PageBreakAfterQuestion { get; set; }

        public bool ShowYesCheckboxOnly { get; set; }

        public bool ShowQuestionTextInsideBox { get; set; }

        public int NumberOfBlankCommentRows { get; set; }

        public int NumberOfBlankRows { get; set; }
        
        public int RepeatColumns { get; set; }

        public bool DisplayInnerBorder { get; set; }

        public bool DisplayOuterBorder { get; set; }

        public int NumberOfBlankLinesPerRow { get; set; }

        public bool PrintSelectedValueOnly { get; set; }

        public bool PrintInstructions { get; set; }

        public Enums.QuestionPosition QuestionPosition { get; set; }

        public decimal? QuestionColumnWidth { get; set; }

        public bool DisplayDateTimeInGridFormat { get; set; }

        public bool HideOuterBorderNonChoiceQuestion { get; set; }

        public string DateFormat { get; set; }

        public string TimeFormat { get; set; }

        public bool ShowCheckBoxInPrint { get; set; }

        public bool IsWriteBackField { get; set; }

        public string WriteBackObjectName { get; set; }

        public Guid? WriteBackRecordId { get; set; }

        public string WriteBackPrimaryKeyName { get; set; }

        public string WriteBackFieldName { get; set; }

        public bool WriteBackSystemRequired { get; set; }

        public string RegularExpression { get; set; }

        public string RegularExpressionMessage { get; set; }

        /// <summary>
        /// Indicates if the question display contains an error
        /// </summary>
        [IgnoreDataMember]
        public bool HasError
        {
            get
            {
                return Error.IsNotEmpty();
            }
        }

        public string Error { get; set; }

        /// <summary>
        /// Indicates if the question can be tagged as mandatory
        /// </summary>
        public bool IsValidForMandatory
        {
            get
            {
                // This exclusion list differs from IsValidForManagerOverride: it also rejects
                // hyperlink groups, Text and CMS lists, but it does not reject WriteBackField.
                switch (QuestionType)
                {
                    case Enums.QuestionType.HyperlinkGroupQuestion:
                    case Enums.QuestionType.EditableList:
                    case Enums.QuestionType.Graph:
                    case Enums.QuestionType.Text:
                    case Enums.QuestionType.DocumentListField:
                    case Enums.QuestionType.CMSListWithRelatedRecords:
                    case Enums.QuestionType.Flag:
                    case Enums.QuestionType.DocumentField:
                    case Enums.QuestionType.HyperLinkOtherDocument:
                        return false;
                }
                return true;
            }
        }

        public bool IsAnswered
        {
            get
            {
                // The check depends on the question type: data-entry types look at their own
                // answer fields, grid and table types look inside their cells, and any type not
                // listed counts as answered.
                switch (QuestionType)
                {
                    case Enums.QuestionType.MultipleChoiceQuestion:
                    case Enums.QuestionType.ParagraphQuestion:
                    case Enums.QuestionType.TrueFalseQuestion:
                    case Enums.QuestionType.CheckListQuestion:
                    case Enums.QuestionType.SingleLineQuestion:
                    case Enums.QuestionType.DateQuestion:
                    case Enums.QuestionType.NumericQuestion:
                    case Enums.QuestionType.DecimalQuestion:
                    case Enums.QuestionType.LookupQuestion:
                    case Enums.QuestionType.PickListQuestion:
                    case Enums.QuestionType.DocumentField:
                    case Enums.QuestionType.Flag:
                    case Enums.QuestionType.HyperLinkOtherDocument:
                    case Enums.QuestionType.WriteBackField:
                    case Enums.QuestionType.Graph:
                    case Enums.QuestionType.Text:
                    case Enums.QuestionType.Time:
                    case Enums.QuestionType.ImageQuestion:
                    case Enums.QuestionType.SignatureQuestion:
                    case Enums.QuestionType.DrawingCanvasQuestion:
                        //do some operations for data type question
                        if (!string.IsNullOrWhiteSpace(Answer) ||
                            (DateAnswer.HasValue && !ShowDateAndTime) ||
                            DateAndTimeAnswer.HasValue ||
                            TrueFalseAnswer.HasValue ||
                            IdAnswer.HasValue ||
                            (CheckboxList != null && CheckboxList.Any(c => c.Checked)) ||
                            NumericAnswer.HasValue ||
                            DecimalAnswer.HasValue ||
                            ImageAnswerId.HasValue ||
                            !string.IsNullOrWhiteSpace(AnswerName) ||
                            SignatureAnswerId.HasValue)
                        {
                            return true;
                        }
                        else
                        {
                            // When no direct answer is present but the question carries a table, a
                            // single answered cell in any row after the first is enough. The check
                            // recurses through each cell's DisplayQuestion, and a cell without one
                            // counts as unanswered.
                            if (Table?.Rows != null)
                            {
                                // skip first row and search for at least one question has answer
                                return Table.Rows.Skip(1).Any(r => r.Cells.Any(c => c.DisplayQuestion?.IsAnswered ?? false));
                            }
                        }
                        return false;
                    case Enums.QuestionType.SecondaryGridQuestion:
                    case Enums.QuestionType.SecondaryGridQuestion_UnlimitedRows:
                        // With no table or no rows, a secondary grid is unanswered.
                        if (Table?.Rows != null)
                        {
                            // first col and first row is blank
                            if (NoHeader)
                            {
                                // With NoHeader, every row is inspected but the first cell of each
                                // row is skipped.
                                return Table.Rows.Any(r => r.Cells.Skip(1).Any(c => c.DisplayQuestion?.IsAnswered ?? false));
                            }
                            else
                            {
                                // skip row followed by header, it shows only available when we print document
                                return Table.Rows.Skip(1).Count(r => r.Cells.Any(c => c.DisplayQuestion?.IsAnswered ?? false)) > 0;
                            }
                        }
                        return false;
                    case Enums.QuestionType.PrimaryGridQuestion:
                        // skip header row and first column
                        if (Table?.Rows != null)
                        {
                            // In a 3×3 grid only the lower-right 2×2 cells are inspected, because
                            // the top row and the left column hold labels.
                            return Table.Rows.Skip(1).Any(r => r.Cells.Skip(1).Any(c => c.DisplayQuestion?.IsAnswered ?? false));
                        }
                        return false;
                    case Enums.QuestionType.TableQuestionPerCell:
                        // go through all row and cell
                        if (Table?.Rows != null)
                        {
                            // Unlike the grid cases, the first row and first column are included,
                            // so a table answered only in its first cell still counts.
                            return Table.Rows.Any(r => r.Cells.Any(c => c.DisplayQuestion?.IsAnswered ?? false));
                        }
                        return false;
                    default:
                        // for other question types assume they are always answered
                        return true;
                }
            }
        }
    }

    /// <summary>
    /// Describes one option of a radio list, including whether it is selected and its integer or
    /// decimal value kept as text.
    /// </summary>
    public class RadioDisplay
    {
        public string Label { get; set; }

        public string OptionId { get; set; }

        public string DisplayQuestionId { get; set; }

        public bool HideLabel { get; set; }

        public bool IsTrueQuestion { get; set; }

        public bool IsFalseQuestion { get; set; }

        public string IdLetter { get; set; }

        /// <summary>
        /// Left out of serialization and rebuilt from the stored parts each time it is read.
        /// </summary>
        [IgnoreDataMember]
        public string Id
        {
            get
            {
                // True/false options take the IdLetter suffix. Other options use the upper-cased
                // OptionId, so OptionId must be non-null for them; for example, DisplayQuestionId
                // "Q1" and OptionId "ab12" give "Q1_AB12".
                if (IsTrueQuestion || IsFalseQuestion)
                {
                    return string.Format("{0}_{1}", DisplayQuestionId, IdLetter);
                }

                return string.Format("{0}_{1}", DisplayQuestionId, OptionId.ToUpper());
            }
        }

        public bool Checked { get; set; }

        public bool ReadOnly { get; set; }

        public string OptionIntegerValue { get; set; }

        public string OptionDecimalValue { get; set; }


    }
}
