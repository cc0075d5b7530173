/*
 * Maps one row of the document table to a typed, cacheable entity and back. Rows come in field by
 * field through SetValue, which matches the lowercased column name and casts the boxed value onto
 * the matching nullable property. They go out through ToBusinessData, which copies the same
 * properties into a DocumentRecord under the same keys. The two query builders select the column
 * list that DocumentRecord supplies, either for one id or for all rows with inactive ones
 * optionally left out. Four JSON text columns hold lists of ids that the list properties parse
 * lazily and cache in private fields, and groups of styling columns are folded into PrintFormat
 * objects with fixed default sizes.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JsonSerializer = LorvoVia.Foundation.Helpers.JsonSerializer;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// With DataContract on the class, DataContractSerializer writes only members marked
    /// DataMember. So the four JSON text properties, which carry JsonProperty and XmlIgnore
    /// instead, and the private id-list caches are not in the data contract. XmlSerializer also
    /// skips the JSON text properties because of XmlIgnore, while Json.NET includes them through
    /// JsonProperty.
    /// </summary>
    [DataContract, Serializable]
    public class Document : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {

        /// <summary>
        /// The database table name
        /// </summary>
        public const string DatabaseTableName = "document";
        /// <summary>
        /// The database primary key name
        /// </summary>
        public const string DatabasePrimaryKeyName = "documentid";
        /// <summary>
        /// The primary field name
        /// </summary>
        public const string PrimaryFieldName = "name";


        /// <summary>
        /// Cache behind SectionIds, filled from SectionsJson on first read; null means not yet
        /// parsed, so the next read of SectionIds parses again.
        /// </summary>
        private List<Guid> _SectionIds;
        /// <summary>
        /// Cache behind IdentifierIds, filled from IdentifiersJson; null means not yet parsed.
        /// </summary>
        private List<Guid> _IdentifierIds;
        /// <summary>
        /// Cache behind SectionPrintSettingIds, filled from SectionPrintSettingsJson; null means
        /// not yet parsed.
        /// </summary>
        private List<Guid> _SectionPrintSettingIds;
        /// <summary>
        /// Cache behind RuleIds, filled from RulesJson; null means not yet parsed.
        /// </summary>
        private List<Guid> _RuleIds;

        /// <summary>
        /// Initializes a new instance of the <see cref="Document"/> class.
        /// </summary>
        public Document() : base(DatabaseTableName, DatabasePrimaryKeyName) { }



        /// <summary>
        /// Every column property is nullable, so a column that SetValue never received, or received
        /// as null, reads as null rather than a type default; the PrintFormat and enum properties
        /// further down supply their own defaults through GetValueOrDefault or HasValue.
        /// </summary>
        [DataMember]
        public Boolean? AllowFormStatusCloning { get; set; }

        [DataMember]
        public Int32? AnswerFontSizeId { get; set; }

        [DataMember]
        public Boolean? AutomaticallyCloseOnCompletion { get; set; }

        /// <summary>
        /// Read through Availability, which treats null as 2 before casting.
        /// </summary>
        [DataMember]
        public Int32? AvailabilityId { get; set; }

        [DataMember]
        public Boolean? AvailableInMobile { get; set; }

        [DataMember]
        public Guid? CarePlanNeedDomainId { get; set; }

        [DataMember]
        public Boolean? CaseClosureBeforeFormCompletedClosedDate { get; set; }

        [DataMember]
        public Boolean? CommentBold { get; set; }

        [DataMember]
        public Int32? CommentFontSizeId { get; set; }

        [DataMember]
        public Boolean? CommentItalic { get; set; }

        [DataMember]
        public Boolean? CommentUnderline { get; set; }

        [DataMember]
        public Boolean? CompletionDateAllowedBeforeStartDate { get; set; }

        [DataMember]
        public Int32? DaysToComplete { get; set; }

        [DataMember]
        public Boolean? DisableAutoSave { get; set; }

        [DataMember]
        public Boolean? DisplayPageNumber { get; set; }

        [DataMember]
        public Guid? DocumentCategoryId { get; set; }

        [DataMember]
        public Guid? DocumentNameLocalizedStringId { get; set; }

        [DataMember]
        public Guid? DocumentTypeId { get; set; }

        [DataMember]
        public Boolean? DoesNotRequireManagerSignOff { get; set; }

        [DataMember]
        public Guid? EdmsDocumentSubTypeId { get; set; }

        [DataMember]
        public Guid? EdmsDocumentTypeId { get; set; }

        [DataMember]
        public Boolean? EnableReporting { get; set; }

        /// <summary>
        /// Paired with FontStyleIdName further down, which neither SetValue nor ToBusinessData
        /// touches.
        /// </summary>
        [DataMember]
        public Int32? FontStyleId { get; set; }

        /// <summary>
        /// JSON text behind IdentifierIds. Json.NET includes it through JsonProperty, XmlSerializer
        /// skips it, and without DataMember it stays out of the data contract.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string IdentifiersJson { get; set; }

        [DataMember]
        public Boolean? Inactive { get; set; }

        [DataMember]
        public Int32? InstructionBackgroundColorId { get; set; }

        [DataMember]
        public Boolean? InstructionBold { get; set; }

        [DataMember]
        public Int32? InstructionFontColorId { get; set; }

        [DataMember]
        public Int32? InstructionFontSizeId { get; set; }

        [DataMember]
        public Boolean? InstructionItalic { get; set; }

        [DataMember]
        public Boolean? InstructionUnderline { get; set; }

        [DataMember]
        public Boolean? IsReportingTableInSync { get; set; }

        /// <summary>
        /// SetValue unboxes this straight to DateTime?, so the incoming value has to be a boxed
        /// DateTime; a string or another date type throws InvalidCastException.
        /// </summary>
        [DataMember]
        public DateTime? LastUpgradedOn { get; set; }

        [DataMember]
        public Boolean? MultipleOpenFormsAllowed { get; set; }

        /// <summary>
        /// Name is the column that PrimaryFieldName holds.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Int32? PrimaryQuestionBackgroundColorId { get; set; }

        [DataMember]
        public Boolean? PrimaryQuestionBold { get; set; }

        [DataMember]
        public Int32? PrimaryQuestionFontColorId { get; set; }

        [DataMember]
        public Int32? PrimaryQuestionFontSizeId { get; set; }

        [DataMember]
        public Boolean? PrimaryQuestionItalic { get; set; }

        [DataMember]
        public Boolean? PrimaryQuestionUnderline { get; set; }

        [DataMember]
        public Guid? ProtectiveMarkingSchemeId { get; set; }

        [DataMember]
        public Boolean? QuestionBold { get; set; }

        [DataMember]
        public Int32? QuestionFontSizeId { get; set; }

        [DataMember]
        public Boolean? QuestionItalic { get; set; }

        /// <summary>
        /// Backs QuestionNumbering, which reads .Value and so needs this set.
        /// </summary>
        [DataMember]
        public Int32? QuestionNumberingId { get; set; }

        [DataMember]
        public Int32? QuestionSubHeadingFontSizeId { get; set; }

        [DataMember]
        public Boolean? QuestionUnderline { get; set; }

        [DataMember]
        public Boolean? RecordAssessmentFactor { get; set; }

        [DataMember]
        public DateTime? ReportingLastSyncDateTime { get; set; }

        /// <summary>
        /// SetValue assigns this with a (string) cast, so a non-string value for the column throws
        /// InvalidCastException.
        /// </summary>
        [DataMember]
        public String ReportingTableName { get; set; }

        [DataMember]
        public Boolean? ResponsibleUserSelfSignOffAllowed { get; set; }

        [DataMember]
        public Boolean? ReviewDateAllowedBeforeStartDate { get; set; }

        [DataMember]
        public Int32? RuleEvents { get; set; }

        /// <summary>
        /// JSON text behind RuleIds; it is parsed only while the RuleIds cache is null.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string RulesJson { get; set; }

        /// <summary>
        /// Has no parsed list property here; it travels as text only, through SetValue and
        /// ToBusinessData.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string ScriptFilesJson { get; set; }

        /// <summary>
        /// Null here makes SDEMappingMode report Unknown.
        /// </summary>
        [DataMember]
        public Int32? SDEMappingModeId { get; set; }

        [DataMember]
        public Boolean? SectionBold { get; set; }

        [DataMember]
        public Int32? SectionFontColorId { get; set; }

        [DataMember]
        public Int32? SectionFontSizeId { get; set; }

        [DataMember]
        public Int32? SectionHeadingBackgroundColorId { get; set; }

        [DataMember]
        public Boolean? SectionItalic { get; set; }

        /// <summary>
        /// JSON text behind SectionPrintSettingIds, with the same serializer attributes as the
        /// other JSON columns.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string SectionPrintSettingsJson { get; set; }

        /// <summary>
        /// JSON text behind SectionIds, with the same serializer attributes as the other JSON
        /// columns.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string SectionsJson { get; set; }

        [DataMember]
        public Boolean? SectionUnderline { get; set; }

        [DataMember]
        public Boolean? SignOffDateAllowedBeforeCaseDate { get; set; }

        [DataMember]
        public Boolean? SignOffDateAllowedBeforeCompletion { get; set; }

        [DataMember]
        public Boolean? SignOffDateAllowedBeforeStartDate { get; set; }

        [DataMember]
        public String SnomedCTId { get; set; }

        [DataMember]
        public Boolean? StartDateallowedBeforeCaseStartDate { get; set; }

        [DataMember]
        public Int32? StatusId { get; set; }

        [DataMember]
        public Boolean? SubHeadingBold { get; set; }

        [DataMember]
        public Boolean? SubHeadingItalic { get; set; }

        [DataMember]
        public Boolean? SubHeadingUnderline { get; set; }

        [DataMember]
        public Boolean? SyncQuestionIds { get; set; }

        /// <summary>
        /// Index into Colors that WordTableBorderColor uses when TableBorderColorIdCode is empty.
        /// </summary>
        [DataMember]
        public Int32? TableBorderColorId { get; set; }

        [DataMember]
        public Int32? TableHeaderBackgroundColorId { get; set; }

        [DataMember]
        public Boolean? TableHeaderBold { get; set; }

        [DataMember]
        public Int32? TableHeaderFontColorId { get; set; }

        [DataMember]
        public Int32? TableHeaderFontSizeId { get; set; }

        [DataMember]
        public Boolean? TableHeaderItalic { get; set; }

        [DataMember]
        public Boolean? TableHeaderUnderline { get; set; }

        [DataMember]
        public Int32? TypeOfDaysId { get; set; }

        /// <summary>
        /// SetValue unboxes this as Decimal?, so a boxed double or int for the column throws
        /// InvalidCastException rather than converting.
        /// </summary>
        [DataMember]
        public Decimal? Version { get; set; }

        /// <summary>
        /// Builds the single-row fetch: all columns from DocumentRecord.GetFieldNames, with an AND
        /// filter holding one condition, documentid equal to id. No inactive condition is added, so
        /// a document with Inactive set is still found by id, unlike the default of
        /// RetrieveMultipleQuery.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, DocumentRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new Query.DataFilter(Enums.LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, id, null);
            return query;
        }

        /// <summary>
        /// Builds a query over every column. Inactive rows are excluded unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, DocumentRecord.GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            // When includeInactive is true no Filter is assigned here, so the query adds no
            // condition of its own and keeps whatever filter DataQuery starts with.
            if (!includeInactive)
            {
                query.Filter = new Query.DataFilter(Enums.LogicalOperator.And);
                // The column name is a literal here; it matches the lowercase key used for
                // Inactive in SetValue and ToBusinessData.
                query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, false, null);
            }
            return query;
        }

        /// <summary>
        /// Applies one column value to the matching property. Matching is on field.ToLower(), so a
        /// column name that differs from a case only in letter case still matches, and an unknown
        /// name falls through the switch and is ignored. Values are unboxed straight to the
        /// property type, so a boxed long for an Int32? column throws InvalidCastException instead
        /// of being converted.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns before the switch, so it never clears a property: on a reused
            // instance the earlier value stays, and on a new one the property stays null.
            if (value == null) { return; }

            switch (field.ToLower())
            {


                case "allowformstatuscloning":
                    this.AllowFormStatusCloning = (Boolean?)value;
                    break;
                case "answerfontsizeid":
                    this.AnswerFontSizeId = (Int32?)value;
                    break;
                case "automaticallycloseoncompletion":
                    this.AutomaticallyCloseOnCompletion = (Boolean?)value;
                    break;
                case "availabilityid":
                    this.AvailabilityId = (Int32?)value;
                    break;
                case "availableinmobile":
                    this.AvailableInMobile = (Boolean?)value;
                    break;
                case "careplanneeddomainid":
                    // Guid columns go through the inherited ToGuid instead of an unboxing cast;
                    // the Boolean, Int32, DateTime, Decimal and string columns get no such
                    // conversion.
                    this.CarePlanNeedDomainId = ToGuid(value);
                    break;
                case "caseclosurebeforeformcompletedcloseddate":
                    this.CaseClosureBeforeFormCompletedClosedDate = (Boolean?)value;
                    break;
                case "commentbold":
                    this.CommentBold = (Boolean?)value;
                    break;
                case "commentfontsizeid":
                    this.CommentFontSizeId = (Int32?)value;
                    break;
                case "commentitalic":
                    this.CommentItalic = (Boolean?)value;
                    break;
                case "commentunderline":
                    this.CommentUnderline = (Boolean?)value;
                    break;
                case "completiondateallowedbeforestartdate":
                    this.CompletionDateAllowedBeforeStartDate = (Boolean?)value;
                    break;
                case "daystocomplete":
                    this.DaysToComplete = (Int32?)value;
                    break;
                case "disableautosave":
                    this.DisableAutoSave = (Boolean?)value;
                    break;
                case "displaypagenumber":
                    this.DisplayPageNumber = (Boolean?)value;
                    break;
                case "documentcategoryid":
                    this.DocumentCategoryId = ToGuid(value);
                    break;
                case "documentnamelocalizedstringid":
                    this.DocumentNameLocalizedStringId = ToGuid(value);
                    break;
                case "documenttypeid":
                    this.DocumentTypeId = ToGuid(value);
                    break;
                case "doesnotrequiremanagersignoff":
                    this.DoesNotRequireManagerSignOff = (Boolean?)value;
                    break;
                case "edmsdocumentsubtypeid":
                    this.EdmsDocumentSubTypeId = ToGuid(value);
                    break;
                case "edmsdocumenttypeid":
                    this.EdmsDocumentTypeId = ToGuid(value);
                    break;
                case "enablereporting":
                    this.EnableReporting = (Boolean?)value;
                    break;
                case "fontstyleid":
                    this.FontStyleId = (Int32?)value;
                    break;
                // The JSON columns are stored as text only and the id caches are not reset here,
                // so a list that has already been read keeps its old contents after new JSON is
                // applied.
                case "identifiersjson":
                    this.IdentifiersJson = (string)value;
                    break;
                case "inactive":
                    this.Inactive = (Boolean?)value;
                    break;
                case "instructionbackgroundcolorid":
                    this.InstructionBackgroundColorId = (Int32?)value;
                    break;
                case "instructionbold":
                    this.InstructionBold = (Boolean?)value;
                    break;
                case "instructionfontcolorid":
                    this.InstructionFontColorId = (Int32?)value;
                    break;
                case "instructionfontsizeid":
                    this.InstructionFontSizeId = (Int32?)value;
                    break;
                case "instructionitalic":
                    this.InstructionItalic = (Boolean?)value;
                    break;
                case "instructionunderline":
                    this.InstructionUnderline = (Boolean?)value;
                    break;
                case "isreportingtableinsync":
                    this.IsReportingTableInSync = (Boolean?)value;
                    break;
                case "lastupgradedon":
                    this.LastUpgradedOn = (DateTime?)value;
                    break;
                case "multipleopenformsallowed":
                    this.MultipleOpenFormsAllowed = (Boolean?)value;
                    break;
                case "name":
                    this.Name = (string)value;
                    break;
                case "primaryquestionbackgroundcolorid":
                    this.PrimaryQuestionBackgroundColorId = (Int32?)value;
                    break;
                case "primaryquestionbold":
                    this.PrimaryQuestionBold = (Boolean?)value;
                    break;
                case "primaryquestionfontcolorid":
                    this.PrimaryQuestionFontColorId = (Int32?)value;
                    break;
                case "primaryquestionfontsizeid":
                    this.PrimaryQuestionFontSizeId = (Int32?)value;
                    break;
                case "primaryquestionitalic":
                    this.PrimaryQuestionItalic = (Boolean?)value;
                    break;
                case "primaryquestionunderline":
                    this.PrimaryQuestionUnderline = (Boolean?)value;
                    break;
                case "protectivemarkingschemeid":
                    this.ProtectiveMarkingSchemeId = ToGuid(value);
                    break;
                case "questionbold":
                    this.QuestionBold = (Boolean?)value;
                    break;
                case "questionfontsizeid":
                    this.QuestionFontSizeId = (Int32?)value;
                    break;
                case "questionitalic":
                    this.QuestionItalic = (Boolean?)value;
                    break;
                case "questionnumberingid":
                    this.QuestionNumberingId = (Int32?)value;
                    break;
                case "questionsubheadingfontsizeid":
                    this.QuestionSubHeadingFontSizeId = (Int32?)value;
                    break;
                case "questionunderline":
                    this.QuestionUnderline = (Boolean?)value;
                    break;
                case "recordassessmentfactor":
                    this.RecordAssessmentFactor = (Boolean?)value;
                    break;
                case "reportinglastsyncdatetime":
                    this.ReportingLastSyncDateTime = (DateTime?)value;
                    break;
                case "reportingtablename":
                    this.ReportingTableName = (string)value;
                    break;
                case "responsibleuserselfsignoffallowed":
                    this.ResponsibleUserSelfSignOffAllowed = (Boolean?)value;
                    break;
                case "reviewdateallowedbeforestartdate":
                    this.ReviewDateAllowedBeforeStartDate = (Boolean?)value;
                    break;
                case "ruleevents":
                    this.RuleEvents = (Int32?)value;
                    break;
                case "rulesjson":
                    this.RulesJson = (string)value;
                    break;
                case "scriptfilesjson":
                    this.ScriptFilesJson = (string)value;
                    break;
                case "sdemappingmodeid":
                    this.SDEMappingModeId = (Int32?)value;
                    break;
                case "sectionbold":
                    this.SectionBold = (Boolean?)value;
                    break;
                case "sectionfontcolorid":
                    this.SectionFontColorId = (Int32?)value;
                    break;
                case "sectionfontsizeid":
                    this.SectionFontSizeId = (Int32?)value;
                    break;
                case "sectionheadingbackgroundcolorid":
                    this.SectionHeadingBackgroundColorId = (Int32?)value;
                    break;
                case "sectionitalic":
                    this.SectionItalic = (Boolean?)value;
                    break;
                case "sectionprintsettingsjson":
                    this.SectionPrintSettingsJson = (string)value;
                    break;
                case "sectionsjson":
                    this.SectionsJson = (string)value;
                    break;
                case "sectionunderline":
                    this.SectionUnderline = (Boolean?)value;
                    break;
                case "signoffdateallowedbeforecasedate":
                    this.SignOffDateAllowedBeforeCaseDate = (Boolean?)value;
                    break;
                case "signoffdateallowedbeforecompletion":
                    this.SignOffDateAllowedBeforeCompletion = (Boolean?)value;
                    break;
                case "signoffdateallowedbeforestartdate":
                    this.SignOffDateAllowedBeforeStartDate = (Boolean?)value;
                    break;
                case "snomedctid":
                    this.SnomedCTId = (string)value;
                    break;
                case "startdateallowedbeforecasestartdate":
                    this.StartDateallowedBeforeCaseStartDate = (Boolean?)value;
                    break;
                case "statusid":
                    this.StatusId = (Int32?)value;
                    break;
                case "subheadingbold":
                    this.SubHeadingBold = (Boolean?)value;
                    break;
                case "subheadingitalic":
                    this.SubHeadingItalic = (Boolean?)value;
                    break;
                case "subheadingunderline":
                    this.SubHeadingUnderline = (Boolean?)value;
                    break;
                case "syncquestionids":
                    this.SyncQuestionIds = (Boolean?)value;
                    break;
                case "tablebordercolorid":
                    this.TableBorderColorId = (Int32?)value;
                    break;
                case "tableheaderbackgroundcolorid":
                    this.TableHeaderBackgroundColorId = (Int32?)value;
                    break;
                case "tableheaderbold":
                    this.TableHeaderBold = (Boolean?)value;
                    break;
                case "tableheaderfontcolorid":
                    this.TableHeaderFontColorId = (Int32?)value;
                    break;
                case "tableheaderfontsizeid":
                    this.TableHeaderFontSizeId = (Int32?)value;
                    break;
                case "tableheaderitalic":
                    this.TableHeaderItalic = (Boolean?)value;
                    break;
                case "tableheaderunderline":
                    this.TableHeaderUnderline = (Boolean?)value;
                    break;
                case "typeofdaysid":
                    this.TypeOfDaysId = (Int32?)value;
                    break;
                case "version":
                    this.Version = (Decimal?)value;
                    break;
                // The key column sets both DataId and Id; ToBusinessData reads DataId and
                // CacheGroupId1 reads Id. The result of ToGuid is taken with .Value, so this case
                // expects ToGuid to produce a Guid for the value it is given.
                case "documentid":
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;

            }
        }

        /// <summary>
        /// Copies every property that SetValue maps into a new DocumentRecord under the same
        /// lowercase keys, so a row read through SetValue writes back with the same columns. Null
        /// properties are written as null entries rather than left out. The result is cast with as,
        /// so asking for a T that a DocumentRecord cannot be converted to yields null instead of
        /// throwing.
        /// </summary>
        public override T ToBusinessData<T>()
        {

            DocumentRecord r = new DocumentRecord();

            r["allowformstatuscloning"] = this.AllowFormStatusCloning;

            r["answerfontsizeid"] = this.AnswerFontSizeId;

            r["automaticallycloseoncompletion"] = this.AutomaticallyCloseOnCompletion;

            r["availabilityid"] = this.AvailabilityId;

            r["availableinmobile"] = this.AvailableInMobile;

            r["careplanneeddomainid"] = this.CarePlanNeedDomainId;

            r["caseclosurebeforeformcompletedcloseddate"] = this.CaseClosureBeforeFormCompletedClosedDate;

            r["commentbold"] = this.CommentBold;

            r["commentfontsizeid"] = this.CommentFontSizeId;

            r["commentitalic"] = this.CommentItalic;

            r["commentunderline"] = this.CommentUnderline;

            r["completiondateallowedbeforestartdate"] = this.CompletionDateAllowedBeforeStartDate;

            r["daystocomplete"] = this.DaysToComplete;

            r["disableautosave"] = this.DisableAutoSave;

            r["displaypagenumber"] = this.DisplayPageNumber;

            r["documentcategoryid"] = this.DocumentCategoryId;

            r["documentnamelocalizedstringid"] = this.DocumentNameLocalizedStringId;

            r["documenttypeid"] = this.DocumentTypeId;

            r["doesnotrequiremanagersignoff"] = this.DoesNotRequireManagerSignOff;

            r["edmsdocumentsubtypeid"] = this.EdmsDocumentSubTypeId;

            r["edmsdocumenttypeid"] = this.EdmsDocumentTypeId;

            r["enablereporting"] = this.EnableReporting;

            r["fontstyleid"] = this.FontStyleId;

            r["identifiersjson"] = this.IdentifiersJson;

            r["inactive"] = this.Inactive;

            r["instructionbackgroundcolorid"] = this.InstructionBackgroundColorId;

            r["instructionbold"] = this.InstructionBold;

            r["instructionfontcolorid"] = this.InstructionFontColorId;

            r["instructionfontsizeid"] = this.InstructionFontSizeId;

            r["instructionitalic"] = this.InstructionItalic;

            r["instructionunderline"] = this.InstructionUnderline;

            r["isreportingtableinsync"] = this.IsReportingTableInSync;

            r["lastupgradedon"] = this.LastUpgradedOn;

            r["multipleopenformsallowed"] = this.MultipleOpenFormsAllowed;

            r["name"] = this.Name;

            r["primaryquestionbackgroundcolorid"] = this.PrimaryQuestionBackgroundColorId;

            r["primaryquestionbold"] = this.PrimaryQuestionBold;

            r["primaryquestionfontcolorid"] = this.PrimaryQuestionFontColorId;

            r["primaryquestionfontsizeid"] = this.PrimaryQuestionFontSizeId;

            r["primaryquestionitalic"] = this.PrimaryQuestionItalic;

            r["primaryquestionunderline"] = this.PrimaryQuestionUnderline;

            r["protectivemarkingschemeid"] = this.ProtectiveMarkingSchemeId;

            r["questionbold"] = this.QuestionBold;

            r["questionfontsizeid"] = this.QuestionFontSizeId;

            r["questionitalic"] = this.QuestionItalic;

            r["questionnumberingid"] = this.QuestionNumberingId;

            r["questionsubheadingfontsizeid"] = this.QuestionSubHeadingFontSizeId;

            r["questionunderline"] = this.QuestionUnderline;

            r["recordassessmentfactor"] = this.RecordAssessmentFactor;

            r["reportinglastsyncdatetime"] = this.ReportingLastSyncDateTime;

            r["reportingtablename"] = this.ReportingTableName;

            r["responsibleuserselfsignoffallowed"] = this.ResponsibleUserSelfSignOffAllowed;

            r["reviewdateallowedbeforestartdate"] = this.ReviewDateAllowedBeforeStartDate;

            r["ruleevents"] = this.RuleEvents;

            r["rulesjson"] = this.RulesJson;

            r["scriptfilesjson"] = this.ScriptFilesJson;

            r["sdemappingmodeid"] = this.SDEMappingModeId;

            r["sectionbold"] = this.SectionBold;

            r["sectionfontcolorid"] = this.SectionFontColorId;

            r["sectionfontsizeid"] = this.SectionFontSizeId;

            r["sectionheadingbackgroundcolorid"] = this.SectionHeadingBackgroundColorId;

            r["sectionitalic"] = this.SectionItalic;

            r["sectionprintsettingsjson"] = this.SectionPrintSettingsJson;

            r["sectionsjson"] = this.SectionsJson;

            r["sectionunderline"] = this.SectionUnderline;

            r["signoffdateallowedbeforecasedate"] = this.SignOffDateAllowedBeforeCaseDate;

            r["signoffdateallowedbeforecompletion"] = this.SignOffDateAllowedBeforeCompletion;

            r["signoffdateallowedbeforestartdate"] = this.SignOffDateAllowedBeforeStartDate;

            r["snomedctid"] = this.SnomedCTId;

            r["startdateallowedbeforecasestartdate"] = this.StartDateallowedBeforeCaseStartDate;

            r["statusid"] = this.StatusId;

            r["subheadingbold"] = this.SubHeadingBold;

            r["subheadingitalic"] = this.SubHeadingItalic;

            r["subheadingunderline"] = this.SubHeadingUnderline;

            r["syncquestionids"] = this.SyncQuestionIds;

            r["tablebordercolorid"] = this.TableBorderColorId;

            r["tableheaderbackgroundcolorid"] = this.TableHeaderBackgroundColorId;

            r["tableheaderbold"] = this.TableHeaderBold;

            r["tableheaderfontcolorid"] = this.TableHeaderFontColorId;

            r["tableheaderfontsizeid"] = this.TableHeaderFontSizeId;

            r["tableheaderitalic"] = this.TableHeaderItalic;

            r["tableheaderunderline"] = this.TableHeaderUnderline;

            r["typeofdaysid"] = this.TypeOfDaysId;

            r["version"] = this.Version;

            // The key is written only when DataId is not Guid.Empty; a document created with the
            // constructor and never given a documentid through SetValue yields a record with no
            // documentid entry.
            if (this.DataId != Guid.Empty)
            {
                r["documentid"] = this.DataId;
            }

            return r as T;

        }

        /// <summary>
        /// Casts the stored number to QuestionNumbering; reading it while QuestionNumberingId is
        /// null throws InvalidOperationException from .Value.
        /// </summary>
        public QuestionNumbering QuestionNumbering { get { return (QuestionNumbering)this.QuestionNumberingId.Value; } }

        /// <summary>
        /// Null maps to SDEMappingMode.Unknown; any other number is cast as it stands, even one
        /// with no named member in the enum.
        /// </summary>
        public SDEMappingMode SDEMappingMode { get { return this.SDEMappingModeId.HasValue ? (SDEMappingMode)this.SDEMappingModeId.Value : SDEMappingMode.Unknown; } }

        /// <summary>
        /// A null AvailabilityId is read as 2 before the cast, so an unset value gives the
        /// DocumentAvailability member whose value is 2.
        /// </summary>
        public DocumentAvailability Availability { get { return (DocumentAvailability)this.AvailabilityId.GetValueOrDefault(2); } }

        /// <summary>
        /// Display names and codes for the colour ids. They have no case in SetValue and no key in
        /// ToBusinessData, so only code outside those two methods fills them; the PrintFormat
        /// properties and WordTableBorderColor copy them out.
        /// </summary>
        [DataMember]
        public string SectionHeadingBackgroundColorIdName { get; set; }

        [DataMember]
        public string SectionHeadingBackgroundColorIdCode { get; set; }

        [DataMember]
        public string SectionFontColorIdName { get; set; }

        [DataMember]
        public string SectionFontColorIdCode { get; set; }

        [DataMember]
        public string PrimaryQuestionBackgroundColorIdName { get; set; }

        [DataMember]
        public string PrimaryQuestionBackgroundColorIdCode { get; set; }

        [DataMember]
        public string PrimaryQuestionFontColorIdName { get; set; }

        [DataMember]
        public string PrimaryQuestionFontColorIdCode { get; set; }

        [DataMember]
        public string TableHeaderBackgroundColorIdName { get; set; }

        [DataMember]
        public string TableHeaderBackgroundColorIdCode { get; set; }

        [DataMember]
        public string TableHeaderFontColorIdName { get; set; }

        [DataMember]
        public string TableHeaderFontColorIdCode { get; set; }

        [DataMember]
        public string InstructionBackgroundColorIdName { get; set; }

        [DataMember]
        public string InstructionBackgroundColorIdCode { get; set; }

        [DataMember]
        public string InstructionFontColorIdName { get; set; }

        [DataMember]
        public string InstructionFontColorIdCode { get; set; }

        /// <summary>
        /// The table border colour has only a code, no name; WordTableBorderColor prefers it over
        /// the Colors lookup.
        /// </summary>
        [DataMember]
        public string TableBorderColorIdCode { get; set; }

        [DataMember]
        public string FontStyleIdName { get; set; }

        /// <summary>
        /// Parses SectionsJson into ids on first read and caches the list in _SectionIds. Later
        /// reads return that same list object, so a caller adding to it changes the cached list,
        /// but neither the getter nor the setter ever writes SectionsJson back. For example, a JSON
        /// array holding one Guid yields a one-element list, and assigning null through the setter
        /// makes the next read parse SectionsJson again.
        /// </summary>
        public List<Guid> SectionIds
        {
            get
            {
                if (_SectionIds == null && this.SectionsJson.IsNotEmpty())
                {
                    // JsonSerializer is the LorvoVia Foundation helper aliased in the usings, not
                    // the Newtonsoft type of the same name.
                    _SectionIds = JsonSerializer.Deserialize<List<Guid>>(this.SectionsJson);
                }

                // Covers both empty JSON and a null deserialization result, so the getter never
                // returns null.
                if (_SectionIds == null)
                {
                    _SectionIds = new List<Guid>();
                }

                return _SectionIds;
            }
            set
            {
                _SectionIds = value;
            }
        }

        /// <summary>
        /// Same lazy parse-and-cache steps as SectionIds, over IdentifiersJson and _IdentifierIds;
        /// a new list assigned here does not change IdentifiersJson.
        /// </summary>
        public List<Guid> IdentifierIds
        {
            get
            {
                if (_IdentifierIds == null && this.IdentifiersJson.IsNotEmpty())
                {
                    _IdentifierIds = JsonSerializer.Deserialize<List<Guid>>(this.IdentifiersJson);
                }

                if (_IdentifierIds == null)
                {
                    _IdentifierIds = new List<Guid>();
                }

                return _IdentifierIds;
            }
            set
            {
                _IdentifierIds = value;
            }
        }

        /// <summary>
        /// Same lazy parse-and-cache steps as SectionIds, over SectionPrintSettingsJson and
        /// _SectionPrintSettingIds.
        /// </summary>
        public List<Guid> SectionPrintSettingIds
        {
            get
            {
                if (_SectionPrintSettingIds == null && this.SectionPrintSettingsJson.IsNotEmpty())
                {
                    _SectionPrintSettingIds = JsonSerializer.Deserialize<List<Guid>>(this.SectionPrintSettingsJson);
                }

                if (_SectionPrintSettingIds == null)
                {
                    _SectionPrintSettingIds = new List<Guid>();
                }

                return _SectionPrintSettingIds;
            }
            set
            {
                _SectionPrintSettingIds = value;
            }
        }

        public List<Guid> RuleIds
        {
            get
            {
                // Once _RuleIds is filled, a later change to RulesJson, including one made through
                // SetValue, is not seen until RuleIds is set to null.
                if (_RuleIds == null && this.RulesJson.IsNotEmpty())
                {
                    _RuleIds = JsonSerializer.Deserialize<List<Guid>>(this.RulesJson);
                }

                if (_RuleIds == null)
                {
                    _RuleIds = new List<Guid>();
                }

                return _RuleIds;
            }
            set
            {
                _RuleIds = value;
            }
        }

        /// <summary>
        /// Each PrintFormat property builds a new object on every read, so changing the returned
        /// object does not change the document. Comments carry no colours here; the stored number
        /// goes straight into FontSize, 10 when null, and bold, italic and underline default to
        /// false.
        /// </summary>
        public PrintFormat CommentLabelFormat
        {
            get
            {
                return new PrintFormat()
                {
                    FontSize = this.CommentFontSizeId.GetValueOrDefault(10),
                    Bold = this.CommentBold.GetValueOrDefault(false),
                    Italic = this.CommentItalic.GetValueOrDefault(false),
                    Underline = this.CommentUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// Section headings default to font size 14, larger than the 12 used by the question-level
        /// formats. Colour ids become 0 when null, and the names and codes are copied as they are,
        /// possibly null. Example: with every section column null the result has FontSize 14, both
        /// colours 0, and all three styles false.
        /// </summary>
        public PrintFormat SectionFormat
        {
            get
            {
                return new PrintFormat()
                {
                    BackGroundColor = this.SectionHeadingBackgroundColorId.GetValueOrDefault(),
                    BackGroundColorName = this.SectionHeadingBackgroundColorIdName,
                    BackGroundColorCode = this.SectionHeadingBackgroundColorIdCode,
                    Bold = this.SectionBold.GetValueOrDefault(false),
                    FontColor = this.SectionFontColorId.GetValueOrDefault(),
                    FontColorName = this.SectionFontColorIdName,
                    FontColorCode = this.SectionFontColorIdCode,
                    FontSize = this.SectionFontSizeId.GetValueOrDefault(14),
                    Italic = this.SectionItalic.GetValueOrDefault(false),
                    Underline = this.SectionUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// Ordinary questions carry no colours; FontSize defaults to 12.
        /// </summary>
        public PrintFormat QuestionFormat
        {
            get
            {
                return new PrintFormat()
                {
                    Bold = this.QuestionBold.GetValueOrDefault(false),
                    FontSize = this.QuestionFontSizeId.GetValueOrDefault(12),
                    Italic = this.QuestionItalic.GetValueOrDefault(false),
                    Underline = this.QuestionUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// Sub-headings take their size from QuestionSubHeadingFontSizeId, default 12, and their
        /// styles from the SubHeading flags; no colours are set.
        /// </summary>
        public PrintFormat SubHeadingFormat
        {
            get
            {
                return new PrintFormat()
                {
                    Bold = this.SubHeadingBold.GetValueOrDefault(false),
                    FontSize = this.QuestionSubHeadingFontSizeId.GetValueOrDefault(12),
                    Italic = this.SubHeadingItalic.GetValueOrDefault(false),
                    Underline = this.SubHeadingUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// Same shape as SectionFormat, built from the PrimaryQuestion columns with a default size
        /// of 12.
        /// </summary>
        public PrintFormat PrimaryQuestionFormat
        {
            get
            {
                return new PrintFormat()
                {
                    BackGroundColor = this.PrimaryQuestionBackgroundColorId.GetValueOrDefault(),
                    BackGroundColorName = this.PrimaryQuestionBackgroundColorIdName,
                    BackGroundColorCode = this.PrimaryQuestionBackgroundColorIdCode,
                    Bold = this.PrimaryQuestionBold.GetValueOrDefault(false),
                    FontColor = this.PrimaryQuestionFontColorId.GetValueOrDefault(),
                    FontColorName = this.PrimaryQuestionFontColorIdName,
                    FontColorCode = this.PrimaryQuestionFontColorIdCode,
                    FontSize = this.PrimaryQuestionFontSizeId.GetValueOrDefault(12),
                    Italic = this.PrimaryQuestionItalic.GetValueOrDefault(false),
                    Underline = this.PrimaryQuestionUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// Built from the TableHeader columns, default size 12. The table border colour is not part
        /// of it and is exposed separately through WordTableBorderColor.
        /// </summary>
        public PrintFormat GridHeaderFormat
        {
            get
            {
                return new PrintFormat()
                {
                    BackGroundColor = this.TableHeaderBackgroundColorId.GetValueOrDefault(),
                    BackGroundColorName = this.TableHeaderBackgroundColorIdName,
                    BackGroundColorCode = this.TableHeaderBackgroundColorIdCode,
                    Bold = this.TableHeaderBold.GetValueOrDefault(false),
                    FontColor = this.TableHeaderFontColorId.GetValueOrDefault(),
                    FontColorName = this.TableHeaderFontColorIdName,
                    FontColorCode = this.TableHeaderFontColorIdCode,
                    FontSize = this.TableHeaderFontSizeId.GetValueOrDefault(12),
                    Italic = this.TableHeaderItalic.GetValueOrDefault(false),
                    Underline = this.TableHeaderUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// Same shape as SectionFormat, built from the Instruction columns with a default size of
        /// 12.
        /// </summary>
        public PrintFormat InstructionFormat
        {
            get
            {
                return new PrintFormat()
                {
                    BackGroundColor = this.InstructionBackgroundColorId.GetValueOrDefault(),
                    BackGroundColorName = this.InstructionBackgroundColorIdName,
                    BackGroundColorCode = this.InstructionBackgroundColorIdCode,
                    Bold = this.InstructionBold.GetValueOrDefault(false),
                    FontColor = this.InstructionFontColorId.GetValueOrDefault(),
                    FontColorName = this.InstructionFontColorIdName,
                    FontColorCode = this.InstructionFontColorIdCode,
                    FontSize = this.InstructionFontSizeId.GetValueOrDefault(12),
                    Italic = this.InstructionItalic.GetValueOrDefault(false),
                    Underline = this.InstructionUnderline.GetValueOrDefault(false)
                };
            }
        }

        /// <summary>
        /// ICacheData members: a document is not stored by name or by either group id, the
        /// field-name properties are empty strings, and CacheGroupId1 still returns the document's
        /// own Id.
        /// </summary>
        public bool StoreByName { get { return false; } }

        public bool StoreByGroupId1 { get { return false; } }

        /// <summary>
        /// Reads Id.Value, so it needs Id set, which the documentid case of SetValue does.
        /// </summary>
        public Guid CacheGroupId1 { get { return this.Id.Value; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }

        /// <summary>
        /// Resolves the table border colour to a colour string without '#', or the literal "auto".
        /// When the code is empty and the id, 0 if null, is below Colors.Length, the Colors entry
        /// at that index is used; otherwise a non-empty code is returned with '#' removed; failing
        /// both, the result is "auto". Examples: id null with no code gives Colors[0], "auto"; id 3
        /// with no code gives "FFC000"; code "#1F1F1F" gives "1F1F1F"; id 20 with no code gives
        /// "auto".
        /// </summary>
        public string WordTableBorderColor
        {
            get
            {   
                // The code is checked first, so a stored code overrides the table lookup even when
                // the id is in range.
                if(TableBorderColorIdCode.IsEmpty() && Colors.Length > TableBorderColorId.GetValueOrDefault())
                {
                    return Colors[TableBorderColorId.GetValueOrDefault()];
                }

                if (!TableBorderColorIdCode.IsEmpty())
                {
                    // Replace removes every '#' in the code, not only a leading one.
                    return TableBorderColorIdCode.Replace("#", "");
                }

                return "auto";
            }
        }

        /// <summary>
        /// Lookup table for WordTableBorderColor by colour id, with "auto" at index 0. It has 15
        /// entries, so ids 0 to 14 resolve here. The getter allocates a new array on each read, so
        /// writing into the returned array has no lasting effect.
        /// </summary>
        public static string[] Colors
        {
            get
            {
                return new string[] { "auto", "C00000", "FF0000", "FFC000", "FFFF00", "92D050", "00B050", "00B0F0", "0070C0", "002060", "7030A0", "FFFFFF", "000000", "D9D9D9", "808080" };
            }
        }
    }
}
