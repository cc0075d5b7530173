using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region DataFormFieldRecord

    /// <summary>
    /// Represents the DataFormField business data object.
    /// </summary>
    [DataContract]
    [Serializable]
    public class DataFormFieldRecord : BusinessData
	{
        #region Constructors

		/// <summary>
		/// Create a new instance of the <see cref="DataFormFieldRecord"/> class.
		/// </summary>
		public DataFormFieldRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

		#endregion

        #region Database Table Attributes

        /// <summary>
        /// the name of the table in the database. This field should be hard coded in all generated code. It cannot be copied from the BO Model.
        /// </summary>
        public const string DatabaseTableName = "dataformfield";

        /// <summary>
        /// the name of the surrogate primary key along with the generation details (e.g. NewID() for GUID). This field should be hard coded in all generated code. It cannot be copied from the BO Model.
        /// </summary>
        public const string DatabasePrimaryKeyName = "dataformfieldid";

        /// <summary>
        /// Gets a String array containing all the database field names for retrieveById and retrieveMultiple function.
        /// </summary>
        /// <returns></returns>
        private string[] GetFields()
        {
            // This is the column list for plain retrieval. It leaves out createdby, createdon,
            // modifiedby and modifiedon, so those stay unset unless formatted data is requested.
            return new string[] {
                DatabasePrimaryKeyName,
                "alwayssubmit",
                "autoexpandmultiline",
                "businessmoduleid",
                "businessobjectfieldid",
                "businessobjectreferencedisplay",
                "businessobjectrelationshipid",
                "buttonavailableincreatemode",
                "buttonavailableininactivemode",
                "buttonfunctionname",
                "buttonimage",
                "buttontooltipid",
                "canbecustomized",
                "childrecorddisplay",
                "controlname",
                "controltype",
                "dataformsectionid",
                "defaultbooleanvalue",
                "defaultdecimalvalue",
                "defaultguidvalue",
                "defaultnumericvalue",
                "defaulttotodaysdate",
                "defaultviewid",
                "disableautocomplete",
                "displaybutton",
                "displayorder",
                "excludedoptionsetvalues",
                "filterbybusinessobjectfieldid",
                "filterbyxml",
                "height",
                "inactive",
                "labelid",
                "originatingproductid",
                "passparameters",
                "readonly",
                "referenceobjectfieldid",
                "required",
                "resourcename",
                "restricttodefaultview",
                "sectioncolumnposition",
                "showlabel",
                "showtooltip",
                "systemcreated",
                "tooltipid",
                "url",
                "usedincode",
                "visible",
            };
        }

        /// <summary>
        /// Gets a String array containing all the database field names available for this table.
        /// </summary>
        /// <returns></returns>
        private string[] GetAllFields()
        {
            // This is the full column list, with the audit columns included. Any column added to
            // the table must be added here and, if it is needed for plain reads, to GetFields as
            // well.
            return new string[] {
                "alwayssubmit",
                "autoexpandmultiline",
                "businessmoduleid",
                "businessobjectfieldid",
                "businessobjectreferencedisplay",
                "businessobjectrelationshipid",
                "buttonavailableincreatemode",
                "buttonavailableininactivemode",
                "buttonfunctionname",
                "buttonimage",
                "buttontooltipid",
                "canbecustomized",
                "childrecorddisplay",
                "controlname",
                "controltype",
                "createdby",
                "createdon",
                DatabasePrimaryKeyName,
                "dataformsectionid",
                "defaultbooleanvalue",
                "defaultdecimalvalue",
                "defaultguidvalue",
                "defaultnumericvalue",
                "defaulttotodaysdate",
                "defaultviewid",
                "disableautocomplete",
                "displaybutton",
                "displayorder",
                "excludedoptionsetvalues",
                "filterbybusinessobjectfieldid",
                "filterbyxml",
                "height",
                "inactive",
                "labelid",
                "modifiedby",
                "modifiedon",
                "originatingproductid",
                "passparameters",
                "readonly",
                "referenceobjectfieldid",
                "required",
                "resourcename",
                "restricttodefaultview",
                "sectioncolumnposition",
                "showlabel",
                "showtooltip",
                "systemcreated",
                "tooltipid",
                "url",
                "usedincode",
                "visible",
            };
        }

        #endregion

        #region Business Fields

        /// <summary>
        /// Gets or sets the value for the dataFormSectionId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DataFormSectionId
        {
            // Values live in the base record's field store under the lower-case column name. The
            // property is marked IgnoreDataMember, so it is not serialized as a data member on its
            // own.
            get { return GetGuidValue("dataformsectionid"); }
            set { this["dataformsectionid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the businessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectFieldId
        {
            get { return GetGuidValue("businessobjectfieldid"); }
            set { this["businessobjectfieldid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the labelId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? LabelId
        {
            get { return GetGuidValue("labelid"); }
            set { this["labelid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the tooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? TooltipId
        {
            get { return GetGuidValue("tooltipid"); }
            set { this["tooltipid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the required field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? Required
        {
            get { return GetFieldValue<int?>("required"); }
            set { this["required"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the displayOrder field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? DisplayOrder
        {
            get { return GetFieldValue<int?>("displayorder"); }
            set { this["displayorder"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the visible field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? Visible
        {
            get { return GetFieldValue<bool?>("visible"); }
            set { this["visible"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the readOnly field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? ReadOnly
        {
            get { return GetFieldValue<bool?>("readonly"); }
            set { this["readonly"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the controlType field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? ControlType
        {
            get { return GetFieldValue<int?>("controltype"); }
            set { this["controltype"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the url field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string Url
        {
            get { return GetFieldValue<string>("url"); }
            set { this["url"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the businessObjectRelationshipId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessObjectRelationshipId
        {
            get { return GetGuidValue("businessobjectrelationshipid"); }
            set { this["businessobjectrelationshipid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the passParameters field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? PassParameters
        {
            get { return GetFieldValue<bool?>("passparameters"); }
            set { this["passparameters"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the alwaysSubmit field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? AlwaysSubmit
        {
            get { return GetFieldValue<bool?>("alwayssubmit"); }
            set { this["alwayssubmit"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the systemCreated field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? SystemCreated
        {
            get { return GetFieldValue<bool?>("systemcreated"); }
            set { this["systemcreated"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the controlName field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string ControlName
        {
            get { return GetFieldValue<string>("controlname"); }
            set { this["controlname"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the height field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? Height
        {
            get { return GetFieldValue<int?>("height"); }
            set { this["height"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the defaultViewId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DefaultViewId
        {
            get { return GetGuidValue("defaultviewid"); }
            set { this["defaultviewid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the restrictToDefaultView field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? RestrictToDefaultView
        {
            get { return GetFieldValue<bool?>("restricttodefaultview"); }
            set { this["restricttodefaultview"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the filterByBusinessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? FilterByBusinessObjectFieldId
        {
            get { return GetGuidValue("filterbybusinessobjectfieldid"); }
            set { this["filterbybusinessobjectfieldid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the referenceObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ReferenceObjectFieldId
        {
            get { return GetGuidValue("referenceobjectfieldid"); }
            set { this["referenceobjectfieldid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the showLabel field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? ShowLabel
        {
            get { return GetFieldValue<bool?>("showlabel"); }
            set { this["showlabel"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the filterByXml field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string FilterByXml
        {
            get { return GetFieldValue<string>("filterbyxml"); }
            set { this["filterbyxml"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the displayButton field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? DisplayButton
        {
            get { return GetFieldValue<bool?>("displaybutton"); }
            set { this["displaybutton"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the buttonFunctionName field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string ButtonFunctionName
        {
            get { return GetFieldValue<string>("buttonfunctionname"); }
            set { this["buttonfunctionname"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the buttonImage field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string ButtonImage
        {
            get { return GetFieldValue<string>("buttonimage"); }
            set { this["buttonimage"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the buttonAvailableInCreateMode field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? ButtonAvailableInCreateMode
        {
            get { return GetFieldValue<bool?>("buttonavailableincreatemode"); }
            set { this["buttonavailableincreatemode"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the buttonAvailableInInactiveMode field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? ButtonAvailableInInactiveMode
        {
            get { return GetFieldValue<bool?>("buttonavailableininactivemode"); }
            set { this["buttonavailableininactivemode"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the buttonTooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ButtonTooltipId
        {
            get { return GetGuidValue("buttontooltipid"); }
            set { this["buttontooltipid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the sectionColumnPosition field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? SectionColumnPosition
        {
            get { return GetFieldValue<int?>("sectioncolumnposition"); }
            set { this["sectioncolumnposition"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the resourceName field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string ResourceName
        {
            get { return GetFieldValue<string>("resourcename"); }
            set { this["resourcename"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the canBeCustomized field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? CanBeCustomized
        {
            get { return GetFieldValue<bool?>("canbecustomized"); }
            set { this["canbecustomized"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the originatingProductId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? OriginatingProductId
        {
            get { return GetGuidValue("originatingproductid"); }
            set { this["originatingproductid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the businessModuleId field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get { return GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the childRecordDisplay field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? ChildRecordDisplay
        {
            get { return GetFieldValue<int?>("childrecorddisplay"); }
            set { this["childrecorddisplay"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the autoExpandMultiline field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? AutoExpandMultiline
        {
            get { return GetFieldValue<bool?>("autoexpandmultiline"); }
            set { this["autoexpandmultiline"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the disableAutoComplete field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? DisableAutoComplete
        {
            get { return GetFieldValue<bool?>("disableautocomplete"); }
            set { this["disableautocomplete"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the usedInCode field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? UsedInCode
        {
            get { return GetFieldValue<bool?>("usedincode"); }
            set { this["usedincode"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the businessObjectReferenceDisplay field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? BusinessObjectReferenceDisplay
        {
            get { return GetFieldValue<int?>("businessobjectreferencedisplay"); }
            set { this["businessobjectreferencedisplay"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the showTooltip field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? ShowTooltip
        {
            get { return GetFieldValue<bool?>("showtooltip"); }
            set { this["showtooltip"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the excludedOptionSetValues field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public string ExcludedOptionSetValues
        {
            get { return GetFieldValue<string>("excludedoptionsetvalues"); }
            set { this["excludedoptionsetvalues"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the defaultBooleanValue field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? DefaultBooleanValue
        {
            get { return GetFieldValue<bool?>("defaultbooleanvalue"); }
            set { this["defaultbooleanvalue"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the defaultNumericValue field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public int? DefaultNumericValue
        {
            get { return GetFieldValue<int?>("defaultnumericvalue"); }
            set { this["defaultnumericvalue"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the defaultDecimalValue field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public decimal? DefaultDecimalValue
        {
            get { return GetFieldValue<decimal?>("defaultdecimalvalue"); }
            set { this["defaultdecimalvalue"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the defaultGUIDValue field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DefaultGUIDValue
        {
            get { return GetGuidValue("defaultguidvalue"); }
            set { this["defaultguidvalue"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the defaultToTodaysDate field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? DefaultToTodaysDate
        {
            get { return GetFieldValue<bool?>("defaulttotodaysdate"); }
            set { this["defaulttotodaysdate"] = value; }
        }

        /// <summary>
        /// Gets or sets the value for the inactive field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        #endregion

        #region Has Changed Properties

        /// <summary>
        /// Gets a value indicating whether the value for dataFormSectionId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DataFormSectionIdHasChanged
        {
            // Change tracking is kept per column name, so it must use the same key as the setter.
            get { return HasChanged("dataformsectionid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for businessObjectFieldId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFieldIdHasChanged
        {
            get { return HasChanged("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for labelId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool LabelIdHasChanged
        {
            get { return HasChanged("labelid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for tooltipId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool TooltipIdHasChanged
        {
            get { return HasChanged("tooltipid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for required field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool RequiredHasChanged
        {
            get { return HasChanged("required"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for displayOrder field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DisplayOrderHasChanged
        {
            get { return HasChanged("displayorder"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for visible field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool VisibleHasChanged
        {
            get { return HasChanged("visible"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for readOnly field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ReadOnlyHasChanged
        {
            get { return HasChanged("readonly"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for controlType field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ControlTypeHasChanged
        {
            get { return HasChanged("controltype"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for url field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool UrlHasChanged
        {
            get { return HasChanged("url"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for businessObjectRelationshipId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectRelationshipIdHasChanged
        {
            get { return HasChanged("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for passParameters field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool PassParametersHasChanged
        {
            get { return HasChanged("passparameters"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for alwaysSubmit field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool AlwaysSubmitHasChanged
        {
            get { return HasChanged("alwayssubmit"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for systemCreated field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool SystemCreatedHasChanged
        {
            get { return HasChanged("systemcreated"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for controlName field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ControlNameHasChanged
        {
            get { return HasChanged("controlname"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for height field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool HeightHasChanged
        {
            get { return HasChanged("height"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for defaultViewId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultViewIdHasChanged
        {
            get { return HasChanged("defaultviewid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for restrictToDefaultView field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool RestrictToDefaultViewHasChanged
        {
            get { return HasChanged("restricttodefaultview"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for filterByBusinessObjectFieldId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool FilterByBusinessObjectFieldIdHasChanged
        {
            get { return HasChanged("filterbybusinessobjectfieldid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for referenceObjectFieldId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ReferenceObjectFieldIdHasChanged
        {
            get { return HasChanged("referenceobjectfieldid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for showLabel field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ShowLabelHasChanged
        {
            get { return HasChanged("showlabel"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for filterByXml field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool FilterByXmlHasChanged
        {
            get { return HasChanged("filterbyxml"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for displayButton field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DisplayButtonHasChanged
        {
            get { return HasChanged("displaybutton"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for buttonFunctionName field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ButtonFunctionNameHasChanged
        {
            get { return HasChanged("buttonfunctionname"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for buttonImage field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ButtonImageHasChanged
        {
            get { return HasChanged("buttonimage"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for buttonAvailableInCreateMode field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ButtonAvailableInCreateModeHasChanged
        {
            get { return HasChanged("buttonavailableincreatemode"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for buttonAvailableInInactiveMode field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ButtonAvailableInInactiveModeHasChanged
        {
            get { return HasChanged("buttonavailableininactivemode"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for buttonTooltipId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ButtonTooltipIdHasChanged
        {
            get { return HasChanged("buttontooltipid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for sectionColumnPosition field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool SectionColumnPositionHasChanged
        {
            get { return HasChanged("sectioncolumnposition"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for resourceName field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ResourceNameHasChanged
        {
            get { return HasChanged("resourcename"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for canBeCustomized field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool CanBeCustomizedHasChanged
        {
            get { return HasChanged("canbecustomized"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for originatingProductId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdHasChanged
        {
            get { return HasChanged("originatingproductid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for businessModuleId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessModuleIdHasChanged
        {
            get { return HasChanged("businessmoduleid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for childRecordDisplay field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ChildRecordDisplayHasChanged
        {
            get { return HasChanged("childrecorddisplay"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for autoExpandMultiline field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool AutoExpandMultilineHasChanged
        {
            get { return HasChanged("autoexpandmultiline"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for disableAutoComplete field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DisableAutoCompleteHasChanged
        {
            get { return HasChanged("disableautocomplete"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for usedInCode field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool UsedInCodeHasChanged
        {
            get { return HasChanged("usedincode"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for businessObjectReferenceDisplay field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectReferenceDisplayHasChanged
        {
            get { return HasChanged("businessobjectreferencedisplay"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for showTooltip field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ShowTooltipHasChanged
        {
            get { return HasChanged("showtooltip"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for excludedOptionSetValues field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ExcludedOptionSetValuesHasChanged
        {
            get { return HasChanged("excludedoptionsetvalues"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for defaultBooleanValue field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultBooleanValueHasChanged
        {
            get { return HasChanged("defaultbooleanvalue"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for defaultNumericValue field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultNumericValueHasChanged
        {
            get { return HasChanged("defaultnumericvalue"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for defaultDecimalValue field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultDecimalValueHasChanged
        {
            get { return HasChanged("defaultdecimalvalue"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for defaultGUIDValue field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultGUIDValueHasChanged
        {
            get { return HasChanged("defaultguidvalue"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for defaultToTodaysDate field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultToTodaysDateHasChanged
        {
            get { return HasChanged("defaulttotodaysdate"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value for inactive field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        #endregion

        #region Previous Value Properties 

        /// <summary>
        /// Gets the old value for dataFormSectionId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? DataFormSectionIdOldValue
        {
            // This is the value held before the current change, as kept by the base record.
            get { return GetPreviousGuidValue("dataformsectionid"); }
        }

        /// <summary>
        /// Gets the old value for businessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectFieldIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the old value for labelId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? LabelIdOldValue
        {
            get { return GetPreviousGuidValue("labelid"); }
        }

        /// <summary>
        /// Gets the old value for tooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? TooltipIdOldValue
        {
            get { return GetPreviousGuidValue("tooltipid"); }
        }

        /// <summary>
        /// Gets the old value for required field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? RequiredOldValue
        {
            get { return GetPreviousFieldValue<int?>("required"); }
        }

        /// <summary>
        /// Gets the old value for displayOrder field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? DisplayOrderOldValue
        {
            get { return GetPreviousFieldValue<int?>("displayorder"); }
        }

        /// <summary>
        /// Gets the old value for visible field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? VisibleOldValue
        {
            get { return GetPreviousFieldValue<bool?>("visible"); }
        }

        /// <summary>
        /// Gets the old value for readOnly field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? ReadOnlyOldValue
        {
            get { return GetPreviousFieldValue<bool?>("readonly"); }
        }

        /// <summary>
        /// Gets the old value for controlType field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? ControlTypeOldValue
        {
            get { return GetPreviousFieldValue<int?>("controltype"); }
        }

        /// <summary>
        /// Gets the old value for url field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string UrlOldValue
        {
            get { return GetPreviousFieldValue<string>("url"); }
        }

        /// <summary>
        /// Gets the old value for businessObjectRelationshipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessObjectRelationshipIdOldValue
        {
            get { return GetPreviousGuidValue("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets the old value for passParameters field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? PassParametersOldValue
        {
            get { return GetPreviousFieldValue<bool?>("passparameters"); }
        }

        /// <summary>
        /// Gets the old value for alwaysSubmit field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? AlwaysSubmitOldValue
        {
            get { return GetPreviousFieldValue<bool?>("alwayssubmit"); }
        }

        /// <summary>
        /// Gets the old value for systemCreated field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? SystemCreatedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("systemcreated"); }
        }

        /// <summary>
        /// Gets the old value for controlName field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ControlNameOldValue
        {
            get { return GetPreviousFieldValue<string>("controlname"); }
        }

        /// <summary>
        /// Gets the old value for height field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? HeightOldValue
        {
            get { return GetPreviousFieldValue<int?>("height"); }
        }

        /// <summary>
        /// Gets the old value for defaultViewId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? DefaultViewIdOldValue
        {
            get { return GetPreviousGuidValue("defaultviewid"); }
        }

        /// <summary>
        /// Gets the old value for restrictToDefaultView field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? RestrictToDefaultViewOldValue
        {
            get { return GetPreviousFieldValue<bool?>("restricttodefaultview"); }
        }

        /// <summary>
        /// Gets the old value for filterByBusinessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? FilterByBusinessObjectFieldIdOldValue
        {
            get { return GetPreviousGuidValue("filterbybusinessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the old value for referenceObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? ReferenceObjectFieldIdOldValue
        {
            get { return GetPreviousGuidValue("referenceobjectfieldid"); }
        }

        /// <summary>
        /// Gets the old value for showLabel field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? ShowLabelOldValue
        {
            get { return GetPreviousFieldValue<bool?>("showlabel"); }
        }

        /// <summary>
        /// Gets the old value for filterByXml field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string FilterByXmlOldValue
        {
            get { return GetPreviousFieldValue<string>("filterbyxml"); }
        }

        /// <summary>
        /// Gets the old value for displayButton field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? DisplayButtonOldValue
        {
            get { return GetPreviousFieldValue<bool?>("displaybutton"); }
        }

        /// <summary>
        /// Gets the old value for buttonFunctionName field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ButtonFunctionNameOldValue
        {
            get { return GetPreviousFieldValue<string>("buttonfunctionname"); }
        }

        /// <summary>
        /// Gets the old value for buttonImage field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ButtonImageOldValue
        {
            get { return GetPreviousFieldValue<string>("buttonimage"); }
        }

        /// <summary>
        /// Gets the old value for buttonAvailableInCreateMode field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? ButtonAvailableInCreateModeOldValue
        {
            get { return GetPreviousFieldValue<bool?>("buttonavailableincreatemode"); }
        }

        /// <summary>
        /// Gets the old value for buttonAvailableInInactiveMode field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? ButtonAvailableInInactiveModeOldValue
        {
            get { return GetPreviousFieldValue<bool?>("buttonavailableininactivemode"); }
        }

        /// <summary>
        /// Gets the old value for buttonTooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? ButtonTooltipIdOldValue
        {
            get { return GetPreviousGuidValue("buttontooltipid"); }
        }

        /// <summary>
        /// Gets the old value for sectionColumnPosition field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? SectionColumnPositionOldValue
        {
            get { return GetPreviousFieldValue<int?>("sectioncolumnposition"); }
        }

        /// <summary>
        /// Gets the old value for resourceName field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ResourceNameOldValue
        {
            get { return GetPreviousFieldValue<string>("resourcename"); }
        }

        /// <summary>
        /// Gets the old value for canBeCustomized field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? CanBeCustomizedOldValue
        {
            get { return GetPreviousFieldValue<bool?>("canbecustomized"); }
        }

        /// <summary>
        /// Gets the old value for originatingProductId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? OriginatingProductIdOldValue
        {
            get { return GetPreviousGuidValue("originatingproductid"); }
        }

        /// <summary>
        /// Gets the old value for businessModuleId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? BusinessModuleIdOldValue
        {
            get { return GetPreviousGuidValue("businessmoduleid"); }
        }

        /// <summary>
        /// Gets the old value for childRecordDisplay field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? ChildRecordDisplayOldValue
        {
            get { return GetPreviousFieldValue<int?>("childrecorddisplay"); }
        }

        /// <summary>
        /// Gets the old value for autoExpandMultiline field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? AutoExpandMultilineOldValue
        {
            get { return GetPreviousFieldValue<bool?>("autoexpandmultiline"); }
        }

        /// <summary>
        /// Gets the old value for disableAutoComplete field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? DisableAutoCompleteOldValue
        {
            get { return GetPreviousFieldValue<bool?>("disableautocomplete"); }
        }

        /// <summary>
        /// Gets the old value for usedInCode field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? UsedInCodeOldValue
        {
            get { return GetPreviousFieldValue<bool?>("usedincode"); }
        }

        /// <summary>
        /// Gets the old value for businessObjectReferenceDisplay field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? BusinessObjectReferenceDisplayOldValue
        {
            get { return GetPreviousFieldValue<int?>("businessobjectreferencedisplay"); }
        }

        /// <summary>
        /// Gets the old value for showTooltip field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? ShowTooltipOldValue
        {
            get { return GetPreviousFieldValue<bool?>("showtooltip"); }
        }

        /// <summary>
        /// Gets the old value for excludedOptionSetValues field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ExcludedOptionSetValuesOldValue
        {
            get { return GetPreviousFieldValue<string>("excludedoptionsetvalues"); }
        }

        /// <summary>
        /// Gets the old value for defaultBooleanValue field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? DefaultBooleanValueOldValue
        {
            get { return GetPreviousFieldValue<bool?>("defaultbooleanvalue"); }
        }

        /// <summary>
        /// Gets the old value for defaultNumericValue field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public int? DefaultNumericValueOldValue
        {
            get { return GetPreviousFieldValue<int?>("defaultnumericvalue"); }
        }

        /// <summary>
        /// Gets the old value for defaultDecimalValue field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public decimal? DefaultDecimalValueOldValue
        {
            get { return GetPreviousFieldValue<decimal?>("defaultdecimalvalue"); }
        }

        /// <summary>
        /// Gets the old value for defaultGUIDValue field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public Guid? DefaultGUIDValueOldValue
        {
            get { return GetPreviousGuidValue("defaultguidvalue"); }
        }

        /// <summary>
        /// Gets the old value for defaultToTodaysDate field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? DefaultToTodaysDateOldValue
        {
            get { return GetPreviousFieldValue<bool?>("defaulttotodaysdate"); }
        }

        /// <summary>
        /// Gets the old value for inactive field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }

        #endregion

        #region Serialiation Methods

        /// <summary>
        /// Determines whether the DataFormSectionId should be serialized.
        /// </summary>
        /// <returns>true, if the DataFormSectionId property has been set; otherwise false.</returns>
        public bool ShouldSerializeDataFormSectionId()
        {
            // These ShouldSerialize methods let XmlSerializer leave out values that were never
            // set. The string properties have none, so XmlSerializer does not skip them this way.
            return this.DataFormSectionId.HasValue;
        }

        /// <summary>
        /// Determines whether the BusinessObjectFieldId should be serialized.
        /// </summary>
        /// <returns>true, if the BusinessObjectFieldId property has been set; otherwise false.</returns>
        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return this.BusinessObjectFieldId.HasValue;
        }

        /// <summary>
        /// Determines whether the LabelId should be serialized.
        /// </summary>
        /// <returns>true, if the LabelId property has been set; otherwise false.</returns>
        public bool ShouldSerializeLabelId()
        {
            return this.LabelId.HasValue;
        }

        /// <summary>
        /// Determines whether the TooltipId should be serialized.
        /// </summary>
        /// <returns>true, if the TooltipId property has been set; otherwise false.</returns>
        public bool ShouldSerializeTooltipId()
        {
            return this.TooltipId.HasValue;
        }

        /// <summary>
        /// Determines whether the Required should be serialized.
        /// </summary>
        /// <returns>true, if the Required property has been set; otherwise false.</returns>
        public bool ShouldSerializeRequired()
        {
            return this.Required.HasValue;
        }

        /// <summary>
        /// Determines whether the DisplayOrder should be serialized.
        /// </summary>
        /// <returns>true, if the DisplayOrder property has been set; otherwise false.</returns>
        public bool ShouldSerializeDisplayOrder()
        {
            return this.DisplayOrder.HasValue;
        }

        /// <summary>
        /// Determines whether the Visible should be serialized.
        /// </summary>
        /// <returns>true, if the Visible property has been set; otherwise false.</returns>
        public bool ShouldSerializeVisible()
        {
            return this.Visible.HasValue;
        }

        /// <summary>
        /// Determines whether the ReadOnly should be serialized.
        /// </summary>
        /// <returns>true, if the ReadOnly property has been set; otherwise false.</returns>
        public bool ShouldSerializeReadOnly()
        {
            return this.ReadOnly.HasValue;
        }

        /// <summary>
        /// Determines whether the ControlType should be serialized.
        /// </summary>
        /// <returns>true, if the ControlType property has been set; otherwise false.</returns>
        public bool ShouldSerializeControlType()
        {
            return this.ControlType.HasValue;
        }

        /// <summary>
        /// Determines whether the BusinessObjectRelationshipId should be serialized.
        /// </summary>
        /// <returns>true, if the BusinessObjectRelationshipId property has been set; otherwise false.</returns>
        public bool ShouldSerializeBusinessObjectRelationshipId()
        {
            return this.BusinessObjectRelationshipId.HasValue;
        }

        /// <summary>
        /// Determines whether the PassParameters should be serialized.
        /// </summary>
        /// <returns>true, if the PassParameters property has been set; otherwise false.</returns>
        public bool ShouldSerializePassParameters()
        {
            return this.PassParameters.HasValue;
        }

        /// <summary>
        /// Determines whether the AlwaysSubmit should be serialized.
        /// </summary>
        /// <returns>true, if the AlwaysSubmit property has been set; otherwise false.</returns>
        public bool ShouldSerializeAlwaysSubmit()
        {
            return this.AlwaysSubmit.HasValue;
        }

        /// <summary>
        /// Determines whether the SystemCreated should be serialized.
        /// </summary>
        /// <returns>true, if the SystemCreated property has been set; otherwise false.</returns>
        public bool ShouldSerializeSystemCreated()
        {
            return this.SystemCreated.HasValue;
        }

        /// <summary>
        /// Determines whether the Height should be serialized.
        /// </summary>
        /// <returns>true, if the Height property has been set; otherwise false.</returns>
        public bool ShouldSerializeHeight()
        {
            return this.Height.HasValue;
        }

        /// <summary>
        /// Determines whether the DefaultViewId should be serialized.
        /// </summary>
        /// <returns>true, if the DefaultViewId property has been set; otherwise false.</returns>
        public bool ShouldSerializeDefaultViewId()
        {
            return this.DefaultViewId.HasValue;
        }

        /// <summary>
        /// Determines whether the RestrictToDefaultView should be serialized.
        /// </summary>
        /// <returns>true, if the RestrictToDefaultView property has been set; otherwise false.</returns>
        public bool ShouldSerializeRestrictToDefaultView()
        {
            return this.RestrictToDefaultView.HasValue;
        }

        /// <summary>
        /// Determines whether the FilterByBusinessObjectFieldId should be serialized.
        /// </summary>
        /// <returns>true, if the FilterByBusinessObjectFieldId property has been set; otherwise false.</returns>
        public bool ShouldSerializeFilterByBusinessObjectFieldId()
        {
            return this.FilterByBusinessObjectFieldId.HasValue;
        }

        /// <summary>
        /// Determines whether the ReferenceObjectFieldId should be serialized.
        /// </summary>
        /// <returns>true, if the ReferenceObjectFieldId property has been set; otherwise false.</returns>
        public bool ShouldSerializeReferenceObjectFieldId()
        {
            return this.ReferenceObjectFieldId.HasValue;
        }

        /// <summary>
        /// Determines whether the ShowLabel should be serialized.
        /// </summary>
        /// <returns>true, if the ShowLabel property has been set; otherwise false.</returns>
        public bool ShouldSerializeShowLabel()
        {
            return this.ShowLabel.HasValue;
        }

        /// <summary>
        /// Determines whether the DisplayButton should be serialized.
        /// </summary>
        /// <returns>true, if the DisplayButton property has been set; otherwise false.</returns>
        public bool ShouldSerializeDisplayButton()
        {
            return this.DisplayButton.HasValue;
        }

        /// <summary>
        /// Determines whether the ButtonAvailableInCreateMode should be serialized.
        /// </summary>
        /// <returns>true, if the ButtonAvailableInCreateMode property has been set; otherwise false.</returns>
        public bool ShouldSerializeButtonAvailableInCreateMode()
        {
            return this.ButtonAvailableInCreateMode.HasValue;
        }

        /// <summary>
        /// Determines whether the ButtonAvailableInInactiveMode should be serialized.
        /// </summary>
        /// <returns>true, if the ButtonAvailableInInactiveMode property has been set; otherwise false.</returns>
        public bool ShouldSerializeButtonAvailableInInactiveMode()
        {
            return this.ButtonAvailableInInactiveMode.HasValue;
        }

        /// <summary>
        /// Determines whether the ButtonTooltipId should be serialized.
        /// </summary>
        /// <returns>true, if the ButtonTooltipId property has been set; otherwise false.</returns>
        public bool ShouldSerializeButtonTooltipId()
        {
            return this.ButtonTooltipId.HasValue;
        }

        /// <summary>
        /// Determines whether the SectionColumnPosition should be serialized.
        /// </summary>
        /// <returns>true, if the SectionColumnPosition property has been set; otherwise false.</returns>
        public bool ShouldSerializeSectionColumnPosition()
        {
            return this.SectionColumnPosition.HasValue;
        }

        /// <summary>
        /// Determines whether the CanBeCustomized should be serialized.
        /// </summary>
        /// <returns>true, if the CanBeCustomized property has been set; otherwise false.</returns>
        public bool ShouldSerializeCanBeCustomized()
        {
            return this.CanBeCustomized.HasValue;
        }

        /// <summary>
        /// Determines whether the OriginatingProductId should be serialized.
        /// </summary>
        /// <returns>true, if the OriginatingProductId property has been set; otherwise false.</returns>
        public bool ShouldSerializeOriginatingProductId()
        {
            return this.OriginatingProductId.HasValue;
        }

        /// <summary>
        /// Determines whether the BusinessModuleId should be serialized.
        /// </summary>
        /// <returns>true, if the BusinessModuleId property has been set; otherwise false.</returns>
        public bool ShouldSerializeBusinessModuleId()
        {
            return this.BusinessModuleId.HasValue;
        }

        /// <summary>
        /// Determines whether the ChildRecordDisplay should be serialized.
        /// </summary>
        /// <returns>true, if the ChildRecordDisplay property has been set; otherwise false.</returns>
        public bool ShouldSerializeChildRecordDisplay()
        {
            return this.ChildRecordDisplay.HasValue;
        }

        /// <summary>
        /// Determines whether the AutoExpandMultiline should be serialized.
        /// </summary>
        /// <returns>true, if the AutoExpandMultiline property has been set; otherwise false.</returns>
        public bool ShouldSerializeAutoExpandMultiline()
        {
            return this.AutoExpandMultiline.HasValue;
        }

        /// <summary>
        /// Determines whether the DisableAutoComplete should be serialized.
        /// </summary>
        /// <returns>true, if the DisableAutoComplete property has been set; otherwise false.</returns>
        public bool ShouldSerializeDisableAutoComplete()
        {
            return this.DisableAutoComplete.HasValue;
        }

        /// <summary>
        /// Determines whether the UsedInCode should be serialized.
        /// </summary>
        /// <returns>true, if the UsedInCode property has been set; otherwise false.</returns>
        public bool ShouldSerializeUsedInCode()
        {
            return this.UsedInCode.HasValue;
        }

        /// <summary>
        /// Determines whether the BusinessObjectReferenceDisplay should be serialized.
        /// </summary>
        /// <returns>true, if the BusinessObjectReferenceDisplay property has been set; otherwise false.</returns>
        public bool ShouldSerializeBusinessObjectReferenceDisplay()
        {
            return this.BusinessObjectReferenceDisplay.HasValue;
        }

        /// <summary>
        /// Determines whether the ShowTooltip should be serialized.
        /// </summary>
        /// <returns>true, if the ShowTooltip property has been set; otherwise false.</returns>
        public bool ShouldSerializeShowTooltip()
        {
            return this.ShowTooltip.HasValue;
        }

        /// <summary>
        /// Determines whether the DefaultBooleanValue should be serialized.
        /// </summary>
        /// <returns>true, if the DefaultBooleanValue property has been set; otherwise false.</returns>
        public bool ShouldSerializeDefaultBooleanValue()
        {
            return this.DefaultBooleanValue.HasValue;
        }

        /// <summary>
        /// Determines whether the DefaultNumericValue should be serialized.
        /// </summary>
        /// <returns>true, if the DefaultNumericValue property has been set; otherwise false.</returns>
        public bool ShouldSerializeDefaultNumericValue()
        {
            return this.DefaultNumericValue.HasValue;
        }

        /// <summary>
        /// Determines whether the DefaultDecimalValue should be serialized.
        /// </summary>
        /// <returns>true, if the DefaultDecimalValue property has been set; otherwise false.</returns>
        public bool ShouldSerializeDefaultDecimalValue()
        {
            return this.DefaultDecimalValue.HasValue;
        }

        /// <summary>
        /// Determines whether the DefaultGUIDValue should be serialized.
        /// </summary>
        /// <returns>true, if the DefaultGUIDValue property has been set; otherwise false.</returns>
        public bool ShouldSerializeDefaultGUIDValue()
        {
            return this.DefaultGUIDValue.HasValue;
        }

        /// <summary>
        /// Determines whether the DefaultToTodaysDate should be serialized.
        /// </summary>
        /// <returns>true, if the DefaultToTodaysDate property has been set; otherwise false.</returns>
        public bool ShouldSerializeDefaultToTodaysDate()
        {
            return this.DefaultToTodaysDate.HasValue;
        }

        /// <summary>
        /// Determines whether the Inactive should be serialized.
        /// </summary>
        /// <returns>true, if the Inactive property has been set; otherwise false.</returns>
        public bool ShouldSerializeInactive()
        {
            return this.Inactive.HasValue;
        }

        #endregion
    
        #region Referenced Record Properties

        /// <summary>
        /// Gets or sets the value of the referenced name from the dataformsection entity for the dataFormSectionId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string DataFormSectionIdName
        {
            // This name comes from the left-joined section's uniquename. It is only present when
            // formatted data was requested.
            get { return GetReferenceFieldValueName("dataformsectionid"); }
            set { SetReferenceFieldValueName("dataformsectionid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the dataview entity for the defaultViewId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string DefaultViewIdName
        {
            get { return GetReferenceFieldValueName("defaultviewid"); }
            set { SetReferenceFieldValueName("defaultviewid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the localizedstring entity for the labelId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string LabelIdName
        {
            get { return GetReferenceFieldValueName("labelid"); }
            set { SetReferenceFieldValueName("labelid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the localizedstring entity for the tooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string TooltipIdName
        {
            get { return GetReferenceFieldValueName("tooltipid"); }
            set { SetReferenceFieldValueName("tooltipid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the localizedstring entity for the buttonTooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ButtonTooltipIdName
        {
            get { return GetReferenceFieldValueName("buttontooltipid"); }
            set { SetReferenceFieldValueName("buttontooltipid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the product entity for the originatingProductId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName
        {
            get { return GetReferenceFieldValueName("originatingproductid"); }
            set { SetReferenceFieldValueName("originatingproductid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the businessobjectfield entity for the businessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectFieldIdName
        {
            get { return GetReferenceFieldValueName("businessobjectfieldid"); }
            set { SetReferenceFieldValueName("businessobjectfieldid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the businessobjectfield entity for the filterByBusinessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string FilterByBusinessObjectFieldIdName
        {
            get { return GetReferenceFieldValueName("filterbybusinessobjectfieldid"); }
            set { SetReferenceFieldValueName("filterbybusinessobjectfieldid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the businessobjectrelationship entity for the businessObjectRelationshipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessObjectRelationshipIdName
        {
            get { return GetReferenceFieldValueName("businessobjectrelationshipid"); }
            set { SetReferenceFieldValueName("businessobjectrelationshipid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the businessobjectfield entity for the referenceObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string ReferenceObjectFieldIdName
        {
            get { return GetReferenceFieldValueName("referenceobjectfieldid"); }
            set { SetReferenceFieldValueName("referenceobjectfieldid", value); }
        }

        /// <summary>
        /// Gets or sets the value of the referenced name from the businessmodule entity for the businessModuleId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for dataFormSectionId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DataFormSectionIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("dataformsectionid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for defaultViewId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool DefaultViewIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("defaultviewid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for labelId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool LabelIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("labelid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for tooltipId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool TooltipIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("tooltipid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for buttonTooltipId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ButtonTooltipIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("buttontooltipid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for originatingProductId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for businessObjectFieldId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectFieldIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for filterByBusinessObjectFieldId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool FilterByBusinessObjectFieldIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("filterbybusinessobjectfieldid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for businessObjectRelationshipId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessObjectRelationshipIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for referenceObjectFieldId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool ReferenceObjectFieldIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("referenceobjectfieldid"); }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the referenced name for businessModuleId field in the DataFormFieldRecord record has changed.
        /// </summary>
        [XmlIgnore]
        public bool BusinessModuleIdNameHasChanged
        {
            get { return HasReferenceFieldValueNameChanged("businessmoduleid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the dataformsection entity for the dataFormSectionId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string DataFormSectionIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("dataformsectionid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the dataview entity for the defaultViewId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string DefaultViewIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("defaultviewid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the localizedstring entity for the labelId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string LabelIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("labelid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the localizedstring entity for the tooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string TooltipIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("tooltipid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the localizedstring entity for the buttonTooltipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ButtonTooltipIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("buttontooltipid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the product entity for the originatingProductId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the businessobjectfield entity for the businessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string BusinessObjectFieldIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the businessobjectfield entity for the filterByBusinessObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string FilterByBusinessObjectFieldIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("filterbybusinessobjectfieldid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the businessobjectrelationship entity for the businessObjectRelationshipId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string BusinessObjectRelationshipIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessobjectrelationshipid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the businessobjectfield entity for the referenceObjectFieldId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string ReferenceObjectFieldIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("referenceobjectfieldid"); }
        }

        /// <summary>
        /// Gets the old value of the referenced name from the businessmodule entity for the businessModuleId field in the DataFormFieldRecord record.
        /// </summary>
        [XmlIgnore]
        public string BusinessModuleIdNameOldValue
        {
            get { return GetPreviousReferenceFieldValueName("businessmoduleid"); }
        }

        #endregion

        #region OPTIONSET Mapping Properties

        /// <summary>
        /// Gets or sets the value <see cref="ControlType"/> field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string ControlTypeName
        {
            // This is the display text of the selected option, read from controltype_cwname. It is
            // only filled when formatted data was requested.
            get { return GetReferenceFieldValueName("controltype"); }
            set { SetReferenceFieldValueName("controltype", value); }
        }

        /// <summary>
        /// Gets or sets the value <see cref="ChildRecordDisplay"/> field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string ChildRecordDisplayName
        {
            get { return GetReferenceFieldValueName("childrecorddisplay"); }
            set { SetReferenceFieldValueName("childrecorddisplay", value); }
        }

        /// <summary>
        /// Gets or sets the value <see cref="Required"/> field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string RequiredName
        {
            get { return GetReferenceFieldValueName("required"); }
            set { SetReferenceFieldValueName("required", value); }
        }

        /// <summary>
        /// Gets or sets the value <see cref="SectionColumnPosition"/> field in the DataFormFieldRecord record.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string SectionColumnPositionName
        {
            get { return GetReferenceFieldValueName("sectioncolumnposition"); }
            set { SetReferenceFieldValueName("sectioncolumnposition", value); }
        }

        #endregion

        #region Query Methods

        /// <summary>
        /// Returns the prepared SELECT SQL Query for single record retrieval.
        /// </summary>
        /// <returns>Instance of <see cref="DataQuery"/> containing the SQL SELECT query.</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {            
            // The base list from GetFields has no audit columns. Without formatted data, a single
            // record therefore comes back without createdby, createdon, modifiedby or modifiedon.
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
            };

			if (includeFormattedData)
			{
                // The audit columns are added here because the createdby and modifiedby joins
                // below read them. GetFields leaves them out.
                query.AddThisTableFields(this.GetAllFields());
				// Each formatted field reads from a join alias, and that alias must match the
				// alias given to AddThisTableRelationship below. If either side is renamed alone,
				// the join and its _cwname column no longer line up.
				query.Fields.Add(new DataField("uniquename", "dataformsectiondataformsectionid", "dataformsectionid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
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
				// All lookups are left joins, so the record is still returned when a referenced
				// row is missing or the reference is null. The matching _cwname value is then
				// empty.
				query.AddThisTableRelationship("dataformsection", "dataformsectionid", "dataformsectionid", JoinOperator.LeftJoin, "dataformsectiondataformsectionid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("dataview", "dataviewid", "defaultviewid", JoinOperator.LeftJoin, "dataviewdefaultviewid");
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid");
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", JoinOperator.LeftJoin, "localizedstringtooltipid");
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "buttontooltipid", JoinOperator.LeftJoin, "localizedstringbuttontooltipid");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid");
				// The businessobjectfield table is joined three times, for businessobjectfieldid,
				// filterbybusinessobjectfieldid and referenceobjectfieldid. The distinct aliases
				// keep the three joins apart.
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "filterbybusinessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldfilterbybusinessobjectfieldid");
				query.AddThisTableRelationship("businessobjectrelationship", "businessobjectrelationshipid", "businessobjectrelationshipid", JoinOperator.LeftJoin, "businessobjectrelationshipbusinessobjectrelationshipid");
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "referenceobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldreferenceobjectfieldid");
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.Fields.Add(new DataField("text", "optionsetvaluecontroltype", "controltype_cwname"));
                // Each option set join is limited to one option set by its id, and matched on
                // numericcode equal to this table's column. So controltype_cwname holds the text
                // of the option whose code equals the stored controltype. If no option has that
                // code, the text is empty and the record is still returned.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluecontroltype", "optionsetid", JoinOperator.LeftJoin, new Guid("fd6a2e6c-4996-4751-8517-7069ed1aa042")).AddFieldJoin("numericcode", DatabaseTableName, "controltype");
                query.Fields.Add(new DataField("text", "optionsetvaluechildrecorddisplay", "childrecorddisplay_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluechildrecorddisplay", "optionsetid", JoinOperator.LeftJoin, new Guid("df2442e3-b796-436f-ab24-b086dcd92600")).AddFieldJoin("numericcode", DatabaseTableName, "childrecorddisplay");
                query.Fields.Add(new DataField("text", "optionsetvaluerequired", "required_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluerequired", "optionsetid", JoinOperator.LeftJoin, new Guid("70cc979d-9733-40de-9f92-c18b4e1d88f5")).AddFieldJoin("numericcode", DatabaseTableName, "required");
                query.Fields.Add(new DataField("text", "optionsetvaluesectioncolumnposition", "sectioncolumnposition_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluesectioncolumnposition", "optionsetid", JoinOperator.LeftJoin, new Guid("18225e63-671e-43dc-9155-c68f9a2a3be6")).AddFieldJoin("numericcode", DatabaseTableName, "sectioncolumnposition");
			}           

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Returns the prepared SELECT SQL Query for multiple record retrieval.
        /// </summary>
        /// <returns>Instance of <see cref="DataQuery"/> containing the SQL SELECT query.</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            
            // This lightweight form uses the base columns only, and adds no filters, joins or
            // ordering.
            DataQuery query = new DataQuery(DatabaseTableName, this.GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
            };

            return query;
        }

        /// <summary>
        /// Returns the prepared SELECT SQL Query for multiple records retrieval.
        /// </summary>
        /// <returns>Instance of <see cref="DataQuery"/> containing the SQL SELECT query.</returns>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Multiple retrieval selects the full column list, including createdby, createdon,
            // modifiedby and modifiedon. The single-record path in RetriveByIdQuery selects them
            // only when formatted data is requested.
            DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
            };

            // Inactive fields are always excluded from multiple retrieval. Callers cannot ask for
            // them through the request, because this condition is added before any request option
            // is read.
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            if (request.IncludeFormattedData.GetValueOrDefault())
            {
				query.Fields.Add(new DataField("uniquename", "dataformsectiondataformsectionid", "dataformsectionid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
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
				query.AddThisTableRelationship("dataformsection", "dataformsectionid", "dataformsectionid", JoinOperator.LeftJoin, "dataformsectiondataformsectionid");
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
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
                query.Fields.Add(new DataField("text", "optionsetvaluecontroltype", "controltype_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluecontroltype", "optionsetid", JoinOperator.LeftJoin, new Guid("fd6a2e6c-4996-4751-8517-7069ed1aa042")).AddFieldJoin("numericcode", DatabaseTableName, "controltype");
                query.Fields.Add(new DataField("text", "optionsetvaluechildrecorddisplay", "childrecorddisplay_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluechildrecorddisplay", "optionsetid", JoinOperator.LeftJoin, new Guid("df2442e3-b796-436f-ab24-b086dcd92600")).AddFieldJoin("numericcode", DatabaseTableName, "childrecorddisplay");
                query.Fields.Add(new DataField("text", "optionsetvaluerequired", "required_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluerequired", "optionsetid", JoinOperator.LeftJoin, new Guid("70cc979d-9733-40de-9f92-c18b4e1d88f5")).AddFieldJoin("numericcode", DatabaseTableName, "required");
                query.Fields.Add(new DataField("text", "optionsetvaluesectioncolumnposition", "sectioncolumnposition_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvaluesectioncolumnposition", "optionsetid", JoinOperator.LeftJoin, new Guid("18225e63-671e-43dc-9155-c68f9a2a3be6")).AddFieldJoin("numericcode", DatabaseTableName, "sectioncolumnposition");
            }

            // Add default order
            query.AddThisTableOrder("sectioncolumnposition", SortOrder.Ascending);
            // Default order is by column position, then display order within a column. With this
            // order a section's fields come back in layout order.
            query.AddThisTableOrder("displayorder", SortOrder.Ascending);

            // Paging:
            if (request.UsePaging)
            {
                // When paging is on, PageNumber and RecordsPerPage must both be set. Reading
                // .Value on a null here throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Custome sort options
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Custom sort options replace the default ordering entirely rather than being
                // added after it.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // add primark key order as final
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// SearchBy filter:
			if (request.SearchBy.IsNotEmpty())
			{
				// The search terms sit in a nested OR group, which is then combined with the outer
				// AND filter. Only controlname is searched, using a contains match.
				var searchFilter = query.Filter.AddFilter(TorroVo.Sdk.Enums.LogicalOperator.Or);
				searchFilter.AddCondition(query.TableAlias, "controlname", ConditionOperatorType.Contains, request.SearchBy);
			}

            // add the parent Id filter if the parentIdFieldName has been set. use the DataFormSectionId as defaul
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The parent field name is put into the query as a column name, not as a value. It
                // is checked as a database object name first, and the check throws when the name
                // is invalid.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // When only a parent id is given, it is taken as the owning section id.
                query.AddThisTableCondition("DataFormSectionId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            // Conditions are added after the orders. This does not matter, because filters and
            // orders are stored separately on the query.
            return query;
        }
        
        #endregion

        #region Validation

        private void ValidateMaxLength()
        {
            // The limits are Url 2000, ControlName 100, ButtonFunctionName 500, ButtonImage 500,
            // ResourceName 256 and ExcludedOptionSetValues 200 characters. Null strings are left
            // to ThrowIfMaxLengthExceed. Keep these limits in step with the column sizes.
            ParameterHandler.ThrowIfMaxLengthExceed(this.Url, "Url", "Validation", 2000);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ControlName, "ControlName", "Validation", 100);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ButtonFunctionName, "ButtonFunctionName", "Validation", 500);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ButtonImage, "ButtonImage", "Validation", 500);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ResourceName, "ResourceName", "Validation", 256);
            ParameterHandler.ThrowIfMaxLengthExceed(this.ExcludedOptionSetValues, "ExcludedOptionSetValues", "Validation", 200);
        }

        /// <summary>
        /// Handles the deserializing event.
        /// </summary>
        /// <param name="c">The context.</param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            // Data contract deserialization does not run the constructor, so the table name and
            // key name that the constructor passes to the base are set again here. Without this, a
            // deserialized record has no table or key name.
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion

        #region Additional Properties

        /// <summary>
        /// Gets or sets the control type of this field.
        /// </summary>
        public FieldControlType FieldControlType
        {
            // The stored integer is cast to the enum unchecked. A code with no matching member
            // still comes back as that number, not as Unknown. Only a null maps to Unknown.
            get { return this.ControlType.HasValue ? (FieldControlType)this.ControlType.Value : FieldControlType.Unknown; }
            // Setting Unknown is ignored. So this property cannot clear ControlType; set
            // ControlType to null directly for that.
            set { if (value != FieldControlType.Unknown) { this.ControlType = (Int32)value; } }
        }

        /// <summary>
        /// Gets or sets the field requirement.
        /// </summary>
        public FieldRequirement FieldRequirement
        {
            // A null Required maps to Unknown, and any other code is cast unchecked.
            get { return this.Required == null ? FieldRequirement.Unknown : (FieldRequirement)this.Required.Value; }
            // As with FieldControlType, assigning Unknown leaves the stored value unchanged.
            set { if (value != FieldRequirement.Unknown) { this.Required = (Int32)value; } }
        }

        /// <summary>
        /// Gets or sets the child record display type.
        /// </summary>
        public ChildRecordDisplayType ChildRecordDisplayType
        {
            // A null ChildRecordDisplay maps to Unknown, and any other code is cast unchecked.
            get { return this.ChildRecordDisplay == null ? ChildRecordDisplayType.Unknown : (ChildRecordDisplayType)this.ChildRecordDisplay.Value; }
            // Assigning Unknown does not clear the stored value.
            set { if (value != ChildRecordDisplayType.Unknown) { this.ChildRecordDisplay = (Int32)value; } }
        }

        #endregion

        #region IsValidForXXX

        /// <summary>
        /// Gets whether the supplied field is valid for send via Update method
        /// </summary>
        /// <param name="field">Field name</param>
        /// <returns>True is valid to send via Update method, false otherwise.</returns>
        internal override bool IsValidForUpdate(string field)
        {
            // The bound business object field and relationship are not sent on update, so they
            // keep the values set at creation. The name match ignores case.
            if (new string[] { "businessobjectfieldid", "businessobjectrelationshipid" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            // All other fields follow the base rules.
            return base.IsValidForUpdate(field);
        }

        #endregion

        /// <summary>
        /// validate for create
        /// </summary>
        internal override void ValidateForCreate()
        {
            // The base checks run before the field checks. If a base check throws, the field
            // checks do not run.
            base.ValidateForCreate();

            ValidateFields();
        }

        /// <summary>
        /// validate for update
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();

            ValidateFields();
        }

        /// <summary>
        /// this will validate the fields when saving the record
        /// </summary>
        private void ValidateFields()
        {
            // A null ControlType or DisplayOrder becomes 0 here, so an unset value passes the
            // negativity check.
            ParameterHandler.ThrowIfNegative(this.ControlType ?? 0, "ControlType", "Validation");
            ParameterHandler.ThrowIfNegative(this.DisplayOrder ?? 0, "DisplayOrder", "Validation");
            // Every field must belong to a section, so an unset or empty section id fails on both
            // create and update.
            ParameterHandler.ThrowIfGuidEmpty(this.DataFormSectionId, "DataFormSectionId", "Validation");

            // SectionColumnPosition is passed as it stands, with no null coalescing. Unlike the
            // checks above, a null value is left for ThrowIfNotPositive to handle.
            ParameterHandler.ThrowIfNotPositive(this.SectionColumnPosition, "SectionColumnPosition", "Validation");

            // The extra checks depend on the control type. An unset control type maps to Unknown
            // and falls to the default branch, so only the common checks and the length limits
            // apply.
            switch (this.FieldControlType)
            {
                case FieldControlType.Field:
                    // A plain field must be bound to a business object field. A null Required
                    // becomes 0 and passes.
                    ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectFieldId, "BusinessObjectFieldId", "Validation");
                    ParameterHandler.ThrowIfNegative(this.Required ?? 0, "Required", "Validation");
                    break;
                case FieldControlType.ChildRecords:
                    // A child records control needs a relationship to list its child records from.
                    ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectRelationshipId, "BusinessObjectRelationshipId", "Validation");
                    break;
                case FieldControlType.ExternalPage:
                    // An external page control needs a url.
                    ParameterHandler.ThrowIfEmpty(this.Url, "Url", "Validation");
                    break;
                case FieldControlType.Button:
                    // A button control needs the function name it calls.
                    ParameterHandler.ThrowIfEmpty(this.ButtonFunctionName, "ButtonFunctionName", "Validation");
                    break;
                default:
                    break;
            }

            // Length limits run last, so a missing required value is reported before an overlong
            // one.
            ValidateMaxLength();
        }
    }
    #endregion
}
