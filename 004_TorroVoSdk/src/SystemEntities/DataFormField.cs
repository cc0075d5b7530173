/*
 * Maps one row of the dataformfield table to a typed metadata object and back. Values arrive one
 * column at a time through SetValue, which unboxes each into a nullable property. ToBusinessData
 * copies them out again into a DataFormFieldRecord keyed by the same lower-case column names. The
 * query builders produce DataQuery objects: a narrow column list for single-row and cache loads,
 * and a wider list with optional left joins for paged, sorted and searched listings. GetIdValue
 * and GetDependencies expose the Guid references to other metadata, and the computed properties
 * turn stored integers into enums.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Child object of DataFormSection
    /// Label and Tooltip are references to LocalizedString object for multi-language support
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataFormField : MetadataBase
    {
        /// <summary>
        /// Table name passed to the base constructor and to OnDeserializing, and used as the main
        /// table in every query built here; the option-set joins also use it to name this table's
        /// side of the numericcode match.
        /// </summary>
        public const string DatabaseTableName = "dataformfield";
        /// <summary>
        /// Primary key column. It appears in both column lists, selects the key case in SetValue,
        /// is written by ToBusinessData only for a DataId other than Guid.Empty, and is the final
        /// tie-break sort in the request-driven listing query.
        /// </summary>
        public const string DatabasePrimaryKeyName = "dataformfieldid";

        /// <summary>
        /// Column list for RetrieveByIdQuery and for RetrieveMultipleQuery(bool). It holds the key
        /// and the data columns but none of createdby, createdon, modifiedby or modifiedon, so rows
        /// loaded through it carry no audit values.
        /// </summary>
        private string[] GetFields()
        {
            // A new array is built on every call, so a query that changes its column list cannot
            // affect later queries.
            return new[]
            {
                DatabasePrimaryKeyName
                , "alwayssubmit"
                , "autoexpandmultiline"
                , "businessmoduleid"
                , "businessobjectfieldid"
                , "businessobjectreferencedisplay"
                , "businessobjectrelationshipid"
                , "buttonavailableincreatemode"
                , "buttonavailableininactivemode"
                , "buttonfunctionname"
                , "buttonimage"
                , "buttontooltipid"
                , "canbecustomized"
                , "childrecorddisplay"
                , "controlname"
                , "controltype"
                , "dataformsectionid"
                , "defaultbooleanvalue"
                , "defaultdecimalvalue"
                , "defaultguidvalue"
                , "defaultnumericvalue"
                , "defaulttotodaysdate"
                , "defaultviewid"
                , "disableautocomplete"
                , "displaybutton"
                , "displayorder"
                , "excludedoptionsetvalues"
                , "filterbybusinessobjectfieldid"
                , "filterbyxml"
                , "height"
                , "inactive"
                , "labelid"
                , "originatingproductid"
                , "passparameters"
                , "readonly"
                , "referenceobjectfieldid"
                , "required"
                , "resourcename"
                , "restricttodefaultview"
                , "sectioncolumnposition"
                , "showlabel"
                , "showtooltip"
                , "systemcreated"
                , "tooltipid"
                , "url"
                , "usedincode"
                , "visible"
            };
        }
        /// <summary>
        /// Wider column list for the request-driven listing query: the data columns of GetFields
        /// plus the four audit columns, in alphabetical order with the key placed among them. The
        /// createdby and modifiedby columns are the ones the systemuser joins in that query resolve
        /// to names.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[]
            {
                "alwayssubmit"
                , "autoexpandmultiline"
                , "businessmoduleid"
                , "businessobjectfieldid"
                , "businessobjectreferencedisplay"
                , "businessobjectrelationshipid"
                , "buttonavailableincreatemode"
                , "buttonavailableininactivemode"
                , "buttonfunctionname"
                , "buttonimage"
                , "buttontooltipid"
                , "canbecustomized"
                , "childrecorddisplay"
                , "controlname"
                , "controltype"
                , "createdby"
                , "createdon"
                , DatabasePrimaryKeyName
                , "dataformsectionid"
                , "defaultbooleanvalue"
                , "defaultdecimalvalue"
                , "defaultguidvalue"
                , "defaultnumericvalue"
                , "defaulttotodaysdate"
                , "defaultviewid"
                , "disableautocomplete"
                , "displaybutton"
                , "displayorder"
                , "excludedoptionsetvalues"
                , "filterbybusinessobjectfieldid"
                , "filterbyxml"
                , "height"
                , "inactive"
                , "labelid"
                , "modifiedby"
                , "modifiedon"
                , "originatingproductid"
                , "passparameters"
                , "readonly"
                , "referenceobjectfieldid"
                , "required"
                , "resourcename"
                , "restricttodefaultview"
                , "sectioncolumnposition"
                , "showlabel"
                , "showtooltip"
                , "systemcreated"
                , "tooltipid"
                , "url"
                , "usedincode"
                , "visible"
            };
        }

        /// <summary>
        /// Passes the table and key names to MetadataBase. OnDeserializing sets the same two values
        /// on the deserialization path, where DataContractSerializer creates the instance without
        /// running this constructor.
        /// </summary>
        public DataFormField()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Owning section. RetrieveMultipleQuery filters on it when a ParentId is given without a
        /// ParentIdFieldName, and formatted listings join it to dataformsection to read its
        /// uniquename.
        /// </summary>
        [DataMember]
        public Guid? DataFormSectionId { get; set; }

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }

        /// <summary>
        /// Reference to a localizedstring row. Formatted listings return its simpletext as
        /// labelid_cwname, and GetDependencies reports it as a LocalizedString dependency.
        /// </summary>
        [DataMember]
        public Guid? LabelId { get; set; }

        /// <summary>
        /// Resolved like LabelId, through its own localizedstring join, as tooltipid_cwname.
        /// </summary>
        [DataMember]
        public Guid? TooltipId { get; set; }

        /// <summary>
        /// Integer code. FieldRequirement casts it to the enum, and formatted listings look up its
        /// option-set text through the numericcode join as required_cwname.
        /// </summary>
        [DataMember]
        public int? Required { get; set; }

        /// <summary>
        /// Second default sort key, applied within each SectionColumnPosition.
        /// </summary>
        [DataMember]
        public int? DisplayOrder { get; set; }

        [DataMember]
        public bool? Visible { get; set; }

        [DataMember]
        public bool? ReadOnly { get; set; }

        /// <summary>
        /// Integer code read as an enum by FieldControlType, and translated to option-set text as
        /// controltype_cwname in formatted listings.
        /// </summary>
        [DataMember]
        public int? ControlType { get; set; }

        [DataMember]
        public string Url { get; set; }

        /// <summary>
        /// Joined to businessobjectrelationship for its displayname in formatted listings, and
        /// reported as a BusinessObjectRelationship dependency.
        /// </summary>
        [DataMember]
        public Guid? BusinessObjectRelationshipId { get; set; }

        [DataMember]
        public bool? PassParameters { get; set; }

        [DataMember]
        public bool? AlwaysSubmit { get; set; }

        [DataMember]
        public bool? SystemCreated { get; set; }

        [DataMember]
        public string ControlName { get; set; }

        [DataMember]
        public int? Height { get; set; }

        /// <summary>
        /// Joined to dataview for its name in formatted listings, and reported as a DataView
        /// dependency.
        /// </summary>
        [DataMember]
        public Guid? DefaultViewId { get; set; }

        [DataMember]
        public bool? RestrictToDefaultView { get; set; }

        /// <summary>
        /// Has its own businessobjectfield join alias, separate from BusinessObjectFieldId, so both
        /// field names can be returned in the same row.
        /// </summary>
        [DataMember]
        public Guid? FilterByBusinessObjectFieldId { get; set; }

        [DataMember]
        public Guid? ReferenceObjectFieldId { get; set; }

        [DataMember]
        public bool? ShowLabel { get; set; }

        [DataMember]
        public string FilterByXml { get; set; }

        [DataMember]
        public bool? DisplayButton { get; set; }

        [DataMember]
        public string ButtonFunctionName { get; set; }

        [DataMember]
        public string ButtonImage { get; set; }

        [DataMember]
        public bool? ButtonAvailableInCreateMode { get; set; }

        [DataMember]
        public bool? ButtonAvailableInInactiveMode { get; set; }

        /// <summary>
        /// Third localizedstring reference, resolved through its own alias as
        /// buttontooltipid_cwname.
        /// </summary>
        [DataMember]
        public Guid? ButtonTooltipId { get; set; }

        /// <summary>
        /// First default sort key, ahead of DisplayOrder. Formatted listings also translate it to
        /// option-set text as sectioncolumnposition_cwname.
        /// </summary>
        [DataMember]
        public int? SectionColumnPosition { get; set; }

        [DataMember]
        public string ResourceName { get; set; }

        [DataMember]
        public bool? CanBeCustomized { get; set; }

        /// <summary>
        /// Joined to businessmodule for its name in formatted listings. GetIdValue returns it by
        /// column name.
        /// </summary>
        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        /// <summary>
        /// Integer code read as an enum by ChildRecordDisplayType, and translated to option-set
        /// text in formatted listings.
        /// </summary>
        [DataMember]
        public int? ChildRecordDisplay { get; set; }

        [DataMember]
        public bool? AutoExpandMultiline { get; set; }

        [DataMember]
        public bool? DisableAutoComplete { get; set; }

        [DataMember]
        public bool? UsedInCode { get; set; }

        [DataMember]
        public int? BusinessObjectReferenceDisplay { get; set; }

        [DataMember]
        public bool? ShowTooltip { get; set; }

        [DataMember]
        public string ExcludedOptionSetValues { get; set; }

        [DataMember]
        public bool? DefaultBooleanValue { get; set; }

        [DataMember]
        public int? DefaultNumericValue { get; set; }

        [DataMember]
        public decimal? DefaultDecimalValue { get; set; }

        /// <summary>
        /// Column name is defaultguidvalue. GetIdValue returns it along with the reference ids.
        /// </summary>
        [DataMember]
        public Guid? DefaultGUIDValue { get; set; }

        [DataMember]
        public bool? DefaultToTodaysDate { get; set; }

        /// <summary>
        /// RetrieveMultipleQuery(false) keeps only rows where this column equals false. RetrieveAll
        /// asks for inactive rows as well.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// Each ShouldSerialize method follows the naming convention honoured by XmlSerializer and
        /// Json.NET. The matching nullable property is written only when it has a value, so unset
        /// values are left out rather than emitted as null. String properties have no such
        /// companion here and get the serializer's default handling.
        /// </summary>
        public Boolean ShouldSerializeDataFormSectionId()
        {
            return this.DataFormSectionId.HasValue;
        }

        public Boolean ShouldSerializeBusinessObjectFieldId()
        {
            return this.BusinessObjectFieldId.HasValue;
        }

        public Boolean ShouldSerializeLabelId()
        {
            return this.LabelId.HasValue;
        }

        public Boolean ShouldSerializeTooltipId()
        {
            return this.TooltipId.HasValue;
        }

        public Boolean ShouldSerializeRequired()
        {
            return this.Required.HasValue;
        }

        public Boolean ShouldSerializeDisplayOrder()
        {
            return this.DisplayOrder.HasValue;
        }

        public Boolean ShouldSerializeVisible()
        {
            return this.Visible.HasValue;
        }

        public Boolean ShouldSerializeReadOnly()
        {
            return this.ReadOnly.HasValue;
        }

        public Boolean ShouldSerializeControlType()
        {
            return this.ControlType.HasValue;
        }

        public Boolean ShouldSerializeBusinessObjectRelationshipId()
        {
            return this.BusinessObjectRelationshipId.HasValue;
        }

        public Boolean ShouldSerializePassParameters()
        {
            return this.PassParameters.HasValue;
        }

        public Boolean ShouldSerializeAlwaysSubmit()
        {
            return this.AlwaysSubmit.HasValue;
        }

        public Boolean ShouldSerializeSystemCreated()
        {
            return this.SystemCreated.HasValue;
        }

        public Boolean ShouldSerializeHeight()
        {
            return this.Height.HasValue;
        }

        public Boolean ShouldSerializeDefaultViewId()
        {
            return this.DefaultViewId.HasValue;
        }

        public Boolean ShouldSerializeRestrictToDefaultView()
        {
            return this.RestrictToDefaultView.HasValue;
        }

        public Boolean ShouldSerializeFilterByBusinessObjectFieldId()
        {
            return this.FilterByBusinessObjectFieldId.HasValue;
        }

        public Boolean ShouldSerializeReferenceObjectFieldId()
        {
            return this.ReferenceObjectFieldId.HasValue;
        }

        public Boolean ShouldSerializeShowLabel()
        {
            return this.ShowLabel.HasValue;
        }

        public Boolean ShouldSerializeDisplayButton()
        {
            return this.DisplayButton.HasValue;
        }

        public Boolean ShouldSerializeButtonAvailableInCreateMode()
        {
            return this.ButtonAvailableInCreateMode.HasValue;
        }

        public Boolean ShouldSerializeButtonAvailableInInactiveMode()
        {
            return this.ButtonAvailableInInactiveMode.HasValue;
        }

        public Boolean ShouldSerializeButtonTooltipId()
        {
            return this.ButtonTooltipId.HasValue;
        }

        public Boolean ShouldSerializeSectionColumnPosition()
        {
            return this.SectionColumnPosition.HasValue;
        }

        public Boolean ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }

        public Boolean ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }

        public Boolean ShouldSerializeChildRecordDisplay()
        {
            return ChildRecordDisplay.HasValue;
        }

        public Boolean ShouldSerializeAutoExpandMultiline()
        {
            return this.AutoExpandMultiline.HasValue;
        }

        public Boolean ShouldSerializeDisableAutoComplete()
        {
            return this.DisableAutoComplete.HasValue;
        }

        public Boolean ShouldSerializeUsedInCode()
        {
            return this.UsedInCode.HasValue;
        }

        public Boolean ShouldSerializeBusinessObjectReferenceDisplay()
        {
            return this.BusinessObjectReferenceDisplay.HasValue;
        }

        public Boolean ShouldSerializeShowTooltip()
        {
            return this.ShowTooltip.HasValue;
        }

        public Boolean ShouldSerializeDefaultBooleanValue()
        {
            return this.DefaultBooleanValue.HasValue;
        }

        public Boolean ShouldSerializeDefaultNumericValue()
        {
            return this.DefaultNumericValue.HasValue;
        }

        public Boolean ShouldSerializeDefaultDecimalValue()
        {
            return this.DefaultDecimalValue.HasValue;
        }

        public Boolean ShouldSerializeDefaultGUIDValue()
        {
            return this.DefaultGUIDValue.HasValue;
        }

        public Boolean ShouldSerializeDefaultToTodaysDate()
        {
            return this.DefaultToTodaysDate.HasValue;
        }

        public Boolean ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }

        /// <summary>
        /// Takes one column name and raw value per call. The name is lower-cased first, so matching
        /// ignores case. Names with no case, such as the audit columns, leave the object unchanged.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value returns before any assignment, so it leaves the property at whatever it
            // already held instead of clearing it.
            if (value == null)
                return;

            // field must not be null; calling ToLower on a null reference throws
            // NullReferenceException.
            switch (field.ToLower())
            {
                case "dataformsectionid":
                    // Guid columns go through ToGuid rather than a direct cast.
                    this.DataFormSectionId = ToGuid(value);
                    break;
                case "businessobjectfieldid":
                    this.BusinessObjectFieldId = ToGuid(value);
                    break;
                case "labelid":
                    this.LabelId = ToGuid(value);
                    break;
                case "tooltipid":
                    this.TooltipId = ToGuid(value);
                    break;
                case "required":
                    // Nullable casts from object are unboxing conversions and need the exact boxed
                    // type: a boxed Int32 works, but a boxed Int16 or Int64 throws
                    // InvalidCastException. The Boolean, Decimal and String casts below have the
                    // same requirement.
                    this.Required = (Int32?)value;
                    break;
                case "displayorder":
                    this.DisplayOrder = (Int32?)value;
                    break;
                case "visible":
                    this.Visible = (Boolean?)value;
                    break;
                case "readonly":
                    this.ReadOnly = (Boolean?)value;
                    break;
                case "controltype":
                    this.ControlType = (Int32?)value;
                    break;
                case "url":
                    this.Url = (String)value;
                    break;
                case "businessobjectrelationshipid":
                    this.BusinessObjectRelationshipId = ToGuid(value);
                    break;
                case "passparameters":
                    this.PassParameters = (Boolean?)value;
                    break;
                case "alwayssubmit":
                    this.AlwaysSubmit = (Boolean?)value;
                    break;
                case "systemcreated":
                    this.SystemCreated = (Boolean?)value;
                    break;
                case "controlname":
                    this.ControlName = (String)value;
                    break;
                case "height":
                    this.Height = (Int32?)value;
                    break;
                case "defaultviewid":
                    this.DefaultViewId = ToGuid(value);
                    break;
                case "restricttodefaultview":
                    this.RestrictToDefaultView = (Boolean?)value;
                    break;
                case "filterbybusinessobjectfieldid":
                    this.FilterByBusinessObjectFieldId = ToGuid(value);
                    break;
                case "referenceobjectfieldid":
                    this.ReferenceObjectFieldId = ToGuid(value);
                    break;
                case "showlabel":
                    this.ShowLabel = (Boolean?)value;
                    break;
                case "filterbyxml":
                    this.FilterByXml = (String)value;
                    break;
                case "displaybutton":
                    this.DisplayButton = (Boolean?)value;
                    break;
                case "buttonfunctionname":
                    this.ButtonFunctionName = (String)value;
                    break;
                case "buttonimage":
                    this.ButtonImage = (String)value;
                    break;
                case "buttonavailableincreatemode":
                    this.ButtonAvailableInCreateMode = (Boolean?)value;
                    break;
                case "buttonavailableininactivemode":
                    this.ButtonAvailableInInactiveMode = (Boolean?)value;
                    break;
                case "buttontooltipid":
                    this.ButtonTooltipId = ToGuid(value);
                    break;
                case "sectioncolumnposition":
                    this.SectionColumnPosition = (Int32?)value;
                    break;
                case "resourcename":
                    this.ResourceName = (String)value;
                    break;
                case "canbecustomized":
                    this.CanBeCustomized = (Boolean?)value;
                    break;
                case "originatingproductid":
                    // OriginatingProductId is inherited rather than declared here, but it is set,
                    // read and copied into the record like the local properties.
                    this.OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    this.BusinessModuleId = ToGuid(value);
                    break;
                case "childrecorddisplay":
                    this.ChildRecordDisplay = (Int32?)value;
                    break;
                case "autoexpandmultiline":
                    this.AutoExpandMultiline = (Boolean?)value;
                    break;
                case "disableautocomplete":
                    this.DisableAutoComplete = (Boolean?)value;
                    break;
                case "usedincode":
                    this.UsedInCode = (Boolean?)value;
                    break;
                case "businessobjectreferencedisplay":
                    this.BusinessObjectReferenceDisplay = (Int32?)value;
                    break;
                case "showtooltip":
                    this.ShowTooltip = (Boolean?)value;
                    break;
                case "excludedoptionsetvalues":
                    this.ExcludedOptionSetValues = (String)value;
                    break;
                case "defaultbooleanvalue":
                    this.DefaultBooleanValue = (Boolean?)value;
                    break;
                case "defaultnumericvalue":
                    this.DefaultNumericValue = (Int32?)value;
                    break;
                case "defaultdecimalvalue":
                    this.DefaultDecimalValue = (Decimal?)value;
                    break;
                case "defaultguidvalue":
                    this.DefaultGUIDValue = ToGuid(value);
                    break;
                case "defaulttotodaysdate":
                    this.DefaultToTodaysDate = (Boolean?)value;
                    break;
                case "inactive":
                    this.Inactive = (Boolean?)value;
                    break;
                // The key column sets both DataId and Id to the same Guid. ToGuid's result is read
                // with .Value, so a conversion that yields null throws InvalidOperationException
                // instead of leaving the key empty.
                case DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid held in a reference-style column, matched without regard to case.
        /// Non-Guid columns, unknown names and the primary key all return null, as does a Guid
        /// property that was never set.
        /// </summary>
        internal override Guid? GetIdValue(String fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "dataformsectionid":
                    return this.DataFormSectionId;
                case "businessobjectfieldid":
                    return this.BusinessObjectFieldId;
                case "labelid":
                    return this.LabelId;
                case "tooltipid":
                    return this.TooltipId;
                case "businessobjectrelationshipid":
                    return this.BusinessObjectRelationshipId;
                case "defaultviewid":
                    return this.DefaultViewId;
                case "filterbybusinessobjectfieldid":
                    return this.FilterByBusinessObjectFieldId;
                case "referenceobjectfieldid":
                    return this.ReferenceObjectFieldId;
                case "buttontooltipid":
                    return this.ButtonTooltipId;
                case "originatingproductid":
                    return this.OriginatingProductId;
                case "businessmoduleid":
                    return this.BusinessModuleId;
                case "defaultguidvalue":
                    return this.DefaultGUIDValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies every property into a new DataFormFieldRecord under its column name, nulls
        /// included, so each column is named explicitly. The record is converted with the as
        /// operator, so a T it cannot be cast to yields null rather than an exception.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            DataFormFieldRecord record = new DataFormFieldRecord();
            record["dataformsectionid"] = this.DataFormSectionId;
            record["businessobjectfieldid"] = this.BusinessObjectFieldId;
            record["labelid"] = this.LabelId;
            record["tooltipid"] = this.TooltipId;
            record["required"] = this.Required;
            record["displayorder"] = this.DisplayOrder;
            record["visible"] = this.Visible;
            record["readonly"] = this.ReadOnly;
            record["controltype"] = this.ControlType;
            record["url"] = this.Url;
            record["businessobjectrelationshipid"] = this.BusinessObjectRelationshipId;
            record["passparameters"] = this.PassParameters;
            record["alwayssubmit"] = this.AlwaysSubmit;
            record["systemcreated"] = this.SystemCreated;
            record["controlname"] = this.ControlName;
            record["height"] = this.Height;
            record["defaultviewid"] = this.DefaultViewId;
            record["restricttodefaultview"] = this.RestrictToDefaultView;
            record["filterbybusinessobjectfieldid"] = this.FilterByBusinessObjectFieldId;
            record["referenceobjectfieldid"] = this.ReferenceObjectFieldId;
            record["showlabel"] = this.ShowLabel;
            record["filterbyxml"] = this.FilterByXml;
            record["displaybutton"] = this.DisplayButton;
            record["buttonfunctionname"] = this.ButtonFunctionName;
            record["buttonimage"] = this.ButtonImage;
            record["buttonavailableincreatemode"] = this.ButtonAvailableInCreateMode;
            record["buttonavailableininactivemode"] = this.ButtonAvailableInInactiveMode;
            record["buttontooltipid"] = this.ButtonTooltipId;
            record["sectioncolumnposition"] = this.SectionColumnPosition;
            record["resourcename"] = this.ResourceName;
            record["canbecustomized"] = this.CanBeCustomized;
            record["originatingproductid"] = this.OriginatingProductId;
            record["businessmoduleid"] = this.BusinessModuleId;
            record["childrecorddisplay"] = this.ChildRecordDisplay;
            record["autoexpandmultiline"] = this.AutoExpandMultiline;
            record["disableautocomplete"] = this.DisableAutoComplete;
            record["usedincode"] = this.UsedInCode;
            record["businessobjectreferencedisplay"] = this.BusinessObjectReferenceDisplay;
            record["showtooltip"] = this.ShowTooltip;
            record["excludedoptionsetvalues"] = this.ExcludedOptionSetValues;
            record["defaultbooleanvalue"] = this.DefaultBooleanValue;
            record["defaultnumericvalue"] = this.DefaultNumericValue;
            record["defaultdecimalvalue"] = this.DefaultDecimalValue;
            record["defaultguidvalue"] = this.DefaultGUIDValue;
            record["defaulttotodaysdate"] = this.DefaultToTodaysDate;
            record["inactive"] = this.Inactive;
            // The key entry is added only when DataId differs from Guid.Empty. Otherwise the
            // record has no key entry at all.
            if (!this.DataId.Equals(Guid.Empty)) record[DatabasePrimaryKeyName] = this.DataId;
            return record as T;
        }

        /// <summary>
        /// Single-row query: the narrow GetFields column list, an And filter group and one equality
        /// condition on the key. RetrieveById runs it through the cache-oriented DbContext call.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Whole-table query with the narrow column list and no ordering or paging. With
        /// includeInactive false an inactive = false condition is added; with true no row filter is
        /// applied.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Builds the listing query in a fixed order: column list, optional display-name joins,
        /// default order, paging, caller sort, key tie-break, search text, then parent filter.
        /// importMode removes only the two systemuser joins and their output columns; every other
        /// step runs the same.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request,bool importMode)
        {
            DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            // Formatted data adds one output column per reference, named after the column with a
            // _cwname suffix. Each DataField gives the source column, the join alias it reads from
            // and the output name, and that alias must match a relationship added below. For
            // example, labelid_cwname is simpletext read through the alias localizedstringlabelid,
            // which joins localizedstring on localizedstringid = labelid.
            if (request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("uniquename", "dataformsectiondataformsectionid", "dataformsectionid_cwname"));
                // In import mode the creator and modifier names are not requested, and their joins
                // are skipped as well. Each column and its join must be added or removed together.
                if (!importMode) query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if (!importMode) query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "dataviewdefaultviewid", "defaultviewid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringbuttontooltipid", "buttontooltipid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldfilterbybusinessobjectfieldid", "filterbybusinessobjectfieldid_cwname"));
                query.Fields.Add(new DataField("displayname", "businessobjectrelationshipbusinessobjectrelationshipid", "businessobjectrelationshipid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectfieldreferenceobjectfieldid", "referenceobjectfieldid_cwname"));
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));

                // All joins are left joins, so a row whose reference column is null, or points at
                // no row, is still returned with a null display value. The same table can be
                // joined more than once under different aliases, as localizedstring is for label,
                // tooltip and button tooltip.
                query.AddThisTableRelationship("dataformsection", "dataformsectionid", "dataformsectionid", JoinOperator.LeftJoin, "dataformsectiondataformsectionid");
                if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if (!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("dataview", "dataviewid", "defaultviewid", JoinOperator.LeftJoin, "dataviewdefaultviewid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", JoinOperator.LeftJoin, "localizedstringtooltipid");
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "buttontooltipid", JoinOperator.LeftJoin, "localizedstringbuttontooltipid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid");
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "filterbybusinessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldfilterbybusinessobjectfieldid");
                query.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid", "businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid");
                query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "referenceobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldreferenceobjectfieldid");
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");

                // Integer columns get their text from optionsetvalue. The join is restricted to
                // one option set by its fixed optionsetid and matched on numericcode equal to this
                // table's column. For example, a controltype of 3 picks the row in that set whose
                // numericcode is 3 and returns its text as controltype_cwname. Each of the four
                // lookups uses its own alias so they do not collide.
                query.Fields.Add(new DataField("text", "optionsetvaluecontroltype", "controltype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluecontroltype", "optionsetid", JoinOperator.LeftJoin,
                    Guid.Parse("fd6a2e6c-4996-4751-8517-7069ed1aa042")).AddFieldJoin("numericcode", DatabaseTableName, "controltype");

                query.Fields.Add(new DataField("text", "optionsetvaluechildrecorddisplay", "childrecorddisplay_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluechildrecorddisplay", "optionsetid", JoinOperator.LeftJoin,
                    Guid.Parse("df2442e3-b796-436f-ab24-b086dcd92600")).AddFieldJoin("numericcode", DatabaseTableName, "childrecorddisplay");

                query.Fields.Add(new DataField("text", "optionsetvaluerequired", "required_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluerequired", "optionsetid", JoinOperator.LeftJoin,
                    Guid.Parse("70cc979d-9733-40de-9f92-c18b4e1d88f5")).AddFieldJoin("numericcode", DatabaseTableName, "required");

                query.Fields.Add(new DataField("text", "optionsetvaluesectioncolumnposition", "sectioncolumnposition_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluesectioncolumnposition", "optionsetid", JoinOperator.LeftJoin,
                    Guid.Parse("18225e63-671e-43dc-9155-c68f9a2a3be6")).AddFieldJoin("numericcode", DatabaseTableName, "sectioncolumnposition");
            }

            // Default order is column position, then display order within it. Rows with
            // position/order 2/5, 1/7 and 1/3 come back as 1/3, 1/7, 2/5.
            query.AddThisTableOrder("sectioncolumnposition", SortOrder.Ascending);
            query.AddThisTableOrder("displayorder", SortOrder.Ascending);

            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both have values;
                // reading .Value on an empty nullable throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the default position and display order entirely rather
            // than being added after them. The key order appended next applies in both cases.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // For Consistent Ordering - Stops 1 of 2 records under Page change
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
                // The search text becomes a BeginsWith condition on controlname inside a nested Or
                // group under the top-level And filter. With one condition in the group, only rows
                // whose control name starts with the text match.
                query.Filter.AddFilter(LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "controlname", ConditionOperatorType.BeginsWith, request.SearchBy);
            }

            // An explicit parent column takes precedence over the default section column. A name
            // given without a ParentId adds no condition at all.
            if (request.ParentIdFieldName.IsNotEmpty())
            {
                if (request.ParentId.HasValue)
                {
                    // The column name comes from the request rather than from this class, so it is
                    // validated first; an invalid name throws instead of reaching the query.
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
                }
            }
            else if (request.ParentId.HasValue)
            {
                // Without a parent column name, ParentId limits the listing to fields of one
                // section.
                query.AddThisTableCondition("DataFormSectionId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
        }

        /// <summary>
        /// Loads one field by key through RetrieveByIdQuery and the cache-oriented DbContext call,
        /// so the result carries no audit columns.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<DataFormField>(this.RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Passes true so inactive fields are loaded too. The query built for this call adds no
        /// ordering of its own.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> result = new List<MetadataBase>();
            result.AddRange(platformManager.DbContext.RetrieveMultipleForCache<DataFormField>(this.RetrieveMultipleQuery(true)));
            return result;
        }

        /// <summary>
        /// Collects the metadata components this field refers to, each tagged with its component
        /// type, and passes every nullable id to AppendDependency. Label, tooltip and button
        /// tooltip are all reported as LocalizedString, and the bound field, filter field and
        /// reference field are all reported as BusinessObjectField.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> list = new List<Component>();
            this.AppendDependency(list, this.DataFormSectionId, ProductComponentType.DataFormSection);
            this.AppendDependency(list, this.DefaultViewId, ProductComponentType.DataView);
            this.AppendDependency(list, this.LabelId, ProductComponentType.LocalizedString);
            this.AppendDependency(list, this.TooltipId, ProductComponentType.LocalizedString);
            this.AppendDependency(list, this.ButtonTooltipId, ProductComponentType.LocalizedString);
            this.AppendDependency(list, this.BusinessObjectFieldId, ProductComponentType.BusinessObjectField);
            this.AppendDependency(list, this.FilterByBusinessObjectFieldId, ProductComponentType.BusinessObjectField);
            this.AppendDependency(list, this.BusinessObjectRelationshipId, ProductComponentType.BusinessObjectRelationship);
            this.AppendDependency(list, this.ReferenceObjectFieldId, ProductComponentType.BusinessObjectField);
            return list;
        }

        /// <summary>
        /// DataContractSerializer creates the instance without running the constructor. The table
        /// and key names the constructor would pass to MetadataBase are therefore set here, before
        /// members are read.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Casts the stored integer straight to the enum. Only null gives Unknown; an integer with
        /// no matching member comes back as an undefined enum value rather than Unknown.
        /// </summary>
        public FieldControlType FieldControlType
        {
            get
            {
                if (this.ControlType.HasValue)
                    return (FieldControlType)this.ControlType.Value;
                return FieldControlType.Unknown;
            }
        }

        /// <summary>
        /// Same rule as FieldControlType: null gives Unknown, and any integer is cast unchecked.
        /// </summary>
        public FieldRequirement FieldRequirement
        {
            get
            {
                if (!this.Required.HasValue) return FieldRequirement.Unknown;
                return (FieldRequirement)this.Required.Value;
            }
        }

        /// <summary>
        /// Same rule again: null gives Unknown, and any stored integer is cast without a range
        /// check.
        /// </summary>
        public ChildRecordDisplayType ChildRecordDisplayType
        {
            get
            {
                if (!this.ChildRecordDisplay.HasValue) return ChildRecordDisplayType.Unknown;
                return (ChildRecordDisplayType)this.ChildRecordDisplay.Value;
            }
        }

        /// <summary>
        /// Builds a new default PublishedDataView on every access, so one caller's changes never
        /// reach another. Four columns come first in positions 1 to 4 with widths 200, 200, 120 and
        /// 100, and AddStandardColumns then appends the shared columns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dataView = new PublishedDataView();
                dataView.DefaultView = true;
                dataView.AddColumn(DataFormFieldProperties.ControlTypeName, "Type", 200, 1, false, DataType.Unknown);
                dataView.AddColumn(DataFormFieldProperties.ControlName, "Name", 200, 2, true, DataType.Unknown);
                dataView.AddColumn(DataFormFieldProperties.SectionColumnPositionName, "Display Position", 120, 3, false, DataType.Unknown);
                dataView.AddColumn(DataFormFieldProperties.DisplayOrder, "Display Order", 100, 4, false, DataType.Unknown);
                dataView.AddStandardColumns();
                return dataView;
            }
        }
    }
}
