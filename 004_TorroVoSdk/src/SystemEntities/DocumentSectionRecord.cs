/*
 * Maps one row of the documentsection table onto typed C# properties. The class has no instance
 * fields of its own: every value lives in the BusinessData base under its lowercase column name.
 * The constructor gives the base the table and key names, and each typed property reads through a
 * base helper and writes through the string indexer, so all state is owned by the base. Each
 * column also has read-only companions: a Previous value, a HasChanged flag and, for reference
 * columns, a Name and sometimes a Code. GetFieldNames and the nested Fields class expose the
 * column names as plain strings for callers that work by name.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// With [DataContract] on the class, both DataContractSerializer and Json.NET switch to opt-in
    /// mode and serialize only members marked [DataMember]. None are marked in this class, so none
    /// of the properties below serialize as members of it. The [IgnoreDataMember] on each typed
    /// property states that exclusion explicitly.
    /// </summary>
    [DataContract]
    public class DocumentSectionRecord : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor as the table name. Being const, its value is compiled
        /// into every assembly that reads it, so changing it means rebuilding those callers too.
        /// </summary>
        public const string DatabaseTableName = "documentsection";
        /// <summary>
        /// Key column name, given to the base constructor and placed in GetFieldNames. Unlike the
        /// other columns, it has no typed property, no Previous or HasChanged companion and no
        /// Fields entry here.
        /// </summary>
        public const string DatabasePrimaryKeyName = "documentsectionid";
        /// <summary>
        /// Names the same column that SectionName reads and writes, and enters GetFieldNames
        /// through this constant rather than through a literal.
        /// </summary>
        public const string PrimaryFieldName = "sectionname";

        /// <summary>
        /// Builds a new 38-element array on every call, so a caller can change or keep the result
        /// without affecting later calls or other callers.
        /// </summary>
        public static string[] GetFieldNames()
        {
            // Entries are in alphabetical order, with the two constants at their alphabetical
            // places: documentsectionid after documentid, and sectionname after sectionidentifier.
            // The list holds the 37 columns that have typed properties plus the key, but not
            // "inactive", which Fields does name. Adding a column means adding its literal here as
            // well as to the property, Previous, HasChanged and Fields groups, because each group
            // repeats the string instead of sharing one.
            return new string[] { "addextrapagefornotes", "availabilityid", "availableinmobile", "canprintthisindividually", "conditionalsignoffrequired", "displayposition", "documentid", DatabasePrimaryKeyName, "firstcolumnwidth", "headingbackgroundcolorid", "headingbold", "headingfontcolorid", "headingfontsizeid", "headingitalic", "headingunderline", "hidesectiononprint", "hierarchyid", "hierarchylevel", "overridedocumentformatting", "parentsectionid", "printinstructions", "printlayoutid", "printquestionnumber", "printsectionname", "questioncolumnwidth", "questionpositionid", "secondcolumnwidth", "sectioncolorid", "sectionidentifier", PrimaryFieldName, "sectionnamelocalizedstringid", "sectionquestionsjson", "showsectionname", "signoffrequired", "thirdcolumnwidth", "usernotes", "usernotesdisplayexpanded", "usernoteslocalizedstringid" };
        }

        /// <summary>
        /// Takes no arguments. The only setup done here is handing the table and key names to
        /// BusinessData, whose storage every accessor below reads and writes.
        /// </summary>
        public DocumentSectionRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Each typed property follows this pattern: the getter asks the base for the named column
        /// as the nullable type, and the setter stores the value, null included, through the string
        /// indexer under the same name. Nothing ties the literal to GetFieldNames or Fields, so a
        /// mistyped name here would address a different column.
        /// </summary>
        [IgnoreDataMember]
        public bool? AddExtraPageForNotes
        {
            get { return GetFieldValue<bool?>("addextrapagefornotes"); }
            set { this["addextrapagefornotes"] = value; }
        }

        /// <summary>
        /// One of seven int? columns that also have Name and Code properties. For example, after
        /// AvailabilityId = 3, this getter calls GetFieldValue&lt;int?&gt;("availabilityid"), and
        /// AvailabilityIdName and AvailabilityIdCode query the base with that same key.
        /// </summary>
        [IgnoreDataMember]
        public int? AvailabilityId
        {
            get { return GetFieldValue<int?>("availabilityid"); }
            set { this["availabilityid"] = value; }
        }

        [IgnoreDataMember]
        public bool? AvailableInMobile
        {
            get { return GetFieldValue<bool?>("availableinmobile"); }
            set { this["availableinmobile"] = value; }
        }

        [IgnoreDataMember]
        public bool? CanPrintThisIndividually
        {
            get { return GetFieldValue<bool?>("canprintthisindividually"); }
            set { this["canprintthisindividually"] = value; }
        }

        [IgnoreDataMember]
        public bool? ConditionalSignoffRequired
        {
            get { return GetFieldValue<bool?>("conditionalsignoffrequired"); }
            set { this["conditionalsignoffrequired"] = value; }
        }

        /// <summary>
        /// Of the nine int? columns, this one and HierarchyLevel are the only two with no Name or
        /// Code companion.
        /// </summary>
        [IgnoreDataMember]
        public int? DisplayPosition
        {
            get { return GetFieldValue<int?>("displayposition"); }
            set { this["displayposition"] = value; }
        }

        /// <summary>
        /// Guid columns are read through GetGuidValue instead of GetFieldValue&lt;Guid?&gt;, while
        /// their setters still use the plain indexer. The four Guid columns (this one,
        /// ParentSectionId and the two localized-string ids) all follow that split, and their
        /// Previous values use the matching Guid helper.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DocumentId
        {
            get { return GetGuidValue("documentid"); }
            set { this["documentid"] = value; }
        }

        /// <summary>
        /// The three numbered column widths and QuestionColumnWidth are decimal?. This class
        /// applies no range or sum check to them on set.
        /// </summary>
        [IgnoreDataMember]
        public decimal? FirstColumnWidth
        {
            get { return GetFieldValue<decimal?>("firstcolumnwidth"); }
            set { this["firstcolumnwidth"] = value; }
        }

        [IgnoreDataMember]
        public int? HeadingBackgroundColorId
        {
            get { return GetFieldValue<int?>("headingbackgroundcolorid"); }
            set { this["headingbackgroundcolorid"] = value; }
        }

        [IgnoreDataMember]
        public bool? HeadingBold
        {
            get { return GetFieldValue<bool?>("headingbold"); }
            set { this["headingbold"] = value; }
        }

        [IgnoreDataMember]
        public int? HeadingFontColorId
        {
            get { return GetFieldValue<int?>("headingfontcolorid"); }
            set { this["headingfontcolorid"] = value; }
        }

        [IgnoreDataMember]
        public int? HeadingFontSizeId
        {
            get { return GetFieldValue<int?>("headingfontsizeid"); }
            set { this["headingfontsizeid"] = value; }
        }

        [IgnoreDataMember]
        public bool? HeadingItalic
        {
            get { return GetFieldValue<bool?>("headingitalic"); }
            set { this["headingitalic"] = value; }
        }

        [IgnoreDataMember]
        public bool? HeadingUnderline
        {
            get { return GetFieldValue<bool?>("headingunderline"); }
            set { this["headingunderline"] = value; }
        }

        [IgnoreDataMember]
        public bool? HideSectionOnPrint
        {
            get { return GetFieldValue<bool?>("hidesectiononprint"); }
            set { this["hidesectiononprint"] = value; }
        }

        /// <summary>
        /// Held as a string, unlike the integer HierarchyLevel below. The class keeps no link
        /// between the two values.
        /// </summary>
        [IgnoreDataMember]
        public string HierarchyId
        {
            get { return GetFieldValue<string>("hierarchyid"); }
            set { this["hierarchyid"] = value; }
        }

        [IgnoreDataMember]
        public int? HierarchyLevel
        {
            get { return GetFieldValue<int?>("hierarchylevel"); }
            set { this["hierarchylevel"] = value; }
        }

        [IgnoreDataMember]
        public bool? OverrideDocumentFormatting
        {
            get { return GetFieldValue<bool?>("overridedocumentformatting"); }
            set { this["overridedocumentformatting"] = value; }
        }

        /// <summary>
        /// A Guid reference with a Name companion but no Code, like the other three Guid
        /// references.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ParentSectionId
        {
            get { return GetGuidValue("parentsectionid"); }
            set { this["parentsectionid"] = value; }
        }

        [IgnoreDataMember]
        public bool? PrintInstructions
        {
            get { return GetFieldValue<bool?>("printinstructions"); }
            set { this["printinstructions"] = value; }
        }

        [IgnoreDataMember]
        public int? PrintLayoutId
        {
            get { return GetFieldValue<int?>("printlayoutid"); }
            set { this["printlayoutid"] = value; }
        }

        [IgnoreDataMember]
        public bool? PrintQuestionNumber
        {
            get { return GetFieldValue<bool?>("printquestionnumber"); }
            set { this["printquestionnumber"] = value; }
        }

        [IgnoreDataMember]
        public bool? PrintSectionName
        {
            get { return GetFieldValue<bool?>("printsectionname"); }
            set { this["printsectionname"] = value; }
        }

        [IgnoreDataMember]
        public decimal? QuestionColumnWidth
        {
            get { return GetFieldValue<decimal?>("questioncolumnwidth"); }
            set { this["questioncolumnwidth"] = value; }
        }

        [IgnoreDataMember]
        public int? QuestionPositionId
        {
            get { return GetFieldValue<int?>("questionpositionid"); }
            set { this["questionpositionid"] = value; }
        }

        [IgnoreDataMember]
        public decimal? SecondColumnWidth
        {
            get { return GetFieldValue<decimal?>("secondcolumnwidth"); }
            set { this["secondcolumnwidth"] = value; }
        }

        [IgnoreDataMember]
        public int? SectionColorId
        {
            get { return GetFieldValue<int?>("sectioncolorid"); }
            set { this["sectioncolorid"] = value; }
        }

        [IgnoreDataMember]
        public string SectionIdentifier
        {
            get { return GetFieldValue<string>("sectionidentifier"); }
            set { this["sectionidentifier"] = value; }
        }

        /// <summary>
        /// The column named by PrimaryFieldName.
        /// </summary>
        [IgnoreDataMember]
        public string SectionName
        {
            get { return GetFieldValue<string>("sectionname"); }
            set { this["sectionname"] = value; }
        }

        /// <summary>
        /// A Guid reference whose display name comes from SectionNameLocalizedStringIdName. It is
        /// stored in a separate column from the plain SectionName text, and neither property reads
        /// the other.
        /// </summary>
        [IgnoreDataMember]
        public Guid? SectionNameLocalizedStringId
        {
            get { return GetGuidValue("sectionnamelocalizedstringid"); }
            set { this["sectionnamelocalizedstringid"] = value; }
        }

        /// <summary>
        /// Kept as raw text. This class neither parses nor validates it, so any JSON handling
        /// happens outside it.
        /// </summary>
        [IgnoreDataMember]
        public string SectionQuestionsJson
        {
            get { return GetFieldValue<string>("sectionquestionsjson"); }
            set { this["sectionquestionsjson"] = value; }
        }

        [IgnoreDataMember]
        public bool? ShowSectionName
        {
            get { return GetFieldValue<bool?>("showsectionname"); }
            set { this["showsectionname"] = value; }
        }

        [IgnoreDataMember]
        public bool? SignoffRequired
        {
            get { return GetFieldValue<bool?>("signoffrequired"); }
            set { this["signoffrequired"] = value; }
        }

        [IgnoreDataMember]
        public decimal? ThirdColumnWidth
        {
            get { return GetFieldValue<decimal?>("thirdcolumnwidth"); }
            set { this["thirdcolumnwidth"] = value; }
        }

        /// <summary>
        /// Plain text stored under usernotes. UserNotesLocalizedStringId below is a separate Guid
        /// column, and neither property reads the other.
        /// </summary>
        [IgnoreDataMember]
        public string UserNotes
        {
            get { return GetFieldValue<string>("usernotes"); }
            set { this["usernotes"] = value; }
        }

        [IgnoreDataMember]
        public bool? UserNotesDisplayExpanded
        {
            get { return GetFieldValue<bool?>("usernotesdisplayexpanded"); }
            set { this["usernotesdisplayexpanded"] = value; }
        }

        [IgnoreDataMember]
        public Guid? UserNotesLocalizedStringId
        {
            get { return GetGuidValue("usernoteslocalizedstringid"); }
            set { this["usernoteslocalizedstringid"] = value; }
        }

        /// <summary>
        /// Name properties key the base helpers by the id column's own name rather than by a column
        /// of their own. That is why they appear in neither GetFieldNames nor Fields.
        /// </summary>
        [IgnoreDataMember]
        public string AvailabilityIdName
        {
            get { return GetReferenceFieldValueName("availabilityid"); }
            set { SetReferenceFieldValueName("availabilityid", value); }
        }

        /// <summary>
        /// Code properties are read-only and exist only for the seven int? reference columns. The
        /// four Guid references have a Name but no Code.
        /// </summary>
        [IgnoreDataMember]
        public string AvailabilityIdCode
        {
            get { return GetPickListCode("availabilityid"); }
        }

        /// <summary>
        /// The document reference has a Name but, being a Guid column, no Code.
        /// </summary>
        [IgnoreDataMember]
        public string DocumentIdName
        {
            get { return GetReferenceFieldValueName("documentid"); }
            set { SetReferenceFieldValueName("documentid", value); }
        }

        [IgnoreDataMember]
        public string HeadingBackgroundColorIdName
        {
            get { return GetReferenceFieldValueName("headingbackgroundcolorid"); }
            set { SetReferenceFieldValueName("headingbackgroundcolorid", value); }
        }

        [IgnoreDataMember]
        public string HeadingBackgroundColorIdCode
        {
            get { return GetPickListCode("headingbackgroundcolorid"); }
        }

        [IgnoreDataMember]
        public string HeadingFontColorIdName
        {
            get { return GetReferenceFieldValueName("headingfontcolorid"); }
            set { SetReferenceFieldValueName("headingfontcolorid", value); }
        }

        [IgnoreDataMember]
        public string HeadingFontColorIdCode
        {
            get { return GetPickListCode("headingfontcolorid"); }
        }

        [IgnoreDataMember]
        public string HeadingFontSizeIdName
        {
            get { return GetReferenceFieldValueName("headingfontsizeid"); }
            set { SetReferenceFieldValueName("headingfontsizeid", value); }
        }

        [IgnoreDataMember]
        public string HeadingFontSizeIdCode
        {
            get { return GetPickListCode("headingfontsizeid"); }
        }

        /// <summary>
        /// ParentSectionId's display name, read and written under the same key as the Guid value
        /// itself.
        /// </summary>
        [IgnoreDataMember]
        public string ParentSectionIdName
        {
            get { return GetReferenceFieldValueName("parentsectionid"); }
            set { SetReferenceFieldValueName("parentsectionid", value); }
        }

        [IgnoreDataMember]
        public string PrintLayoutIdName
        {
            get { return GetReferenceFieldValueName("printlayoutid"); }
            set { SetReferenceFieldValueName("printlayoutid", value); }
        }

        [IgnoreDataMember]
        public string PrintLayoutIdCode
        {
            get { return GetPickListCode("printlayoutid"); }
        }

        [IgnoreDataMember]
        public string QuestionPositionIdName
        {
            get { return GetReferenceFieldValueName("questionpositionid"); }
            set { SetReferenceFieldValueName("questionpositionid", value); }
        }

        [IgnoreDataMember]
        public string QuestionPositionIdCode
        {
            get { return GetPickListCode("questionpositionid"); }
        }

        [IgnoreDataMember]
        public string SectionColorIdName
        {
            get { return GetReferenceFieldValueName("sectioncolorid"); }
            set { SetReferenceFieldValueName("sectioncolorid", value); }
        }

        [IgnoreDataMember]
        public string SectionColorIdCode
        {
            get { return GetPickListCode("sectioncolorid"); }
        }

        [IgnoreDataMember]
        public string SectionNameLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("sectionnamelocalizedstringid"); }
            set { SetReferenceFieldValueName("sectionnamelocalizedstringid", value); }
        }

        [IgnoreDataMember]
        public string UserNotesLocalizedStringIdName
        {
            get { return GetReferenceFieldValueName("usernoteslocalizedstringid"); }
            set { SetReferenceFieldValueName("usernoteslocalizedstringid", value); }
        }

        /// <summary>
        /// The Previous properties are read-only. Each mirrors a typed property by calling the
        /// matching GetPrevious helper with the same literal. Their types match their current-value
        /// twins, so Guid columns again go through a separate Guid helper.
        /// </summary>
        public bool? PreviousAddExtraPageForNotes { get { return GetPreviousFieldValue<bool?>("addextrapagefornotes"); } }
        public int? PreviousAvailabilityId { get { return GetPreviousFieldValue<int?>("availabilityid"); } }
        /// <summary>
        /// Previous names exist for the same eleven reference columns that have Name properties. No
        /// Code property has a Previous counterpart.
        /// </summary>
        public string PreviousAvailabilityIdName { get { return GetPreviousReferenceFieldValueName("availabilityid"); } }
        public bool? PreviousAvailableInMobile { get { return GetPreviousFieldValue<bool?>("availableinmobile"); } }
        public bool? PreviousCanPrintThisIndividually { get { return GetPreviousFieldValue<bool?>("canprintthisindividually"); } }
        public bool? PreviousConditionalSignoffRequired { get { return GetPreviousFieldValue<bool?>("conditionalsignoffrequired"); } }
        public int? PreviousDisplayPosition { get { return GetPreviousFieldValue<int?>("displayposition"); } }
        /// <summary>
        /// As with DocumentId, the previous Guid uses GetPreviousGuidValue rather than the generic
        /// helper.
        /// </summary>
        public Guid? PreviousDocumentId { get { return GetPreviousGuidValue("documentid"); } }
        public string PreviousDocumentIdName { get { return GetPreviousReferenceFieldValueName("documentid"); } }
        public decimal? PreviousFirstColumnWidth { get { return GetPreviousFieldValue<decimal?>("firstcolumnwidth"); } }
        public int? PreviousHeadingBackgroundColorId { get { return GetPreviousFieldValue<int?>("headingbackgroundcolorid"); } }
        public string PreviousHeadingBackgroundColorIdName { get { return GetPreviousReferenceFieldValueName("headingbackgroundcolorid"); } }
        public bool? PreviousHeadingBold { get { return GetPreviousFieldValue<bool?>("headingbold"); } }
        public int? PreviousHeadingFontColorId { get { return GetPreviousFieldValue<int?>("headingfontcolorid"); } }
        public string PreviousHeadingFontColorIdName { get { return GetPreviousReferenceFieldValueName("headingfontcolorid"); } }
        public int? PreviousHeadingFontSizeId { get { return GetPreviousFieldValue<int?>("headingfontsizeid"); } }
        public string PreviousHeadingFontSizeIdName { get { return GetPreviousReferenceFieldValueName("headingfontsizeid"); } }
        public bool? PreviousHeadingItalic { get { return GetPreviousFieldValue<bool?>("headingitalic"); } }
        public bool? PreviousHeadingUnderline { get { return GetPreviousFieldValue<bool?>("headingunderline"); } }
        public bool? PreviousHideSectionOnPrint { get { return GetPreviousFieldValue<bool?>("hidesectiononprint"); } }
        public string PreviousHierarchyId { get { return GetPreviousFieldValue<string>("hierarchyid"); } }
        public int? PreviousHierarchyLevel { get { return GetPreviousFieldValue<int?>("hierarchylevel"); } }
        public bool? PreviousOverrideDocumentFormatting { get { return GetPreviousFieldValue<bool?>("overridedocumentformatting"); } }
        public Guid? PreviousParentSectionId { get { return GetPreviousGuidValue("parentsectionid"); } }
        public string PreviousParentSectionIdName { get { return GetPreviousReferenceFieldValueName("parentsectionid"); } }
        public bool? PreviousPrintInstructions { get { return GetPreviousFieldValue<bool?>("printinstructions"); } }
        public int? PreviousPrintLayoutId { get { return GetPreviousFieldValue<int?>("printlayoutid"); } }
        public string PreviousPrintLayoutIdName { get { return GetPreviousReferenceFieldValueName("printlayoutid"); } }
        public bool? PreviousPrintQuestionNumber { get { return GetPreviousFieldValue<bool?>("printquestionnumber"); } }
        public bool? PreviousPrintSectionName { get { return GetPreviousFieldValue<bool?>("printsectionname"); } }
        public decimal? PreviousQuestionColumnWidth { get { return GetPreviousFieldValue<decimal?>("questioncolumnwidth"); } }
        public int? PreviousQuestionPositionId { get { return GetPreviousFieldValue<int?>("questionpositionid"); } }
        public string PreviousQuestionPositionIdName { get { return GetPreviousReferenceFieldValueName("questionpositionid"); } }
        public decimal? PreviousSecondColumnWidth { get { return GetPreviousFieldValue<decimal?>("secondcolumnwidth"); } }
        public int? PreviousSectionColorId { get { return GetPreviousFieldValue<int?>("sectioncolorid"); } }
        public string PreviousSectionColorIdName { get { return GetPreviousReferenceFieldValueName("sectioncolorid"); } }
        public string PreviousSectionIdentifier { get { return GetPreviousFieldValue<string>("sectionidentifier"); } }
        public string PreviousSectionName { get { return GetPreviousFieldValue<string>("sectionname"); } }
        public Guid? PreviousSectionNameLocalizedStringId { get { return GetPreviousGuidValue("sectionnamelocalizedstringid"); } }
        public string PreviousSectionNameLocalizedStringIdName { get { return GetPreviousReferenceFieldValueName("sectionnamelocalizedstringid"); } }
        /// <summary>
        /// Returned as a string and not parsed here, just like SectionQuestionsJson.
        /// </summary>
        public string PreviousSectionQuestionsJson { get { return GetPreviousFieldValue<string>("sectionquestionsjson"); } }
        public bool? PreviousShowSectionName { get { return GetPreviousFieldValue<bool?>("showsectionname"); } }
        public bool? PreviousSignoffRequired { get { return GetPreviousFieldValue<bool?>("signoffrequired"); } }
        public decimal? PreviousThirdColumnWidth { get { return GetPreviousFieldValue<decimal?>("thirdcolumnwidth"); } }
        public string PreviousUserNotes { get { return GetPreviousFieldValue<string>("usernotes"); } }
        public bool? PreviousUserNotesDisplayExpanded { get { return GetPreviousFieldValue<bool?>("usernotesdisplayexpanded"); } }
        public Guid? PreviousUserNotesLocalizedStringId { get { return GetPreviousGuidValue("usernoteslocalizedstringid"); } }
        public string PreviousUserNotesLocalizedStringIdName { get { return GetPreviousReferenceFieldValueName("usernoteslocalizedstringid"); } }

        /// <summary>
        /// There is one HasChanged flag per typed column, 37 in all, each returning the base's
        /// answer for that column name. No flag exists for the key column or for the Name and Code
        /// projections.
        /// </summary>
        public bool AddExtraPageForNotesHasChanged { get { return HasChanged("addextrapagefornotes"); } }
        public bool AvailabilityIdHasChanged { get { return HasChanged("availabilityid"); } }
        public bool AvailableInMobileHasChanged { get { return HasChanged("availableinmobile"); } }
        public bool CanPrintThisIndividuallyHasChanged { get { return HasChanged("canprintthisindividually"); } }
        public bool ConditionalSignoffRequiredHasChanged { get { return HasChanged("conditionalsignoffrequired"); } }
        public bool DisplayPositionHasChanged { get { return HasChanged("displayposition"); } }
        public bool DocumentIdHasChanged { get { return HasChanged("documentid"); } }
        public bool FirstColumnWidthHasChanged { get { return HasChanged("firstcolumnwidth"); } }
        public bool HeadingBackgroundColorIdHasChanged { get { return HasChanged("headingbackgroundcolorid"); } }
        public bool HeadingBoldHasChanged { get { return HasChanged("headingbold"); } }
        public bool HeadingFontColorIdHasChanged { get { return HasChanged("headingfontcolorid"); } }
        public bool HeadingFontSizeIdHasChanged { get { return HasChanged("headingfontsizeid"); } }
        public bool HeadingItalicHasChanged { get { return HasChanged("headingitalic"); } }
        public bool HeadingUnderlineHasChanged { get { return HasChanged("headingunderline"); } }
        public bool HideSectionOnPrintHasChanged { get { return HasChanged("hidesectiononprint"); } }
        public bool HierarchyIdHasChanged { get { return HasChanged("hierarchyid"); } }
        public bool HierarchyLevelHasChanged { get { return HasChanged("hierarchylevel"); } }
        public bool OverrideDocumentFormattingHasChanged { get { return HasChanged("overridedocumentformatting"); } }
        public bool ParentSectionIdHasChanged { get { return HasChanged("parentsectionid"); } }
        public bool PrintInstructionsHasChanged { get { return HasChanged("printinstructions"); } }
        public bool PrintLayoutIdHasChanged { get { return HasChanged("printlayoutid"); } }
        public bool PrintQuestionNumberHasChanged { get { return HasChanged("printquestionnumber"); } }
        public bool PrintSectionNameHasChanged { get { return HasChanged("printsectionname"); } }
        public bool QuestionColumnWidthHasChanged { get { return HasChanged("questioncolumnwidth"); } }
        public bool QuestionPositionIdHasChanged { get { return HasChanged("questionpositionid"); } }
        public bool SecondColumnWidthHasChanged { get { return HasChanged("secondcolumnwidth"); } }
        public bool SectionColorIdHasChanged { get { return HasChanged("sectioncolorid"); } }
        public bool SectionIdentifierHasChanged { get { return HasChanged("sectionidentifier"); } }
        public bool SectionNameHasChanged { get { return HasChanged("sectionname"); } }
        public bool SectionNameLocalizedStringIdHasChanged { get { return HasChanged("sectionnamelocalizedstringid"); } }
        public bool SectionQuestionsJsonHasChanged { get { return HasChanged("sectionquestionsjson"); } }
        public bool ShowSectionNameHasChanged { get { return HasChanged("showsectionname"); } }
        public bool SignoffRequiredHasChanged { get { return HasChanged("signoffrequired"); } }
        public bool ThirdColumnWidthHasChanged { get { return HasChanged("thirdcolumnwidth"); } }
        public bool UserNotesHasChanged { get { return HasChanged("usernotes"); } }
        public bool UserNotesDisplayExpandedHasChanged { get { return HasChanged("usernotesdisplayexpanded"); } }
        /// <summary>
        /// The flags follow the same alphabetical order as GetFieldNames, so a missing entry shows
        /// up when the lists are read side by side.
        /// </summary>
        public bool UserNotesLocalizedStringIdHasChanged { get { return HasChanged("usernoteslocalizedstringid"); } }


        /// <summary>
        /// Column names as static readonly strings for callers that refer to columns by name.
        /// Because these are readonly fields rather than const, they are read at run time and
        /// cannot be used as case labels or attribute arguments. The accessors above use their own
        /// literals, not these fields.
        /// </summary>
        public static class Fields
        {
            public static readonly string AddExtraPageForNotes = "addextrapagefornotes";
            public static readonly string AvailabilityId = "availabilityid";
            public static readonly string AvailableInMobile = "availableinmobile";
            public static readonly string CanPrintThisIndividually = "canprintthisindividually";
            public static readonly string ConditionalSignoffRequired = "conditionalsignoffrequired";
            public static readonly string DisplayPosition = "displayposition";
            public static readonly string DocumentId = "documentid";
            public static readonly string FirstColumnWidth = "firstcolumnwidth";
            public static readonly string HeadingBackgroundColorId = "headingbackgroundcolorid";
            public static readonly string HeadingBold = "headingbold";
            public static readonly string HeadingFontColorId = "headingfontcolorid";
            public static readonly string HeadingFontSizeId = "headingfontsizeid";
            public static readonly string HeadingItalic = "headingitalic";
            public static readonly string HeadingUnderline = "headingunderline";
            public static readonly string HideSectionOnPrint = "hidesectiononprint";
            public static readonly string HierarchyId = "hierarchyid";
            public static readonly string HierarchyLevel = "hierarchylevel";
            /// <summary>
            /// Inactive is the only entry here without a typed property, Previous or HasChanged
            /// member in this class, and it is not in GetFieldNames.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string OverrideDocumentFormatting = "overridedocumentformatting";
            public static readonly string ParentSectionId = "parentsectionid";
            public static readonly string PrintInstructions = "printinstructions";
            public static readonly string PrintLayoutId = "printlayoutid";
            public static readonly string PrintQuestionNumber = "printquestionnumber";
            public static readonly string PrintSectionName = "printsectionname";
            public static readonly string QuestionColumnWidth = "questioncolumnwidth";
            public static readonly string QuestionPositionId = "questionpositionid";
            public static readonly string SecondColumnWidth = "secondcolumnwidth";
            public static readonly string SectionColorId = "sectioncolorid";
            public static readonly string SectionIdentifier = "sectionidentifier";
            /// <summary>
            /// Holds the same text as PrimaryFieldName but as a separate literal, so the two must
            /// be changed together.
            /// </summary>
            public static readonly string SectionName = "sectionname";
            public static readonly string SectionNameLocalizedStringId = "sectionnamelocalizedstringid";
            public static readonly string SectionQuestionsJson = "sectionquestionsjson";
            public static readonly string ShowSectionName = "showsectionname";
            public static readonly string SignoffRequired = "signoffrequired";
            public static readonly string ThirdColumnWidth = "thirdcolumnwidth";
            public static readonly string UserNotes = "usernotes";
            public static readonly string UserNotesDisplayExpanded = "usernotesdisplayexpanded";
            public static readonly string UserNotesLocalizedStringId = "usernoteslocalizedstringid";
        }
    }
}
