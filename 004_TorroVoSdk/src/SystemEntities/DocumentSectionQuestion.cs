/*
 * Maps one row of the documentsectionquestion table onto a cacheable object whose nullable
 * properties mirror its columns. SetValue fills the properties one column at a time, matching on
 * the lowercase column name. ToBusinessData writes the same properties back into a
 * DocumentSectionQuestionRecord under the same names, so the two long lists must change together
 * when a column is added. RetrieveByIdQuery and RetrieveMultipleQuery build the DataQuery objects
 * that select those columns, either by key or across the table. The members at the end give enum
 * views of two integer ids and the values that ICacheData asks for, with CacheGroupId1 taken from
 * SectionId.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// With [DataContract], DataContractSerializer writes only the members marked [DataMember], so
    /// the enum and cache properties at the end of the class are left out of serialized output.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentSectionQuestion : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        /// <summary>
        /// The table and key names go to the base constructor and to both query builders; the key
        /// name is also a SetValue case label and a ToBusinessData key, so renaming it affects all
        /// of these.
        /// </summary>
        public const string DatabaseTableName = "documentsectionquestion";
        public const string DatabasePrimaryKeyName = "documentsectionquestionid";

        /// <summary>
        /// Because this is a const it can serve as the "name" case label in SetValue; it is also
        /// the record key for Name in ToBusinessData.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// The constructor only passes the table and key names to CachedInstance; every column
        /// property starts as null.
        /// </summary>
        public DocumentSectionQuestion() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Each column property is nullable, so a column that was never loaded stays distinct from
        /// false or zero; ToBusinessData copies nulls out unchanged.
        /// </summary>
        [DataMember]
        public bool? ApplicableToSnapshot { get; set; }

        /// <summary>
        /// When this is null, the Availability property reads it as 1 rather than 0.
        /// </summary>
        [DataMember]
        public int? AvailabilityId { get; set; }

        [DataMember]
        public bool? AvailableInMobile { get; set; }

        [DataMember]
        public Guid? CommentLabelLocalizedStringId { get; set; }

        [DataMember]
        public string CommentLabelText { get; set; }

        [DataMember]
        public int? DateFormatId { get; set; }

        [DataMember]
        public bool? DefaultSDEEnabled { get; set; }

        [DataMember]
        public bool? DisplayDateTimeInGridFormat { get; set; }

        [DataMember]
        public bool? DisplayInnerBorder { get; set; }

        [DataMember]
        public bool? DisplayOuterBorder { get; set; }

        [DataMember]
        public int? DisplayPosition { get; set; }

        [DataMember]
        public bool? HideOuterBorderNonChoiceQuestion { get; set; }

        [DataMember]
        public bool? HideQuestionText { get; set; }

        [DataMember]
        public bool? HideSubHeadingText { get; set; }

        [DataMember]
        public bool? IncludeUserComments { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? NumberOfColumns { get; set; }

        [DataMember]
        public int? NumberOfCommentRows { get; set; }

        [DataMember]
        public int? NumberOfRows { get; set; }

        [DataMember]
        public int? PrintColSpan { get; set; }

        [DataMember]
        public int? PrintColumnPositionId { get; set; }

        [DataMember]
        public bool? PrintInstructions { get; set; }

        [DataMember]
        public bool? PrintQuestionText { get; set; }

        [DataMember]
        public int? PrintRowPosition { get; set; }

        [DataMember]
        public bool? PrintSelectedValueOnly { get; set; }

        [DataMember]
        public bool? PrintSubHeadingText { get; set; }

        [DataMember]
        public Guid? QuestionCatalogueId { get; set; }

        [DataMember]
        public decimal? QuestionColumnWidth { get; set; }

        [DataMember]
        public string QuestionNumber { get; set; }

        [DataMember]
        public int? QuestionPositionId { get; set; }

        [DataMember]
        public int? RowHeight { get; set; }

        /// <summary>
        /// CacheGroupId1 reads SectionId.Value, so this must be set before the cache group is read.
        /// </summary>
        [DataMember]
        public Guid? SectionId { get; set; }

        [DataMember]
        public string SectionQuestionIdentifier { get; set; }

        [DataMember]
        public bool? ShowCheckBoxInPrint { get; set; }

        [DataMember]
        public bool? ShowQuestionTextInsideBox { get; set; }

        [DataMember]
        public bool? ShowYesCheckboxOnly { get; set; }

        [DataMember]
        public int? TimeFormatId { get; set; }

        [DataMember]
        public string UserNotes { get; set; }

        [DataMember]
        public bool? UserNotesDisplayExpanded { get; set; }

        [DataMember]
        public Guid? UserNotesLocalizedStringId { get; set; }

        /// <summary>
        /// The query selects every column name from DocumentSectionQuestionRecord.GetFieldNames,
        /// under an AND filter that holds a single equality test of the primary key against id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DocumentSectionQuestionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Unless includeInactive is true, only questions whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // This query uses the same column list as RetrieveByIdQuery; when includeInactive is
            // true no condition is added and the query spans the whole table.
            var query = new DataQuery(DatabaseTableName, DocumentSectionQuestionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive)
                query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// The switch matches on field.ToLower(), so "SectionId" and "sectionid" reach the same
        /// case; a null field throws NullReferenceException at that call.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns before the switch, so the property keeps its earlier content;
            // for example, a QuestionNumber of "3a" stays "3a" when a null questionnumber arrives.
            if (value == null)
                return;
            switch (field.ToLower())
            {
                case "applicabletosnapshot":
                    // Casts such as (bool?)value unbox the object, so the boxed type must match
                    // exactly: a boxed true works, but a boxed int 1 throws InvalidCastException.
                    ApplicableToSnapshot = (bool?)value;
                    break;
                case "availabilityid":
                    AvailabilityId = (int?)value;
                    break;
                case "availableinmobile":
                    AvailableInMobile = (bool?)value;
                    break;
                case "commentlabellocalizedstringid":
                    // Guid columns first pass through ToGuid and are then cast to Guid?, unlike
                    // the other columns, which are unboxed directly.
                    CommentLabelLocalizedStringId = (Guid?)ToGuid(value);
                    break;
                case "commentlabeltext":
                    CommentLabelText = (string)value;
                    break;
                case "dateformatid":
                    DateFormatId = (int?)value;
                    break;
                case "defaultsdeenabled":
                    DefaultSDEEnabled = (bool?)value;
                    break;
                case "displaydatetimeingridformat":
                    DisplayDateTimeInGridFormat = (bool?)value;
                    break;
                case "displayinnerborder":
                    DisplayInnerBorder = (bool?)value;
                    break;
                case "displayouterborder":
                    DisplayOuterBorder = (bool?)value;
                    break;
                case "displayposition":
                    DisplayPosition = (int?)value;
                    break;
                case "hideouterbordernonchoicequestion":
                    HideOuterBorderNonChoiceQuestion = (bool?)value;
                    break;
                case "hidequestiontext":
                    HideQuestionText = (bool?)value;
                    break;
                case "hidesubheadingtext":
                    HideSubHeadingText = (bool?)value;
                    break;
                case "includeusercomments":
                    IncludeUserComments = (bool?)value;
                    break;
                case PrimaryFieldName:
                    Name = (string)value;
                    break;
                case "numberofcolumns":
                    NumberOfColumns = (int?)value;
                    break;
                case "numberofcommentrows":
                    NumberOfCommentRows = (int?)value;
                    break;
                case "numberofrows":
                    NumberOfRows = (int?)value;
                    break;
                case "printcolspan":
                    PrintColSpan = (int?)value;
                    break;
                case "printcolumnpositionid":
                    PrintColumnPositionId = (int?)value;
                    break;
                case "printinstructions":
                    PrintInstructions = (bool?)value;
                    break;
                case "printquestiontext":
                    PrintQuestionText = (bool?)value;
                    break;
                case "printrowposition":
                    PrintRowPosition = (int?)value;
                    break;
                case "printselectedvalueonly":
                    PrintSelectedValueOnly = (bool?)value;
                    break;
                case "printsubheadingtext":
                    PrintSubHeadingText = (bool?)value;
                    break;
                case "questioncatalogueid":
                    QuestionCatalogueId = (Guid?)ToGuid(value);
                    break;
                case "questioncolumnwidth":
                    // Unboxing to decimal? accepts only a boxed decimal; a boxed double such as
                    // 12.5 throws InvalidCastException instead of being converted.
                    QuestionColumnWidth = (decimal?)value;
                    break;
                case "questionnumber":
                    QuestionNumber = (string)value;
                    break;
                case "questionpositionid":
                    QuestionPositionId = (int?)value;
                    break;
                case "rowheight":
                    RowHeight = (int?)value;
                    break;
                case "sectionid":
                    SectionId = (Guid?)ToGuid(value);
                    break;
                case "sectionquestionidentifier":
                    SectionQuestionIdentifier = (string)value;
                    break;
                case "showcheckboxinprint":
                    ShowCheckBoxInPrint = (bool?)value;
                    break;
                case "showquestiontextinsidebox":
                    ShowQuestionTextInsideBox = (bool?)value;
                    break;
                case "showyescheckboxonly":
                    ShowYesCheckboxOnly = (bool?)value;
                    break;
                case "timeformatid":
                    TimeFormatId = (int?)value;
                    break;
                case "usernotes":
                    UserNotes = (string)value;
                    break;
                case "usernotesdisplayexpanded":
                    UserNotesDisplayExpanded = (bool?)value;
                    break;
                case "usernoteslocalizedstringid":
                    UserNotesLocalizedStringId = (Guid?)ToGuid(value);
                    break;
                case DatabasePrimaryKeyName:
                    // The key is stored in both DataId and Id. .Value throws
                    // InvalidOperationException if ToGuid yields null, so this column needs a
                    // value that converts to a Guid.
                    DataId = ((Guid?)ToGuid(value)).Value;
                    Id = DataId;
                    break;
                // Column names with no case fall through here and change nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Every property is copied, nulls included, under the lowercase keys that SetValue
        /// matches. `record as T` returns null rather than throwing when T is neither
        /// DocumentSectionQuestionRecord nor one of its base types.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new DocumentSectionQuestionRecord();
            record["applicabletosnapshot"] = ApplicableToSnapshot;
            record["availabilityid"] = AvailabilityId;
            record["availableinmobile"] = AvailableInMobile;
            record["commentlabellocalizedstringid"] = CommentLabelLocalizedStringId;
            record["commentlabeltext"] = CommentLabelText;
            record["dateformatid"] = DateFormatId;
            record["defaultsdeenabled"] = DefaultSDEEnabled;
            record["displaydatetimeingridformat"] = DisplayDateTimeInGridFormat;
            record["displayinnerborder"] = DisplayInnerBorder;
            record["displayouterborder"] = DisplayOuterBorder;
            record["displayposition"] = DisplayPosition;
            record["hideouterbordernonchoicequestion"] = HideOuterBorderNonChoiceQuestion;
            record["hidequestiontext"] = HideQuestionText;
            record["hidesubheadingtext"] = HideSubHeadingText;
            record["includeusercomments"] = IncludeUserComments;
            record[PrimaryFieldName] = Name;
            record["numberofcolumns"] = NumberOfColumns;
            record["numberofcommentrows"] = NumberOfCommentRows;
            record["numberofrows"] = NumberOfRows;
            record["printcolspan"] = PrintColSpan;
            record["printcolumnpositionid"] = PrintColumnPositionId;
            record["printinstructions"] = PrintInstructions;
            record["printquestiontext"] = PrintQuestionText;
            record["printrowposition"] = PrintRowPosition;
            record["printselectedvalueonly"] = PrintSelectedValueOnly;
            record["printsubheadingtext"] = PrintSubHeadingText;
            record["questioncatalogueid"] = QuestionCatalogueId;
            record["questioncolumnwidth"] = QuestionColumnWidth;
            record["questionnumber"] = QuestionNumber;
            record["questionpositionid"] = QuestionPositionId;
            record["rowheight"] = RowHeight;
            record["sectionid"] = SectionId;
            record["sectionquestionidentifier"] = SectionQuestionIdentifier;
            record["showcheckboxinprint"] = ShowCheckBoxInPrint;
            record["showquestiontextinsidebox"] = ShowQuestionTextInsideBox;
            record["showyescheckboxonly"] = ShowYesCheckboxOnly;
            record["timeformatid"] = TimeFormatId;
            record["usernotes"] = UserNotes;
            record["usernotesdisplayexpanded"] = UserNotesDisplayExpanded;
            record["usernoteslocalizedstringid"] = UserNotesLocalizedStringId;
            // The key entry is written only once DataId is non-empty, so an instance whose DataId
            // is still Guid.Empty yields a record without it.
            if (DataId != Guid.Empty)
                record[DatabasePrimaryKeyName] = DataId;
            return record as T;
        }

        /// <summary>
        /// A null QuestionPositionId reads as enum value 0, while a null AvailabilityId reads as 1;
        /// with both null, this gives (QuestionPosition)0 and (DocumentAvailability)1. Neither cast
        /// checks that the number is a defined member.
        /// </summary>
        public QuestionPosition QuestionPosition => (QuestionPosition) QuestionPositionId.GetValueOrDefault();
        public DocumentAvailability Availability => (DocumentAvailability) AvailabilityId.GetValueOrDefault(1);
        /// <summary>
        /// These ICacheData members return fixed values; CacheGroupId1 is the only one that reads
        /// instance state.
        /// </summary>
        public bool StoreByName => false;
        public bool StoreByGroupId1 => false;
        /// <summary>
        /// SectionId.Value throws InvalidOperationException when SectionId is null, so reading this
        /// property on an instance with no section fails.
        /// </summary>
        public Guid CacheGroupId1 => SectionId.Value;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";
    }
}
