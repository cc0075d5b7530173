/*
 * Wraps one row of the questioncatalogue table as typed properties over a field store held by
 * BusinessData, and builds the DataQuery objects that load such rows. Each typed getter and setter
 * passes a lower-case column key to a base-class accessor, so that key string is the only link
 * between a property and its stored value. The Previous and HasChanged properties read the same
 * keys through base-class accessors, and the Name and Code properties read display data kept for
 * reference and pick-list columns. GetFieldNames supplies the column list that the by-id override
 * and RetriveMultipleQuery hand to DataQuery.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// [DataContract] makes serialization opt-in: only members marked DataMember are serialized.
    /// None of the properties declared in this class carry DataMember, so none of them are
    /// serialized, whether or not they also carry IgnoreDataMember.
    /// </summary>
    [DataContract]
    public class QuestionCatalogueRecord : BusinessData
    {
        /// <summary>
        /// Both query builders pass this table name to DataQuery. The constructor passes the same
        /// text as a literal rather than through this constant, so renaming the table means
        /// changing both places.
        /// </summary>
        public const string DatabaseTableName = "questioncatalogue";
        /// <summary>
        /// Used as the query's PrimaryKeyName and as the column compared with the id in
        /// RetriveByIdQuery. Unlike most GetFieldNames entries, it has no typed property, Previous
        /// property or HasChanged flag in this class.
        /// </summary>
        public const string DatabasePrimaryKeyName = "questioncatalogueid";
        /// <summary>
        /// Names the question column as the record's primary field. The Question property reads and
        /// writes under the same key, so the two must stay spelled alike.
        /// </summary>
        public const string PrimaryFieldName = "question";
        /// <summary>
        /// Returns a new array on each call, so a caller may sort or change it without affecting
        /// other callers. The entries are lower-case column keys in alphabetical order, and each
        /// must match the string a property passes to the base accessors.
        /// </summary>
        public static string[] GetFieldNames()
        {
            // Besides the columns behind the typed properties, the list also requests the key
            // questioncatalogueid and the snomedctidname and snomedctunitidname columns, which no
            // property here reads. A new typed column needs an entry here, or the full-column
            // queries will not name it.
            return new string[] {
                "allowrecordingneeds",
                "availabilityid",
                "capturemultipleviews",
                "cmsrelateddatatitle",
                "decimalmaximumvalue",
                "decimalminimumvalue",
                "decimalprecision",
                "displayborder",
                "displayhyperlink",
                "displayquestiontext",
                "documentfieldid",
                "documentid",
                "documentlistfieldid",
                "documentpicklistid",
                "documentqueryid",
                "enabledrillthrough",
                "flagtypeid",
                "graphheight",
                "graphreport",
                "hyperlinktext",
                "hyperlinktextlocalizedstringid",
                "isdatetime",
                "linkedsubquestionsjson",
                "localidentifier",
                "locked",
                "lookupobjectid",
                "maximumlength",
                "numberoftablerows",
                "numericmaximumvalue",
                "numericminimumvalue",
                "optionsetvaluesjson",
                "preventfuturedates",
                "primarycolumnheader",
                "primarycolumnheaderlocalizedstringid",
                "primarycolumnwidth",
                "primaryquestionsjson",
                "question",
                "questioncatalogueid",
                "questionidentifier",
                "questionidentifierid",
                "questionlocalizedstringid",
                "questiontypeid",
                "questionviewsjson",
                "readonly",
                "regularexpression",
                "regularexpressionmessage",
                "reportingidentifier",
                "secondaryquestionsjson",
                "sectionid",
                "shortanswerformattypeid",
                "shownewbutton",
                "snomedctid",
                "snomedctidname",
                "snomedctunitid",
                "snomedctunitidname",
                "subheading",
                "subheadinglocalizedstringid",
                "tabledisplayid",
                "tablequestioncellsjson",
                "targetassessmentmodeid",
                "version",
                "writebackfieldname"};
        }

        /// <summary>
        /// Create a SystemRecord for questioncatalogue
        /// </summary>
        public QuestionCatalogueRecord() : base("questioncatalogue", "questioncatalogueid") { }

        #region Fields
        /// <summary>
        /// Every typed property in this region follows one pattern. The getter reads the base field
        /// store by column key through GetFieldValue&lt;T&gt; or GetGuidValue, and the setter
        /// writes through the base indexer with the same key. A misspelt key splits reads from
        /// writes with no compile-time error.
        /// </summary>
        [IgnoreDataMember]
        public bool? AllowRecordingNeeds
        {
            // The declared type bool? means callers must handle null as well as true and false
            // when reading this flag.
            get { return GetFieldValue<bool?>("allowrecordingneeds"); }
            // The nullable type allows assigning null. The value goes to the indexer under the
            // same key that the getter reads.
            set { this["allowrecordingneeds"] = value; }
        }
        /// <summary>
        /// availabilityid is an int column that also has AvailabilityIdName and AvailabilityIdCode
        /// wrappers further down, and both read through this same key.
        /// </summary>
        [IgnoreDataMember]
        public int? AvailabilityId
        {
            // The int? type argument decides the type in which the stored value comes back. The
            // Code wrapper reads the pick-list code for whatever value is stored here.
            get { return GetFieldValue<int?>("availabilityid"); }
            set { this["availabilityid"] = value; }
        }
        [IgnoreDataMember]
        public bool? CaptureMultipleViews
        {
            get { return GetFieldValue<bool?>("capturemultipleviews"); }
            set { this["capturemultipleviews"] = value; }
        }
        /// <summary>
        /// CMSRelatedDataTitle keeps its capitalised prefix in the property name, while the key and
        /// the Fields entry use the all-lower-case form cmsrelateddatatitle.
        /// </summary>
        [IgnoreDataMember]
        public string CMSRelatedDataTitle
        {
            get { return GetFieldValue<string>("cmsrelateddatatitle"); }
            set { this["cmsrelateddatatitle"] = value; }
        }
        /// <summary>
        /// DecimalMaximumValue and DecimalMinimumValue are decimal?, while NumericMaximumValue and
        /// NumericMinimumValue further down are int?. Each bound is stored under its own key, and
        /// this class makes no comparison between the two bounds.
        /// </summary>
        [IgnoreDataMember]
        public decimal? DecimalMaximumValue
        {
            get { return GetFieldValue<decimal?>("decimalmaximumvalue"); }
            set { this["decimalmaximumvalue"] = value; }
        }
        /// <summary>
        /// The minimum is written independently of DecimalMaximumValue. Setting one bound leaves
        /// the other bound's stored value as it was.
        /// </summary>
        [IgnoreDataMember]
        public decimal? DecimalMinimumValue
        {
            get { return GetFieldValue<decimal?>("decimalminimumvalue"); }
            set { this["decimalminimumvalue"] = value; }
        }
        /// <summary>
        /// DecimalPrecision is a plain int? column with no Name or Code wrapper, unlike the
        /// pick-list style int columns such as FlagTypeId.
        /// </summary>
        [IgnoreDataMember]
        public int? DecimalPrecision
        {
            get { return GetFieldValue<int?>("decimalprecision"); }
            set { this["decimalprecision"] = value; }
        }
        /// <summary>
        /// The display flags from here on (DisplayBorder, DisplayHyperlink, DisplayQuestionText)
        /// are independent bool? columns, each with its own key, Previous property and HasChanged
        /// flag.
        /// </summary>
        [IgnoreDataMember]
        public bool? DisplayBorder
        {
            get { return GetFieldValue<bool?>("displayborder"); }
            set { this["displayborder"] = value; }
        }
        [IgnoreDataMember]
        public bool? DisplayHyperlink
        {
            get { return GetFieldValue<bool?>("displayhyperlink"); }
            set { this["displayhyperlink"] = value; }
        }
        [IgnoreDataMember]
        public bool? DisplayQuestionText
        {
            get { return GetFieldValue<bool?>("displayquestiontext"); }
            set { this["displayquestiontext"] = value; }
        }
        /// <summary>
        /// Guid columns are read through GetGuidValue rather than GetFieldValue&lt;Guid?&gt;, and
        /// their Previous counterparts through GetPreviousGuidValue. A new Guid column should
        /// follow the same pairing to match its siblings.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DocumentFieldId
        {
            // The setter still writes through the indexer, as the non-Guid properties do. Only the
            // read side uses a Guid-specific accessor.
            get { return GetGuidValue("documentfieldid"); }
            set { this["documentfieldid"] = value; }
        }
        /// <summary>
        /// DocumentId is one of five document reference columns (field, document, list field, pick
        /// list, query). Each has its own Guid key and a Name wrapper further down.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DocumentId
        {
            get { return GetGuidValue("documentid"); }
            set { this["documentid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? DocumentListFieldId
        {
            get { return GetGuidValue("documentlistfieldid"); }
            set { this["documentlistfieldid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? DocumentPickListId
        {
            get { return GetGuidValue("documentpicklistid"); }
            set { this["documentpicklistid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? DocumentQueryId
        {
            get { return GetGuidValue("documentqueryid"); }
            set { this["documentqueryid"] = value; }
        }
        /// <summary>
        /// EnableDrillThrough is a plain bool? flag with the usual Previous and HasChanged
        /// counterparts, and no Name wrapper.
        /// </summary>
        [IgnoreDataMember]
        public bool? EnableDrillThrough
        {
            get { return GetFieldValue<bool?>("enabledrillthrough"); }
            set { this["enabledrillthrough"] = value; }
        }
        /// <summary>
        /// FlagTypeId is an int column that has both a Name wrapper and a Code wrapper, unlike
        /// plain int columns such as GraphHeight or MaximumLength.
        /// </summary>
        [IgnoreDataMember]
        public int? FlagTypeId
        {
            get { return GetFieldValue<int?>("flagtypeid"); }
            set { this["flagtypeid"] = value; }
        }
        /// <summary>
        /// GraphHeight is stored as int?. Its unit is not set by this class, which only passes the
        /// value through under the graphheight key.
        /// </summary>
        [IgnoreDataMember]
        public int? GraphHeight
        {
            get { return GetFieldValue<int?>("graphheight"); }
            set { this["graphheight"] = value; }
        }
        [IgnoreDataMember]
        public string GraphReport
        {
            get { return GetFieldValue<string>("graphreport"); }
            set { this["graphreport"] = value; }
        }
        /// <summary>
        /// HyperlinkText sits beside HyperlinkTextLocalizedStringId. The two are separate keys, and
        /// setting one here does not change the other.
        /// </summary>
        [IgnoreDataMember]
        public string HyperlinkText
        {
            get { return GetFieldValue<string>("hyperlinktext"); }
            set { this["hyperlinktext"] = value; }
        }
        /// <summary>
        /// This is one of four LocalizedStringId Guid columns, each paired with a plain-text column
        /// (hyperlink text, primary column header, question, subheading). Each pair is read and
        /// written separately.
        /// </summary>
        [IgnoreDataMember]
        public Guid? HyperlinkTextLocalizedStringId
        {
            get { return GetGuidValue("hyperlinktextlocalizedstringid"); }
            set { this["hyperlinktextlocalizedstringid"] = value; }
        }
        [IgnoreDataMember]
        public bool? IsDateTime
        {
            get { return GetFieldValue<bool?>("isdatetime"); }
            set { this["isdatetime"] = value; }
        }
        /// <summary>
        /// Columns whose names end in Json are typed as plain strings. This class does no parsing
        /// or validation of their content, so callers read and write the raw text.
        /// </summary>
        [IgnoreDataMember]
        public string LinkedSubQuestionsJson
        {
            get { return GetFieldValue<string>("linkedsubquestionsjson"); }
            set { this["linkedsubquestionsjson"] = value; }
        }
        /// <summary>
        /// LocalIdentifier, QuestionIdentifier and ReportingIdentifier are three distinct string
        /// columns. None of them is tied to the primary key by anything in this class.
        /// </summary>
        [IgnoreDataMember]
        public string LocalIdentifier
        {
            get { return GetFieldValue<string>("localidentifier"); }
            set { this["localidentifier"] = value; }
        }
        /// <summary>
        /// Locked and ReadOnly are separate bool? columns. This class does not consult either flag
        /// before a setter writes, so setters write regardless of their values.
        /// </summary>
        [IgnoreDataMember]
        public bool? Locked
        {
            get { return GetFieldValue<bool?>("locked"); }
            set { this["locked"] = value; }
        }
        /// <summary>
        /// LookupObjectId is a Guid reference column with a LookupObjectIdName wrapper further down
        /// that reads through the same key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? LookupObjectId
        {
            get { return GetGuidValue("lookupobjectid"); }
            set { this["lookupobjectid"] = value; }
        }
        /// <summary>
        /// MaximumLength is a plain int? value. Nothing in this class applies it to the length of
        /// any string property.
        /// </summary>
        [IgnoreDataMember]
        public int? MaximumLength
        {
            get { return GetFieldValue<int?>("maximumlength"); }
            set { this["maximumlength"] = value; }
        }
        /// <summary>
        /// NumberofTableRows keeps the lower-case "of" in its property name. Its key is
        /// numberoftablerows, as in Fields.NumberofTableRows, and other code must use that exact
        /// key.
        /// </summary>
        [IgnoreDataMember]
        public int? NumberofTableRows
        {
            get { return GetFieldValue<int?>("numberoftablerows"); }
            set { this["numberoftablerows"] = value; }
        }
        /// <summary>
        /// NumericMaximumValue and NumericMinimumValue are int?, so they cannot hold fractions. The
        /// decimal bounds above are separate columns.
        /// </summary>
        [IgnoreDataMember]
        public int? NumericMaximumValue
        {
            get { return GetFieldValue<int?>("numericmaximumvalue"); }
            set { this["numericmaximumvalue"] = value; }
        }
        [IgnoreDataMember]
        public int? NumericMinimumValue
        {
            get { return GetFieldValue<int?>("numericminimumvalue"); }
            set { this["numericminimumvalue"] = value; }
        }
        /// <summary>
        /// OptionSetValuesJson is another raw JSON string column, passed through unchanged in both
        /// directions.
        /// </summary>
        [IgnoreDataMember]
        public string OptionSetValuesJson
        {
            get { return GetFieldValue<string>("optionsetvaluesjson"); }
            set { this["optionsetvaluesjson"] = value; }
        }
        /// <summary>
        /// PreventFutureDates is stored as a flag only. No date property in this class is checked
        /// against it.
        /// </summary>
        [IgnoreDataMember]
        public bool? PreventFutureDates
        {
            get { return GetFieldValue<bool?>("preventfuturedates"); }
            set { this["preventfuturedates"] = value; }
        }
        [IgnoreDataMember]
        public string PrimaryColumnHeader
        {
            get { return GetFieldValue<string>("primarycolumnheader"); }
            set { this["primarycolumnheader"] = value; }
        }
        /// <summary>
        /// PrimaryColumnHeaderLocalizedStringId pairs with the plain-text PrimaryColumnHeader above
        /// and has its own Name wrapper.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PrimaryColumnHeaderLocalizedStringId
        {
            get { return GetGuidValue("primarycolumnheaderlocalizedstringid"); }
            set { this["primarycolumnheaderlocalizedstringid"] = value; }
        }
        /// <summary>
        /// PrimaryColumnWidth is decimal?, unlike the int? GraphHeight. The type argument must stay
        /// decimal? so that the getter and its Previous counterpart agree.
        /// </summary>
        [IgnoreDataMember]
        public decimal? PrimaryColumnWidth
        {
            get { return GetFieldValue<decimal?>("primarycolumnwidth"); }
            set { this["primarycolumnwidth"] = value; }
        }
        [IgnoreDataMember]
        public string PrimaryQuestionsJson
        {
            get { return GetFieldValue<string>("primaryquestionsjson"); }
            set { this["primaryquestionsjson"] = value; }
        }
        /// <summary>
        /// Question is the column named by PrimaryFieldName. The property and the constant must
        /// keep the same key text.
        /// </summary>
        [IgnoreDataMember]
        public string Question
        {
            get { return GetFieldValue<string>("question"); }
            set { this["question"] = value; }
        }
        [IgnoreDataMember]
        public string QuestionIdentifier
        {
            get { return GetFieldValue<string>("questionidentifier"); }
            set { this["questionidentifier"] = value; }
        }
        /// <summary>
        /// QuestionIdentifier (a string) and QuestionIdentifierId (a Guid) are distinct columns
        /// with distinct keys. Only the Guid column has a Name wrapper.
        /// </summary>
        [IgnoreDataMember]
        public Guid? QuestionIdentifierId
        {
            get { return GetGuidValue("questionidentifierid"); }
            set { this["questionidentifierid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? QuestionLocalizedStringId
        {
            get { return GetGuidValue("questionlocalizedstringid"); }
            set { this["questionlocalizedstringid"] = value; }
        }
        /// <summary>
        /// QuestionTypeId is an int column with both Name and Code wrappers, read through the same
        /// questiontypeid key.
        /// </summary>
        [IgnoreDataMember]
        public int? QuestionTypeId
        {
            get { return GetFieldValue<int?>("questiontypeid"); }
            set { this["questiontypeid"] = value; }
        }
        [IgnoreDataMember]
        public string QuestionViewsJson
        {
            get { return GetFieldValue<string>("questionviewsjson"); }
            set { this["questionviewsjson"] = value; }
        }
        [IgnoreDataMember]
        public bool? ReadOnly
        {
            get { return GetFieldValue<bool?>("readonly"); }
            set { this["readonly"] = value; }
        }
        /// <summary>
        /// RegularExpression and RegularExpressionMessage are stored as plain strings. This class
        /// neither compiles nor applies the pattern.
        /// </summary>
        [IgnoreDataMember]
        public string RegularExpression
        {
            get { return GetFieldValue<string>("regularexpression"); }
            set { this["regularexpression"] = value; }
        }
        [IgnoreDataMember]
        public string RegularExpressionMessage
        {
            get { return GetFieldValue<string>("regularexpressionmessage"); }
            set { this["regularexpressionmessage"] = value; }
        }
        [IgnoreDataMember]
        public string ReportingIdentifier
        {
            get { return GetFieldValue<string>("reportingidentifier"); }
            set { this["reportingidentifier"] = value; }
        }
        [IgnoreDataMember]
        public string SecondaryQuestionsJson
        {
            get { return GetFieldValue<string>("secondaryquestionsjson"); }
            set { this["secondaryquestionsjson"] = value; }
        }
        /// <summary>
        /// SectionId is a Guid reference column with a SectionIdName wrapper.
        /// </summary>
        [IgnoreDataMember]
        public Guid? SectionId
        {
            get { return GetGuidValue("sectionid"); }
            set { this["sectionid"] = value; }
        }
        /// <summary>
        /// ShortAnswerFormatTypeId is an int column with both Name and Code wrappers.
        /// </summary>
        [IgnoreDataMember]
        public int? ShortAnswerFormatTypeId
        {
            get { return GetFieldValue<int?>("shortanswerformattypeid"); }
            set { this["shortanswerformattypeid"] = value; }
        }
        [IgnoreDataMember]
        public bool? ShowNewButton
        {
            get { return GetFieldValue<bool?>("shownewbutton"); }
            set { this["shownewbutton"] = value; }
        }
        /// <summary>
        /// SnomedCTId and SnomedCTUnitId are string columns. GetFieldNames also requests
        /// snomedctidname and snomedctunitidname, but no property here exposes those two, and the
        /// two string columns have no wrappers built on GetReferenceFieldValueName.
        /// </summary>
        [IgnoreDataMember]
        public string SnomedCTId
        {
            get { return GetFieldValue<string>("snomedctid"); }
            set { this["snomedctid"] = value; }
        }
        [IgnoreDataMember]
        public string SnomedCTUnitId
        {
            get { return GetFieldValue<string>("snomedctunitid"); }
            set { this["snomedctunitid"] = value; }
        }
        /// <summary>
        /// SubHeading pairs with SubHeadingLocalizedStringId in the same way as the other text and
        /// LocalizedStringId pairs.
        /// </summary>
        [IgnoreDataMember]
        public string SubHeading
        {
            get { return GetFieldValue<string>("subheading"); }
            set { this["subheading"] = value; }
        }
        [IgnoreDataMember]
        public Guid? SubHeadingLocalizedStringId
        {
            get { return GetGuidValue("subheadinglocalizedstringid"); }
            set { this["subheadinglocalizedstringid"] = value; }
        }
        /// <summary>
        /// TableDisplayId and TargetAssessmentModeId are int columns that have both Name and Code
        /// wrappers.
        /// </summary>
        [IgnoreDataMember]
        public int? TableDisplayId
        {
            get { return GetFieldValue<int?>("tabledisplayid"); }
            set { this["tabledisplayid"] = value; }
        }
        [IgnoreDataMember]
        public string TableQuestionCellsJson
        {
            get { return GetFieldValue<string>("tablequestioncellsjson"); }
            set { this["tablequestioncellsjson"] = value; }
        }
        [IgnoreDataMember]
        public int? TargetAssessmentModeId
        {
            get { return GetFieldValue<int?>("targetassessmentmodeid"); }
            set { this["targetassessmentmodeid"] = value; }
        }
        /// <summary>
        /// Version is stored as a string, not as a number. Any ordering of versions would compare
        /// text, not numeric values.
        /// </summary>
        [IgnoreDataMember]
        public string Version
        {
            get { return GetFieldValue<string>("version"); }
            set { this["version"] = value; }
        }
        /// <summary>
        /// WriteBackFieldName is the last typed column. After it come the Name and Code wrappers,
        /// which add no columns of their own to GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public string WriteBackFieldName
        {
            get { return GetFieldValue<string>("writebackfieldname"); }
            set { this["writebackfieldname"] = value; }
        }
        /// <summary>
        /// Name wrappers read and write through GetReferenceFieldValueName and
        /// SetReferenceFieldValueName, keyed by the id column itself rather than by a separate name
        /// column. They exist for each Guid reference column and for the six int columns that also
        /// have Code wrappers.
        /// </summary>
        [IgnoreDataMember]
        public string AvailabilityIdName
        {
            // The getter passes the id column's key, not a name column's key. Renaming
            // availabilityid means changing this call as well as the value property.
            get { return GetReferenceFieldValueName("availabilityid"); }
            // The setter hands the text to the base class under the id key. This class does not
            // itself change the stored AvailabilityId value when a name is set.
            set { SetReferenceFieldValueName("availabilityid", value); }
        }
        /// <summary>
        /// Code wrappers are read-only. Only the six int columns availabilityid, flagtypeid,
        /// questiontypeid, shortanswerformattypeid, tabledisplayid and targetassessmentmodeid have
        /// them, and none has a Previous property or HasChanged flag.
        /// </summary>
        [IgnoreDataMember]
        public string AvailabilityIdCode
        {
            // GetPickListCode takes the same key as the int value property, so the code it returns
            // follows whatever value is stored under availabilityid.
            get { return GetPickListCode("availabilityid"); }
        }
        [IgnoreDataMember]
        public string DocumentFieldIdName
        {
            // Each document-related Name wrapper from here to DocumentQueryIdName uses its own
            // Guid column key for both get and set.
            get { return GetReferenceFieldValueName("documentfieldid"); }
            set { SetReferenceFieldValueName("documentfieldid", value); }
        }
        [IgnoreDataMember]
        public string DocumentIdName
        {
            get { return GetReferenceFieldValueName("documentid"); }
            set { SetReferenceFieldValueName("documentid", value); }
        }
        [IgnoreDataMember]
        public string DocumentListFieldIdName
        {
            get { return GetReferenceFieldValueName("documentlistfieldid"); }
            set { SetReferenceFieldValueName("documentlistfieldid", value); }
        }
        [IgnoreDataMember]
        public string DocumentPickListIdName
        {
            get { return GetReferenceFieldValueName("documentpicklistid"); }
            set { SetReferenceFieldValueName("documentpicklistid", value); }
        }
        [IgnoreDataMember]
        public string DocumentQueryIdName
        {
            get { return GetReferenceFieldValueName("documentqueryid"); }
            set { SetReferenceFieldValueName("documentqueryid", value); }
        }
        [IgnoreDataMember]
        public string FlagTypeIdName
        {
            // FlagTypeIdName and FlagTypeIdCode both read through flagtypeid. One supplies the
            // display name and the other the pick-list code for the same stored int.
            get { return GetReferenceFieldValueName("flagtypeid"); }
            set { SetReferenceFieldValueName("flagtypeid", value); }
        }
        [IgnoreDataMember]
        public string FlagTypeIdCode
        {
            get { return GetPickListCode("flagtypeid"); }
        }
        [IgnoreDataMember]
        public string HyperlinkTextLocalizedStringIdName
        {
            // Name wrappers for the LocalizedStringId columns follow the same pattern, keyed by
            // the Guid column, not by the paired plain-text column.
            get { return GetReferenceFieldValueName("hyperlinktextlocalizedstringid"); }
            set { SetReferenceFieldValueName("hyperlinktextlocalizedstringid", value); }
        }
        [IgnoreDataMember]
        public string LookupObjectIdName
        {
            get { return GetReferenceFieldValueName("lookupobjectid"); }
            set { SetReferenceFieldValueName("lookupobjectid", value); }
        }
        [IgnoreDataMember]
        public string PrimaryColumnHeaderLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("primarycolumnheaderlocalizedstringid"); }
            set { SetReferenceFieldValueName("primarycolumnheaderlocalizedstringid", value); }
        }
        [IgnoreDataMember]
        public string QuestionIdentifierIdName
        {
            get { return GetReferenceFieldValueName("questionidentifierid"); }
            set { SetReferenceFieldValueName("questionidentifierid", value); }
        }
        [IgnoreDataMember]
        public string QuestionLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("questionlocalizedstringid"); }
            set { SetReferenceFieldValueName("questionlocalizedstringid", value); }
        }
        [IgnoreDataMember]
        public string QuestionTypeIdName
        {
            // QuestionTypeIdName is settable, but its Code sibling below has no setter, so a code
            // cannot be assigned through this class.
            get { return GetReferenceFieldValueName("questiontypeid"); }
            set { SetReferenceFieldValueName("questiontypeid", value); }
        }
        [IgnoreDataMember]
        public string QuestionTypeIdCode
        {
            get { return GetPickListCode("questiontypeid"); }
        }
        [IgnoreDataMember]
        public string SectionIdName
        {
            get { return GetReferenceFieldValueName("sectionid"); }
            set { SetReferenceFieldValueName("sectionid", value); }
        }
        [IgnoreDataMember]
        public string ShortAnswerFormatTypeIdName
        {
            get { return GetReferenceFieldValueName("shortanswerformattypeid"); }
            set { SetReferenceFieldValueName("shortanswerformattypeid", value); }
        }
        [IgnoreDataMember]
        public string ShortAnswerFormatTypeIdCode
        {
            get { return GetPickListCode("shortanswerformattypeid"); }
        }
        [IgnoreDataMember]
        public string SubHeadingLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("subheadinglocalizedstringid"); }
            set { SetReferenceFieldValueName("subheadinglocalizedstringid", value); }
        }
        [IgnoreDataMember]
        public string TableDisplayIdName
        {
            get { return GetReferenceFieldValueName("tabledisplayid"); }
            set { SetReferenceFieldValueName("tabledisplayid", value); }
        }
        [IgnoreDataMember]
        public string TableDisplayIdCode
        {
            // TableDisplayIdCode passes the tabledisplayid key, matching the value property and
            // its Name wrapper.
            get { return GetPickListCode("tabledisplayid"); }
        }
        [IgnoreDataMember]
        public string TargetAssessmentModeIdName
        {
            get { return GetReferenceFieldValueName("targetassessmentmodeid"); }
            set { SetReferenceFieldValueName("targetassessmentmodeid", value); }
        }
        [IgnoreDataMember]
        public string TargetAssessmentModeIdCode
        {
            // This is the last Code wrapper. Any new pick-list int column needs its own Name and
            // Code wrappers added in the same style.
            get { return GetPickListCode("targetassessmentmodeid"); }
        }
        #endregion
        #region Previous fields

        /// <summary>
        /// Previous properties are getter-only and read the earlier value for the same key through
        /// GetPreviousFieldValue&lt;T&gt;. The type argument matches the current-value property, so
        /// both read the column as the same type.
        /// </summary>
        public bool? PreviousAllowRecordingNeeds
        {
            // The key here must equal the one in AllowRecordingNeeds. A different key would read
            // the earlier value of another column.
            get { return GetPreviousFieldValue<bool?>("allowrecordingneeds"); }
        }
        public int? PreviousAvailabilityId
        {
            get { return GetPreviousFieldValue<int?>("availabilityid"); }
        }
        /// <summary>
        /// Previous Name wrappers exist for the same columns as the current Name wrappers and read
        /// through GetPreviousReferenceFieldValueName. The Code wrappers have no Previous form.
        /// </summary>
        public string PreviousAvailabilityIdName
        {
            get { return GetPreviousReferenceFieldValueName("availabilityid"); }
        }
        public bool? PreviousCaptureMultipleViews
        {
            get { return GetPreviousFieldValue<bool?>("capturemultipleviews"); }
        }
        public string PreviousCMSRelatedDataTitle
        {
            get { return GetPreviousFieldValue<string>("cmsrelateddatatitle"); }
        }
        public decimal? PreviousDecimalMaximumValue
        {
            // The decimal type argument mirrors DecimalMaximumValue. Changing one property's type
            // without the other makes the current and earlier values come back as different types.
            get { return GetPreviousFieldValue<decimal?>("decimalmaximumvalue"); }
        }
        public decimal? PreviousDecimalMinimumValue
        {
            get { return GetPreviousFieldValue<decimal?>("decimalminimumvalue"); }
        }
        public int? PreviousDecimalPrecision
        {
            get { return GetPreviousFieldValue<int?>("decimalprecision"); }
        }
        public bool? PreviousDisplayBorder
        {
            get { return GetPreviousFieldValue<bool?>("displayborder"); }
        }
        public bool? PreviousDisplayHyperlink
        {
            get { return GetPreviousFieldValue<bool?>("displayhyperlink"); }
        }
        public bool? PreviousDisplayQuestionText
        {
            get { return GetPreviousFieldValue<bool?>("displayquestiontext"); }
        }
        /// <summary>
        /// Previous Guid columns use GetPreviousGuidValue, mirroring GetGuidValue on the
        /// current-value side.
        /// </summary>
        public Guid? PreviousDocumentFieldId
        {
            get { return GetPreviousGuidValue("documentfieldid"); }
        }
        public string PreviousDocumentFieldIdName
        {
            // The earlier name is looked up under the id column's key, as the current
            // DocumentFieldIdName does.
            get { return GetPreviousReferenceFieldValueName("documentfieldid"); }
        }
        public Guid? PreviousDocumentId
        {
            get { return GetPreviousGuidValue("documentid"); }
        }
        public string PreviousDocumentIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentid"); }
        }
        public Guid? PreviousDocumentListFieldId
        {
            get { return GetPreviousGuidValue("documentlistfieldid"); }
        }
        public string PreviousDocumentListFieldIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentlistfieldid"); }
        }
        public Guid? PreviousDocumentPickListId
        {
            get { return GetPreviousGuidValue("documentpicklistid"); }
        }
        public string PreviousDocumentPickListIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentpicklistid"); }
        }
        public Guid? PreviousDocumentQueryId
        {
            get { return GetPreviousGuidValue("documentqueryid"); }
        }
        public string PreviousDocumentQueryIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentqueryid"); }
        }
        public bool? PreviousEnableDrillThrough
        {
            get { return GetPreviousFieldValue<bool?>("enabledrillthrough"); }
        }
        public int? PreviousFlagTypeId
        {
            // The earlier FlagTypeId value is read as int?, matching the current property's type
            // argument.
            get { return GetPreviousFieldValue<int?>("flagtypeid"); }
        }
        public string PreviousFlagTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("flagtypeid"); }
        }
        public int? PreviousGraphHeight
        {
            get { return GetPreviousFieldValue<int?>("graphheight"); }
        }
        public string PreviousGraphReport
        {
            get { return GetPreviousFieldValue<string>("graphreport"); }
        }
        public string PreviousHyperlinkText
        {
            get { return GetPreviousFieldValue<string>("hyperlinktext"); }
        }
        public Guid? PreviousHyperlinkTextLocalizedStringId
        {
            get { return GetPreviousGuidValue("hyperlinktextlocalizedstringid"); }
        }
        public string PreviousHyperlinkTextLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("hyperlinktextlocalizedstringid"); }
        }
        public bool? PreviousIsDateTime
        {
            get { return GetPreviousFieldValue<bool?>("isdatetime"); }
        }
        public string PreviousLinkedSubQuestionsJson
        {
            get { return GetPreviousFieldValue<string>("linkedsubquestionsjson"); }
        }
        public string PreviousLocalIdentifier
        {
            get { return GetPreviousFieldValue<string>("localidentifier"); }
        }
        public bool? PreviousLocked
        {
            get { return GetPreviousFieldValue<bool?>("locked"); }
        }
        public Guid? PreviousLookupObjectId
        {
            get { return GetPreviousGuidValue("lookupobjectid"); }
        }
        public string PreviousLookupObjectIdName
        {
            get { return GetPreviousReferenceFieldValueName("lookupobjectid"); }
        }
        public int? PreviousMaximumLength
        {
            get { return GetPreviousFieldValue<int?>("maximumlength"); }
        }
        /// <summary>
        /// The key is numberoftablerows, the same key used by NumberofTableRows and by its
        /// HasChanged flag.
        /// </summary>
        public int? PreviousNumberofTableRows
        {
            get { return GetPreviousFieldValue<int?>("numberoftablerows"); }
        }
        public int? PreviousNumericMaximumValue
        {
            get { return GetPreviousFieldValue<int?>("numericmaximumvalue"); }
        }
        public int? PreviousNumericMinimumValue
        {
            get { return GetPreviousFieldValue<int?>("numericminimumvalue"); }
        }
        public string PreviousOptionSetValuesJson
        {
            get { return GetPreviousFieldValue<string>("optionsetvaluesjson"); }
        }
        public bool? PreviousPreventFutureDates
        {
            get { return GetPreviousFieldValue<bool?>("preventfuturedates"); }
        }
        public string PreviousPrimaryColumnHeader
        {
            get { return GetPreviousFieldValue<string>("primarycolumnheader"); }
        }
        public Guid? PreviousPrimaryColumnHeaderLocalizedStringId
        {
            get { return GetPreviousGuidValue("primarycolumnheaderlocalizedstringid"); }
        }
        public string PreviousPrimaryColumnHeaderLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("primarycolumnheaderlocalizedstringid"); }
        }
        public decimal? PreviousPrimaryColumnWidth
        {
            get { return GetPreviousFieldValue<decimal?>("primarycolumnwidth"); }
        }
        public string PreviousPrimaryQuestionsJson
        {
            get { return GetPreviousFieldValue<string>("primaryquestionsjson"); }
        }
        public string PreviousQuestion
        {
            // The earlier value of the primary field column, keyed the same as Question and
            // PrimaryFieldName.
            get { return GetPreviousFieldValue<string>("question"); }
        }
        public string PreviousQuestionIdentifier
        {
            get { return GetPreviousFieldValue<string>("questionidentifier"); }
        }
        public Guid? PreviousQuestionIdentifierId
        {
            get { return GetPreviousGuidValue("questionidentifierid"); }
        }
        public string PreviousQuestionIdentifierIdName
        {
            get { return GetPreviousReferenceFieldValueName("questionidentifierid"); }
        }
        public Guid? PreviousQuestionLocalizedStringId
        {
            get { return GetPreviousGuidValue("questionlocalizedstringid"); }
        }
        public string PreviousQuestionLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("questionlocalizedstringid"); }
        }
        public int? PreviousQuestionTypeId
        {
            // The earlier int value of questiontypeid. The matching earlier name comes from
            // PreviousQuestionTypeIdName, and there is no earlier code property.
            get { return GetPreviousFieldValue<int?>("questiontypeid"); }
        }
        public string PreviousQuestionTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("questiontypeid"); }
        }
        public string PreviousQuestionViewsJson
        {
            get { return GetPreviousFieldValue<string>("questionviewsjson"); }
        }
        public bool? PreviousReadOnly
        {
            get { return GetPreviousFieldValue<bool?>("readonly"); }
        }
        public string PreviousRegularExpression
        {
            get { return GetPreviousFieldValue<string>("regularexpression"); }
        }
        public string PreviousRegularExpressionMessage
        {
            get { return GetPreviousFieldValue<string>("regularexpressionmessage"); }
        }
        public string PreviousReportingIdentifier
        {
            get { return GetPreviousFieldValue<string>("reportingidentifier"); }
        }
        public string PreviousSecondaryQuestionsJson
        {
            get { return GetPreviousFieldValue<string>("secondaryquestionsjson"); }
        }
        public Guid? PreviousSectionId
        {
            get { return GetPreviousGuidValue("sectionid"); }
        }
        public string PreviousSectionIdName
        {
            get { return GetPreviousReferenceFieldValueName("sectionid"); }
        }
        public int? PreviousShortAnswerFormatTypeId
        {
            get { return GetPreviousFieldValue<int?>("shortanswerformattypeid"); }
        }
        public string PreviousShortAnswerFormatTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("shortanswerformattypeid"); }
        }
        public bool? PreviousShowNewButton
        {
            get { return GetPreviousFieldValue<bool?>("shownewbutton"); }
        }
        public string PreviousSnomedCTId
        {
            // The earlier value of the snomedctid string column. The two SNOMED name columns
            // requested by GetFieldNames have no Previous properties.
            get { return GetPreviousFieldValue<string>("snomedctid"); }
        }
        public string PreviousSnomedCTUnitId
        {
            get { return GetPreviousFieldValue<string>("snomedctunitid"); }
        }
        public string PreviousSubHeading
        {
            get { return GetPreviousFieldValue<string>("subheading"); }
        }
        public Guid? PreviousSubHeadingLocalizedStringId
        {
            get { return GetPreviousGuidValue("subheadinglocalizedstringid"); }
        }
        public string PreviousSubHeadingLocalizedStringIdName
        {
            get { return GetPreviousReferenceFieldValueName("subheadinglocalizedstringid"); }
        }
        public int? PreviousTableDisplayId
        {
            get { return GetPreviousFieldValue<int?>("tabledisplayid"); }
        }
        public string PreviousTableDisplayIdName
        {
            get { return GetPreviousReferenceFieldValueName("tabledisplayid"); }
        }
        public string PreviousTableQuestionCellsJson
        {
            get { return GetPreviousFieldValue<string>("tablequestioncellsjson"); }
        }
        public int? PreviousTargetAssessmentModeId
        {
            get { return GetPreviousFieldValue<int?>("targetassessmentmodeid"); }
        }
        public string PreviousTargetAssessmentModeIdName
        {
            get { return GetPreviousReferenceFieldValueName("targetassessmentmodeid"); }
        }
        public string PreviousVersion
        {
            // The earlier Version value is returned as a string, like the current one.
            get { return GetPreviousFieldValue<string>("version"); }
        }
        public string PreviousWriteBackFieldName
        {
            // This ends the Previous region. A new typed column should also get a Previous
            // property here with a matching type argument and accessor.
            get { return GetPreviousFieldValue<string>("writebackfieldname"); }
        }
        #endregion
        #region HasChanged properties

        /// <summary>
        /// Each HasChanged flag forwards its column key to the base HasChanged and returns the
        /// answer unchanged. The key must match the typed property's key, or the flag reports on a
        /// different or missing column.
        /// </summary>
        public bool AllowRecordingNeedsHasChanged
        {
            // Flags exist only for the typed value columns. Name and Code wrappers have none, so a
            // change made only through a Name setter is not reported by any flag in this class.
            get { return HasChanged("allowrecordingneeds"); }
        }
        public bool AvailabilityIdHasChanged
        {
            get { return HasChanged("availabilityid"); }
        }
        public bool CaptureMultipleViewsHasChanged
        {
            get { return HasChanged("capturemultipleviews"); }
        }
        public bool CMSRelatedDataTitleHasChanged
        {
            get { return HasChanged("cmsrelateddatatitle"); }
        }
        public bool DecimalMaximumValueHasChanged
        {
            get { return HasChanged("decimalmaximumvalue"); }
        }
        public bool DecimalMinimumValueHasChanged
        {
            get { return HasChanged("decimalminimumvalue"); }
        }
        public bool DecimalPrecisionHasChanged
        {
            get { return HasChanged("decimalprecision"); }
        }
        public bool DisplayBorderHasChanged
        {
            get { return HasChanged("displayborder"); }
        }
        public bool DisplayHyperlinkHasChanged
        {
            get { return HasChanged("displayhyperlink"); }
        }
        public bool DisplayQuestionTextHasChanged
        {
            get { return HasChanged("displayquestiontext"); }
        }
        public bool DocumentFieldIdHasChanged
        {
            // Guid columns use the same HasChanged call as the other types. The Guid-specific
            // accessors matter only for reading values.
            get { return HasChanged("documentfieldid"); }
        }
        public bool DocumentIdHasChanged
        {
            get { return HasChanged("documentid"); }
        }
        public bool DocumentListFieldIdHasChanged
        {
            get { return HasChanged("documentlistfieldid"); }
        }
        public bool DocumentPickListIdHasChanged
        {
            get { return HasChanged("documentpicklistid"); }
        }
        public bool DocumentQueryIdHasChanged
        {
            get { return HasChanged("documentqueryid"); }
        }
        public bool EnableDrillThroughHasChanged
        {
            get { return HasChanged("enabledrillthrough"); }
        }
        public bool FlagTypeIdHasChanged
        {
            get { return HasChanged("flagtypeid"); }
        }
        public bool GraphHeightHasChanged
        {
            get { return HasChanged("graphheight"); }
        }
        public bool GraphReportHasChanged
        {
            get { return HasChanged("graphreport"); }
        }
        public bool HyperlinkTextHasChanged
        {
            get { return HasChanged("hyperlinktext"); }
        }
        public bool HyperlinkTextLocalizedStringIdHasChanged
        {
            get { return HasChanged("hyperlinktextlocalizedstringid"); }
        }
        public bool IsDateTimeHasChanged
        {
            get { return HasChanged("isdatetime"); }
        }
        public bool LinkedSubQuestionsJsonHasChanged
        {
            get { return HasChanged("linkedsubquestionsjson"); }
        }
        public bool LocalIdentifierHasChanged
        {
            get { return HasChanged("localidentifier"); }
        }
        public bool LockedHasChanged
        {
            get { return HasChanged("locked"); }
        }
        public bool LookupObjectIdHasChanged
        {
            get { return HasChanged("lookupobjectid"); }
        }
        public bool MaximumLengthHasChanged
        {
            get { return HasChanged("maximumlength"); }
        }
        public bool NumberofTableRowsHasChanged
        {
            // The key matches NumberofTableRows and PreviousNumberofTableRows.
            get { return HasChanged("numberoftablerows"); }
        }
        public bool NumericMaximumValueHasChanged
        {
            get { return HasChanged("numericmaximumvalue"); }
        }
        public bool NumericMinimumValueHasChanged
        {
            get { return HasChanged("numericminimumvalue"); }
        }
        public bool OptionSetValuesJsonHasChanged
        {
            get { return HasChanged("optionsetvaluesjson"); }
        }
        public bool PreventFutureDatesHasChanged
        {
            get { return HasChanged("preventfuturedates"); }
        }
        public bool PrimaryColumnHeaderHasChanged
        {
            get { return HasChanged("primarycolumnheader"); }
        }
        public bool PrimaryColumnHeaderLocalizedStringIdHasChanged
        {
            get { return HasChanged("primarycolumnheaderlocalizedstringid"); }
        }
        public bool PrimaryColumnWidthHasChanged
        {
            get { return HasChanged("primarycolumnwidth"); }
        }
        public bool PrimaryQuestionsJsonHasChanged
        {
            get { return HasChanged("primaryquestionsjson"); }
        }
        public bool QuestionHasChanged
        {
            // Reports on the primary field column named by PrimaryFieldName.
            get { return HasChanged("question"); }
        }
        public bool QuestionIdentifierHasChanged
        {
            get { return HasChanged("questionidentifier"); }
        }
        public bool QuestionIdentifierIdHasChanged
        {
            get { return HasChanged("questionidentifierid"); }
        }
        public bool QuestionLocalizedStringIdHasChanged
        {
            get { return HasChanged("questionlocalizedstringid"); }
        }
        public bool QuestionTypeIdHasChanged
        {
            get { return HasChanged("questiontypeid"); }
        }
        public bool QuestionViewsJsonHasChanged
        {
            get { return HasChanged("questionviewsjson"); }
        }
        public bool ReadOnlyHasChanged
        {
            get { return HasChanged("readonly"); }
        }
        public bool RegularExpressionHasChanged
        {
            get { return HasChanged("regularexpression"); }
        }
        public bool RegularExpressionMessageHasChanged
        {
            get { return HasChanged("regularexpressionmessage"); }
        }
        public bool ReportingIdentifierHasChanged
        {
            get { return HasChanged("reportingidentifier"); }
        }
        public bool SecondaryQuestionsJsonHasChanged
        {
            get { return HasChanged("secondaryquestionsjson"); }
        }
        public bool SectionIdHasChanged
        {
            // SectionIdHasChanged covers the Guid value only. SectionIdName has no flag of its
            // own.
            get { return HasChanged("sectionid"); }
        }
        public bool ShortAnswerFormatTypeIdHasChanged
        {
            get { return HasChanged("shortanswerformattypeid"); }
        }
        public bool ShowNewButtonHasChanged
        {
            get { return HasChanged("shownewbutton"); }
        }
        public bool SnomedCTIdHasChanged
        {
            get { return HasChanged("snomedctid"); }
        }
        public bool SnomedCTUnitIdHasChanged
        {
            get { return HasChanged("snomedctunitid"); }
        }
        public bool SubHeadingHasChanged
        {
            get { return HasChanged("subheading"); }
        }
        public bool SubHeadingLocalizedStringIdHasChanged
        {
            get { return HasChanged("subheadinglocalizedstringid"); }
        }
        public bool TableDisplayIdHasChanged
        {
            get { return HasChanged("tabledisplayid"); }
        }
        public bool TableQuestionCellsJsonHasChanged
        {
            get { return HasChanged("tablequestioncellsjson"); }
        }
        public bool TargetAssessmentModeIdHasChanged
        {
            get { return HasChanged("targetassessmentmodeid"); }
        }
        public bool VersionHasChanged
        {
            get { return HasChanged("version"); }
        }
        public bool WriteBackFieldNameHasChanged
        {
            // This ends the HasChanged region. A new typed column should also get a flag here
            // under the same key.
            get { return HasChanged("writebackfieldname"); }
        }
        #endregion
        /// <summary>
        /// Fields holds the typed columns' keys as static readonly strings, so callers can name
        /// columns without retyping literals. Because they are not const, they cannot be used as
        /// switch labels or attribute arguments. The primary key, snomedctidname and
        /// snomedctunitidname are not listed.
        /// </summary>
        public static class Fields {

            /// <summary>
            /// Each value must equal the key used by the matching property. The properties use
            /// their own literals, so renaming a column means changing both places.
            /// </summary>
            public static readonly string AllowRecordingNeeds = "allowrecordingneeds";
            public static readonly string AvailabilityId = "availabilityid";
            public static readonly string CaptureMultipleViews = "capturemultipleviews";
            public static readonly string CMSRelatedDataTitle = "cmsrelateddatatitle";
            public static readonly string DecimalMaximumValue = "decimalmaximumvalue";
            public static readonly string DecimalMinimumValue = "decimalminimumvalue";
            public static readonly string DecimalPrecision = "decimalprecision";
            public static readonly string DisplayBorder = "displayborder";
            public static readonly string DisplayHyperlink = "displayhyperlink";
            public static readonly string DisplayQuestionText = "displayquestiontext";
            public static readonly string DocumentFieldId = "documentfieldid";
            public static readonly string DocumentId = "documentid";
            public static readonly string DocumentListFieldId = "documentlistfieldid";
            public static readonly string DocumentPickListId = "documentpicklistid";
            public static readonly string DocumentQueryId = "documentqueryid";
            public static readonly string EnableDrillThrough = "enabledrillthrough";
            public static readonly string FlagTypeId = "flagtypeid";
            public static readonly string GraphHeight = "graphheight";
            public static readonly string GraphReport = "graphreport";
            public static readonly string HyperlinkText = "hyperlinktext";
            public static readonly string HyperlinkTextLocalizedStringId = "hyperlinktextlocalizedstringid";
            public static readonly string IsDateTime = "isdatetime";
            public static readonly string LinkedSubQuestionsJson = "linkedsubquestionsjson";
            public static readonly string LocalIdentifier = "localidentifier";
            public static readonly string Locked = "locked";
            public static readonly string LookupObjectId = "lookupobjectid";
            public static readonly string MaximumLength = "maximumlength";
            /// <summary>
            /// The member name keeps the lower-case "of", matching the NumberofTableRows property.
            /// </summary>
            public static readonly string NumberofTableRows = "numberoftablerows";
            public static readonly string NumericMaximumValue = "numericmaximumvalue";
            public static readonly string NumericMinimumValue = "numericminimumvalue";
            public static readonly string OptionSetValuesJson = "optionsetvaluesjson";
            public static readonly string PreventFutureDates = "preventfuturedates";
            public static readonly string PrimaryColumnHeader = "primarycolumnheader";
            public static readonly string PrimaryColumnHeaderLocalizedStringId = "primarycolumnheaderlocalizedstringid";
            public static readonly string PrimaryColumnWidth = "primarycolumnwidth";
            public static readonly string PrimaryQuestionsJson = "primaryquestionsjson";
            /// <summary>
            /// Equal in value to PrimaryFieldName, though that one is a const and this one is a
            /// static readonly field.
            /// </summary>
            public static readonly string Question = "question";
            public static readonly string QuestionIdentifier = "questionidentifier";
            public static readonly string QuestionIdentifierId = "questionidentifierid";
            public static readonly string QuestionLocalizedStringId = "questionlocalizedstringid";
            public static readonly string QuestionTypeId = "questiontypeid";
            public static readonly string QuestionViewsJson = "questionviewsjson";
            public static readonly string ReadOnly = "readonly";
            public static readonly string RegularExpression = "regularexpression";
            public static readonly string RegularExpressionMessage = "regularexpressionmessage";
            public static readonly string ReportingIdentifier = "reportingidentifier";
            public static readonly string SecondaryQuestionsJson = "secondaryquestionsjson";
            public static readonly string SectionId = "sectionid";
            public static readonly string ShortAnswerFormatTypeId = "shortanswerformattypeid";
            public static readonly string ShowNewButton = "shownewbutton";
            public static readonly string SnomedCTId = "snomedctid";
            public static readonly string SnomedCTUnitId = "snomedctunitid";
            public static readonly string SubHeading = "subheading";
            public static readonly string SubHeadingLocalizedStringId = "subheadinglocalizedstringid";
            public static readonly string TableDisplayId = "tabledisplayid";
            public static readonly string TableQuestionCellsJson = "tablequestioncellsjson";
            public static readonly string TargetAssessmentModeId = "targetassessmentmodeid";
            public static readonly string Version = "version";
            /// <summary>
            /// This is the last typed column key. A new column needs an entry here as well as in
            /// GetFieldNames.
            /// </summary>
            public static readonly string WriteBackFieldName = "writebackfieldname";
        }

        #region Methods
        /// <summary>
        /// This method is used to get the query for retrieving the record
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The filter is created with the And logical operator before any condition is added.
            // IncludeDisplayNameData carries the caller's flag into the query object.
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Restricts the query to the row whose key column equals id. The enum comes from a
            // different namespace from LogicalOperator, and both are written fully qualified, so
            // neither needs a using directive. When no field names are passed, the query is still
            // built, with an empty field list.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            // Returns the query without running it. The caller runs it through whatever executes
            // DataQuery objects.
            return query;
        }

        /// <summary>
        /// Base-class override that forwards includeFormattedData as the display-name flag and
        /// requests every column from GetFieldNames. Both overloads therefore build the same shape
        /// of query.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Passes a fresh GetFieldNames array as the params argument, so the static builder
            // receives the full column list, including the key and the two SNOMED name columns.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Builds a query over the table with every column from GetFieldNames and the key name.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // Unlike RetriveByIdQuery, this sets no Filter and adds no condition, so the returned
            // query carries no row condition of its own.
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // IncludeDisplayNameData is left unset, unlike the by-id builder. The returned query
            // keeps whatever default DataQuery gives that property.
            return query;
        }
        #endregion
    }
}
