/*
 * Holds the metadata for one field of a business object and moves it between database rows, record
 * objects and serialized form. Column values come in through SetValue, keyed by lowercase column
 * name, and go out through ToBusinessData into a BusinessObjectFieldRecord using the same keys.
 * The SQL methods build DataQuery objects over the "businessobjectfield" table. RetrieveById and
 * RetrieveAll run those queries through the platform manager's DbContext to load cache entries.
 * Typed wrappers over FieldType and related codes drive derived flags for indexing, foreign keys,
 * file handling and SQL column types, plus a default portal grid view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;

using LorvoVia.Foundation.Encryption;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;


namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// BusinessObjectField Entity
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObjectField : MetadataBase, ICacheData, IBusinessObjectField, IDataQueryBusinessObjectField
    {
        #region Constant Fields
        /// <summary>
        /// Passed to the base constructor, used as the table of every query built below, and used
        /// as the join target when option set values are matched back to this table's code columns.
        /// </summary>
        public const string DatabaseTableName = "businessobjectfield";
        /// <summary>
        /// The primary key column. It leads GetFields, is matched through this constant as a case
        /// label in SetValue, and ends every request-driven sort order as a tiebreaker.
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectfieldid";
        #endregion

        /// <summary>
        /// Builds the column list for the cache queries (RetrieveByIdQuery and the
        /// RetrieveMultipleQuery overload taking a bool). It puts the primary key first and leaves
        /// out the createdby, createdon, modifiedby and modifiedon columns that GetAllFields
        /// includes. A new array is built on each call. A column added to the entity must also be
        /// added to GetAllFields, SetValue and ToBusinessData, or it will not round-trip.
        /// </summary>
        private string[] GetFields()
        {
            return new[] { DatabasePrimaryKeyName, "advancedfilterdisplayorder", "alwaysdisplayontimeline", "applicationrequired", "autocapitalizefirstletter", "availableforfls", "availableinexcelexport", "businessmoduleid", "businessobjectid", "businessobjectreferencedisplay", "calculatedfield", "canbecustomized", "decimalmaxvalue", "decimalminvalue", "defaultbooleanvalue", "defaultdecimalvalue", "defaultguidvalue", "defaultnumericvalue", "defaulttotodaysdate", "displayonparenttimeline", "enableadvancedfilter", "enableaudit", "enabledefaultconstraint", "enableindex", "excludefromdatadictionary", "excludefromdatamaps", "excludefromexternalapiget", "excludefromexternalapipost", "excludefromexternalapiput", "excludefromsar", "fieldexpression", "fieldmask", "fieldtype", "hasthumbnails", "inactive", "includeinsearchaudit", "internal", "isbillingemail", "isbulkeditenabled", "isdbconstraint", "isdbnonnullable", "iserrormanagementenabled", "isfuzzysearchenabled", "isglobalsearchenabled", "ispartofrecordtitle", "isprimaryemail", "isprimarykey", "isreleased", "isrichtextformat", "issearchable", "istitlefield", "labelid", "linkeddisplaynamefield", "linkedfield", "lookupbusinessobjectname", "lookupprimarykeyfield", "lookuptitlefield", "maxfilesizekb", "maxlength", "minrequiredlength", "name", "numericmaxvalue", "numericminvalue", "optionsetid", "originatingproductid", "passwordformattypeid", "postchangesontimeline", "postfutureeventsontimeline", "precision", "propercasename", "referencebusinessobjectfieldname", "referencebusinessobjectid", "referencechecklistbusinessobjectid", "referencechecklistbusinessobjectname", "regularexpression", "regularexpressionmessageid", "required", "snomedfilterbyid", "systemcreated", "tooltipid", "useinuniquekey", "validfileextensions", "validfordatabyfieldapi", "validforupdate" };
        }

        /// <summary>
        /// Builds the column list for the request-driven RetrieveMultipleQuery. It has the same
        /// columns as GetFields plus the four created/modified audit columns, all in alphabetical
        /// order, with the primary key placed in that order rather than first. Those audit columns
        /// have no property or SetValue case here.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[] { "advancedfilterdisplayorder", "alwaysdisplayontimeline", "applicationrequired", "autocapitalizefirstletter", "availableforfls", "availableinexcelexport", "businessmoduleid", DatabasePrimaryKeyName, "businessobjectid", "businessobjectreferencedisplay", "calculatedfield", "canbecustomized", "createdby", "createdon", "decimalmaxvalue", "decimalminvalue", "defaultbooleanvalue", "defaultdecimalvalue", "defaultguidvalue", "defaultnumericvalue", "defaulttotodaysdate", "displayonparenttimeline", "enableadvancedfilter", "enableaudit", "enabledefaultconstraint", "enableindex", "excludefromdatadictionary", "excludefromdatamaps", "excludefromexternalapiget", "excludefromexternalapipost", "excludefromexternalapiput", "excludefromsar", "fieldexpression", "fieldmask", "fieldtype", "hasthumbnails", "inactive", "includeinsearchaudit", "internal", "isbillingemail", "isbulkeditenabled", "isdbconstraint", "isdbnonnullable", "iserrormanagementenabled", "isfuzzysearchenabled", "isglobalsearchenabled", "ispartofrecordtitle", "isprimaryemail", "isprimarykey", "isreleased", "isrichtextformat", "issearchable", "istitlefield", "labelid", "linkeddisplaynamefield", "linkedfield", "lookupbusinessobjectname", "lookupprimarykeyfield", "lookuptitlefield", "maxfilesizekb", "maxlength", "minrequiredlength", "modifiedby", "modifiedon", "name", "numericmaxvalue", "numericminvalue", "optionsetid", "originatingproductid", "passwordformattypeid", "postchangesontimeline", "postfutureeventsontimeline", "precision", "propercasename", "referencebusinessobjectfieldname", "referencebusinessobjectid", "referencechecklistbusinessobjectid", "referencechecklistbusinessobjectname", "regularexpression", "regularexpressionmessageid", "required", "snomedfilterbyid", "systemcreated", "tooltipid", "useinuniquekey", "validfileextensions", "validfordatabyfieldapi", "validforupdate" };
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public BusinessObjectField() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Public Properties
        /// <summary>
        /// The owning business object. RetrieveMultipleQuery filters on it when a request gives a
        /// ParentId without a ParentIdFieldName. GetDependencies reports it as a BusinessObject
        /// component, and formatted queries join it to get its proper-case name.
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectId { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool? Required { get; set; }
        [DataMember]
        public bool? ApplicationRequired { get; set; }
        /// <summary>
        /// Raw numeric code behind BusinessObjectFieldType. Every derived flag near the end of the
        /// class reads it through that enum property, so an unset or unknown code changes what
        /// those flags return.
        /// </summary>
        [DataMember]
        public int? FieldType { get; set; }
        /// <summary>
        /// Raw code behind BusinessObjectReferenceDisplayType. When formatted data is requested,
        /// its display text comes from an option set value join matched on numericcode.
        /// </summary>
        [DataMember]
        public int? BusinessObjectReferenceDisplay { get; set; }
        [DataMember]
        public bool? SystemCreated { get; set; }
        [DataMember]
        public bool? ValidForUpdate { get; set; }
        [DataMember]
        public bool? EnableAudit { get; set; }
        [DataMember]
        public bool? AvailableInExcelExport { get; set; }
        [DataMember]
        public bool? Internal { get; set; }
        [DataMember]
        public bool? IsPrimaryKey { get; set; }
        [DataMember]
        public bool? IsTitleField { get; set; }
        [DataMember]
        public string FieldMask { get; set; }
        /// <summary>
        /// Read by IsValidForIndex for indexed Text fields. A null value counts as 0 there, so the
        /// length limit does not block the index.
        /// </summary>
        [DataMember]
        public int? MaxLength { get; set; }
        [DataMember]
        public string ValidFileExtensions { get; set; }
        [DataMember]
        public int? MaxFileSizeKB { get; set; }
        [DataMember]
        public int? NumericMaxValue { get; set; }
        [DataMember]
        public int? NumericMinValue { get; set; }
        [DataMember]
        public decimal? DecimalMaxValue { get; set; }
        [DataMember]
        public decimal? DecimalMinValue { get; set; }
        [DataMember]
        public int? Precision { get; set; }
        /// <summary>
        /// Reported as an OptionSet dependency, and left-joined to the optionset table for its
        /// display name when formatted data is requested.
        /// </summary>
        [DataMember]
        public Guid? OptionSetId { get; set; }
        [DataMember]
        public string LinkedField { get; set; }
        [DataMember]
        public bool? DefaultBooleanValue { get; set; }
        [DataMember]
        public int? DefaultNumericValue { get; set; }
        [DataMember]
        public decimal? DefaultDecimalValue { get; set; }
        [DataMember]
        public Guid? DefaultGUIDValue { get; set; }
        /// <summary>
        /// One of three localized-string references, together with TooltipId and
        /// RegularExpressionMessageId. Each is reported as a LocalizedString dependency and has its
        /// own aliased left join in formatted queries.
        /// </summary>
        [DataMember]
        public Guid? LabelId { get; set; }
        [DataMember]
        public Guid? TooltipId { get; set; }
        [DataMember]
        public string RegularExpression { get; set; }
        [DataMember]
        public Guid? RegularExpressionMessageId { get; set; }
        [DataMember]
        public Guid? ReferenceBusinessObjectId { get; set; }
        /// <summary>
        /// Default sort column of the request-driven query. Formatted queries also read the same
        /// column from joined business objects to give them display names.
        /// </summary>
        [DataMember]
        public string ProperCaseName { get; set; }
        [DataMember]
        public bool? UseInUniqueKey { get; set; }
        [DataMember]
        public bool? CalculatedField { get; set; }
        [DataMember]
        public string FieldExpression { get; set; }
        [DataMember]
        public bool? AvailableForFLS { get; set; }
        [DataMember]
        public bool? CanBeCustomized { get; set; }
        [DataMember]
        public Guid? ReferenceChecklistBusinessObjectId { get; set; }
        /// <summary>
        /// Raw code behind PasswordFormatType. Its display text comes from a filtered option set
        /// value join in formatted queries.
        /// </summary>
        [DataMember]
        public int? PasswordFormatTypeId { get; set; }
        [DataMember]
        public int? MinRequiredLength { get; set; }
        [DataMember]
        public bool? IsRichTextFormat { get; set; }
        [DataMember]
        public bool? HasThumbnails { get; set; }
        [DataMember]
        public bool? IsDBNonNullable { get; set; }
        [DataMember]
        public bool? DefaultToTodaysDate { get; set; }
        [DataMember]
        public bool? IsSearchable { get; set; }
        [DataMember]
        public bool? IsFuzzySearchEnabled { get; set; }
        [DataMember]
        public bool? IsGlobalSearchEnabled { get; set; }
        [DataMember]
        public string LinkedDisplayNameField { get; set; }
        [DataMember]
        public bool? PostChangesOnTimeline { get; set; }
        [DataMember]
        public bool? DisplayOnParentTimeline { get; set; }
        [DataMember]
        public bool? AlwaysDisplayOnTimeline { get; set; }
        [DataMember]
        public Guid? BusinessModuleId { get; set; }
        [DataMember]
        public bool? ExcludeFromDataMaps { get; set; }
        [DataMember]
        public bool? ExcludeFromDataDictionary { get; set; }
        [DataMember]
        public bool? IncludeInSearchAudit { get; set; }
        [DataMember]
        public bool? IsPrimaryEmail { get; set; }
        [DataMember]
        public string ReferenceBusinessObjectFieldName { get; set; }
        [DataMember]
        public bool? PostFutureEventsOnTimeline { get; set; }
        [DataMember]
        public bool? ExcludeFromSAR { get; set; }
        [DataMember]
        public bool? IsErrorManagementEnabled { get; set; }
        [DataMember]
        public bool? IsBulkEditEnabled { get; set; }
        [DataMember]
        public bool? IsPartOfRecordTitle { get; set; }
        [DataMember]
        public string SnomedFilterById { get; set; }
        [DataMember]
        public bool? IsReleased { get; set; }
        [DataMember]
        public bool? EnableDefaultConstraint { get; set; }
        /// <summary>
        /// Lets IsValidForIndex impose the MaxLength limit on Text fields. When it is null or
        /// false, a Text field passes that check without a length test.
        /// </summary>
        [DataMember]
        public bool? EnableIndex { get; set; }
        [DataMember]
        public bool? AutoCapitalizeFirstLetter { get; set; }
        /// <summary>
        /// The cache-side RetrieveMultipleQuery filters on this column when inactive rows are
        /// excluded.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public string LookupBusinessObjectName { get; set; }
        [DataMember]
        public string LookupPrimaryKeyField { get; set; }
        [DataMember]
        public string LookupTitleField { get; set; }
        [DataMember]
        public string ReferenceChecklistBusinessObjectName { get; set; }
        [DataMember]
        public bool? ValidForDataByFieldApi { get; set; }
        [DataMember]
        public bool? ExcludeFromExternalApiGet { get; set; }
        [DataMember]
        public bool? ExcludeFromExternalApiPost { get; set; }
        [DataMember]
        public bool? ExcludeFromExternalApiPut { get; set; }
        [DataMember]
        public bool? EnableAdvancedFilter { get; set; }
        [DataMember]
        public int? AdvancedFilterDisplayOrder { get; set; }
        [DataMember]
        public bool? IsBillingEmail { get; set; }
        /// <summary>
        /// Like the other flags here, null means the column was not loaded or set. This is separate
        /// from an explicit false, and the ShouldSerialize methods below rely on that difference.
        /// </summary>
        [DataMember]
        public bool? IsDBConstraint { get; set; }
        #endregion

        #region ShouldSerializeProperties
        /// <summary>
        /// The nullable value-type properties have partner methods here that follow the
        /// ShouldSerializeX naming pattern recognized by XmlSerializer. A property whose value is
        /// null is left out of the XML instead of being written as an empty element. String
        /// properties have no partner, so a new nullable value-type property needs a matching
        /// method here to behave the same way.
        /// </summary>
        public bool ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }

        public bool ShouldSerializeRequired()
        {
            return Required.HasValue;
        }

        public bool ShouldSerializeApplicationRequired()
        {
            return ApplicationRequired.HasValue;
        }

        public bool ShouldSerializeFieldType()
        {
            return FieldType.HasValue;
        }

        public bool ShouldSerializeBusinessObjectReferenceDisplay()
        {
            return BusinessObjectReferenceDisplay.HasValue;
        }

        public bool ShouldSerializeSystemCreated()
        {
            return SystemCreated.HasValue;
        }

        public bool ShouldSerializeValidForUpdate()
        {
            return ValidForUpdate.HasValue;
        }

        public bool ShouldSerializeEnableAudit()
        {
            return EnableAudit.HasValue;
        }

        public bool ShouldSerializeAvailableInExcelExport()
        {
            return AvailableInExcelExport.HasValue;
        }

        public bool ShouldSerializeInternal()
        {
            return Internal.HasValue;
        }

        public bool ShouldSerializeIsPrimaryKey()
        {
            return IsPrimaryKey.HasValue;
        }

        public bool ShouldSerializeIsTitleField()
        {
            return IsTitleField.HasValue;
        }

        public bool ShouldSerializeMaxLength()
        {
            return MaxLength.HasValue;
        }

        public bool ShouldSerializeMaxFileSizeKB()
        {
            return MaxFileSizeKB.HasValue;
        }

        public bool ShouldSerializeNumericMaxValue()
        {
            return NumericMaxValue.HasValue;
        }

        public bool ShouldSerializeNumericMinValue()
        {
            return NumericMinValue.HasValue;
        }

        public bool ShouldSerializeDecimalMaxValue()
        {
            return DecimalMaxValue.HasValue;
        }

        public bool ShouldSerializeDecimalMinValue()
        {
            return DecimalMinValue.HasValue;
        }

        public bool ShouldSerializePrecision()
        {
            return Precision.HasValue;
        }

        public bool ShouldSerializeOptionSetId()
        {
            return OptionSetId.HasValue;
        }

        public bool ShouldSerializeDefaultBooleanValue()
        {
            return DefaultBooleanValue.HasValue;
        }

        public bool ShouldSerializeDefaultNumericValue()
        {
            return DefaultNumericValue.HasValue;
        }

        public bool ShouldSerializeDefaultDecimalValue()
        {
            return DefaultDecimalValue.HasValue;
        }

        public bool ShouldSerializeDefaultGUIDValue()
        {
            return DefaultGUIDValue.HasValue;
        }

        public bool ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public bool ShouldSerializeTooltipId()
        {
            return TooltipId.HasValue;
        }

        public bool ShouldSerializeRegularExpressionMessageId()
        {
            return RegularExpressionMessageId.HasValue;
        }

        public bool ShouldSerializeReferenceBusinessObjectId()
        {
            return ReferenceBusinessObjectId.HasValue;
        }

        public bool ShouldSerializeUseInUniqueKey()
        {
            return UseInUniqueKey.HasValue;
        }

        public bool ShouldSerializeCalculatedField()
        {
            return CalculatedField.HasValue;
        }

        public bool ShouldSerializeAvailableForFLS()
        {
            return AvailableForFLS.HasValue;
        }

        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public bool ShouldSerializeReferenceChecklistBusinessObjectId()
        {
            return ReferenceChecklistBusinessObjectId.HasValue;
        }

        public bool ShouldSerializePasswordFormatTypeId()
        {
            return PasswordFormatTypeId.HasValue;
        }

        public bool ShouldSerializeMinRequiredLength()
        {
            return MinRequiredLength.HasValue;
        }

        public bool ShouldSerializeIsRichTextFormat()
        {
            return IsRichTextFormat.HasValue;
        }

        public bool ShouldSerializeHasThumbnails()
        {
            return HasThumbnails.HasValue;
        }

        public bool ShouldSerializeIsDBNonNullable()
        {
            return IsDBNonNullable.HasValue;
        }

        public bool ShouldSerializeDefaultToTodaysDate()
        {
            return DefaultToTodaysDate.HasValue;
        }

        public bool ShouldSerializeIsSearchable()
        {
            return IsSearchable.HasValue;
        }

        public bool ShouldSerializeIsFuzzySearchEnabled()
        {
            return IsFuzzySearchEnabled.HasValue;
        }

        public bool ShouldSerializeIsGlobalSearchEnabled()
        {
            return IsGlobalSearchEnabled.HasValue;
        }

        public bool ShouldSerializePostChangesOnTimeline()
        {
            return PostChangesOnTimeline.HasValue;
        }

        public bool ShouldSerializeDisplayOnParentTimeline()
        {
            return DisplayOnParentTimeline.HasValue;
        }

        public bool ShouldSerializeAlwaysDisplayOnTimeline()
        {
            return AlwaysDisplayOnTimeline.HasValue;
        }

        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public bool ShouldSerializeExcludeFromDataMaps()
        {
            return ExcludeFromDataMaps.HasValue;
        }

        public bool ShouldSerializeExcludeFromDataDictionary()
        {
            return ExcludeFromDataDictionary.HasValue;
        }

        public bool ShouldSerializeIncludeInSearchAudit()
        {
            return IncludeInSearchAudit.HasValue;
        }

        public bool ShouldSerializeIsPrimaryEmail()
        {
            return IsPrimaryEmail.HasValue;
        }

        public bool ShouldSerializePostFutureEventsOnTimeline()
        {
            return PostFutureEventsOnTimeline.HasValue;
        }

        public bool ShouldSerializeExcludeFromSAR()
        {
            return ExcludeFromSAR.HasValue;
        }

        public bool ShouldSerializeIsErrorManagementEnabled()
        {
            return IsErrorManagementEnabled.HasValue;
        }

        public bool ShouldSerializeIsBulkEditEnabled()
        {
            return IsBulkEditEnabled.HasValue;
        }

        public bool ShouldSerializeIsPartOfRecordTitle()
        {
            return IsPartOfRecordTitle.HasValue;
        }

        public bool ShouldSerializeIsReleased()
        {
            return IsReleased.HasValue;
        }

        public bool ShouldSerializeEnableDefaultConstraint()
        {
            return EnableDefaultConstraint.HasValue;
        }

        public bool ShouldSerializeEnableIndex()
        {
            return EnableIndex.HasValue;
        }

        public bool ShouldSerializeAutoCapitalizeFirstLetter()
        {
            return AutoCapitalizeFirstLetter.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public bool ShouldSerializeValidForDataByFieldApi()
        {
            return ValidForDataByFieldApi.HasValue;
        }

        public bool ShouldSerializeExcludeFromExternalApiGet()
        {
            return ExcludeFromExternalApiGet.HasValue;
        }

        public bool ShouldSerializeExcludeFromExternalApiPost()
        {
            return ExcludeFromExternalApiPost.HasValue;
        }

        public bool ShouldSerializeExcludeFromExternalApiPut()
        {
            return ExcludeFromExternalApiPut.HasValue;
        }

        public bool ShouldSerializeEnableAdvancedFilter()
        {
            return EnableAdvancedFilter.HasValue;
        }

        public bool ShouldSerializeAdvancedFilterDisplayOrder()
        {
            return AdvancedFilterDisplayOrder.HasValue;
        }

        public bool ShouldSerializeIsBillingEmail()
        {
            return IsBillingEmail.HasValue;
        }

        public bool ShouldSerializeIsDBConstraint()
        {
            return IsDBConstraint.HasValue;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Fills one property from a column value, matching the field name case-insensitively by
        /// lowercasing it first. A name with no matching case is ignored silently, because the
        /// switch has no default. Value types are unboxed with direct casts, so the boxed type must
        /// match exactly: an int column that arrives as a boxed long throws InvalidCastException.
        /// Guid columns are converted with ToGuid instead of a cast.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns before the switch. A database null therefore leaves the
            // property as it was, which is null on a freshly built instance, rather than clearing
            // an earlier value.
            if (value == null) return;

            switch (field.ToLower())
            {
                case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "required":
                    Required = (bool?)value;
                    break;
                case "applicationrequired":
                    ApplicationRequired = (bool?)value;
                    break;
                case "fieldtype":
                    FieldType = (int?)value;
                    break;
                case "businessobjectreferencedisplay":
                    BusinessObjectReferenceDisplay = (int?)value;
                    break;
                case "systemcreated":
                    SystemCreated = (bool?)value;
                    break;
                case "validforupdate":
                    ValidForUpdate = (bool?)value;
                    break;
                case "enableaudit":
                    EnableAudit = (bool?)value;
                    break;
                case "availableinexcelexport":
                    AvailableInExcelExport = (bool?)value;
                    break;
                case "internal":
                    Internal = (bool?)value;
                    break;
                case "isprimarykey":
                    IsPrimaryKey = (bool?)value;
                    break;
                case "istitlefield":
                    IsTitleField = (bool?)value;
                    break;
                case "fieldmask":
                    FieldMask = (string)value;
                    break;
                case "maxlength":
                    MaxLength = (int?)value;
                    break;
                case "validfileextensions":
                    ValidFileExtensions = (string)value;
                    break;
                case "maxfilesizekb":
                    MaxFileSizeKB = (int?)value;
                    break;
                case "numericmaxvalue":
                    NumericMaxValue = (int?)value;
                    break;
                case "numericminvalue":
                    NumericMinValue = (int?)value;
                    break;
                case "decimalmaxvalue":
                    DecimalMaxValue = (decimal?)value;
                    break;
                case "decimalminvalue":
                    DecimalMinValue = (decimal?)value;
                    break;
                case "precision":
                    Precision = (int?)value;
                    break;
                case "optionsetid":
                    OptionSetId = ToGuid(value);
                    break;
                case "linkedfield":
                    LinkedField = (string)value;
                    break;
                case "defaultbooleanvalue":
                    DefaultBooleanValue = (bool?)value;
                    break;
                case "defaultnumericvalue":
                    DefaultNumericValue = (int?)value;
                    break;
                case "defaultdecimalvalue":
                    DefaultDecimalValue = (decimal?)value;
                    break;
                case "defaultguidvalue":
                    DefaultGUIDValue = ToGuid(value);
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "tooltipid":
                    TooltipId = ToGuid(value);
                    break;
                case "regularexpression":
                    RegularExpression = (string)value;
                    break;
                case "regularexpressionmessageid":
                    RegularExpressionMessageId = ToGuid(value);
                    break;
                case "referencebusinessobjectid":
                    ReferenceBusinessObjectId = ToGuid(value);
                    break;
                case "propercasename":
                    ProperCaseName = (string)value;
                    break;
                case "useinuniquekey":
                    UseInUniqueKey = (bool?)value;
                    break;
                case "calculatedfield":
                    CalculatedField = (bool?)value;
                    break;
                case "fieldexpression":
                    FieldExpression = (string)value;
                    break;
                case "availableforfls":
                    AvailableForFLS = (bool?)value;
                    break;
                case "canbecustomized":
                    CanBeCustomized = (bool?)value;
                    break;
                case "referencechecklistbusinessobjectid":
                    ReferenceChecklistBusinessObjectId = ToGuid(value);
                    break;
                case "passwordformattypeid":
                    PasswordFormatTypeId = (int?)value;
                    break;
                case "minrequiredlength":
                    MinRequiredLength = (int?)value;
                    break;
                case "isrichtextformat":
                    IsRichTextFormat = (bool?)value;
                    break;
                case "hasthumbnails":
                    HasThumbnails = (bool?)value;
                    break;
                case "isdbnonnullable":
                    IsDBNonNullable = (bool?)value;
                    break;
                case "defaulttotodaysdate":
                    DefaultToTodaysDate = (bool?)value;
                    break;
                case "issearchable":
                    IsSearchable = (bool?)value;
                    break;
                case "isfuzzysearchenabled":
                    IsFuzzySearchEnabled = (bool?)value;
                    break;
                case "isglobalsearchenabled":
                    IsGlobalSearchEnabled = (bool?)value;
                    break;
                case "linkeddisplaynamefield":
                    LinkedDisplayNameField = (string)value;
                    break;
                case "postchangesontimeline":
                    PostChangesOnTimeline = (bool?)value;
                    break;
                case "displayonparenttimeline":
                    DisplayOnParentTimeline = (bool?)value;
                    break;
                case "alwaysdisplayontimeline":
                    AlwaysDisplayOnTimeline = (bool?)value;
                    break;
                // OriginatingProductId is declared outside this class but is filled through this
                // switch as well. It is also written out in ToBusinessData and returned by
                // GetIdValue.
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "excludefromdatamaps":
                    ExcludeFromDataMaps = (bool?)value;
                    break;
                case "excludefromdatadictionary":
                    ExcludeFromDataDictionary = (bool?)value;
                    break;
                case "includeinsearchaudit":
                    IncludeInSearchAudit = (bool?)value;
                    break;
                case "isprimaryemail":
                    IsPrimaryEmail = (bool?)value;
                    break;
                case "referencebusinessobjectfieldname":
                    ReferenceBusinessObjectFieldName = (string)value;
                    break;
                case "postfutureeventsontimeline":
                    PostFutureEventsOnTimeline = (bool?)value;
                    break;
                case "excludefromsar":
                    ExcludeFromSAR = (bool?)value;
                    break;
                case "iserrormanagementenabled":
                    IsErrorManagementEnabled = (bool?)value;
                    break;
                case "isbulkeditenabled":
                    IsBulkEditEnabled = (bool?)value;
                    break;
                case "ispartofrecordtitle":
                    IsPartOfRecordTitle = (bool?)value;
                    break;
                case "snomedfilterbyid":
                    SnomedFilterById = (string)value;
                    break;
                case "isreleased":
                    IsReleased = (bool?)value;
                    break;
                case "enabledefaultconstraint":
                    EnableDefaultConstraint = (bool?)value;
                    break;
                case "enableindex":
                    EnableIndex = (bool?)value;
                    break;
                case "autocapitalizefirstletter":
                    AutoCapitalizeFirstLetter = (bool?)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "lookupbusinessobjectname":
                    LookupBusinessObjectName = (string)value;
                    break;
                case "lookupprimarykeyfield":
                    LookupPrimaryKeyField = (string)value;
                    break;
                case "lookuptitlefield":
                    LookupTitleField = (string)value;
                    break;
                case "referencechecklistbusinessobjectname":
                    ReferenceChecklistBusinessObjectName = (string)value;
                    break;
                case "validfordatabyfieldapi":
                    ValidForDataByFieldApi = (bool?)value;
                    break;
                case "excludefromexternalapiget":
                    ExcludeFromExternalApiGet = (bool?)value;
                    break;
                case "excludefromexternalapipost":
                    ExcludeFromExternalApiPost = (bool?)value;
                    break;
                case "excludefromexternalapiput":
                    ExcludeFromExternalApiPut = (bool?)value;
                    break;
                case "enableadvancedfilter":
                    EnableAdvancedFilter = (bool?)value;
                    break;
                case "advancedfilterdisplayorder":
                    AdvancedFilterDisplayOrder = (int?)value;
                    break;
                case "isbillingemail":
                    IsBillingEmail = (bool?)value;
                    break;
                case "isdbconstraint":
                    IsDBConstraint = (bool?)value;
                    break;
                // The primary key sets both DataId and Id, keeping the two equal. The .Value means
                // ToGuid must yield a Guid here: a null result throws InvalidOperationException,
                // where other Guid columns simply become null.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the value of a Guid reference column by its case-insensitive name. Non-Guid
        /// columns, the primary key and unknown names all return null, so a null result does not
        /// tell an unset reference apart from a name this switch does not handle.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return this.BusinessObjectId;
                case "optionsetid":
                    return this.OptionSetId;
                case "defaultguidvalue":
                    return this.DefaultGUIDValue;
                case "labelid":
                    return this.LabelId;
                case "tooltipid":
                    return this.TooltipId;
                case "regularexpressionmessageid":
                    return this.RegularExpressionMessageId;
                case "referencebusinessobjectid":
                    return this.ReferenceBusinessObjectId;
                case "referencechecklistbusinessobjectid":
                    return this.ReferenceChecklistBusinessObjectId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                default:
                    return null;
            }
        }
        #endregion
        #region ToBusinessData

        /// <summary>
        /// Copies each mapped property into a new BusinessObjectFieldRecord under its lowercase
        /// column name, using the same keys SetValue accepts. Unlike SetValue, null values are
        /// written as null entries rather than skipped. The result is returned with as, so a T that
        /// the record cannot be converted to by reference gives null instead of an exception.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            BusinessObjectFieldRecord data = new BusinessObjectFieldRecord();
            data["businessobjectid"] = BusinessObjectId;
            data["name"] = Name;
            data["required"] = Required;
            data["applicationrequired"] = ApplicationRequired;
            data["fieldtype"] = FieldType;
            data["businessobjectreferencedisplay"] = BusinessObjectReferenceDisplay;
            data["systemcreated"] = SystemCreated;
            data["validforupdate"] = ValidForUpdate;
            data["enableaudit"] = EnableAudit;
            data["availableinexcelexport"] = AvailableInExcelExport;
            data["internal"] = Internal;
            data["isprimarykey"] = IsPrimaryKey;
            data["istitlefield"] = IsTitleField;
            data["fieldmask"] = FieldMask;
            data["maxlength"] = MaxLength;
            data["validfileextensions"] = ValidFileExtensions;
            data["maxfilesizekb"] = MaxFileSizeKB;
            data["numericmaxvalue"] = NumericMaxValue;
            data["numericminvalue"] = NumericMinValue;
            data["decimalmaxvalue"] = DecimalMaxValue;
            data["decimalminvalue"] = DecimalMinValue;
            data["precision"] = Precision;
            data["optionsetid"] = OptionSetId;
            data["linkedfield"] = LinkedField;
            data["defaultbooleanvalue"] = DefaultBooleanValue;
            data["defaultnumericvalue"] = DefaultNumericValue;
            data["defaultdecimalvalue"] = DefaultDecimalValue;
            data["defaultguidvalue"] = DefaultGUIDValue;
            data["labelid"] = LabelId;
            data["tooltipid"] = TooltipId;
            data["regularexpression"] = RegularExpression;
            data["regularexpressionmessageid"] = RegularExpressionMessageId;
            data["referencebusinessobjectid"] = ReferenceBusinessObjectId;
            data["propercasename"] = ProperCaseName;
            data["useinuniquekey"] = UseInUniqueKey;
            data["calculatedfield"] = CalculatedField;
            data["fieldexpression"] = FieldExpression;
            data["availableforfls"] = AvailableForFLS;
            data["canbecustomized"] = CanBeCustomized;
            data["referencechecklistbusinessobjectid"] = ReferenceChecklistBusinessObjectId;
            data["passwordformattypeid"] = PasswordFormatTypeId;
            data["minrequiredlength"] = MinRequiredLength;
            data["isrichtextformat"] = IsRichTextFormat;
            data["hasthumbnails"] = HasThumbnails;
            data["isdbnonnullable"] = IsDBNonNullable;
            data["defaulttotodaysdate"] = DefaultToTodaysDate;
            data["issearchable"] = IsSearchable;
            data["isfuzzysearchenabled"] = IsFuzzySearchEnabled;
            data["isglobalsearchenabled"] = IsGlobalSearchEnabled;
            data["linkeddisplaynamefield"] = LinkedDisplayNameField;
            data["postchangesontimeline"] = PostChangesOnTimeline;
            data["displayonparenttimeline"] = DisplayOnParentTimeline;
            data["alwaysdisplayontimeline"] = AlwaysDisplayOnTimeline;
            data["originatingproductid"] = OriginatingProductId;
            data["businessmoduleid"] = BusinessModuleId;
            data["excludefromdatamaps"] = ExcludeFromDataMaps;
            data["excludefromdatadictionary"] = ExcludeFromDataDictionary;
            data["includeinsearchaudit"] = IncludeInSearchAudit;
            data["isprimaryemail"] = IsPrimaryEmail;
            data["referencebusinessobjectfieldname"] = ReferenceBusinessObjectFieldName;
            data["postfutureeventsontimeline"] = PostFutureEventsOnTimeline;
            data["excludefromsar"] = ExcludeFromSAR;
            data["iserrormanagementenabled"] = IsErrorManagementEnabled;
            data["isbulkeditenabled"] = IsBulkEditEnabled;
            data["ispartofrecordtitle"] = IsPartOfRecordTitle;
            data["snomedfilterbyid"] = SnomedFilterById;
            data["isreleased"] = IsReleased;
            data["enabledefaultconstraint"] = EnableDefaultConstraint;
            data["enableindex"] = EnableIndex;
            data["autocapitalizefirstletter"] = AutoCapitalizeFirstLetter;
            data["inactive"] = Inactive;
            data["lookupbusinessobjectname"] = LookupBusinessObjectName;
            data["lookupprimarykeyfield"] = LookupPrimaryKeyField;
            data["lookuptitlefield"] = LookupTitleField;
            data["referencechecklistbusinessobjectname"] = ReferenceChecklistBusinessObjectName;
            data["validfordatabyfieldapi"] = ValidForDataByFieldApi;
            data["excludefromexternalapiget"] = ExcludeFromExternalApiGet;
            data["excludefromexternalapipost"] = ExcludeFromExternalApiPost;
            data["excludefromexternalapiput"] = ExcludeFromExternalApiPut;
            data["enableadvancedfilter"] = EnableAdvancedFilter;
            data["advancedfilterdisplayorder"] = AdvancedFilterDisplayOrder;
            data["isbillingemail"] = IsBillingEmail;
            data["isdbconstraint"] = IsDBConstraint;

            // The primary key is added only after DataId has been assigned a real id, for example
            // through SetValue's primary key case. An instance without one produces a record with
            // no primary key entry.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }

        #endregion

        #region SQL
        /// <summary>
        /// Builds a single-row lookup: the GetFields columns, an AND filter, and one equality
        /// condition on the primary key. RetrieveById runs it for cache loading.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.EqualTo, id);
            return query;
        }

        /// <summary>
        /// Builds the unfiltered cache query over the GetFields columns. With includeInactive
        /// false, only rows whose inactive column equals false are kept. RetrieveAll passes true,
        /// so the cache also holds inactive fields.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.EqualTo, false);
            return query;
        }

        /// <summary>
        /// Builds the query behind a RetrieveMultipleRequest in this order: columns, optional
        /// display-name joins, sort, paging, search and parent filters. The _cwname columns are
        /// added only when IncludeFormattedData is true. importMode drops only the two system-user
        /// joins for createdby and modifiedby. All joins are left joins, so rows with empty
        /// references are still returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Each display column's second argument matches the alias given to a relationship
                // added below, for example "optionsetoptionsetid". That shared alias ties the
                // column to its join, so renaming one side without the other breaks the pairing.
                query.Fields.Add(new DataField("name", "optionsetoptionsetid", "optionsetid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringregularexpressionmessageid", "regularexpressionmessageid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectreferencechecklistbusinessobjectid", "referencechecklistbusinessobjectid_cwname"));
                if (!importMode) query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode) query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                // The localizedstring and businessobject tables are each joined more than once.
                // The distinct last-argument aliases keep each reference column on its own join.
                query.AddThisTableRelationship("optionset", "optionsetid", "optionsetid", JoinOperator.LeftJoin, "optionsetoptionsetid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", JoinOperator.LeftJoin, "localizedstringtooltipid", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "regularexpressionmessageid", JoinOperator.LeftJoin, "localizedstringregularexpressionmessageid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "referencechecklistbusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencechecklistbusinessobjectid", false);
                if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.Fields.Add(new DataField("text", "optionsetvaluebusinessobjectreferencedisplay", "businessobjectreferencedisplay_cwname"));
                // The code columns store a numeric option code rather than a Guid. Each of these
                // joins is limited to one fixed option set by its Guid and then matched on
                // numericcode against this table's column, so the text of that option comes back
                // as the _cwname value.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluebusinessobjectreferencedisplay", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("6cdd5671-aede-443d-be5f-214117e04884"), false).AddFieldJoin("numericcode", DatabaseTableName, "businessobjectreferencedisplay");
                query.Fields.Add(new DataField("text", "optionsetvaluefieldtype", "fieldtype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluefieldtype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("435468fb-356f-4853-a686-c628a54c2bb9"), false).AddFieldJoin("numericcode", DatabaseTableName, "fieldtype");
                query.Fields.Add(new DataField("text", "optionsetvaluepasswordformattypeid", "passwordformattypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluepasswordformattypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("c63b5134-e062-4ce9-a2f1-e905dee55995"), false).AddFieldJoin("numericcode", DatabaseTableName, "passwordformattypeid");    //info, we need this filter so that we get the correct value (ie name)
            }

            // This default order is used only when the request supplies no SortOptions, because a
            // non-empty list clears it below.
            query.AddThisTableOrder("propercasename", SortOrder.Ascending);


            #region process request
            // system fields
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both have values.
                // Otherwise the .Value reads throw InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // A null or empty SortOptions list keeps the propercasename default. Any entries
            // replace that order completely rather than being added to it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is appended after whatever order was chosen. Rows with equal sort
            // values then come back in a fixed order, which keeps page boundaries consistent
            // between requests.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // filter data
            if (request.SearchBy.IsNotEmpty())
            {
                // The search adds a nested OR group with one wildcard-like condition on Name under
                // the AND root. Since that group has a single condition, it restricts results just
                // like an AND condition would.
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.LikeWithWildcard, request.SearchBy);
            }


            // An explicit ParentIdFieldName is checked as a database object name before it is
            // placed in the query as a column, and an invalid name throws. If the name is given
            // but ParentId has no value, no parent filter is added. With no name, ParentId filters
            // on BusinessObjectId, returning only that business object's fields.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.EqualTo, request.ParentId.Value);
                }
            }
            else
            {
                //Default to checking BusinessObject
                if (request.ParentId.HasValue)
                {
                    query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.EqualTo, request.ParentId.Value);
                }
            }

            #endregion
            return query;
        }
        #region Cache Methods

        /// <summary>
        /// Loads one entity for the cache by running RetrieveByIdQuery through the platform
        /// manager's DbContext.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectField>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> records = new List<MetadataBase>();
            // Passes true to RetrieveMultipleQuery so the cache is loaded with inactive rows as
            // well as active ones.
            records.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectField>(RetrieveMultipleQuery(true)));
            return records;
        }

        /// <summary>
        /// Lists the components this field refers to by passing each reference with its component
        /// type to AppendDependency. That covers the option set, the three localized strings
        /// (label, tooltip and regular-expression message) and the three business objects (owner,
        /// reference and checklist reference).
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var components = new List<Component>();
            AppendDependency(components, this.OptionSetId, ProductComponentType.OptionSet);
            AppendDependency(components, this.LabelId, ProductComponentType.LocalizedString);
            AppendDependency(components, this.TooltipId, ProductComponentType.LocalizedString);
            AppendDependency(components, this.RegularExpressionMessageId, ProductComponentType.LocalizedString);
            AppendDependency(components, this.BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(components, this.ReferenceBusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(components, this.ReferenceChecklistBusinessObjectId, ProductComponentType.BusinessObject);
            return components;
        }
        #endregion
        #endregion

        #region Entity Class Specific
        /// <summary>
        /// Data contract deserialization does not run the constructor, so the table name and
        /// primary key name the constructor passes to the base would be missing. This hook sets
        /// them before the members are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Gives a typed view of FieldType. A null code reads as Unknown, and any stored int is
        /// cast even if the enum has no member for it. Setting Unknown is ignored, so this property
        /// cannot clear FieldType and leaves the previous code in place. Only the raw FieldType
        /// goes into XML.
        /// </summary>
        [XmlIgnore]
        public BusinessObjectFieldType BusinessObjectFieldType
        {
            get
            {
                if (FieldType.HasValue) return (BusinessObjectFieldType)FieldType.Value;
                return BusinessObjectFieldType.Unknown;
            }
            set
            {
                if (value != BusinessObjectFieldType.Unknown) FieldType = (int)value;
            }
        }

        /// <summary>
        /// Same wrapper pattern over BusinessObjectReferenceDisplay: a null code reads as Unknown,
        /// and assigning Unknown leaves the stored code unchanged.
        /// </summary>
        [XmlIgnore]
        public LookupDisplay BusinessObjectReferenceDisplayType
        {
            get
            {
                if (BusinessObjectReferenceDisplay.HasValue) return (LookupDisplay)BusinessObjectReferenceDisplay.Value;
                return LookupDisplay.Unknown;
            }
            set
            {
                if (value != LookupDisplay.Unknown) BusinessObjectReferenceDisplay = (int)value;
            }
        }

        /// <summary>
        /// Same wrapper pattern over PasswordFormatTypeId: a null code reads as Unknown, and
        /// assigning Unknown does not clear the stored code.
        /// </summary>
        [XmlIgnore]
        public PasswordFormat PasswordFormatType
        {
            get
            {
                if (PasswordFormatTypeId.HasValue) return (PasswordFormat)PasswordFormatTypeId.Value;
                return PasswordFormat.Unknown;
            }
            set
            {
                if (value != PasswordFormat.Unknown) PasswordFormatTypeId = (int)value;
            }
        }

        /// <summary>
        /// Not filled by SetValue, not written by ToBusinessData, ignored by XmlSerializer and not
        /// a DataMember. It only holds whatever a caller assigns during the object's lifetime.
        /// </summary>
        [XmlIgnore]
        public string ReferenceBusinessObjectIdName { get; set; }

        /// <summary>
        /// Not a DataMember, so data contract serialization does not carry it. Its value exists
        /// only in memory.
        /// </summary>
        internal bool IgnoreMultiSelectBusinessObject { get; set; }

        /// <summary>
        /// True for exactly seven field types: Document, Relationship, MultiSelectRelationship,
        /// ChecklistItem, Maps, Image and Picklist2Reference. Any other type, including Unknown
        /// from a null FieldType, gives false.
        /// </summary>
        internal bool IsValidForForeignKeyConstraint
        {
            get
            {
                switch (BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.Document:
                    case BusinessObjectFieldType.Relationship:
                    case BusinessObjectFieldType.MultiSelectRelationship:
                    case BusinessObjectFieldType.ChecklistItem:
                    case BusinessObjectFieldType.Maps:
                    case BusinessObjectFieldType.Image:
                    case BusinessObjectFieldType.Picklist2Reference:
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// True for the four types Document, Image, Maps and ChecklistItem. Each of these is also
        /// in the foreign-key set above, so a file-type field always passes that check.
        /// </summary>
        internal bool IsFileType
        {
            get
            {
                return (BusinessObjectFieldType == BusinessObjectFieldType.Document
                    || BusinessObjectFieldType == BusinessObjectFieldType.Image
                    || BusinessObjectFieldType == BusinessObjectFieldType.Maps
                    || BusinessObjectFieldType == BusinessObjectFieldType.ChecklistItem);
            }
        }

        /// <summary>
        /// True only for Relationship, MultiSelectRelationship, MultiBusinessObjectLookup and
        /// Picklist1. Every other type, and Unknown, gives false.
        /// </summary>
        internal bool IsValidForReferenceName
        {
            get
            {
                switch (BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.Relationship:
                    case BusinessObjectFieldType.MultiSelectRelationship:
                    case BusinessObjectFieldType.MultiBusinessObjectLookup:
                    case BusinessObjectFieldType.Picklist1:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// First requires a real database column. It then rejects eight field types outright. For
        /// example, a Text field with EnableIndex true and MaxLength 450 passes, while 451 fails.
        /// With EnableIndex null or false, a Text field passes whatever its length. Any other type,
        /// including Unknown, passes.
        /// </summary>
        internal bool IsValidForIndex
        {
            get
            {
                if (!IsValidDatabaseField) return false;
                switch (this.BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.Section:
                    case BusinessObjectFieldType.StaticText:
                    case BusinessObjectFieldType.QueryLookup:
                    case BusinessObjectFieldType.Email:
                    case BusinessObjectFieldType.Color:
                    case BusinessObjectFieldType.Query:
                    case BusinessObjectFieldType.Password:
                    case BusinessObjectFieldType.SnomedReference:
                        return false;
                    case BusinessObjectFieldType.Text:
                        if (this.EnableIndex.GetValueOrDefault(false))
                        {
                            return this.MaxLength.GetValueOrDefault(0) < 451; // DB index max size
                        }
                        return true;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// False for the four types Section, QueryLookup, StaticText and DomainLookup. Every other
        /// type is treated as having a column, and that includes Unknown when FieldType is null.
        /// IsValidForIndex depends on this check.
        /// </summary>
        internal bool IsValidDatabaseField
        {
            get
            {
                return (this.BusinessObjectFieldType != BusinessObjectFieldType.Section && this.BusinessObjectFieldType != BusinessObjectFieldType.QueryLookup && this.BusinessObjectFieldType != BusinessObjectFieldType.StaticText && this.BusinessObjectFieldType != BusinessObjectFieldType.DomainLookup);
            }
        }
        #endregion

        #region Democratization
        /// <summary>
        /// Maps the field type to the SQL column type. Date and DateTime share DateTime, and
        /// Decimal and Money share Decimal. Numeric is stored as NVarChar, while Integer and both
        /// Picklist codes are Int. The reference-like types are UniqueIdentifier. Types not listed,
        /// including Unknown, become NVarChar. The static ToDataType groups the same types and
        /// should change in step with this mapping.
        /// </summary>
        internal SqlDbType SqlDbType
        {
            get
            {
                switch (this.BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.Boolean:
                        return SqlDbType.Bit;
                    case BusinessObjectFieldType.Decimal:
                    case BusinessObjectFieldType.Money:
                        return SqlDbType.Decimal;
                    case BusinessObjectFieldType.Date:
                    case BusinessObjectFieldType.DateTime:
                        return SqlDbType.DateTime;
                    case BusinessObjectFieldType.Time:
                        return SqlDbType.Time;
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.Document:
                    case BusinessObjectFieldType.Image:
                    case BusinessObjectFieldType.Relationship:
                    case BusinessObjectFieldType.MultiSelectRelationship:
                    case BusinessObjectFieldType.MultiBusinessObjectLookup:
                    case BusinessObjectFieldType.Maps:
                    case BusinessObjectFieldType.ChecklistItem:
                    case BusinessObjectFieldType.Picklist1Reference:
                    case BusinessObjectFieldType.Picklist2Reference:
                        return SqlDbType.UniqueIdentifier;
                    case BusinessObjectFieldType.Text:
                    case BusinessObjectFieldType.Option:
                    case BusinessObjectFieldType.GlID:
                    case BusinessObjectFieldType.Phone:
                    case BusinessObjectFieldType.Email:
                    case BusinessObjectFieldType.Color:
                    case BusinessObjectFieldType.Numeric:
                    case BusinessObjectFieldType.Query:
                    case BusinessObjectFieldType.Password:
                    case BusinessObjectFieldType.SnomedReference:
                        return SqlDbType.NVarChar;
                    case BusinessObjectFieldType.Integer:
                    case BusinessObjectFieldType.Picklist1:
                    case BusinessObjectFieldType.Picklist2:
                        return SqlDbType.Int;
                    default:
                        return SqlDbType.NVarChar;  //info, it is ok to have a default value here
                }
            }
        }

        /// <summary>
        /// Together with the two StoreByGroupId flags, reports to the cache that instances are not
        /// stored by name or by either group key.
        /// </summary>
        public bool StoreByName
        {
            get
            {
                // Not caching by name now
                return false;
            }
        }

        public bool StoreByGroupId1
        {
            get
            {
                // Not caching by group 1 now
                return false;
            }
        }

        public bool StoreByGroupId2
        {
            get
            {
                // Not caching by group 2 now
                return false;
            }
        }

        /// <summary>
        /// Returns Guid.Empty for both group ids, matching the false StoreByGroupId flags above.
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                return Guid.Empty;
            }
        }

        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Returns string.Empty for both group fields and for CacheNameField below, so no column is
        /// named as a secondary cache key.
        /// </summary>
        public string GroupId1Field
        {
            get
            {
                return string.Empty;
            }
        }

        public string GroupId2Field
        {
            get
            {
                return string.Empty;
            }
        }

        public string CacheNameField
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion

        #region PortalView related
        /// <summary>
        /// Builds a new default grid view on every read, so changes a caller makes to the result do
        /// not carry over to later reads. Each column is given a property from
        /// BusinessObjectFieldProperties, header text, width and further numeric and flag
        /// arguments. AddStandardColumns runs last, so its columns come after these.
        /// </summary>
        internal static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView();
                dataView.DefaultView = true;
                dataView.AddColumn(BusinessObjectFieldProperties.ProperCaseName, "Name", 300, 1, true, DataType.Unknown);
                dataView.AddColumn(BusinessObjectFieldProperties.FieldTypeName, "Type", 250, 2, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectFieldProperties.LabelIdName, "Label", 300, 3, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectFieldProperties.TooltipIdName, "Tooltip", 300, 4, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectFieldProperties.BusinessModuleIdName, "Module", 300, 3, false, DataType.Unknown);
                dataView.AddColumn(BusinessObjectFieldProperties.Required, "Required", 120, 5, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.EnableAudit, "Audit?", 80, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.IsSearchable, "Searchable?", 80, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.EnableIndex, "Indexed?", 80, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.IsDBConstraint, "Constraint?", 80, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.PostChangesOnTimeline, "Timeline?", 100, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.AlwaysDisplayOnTimeline, "Always Display Timeline", 200, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.ExcludeFromDataDictionary, "Data Dictionary(Excluded)", 200, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.ExcludeFromDataMaps, "Data Maps (Excluded)", 200, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.IsBulkEditEnabled, "BulkEdit Enabled?", 150, 6, false, DataType.Boolean);
                dataView.AddColumn(BusinessObjectFieldProperties.BusinessObjectIdName, "Business Object", 250, 1, false, DataType.Unknown);
                dataView.AddStandardColumns();
                return dataView;
            }
        }
        #endregion

        /// <summary>
        /// Maps a field type to the platform DataType. It keeps the same groups as the SqlDbType
        /// property, except that Money stays separate from Decimal and Date separate from DateTime.
        /// For example, Money gives DataType.Money here but SqlDbType.Decimal above. Types not
        /// listed default to Text.
        /// </summary>
        public static DataType ToDataType(BusinessObjectFieldType businessObjectFieldType)
        {
            switch (businessObjectFieldType)
            {
                case BusinessObjectFieldType.Boolean:
                    return DataType.Boolean;
                case BusinessObjectFieldType.Decimal:
                    return DataType.Decimal;
                case BusinessObjectFieldType.Money:
                    return DataType.Money;
                case BusinessObjectFieldType.DateTime:
                    return DataType.DateTime;
                case BusinessObjectFieldType.Date:
                    return DataType.Date;
                case BusinessObjectFieldType.Time:
                    return DataType.Time;
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.Document:
                case BusinessObjectFieldType.Image:
                case BusinessObjectFieldType.Relationship:
                case BusinessObjectFieldType.MultiSelectRelationship:
                case BusinessObjectFieldType.MultiBusinessObjectLookup:
                case BusinessObjectFieldType.Maps:
                case BusinessObjectFieldType.ChecklistItem:
                case BusinessObjectFieldType.Picklist1Reference:
                case BusinessObjectFieldType.Picklist2Reference:
                    return DataType.UniqueIdentifier;
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Option:
                case BusinessObjectFieldType.GlID:
                case BusinessObjectFieldType.Phone:
                case BusinessObjectFieldType.Email:
                case BusinessObjectFieldType.Color:
                case BusinessObjectFieldType.Password:
                case BusinessObjectFieldType.Numeric:
                case BusinessObjectFieldType.Query:
                case BusinessObjectFieldType.SnomedReference:
                    return DataType.Text;
                case BusinessObjectFieldType.Integer:
                case BusinessObjectFieldType.Picklist1:
                case BusinessObjectFieldType.Picklist2:
                    return DataType.Integer;
                default:
                    return DataType.Text;  
            }
        }

    }
}
