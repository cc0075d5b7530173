/*
 * Holds the string keys for the "dataformfield" table, its primary key and its column-style
 * fields, plus integer length limits paired with some of those keys, all as static readonly fields
 * of one static class. Callers read these fields instead of writing literal key strings, so a
 * renamed key changes in one place. The class has no methods and no state beyond these fixed
 * values, so no call order applies.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LorvoVia.Foundation;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Being static, the class cannot be instantiated. Its fields are static readonly rather than
	/// const, so code in other assemblies reads each value at run time instead of copying the
	/// literal into its own build.
	/// </summary>
	public static class DataFormFieldProperties
	{
		public static readonly String DatabaseTableName = "dataformfield";
		public static readonly String DatabasePrimaryKeyName = "dataformfieldid";
		/// <summary>
		/// PrimaryFieldName and ControlName hold the same string "controlname", so a lookup through
		/// either field reaches the same entry; editing one without the other would make them point
		/// at different keys.
		/// </summary>
		public static readonly String PrimaryFieldName = "controlname";

		/// <summary>
		/// Keys from here on are plain lower-case strings; several that end in "id" have a
		/// companion key further down, such as "dataformsectionid" here and
		/// "dataformsectionid_cwname" for DataFormSectionIdName.
		/// </summary>
		public static readonly String DataFormSectionId = "dataformsectionid";
		public static readonly String BusinessObjectFieldId = "businessobjectfieldid";
		public static readonly String LabelId = "labelid";
		public static readonly String TooltipId = "tooltipid";
		public static readonly String Required = "required";
		public static readonly String DisplayOrder = "displayorder";
		public static readonly String Visible = "visible";
		public static readonly String ReadOnly = "readonly";
		public static readonly String ControlType = "controltype";
		public static readonly String Url = "url";
		public static readonly String BusinessObjectRelationshipId = "businessobjectrelationshipid";
		public static readonly String PassParameters = "passparameters";
		/// <summary>
		/// Fields named Key_MaxLength are ints, not keys, and sit next to the key they pair with;
		/// this one is 2000 and pairs with Url.
		/// </summary>
		public static readonly int Url_MaxLength = 2000;
		public static readonly String AlwaysSubmit = "alwayssubmit";
		public static readonly String SystemCreated = "systemcreated";
		public static readonly String ControlName = "controlname";
		/// <summary>
		/// ControlName's limit of 100 applies to the same "controlname" key that PrimaryFieldName
		/// uses.
		/// </summary>
		public static readonly int ControlName_MaxLength = 100;
		public static readonly String Height = "height";
		public static readonly String DefaultViewId = "defaultviewid";
		public static readonly String RestrictToDefaultView = "restricttodefaultview";
		public static readonly String FilterByBusinessObjectFieldId = "filterbybusinessobjectfieldid";
		public static readonly String ReferenceObjectFieldId = "referenceobjectfieldid";
		public static readonly String ShowLabel = "showlabel";
		/// <summary>
		/// FilterByXml is a key string like the others; nothing in this class describes the format
		/// of the value stored under it.
		/// </summary>
		public static readonly String FilterByXml = "filterbyxml";
		public static readonly String DisplayButton = "displaybutton";
		public static readonly String ButtonFunctionName = "buttonfunctionname";
		public static readonly int ButtonFunctionName_MaxLength = 500;
		public static readonly String ButtonImage = "buttonimage";
		public static readonly int ButtonImage_MaxLength = 500;
		public static readonly String ButtonAvailableInCreateMode = "buttonavailableincreatemode";
		public static readonly String ButtonAvailableInInactiveMode = "buttonavailableininactivemode";
		public static readonly String ButtonTooltipId = "buttontooltipid";
		public static readonly String SectionColumnPosition = "sectioncolumnposition";
		public static readonly String ResourceName = "resourcename";
		public static readonly int ResourceName_MaxLength = 256;
		public static readonly String CanBeCustomized = "canbecustomized";
		public static readonly String OriginatingProductId = "originatingproductid";
		public static readonly String BusinessModuleId = "businessmoduleid";
		public static readonly String ChildRecordDisplay = "childrecorddisplay";
		public static readonly String AutoExpandMultiline = "autoexpandmultiline";
		public static readonly String DisableAutoComplete = "disableautocomplete";
		public static readonly String UsedInCode = "usedincode";
		public static readonly String BusinessObjectReferenceDisplay = "businessobjectreferencedisplay";
		public static readonly String ShowTooltip = "showtooltip";
		public static readonly String ExcludedOptionSetValues = "excludedoptionsetvalues";
		public static readonly int ExcludedOptionSetValues_MaxLength = 200;
		public static readonly String DefaultBooleanValue = "defaultbooleanvalue";
		public static readonly String DefaultNumericValue = "defaultnumericvalue";
		public static readonly String DefaultDecimalValue = "defaultdecimalvalue";
		public static readonly String DefaultGUIDValue = "defaultguidvalue";
		public static readonly String DefaultToTodaysDate = "defaulttotodaysdate";

		/// <summary>
		/// Each key in this group is an existing key with "_cwname" appended, such as "labelid"
		/// becoming "labelid_cwname"; the group also covers keys not ending in "id", such as
		/// ControlTypeName and RequiredName.
		/// </summary>
		public static readonly String DataFormSectionIdName = "dataformsectionid_cwname";
		public static readonly String DefaultViewIdName = "defaultviewid_cwname";
		public static readonly String LabelIdName = "labelid_cwname";
		public static readonly String TooltipIdName = "tooltipid_cwname";
		public static readonly String ButtonTooltipIdName = "buttontooltipid_cwname";
		public static readonly String OriginatingProductIdName = "originatingproductid_cwname";
		public static readonly String BusinessObjectFieldIdName = "businessobjectfieldid_cwname";
		public static readonly String FilterByBusinessObjectFieldIdName = "filterbybusinessobjectfieldid_cwname";
		public static readonly String BusinessObjectRelationshipIdName = "businessobjectrelationshipid_cwname";
		public static readonly String ReferenceObjectFieldIdName = "referenceobjectfieldid_cwname";
		public static readonly String BusinessModuleIdName = "businessmoduleid_cwname";
		public static readonly String ControlTypeName = "controltype_cwname";
		public static readonly String ChildRecordDisplayName = "childrecorddisplay_cwname";
		public static readonly String RequiredName = "required_cwname";
		public static readonly String SectionColumnPositionName = "sectioncolumnposition_cwname";
		/// <summary>
		/// Only some "_cwname" keys get a limit here; ControlTypeName, ChildRecordDisplayName,
		/// RequiredName, SectionColumnPositionName and TooltipIdName's neighbours vary, so check
		/// for a matching _MaxLength field before relying on one.
		/// </summary>
		public static readonly int BusinessModuleIdName_MaxLength = 200;
		public static readonly int BusinessObjectFieldIdName_MaxLength = 128;
		public static readonly int FilterByBusinessObjectFieldIdName_MaxLength = 128;
		public static readonly int ReferenceObjectFieldIdName_MaxLength = 128;
		public static readonly int BusinessObjectRelationshipIdName_MaxLength = 450;
		public static readonly int DataFormSectionIdName_MaxLength = 100;
		public static readonly int DefaultViewIdName_MaxLength = 200;
		/// <summary>
		/// Limits differ widely between name keys: 4000 for the label and both tooltip names, 450
		/// for the relationship name, 100 for the section name.
		/// </summary>
		public static readonly int LabelIdName_MaxLength = 4000;
		public static readonly int TooltipIdName_MaxLength = 4000;
		public static readonly int ButtonTooltipIdName_MaxLength = 4000;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
	}
}
