/*
 * Maps one row of the questioncatalogue table onto an entity that the shared cache can hold.
 * Queries built by RetrieveByIdQuery and RetrieveMultipleQuery select the column list of
 * QuestionCatalogueRecord. Each returned column then goes to SetValue, which matches its
 * lowercased name to one nullable property. ToBusinessData writes the same properties back into a
 * QuestionCatalogueRecord under the same names. Read-only properties turn stored integer ids into
 * enum values, with fallbacks for null or undefined ids, and five list properties parse a JSON
 * string on first read and keep the parsed list, so string and list can later drift apart.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;

using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Entity with one nullable property per questioncatalogue column plus the ICacheData members;
    /// [DataContract] makes data-contract serialization opt-in, so only members marked [DataMember]
    /// take part in it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class QuestionCatalogue : CachedInstance, ICacheData
    {
        /// <summary>
        /// These three names are lowercase because SetValue lowers the incoming field name before
        /// matching and uses them as case labels; giving them any uppercase letter would stop those
        /// columns from ever matching.
        /// </summary>
        public const string DatabaseTableName = "questioncatalogue";
        public const string DatabasePrimaryKeyName = "questioncatalogueid";
        /// <summary>
        /// Column holding the question text; SetValue and ToBusinessData use it for Question, and
        /// the cache Name returns that same text.
        /// </summary>
        public const string PrimaryFieldName = "question";

        /// <summary>
        /// Backing caches for the five Guid list properties at the end of the class; null means the
        /// matching JSON string has not been parsed yet, or the list was reset to null through a
        /// setter.
        /// </summary>
        private List<Guid> _SecondaryQuestionIds;
        private List<Guid> _PrimaryQuestionIds;
        private List<Guid> _QuestionViewIds;
        private List<Guid> _OptionSetValueIds;
        private List<Guid> _TableQuestionCellIds;

        /// <summary>
        /// Hands the same table and key names used by the query builders below to CachedInstance.
        /// </summary>
        public QuestionCatalogue() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region "Properties"

        /// <summary>
        /// Every column property is nullable, so a row without a value leaves it null;
        /// ToBusinessData writes such nulls back into the record as null entries.
        /// </summary>
        [DataMember]
        public bool? AllowRecordingNeeds { get; set; }
        [DataMember]
        public int? AvailabilityId { get; set; }
        [DataMember]
        public bool? CaptureMultipleViews { get; set; }
        [DataMember]
        public string CMSRelatedDataTitle { get; set; }
        [DataMember]
        public decimal? DecimalMaximumValue { get; set; }
        [DataMember]
        public decimal? DecimalMinimumValue { get; set; }
        [DataMember]
        public int? DecimalPrecision { get; set; }
        [DataMember]
        public bool? DisplayBorder { get; set; }
        [DataMember]
        public bool? DisplayHyperlink { get; set; }
        [DataMember]
        public bool? DisplayQuestionText { get; set; }
        [DataMember]
        public Guid? DocumentFieldId { get; set; }
        [DataMember]
        public Guid? DocumentId { get; set; }
        [DataMember]
        public Guid? DocumentListFieldId { get; set; }
        [DataMember]
        public Guid? DocumentPickListId { get; set; }
        [DataMember]
        public Guid? DocumentQueryId { get; set; }
        [DataMember]
        public bool? EnableDrillThrough { get; set; }
        [DataMember]
        public int? FlagTypeId { get; set; }
        [DataMember]
        public int? GraphHeight { get; set; }
        [DataMember]
        public string GraphReport { get; set; }
        [DataMember]
        public string HyperlinkText { get; set; }
        [DataMember]
        public Guid? HyperlinkTextLocalizedStringId { get; set; }
        [DataMember]
        public bool? IsDateTime { get; set; }
        /// <summary>
        /// The five Json properties carry [JsonProperty] but no [DataMember], so data-contract
        /// serialization skips them while Newtonsoft.Json includes them, and [XmlIgnore] keeps them
        /// out of XmlSerializer output.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string LinkedSubQuestionsJson { get; set; }
        [DataMember]
        public string LocalIdentifier { get; set; }
        [DataMember]
        public bool? Locked { get; set; }
        [DataMember]
        public Guid? LookupObjectId { get; set; }
        [DataMember]
        public int? MaximumLength { get; set; }
        [DataMember]
        public int? NumberofTableRows { get; set; }
        [DataMember]
        public int? NumericMaximumValue { get; set; }
        [DataMember]
        public int? NumericMinimumValue { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public string OptionSetValuesJson { get; set; }
        [DataMember]
        public bool? PreventFutureDates { get; set; }
        [DataMember]
        public string PrimaryColumnHeader { get; set; }
        [DataMember]
        public Guid? PrimaryColumnHeaderLocalizedStringId { get; set; }
        [DataMember]
        public decimal? PrimaryColumnWidth { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public string PrimaryQuestionsJson { get; set; }
        [DataMember]
        public string Question { get; set; }
        [DataMember]
        public string QuestionIdentifier { get; set; }
        [DataMember]
        public Guid? QuestionIdentifierId { get; set; }
        [DataMember]
        public Guid? QuestionLocalizedStringId { get; set; }
        [DataMember]
        public int? QuestionTypeId { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public string QuestionViewsJson { get; set; }
        [DataMember]
        public bool? ReadOnly { get; set; }
        [DataMember]
        public string RegularExpression { get; set; }
        [DataMember]
        public string RegularExpressionMessage { get; set; }
        [DataMember]
        public string ReportingIdentifier { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public string SecondaryQuestionsJson { get; set; }
        [DataMember]
        public Guid? SectionId { get; set; }
        [DataMember]
        public int? ShortAnswerFormatTypeId { get; set; }
        [DataMember]
        public bool? ShowNewButton { get; set; }
        [DataMember]
        public string SnomedCTId { get; set; }
        [DataMember]
        public string SnomedCTUnitId { get; set; }
        [DataMember]
        public string SubHeading { get; set; }
        [DataMember]
        public Guid? SubHeadingLocalizedStringId { get; set; }
        [DataMember]
        public int? TableDisplayId { get; set; }
        [JsonProperty]
        [XmlIgnore]
        public string TableQuestionCellsJson { get; set; }
        [DataMember]
        public int? TargetAssessmentModeId { get; set; }
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public string WriteBackFieldName { get; set; }

        #endregion

        #region "Methods"


        /// <summary>
        /// Builds a query over the full column list from QuestionCatalogueRecord.GetFieldNames,
        /// with an And filter holding a single Equal condition on questioncatalogueid, so only rows
        /// whose key equals id come back.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, QuestionCatalogueRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }
        /// <summary>
        /// Builds the same column list with no filter, so the query is not narrowed by key or by
        /// any other condition here.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            return new DataQuery(DatabaseTableName, QuestionCatalogueRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        /// <summary>
        /// Called per column with its name and raw value. A null value returns at once, so a null
        /// column leaves the property at whatever it held before rather than clearing it. Names are
        /// matched after ToLower, so "QuestionTypeId" and "questiontypeid" reach the same case, and
        /// names that match no case fall to default and are ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) { return; }
            switch (field.ToLower())
            {
                case "allowrecordingneeds":
                    // The nullable casts unbox the object, which works only when it boxes exactly
                    // that type: a boxed bool fills AllowRecordingNeeds, but a boxed int or a
                    // string throws InvalidCastException. The same holds for every int? and
                    // decimal? case below.
                    AllowRecordingNeeds = (bool?)value;
                    break;
                case "availabilityid":
                    AvailabilityId = (int?)value;
                    break;
                case "capturemultipleviews":
                    CaptureMultipleViews = (bool?)value;
                    break;
                case "cmsrelateddatatitle":
                    CMSRelatedDataTitle = (string)value;
                    break;
                case "decimalmaximumvalue":
                    // A decimal? cast needs a boxed decimal; a boxed double such as 2.5d throws
                    // rather than converting.
                    DecimalMaximumValue = (decimal?)value;
                    break;
                case "decimalminimumvalue":
                    DecimalMinimumValue = (decimal?)value;
                    break;
                case "decimalprecision":
                    DecimalPrecision = (int?)value;
                    break;
                case "displayborder":
                    DisplayBorder = (bool?)value;
                    break;
                case "displayhyperlink":
                    DisplayHyperlink = (bool?)value;
                    break;
                case "displayquestiontext":
                    DisplayQuestionText = (bool?)value;
                    break;
                case "documentfieldid":
                    // Guid columns go through the inherited ToGuid instead of an unboxing cast,
                    // unlike the bool, int and decimal columns.
                    DocumentFieldId = ToGuid(value);
                    break;
                case "documentid":
                    DocumentId = ToGuid(value);
                    break;
                case "documentlistfieldid":
                    DocumentListFieldId = ToGuid(value);
                    break;
                case "documentpicklistid":
                    DocumentPickListId = ToGuid(value);
                    break;
                case "documentqueryid":
                    DocumentQueryId = ToGuid(value);
                    break;
                case "enabledrillthrough":
                    EnableDrillThrough = (bool?)value;
                    break;
                case "flagtypeid":
                    FlagTypeId = (int?)value;
                    break;
                case "graphheight":
                    GraphHeight = (int?)value;
                    break;
                case "graphreport":
                    GraphReport = (string)value;
                    break;
                case "hyperlinktext":
                    HyperlinkText = (string)value;
                    break;
                case "hyperlinktextlocalizedstringid":
                    HyperlinkTextLocalizedStringId = ToGuid(value);
                    break;
                case "isdatetime":
                    IsDateTime = (bool?)value;
                    break;
                case "linkedsubquestionsjson":
                    LinkedSubQuestionsJson = (string)value;
                    break;
                case "localidentifier":
                    LocalIdentifier = (string)value;
                    break;
                case "locked":
                    Locked = (bool?)value;
                    break;
                case "lookupobjectid":
                    LookupObjectId = ToGuid(value);
                    break;
                case "maximumlength":
                    MaximumLength = (int?)value;
                    break;
                case "numberoftablerows":
                    NumberofTableRows = (int?)value;
                    break;
                case "numericmaximumvalue":
                    NumericMaximumValue = (int?)value;
                    break;
                case "numericminimumvalue":
                    NumericMinimumValue = (int?)value;
                    break;
                case "optionsetvaluesjson":
                    OptionSetValuesJson = (string)value;
                    break;
                case "preventfuturedates":
                    PreventFutureDates = (bool?)value;
                    break;
                case "primarycolumnheader":
                    PrimaryColumnHeader = (string)value;
                    break;
                case "primarycolumnheaderlocalizedstringid":
                    PrimaryColumnHeaderLocalizedStringId = ToGuid(value);
                    break;
                case "primarycolumnwidth":
                    PrimaryColumnWidth = (decimal?)value;
                    break;
                case "primaryquestionsjson":
                    PrimaryQuestionsJson = (string)value;
                    break;
                // The question text case uses the PrimaryFieldName constant as its label, so it
                // matches "question".
                case PrimaryFieldName:
                    Question = (string)value;
                    break;
                case "questionidentifier":
                    QuestionIdentifier = (string)value;
                    break;
                case "questionidentifierid":
                    QuestionIdentifierId = ToGuid(value);
                    break;
                case "questionlocalizedstringid":
                    QuestionLocalizedStringId = ToGuid(value);
                    break;
                case "questiontypeid":
                    QuestionTypeId = (int?)value;
                    break;
                case "questionviewsjson":
                    QuestionViewsJson = (string)value;
                    break;
                case "readonly":
                    ReadOnly = (bool?)value;
                    break;
                case "regularexpression":
                    RegularExpression = (string)value;
                    break;
                case "regularexpressionmessage":
                    RegularExpressionMessage = (string)value;
                    break;
                case "reportingidentifier":
                    ReportingIdentifier = (string)value;
                    break;
                case "secondaryquestionsjson":
                    SecondaryQuestionsJson = (string)value;
                    break;
                case "sectionid":
                    SectionId = ToGuid(value);
                    break;
                case "shortanswerformattypeid":
                    ShortAnswerFormatTypeId = (int?)value;
                    break;
                case "shownewbutton":
                    ShowNewButton = (bool?)value;
                    break;
                case "snomedctid":
                    SnomedCTId = (string)value;
                    break;
                case "snomedctunitid":
                    SnomedCTUnitId = (string)value;
                    break;
                case "subheading":
                    SubHeading = (string)value;
                    break;
                case "subheadinglocalizedstringid":
                    SubHeadingLocalizedStringId = ToGuid(value);
                    break;
                case "tabledisplayid":
                    TableDisplayId = (int?)value;
                    break;
                case "tablequestioncellsjson":
                    TableQuestionCellsJson = (string)value;
                    break;
                case "targetassessmentmodeid":
                    TargetAssessmentModeId = (int?)value;
                    break;
                case "version":
                    Version = (string)value;
                    break;
                case "writebackfieldname":
                    WriteBackFieldName = (string)value;
                    break;
                // The key column sets both DataId and Id to the same Guid; ToGuid's result is read
                // with .Value, so this case needs ToGuid to return a non-null Guid.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Copies every property into a new QuestionCatalogueRecord under the names SetValue reads,
        /// so feeding that record column by column into SetValue on a fresh entity restores the
        /// same values. The record is returned with the as operator, so a T the record cannot be
        /// converted to yields null rather than an exception.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            QuestionCatalogueRecord r = new QuestionCatalogueRecord();
            r["allowrecordingneeds"] = AllowRecordingNeeds;
            r["availabilityid"] = AvailabilityId;
            r["capturemultipleviews"] = CaptureMultipleViews;
            r["cmsrelateddatatitle"] = CMSRelatedDataTitle;
            r["decimalmaximumvalue"] = DecimalMaximumValue;
            r["decimalminimumvalue"] = DecimalMinimumValue;
            r["decimalprecision"] = DecimalPrecision;
            r["displayborder"] = DisplayBorder;
            r["displayhyperlink"] = DisplayHyperlink;
            r["displayquestiontext"] = DisplayQuestionText;
            r["documentfieldid"] = DocumentFieldId;
            r["documentid"] = DocumentId;
            r["documentlistfieldid"] = DocumentListFieldId;
            r["documentpicklistid"] = DocumentPickListId;
            r["documentqueryid"] = DocumentQueryId;
            r["enabledrillthrough"] = EnableDrillThrough;
            r["flagtypeid"] = FlagTypeId;
            r["graphheight"] = GraphHeight;
            r["graphreport"] = GraphReport;
            r["hyperlinktext"] = HyperlinkText;
            r["hyperlinktextlocalizedstringid"] = HyperlinkTextLocalizedStringId;
            r["isdatetime"] = IsDateTime;
            // Only the JSON strings are written, not the parsed Guid lists, so changes made to a
            // list such as SecondaryQuestionIds reach the record only if the matching string is
            // updated as well.
            r["linkedsubquestionsjson"] = LinkedSubQuestionsJson;
            r["localidentifier"] = LocalIdentifier;
            r["locked"] = Locked;
            r["lookupobjectid"] = LookupObjectId;
            r["maximumlength"] = MaximumLength;
            r["numberoftablerows"] = NumberofTableRows;
            r["numericmaximumvalue"] = NumericMaximumValue;
            r["numericminimumvalue"] = NumericMinimumValue;
            r["optionsetvaluesjson"] = OptionSetValuesJson;
            r["preventfuturedates"] = PreventFutureDates;
            r["primarycolumnheader"] = PrimaryColumnHeader;
            r["primarycolumnheaderlocalizedstringid"] = PrimaryColumnHeaderLocalizedStringId;
            r["primarycolumnwidth"] = PrimaryColumnWidth;
            r["primaryquestionsjson"] = PrimaryQuestionsJson;
            r[PrimaryFieldName] = Question;
            r["questionidentifier"] = QuestionIdentifier;
            r["questionidentifierid"] = QuestionIdentifierId;
            r["questionlocalizedstringid"] = QuestionLocalizedStringId;
            r["questiontypeid"] = QuestionTypeId;
            r["questionviewsjson"] = QuestionViewsJson;
            r["readonly"] = ReadOnly;
            r["regularexpression"] = RegularExpression;
            r["regularexpressionmessage"] = RegularExpressionMessage;
            r["reportingidentifier"] = ReportingIdentifier;
            r["secondaryquestionsjson"] = SecondaryQuestionsJson;
            r["sectionid"] = SectionId;
            r["shortanswerformattypeid"] = ShortAnswerFormatTypeId;
            r["shownewbutton"] = ShowNewButton;
            r["snomedctid"] = SnomedCTId;
            r["snomedctunitid"] = SnomedCTUnitId;
            r["subheading"] = SubHeading;
            r["subheadinglocalizedstringid"] = SubHeadingLocalizedStringId;
            r["tabledisplayid"] = TableDisplayId;
            r["tablequestioncellsjson"] = TableQuestionCellsJson;
            r["targetassessmentmodeid"] = TargetAssessmentModeId;
            r["version"] = Version;
            r["writebackfieldname"] = WriteBackFieldName;

            // The key is written only once DataId is set; an entity whose DataId is still
            // Guid.Empty gives a record with no questioncatalogueid entry.
            if (DataId != Guid.Empty)
            {
                r[DatabasePrimaryKeyName] = DataId;
            }
            return r as T;

        }

        /// <summary>
        /// Reads QuestionTypeId with .Value, so it throws InvalidOperationException while the id is
        /// null; a non-null id is cast without checking that it names a defined QuestionType.
        /// HasMultipleViews and HasSecondaryQuestions read this property and share that
        /// precondition.
        /// </summary>
        public QuestionType Type { get { return (QuestionType)QuestionTypeId.Value; } }
        /// <summary>
        /// True only for the nine types listed; any other value, including the grid types and ids
        /// with no named member, falls through the switch and gives false.
        /// </summary>
        public bool HasMultipleViews
        {
            get
            {
                switch (Type)
                {
                    case QuestionType.MultipleChoiceQuestion:
                    case QuestionType.ParagraphQuestion:
                    case QuestionType.TrueFalseQuestion:
                    case QuestionType.CheckListQuestion:
                    case QuestionType.SingleLineQuestion:
                    case QuestionType.DateQuestion:
                    case QuestionType.NumericQuestion:
                    case QuestionType.DecimalQuestion:
                    case QuestionType.PickListQuestion:
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True only for the grid type and the two secondary grid types, so none of the nine types
        /// that HasMultipleViews accepts counts here.
        /// </summary>
        public bool HasSecondaryQuestions
        {
            get
            {
                switch (Type)
                {
                    case QuestionType.GridQuestion:
                    case QuestionType.SecondaryGridQuestion:
                    case QuestionType.SecondaryGridQuestion_UnlimitedRows:
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// A null FlagTypeId maps to FlagType.Unknown; any other number is cast as is, so an id
        /// with no named member comes back as that raw number.
        /// </summary>
        public FlagType FlagType
        {
            get
            {
                if (!FlagTypeId.HasValue) { return FlagType.Unknown; }
                return (FlagType)FlagTypeId.Value;
            }
        }
        /// <summary>
        /// A null id is treated as 0, and any number that is not a defined HyperlinkAssessmentMode,
        /// say 99, returns Unknown instead of an out-of-range value. Whether 0 itself returns
        /// Unknown depends on whether the enum defines 0.
        /// </summary>
        public HyperlinkAssessmentMode TargetAssessmentMode
        {
            get
            {
                if (!Enum.IsDefined(typeof(HyperlinkAssessmentMode), TargetAssessmentModeId.GetValueOrDefault(0)))
                {
                    return HyperlinkAssessmentMode.Unknown;
                }
                return (HyperlinkAssessmentMode)TargetAssessmentModeId.GetValueOrDefault(0);
            }
        }
        /// <summary>
        /// Null becomes 0 and the cast is unchecked, so an undefined id passes through as a raw
        /// number.
        /// </summary>
        public ShortAnswerFormatType ShortAnswerFormat { get { return (ShortAnswerFormatType)ShortAnswerFormatTypeId.GetValueOrDefault(0); } }
        /// <summary>
        /// Compares against the zero value of the enum, which TargetAssessmentMode yields for a
        /// null id when 0 is a defined member; an undefined id yields Unknown, which reaches the
        /// Active branch only if Unknown itself is 0.
        /// </summary>
        public HyperlinkAssessmentMode GetTargetAssessmentMode()
        {
            // unset value defaults to 'active documents'
            if (TargetAssessmentMode == 0)
            {
                return HyperlinkAssessmentMode.Active;
            }
            return TargetAssessmentMode;
        }
        /// <summary>
        /// Null TableDisplayId becomes 0 through GetValueOrDefault, and the cast does not check
        /// that the number names a GridDisplay member.
        /// </summary>
        public GridDisplay GridDisplay
        {
            get
            {
                return (GridDisplay)TableDisplayId.GetValueOrDefault();
            }
        }

        #region "Cache"
        /// <summary>
        /// The cache name is the question text, even though StoreByName reports false.
        /// </summary>
        public string Name
        {
            get { return this.Question; }
        }
        /// <summary>
        /// All three Store flags are false, so the cache members report no storage by name, by the
        /// first group id or by the second.
        /// </summary>
        public bool StoreByName
        {
            get { return false; }
        }
        public bool StoreByGroupId1
        {
            get { return false; }
        }
        /// <summary>
        /// Returns the entity's own DataId even though StoreByGroupId1 is false, while
        /// CacheGroupId2 is always Guid.Empty.
        /// </summary>
        public Guid CacheGroupId1
        {
            get { return this.DataId; }
        }
        public bool StoreByGroupId2
        {
            get { return false; }
        }
        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }
        public string GroupId1Field
        {
            get { return ""; }
        }
        public string GroupId2Field
        {
            get { return ""; }
        }
        public string CacheNameField
        {
            get { return ""; }
        }

        /// <summary>
        /// Serialize the QuestionCatalogue object for storing in cache
        /// </summary>
        public string Serialize()
        {
            return Serializer.Serialize(this, true);
        }
        #endregion

        /// <summary>
        /// Parses SecondaryQuestionsJson on the first read while the backing field is null and
        /// keeps the list, so later reads return that same list even if the string changes. If the
        /// string fails IsNotEmpty, or its JSON is the literal null, an empty list is stored
        /// instead, so the getter never returns null; malformed JSON throws from JsonConvert on
        /// every read, since nothing is stored.
        /// </summary>
        public List<Guid> SecondaryQuestionIds
        {
            get
            {
                if (_SecondaryQuestionIds == null && SecondaryQuestionsJson.IsNotEmpty())
                {
                    _SecondaryQuestionIds = JsonConvert.DeserializeObject<List<Guid>>(SecondaryQuestionsJson);
                }
                if (_SecondaryQuestionIds == null)
                {
                    _SecondaryQuestionIds = new List<Guid>();
                }
                return _SecondaryQuestionIds;
            }
            // Assigning a list replaces the cached one without touching SecondaryQuestionsJson;
            // assigning null makes the next read parse the string again.
            set
            {
                _SecondaryQuestionIds = value;
            }
        }
        /// <summary>
        /// Same lazy parse as SecondaryQuestionIds, applied to PrimaryQuestionsJson; a string
        /// holding a JSON array of two Guids yields a two-element list on first read, and that same
        /// list object is returned afterwards.
        /// </summary>
        public List<Guid> PrimaryQuestionIds
        {
            get
            {
                if (_PrimaryQuestionIds == null && PrimaryQuestionsJson.IsNotEmpty())
                {
                    _PrimaryQuestionIds = JsonConvert.DeserializeObject<List<Guid>>(PrimaryQuestionsJson);
                }
                if (_PrimaryQuestionIds == null)
                {
                    _PrimaryQuestionIds = new List<Guid>();
                }
                return _PrimaryQuestionIds;
            }
            set
            {
                _PrimaryQuestionIds = value;
            }
        }
        /// <summary>
        /// Same pattern for QuestionViewsJson; the list returned is the stored one, so adding to it
        /// changes what later reads see but leaves QuestionViewsJson, and therefore ToBusinessData,
        /// unchanged.
        /// </summary>
        public List<Guid> QuestionViewIds
        {
            get
            {
                if (_QuestionViewIds == null && QuestionViewsJson.IsNotEmpty())
                {
                    _QuestionViewIds = JsonConvert.DeserializeObject<List<Guid>>(QuestionViewsJson);
                }
                if (_QuestionViewIds == null)
                {
                    _QuestionViewIds = new List<Guid>();
                }
                return _QuestionViewIds;
            }
            set
            {
                _QuestionViewIds = value;
            }
        }
        /// <summary>
        /// Same pattern for OptionSetValuesJson, including the empty-list fallback and the fresh
        /// parse after the setter assigns null.
        /// </summary>
        public List<Guid> OptionSetValueIds
        {
            get
            {
                if (_OptionSetValueIds == null && OptionSetValuesJson.IsNotEmpty())
                {
                    _OptionSetValueIds = JsonConvert.DeserializeObject<List<Guid>>(OptionSetValuesJson);
                }
                if (_OptionSetValueIds == null)
                {
                    _OptionSetValueIds = new List<Guid>();
                }
                return _OptionSetValueIds;
            }
            set
            {
                _OptionSetValueIds = value;
            }
        }
        /// <summary>
        /// Same pattern for TableQuestionCellsJson; SetValue replacing the string after a first
        /// read does not refresh this list unless the backing field is reset to null through the
        /// setter.
        /// </summary>
        public List<Guid> TableQuestionCellIds
        {
            get
            {
                if (_TableQuestionCellIds == null && TableQuestionCellsJson.IsNotEmpty())
                {
                    _TableQuestionCellIds = JsonConvert.DeserializeObject<List<Guid>>(TableQuestionCellsJson);
                }
                if (_TableQuestionCellIds == null)
                {
                    _TableQuestionCellIds = new List<Guid>();
                }
                return _TableQuestionCellIds;
            }
            set
            {
                _TableQuestionCellIds = value;
            }
        }

        #endregion
    }
}
