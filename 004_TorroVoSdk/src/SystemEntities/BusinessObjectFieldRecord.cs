/*
 * Maps one row of the businessobjectfield table onto typed properties. Each property reads or
 * writes a named column through the inherited indexer and getters, and companion members report
 * change state, prior values, lookup display names and, for XmlSerializer, whether a null value is
 * written. The query builders return DataQuery objects for one record by id, or for a filtered,
 * sorted and optionally paged list, and can left-join related tables so display names come back in
 * columns aliased with a _cwname suffix. Before a create or update, the validators run the base
 * checks, then field-level rules, then ValidateBusinessFields, which rejects some settings and
 * overwrites others by field type. ValidateMaxLength runs last, so the values filled in earlier
 * are length-checked too. Schema helpers then work out whether the field is a real column, whether
 * it can be indexed or constrained, its SqlDbType, whether an existing column needs an alter, and
 * which relationship records to attach.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Describes a field on business object.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BusinessObjectFieldRecord : BusinessData, IBusinessObjectField
    {
        /// <summary>
        /// Name of the table in database for the this entity
        /// </summary>
        public const string DatabaseTableName = "businessobjectfield";
        /// <summary>
        /// Db primary key name for this entity
        /// </summary>
        public const string DatabasePrimaryKeyName = "businessobjectfieldid";
        /// <summary>
        /// Column list for the plain queries. The primary key comes first, then the field's own
        /// columns, without createdby, createdon, modifiedby and modifiedon. RetriveByIdQuery and
        /// RetriveMultipleQuery start from this list, so a new property's column must be added here
        /// and in GetAllFields, or those queries will not select it. A new array is built on every
        /// call, so a caller that changes the result does not affect later queries.
        /// </summary>
        private String[] GetFields() { return new[] { DatabasePrimaryKeyName, "advancedfilterdisplayorder", "alwaysdisplayontimeline", "applicationrequired", "autocapitalizefirstletter", "availableforfls", "availableinexcelexport", "businessmoduleid", "businessobjectid", "businessobjectreferencedisplay", "calculatedfield", "canbecustomized", "decimalmaxvalue", "decimalminvalue", "defaultbooleanvalue", "defaultdecimalvalue", "defaultguidvalue", "defaultnumericvalue", "defaulttotodaysdate", "displayonparenttimeline", "enableadvancedfilter", "enableaudit", "enabledefaultconstraint", "enableindex", "excludefromdatadictionary", "excludefromdatamaps", "excludefromexternalapiget", "excludefromexternalapipost", "excludefromexternalapiput", "excludefromsar", "fieldexpression", "fieldmask", "fieldtype", "hasthumbnails", "inactive", "includeinsearchaudit", "internal", "isbillingemail", "isbulkeditenabled", "isdbconstraint", "isdbnonnullable", "iserrormanagementenabled", "isfuzzysearchenabled", "isglobalsearchenabled", "ispartofrecordtitle", "isprimaryemail", "isprimarykey", "isreleased", "isrichtextformat", "issearchable", "istitlefield", "labelid", "linkeddisplaynamefield", "linkedfield", "lookupbusinessobjectname", "lookupprimarykeyfield", "lookuptitlefield", "maxfilesizekb", "maxlength", "minrequiredlength", "name", "numericmaxvalue", "numericminvalue", "optionsetid", "originatingproductid", "passwordformattypeid", "postchangesontimeline", "postfutureeventsontimeline", "precision", "propercasename", "referencebusinessobjectfieldname", "referencebusinessobjectid", "referencechecklistbusinessobjectid", "referencechecklistbusinessobjectname", "regularexpression", "regularexpressionmessageid", "required", "snomedfilterbyid", "systemcreated", "tooltipid", "useinuniquekey", "validfileextensions", "validfordatabyfieldapi", "validforupdate" }; }

        /// <summary>
        /// Holds the same columns as GetFields plus the four audit columns createdby, createdon,
        /// modifiedby and modifiedon, with the primary key placed in alphabetical order. It feeds
        /// the request-based list query and the formatted branch of RetriveByIdQuery. In both, the
        /// systemuser joins use createdby and modifiedby as their keys, so those columns must be
        /// selected.
        /// </summary>
        private String[] GetAllFields() { return new[] { "advancedfilterdisplayorder", "alwaysdisplayontimeline", "applicationrequired", "autocapitalizefirstletter", "availableforfls", "availableinexcelexport", "businessmoduleid", DatabasePrimaryKeyName, "businessobjectid", "businessobjectreferencedisplay", "calculatedfield", "canbecustomized", "createdby", "createdon", "decimalmaxvalue", "decimalminvalue", "defaultbooleanvalue", "defaultdecimalvalue", "defaultguidvalue", "defaultnumericvalue", "defaulttotodaysdate", "displayonparenttimeline", "enableadvancedfilter", "enableaudit", "enabledefaultconstraint", "enableindex", "excludefromdatadictionary", "excludefromdatamaps", "excludefromexternalapiget", "excludefromexternalapipost", "excludefromexternalapiput", "excludefromsar", "fieldexpression", "fieldmask", "fieldtype", "hasthumbnails", "inactive", "includeinsearchaudit", "internal", "isbillingemail", "isbulkeditenabled", "isdbconstraint", "isdbnonnullable", "iserrormanagementenabled", "isfuzzysearchenabled", "isglobalsearchenabled", "ispartofrecordtitle", "isprimaryemail", "isprimarykey", "isreleased", "isrichtextformat", "issearchable", "istitlefield", "labelid", "linkeddisplaynamefield", "linkedfield", "lookupbusinessobjectname", "lookupprimarykeyfield", "lookuptitlefield", "maxfilesizekb", "maxlength", "minrequiredlength", "modifiedby", "modifiedon", "name", "numericmaxvalue", "numericminvalue", "optionsetid", "originatingproductid", "passwordformattypeid", "postchangesontimeline", "postfutureeventsontimeline", "precision", "propercasename", "referencebusinessobjectfieldname", "referencebusinessobjectid", "referencechecklistbusinessobjectid", "referencechecklistbusinessobjectname", "regularexpression", "regularexpressionmessageid", "required", "snomedfilterbyid", "systemcreated", "tooltipid", "useinuniquekey", "validfileextensions", "validfordatabyfieldapi", "validforupdate" }; }

        /// <summary>
        /// Default constructor for ObjectFieldRecord entity
        /// </summary>
        public BusinessObjectFieldRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Properties 

        #region Attributes

        /// <summary>
        /// IgnoreDataMember keeps this typed view, and every attribute property like it below, out
        /// of DataContractSerializer's member list. The value itself lives in the store behind the
        /// indexer that the setter writes to.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            // Holds the parent business object of this field. ValidateForCreate and
            // ValidateForUpdate accept null or Guid.Empty here only when BusinessObjectIdName is
            // filled. RetrieveMultipleQuery filters on this column when a request has a ParentId
            // but no ParentIdFieldName.
            get { return GetGuidValue("businessobjectid"); }
            // The setter writes only through the indexer. BusinessObjectIdHasChanged and
            // BusinessObjectIdOldValue come from the inherited HasChanged and
            // GetPreviousGuidValue, so the setters in this class keep no change state of their
            // own.
            set { this["businessobjectid"] = value; }
        }

        [IgnoreDataMember]
        public String Name
        {
            // Holds the field's column name. It must be non-empty on create and update and must
            // pass ThrowIfNotValidDBObjectName on create. ValidateMaxLength caps it at 128
            // characters, and IsValidForUpdate rejects 'name', so it cannot change after saving.
            // LinkedLookup and SecurityLookup derive defaults from it: Name 'Owner' gives
            // LinkedField 'OwnerTableName' and LinkedDisplayNameField 'OwnerName'.
            get { return GetFieldValue<string>("name"); }
            // Renaming does not refresh LinkedField or LinkedDisplayNameField.
            // ValidateBusinessFields fills those two only while they are empty, so a value derived
            // from the old name stays.
            set { this["name"] = value; }
        }

        /// <summary>
        /// Indicates if the form field is required.
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Required
        {
            // For AutoNumber and SequenceNumber fields, ValidateBusinessFields sets this to true
            // whenever it is null or false. Any other field type keeps whatever the caller set.
            get { return GetFieldValue<Boolean?>("required"); }
            set { this["required"] = value; }
        }

        /// <summary>
        /// Indicates if the field is application required.
        /// </summary>
        [IgnoreDataMember]
        public Boolean? ApplicationRequired
        {
            get { return GetFieldValue<Boolean?>("applicationrequired"); }
            set { this["applicationrequired"] = value; }
        }

        /// <summary>
        /// Type of the form field.
        /// </summary>
        [IgnoreDataMember]
        public Int32? FieldType
        {
            // Stored as a nullable int. The BusinessObjectFieldType property casts it to the enum,
            // and every type switch in this class reads it through that cast. ValidateForCreate
            // checks the value with ThrowIfInValidEnumValue, and IsValidForUpdate rejects
            // 'fieldtype', so the type is fixed after creation.
            get { return GetFieldValue<int?>("fieldtype"); }
            // Accepts any integer, including one with no matching enum member. Of the two
            // validators here, only ValidateForCreate checks the range. An unmatched number still
            // casts and then falls to each switch's default branch.
            set { this["fieldtype"] = value; }
        }

        /// <summary>
        /// Display the reference as name, number or both.
        /// </summary>
        [IgnoreDataMember]
        public Int32? BusinessObjectReferenceDisplay
        {
            // Backs BusinessObjectReferenceDisplayType. For Lookup fields, ValidateBusinessFields
            // passes this value to ThrowIfInValidEnumValue with LookupDisplay. The formatted
            // queries get its label by joining optionsetvalue where numericcode equals this stored
            // number.
            get { return GetFieldValue<int?>("businessobjectreferencedisplay"); }
            set { this["businessobjectreferencedisplay"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? SystemCreated
        {
            // When true, ValidateForCreate skips both the system-used-name check and the
            // lookup-name check. Those tests use != true, so null behaves like false.
            // IsValidForUpdate rejects 'systemcreated', so an update cannot flip this flag.
            get { return GetFieldValue<bool?>("systemcreated"); }
            set { this["systemcreated"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ValidForUpdate
        {
            // A stored flag, separate from the IsValidForUpdate(String) method, which decides
            // column by column what an update may change. ValidateBusinessFields forces it to
            // false for AutoNumber and SequenceNumber fields.
            get { return GetFieldValue<bool?>("validforupdate"); }
            set { this["validforupdate"] = value; }
        }

        /// <summary>
        /// Indicates if this field needs to auditable
        /// </summary>
        [IgnoreDataMember]
        public Boolean? EnableAudit
        {
            get { return GetFieldValue<bool?>("enableaudit"); }
            set { this["enableaudit"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? AvailableInExcelExport
        {
            // ValidateBusinessFields clears this to false for ImageSlider fields. Every other type
            // keeps the caller's value.
            get { return GetFieldValue<bool?>("availableinexcelexport"); }
            set { this["availableinexcelexport"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? Internal
        {
            // When true, ValidateBusinessFields turns bulk edit off whatever the field type.
            // ValidateForCreate also skips the lookup-name rule for such fields. IsValidForUpdate
            // rejects 'internal', so the flag is fixed after creation.
            get { return GetFieldValue<bool?>("internal"); }
            set { this["internal"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsPrimaryKey
        {
            // Listed among IsValidForUpdate's blocked columns, so an update cannot set or clear
            // the primary key flag.
            get { return GetFieldValue<bool?>("isprimarykey"); }
            set { this["isprimarykey"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsTitleField
        {
            get { return GetFieldValue<bool?>("istitlefield"); }
            set { this["istitlefield"] = value; }
        }

        /// <summary>
        /// To restrict the user to enter only specific characters in the field.
        /// </summary>
        [IgnoreDataMember]
        public String FieldMask
        {
            // ValidateMaxLength caps this at 100 characters, the only 100 limit in that method.
            get { return GetFieldValue<string>("fieldmask"); }
            set { this["fieldmask"] = value; }
        }

        /// <summary>
        /// Maximum number of characters that the user can enter.
        /// </summary>
        [IgnoreDataMember]
        public Int32? MaxLength
        {
            // Read with different null handling in different places. IsValidForIndex, IsValidField
            // and IsValidForAlterField read null as 0. ValidateBusinessFields fills a type default
            // only when it is null (Text and Formula 450, Password 100, AutoNumber 25), but
            // overwrites Email to 254 and URL to 2000 even when a value is set.
            get { return GetFieldValue<int?>("maxlength"); }
            // Any change against the existing field makes IsValidForAlterField return true, except
            // for Textarea. For Text fields with EnableIndex on, this value also decides
            // IsValidForIndex: 450 stays indexable, 451 does not.
            set { this["maxlength"] = value; }
        }

        [IgnoreDataMember]
        public String ValidFileExtensions
        {
            // A comma-separated list, split with StringSplitOptions.None and no trimming. So
            // '.jpg, .png' gives ' .png' with a leading space, and '.jpg,,.png' gives an empty
            // entry. Image fields get a default and a membership check; File, Audio and Video
            // check it only when it is non-empty. ValidateMaxLength caps it at 200 characters.
            get { return GetFieldValue<string>("validfileextensions"); }
            set { this["validfileextensions"] = value; }
        }

        /// <summary>
        /// For a file field, the user can upload files up to this size.
        /// </summary>
        [IgnoreDataMember]
        public Int32? MaxFileSizeKB
        {
            // Measured in kilobytes. Image fields default to 5120 (5 MB) and are capped there.
            // File, Audio and Video default to 51200 (50 MB) and are capped there. All four reject
            // negative sizes after filling the default.
            get { return GetFieldValue<int?>("maxfilesizekb"); }
            set { this["maxfilesizekb"] = value; }
        }

        /// <summary>
        /// Maximum allowed value for an integer field.
        /// </summary>
        [IgnoreDataMember]
        public Int32? NumericMaxValue
        {
            get { return GetFieldValue<int?>("numericmaxvalue"); }
            set { this["numericmaxvalue"] = value; }
        }

        /// <summary>
        /// Minimum allowed value for an integer field.
        /// </summary>
        [IgnoreDataMember]
        public Int32? NumericMinValue
        {
            get { return GetFieldValue<int?>("numericminvalue"); }
            set { this["numericminvalue"] = value; }
        }

        /// <summary>
        /// Maximum allowed value for a decimal or money field.
        /// </summary>
        [IgnoreDataMember]
        public Decimal? DecimalMaxValue
        {
            get { return GetFieldValue<decimal?>("decimalmaxvalue"); }
            set { this["decimalmaxvalue"] = value; }
        }

        /// <summary>
        /// Minimum allowed value for a decimal or money field.
        /// </summary>
        [IgnoreDataMember]
        public Decimal? DecimalMinValue
        {
            get { return GetFieldValue<decimal?>("decimalminvalue"); }
            set { this["decimalminvalue"] = value; }
        }

        /// <summary>
        /// Significant number of decimal places to display for a decimal or money field.
        /// </summary>
        [IgnoreDataMember]
        public Int32? Precision
        {
            // Decimal and Money fields get 2 when this is null, and the value is then checked
            // against a limit of 8. A change against the existing field, with null read as 0,
            // makes IsValidForAlterField return true. Precision is also one of the two size checks
            // in IsValidField.
            get { return GetFieldValue<int?>("precision"); }
            set { this["precision"] = value; }
        }

        [IgnoreDataMember]
        public Guid? OptionSetId
        {
            // OptionSet and MultiSelect fields must carry a non-empty id here (ThrowIfGuidEmpty).
            // The formatted queries left-join optionset on this column to fill optionsetid_cwname
            // from optionset.name.
            get { return GetGuidValue("optionsetid"); }
            set { this["optionsetid"] = value; }
        }

        [IgnoreDataMember]
        public String LinkedField
        {
            // For LinkedLookup, an empty value becomes Name plus 'TableName'. The 128-character
            // limit is checked afterwards, so a 120-character Name produces a 129-character
            // LinkedField, and ValidateMaxLength throws.
            get { return GetFieldValue<string>("linkedfield"); }
            set { this["linkedfield"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? DefaultBooleanValue
        {
            // For Boolean fields, IsValidForAlterField compares this with the existing field,
            // reading null as false. So null versus false is no change, while false versus true
            // needs an alter.
            get { return GetFieldValue<bool?>("defaultbooleanvalue"); }
            set { this["defaultbooleanvalue"] = value; }
        }

        [IgnoreDataMember]
        public Int32? DefaultNumericValue
        {
            get { return GetFieldValue<int?>("defaultnumericvalue"); }
            set { this["defaultnumericvalue"] = value; }
        }

        [IgnoreDataMember]
        public Decimal? DefaultDecimalValue
        {
            get { return GetFieldValue<decimal?>("defaultdecimalvalue"); }
            set { this["defaultdecimalvalue"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DefaultGUIDValue
        {
            get { return GetGuidValue("defaultguidvalue"); }
            set { this["defaultguidvalue"] = value; }
        }

        [IgnoreDataMember]
        public Guid? LabelId
        {
            // ValidateForCreate accepts null or Guid.Empty here only when LabelIdName is set, so a
            // new field needs at least one of the two. The formatted queries join localizedstring
            // on this id and read simpletext into labelid_cwname.
            get { return GetGuidValue("labelid"); }
            set { this["labelid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? TooltipId
        {
            // Joined to localizedstring in the same way as LabelId, under its own alias, but no
            // validator here requires it.
            get { return GetGuidValue("tooltipid"); }
            set { this["tooltipid"] = value; }
        }

        [IgnoreDataMember]
        public String RegularExpression
        {
            // If this is non-empty on a Text, Password or PhoneNumber field, a message is
            // required: either RegularExpressionMessageId with a value or, failing that, a
            // non-empty RegularExpressionMessageIdName. ValidateMaxLength caps the pattern at 500
            // characters.
            get { return GetFieldValue<string>("regularexpression"); }
            set { this["regularexpression"] = value; }
        }

        [IgnoreDataMember]
        public Guid? RegularExpressionMessageId
        {
            // Only HasValue is tested where the message rule reads it, so any Guid, including
            // Guid.Empty, counts as a supplied message id.
            get { return GetGuidValue("regularexpressionmessageid"); }
            set { this["regularexpressionmessageid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ReferenceBusinessObjectId
        {
            // Lookup and MultiSelectLookup fields reject a null or empty value here.
            // CreateBusinessReferenceRelationship copies this id into the new relationship, so it
            // must be set before that call; a later change is not carried over.
            get { return GetGuidValue("referencebusinessobjectid"); }
            set { this["referencebusinessobjectid"] = value; }
        }

        [IgnoreDataMember]
        public String ProperCaseName
        {
            // DBObjectName returns this value, and the request-based list query sorts on it unless
            // the caller gives SortOptions. IsValidForUpdate blocks it, and ValidateMaxLength caps
            // it at 128 characters.
            get { return GetFieldValue<string>("propercasename"); }
            set { this["propercasename"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? UseInUniqueKey
        {
            get { return GetFieldValue<bool?>("useinuniquekey"); }
            set { this["useinuniquekey"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? CalculatedField
        {
            // When true, ValidateBusinessFields turns bulk edit off for any field type, after the
            // type-specific rules have run.
            get { return GetFieldValue<bool?>("calculatedfield"); }
            set { this["calculatedfield"] = value; }
        }

        [IgnoreDataMember]
        public String FieldExpression
        {
            // ValidateMaxLength allows up to 4000 characters here, the largest limit in that
            // method.
            get { return GetFieldValue<string>("fieldexpression"); }
            set { this["fieldexpression"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? AvailableForFLS
        {
            get { return GetFieldValue<bool?>("availableforfls"); }
            set { this["availableforfls"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? CanBeCustomized
        {
            get { return GetFieldValue<bool?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
        }

        /// <summary>
        /// Checklist business object for a multi-select field.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ReferenceChecklistBusinessObjectId
        {
            // MultiSelect and MultiSelectLookup fields need either this id or a non-empty
            // ReferenceChecklistBusinessObjectIdName. Only HasValue is tested, so Guid.Empty
            // satisfies the rule.
            get { return GetGuidValue("referencechecklistbusinessobjectid"); }
            set { this["referencechecklistbusinessobjectid"] = value; }
        }

        [IgnoreDataMember]
        public Int32? PasswordFormatTypeId
        {
            // Backs PasswordFormatType. The formatted queries fill passwordformattypeid_cwname
            // from optionsetvalue.text, matched on numericcode within a fixed option set id.
            get { return GetFieldValue<int?>("passwordformattypeid"); }
            set { this["passwordformattypeid"] = value; }
        }

        [IgnoreDataMember]
        public Int32? MinRequiredLength
        {
            // For Password fields this is checked against a limit of 100, but only when it has a
            // value. Null passes untouched.
            get { return GetFieldValue<int?>("minrequiredlength"); }
            set { this["minrequiredlength"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsRichTextFormat
        {
            get { return GetFieldValue<bool?>("isrichtextformat"); }
            set { this["isrichtextformat"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? HasThumbnails
        {
            get { return GetFieldValue<bool?>("hasthumbnails"); }
            set { this["hasthumbnails"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsDBNonNullable
        {
            // IsValidForAlterField reports an alter only when nullability is relaxed: the existing
            // field is true and this is false or null. Going from false to true does not return
            // from that check and falls through to the later ones.
            get { return GetFieldValue<bool?>("isdbnonnullable"); }
            set { this["isdbnonnullable"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? DefaultToTodaysDate
        {
            get { return GetFieldValue<bool?>("defaulttotodaysdate"); }
            set { this["defaulttotodaysdate"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsSearchable
        {
            get { return GetFieldValue<bool?>("issearchable"); }
            set { this["issearchable"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsFuzzySearchEnabled
        {
            get { return GetFieldValue<bool?>("isfuzzysearchenabled"); }
            set { this["isfuzzysearchenabled"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsGlobalSearchEnabled
        {
            get { return GetFieldValue<bool?>("isglobalsearchenabled"); }
            set { this["isglobalsearchenabled"] = value; }
        }

        [IgnoreDataMember]
        public String LinkedDisplayNameField
        {
            get { return GetFieldValue<string>("linkeddisplaynamefield"); }
            set { this["linkeddisplaynamefield"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? PostChangesOnTimeline
        {
            get { return GetFieldValue<bool?>("postchangesontimeline"); }
            set { this["postchangesontimeline"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? DisplayOnParentTimeline
        {
            get { return GetFieldValue<bool?>("displayonparenttimeline"); }
            set { this["displayonparenttimeline"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? AlwaysDisplayOnTimeline
        {
            get { return GetFieldValue<bool?>("alwaysdisplayontimeline"); }
            set { this["alwaysdisplayontimeline"] = value; }
        }

        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            // The formatted queries join product on productid against this column to fill
            // originatingproductid_cwname from product.name.
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            // The formatted queries join businessmodule on businessmoduleid to fill
            // businessmoduleid_cwname from its name column.
            get { return GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ExcludeFromDataMaps
        {
            // ValidateBusinessFields forces this to true for MultiSelect, Password,
            // MultiSelectLookup and ImageSlider fields, whatever the caller set.
            get { return GetFieldValue<bool?>("excludefromdatamaps"); }
            set { this["excludefromdatamaps"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ExcludeFromDataDictionary
        {
            get { return GetFieldValue<bool?>("excludefromdatadictionary"); }
            set { this["excludefromdatadictionary"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IncludeInSearchAudit
        {
            get { return GetFieldValue<bool?>("includeinsearchaudit"); }
            set { this["includeinsearchaudit"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsPrimaryEmail
        {
            get { return GetFieldValue<bool?>("isprimaryemail"); }
            set { this["isprimaryemail"] = value; }
        }

        [IgnoreDataMember]
        public String ReferenceBusinessObjectFieldName
        {
            get { return GetFieldValue<string>("referencebusinessobjectfieldname"); }
            set { this["referencebusinessobjectfieldname"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? PostFutureEventsOnTimeline
        {
            get { return GetFieldValue<bool?>("postfutureeventsontimeline"); }
            set { this["postfutureeventsontimeline"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ExcludeFromSAR
        {
            get { return GetFieldValue<bool?>("excludefromsar"); }
            set { this["excludefromsar"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsErrorManagementEnabled
        {
            get { return GetFieldValue<bool?>("iserrormanagementenabled"); }
            set { this["iserrormanagementenabled"] = value; }
        }

        /// <summary>
        /// Indicate if bulk edit is enabled for the field
        /// </summary>
        [IgnoreDataMember]
        public Boolean? IsBulkEditEnabled
        {
            get { return GetFieldValue<bool?>("isbulkeditenabled"); }
            // ValidateBusinessFields clears this for MultiSelect, Password, Document,
            // MultiSelectLookup, ImageSlider, AutoNumber, SequenceNumber, SiteLookup, Image, File,
            // Audio and Video fields. It also clears it for any Internal or CalculatedField field,
            // so only the remaining types keep a true value.
            set { this["isbulkeditenabled"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsPartOfRecordTitle
        {
            get { return GetFieldValue<bool?>("ispartofrecordtitle"); }
            set { this["ispartofrecordtitle"] = value; }
        }

        [IgnoreDataMember]
        public String SnomedFilterById
        {
            // Stored as a string rather than a Guid. ValidateMaxLength caps it at 450 characters.
            get { return GetFieldValue<string>("snomedfilterbyid"); }
            set { this["snomedfilterbyid"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsReleased
        {
            get { return GetFieldValue<bool?>("isreleased"); }
            set { this["isreleased"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? EnableDefaultConstraint
        {
            // For Boolean fields, IsValidForAlterField compares this with the existing field
            // alongside DefaultBooleanValue, reading null as false.
            get { return GetFieldValue<bool?>("enabledefaultconstraint"); }
            set { this["enabledefaultconstraint"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? EnableIndex
        {
            // Only affects IsValidForIndex for Text fields. When false or null, the Text branch
            // returns true at any length; when true, MaxLength must be below 451.
            get { return GetFieldValue<bool?>("enableindex"); }
            set { this["enableindex"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? AutoCapitalizeFirstLetter
        {
            get { return GetFieldValue<bool?>("autocapitalizefirstletter"); }
            set { this["autocapitalizefirstletter"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? Inactive
        {
            // The request-based list query adds a condition that this column equals false before
            // anything else, so that list never returns inactive fields.
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public String LookupBusinessObjectName
        {
            // LookupBusinessObjectName, LookupPrimaryKeyField, LookupTitleField and
            // ReferenceChecklistBusinessObjectName are plain strings. In this class, the only rule
            // that reads them is ValidateMaxLength, which caps each at 128 characters.
            get { return GetFieldValue<string>("lookupbusinessobjectname"); }
            set { this["lookupbusinessobjectname"] = value; }
        }

        [IgnoreDataMember]
        public String LookupPrimaryKeyField
        {
            get { return GetFieldValue<string>("lookupprimarykeyfield"); }
            set { this["lookupprimarykeyfield"] = value; }
        }

        [IgnoreDataMember]
        public String LookupTitleField
        {
            get { return GetFieldValue<string>("lookuptitlefield"); }
            set { this["lookuptitlefield"] = value; }
        }

        [IgnoreDataMember]
        public String ReferenceChecklistBusinessObjectName
        {
            get { return GetFieldValue<string>("referencechecklistbusinessobjectname"); }
            set { this["referencechecklistbusinessobjectname"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ValidForDataByFieldApi
        {
            get { return GetFieldValue<bool?>("validfordatabyfieldapi"); }
            set { this["validfordatabyfieldapi"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ExcludeFromExternalApiGet
        {
            get { return GetFieldValue<bool?>("excludefromexternalapiget"); }
            set { this["excludefromexternalapiget"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ExcludeFromExternalApiPost
        {
            get { return GetFieldValue<bool?>("excludefromexternalapipost"); }
            set { this["excludefromexternalapipost"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? ExcludeFromExternalApiPut
        {
            get { return GetFieldValue<bool?>("excludefromexternalapiput"); }
            set { this["excludefromexternalapiput"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? EnableAdvancedFilter
        {
            get { return GetFieldValue<bool?>("enableadvancedfilter"); }
            set { this["enableadvancedfilter"] = value; }
        }

        [IgnoreDataMember]
        public Int32? AdvancedFilterDisplayOrder
        {
            get { return GetFieldValue<int?>("advancedfilterdisplayorder"); }
            set { this["advancedfilterdisplayorder"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsBillingEmail
        {
            get { return GetFieldValue<bool?>("isbillingemail"); }
            set { this["isbillingemail"] = value; }
        }

        [IgnoreDataMember]
        public Boolean? IsDBConstraint
        {
            get { return GetFieldValue<bool?>("isdbconstraint"); }
            // ValidateBusinessFields resets this to false for every type except Lookup.
            // CreateBusinessReferenceRelationship copies it, reading null as false, into the
            // relationship record it adds.
            set { this["isdbconstraint"] = value; }
        }
        #endregion Attributes

        #region Has Changed
        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessObjectIdHasChanged { get { return HasChanged("businessobjectid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean NameHasChanged { get { return HasChanged("name"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean RequiredHasChanged { get { return HasChanged("required"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ApplicationRequiredHasChanged { get { return HasChanged("applicationrequired"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean FieldTypeHasChanged { get { return HasChanged("fieldtype"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessObjectReferenceDisplayHasChanged { get { return HasChanged("businessobjectreferencedisplay"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean SystemCreatedHasChanged { get { return HasChanged("systemcreated"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ValidForUpdateHasChanged { get { return HasChanged("validforupdate"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean EnableAuditHasChanged { get { return HasChanged("enableaudit"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean AvailableInExcelExportHasChanged { get { return HasChanged("availableinexcelexport"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean InternalHasChanged { get { return HasChanged("internal"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsPrimaryKeyHasChanged { get { return HasChanged("isprimarykey"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsTitleFieldHasChanged { get { return HasChanged("istitlefield"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean FieldMaskHasChanged { get { return HasChanged("fieldmask"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean MaxLengthHasChanged { get { return HasChanged("maxlength"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ValidFileExtensionsHasChanged { get { return HasChanged("validfileextensions"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean MaxFileSizeKBHasChanged { get { return HasChanged("maxfilesizekb"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean NumericMaxValueHasChanged { get { return HasChanged("numericmaxvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean NumericMinValueHasChanged { get { return HasChanged("numericminvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DecimalMaxValueHasChanged { get { return HasChanged("decimalmaxvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DecimalMinValueHasChanged { get { return HasChanged("decimalminvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean PrecisionHasChanged { get { return HasChanged("precision"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean OptionSetIdHasChanged { get { return HasChanged("optionsetid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean LinkedFieldHasChanged { get { return HasChanged("linkedfield"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DefaultBooleanValueHasChanged { get { return HasChanged("defaultbooleanvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DefaultNumericValueHasChanged { get { return HasChanged("defaultnumericvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DefaultDecimalValueHasChanged { get { return HasChanged("defaultdecimalvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DefaultGUIDValueHasChanged { get { return HasChanged("defaultguidvalue"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean LabelIdHasChanged { get { return HasChanged("labelid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean TooltipIdHasChanged { get { return HasChanged("tooltipid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean RegularExpressionHasChanged { get { return HasChanged("regularexpression"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean RegularExpressionMessageIdHasChanged { get { return HasChanged("regularexpressionmessageid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ReferenceBusinessObjectIdHasChanged { get { return HasChanged("referencebusinessobjectid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ProperCaseNameHasChanged { get { return HasChanged("propercasename"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean UseInUniqueKeyHasChanged { get { return HasChanged("useinuniquekey"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean CalculatedFieldHasChanged { get { return HasChanged("calculatedfield"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean FieldExpressionHasChanged { get { return HasChanged("fieldexpression"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean AvailableForFLSHasChanged { get { return HasChanged("availableforfls"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean CanBeCustomizedHasChanged { get { return HasChanged("canbecustomized"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ReferenceChecklistBusinessObjectIdHasChanged { get { return HasChanged("referencechecklistbusinessobjectid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean PasswordFormatTypeIdHasChanged { get { return HasChanged("passwordformattypeid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean MinRequiredLengthHasChanged { get { return HasChanged("minrequiredlength"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsRichTextFormatHasChanged { get { return HasChanged("isrichtextformat"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean HasThumbnailsHasChanged { get { return HasChanged("hasthumbnails"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsDBNonNullableHasChanged { get { return HasChanged("isdbnonnullable"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DefaultToTodaysDateHasChanged { get { return HasChanged("defaulttotodaysdate"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsSearchableHasChanged { get { return HasChanged("issearchable"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsFuzzySearchEnabledHasChanged { get { return HasChanged("isfuzzysearchenabled"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsGlobalSearchEnabledHasChanged { get { return HasChanged("isglobalsearchenabled"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean LinkedDisplayNameFieldHasChanged { get { return HasChanged("linkeddisplaynamefield"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean PostChangesOnTimelineHasChanged { get { return HasChanged("postchangesontimeline"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean DisplayOnParentTimelineHasChanged { get { return HasChanged("displayonparenttimeline"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean AlwaysDisplayOnTimelineHasChanged { get { return HasChanged("alwaysdisplayontimeline"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean OriginatingProductIdHasChanged { get { return HasChanged("originatingproductid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessModuleIdHasChanged { get { return HasChanged("businessmoduleid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ExcludeFromDataMapsHasChanged { get { return HasChanged("excludefromdatamaps"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ExcludeFromDataDictionaryHasChanged { get { return HasChanged("excludefromdatadictionary"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IncludeInSearchAuditHasChanged { get { return HasChanged("includeinsearchaudit"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsPrimaryEmailHasChanged { get { return HasChanged("isprimaryemail"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ReferenceBusinessObjectFieldNameHasChanged { get { return HasChanged("referencebusinessobjectfieldname"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean PostFutureEventsOnTimelineHasChanged { get { return HasChanged("postfutureeventsontimeline"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ExcludeFromSARHasChanged { get { return HasChanged("excludefromsar"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsErrorManagementEnabledHasChanged { get { return HasChanged("iserrormanagementenabled"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsBulkEditEnabledHasChanged { get { return HasChanged("isbulkeditenabled"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsPartOfRecordTitleHasChanged { get { return HasChanged("ispartofrecordtitle"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean SnomedFilterByIdHasChanged { get { return HasChanged("snomedfilterbyid"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsReleasedHasChanged { get { return HasChanged("isreleased"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean EnableDefaultConstraintHasChanged { get { return HasChanged("enabledefaultconstraint"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean EnableIndexHasChanged { get { return HasChanged("enableindex"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean AutoCapitalizeFirstLetterHasChanged { get { return HasChanged("autocapitalizefirstletter"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean InactiveHasChanged { get { return HasChanged("inactive"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean LookupBusinessObjectNameHasChanged { get { return HasChanged("lookupbusinessobjectname"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean LookupPrimaryKeyFieldHasChanged { get { return HasChanged("lookupprimarykeyfield"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean LookupTitleFieldHasChanged { get { return HasChanged("lookuptitlefield"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ReferenceChecklistBusinessObjectNameHasChanged { get { return HasChanged("referencechecklistbusinessobjectname"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ValidForDataByFieldApiHasChanged { get { return HasChanged("validfordatabyfieldapi"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ExcludeFromExternalApiGetHasChanged { get { return HasChanged("excludefromexternalapiget"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ExcludeFromExternalApiPostHasChanged { get { return HasChanged("excludefromexternalapipost"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean ExcludeFromExternalApiPutHasChanged { get { return HasChanged("excludefromexternalapiput"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean EnableAdvancedFilterHasChanged { get { return HasChanged("enableadvancedfilter"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean AdvancedFilterDisplayOrderHasChanged { get { return HasChanged("advancedfilterdisplayorder"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsBillingEmailHasChanged { get { return HasChanged("isbillingemail"); } }

        /// <summary>
        /// Has Changed properties
        /// </summary>
        [XmlIgnore]
        public Boolean IsDBConstraintHasChanged { get { return HasChanged("isdbconstraint"); } }

        #endregion Has Changed

        #region Old Value

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectIdOldValue { get { return GetPreviousGuidValue("businessobjectid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String NameOldValue { get { return GetPreviousFieldValue<string>("name"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? RequiredOldValue { get { return GetPreviousFieldValue<bool?>("required"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ApplicationRequiredOldValue { get { return GetPreviousFieldValue<bool?>("applicationrequired"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? FieldTypeOldValue { get { return GetPreviousFieldValue<int?>("fieldtype"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? BusinessObjectReferenceDisplayOldValue { get { return GetPreviousFieldValue<int?>("businessobjectreferencedisplay"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? SystemCreatedOldValue { get { return GetPreviousFieldValue<bool?>("systemcreated"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ValidForUpdateOldValue { get { return GetPreviousFieldValue<bool?>("validforupdate"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? EnableAuditOldValue { get { return GetPreviousFieldValue<bool?>("enableaudit"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? AvailableInExcelExportOldValue { get { return GetPreviousFieldValue<bool?>("availableinexcelexport"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? InternalOldValue { get { return GetPreviousFieldValue<bool?>("internal"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsPrimaryKeyOldValue { get { return GetPreviousFieldValue<bool?>("isprimarykey"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsTitleFieldOldValue { get { return GetPreviousFieldValue<bool?>("istitlefield"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String FieldMaskOldValue { get { return GetPreviousFieldValue<string>("fieldmask"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? MaxLengthOldValue { get { return GetPreviousFieldValue<int?>("maxlength"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String ValidFileExtensionsOldValue { get { return GetPreviousFieldValue<string>("validfileextensions"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? MaxFileSizeKBOldValue { get { return GetPreviousFieldValue<int?>("maxfilesizekb"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? NumericMaxValueOldValue { get { return GetPreviousFieldValue<int?>("numericmaxvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? NumericMinValueOldValue { get { return GetPreviousFieldValue<int?>("numericminvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Decimal? DecimalMaxValueOldValue { get { return GetPreviousFieldValue<decimal?>("decimalmaxvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Decimal? DecimalMinValueOldValue { get { return GetPreviousFieldValue<decimal?>("decimalminvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? PrecisionOldValue { get { return GetPreviousFieldValue<int?>("precision"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? OptionSetIdOldValue { get { return GetPreviousGuidValue("optionsetid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String LinkedFieldOldValue { get { return GetPreviousFieldValue<string>("linkedfield"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? DefaultBooleanValueOldValue { get { return GetPreviousFieldValue<bool?>("defaultbooleanvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? DefaultNumericValueOldValue { get { return GetPreviousFieldValue<int?>("defaultnumericvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Decimal? DefaultDecimalValueOldValue { get { return GetPreviousFieldValue<decimal?>("defaultdecimalvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? DefaultGUIDValueOldValue { get { return GetPreviousGuidValue("defaultguidvalue"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? LabelIdOldValue { get { return GetPreviousGuidValue("labelid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? TooltipIdOldValue { get { return GetPreviousGuidValue("tooltipid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String RegularExpressionOldValue { get { return GetPreviousFieldValue<string>("regularexpression"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? RegularExpressionMessageIdOldValue { get { return GetPreviousGuidValue("regularexpressionmessageid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? ReferenceBusinessObjectIdOldValue { get { return GetPreviousGuidValue("referencebusinessobjectid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String ProperCaseNameOldValue { get { return GetPreviousFieldValue<string>("propercasename"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? UseInUniqueKeyOldValue { get { return GetPreviousFieldValue<bool?>("useinuniquekey"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? CalculatedFieldOldValue { get { return GetPreviousFieldValue<bool?>("calculatedfield"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String FieldExpressionOldValue { get { return GetPreviousFieldValue<string>("fieldexpression"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? AvailableForFLSOldValue { get { return GetPreviousFieldValue<bool?>("availableforfls"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? CanBeCustomizedOldValue { get { return GetPreviousFieldValue<bool?>("canbecustomized"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? ReferenceChecklistBusinessObjectIdOldValue { get { return GetPreviousGuidValue("referencechecklistbusinessobjectid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? PasswordFormatTypeIdOldValue { get { return GetPreviousFieldValue<int?>("passwordformattypeid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? MinRequiredLengthOldValue { get { return GetPreviousFieldValue<int?>("minrequiredlength"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsRichTextFormatOldValue { get { return GetPreviousFieldValue<bool?>("isrichtextformat"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? HasThumbnailsOldValue { get { return GetPreviousFieldValue<bool?>("hasthumbnails"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsDBNonNullableOldValue { get { return GetPreviousFieldValue<bool?>("isdbnonnullable"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? DefaultToTodaysDateOldValue { get { return GetPreviousFieldValue<bool?>("defaulttotodaysdate"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsSearchableOldValue { get { return GetPreviousFieldValue<bool?>("issearchable"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsFuzzySearchEnabledOldValue { get { return GetPreviousFieldValue<bool?>("isfuzzysearchenabled"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsGlobalSearchEnabledOldValue { get { return GetPreviousFieldValue<bool?>("isglobalsearchenabled"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String LinkedDisplayNameFieldOldValue { get { return GetPreviousFieldValue<string>("linkeddisplaynamefield"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? PostChangesOnTimelineOldValue { get { return GetPreviousFieldValue<bool?>("postchangesontimeline"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? DisplayOnParentTimelineOldValue { get { return GetPreviousFieldValue<bool?>("displayonparenttimeline"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? AlwaysDisplayOnTimelineOldValue { get { return GetPreviousFieldValue<bool?>("alwaysdisplayontimeline"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue { get { return GetPreviousGuidValue("originatingproductid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessModuleIdOldValue { get { return GetPreviousGuidValue("businessmoduleid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ExcludeFromDataMapsOldValue { get { return GetPreviousFieldValue<bool?>("excludefromdatamaps"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ExcludeFromDataDictionaryOldValue { get { return GetPreviousFieldValue<bool?>("excludefromdatadictionary"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IncludeInSearchAuditOldValue { get { return GetPreviousFieldValue<bool?>("includeinsearchaudit"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsPrimaryEmailOldValue { get { return GetPreviousFieldValue<bool?>("isprimaryemail"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String ReferenceBusinessObjectFieldNameOldValue { get { return GetPreviousFieldValue<string>("referencebusinessobjectfieldname"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? PostFutureEventsOnTimelineOldValue { get { return GetPreviousFieldValue<bool?>("postfutureeventsontimeline"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ExcludeFromSAROldValue { get { return GetPreviousFieldValue<bool?>("excludefromsar"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsErrorManagementEnabledOldValue { get { return GetPreviousFieldValue<bool?>("iserrormanagementenabled"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsBulkEditEnabledOldValue { get { return GetPreviousFieldValue<bool?>("isbulkeditenabled"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsPartOfRecordTitleOldValue { get { return GetPreviousFieldValue<bool?>("ispartofrecordtitle"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String SnomedFilterByIdOldValue { get { return GetPreviousFieldValue<string>("snomedfilterbyid"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsReleasedOldValue { get { return GetPreviousFieldValue<bool?>("isreleased"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? EnableDefaultConstraintOldValue { get { return GetPreviousFieldValue<bool?>("enabledefaultconstraint"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? EnableIndexOldValue { get { return GetPreviousFieldValue<bool?>("enableindex"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? AutoCapitalizeFirstLetterOldValue { get { return GetPreviousFieldValue<bool?>("autocapitalizefirstletter"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String LookupBusinessObjectNameOldValue { get { return GetPreviousFieldValue<string>("lookupbusinessobjectname"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String LookupPrimaryKeyFieldOldValue { get { return GetPreviousFieldValue<string>("lookupprimarykeyfield"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String LookupTitleFieldOldValue { get { return GetPreviousFieldValue<string>("lookuptitlefield"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public String ReferenceChecklistBusinessObjectNameOldValue { get { return GetPreviousFieldValue<string>("referencechecklistbusinessobjectname"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ValidForDataByFieldApiOldValue { get { return GetPreviousFieldValue<bool?>("validfordatabyfieldapi"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ExcludeFromExternalApiGetOldValue { get { return GetPreviousFieldValue<bool?>("excludefromexternalapiget"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ExcludeFromExternalApiPostOldValue { get { return GetPreviousFieldValue<bool?>("excludefromexternalapipost"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? ExcludeFromExternalApiPutOldValue { get { return GetPreviousFieldValue<bool?>("excludefromexternalapiput"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? EnableAdvancedFilterOldValue { get { return GetPreviousFieldValue<bool?>("enableadvancedfilter"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Int32? AdvancedFilterDisplayOrderOldValue { get { return GetPreviousFieldValue<int?>("advancedfilterdisplayorder"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsBillingEmailOldValue { get { return GetPreviousFieldValue<bool?>("isbillingemail"); } }

        /// <summary>
        /// Old value property
        /// </summary>
        [XmlIgnore]
        public Boolean? IsDBConstraintOldValue { get { return GetPreviousFieldValue<bool?>("isdbconstraint"); } }

        #endregion Old Value

        #endregion Properties

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeBusinessObjectId() { return BusinessObjectId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeRequired() { return Required.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeApplicationRequired() { return ApplicationRequired.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeFieldType() { return FieldType.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeBusinessObjectReferenceDisplay() { return BusinessObjectReferenceDisplay.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeSystemCreated() { return SystemCreated.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeValidForUpdate() { return ValidForUpdate.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeEnableAudit() { return EnableAudit.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeAvailableInExcelExport() { return AvailableInExcelExport.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeInternal() { return Internal.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsPrimaryKey() { return IsPrimaryKey.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsTitleField() { return IsTitleField.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeMaxLength() { return MaxLength.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeMaxFileSizeKB() { return MaxFileSizeKB.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeNumericMaxValue() { return NumericMaxValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeNumericMinValue() { return NumericMinValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDecimalMaxValue() { return DecimalMaxValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDecimalMinValue() { return DecimalMinValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializePrecision() { return Precision.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeOptionSetId() { return OptionSetId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDefaultBooleanValue() { return DefaultBooleanValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDefaultNumericValue() { return DefaultNumericValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDefaultDecimalValue() { return DefaultDecimalValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDefaultGUIDValue() { return DefaultGUIDValue.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeLabelId() { return LabelId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeTooltipId() { return TooltipId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeRegularExpressionMessageId() { return RegularExpressionMessageId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeReferenceBusinessObjectId() { return ReferenceBusinessObjectId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeUseInUniqueKey() { return UseInUniqueKey.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeCalculatedField() { return CalculatedField.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeAvailableForFLS() { return AvailableForFLS.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeCanBeCustomized() { return CanBeCustomized.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeReferenceChecklistBusinessObjectId() { return ReferenceChecklistBusinessObjectId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializePasswordFormatTypeId() { return PasswordFormatTypeId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeMinRequiredLength() { return MinRequiredLength.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsRichTextFormat() { return IsRichTextFormat.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeHasThumbnails() { return HasThumbnails.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsDBNonNullable() { return IsDBNonNullable.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDefaultToTodaysDate() { return DefaultToTodaysDate.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsSearchable() { return IsSearchable.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsFuzzySearchEnabled() { return IsFuzzySearchEnabled.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsGlobalSearchEnabled() { return IsGlobalSearchEnabled.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializePostChangesOnTimeline() { return PostChangesOnTimeline.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeDisplayOnParentTimeline() { return DisplayOnParentTimeline.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeAlwaysDisplayOnTimeline() { return AlwaysDisplayOnTimeline.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeOriginatingProductId() { return OriginatingProductId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeBusinessModuleId() { return BusinessModuleId.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeExcludeFromDataMaps() { return ExcludeFromDataMaps.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeExcludeFromDataDictionary() { return ExcludeFromDataDictionary.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIncludeInSearchAudit() { return IncludeInSearchAudit.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsPrimaryEmail() { return IsPrimaryEmail.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializePostFutureEventsOnTimeline() { return PostFutureEventsOnTimeline.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeExcludeFromSAR() { return ExcludeFromSAR.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsErrorManagementEnabled() { return IsErrorManagementEnabled.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsBulkEditEnabled() { return IsBulkEditEnabled.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsPartOfRecordTitle() { return IsPartOfRecordTitle.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsReleased() { return IsReleased.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeEnableDefaultConstraint() { return EnableDefaultConstraint.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeEnableIndex() { return EnableIndex.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeAutoCapitalizeFirstLetter() { return AutoCapitalizeFirstLetter.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeInactive() { return Inactive.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeValidForDataByFieldApi() { return ValidForDataByFieldApi.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeExcludeFromExternalApiGet() { return ExcludeFromExternalApiGet.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeExcludeFromExternalApiPost() { return ExcludeFromExternalApiPost.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeExcludeFromExternalApiPut() { return ExcludeFromExternalApiPut.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeEnableAdvancedFilter() { return EnableAdvancedFilter.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeAdvancedFilterDisplayOrder() { return AdvancedFilterDisplayOrder.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsBillingEmail() { return IsBillingEmail.HasValue; }

        /// <summary>
        /// Should Serialize
        /// </summary>
        public Boolean ShouldSerializeIsDBConstraint() { return IsDBConstraint.HasValue; }

        #region Reference Name 
        /// <summary>
        /// Lookup reference opton set id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OptionSetIdName
        {
            get
            {
                // Display name paired with OptionSetId. The formatted queries alias the joined
                // optionset.name as optionsetid_cwname, which is this field key plus _cwname, so
                // keep the key and the alias in step when renaming either.
                return GetReferenceFieldValueName("optionsetid");
            }
            set
            {
                // Lets a caller supply a display name for the reference. Validators such as
                // ValidateForCreate use the Name variants as fallbacks when an id is missing.
                SetReferenceFieldValueName("optionsetid", value);
            }
        }

        /// <summary>
        /// Lookup reference originating product id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get
            {
                // Filled in the formatted queries from product.name through the alias
                // productoriginatingproductid.
                return GetReferenceFieldValueName("originatingproductid");
            }
            set
            {
                SetReferenceFieldValueName("originatingproductid", value);
            }
        }

        /// <summary>
        /// Lookup reference label id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string LabelIdName
        {
            get
            {
                // ValidateForCreate falls back to this when LabelId is null or Guid.Empty and
                // reports it as 'Label' if it is empty too.
                return GetReferenceFieldValueName("labelid");
            }
            set
            {
                SetReferenceFieldValueName("labelid", value);
            }
        }

        /// <summary>
        /// Lookup reference tooltip id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string TooltipIdName
        {
            get
            {
                // Filled from localizedstring.simpletext through the alias
                // localizedstringtooltipid. No validator reads this name.
                return GetReferenceFieldValueName("tooltipid");
            }
            set
            {
                SetReferenceFieldValueName("tooltipid", value);
            }
        }

        /// <summary>
        /// Lookup reference regular expression message id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string RegularExpressionMessageIdName
        {
            get
            {
                // Fallback for the regular expression message rule, checked only when
                // RegularExpressionMessageId has no value.
                return GetReferenceFieldValueName("regularexpressionmessageid");
            }
            set
            {
                SetReferenceFieldValueName("regularexpressionmessageid", value);
            }
        }

        /// <summary>
        /// Lookup reference business object id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get
            {
                // Both ValidateForCreate and ValidateForUpdate check this when BusinessObjectId is
                // null or empty. The error names it 'BusinessObjectName'.
                return GetReferenceFieldValueName("businessobjectid");
            }
            set
            {
                SetReferenceFieldValueName("businessobjectid", value);
            }
        }

        /// <summary>
        /// Lookup reference reference business object id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ReferenceBusinessObjectIdName
        {
            get
            {
                // Lookup and MultiSelectLookup validation require ReferenceBusinessObjectId
                // itself, so supplying only this name does not satisfy them.
                return GetReferenceFieldValueName("referencebusinessobjectid");
            }
            set
            {
                SetReferenceFieldValueName("referencebusinessobjectid", value);
            }
        }

        /// <summary>
        /// Lookup reference reference check list business object id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ReferenceChecklistBusinessObjectIdName
        {
            get
            {
                // Fallback for MultiSelect and MultiSelectLookup fields when
                // ReferenceChecklistBusinessObjectId has no value. The two cases report different
                // labels in their errors.
                return GetReferenceFieldValueName("referencechecklistbusinessobjectid");
            }
            set
            {
                SetReferenceFieldValueName("referencechecklistbusinessobjectid", value);
            }
        }

        /// <summary>
        /// Lookup reference business module id name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get
            {
                // Filled from businessmodule.name through the alias
                // businessmodulebusinessmoduleid.
                return GetReferenceFieldValueName("businessmoduleid");
            }
            set
            {
                SetReferenceFieldValueName("businessmoduleid", value);
            }
        }

        #endregion 

        #region Has Changed
        /// <summary>
        /// Lookup reference opton set id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean OptionSetIdNameHasChanged
        {
            get
            {
                // Tracks the display name separately from the id, so OptionSetIdHasChanged and
                // this flag can disagree, for example when only a name was assigned.
                return HasReferenceFieldValueNameChanged("optionsetid");
            }
        }

        /// <summary>
        /// Lookup reference originating product id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean OriginatingProductIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("originatingproductid");
            }
        }

        /// <summary>
        /// Lookup reference label id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean LabelIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("labelid");
            }
        }

        /// <summary>
        /// Lookup reference tooltip id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean TooltipIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("tooltipid");
            }
        }

        /// <summary>
        /// Lookup reference regular expression message id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean RegularExpressionMessageIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("regularexpressionmessageid");
            }
        }

        /// <summary>
        /// Lookup reference business object id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessObjectIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessobjectid");
            }
        }

        /// <summary>
        /// Lookup reference reference business object id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean ReferenceBusinessObjectIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("referencebusinessobjectid");
            }
        }

        /// <summary>
        /// Lookup reference reference check list business object id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean ReferenceChecklistBusinessObjectIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("referencechecklistbusinessobjectid");
            }
        }

        /// <summary>
        /// Lookup reference business module id name has changed
        /// </summary>
        [XmlIgnore]
        public Boolean BusinessModuleIdNameHasChanged
        {
            get
            {
                return HasReferenceFieldValueNameChanged("businessmoduleid");
            }
        }

        #endregion 

        #region Old Value
        /// <summary>
        /// Lookup reference opton set id name old
        /// </summary>
        [XmlIgnore]
        public string OptionSetIdNameOldValue
        {
            get
            {
                // Returns the prior display name through the inherited
                // GetPreviousReferenceFieldValueName, which parallels the OldValue properties for
                // the ids.
                return GetPreviousReferenceFieldValueName("optionsetid");
            }
        }

        /// <summary>
        /// Lookup reference originating product id name old
        /// </summary>
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("originatingproductid");
            }
        }

        /// <summary>
        /// Lookup reference label id name old
        /// </summary>
        [XmlIgnore]
        public string LabelIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("labelid");
            }
        }

        /// <summary>
        /// Lookup reference tooltip id name old
        /// </summary>
        [XmlIgnore]
        public string TooltipIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("tooltipid");
            }
        }

        /// <summary>
        /// Lookup reference regular expression message id name old
        /// </summary>
        [XmlIgnore]
        public string RegularExpressionMessageIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("regularexpressionmessageid");
            }
        }

        /// <summary>
        /// Lookup reference business object id name old
        /// </summary>
        [XmlIgnore]
        public string BusinessObjectIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessobjectid");
            }
        }

        /// <summary>
        /// Lookup reference reference business object id name old
        /// </summary>
        [XmlIgnore]
        public string ReferenceBusinessObjectIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("referencebusinessobjectid");
            }
        }

        /// <summary>
        /// Lookup reference reference check list business object id name old
        /// </summary>
        [XmlIgnore]
        public string ReferenceChecklistBusinessObjectIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("referencechecklistbusinessobjectid");
            }
        }

        /// <summary>
        /// Lookup reference business module id name old
        /// </summary>
        [XmlIgnore]
        public string BusinessModuleIdNameOldValue
        {
            get
            {
                return GetPreviousReferenceFieldValueName("businessmoduleid");
            }
        }

        #endregion 

        #region Format Value
        /// <summary>
        /// Lookup business object reference display name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectReferenceDisplayName
        {
            get
            {
                // Label for the stored numeric display code. The formatted queries fill
                // businessobjectreferencedisplay_cwname from optionsetvalue.text where numericcode
                // matches the stored number.
                return GetReferenceFieldValueName("businessobjectreferencedisplay");
            }
            set
            {
                SetReferenceFieldValueName("businessobjectreferencedisplay", value);
            }
        }

        /// <summary>
        /// Lookup field type name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string FieldTypeName
        {
            get
            {
                // Label for FieldType, filled the same way through the alias
                // optionsetvaluefieldtype under its own fixed option set id.
                return GetReferenceFieldValueName("fieldtype");
            }
            set
            {
                SetReferenceFieldValueName("fieldtype", value);
            }
        }

        /// <summary>
        /// Lookup password format type name
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string PasswordFormatTypeIdName
        {
            get
            {
                // Label for PasswordFormatTypeId, filled the same way through the alias
                // optionsetvaluepasswordformattypeid.
                return GetReferenceFieldValueName("passwordformattypeid");
            }
            set
            {
                SetReferenceFieldValueName("passwordformattypeid", value);
            }
        }
        #endregion

        /// <summary>
        /// Gets db query by record id
        /// </summary>
        /// <param name="id">The requested record id,</param>
        /// <param name="includeFormattedData">Set to true to include formatted data like lookup names.</param>
        /// <returns>DataQuery object.</returns>
        public override DataQuery RetriveByIdQuery(Guid id, Boolean includeFormattedData)
        {
            // Starts from GetFields with an empty And filter. The primary key condition added at
            // the end is the only condition, so the query returns the single row with that id.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                // Set the Filter
                Filter = new DataFilter(LogicalOperator.And),
            };

            // Formatted data adds the audit columns and left-joins each referenced table. A left
            // join keeps the row when a reference is null or points to a missing row; the _cwname
            // column then comes back empty instead of the row being dropped.
            if (includeFormattedData)
            {
                // Adds GetAllFields, which brings in createdby and modifiedby, the keys the
                // systemuser joins below rely on.
                dataQuery.AddThisTableFields(GetAllFields());
                // A DataField is built from a column on a join alias and an output alias. Here
                // 'name' from alias optionsetoptionsetid returns as optionsetid_cwname, and the
                // alias must match the one passed to AddThisTableRelationship below.
                dataQuery.Fields.Add(new DataField("name", "optionsetoptionsetid", "optionsetid_cwname") { });
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname") { });
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname") { });
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname") { });
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringregularexpressionmessageid", "regularexpressionmessageid_cwname") { });
                // Three business object references join the same businessobject table under
                // separate aliases. That lets one row resolve its parent, reference and checklist
                // object names at once, each read from propercasename.
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname") { });
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname") { });
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectreferencechecklistbusinessobjectid", "referencechecklistbusinessobjectid_cwname") { });
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname") { });
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname") { });
                dataQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname") { });
                // Arguments read as: target table, its key column, this table's column, join type,
                // alias. Here that is optionset.optionsetid = businessobjectfield.optionsetid
                // under the alias optionsetoptionsetid, the product join below shows the same
                // order.
                dataQuery.AddThisTableRelationship("optionset", "optionsetid", "optionsetid", JoinOperator.LeftJoin, "optionsetoptionsetid");
                dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                // localizedstring is joined three times, once per reference column, each under its
                // own alias, so the label, tooltip and message texts do not overwrite each other.
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", JoinOperator.LeftJoin, "localizedstringtooltipid");
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "regularexpressionmessageid", JoinOperator.LeftJoin, "localizedstringregularexpressionmessageid");
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "referencechecklistbusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencechecklistbusinessobjectid");
                // systemuser is joined twice, once on createdby and once on modifiedby, so both
                // users' fullname values come back in separate columns.
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dataQuery.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                // Each option-set label needs two conditions: the optionsetvalue row must belong
                // to a fixed option set id, and its numericcode must equal this table's stored
                // number. AddFilteredRelationship supplies the first condition and AddFieldJoin
                // the second.
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluebusinessobjectreferencedisplay", "businessobjectreferencedisplay_cwname") { });
                // The literal id restricts the join to one option set. If the same numericcode
                // also exists in another option set, the filter keeps those rows out, and the
                // label stays unambiguous.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluebusinessobjectreferencedisplay", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("6cdd5671-aede-443d-be5f-214117e04884"), false).AddFieldJoin("numericcode", DatabaseTableName, "businessobjectreferencedisplay");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluefieldtype", "fieldtype_cwname") { });
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluefieldtype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("435468fb-356f-4853-a686-c628a54c2bb9"), false).AddFieldJoin("numericcode", DatabaseTableName, "fieldtype");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluepasswordformattypeid", "passwordformattypeid_cwname") { });
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluepasswordformattypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("c63b5134-e062-4ce9-a2f1-e905dee55995"), false).AddFieldJoin("numericcode", DatabaseTableName, "passwordformattypeid");
            }

            // Added after the formatted block, so the id condition applies whether or not the
            // joins were added.
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }

        /// <summary>
        /// Get's the data query for all fields in this record
        /// </summary>
        /// <returns>DataQuery object</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Returns only the column list and an empty And filter. It adds no inactive condition,
            // order, paging or joins, unlike the request-based RetrieveMultipleQuery.
            return new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                // Set the Filter
                Filter = new DataFilter(LogicalOperator.And),
            };
        }

        /// <summary>
        /// Builds the list query in a set order: columns and the inactive filter, optional joins,
        /// default sort, paging, caller sort, primary key tie-break, name search, then parent
        /// filter. Every condition lands in the top-level And filter, so the search and parent
        /// filters narrow the active-only result.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Starts from GetAllFields, so list rows always include the audit columns, unlike
            // RetriveMultipleQuery.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
            };
            // Added before the request is read, so no request setting can bring inactive fields
            // into this list.
            dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            // IncludeFormattedData is nullable, and GetValueOrDefault turns null into false.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // Same joins and _cwname columns as the formatted branch of RetriveByIdQuery. The
                // audit columns need no separate step because GetAllFields already selected them.
                dataQuery.Fields.Add(new DataField("name", "optionsetoptionsetid", "optionsetid_cwname") { });
                dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname") { });
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname") { });
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname") { });
                dataQuery.Fields.Add(new DataField("simpletext", "localizedstringregularexpressionmessageid", "regularexpressionmessageid_cwname") { });
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname") { });
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname") { });
                dataQuery.Fields.Add(new DataField("propercasename", "businessobjectreferencechecklistbusinessobjectid", "referencechecklistbusinessobjectid_cwname") { });
                dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname") { });
                dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname") { });
                dataQuery.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname") { });
                dataQuery.AddThisTableRelationship("optionset", "optionsetid", "optionsetid", JoinOperator.LeftJoin, "optionsetoptionsetid");
                dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", JoinOperator.LeftJoin, "localizedstringtooltipid");
                dataQuery.AddThisTableRelationship("localizedstring", "localizedstringid", "regularexpressionmessageid", JoinOperator.LeftJoin, "localizedstringregularexpressionmessageid");
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid");
                dataQuery.AddThisTableRelationship("businessobject", "businessobjectid", "referencechecklistbusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencechecklistbusinessobjectid");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                dataQuery.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluebusinessobjectreferencedisplay", "businessobjectreferencedisplay_cwname") { });
                // Uses the same three literal option set ids as RetriveByIdQuery. If they drifted
                // apart, single-record and list reads would show different labels for the same
                // stored number.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluebusinessobjectreferencedisplay", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("6cdd5671-aede-443d-be5f-214117e04884"), false).AddFieldJoin("numericcode", DatabaseTableName, "businessobjectreferencedisplay");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluefieldtype", "fieldtype_cwname") { });
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluefieldtype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("435468fb-356f-4853-a686-c628a54c2bb9"), false).AddFieldJoin("numericcode", DatabaseTableName, "fieldtype");
                dataQuery.Fields.Add(new DataField("text", "optionsetvaluepasswordformattypeid", "passwordformattypeid_cwname") { });
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluepasswordformattypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("c63b5134-e062-4ce9-a2f1-e905dee55995"), false).AddFieldJoin("numericcode", DatabaseTableName, "passwordformattypeid");
            }
            // The default order survives only when the request has no SortOptions, because that
            // branch clears Orders before adding the caller's.
            dataQuery.AddThisTableOrder("propercasename", SortOrder.Ascending);
            // With UsePaging on, PageNumber and RecordsPerPage must be set: reading .Value on a
            // null Nullable throws InvalidOperationException.
            if (request.UsePaging) // Page the record
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace the default order instead of adding to it. A null or
            // empty list leaves the propercasename order in place.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            // Appended last, so the primary key is always the final sort key. Rows tied on earlier
            // keys come back in key order, which keeps page contents stable between requests. With
            // no SortOptions, the order is propercasename, then businessobjectfieldid.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
            // Builds a nested Or group holding one Contains condition on Name. Inside the
            // top-level And it acts as a plain extra restriction: SearchBy 'date' keeps only
            // active fields whose name contains 'date'.
            if (request.SearchBy.IsNotEmpty())
            {
                dataQuery.Filter.AddFilter(LogicalOperator.Or).AddCondition(dataQuery.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
            }
            // Parent
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                // A field name without a ParentId adds no parent condition at all. The else branch
                // is skipped, so BusinessObjectId is not used either.
                if (request.ParentId.HasValue)
                {
                    // ParentIdFieldName is used as a column name in the query, so it is checked
                    // with ThrowIfInvalidDatabaseObjectName before the condition is built.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    dataQuery.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId.HasValue)
            {
                // Without a ParentIdFieldName, the parent id is matched against the owning
                // business object: ParentId X returns the active fields of business object X.
                dataQuery.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
            }
            return dataQuery;
        }

        /// <summary>
        /// Checks each string against its column limit in this order, and the first one over its
        /// limit throws. Both validators call it last, so values that ValidateBusinessFields filled
        /// in, such as a derived LinkedField, are checked as well.
        /// </summary>
        private void ValidateMaxLength()
        {
            // Name, LinkedField, ProperCaseName, LinkedDisplayNameField,
            // ReferenceBusinessObjectFieldName and the four lookup name strings share 128. The
            // other limits are FieldMask 100, ValidFileExtensions 200, SnomedFilterById 450,
            // RegularExpression 500 and FieldExpression 4000.
            ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(FieldMask, "FieldMask", "Validation", 100);
            ParameterHandler.ThrowIfMaxLengthExceed(ValidFileExtensions, "ValidFileExtensions", "Validation", 200);
            ParameterHandler.ThrowIfMaxLengthExceed(LinkedField, "LinkedField", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(RegularExpression, "RegularExpression", "Validation", 500);
            ParameterHandler.ThrowIfMaxLengthExceed(ProperCaseName, "ProperCaseName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(FieldExpression, "FieldExpression", "Validation", 4000);
            ParameterHandler.ThrowIfMaxLengthExceed(LinkedDisplayNameField, "LinkedDisplayNameField", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(ReferenceBusinessObjectFieldName, "ReferenceBusinessObjectFieldName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(SnomedFilterById, "SnomedFilterById", "Validation", 450);
            ParameterHandler.ThrowIfMaxLengthExceed(LookupBusinessObjectName, "LookupBusinessObjectName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(LookupPrimaryKeyField, "LookupPrimaryKeyField", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(LookupTitleField, "LookupTitleField", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(ReferenceChecklistBusinessObjectName, "ReferenceChecklistBusinessObjectName", "Validation", 128);
        }

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor, so the table
        /// and key names that the constructor passes to the base class would be unset. This hook
        /// sets them before member data is read.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Gets or sets the type of the BusinessObjectFieldType.
        /// </summary>
        /// <value>
        /// The type of the BusinessObjectFieldType.
        /// </value>
        [XmlIgnore]
        public BusinessObjectFieldType BusinessObjectFieldType
        {
            get
            {
                // Casts the stored int straight to the enum. An integer with no matching member
                // still casts and then takes each switch's default branch. A null FieldType gives
                // Unknown.
                if (this.FieldType.HasValue)
                {
                    return (BusinessObjectFieldType)this.FieldType.Value;
                }
                return BusinessObjectFieldType.Unknown;
            }
            set
            {
                // Assigning Unknown is ignored rather than clearing FieldType, so this property
                // cannot set the column to null; assign FieldType directly for that.
                if (value != BusinessObjectFieldType.Unknown)
                {
                    this.FieldType = (int)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the ReferenceBusinessObjectFieldType.
        /// </summary>
        /// <value>
        /// The type of the ReferenceBusinessObjectFieldType.
        /// </value>
        [XmlIgnore]
        public LookupDisplay BusinessObjectReferenceDisplayType
        {
            get
            {
                if (this.BusinessObjectReferenceDisplay.HasValue)
                {
                    // Same cast-or-Unknown pattern as BusinessObjectFieldType.
                    // ValidateBusinessFields checks the stored number against LookupDisplay only
                    // for Lookup fields.
                    return (LookupDisplay)this.BusinessObjectReferenceDisplay.Value;
                }
                return LookupDisplay.Unknown;
            }
            set
            {
                if (value != LookupDisplay.Unknown)
                {
                    // Assigning LookupDisplay.Unknown leaves the stored number unchanged instead
                    // of clearing it.
                    this.BusinessObjectReferenceDisplay = (int)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the PasswordFormatTypeId.
        /// </summary>
        /// <value>
        /// The type of the PasswordFormatTypeId.
        /// </value>
        [XmlIgnore]
        public PasswordFormat PasswordFormatType
        {
            get
            {
                if (this.PasswordFormatTypeId.HasValue)
                {
                    // Same pattern for PasswordFormat: null gives Unknown, and assigning Unknown
                    // in the setter below is ignored.
                    return (PasswordFormat)this.PasswordFormatTypeId.Value;
                }
                return PasswordFormat.Unknown;
            }
            set
            {
                if (value != PasswordFormat.Unknown)
                {
                    this.PasswordFormatTypeId = (int)value;
                }
            }
        }

        internal Boolean IgnoreMultiSelectBusinessObject { get; set; }

        /// <summary>
        /// Gets the DB object name. Name in the Columns table.
        /// </summary>
        /// <value>
        /// The DB object name.
        /// </value>
        internal string DBObjectName
        {
            get
            {
                // Returns ProperCaseName, not Name, so code that uses this name sees the cased
                // form, and gets null when ProperCaseName is unset.
                return this.ProperCaseName;
            }
        }

        /// <summary>
        /// Returns true if the DB field is valid for foreign key constraits
        /// </summary>
        internal Boolean IsValidForForeignKeyConstraint
        {
            get
            {
                // Only the listed reference types qualify. LinkedLookup, Document and
                // GanttReference also map to UniqueIdentifier in SqlDbType but are not listed
                // here, so they return false.
                switch (this.BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.SiteLookup:
                    case BusinessObjectFieldType.Image:
                    case BusinessObjectFieldType.File:
                    case BusinessObjectFieldType.Audio:
                    case BusinessObjectFieldType.Video:
                    case BusinessObjectFieldType.SnomedLookup:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid for relationship.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid for relationship; otherwise, <c>false</c>.
        /// </value>
        internal Boolean IsValidForRelationship
        {
            get
            {
                // A wider set than the foreign key list. It adds MultiSelect, MultiSelectLookup,
                // LinkedLookup and OptionSet, which take part in relationships without being
                // listed for a foreign key constraint.
                switch (this.BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.MultiSelect:
                    case BusinessObjectFieldType.MultiSelectLookup:
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.SiteLookup:
                    case BusinessObjectFieldType.Image:
                    case BusinessObjectFieldType.File:
                    case BusinessObjectFieldType.LinkedLookup:
                    case BusinessObjectFieldType.OptionSet:
                    case BusinessObjectFieldType.Audio:
                    case BusinessObjectFieldType.Video:
                    case BusinessObjectFieldType.SnomedLookup:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid for index.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid for index; otherwise, <c>false</c>.
        /// </value>
        internal Boolean IsValidForIndex
        {
            get
            {
                // Types without a column of their own, as IsValidDatabaseField decides, are
                // rejected before the type switch.
                if (!this.IsValidDatabaseField)
                {
                    return false;
                }
                switch (this.BusinessObjectFieldType)
                {
                    case BusinessObjectFieldType.MultiSelect:
                    case BusinessObjectFieldType.Formula:
                    case BusinessObjectFieldType.Textarea:
                    case BusinessObjectFieldType.Password:
                    case BusinessObjectFieldType.MultiSelectLookup:
                    case BusinessObjectFieldType.URL:
                    case BusinessObjectFieldType.ImageSlider:
                    case BusinessObjectFieldType.ExpandableTextArea:
                        return false;
                    case BusinessObjectFieldType.Text:
                        // For Text, length limits indexing only when EnableIndex is on.
                        // EnableIndex true with MaxLength 450 gives true, with 451 gives false,
                        // and with null (read as 0) gives true. EnableIndex false or null gives
                        // true at any length.
                        if (!this.EnableIndex.GetValueOrDefault())
                        {
                            return true;
                        }
                        // Pairs with the Text default in ValidateBusinessFields: the 450 default
                        // sits one below this cutoff, so a defaulted Text field can be indexed.
                        return this.MaxLength.GetValueOrDefault() < 451;
                    // Unlisted types, Unknown included, count as indexable once they pass
                    // IsValidDatabaseField.
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// MultiSelect, MultiSelectLookup and ImageSlider are the excluded types. Unknown and every
        /// other type count as a database field. IsValidForIndex relies on this check first.
        /// </summary>
        internal Boolean IsValidDatabaseField
        {
            get
            {
                return this.BusinessObjectFieldType != BusinessObjectFieldType.MultiSelect &&
                    this.BusinessObjectFieldType != BusinessObjectFieldType.MultiSelectLookup &&
                    this.BusinessObjectFieldType != BusinessObjectFieldType.ImageSlider;
            }
        }

        /// <summary>
        /// Gets or sets the relationships.
        /// </summary>
        /// <value>
        /// The relationships.
        /// </value>
        internal List<BusinessObjectRelationshipRecord> Relationships { get; set; }

        /// <summary>
        /// Determines whether [is valid for update] [the specified field].
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns>
        ///   <c>true</c> if [is valid for update] [the specified field]; otherwise, <c>false</c>.
        /// </returns>
        internal override Boolean IsValidForUpdate(String field)
        {
            // Compares case-insensitively against the columns fixed at creation;
            // 'businessobjectId' therefore also matches 'businessobjectid'. A match returns false
            // without consulting the base rule, and any other column defers to
            // base.IsValidForUpdate.
            if (new String[] { "name", "businessobjectId", "fieldtype", "systemcreated", "internal", "isprimarykey", "propercasename" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;
            return base.IsValidForUpdate(field);
        }

        internal override void ValidateForUpdate()
        {
            // Base checks run first, then Name, parent and the regular expression message.
            // ValidateBusinessFields may then rewrite properties such as defaults, bulk edit and
            // IsDBConstraint, so validating an update can change the record before it is saved.
            base.ValidateForUpdate();
            ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
            // Null and Guid.Empty both count as missing; ValidateForCreate expresses the same test
            // as GetValueOrDefault() == Guid.Empty.
            if (this.BusinessObjectId == null || this.BusinessObjectId == Guid.Empty)
            {
                ParameterHandler.ThrowIfEmpty(this.BusinessObjectIdName, "BusinessObjectName", "Validation");
            }
            switch (this.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Password:
                case BusinessObjectFieldType.PhoneNumber:
                    {
                        // A non-empty pattern needs a message: RegularExpressionMessageId with any
                        // value, or else a non-empty RegularExpressionMessageIdName.
                        if (this.RegularExpression.IsNotEmpty())
                        {
                            if (!this.RegularExpressionMessageId.HasValue)
                            {
                                ParameterHandler.ThrowIfEmpty(this.RegularExpressionMessageIdName, "RegularExpressionMessageIdName", "Validation");
                            }
                        }
                        break;
                    }

            }
            // Business rules run before the length checks, so any default they fill in is checked
            // against its column limit too.
            this.ValidateBusinessFields();
            ValidateMaxLength();
        }

        internal override void ValidateForCreate()
        {
            // Create runs more checks than update: field type range, label, a valid database name,
            // system-used names and lookup naming. Each check throws on the first failure, in this
            // order.
            base.ValidateForCreate();
            ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
            if (this.BusinessObjectId.GetValueOrDefault() == Guid.Empty)
            {
                ParameterHandler.ThrowIfEmpty(this.BusinessObjectIdName, "BusinessObjectName", "Validation");
            }
            // Runs before the type switches, which read FieldType through BusinessObjectFieldType,
            // so a number outside the enum is stopped here on create.
            ParameterHandler.ThrowIfInValidEnumValue(this.FieldType, "FieldType", "Validation", typeof(BusinessObjectFieldType));
            if (this.LabelId.GetValueOrDefault() == Guid.Empty)
            {
                ParameterHandler.ThrowIfEmpty(this.LabelIdName, "Label", "Validation");
            }
            // Name must be a valid database object name because it becomes the column name. The
            // system-name check below applies only to fields that are not system created.
            ParameterHandler.ThrowIfNotValidDBObjectName(this.Name, "Name", "Validation");
            // SystemCreated null or false marks a field as not system created, and such a field
            // may not take a system-used name.
            if (this.SystemCreated != true)
            {
                ParameterHandler.ThrowIfSystemUsedFieldName(this.Name, "Name", "Validation");
            }
            switch (this.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Lookup:
                case BusinessObjectFieldType.LinkedLookup:
                case BusinessObjectFieldType.OptionSet:
                case BusinessObjectFieldType.SnomedLookup:
                case BusinessObjectFieldType.SecurityLookup:
                    {
                        // Lookup-style naming is enforced only for fields that are neither
                        // Internal nor SystemCreated; null counts as not set for both.
                        if (this.Internal != true && this.SystemCreated != true)
                        {
                            ParameterHandler.ThrowIfInvalidLookupFieldName(this.Name, "Name", "Validation");
                        }
                        break;
                    }
            }
            ValidateBusinessFields();
            ValidateMaxLength();
        }

        /// <summary>
        /// Validates the business fields.
        /// </summary>
        private void ValidateBusinessFields()
        {
            // Normalizes and checks type-specific settings in two switches, then applies the
            // Internal, CalculatedField and IsDBConstraint rules. It both throws on invalid
            // settings and overwrites others, so callers see the adjusted values afterwards.
            switch (this.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Decimal:
                case BusinessObjectFieldType.Money:
                    {
                        // Precision gets 2 before the limit check, so null always passes.
                        // Precision 10 on a Money field goes to ThrowIfGreaterThan with the limit
                        // 8.
                        if (!this.Precision.HasValue)
                        {
                            this.Precision = 2;
                        }
                        ParameterHandler.ThrowIfGreaterThan(this.Precision.Value, "Precision", "Validation", 8);
                        break;
                    }
                case BusinessObjectFieldType.OptionSet:
                    {
                        // An OptionSet field cannot be validated without its option set: null or
                        // Guid.Empty goes to ThrowIfGuidEmpty.
                        ParameterHandler.ThrowIfGuidEmpty(this.OptionSetId, "OptionSetId", "Validation");
                        break;
                    }
                // A MultiSelect field needs an option set and a checklist object, given as an id
                // or a name. It is also kept out of bulk edit and data maps.
                case BusinessObjectFieldType.MultiSelect:
                    {
                        ParameterHandler.ThrowIfGuidEmpty(this.OptionSetId, "OptionSetId", "Validation");
                        if (!this.ReferenceChecklistBusinessObjectId.HasValue)
                        {
                            ParameterHandler.ThrowIfEmpty(this.ReferenceChecklistBusinessObjectIdName, "ReferenceChecklistBusinessObjectId", "Validation");
                        }
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.ExcludeFromDataMaps.GetValueOrDefault())
                        {
                            this.ExcludeFromDataMaps = true;
                        }
                        break;
                    }
                case BusinessObjectFieldType.Email:
                    {
                        // Email length is forced to 254 whatever was supplied: 100 becomes 254.
                        // URL below follows the same pattern with 2000.
                        if (this.MaxLength.GetValueOrDefault(0) != 254)
                        {
                            this.MaxLength = 254;
                        }
                        break;
                    }
                case BusinessObjectFieldType.URL:
                    {
                        if (this.MaxLength.GetValueOrDefault(0) != 2000)
                        {
                            this.MaxLength = 2000;
                        }
                        break;
                    }
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Formula:
                    {
                        // Text and Formula get 450 only when no length was given; an explicit
                        // value is kept as is.
                        if (!this.MaxLength.HasValue)
                        {
                            this.MaxLength = 450;
                        }
                        break;
                    }
                case BusinessObjectFieldType.Password:
                    {
                        // Password gets 100 when no length was given and is checked against a
                        // limit of 100. MinRequiredLength, when set, has the same limit.
                        if (!this.MaxLength.HasValue)
                        {
                            this.MaxLength = 100;
                        }
                        ParameterHandler.ThrowIfGreaterThan(this.MaxLength.Value, "Max Length", "Validation", 100);
                        if (this.MinRequiredLength.HasValue)
                        {
                            ParameterHandler.ThrowIfGreaterThan(this.MinRequiredLength.Value, "MinRequiredLength", "Validation", 100);
                        }
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.ExcludeFromDataMaps.GetValueOrDefault())
                        {
                            this.ExcludeFromDataMaps = true;
                        }
                        break;
                    }
                case BusinessObjectFieldType.Document:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        break;
                    }
                case BusinessObjectFieldType.MultiSelectLookup:
                    {
                        // A MultiSelectLookup field needs a reference object id, a checklist
                        // object id or name, and the reference field name.
                        ParameterHandler.ThrowIfGuidEmpty(this.ReferenceBusinessObjectId, "Reference BusinessObject", "Validation");
                        if (!this.ReferenceChecklistBusinessObjectId.HasValue)
                        {
                            ParameterHandler.ThrowIfEmpty(this.ReferenceChecklistBusinessObjectIdName, "Multiselect BusinessObject Name", "Validation");
                        }
                        ParameterHandler.ThrowIfEmpty(this.ReferenceBusinessObjectFieldName, "Reference BusinessObject FieldName", "Validation");
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.ExcludeFromDataMaps.GetValueOrDefault())
                        {
                            this.ExcludeFromDataMaps = true;
                        }
                        break;
                    }
                case BusinessObjectFieldType.ImageSlider:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.ExcludeFromDataMaps.GetValueOrDefault())
                        {
                            this.ExcludeFromDataMaps = true;
                        }
                        if (this.AvailableInExcelExport.GetValueOrDefault())
                        {
                            this.AvailableInExcelExport = false;
                        }
                        break;
                    }
                case BusinessObjectFieldType.Lookup:
                    {
                        // A Lookup field needs a reference object and a display choice from
                        // LookupDisplay. A null or undefined BusinessObjectReferenceDisplay is
                        // passed to ThrowIfInValidEnumValue.
                        ParameterHandler.ThrowIfGuidEmpty(this.ReferenceBusinessObjectId, "ReferenceBusinessObjectId", "Validation");
                        ParameterHandler.ThrowIfInValidEnumValue(this.BusinessObjectReferenceDisplay, "BusinessObjectReferenceDisplay", "Validation", typeof(LookupDisplay));
                        break;
                    }
                case BusinessObjectFieldType.AutoNumber:
                    {
                        // AutoNumber and SequenceNumber fields are made non-updatable and
                        // required, and kept out of bulk edit.
                        if (this.ValidForUpdate.GetValueOrDefault())
                        {
                            this.ValidForUpdate = false;
                        }
                        if (!this.Required.GetValueOrDefault())
                        {
                            this.Required = true;
                        }
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.MaxLength.HasValue)
                        {
                            // 25 is only a default; a caller-given length for AutoNumber is kept
                            // unchanged.
                            this.MaxLength = 25;
                        }
                        break;
                    }
                case BusinessObjectFieldType.SequenceNumber:
                    {
                        if (this.ValidForUpdate.GetValueOrDefault())
                        {
                            this.ValidForUpdate = false;
                        }
                        if (!this.Required.GetValueOrDefault())
                        {
                            this.Required = true;
                        }
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        break;
                    }
                case BusinessObjectFieldType.SiteLookup:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        break;
                    }
                case BusinessObjectFieldType.Image:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.MaxFileSizeKB.HasValue)
                        {
                            // The default comes before the checks: null becomes 5120, and values
                            // above 5120 or below zero then throw.
                            this.MaxFileSizeKB = 5120;
                        }
                        ParameterHandler.ThrowIfGreaterThan(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation", 5120);
                        // The negative check follows the upper bound, so -1 passes the first check
                        // and fails this one.
                        ParameterHandler.ThrowIfNegative(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation");
                        if (this.ValidFileExtensions.IsEmpty())
                        {
                            // Empty extensions default to the full allowed image list, so the
                            // membership check that follows passes.
                            this.ValidFileExtensions = ".jpeg,.jpg,.gif,.png,.bmp";
                        }
                        // Both lists are split on commas without trimming, and each supplied entry
                        // goes to ThrowIfNotInList against the allowed entries. Spaces after a
                        // comma stay part of an entry, so '.jpg, .png' gives ' .png'.
                        ParameterHandler.ThrowIfNotInList(this.ValidFileExtensions.Split(new string[] { ",", }, StringSplitOptions.None).ToList<string>(), "ValidFileExtensions", "Validation", ".jpeg,.jpg,.gif,.png,.bmp".Split(new string[] { ",", }, StringSplitOptions.None).ToList<string>());
                        break;
                    }
                case BusinessObjectFieldType.File:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.MaxFileSizeKB.HasValue)
                        {
                            // File, Audio and Video share the 51200 KB default and cap; each uses
                            // its own helper for the extension check.
                            this.MaxFileSizeKB = 51200;
                        }
                        ParameterHandler.ThrowIfGreaterThan(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation", 51200);
                        ParameterHandler.ThrowIfNegative(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation");
                        // Extensions are checked only when given. An empty value skips the check
                        // and leaves the field with no extension list.
                        if (this.ValidFileExtensions.IsNotEmpty())
                        {
                            ParameterHandler.ThrowIfNotValidFileExtension(this.ValidFileExtensions.Split(new string[] { ",", }, StringSplitOptions.None).ToList<string>(), "ValidFileExtensions", "Validation");
                        }
                        break;
                    }
                case BusinessObjectFieldType.Audio:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.MaxFileSizeKB.HasValue)
                        {
                            this.MaxFileSizeKB = 51200;
                        }
                        ParameterHandler.ThrowIfGreaterThan(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation", 51200);
                        ParameterHandler.ThrowIfNegative(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation");
                        if (this.ValidFileExtensions.IsNotEmpty())
                        {
                            ParameterHandler.ThrowIfNotValidAudioFileExtension(this.ValidFileExtensions.Split(new string[] { ",", }, StringSplitOptions.None).ToList<string>(), "ValidFileExtensions", "Validation");
                        }
                        break;
                    }
                case BusinessObjectFieldType.Video:
                    {
                        if (this.IsBulkEditEnabled.GetValueOrDefault())
                        {
                            this.IsBulkEditEnabled = false;
                        }
                        if (!this.MaxFileSizeKB.HasValue)
                        {
                            this.MaxFileSizeKB = 51200;
                        }
                        ParameterHandler.ThrowIfGreaterThan(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation", 51200);
                        ParameterHandler.ThrowIfNegative(this.MaxFileSizeKB.Value, "MaxFileSizeKB", "Validation");
                        if (this.ValidFileExtensions.IsNotEmpty())
                        {
                            ParameterHandler.ThrowIfNotValidVideoFileExtension(this.ValidFileExtensions.Split(new string[] { ",", }, StringSplitOptions.None).ToList<string>(), "ValidFileExtensions", "Validation");
                        }
                        break;
                    }
                case BusinessObjectFieldType.LinkedLookup:
                    {
                        if (this.LinkedField.IsEmpty())
                        {
                            // Name 'Site' gives LinkedField 'SiteTableName' and
                            // LinkedDisplayNameField 'SiteName'. Non-empty values are kept.
                            this.LinkedField = String.Format("{0}TableName", this.Name);
                        }
                        if (this.LinkedDisplayNameField.IsEmpty())
                        {
                            this.LinkedDisplayNameField = String.Format("{0}Name", this.Name);
                        }
                        break;
                    }
                case BusinessObjectFieldType.SecurityLookup:
                    {
                        if (this.LinkedDisplayNameField.IsEmpty())
                        {
                            // SecurityLookup fills only the display-name column: Name 'Team' gives
                            // 'TeamName'.
                            this.LinkedDisplayNameField = String.Format("{0}Name", this.Name);
                        }
                        break;
                    }
            }
            // Runs after the first switch, so a Password field has its defaulted MaxLength by this
            // point. The message rule covers Text, Password and PhoneNumber.
            switch (this.BusinessObjectFieldType)
            {
                case BusinessObjectFieldType.Text:
                case BusinessObjectFieldType.Password:
                case BusinessObjectFieldType.PhoneNumber:
                    {
                        if (this.RegularExpression.IsNotEmpty())
                        {
                            if (!this.RegularExpressionMessageId.HasValue)
                            {
                                ParameterHandler.ThrowIfEmpty(this.RegularExpressionMessageIdName, "RegularExpressionMessageIdName", "Validation");
                            }
                        }
                        break;
                    }
            }
            // Internal and calculated fields are never left bulk-editable, even for types the
            // first switch left alone.
            if (this.Internal.GetValueOrDefault())
            {
                if (this.IsBulkEditEnabled.GetValueOrDefault())
                {
                    this.IsBulkEditEnabled = false;
                }
            }
            if (this.CalculatedField.GetValueOrDefault())
            {
                if (this.IsBulkEditEnabled.GetValueOrDefault())
                {
                    this.IsBulkEditEnabled = false;
                }
            }
            // Only Lookup keeps IsDBConstraint; every other type is reset to false. That reset
            // also decides the IsDBConstraint that CreateBusinessReferenceRelationship later
            // copies.
            if (this.BusinessObjectFieldType != BusinessObjectFieldType.Lookup)
            {
                if (this.IsDBConstraint.GetValueOrDefault())
                {
                    this.IsDBConstraint = false;
                }
            }
        }

        /// <summary>
        /// Throws only when a size differs and the field type differs too; every other case returns
        /// true. Equal MaxLength and Precision with different types returns true. MaxLength 100
        /// against 200 with Text against Email throws FieldTypeChangeNotAllowed.
        /// </summary>
        internal Boolean IsValidField(BusinessObjectField existingField)
        {
            // Null MaxLength and Precision are read as 0 on both sides, so null against 0 counts
            // as equal and skips the type check.
            if (existingField.MaxLength.GetValueOrDefault(0) != this.MaxLength.GetValueOrDefault(0) ||
                existingField.Precision.GetValueOrDefault(0) != this.Precision.GetValueOrDefault(0))
            {
                if (existingField.FieldType != this.FieldType)
                {
                    throw new TorroVoException("FieldTypeChangeNotAllowed", "IsValidField", ExceptionCategory.DataValidation, ExceptionSeverity.Warning);
                }
            }
            return true;
        }

        /// <summary>
        /// Reports whether the stored column differs enough to need an alter. The checks run in
        /// order, and the first difference found returns true.
        /// </summary>
        internal Boolean IsValidForAlterField(BusinessObjectField existingField)
        {
            // Textarea ignores MaxLength differences, so a length change alone does not make it
            // report an alter.
            if (this.BusinessObjectFieldType != BusinessObjectFieldType.Textarea)
            {
                if (existingField.MaxLength.GetValueOrDefault(0) != this.MaxLength.GetValueOrDefault(0))
                {
                    return true;
                }
            }
            if (existingField.Precision.GetValueOrDefault(0) != this.Precision.GetValueOrDefault(0))
            {
                return true;
            }
            // Only relaxing nullability counts: existing true and new false or null returns true.
            // Existing false and new true falls through to the later checks.
            if (existingField.IsDBNonNullable.GetValueOrDefault() != this.IsDBNonNullable.GetValueOrDefault())
            {
                if (!this.IsDBNonNullable.GetValueOrDefault())
                {
                    return true;
                }
            }
            // Boolean fields also need an alter when the default value or the default constraint
            // flag changes, with null read as false: DefaultBooleanValue null against false is no
            // change.
            if (this.BusinessObjectFieldType == BusinessObjectFieldType.Boolean)
            {
                if (existingField.DefaultBooleanValue.GetValueOrDefault() != this.DefaultBooleanValue.GetValueOrDefault() ||
                    existingField.EnableDefaultConstraint.GetValueOrDefault() != this.EnableDefaultConstraint.GetValueOrDefault())
                {
                    return true;
                }
            }
            // Reached when none of the compared settings differ. Field type is not compared here.
            return false;
        }

        /// <summary>
        /// Creates the opton set relationship.
        /// </summary>
        internal void CreateOptionSetRelationship()
        {
            // Relationships starts as null and is created on first use. Each Create...Relationship
            // call appends one record, so calling the same one twice adds two records.
            if (this.Relationships == null)
            {
                this.Relationships = new List<BusinessObjectRelationshipRecord>();
            }
            // Points at OptionSetValue by name, creates no database constraint, and keeps the
            // relationship out of advanced search and workflow.
            this.Relationships.Add(new BusinessObjectRelationshipRecord()
            {
                ReferenceBusinessObjectIdName = "OptionSetValue",
                IsDBConstraint = false,
                ExcludeFromAdvanceSearch = true,
                ExcludeFromWorkflow = true,
                SystemCreated = true,
            });
        }

        internal void CreateDocumentFileRelationship()
        {
            if (this.Relationships == null)
            {
                this.Relationships = new List<BusinessObjectRelationshipRecord>();
            }
            // Refers to DocumentFile by name, with CascadeDelete set and no database constraint.
            this.Relationships.Add(new BusinessObjectRelationshipRecord()
            {
                ReferenceBusinessObjectIdName = "DocumentFile",
                CascadeDelete = true,
                SystemCreated = true,
                IsDBConstraint = false,
            });
        }

        internal void CreateImageFileRelationship()
        {
            if (this.Relationships == null)
            {
                this.Relationships = new List<BusinessObjectRelationshipRecord>();
            }
            // Same settings as the document relationship, pointed at ImageFile.
            this.Relationships.Add(new BusinessObjectRelationshipRecord()
            {
                ReferenceBusinessObjectIdName = "ImageFile",
                CascadeDelete = true,
                SystemCreated = true,
                IsDBConstraint = false,
            });
        }

        internal void CreateBusinessReferenceRelationship()
        {
            if (this.Relationships == null)
            {
                this.Relationships = new List<BusinessObjectRelationshipRecord>();
            }
            // Refers to the target by id rather than by name. It copies ReferenceBusinessObjectId
            // and IsDBConstraint (null as false) as they are at the time of the call, and later
            // changes to this field are not reflected.
            this.Relationships.Add(new BusinessObjectRelationshipRecord()
            {
                ReferenceBusinessObjectId = this.ReferenceBusinessObjectId,
                SystemCreated = true,
                IsDBConstraint = this.IsDBConstraint.GetValueOrDefault(),
            });
        }

        /// <summary>
        /// Maps each field type to its SQL column type. Unlisted types, including Unknown,
        /// MultiSelect, MultiSelectLookup and ImageSlider, fall to NVarChar.
        /// </summary>
        internal System.Data.SqlDbType SqlDbType
        {
            get
            {
                switch (this.BusinessObjectFieldType)
                {
                    // Boolean is the only type stored as Bit. Date and DateTime below both map to
                    // DateTime.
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
                    // Document and GanttReference share UniqueIdentifier with the other reference
                    // types, even though the foreign key list leaves them out.
                    case BusinessObjectFieldType.Document:
                    case BusinessObjectFieldType.Lookup:
                    case BusinessObjectFieldType.SiteLookup:
                    case BusinessObjectFieldType.Image:
                    case BusinessObjectFieldType.File:
                    case BusinessObjectFieldType.LinkedLookup:
                    case BusinessObjectFieldType.Audio:
                    case BusinessObjectFieldType.Video:
                    case BusinessObjectFieldType.GanttReference:
                    case BusinessObjectFieldType.SnomedLookup:
                        return SqlDbType.UniqueIdentifier;
                    case BusinessObjectFieldType.Email:
                    case BusinessObjectFieldType.Text:
                    case BusinessObjectFieldType.Formula:
                    case BusinessObjectFieldType.Textarea:
                    case BusinessObjectFieldType.Password:
                    case BusinessObjectFieldType.AutoNumber:
                    case BusinessObjectFieldType.URL:
                    case BusinessObjectFieldType.PhoneNumber:
                    case BusinessObjectFieldType.ExpandableTextArea:
                    case BusinessObjectFieldType.SecurityLookup:
                        return SqlDbType.NVarChar;
                    // OptionSet stores its numeric code as Int, which is what the formatted
                    // queries match against optionsetvalue.numericcode.
                    case BusinessObjectFieldType.Integer:
                    case BusinessObjectFieldType.OptionSet:
                    case BusinessObjectFieldType.SequenceNumber:
                        return SqlDbType.Int;
                    default:
                        return SqlDbType.NVarChar;
                }
            }
        }
    }
}
