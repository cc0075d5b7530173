/*
 * DocumentSection holds one row of the documentsection table as nullable typed properties.
 * SetValue fills these properties from column name/value pairs, and ToBusinessData copies them
 * back into a DocumentSectionRecord keyed by the same column names. RetrieveByIdQuery and
 * RetrieveMultipleQuery build the DataQuery objects that load such rows, selecting every column
 * the record type lists. On top of the stored columns it derives print settings:
 * HeadingPrintFormat with defaults, SectionQuestionIds parsed lazily from SectionQuestionsJson,
 * and AssignPrintWidth, which fills in column widths once per instance so that GetColumnWidth can
 * read them afterwards. The ICacheData members group cached sections by DocumentId.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Under DataContract only DataMember properties are serialized, so SectionQuestionsJson, which
    /// has JsonProperty instead, is left out of that contract, along with the derived members
    /// Availability, HeadingPrintFormat and SectionQuestionIds.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentSection : CachedInstance, ICacheData
    {
        // table information
        public const string DatabaseTableName = "documentsection";
        /// <summary>
        /// Used as a case label in SetValue, which lowercases incoming names, so this constant must
        /// stay lowercase or the key column would never be matched.
        /// </summary>
        public const string DatabasePrimaryKeyName = "documentsectionid";
        /// <summary>
        /// Also a SetValue case label, so it must stay lowercase for the same reason.
        /// </summary>
        public const string PrimaryFieldName = "sectionname";

        public DocumentSection() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember]
        public bool? AddExtraPageForNotes { get; set; }

        [DataMember]
        public int? AvailabilityId { get; set; }

        [DataMember]
        public bool? AvailableInMobile { get; set; }

        [DataMember]
        public bool? CanPrintThisIndividually { get; set; }

        [DataMember]
        public bool? ConditionalSignoffRequired { get; set; }

        [DataMember]
        public int? DisplayPosition { get; set; }

        [DataMember]
        public Guid? DocumentId { get; set; }

        [DataMember]
        public decimal? FirstColumnWidth { get; set; }

        [DataMember]
        public int? HeadingBackgroundColorId { get; set; }

        [DataMember]
        public bool? HeadingBold { get; set; }

        [DataMember]
        public int? HeadingFontColorId { get; set; }

        [DataMember]
        public int? HeadingFontSizeId { get; set; }

        [DataMember]
        public bool? HeadingItalic { get; set; }

        [DataMember]
        public bool? HeadingUnderline { get; set; }

        [DataMember]
        public bool? HideSectionOnPrint { get; set; }

        [DataMember]
        public string HierarchyId { get; set; }

        [DataMember]
        public int? HierarchyLevel { get; set; }

        [DataMember]
        public bool? OverrideDocumentFormatting { get; set; }

        [DataMember]
        public Guid? ParentSectionId { get; set; }

        [DataMember]
        public bool? PrintInstructions { get; set; }

        [DataMember]
        public int? PrintLayoutId { get; set; }

        [DataMember]
        public bool? PrintQuestionNumber { get; set; }

        [DataMember]
        public bool? PrintSectionName { get; set; }

        [DataMember]
        public decimal? QuestionColumnWidth { get; set; }

        [DataMember]
        public int? QuestionPositionId { get; set; }

        [DataMember]
        public decimal? SecondColumnWidth { get; set; }

        [DataMember]
        public int? SectionColorId { get; set; }

        [DataMember]
        public string SectionIdentifier { get; set; }

        [DataMember]
        public string SectionName { get; set; }

        [DataMember]
        public Guid? SectionNameLocalizedStringId { get; set; }

        /// <summary>
        /// Holds JSON text for a list of Guids that SectionQuestionIds parses; XmlIgnore keeps it
        /// out of XML serialization.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string SectionQuestionsJson { get; set; }

        [DataMember]
        public bool? ShowSectionName { get; set; }

        [DataMember]
        public bool? SignoffRequired { get; set; }

        [DataMember]
        public decimal? ThirdColumnWidth { get; set; }

        [DataMember]
        public string UserNotes { get; set; }

        [DataMember]
        public bool? UserNotesDisplayExpanded { get; set; }

        [DataMember]
        public Guid? UserNotesLocalizedStringId { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects the full column list of DocumentSectionRecord and starts an And filter for
            // the key condition below.
            var query = new DataQuery(DatabaseTableName, DocumentSectionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(LogicalOperator.And)
            };
            // Matches the row whose primary key equals the given id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }
        /// <summary>
        /// Unless includeInactive is true, only rows whose inactive column is false are requested.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentSectionRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // Null values are skipped rather than assigned, so a null column leaves the property
            // as it was, which is null on a fresh instance.
            if (value == null) { return; }

            // Lowercasing lets column names match in any casing; names with no case fall through
            // and change nothing. The casts unbox directly, so each value must already be the
            // exact boxed type: an int column arriving as a boxed long would throw
            // InvalidCastException.
            switch (field.ToLower())
            {
                case "addextrapagefornotes":
                    AddExtraPageForNotes = (bool?)value;
                    break;
                case "availabilityid":
                    AvailabilityId = (int?)value;
                    break;
                case "availableinmobile":
                    AvailableInMobile = (bool?)value;
                    break;
                case "canprintthisindividually":
                    CanPrintThisIndividually = (bool?)value;
                    break;
                case "conditionalsignoffrequired":
                    ConditionalSignoffRequired = (bool?)value;
                    break;
                case "displayposition":
                    DisplayPosition = (int?)value;
                    break;
                case "documentid":
                    // Guid columns go through the base ToGuid helper instead of a direct cast.
                    DocumentId = ToGuid(value);
                    break;
                case "firstcolumnwidth":
                    FirstColumnWidth = (decimal?)value;
                    break;
                case "headingbackgroundcolorid":
                    HeadingBackgroundColorId = (int?)value;
                    break;
                case "headingbold":
                    HeadingBold = (bool?)value;
                    break;
                case "headingfontcolorid":
                    HeadingFontColorId = (int?)value;
                    break;
                case "headingfontsizeid":
                    HeadingFontSizeId = (int?)value;
                    break;
                case "headingitalic":
                    HeadingItalic = (bool?)value;
                    break;
                case "headingunderline":
                    HeadingUnderline = (bool?)value;
                    break;
                case "hidesectiononprint":
                    HideSectionOnPrint = (bool?)value;
                    break;
                case "hierarchyid":
                    HierarchyId = (string)value;
                    break;
                case "hierarchylevel":
                    HierarchyLevel = (int?)value;
                    break;
                case "overridedocumentformatting":
                    OverrideDocumentFormatting = (bool?)value;
                    break;
                case "parentsectionid":
                    ParentSectionId = ToGuid(value);
                    break;
                case "printinstructions":
                    PrintInstructions = (bool?)value;
                    break;
                case "printlayoutid":
                    PrintLayoutId = (int?)value;
                    break;
                case "printquestionnumber":
                    PrintQuestionNumber = (bool?)value;
                    break;
                case "printsectionname":
                    PrintSectionName = (bool?)value;
                    break;
                case "questioncolumnwidth":
                    QuestionColumnWidth = (decimal?)value;
                    break;
                case "questionpositionid":
                    QuestionPositionId = (int?)value;
                    break;
                case "secondcolumnwidth":
                    SecondColumnWidth = (decimal?)value;
                    break;
                case "sectioncolorid":
                    SectionColorId = (int?)value;
                    break;
                case "sectionidentifier":
                    SectionIdentifier = (string)value;
                    break;
                case PrimaryFieldName:
                    SectionName = (string)value;
                    break;
                case "sectionnamelocalizedstringid":
                    SectionNameLocalizedStringId = ToGuid(value);
                    break;
                case "sectionquestionsjson":
                    SectionQuestionsJson = (string)value;
                    break;
                case "showsectionname":
                    ShowSectionName = (bool?)value;
                    break;
                case "signoffrequired":
                    SignoffRequired = (bool?)value;
                    break;
                case "thirdcolumnwidth":
                    ThirdColumnWidth = (decimal?)value;
                    break;
                case "usernotes":
                    UserNotes = (string)value;
                    break;
                case "usernotesdisplayexpanded":
                    UserNotesDisplayExpanded = (bool?)value;
                    break;
                case "usernoteslocalizedstringid":
                    UserNotesLocalizedStringId = ToGuid(value);
                    break;
                // The key fills both DataId and Id. The .Value call throws if ToGuid yields null,
                // so the key column must convert to a Guid here.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes every property under the same column names SetValue reads, including nulls. The
        /// result is returned with as, so it is null unless T is DocumentSectionRecord or a type it
        /// derives from.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            DocumentSectionRecord target = new DocumentSectionRecord();
            target["addextrapagefornotes"] = AddExtraPageForNotes;
            target["availabilityid"] = AvailabilityId;
            target["availableinmobile"] = AvailableInMobile;
            target["canprintthisindividually"] = CanPrintThisIndividually;
            target["conditionalsignoffrequired"] = ConditionalSignoffRequired;
            target["displayposition"] = DisplayPosition;
            target["documentid"] = DocumentId;
            target["firstcolumnwidth"] = FirstColumnWidth;
            target["headingbackgroundcolorid"] = HeadingBackgroundColorId;
            target["headingbold"] = HeadingBold;
            target["headingfontcolorid"] = HeadingFontColorId;
            target["headingfontsizeid"] = HeadingFontSizeId;
            target["headingitalic"] = HeadingItalic;
            target["headingunderline"] = HeadingUnderline;
            target["hidesectiononprint"] = HideSectionOnPrint;
            target["hierarchyid"] = HierarchyId;
            target["hierarchylevel"] = HierarchyLevel;
            target["overridedocumentformatting"] = OverrideDocumentFormatting;
            target["parentsectionid"] = ParentSectionId;
            target["printinstructions"] = PrintInstructions;
            target["printlayoutid"] = PrintLayoutId;
            target["printquestionnumber"] = PrintQuestionNumber;
            target["printsectionname"] = PrintSectionName;
            target["questioncolumnwidth"] = QuestionColumnWidth;
            target["questionpositionid"] = QuestionPositionId;
            target["secondcolumnwidth"] = SecondColumnWidth;
            target["sectioncolorid"] = SectionColorId;
            target["sectionidentifier"] = SectionIdentifier;
            target[PrimaryFieldName] = SectionName;
            target["sectionnamelocalizedstringid"] = SectionNameLocalizedStringId;
            target["sectionquestionsjson"] = SectionQuestionsJson;
            target["showsectionname"] = ShowSectionName;
            target["signoffrequired"] = SignoffRequired;
            target["thirdcolumnwidth"] = ThirdColumnWidth;
            target["usernotes"] = UserNotes;
            target["usernotesdisplayexpanded"] = UserNotesDisplayExpanded;
            target["usernoteslocalizedstringid"] = UserNotesLocalizedStringId;
            // The key is written only once DataId is set, so a section still holding Guid.Empty
            // sends no primary key.
            if (DataId != Guid.Empty)
            {
                target[DatabasePrimaryKeyName] = DataId;
            }
            return target as T;
        }

        public DocumentAvailability Availability
        {
            get
            {
                // A null AvailabilityId maps to whatever DocumentAvailability member has the value
                // 1.
                return (DocumentAvailability)AvailabilityId.GetValueOrDefault(1);
            }
        }
        /// <summary>
        /// Null until AssignPrintWidth finishes, then true; this stops widths from being
        /// recalculated on later calls.
        /// </summary>
        private bool? WidthAssigned { get; set; }

        /// <summary>
        /// SetValue and ToBusinessData never touch these name and code fields; they travel only
        /// through the data contract and into HeadingPrintFormat.
        /// </summary>
        [DataMember]
        public string HeadingBackgroundColorName { get; set; }
        [DataMember]
        public string HeadingBackgroundColorCode { get; set; }
        [DataMember]
        public string HeadingFontColorName { get; set; }
        [DataMember]
        public string HeadingFontColorCode { get; set; }
        /// <summary>
        /// Each read builds a new PrintFormat. Unset values fall back to color ids of 0, a font
        /// size id of 14, and bold, italic and underline off.
        /// </summary>
        public PrintFormat HeadingPrintFormat
        {
            get
            {
                return new PrintFormat
                {
                    BackGroundColor = HeadingBackgroundColorId.GetValueOrDefault(),
                    BackGroundColorName = HeadingBackgroundColorName,
                    BackGroundColorCode = HeadingBackgroundColorCode,
                    Bold = HeadingBold.GetValueOrDefault(false),
                    FontColor = HeadingFontColorId.GetValueOrDefault(),
                    FontColorName = HeadingFontColorName,
                    FontColorCode = HeadingFontColorCode,
                    FontSize = HeadingFontSizeId.GetValueOrDefault(14),
                    Italic = HeadingItalic.GetValueOrDefault(false),
                    Underline = HeadingUnderline.GetValueOrDefault(false)
                };
            }
        }
        /// <summary>
        /// Cache for SectionQuestionIds; stays null until the first read.
        /// </summary>
        private List<Guid> _SectionQuestionIds;
        /// <summary>
        /// Assigning a list here does not update SectionQuestionsJson, so ToBusinessData keeps
        /// writing the old JSON. Once the list is cached, later changes to the JSON are not seen
        /// unless null is assigned here first.
        /// </summary>
        public List<Guid> SectionQuestionIds
        {
            get
            {
                // The JSON is parsed only while nothing is cached and the JSON text is not empty.
                if (_SectionQuestionIds == null && SectionQuestionsJson.IsNotEmpty())
                {
                    _SectionQuestionIds = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<List<Guid>>(SectionQuestionsJson);
                }
                // With no JSON, an empty list is cached, so callers never get null and can add ids
                // to the list that is kept.
                if (_SectionQuestionIds == null)
                {
                    _SectionQuestionIds = new List<Guid>();
                }
                return _SectionQuestionIds;
            }
            set
            {
                _SectionQuestionIds = value;
            }
        }

        /// <summary>
        /// Widths add up to a total of 100. A null PrintLayoutId is treated as layout 1. Layouts
        /// other than 1, 2 and 3 change nothing but still set WidthAssigned, so any later call
        /// returns at once.
        /// </summary>
        public void AssignPrintWidth()
        {
            var width = 100;
            var widthHalf = 50;
            var widthThird = 33;
            if (WidthAssigned.HasValue) { return; }
            switch (PrintLayoutId ?? 1)
            {
                // Single column: the first column takes the full 100 and the other widths are left
                // as they are.
                case 1:
                    FirstColumnWidth = width;
                    break;
                case 2:
                    // If either width is null, the sum is null, so both tests here are false and
                    // the branches below decide. Example: 70 and 50 give 120, which is over 100,
                    // so both become 50.
                    if ((FirstColumnWidth + SecondColumnWidth) > width 
                        || (FirstColumnWidth + SecondColumnWidth) == 0)
                    {
                        var halfWidth = widthHalf;
                        FirstColumnWidth = SecondColumnWidth = halfWidth ;
                    }
                    else if (FirstColumnWidth > 0)
                    {
                        SecondColumnWidth = width - FirstColumnWidth;
                    }
                    else if (SecondColumnWidth > 0)
                    {
                        FirstColumnWidth = width - SecondColumnWidth;
                    }
                    break;
                case 3:
                    // A total over 100, or exactly 0, resets all three widths to 33, which add up
                    // to 99, not 100.
                    if ((FirstColumnWidth + SecondColumnWidth + ThirdColumnWidth) > width 
                        || (FirstColumnWidth + SecondColumnWidth + ThirdColumnWidth) == 0)
                    {
                        var thirdWith = widthThird;
                        ThirdColumnWidth = SecondColumnWidth = FirstColumnWidth = thirdWith;
                    }
                    else
                    {
                        var currentTotal = (FirstColumnWidth + SecondColumnWidth + ThirdColumnWidth);
                        int widthsSpecified = 0;
                        if (FirstColumnWidth > 0) { widthsSpecified++; }
                        if (SecondColumnWidth > 0) { widthsSpecified++; }
                        if (ThirdColumnWidth > 0) { widthsSpecified++; }
                        // When all three widths are positive they are kept as given, even if their
                        // sum is under 100, for example 20, 20 and 20.
                        if ((3 - widthsSpecified) < 1) { break; }
                        // A total of exactly 100 with an empty column, such as 60, 40 and 0, is
                        // reset to three widths of 33.
                        if (currentTotal == width)
                        {
                            var thirdWith = widthThird;
                            ThirdColumnWidth = SecondColumnWidth = FirstColumnWidth = thirdWith;
                        }
                        else
                        {
                            // The remainder is shared evenly among the unset columns. Example: 40,
                            // 0 and 0 gives (100 - 40) / 2 = 30, which makes 40, 30 and 30. Only
                            // columns equal to 0 are filled in.
                            var w = (width - currentTotal) / (3 - widthsSpecified);
                            if (FirstColumnWidth == 0) { FirstColumnWidth = w; }
                            if (SecondColumnWidth == 0) { SecondColumnWidth = w; }
                            if (ThirdColumnWidth == 0) { ThirdColumnWidth = w; }
                        }
                    }
                    break;
            }

            // Set even when no branch changed a width.
            WidthAssigned = true;
        }

        /// <summary>
        /// Column 1 and 2 map directly; any other number, including 0 or 4, returns the third
        /// width. An unset width reads as 0.
        /// </summary>
        public decimal GetColumnWidth(int columnNumber)
        {
            if (columnNumber == 1) { return FirstColumnWidth.GetValueOrDefault(); }
            if (columnNumber == 2) { return SecondColumnWidth.GetValueOrDefault(); }
            return ThirdColumnWidth.GetValueOrDefault();
        }

        /// <summary>
        /// Name for the cache is the section name.
        /// </summary>
        [IgnoreDataMember]
        public string Name => SectionName;

        [IgnoreDataMember]
        public bool StoreByName => false;

        [IgnoreDataMember]
        public bool StoreByGroupId1 => false;

        /// <summary>
        /// Reads DocumentId.Value, so a section without a DocumentId throws
        /// InvalidOperationException here, even though StoreByGroupId1 is false.
        /// </summary>
        [IgnoreDataMember]
        public Guid CacheGroupId1 => DocumentId.Value;

        /// <summary>
        /// No second cache group and no group or name field names are used, so these members return
        /// fixed values.
        /// </summary>
        public bool StoreByGroupId2 => false;

        public Guid CacheGroupId2 => Guid.Empty;

        public string GroupId1Field => "";

        public string GroupId2Field => "";

        public string CacheNameField => "";
    }
}
