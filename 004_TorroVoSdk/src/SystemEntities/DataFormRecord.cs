/*
 * Wraps one row of the "dataform" table as a typed record and builds the queries that load such
 * rows. Each column property reads its value through the base getters and writes it through the
 * base indexer under a lower-case column name. Companion properties report whether a column has
 * changed, return its previous value, or carry the display name of a lookup or option-set column.
 * The query builders select a fixed list of columns. When formatted data is requested, they add
 * left joins that return each reference's display text. On create and update, the validation hooks
 * first run the base checks and then these field rules, and two columns are refused on update.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Of the members declared here, only DataFormType carries DataMember. The column properties
	/// are marked IgnoreDataMember, and the change and old-value properties have no DataMember, so
	/// data contract serialization of this class's own members is limited to the calculated form
	/// type.
	/// </summary>
	[Serializable]
	[DataContract]
	public class DataFormRecord : BusinessData
	{
		#region Class Constructors

		/// <summary>
		/// Passes the table and key constants to the base, so base operations work against
		/// "dataform" rows keyed by "dataformid". OnDeserializing sets the same pair, because that
		/// path does not run this constructor.
		/// </summary>
		public DataFormRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion
		#region Custom Class Methods
		#endregion

		#region Class Event Overrides
		#endregion

		#region Class Method Overrides
		/// <summary>
		/// Returns the 21 columns used by RetriveByIdQuery and RetriveMultipleQuery: the key first,
		/// then the editable and flag columns in alphabetical order. It leaves out createdby,
		/// createdon, modifiedby and modifiedon, and neither list names any of the JSON columns, so
		/// queries built here never select those.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] {
				DatabasePrimaryKeyName,
				"availableoffline",
				"bannerfieldid",
				"bannerid",
				"businessmoduleid",
				"businessobjectid",
				"canbecustomized",
				"defaultdisplaymodeid",
				"formtype",
				"inactive",
				"instructionsid",
				"isrobotdefenceenabled",
				"labelid",
				"name",
				"originatingproductid",
				"securityprofileid",
				"showinstructions",
				"showlabel",
				"showsummarydashboard",
				"systemcreated",
				"visible"
			};
		}

		/// <summary>
		/// Returns 25 columns, which are the GetFields set plus the four audit columns, with the
		/// key placed alphabetically. The formatted path of RetriveByIdQuery and
		/// RetrieveMultipleQuery use this list, and the createdby and modifiedby joins there depend
		/// on those audit columns being present.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[] {
				"availableoffline",
				"bannerfieldid",
				"bannerid",
				"businessmoduleid",
				"businessobjectid",
				"canbecustomized",
				"createdby",
				"createdon",
				DatabasePrimaryKeyName,
				"defaultdisplaymodeid",
				"formtype",
				"inactive",
				"instructionsid",
				"isrobotdefenceenabled",
				"labelid",
				"modifiedby",
				"modifiedon",
				"name",
				"originatingproductid",
				"securityprofileid",
				"showinstructions",
				"showlabel",
				"showsummarydashboard",
				"systemcreated",
				"visible"
			};
		}

		#endregion
		#region Database Table Properties

		/// <summary>
		/// These are declared with new to hide the base members of the same name, so code on this
		/// type sees "dataform" and "dataformid". The query builders and OnDeserializing read these
		/// constants directly.
		/// </summary>
		public new const string DatabaseTableName = "dataform";
		public new const string DatabasePrimaryKeyName = "dataformid";

		/// <summary>
		/// The column key "name" must match the string used by NameHasChanged, NameOldValue, the
		/// "name" sort in RetrieveMultipleQuery and the joined-field lists. A mismatch would make
		/// one of them read a different column.
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		/// <summary>
		/// Guid columns are read through GetGuidValue rather than GetFieldValue, and the same
		/// applies to the other Guid? properties below. Their previous values likewise come from
		/// GetPreviousGuidValue.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get { return GetGuidValue("businessobjectid"); }
			set { this["businessobjectid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? InstructionsId
		{
			get { return GetGuidValue("instructionsid"); }
			set { this["instructionsid"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? ShowInstructions
		{
			get { return GetFieldValue<Boolean?>("showinstructions"); }
			set { this["showinstructions"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? SystemCreated
		{
			get { return GetFieldValue<Boolean?>("systemcreated"); }
			set { this["systemcreated"] = value; }
		}

		/// <summary>
		/// This holds the raw numeric form type. DataFormType exposes the same value as an enum.
		/// IsValidForUpdate rejects this column on update, and ValidateFields requires it to be
		/// positive and defined in DataFormType whenever it changes.
		/// </summary>
		[IgnoreDataMember]
		public int? FormType
		{
			get { return GetFieldValue<int?>("formtype"); }
			set { this["formtype"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? AvailableOffline
		{
			get { return GetFieldValue<Boolean?>("availableoffline"); }
			set { this["availableoffline"] = value; }
		}

		[IgnoreDataMember]
		public Guid? BannerId
		{
			get { return GetGuidValue("bannerid"); }
			set { this["bannerid"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? ShowSummaryDashboard
		{
			get { return GetFieldValue<Boolean?>("showsummarydashboard"); }
			set { this["showsummarydashboard"] = value; }
		}

		[IgnoreDataMember]
		public Guid? BannerFieldId
		{
			get { return GetGuidValue("bannerfieldid"); }
			set { this["bannerfieldid"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? CanBeCustomized
		{
			get { return GetFieldValue<Boolean?>("canbecustomized"); }
			set { this["canbecustomized"] = value; }
		}

		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get { return GetGuidValue("originatingproductid"); }
			set { this["originatingproductid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			get { return GetGuidValue("businessmoduleid"); }
			set { this["businessmoduleid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? LabelId
		{
			get { return GetGuidValue("labelid"); }
			set { this["labelid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? SecurityProfileId
		{
			get { return GetGuidValue("securityprofileid"); }
			set { this["securityprofileid"] = value; }
		}

		/// <summary>
		/// This holds a numeric code. The formatted queries resolve it to text by matching it
		/// against optionsetvalue.numericcode within one fixed option set, and expose that text
		/// through DefaultDisplayModeIdName.
		/// </summary>
		[IgnoreDataMember]
		public int? DefaultDisplayModeId
		{
			get { return GetFieldValue<int?>("defaultdisplaymodeid"); }
			set { this["defaultdisplaymodeid"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? Visible
		{
			get { return GetFieldValue<Boolean?>("visible"); }
			set { this["visible"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? IsRobotDefenceEnabled
		{
			get { return GetFieldValue<Boolean?>("isrobotdefenceenabled"); }
			set { this["isrobotdefenceenabled"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? ShowLabel
		{
			get { return GetFieldValue<Boolean?>("showlabel"); }
			set { this["showlabel"] = value; }
		}

		[IgnoreDataMember]
		public Boolean? Inactive
		{
			get { return GetFieldValue<Boolean?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>
		/// The JSON text columns are hidden from both XML and data contract serialization. They
		/// appear in neither field list, so queries built here do not load them, and they have
		/// change and old-value properties but no ShouldSerialize method.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string NavigationGroupsJson
		{
			get { return GetFieldValue<string>("navigationgroupsjson"); }
			set { this["navigationgroupsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string NavigationSubGroupsJson
		{
			get { return GetFieldValue<string>("navigationsubgroupsjson"); }
			set { this["navigationsubgroupsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string NavigationItemsJson
		{
			get { return GetFieldValue<string>("navigationitemsjson"); }
			set { this["navigationitemsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string NavigationItemPrivilegesJson
		{
			get { return GetFieldValue<string>("navigationitemprivilegesjson"); }
			set { this["navigationitemprivilegesjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string FormEventsJson
		{
			get { return GetFieldValue<string>("formeventsjson"); }
			set { this["formeventsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string FormFieldsJson
		{
			get { return GetFieldValue<string>("formfieldsjson"); }
			set { this["formfieldsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string FormSectionsJson
		{
			get { return GetFieldValue<string>("formsectionsjson"); }
			set { this["formsectionsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string FormTabsJson
		{
			get { return GetFieldValue<string>("formtabsjson"); }
			set { this["formtabsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string FormScriptsJson
		{
			get { return GetFieldValue<string>("formscriptsjson"); }
			set { this["formscriptsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string TabGroupsJson
		{
			get { return GetFieldValue<string>("tabgroupsjson"); }
			set { this["tabgroupsjson"] = value; }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string TabSubGroupsJson
		{
			get { return GetFieldValue<string>("tabsubgroupsjson"); }
			set { this["tabsubgroupsjson"] = value; }
		}

		/// <summary>
		/// Each of these properties asks the base whether the named column has changed.
		/// ValidateFields relies on the Name, BusinessObjectId, LabelId and FormType variants to
		/// decide which rules to apply, so renaming a column key here would silently skip that
		/// rule.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return HasChanged("name"); }
		}

		[XmlIgnore]
		public bool BusinessObjectIdHasChanged
		{
			get { return HasChanged("businessobjectid"); }
		}

		[XmlIgnore]
		public bool InstructionsIdHasChanged
		{
			get { return HasChanged("instructionsid"); }
		}

		[XmlIgnore]
		public bool ShowInstructionsHasChanged
		{
			get { return HasChanged("showinstructions"); }
		}

		[XmlIgnore]
		public bool SystemCreatedHasChanged
		{
			get { return HasChanged("systemcreated"); }
		}

		[XmlIgnore]
		public bool FormTypeHasChanged
		{
			get { return HasChanged("formtype"); }
		}

		[XmlIgnore]
		public bool AvailableOfflineHasChanged
		{
			get { return HasChanged("availableoffline"); }
		}

		[XmlIgnore]
		public bool BannerIdHasChanged
		{
			get { return HasChanged("bannerid"); }
		}

		[XmlIgnore]
		public bool ShowSummaryDashboardHasChanged
		{
			get { return HasChanged("showsummarydashboard"); }
		}

		[XmlIgnore]
		public bool BannerFieldIdHasChanged
		{
			get { return HasChanged("bannerfieldid"); }
		}

		[XmlIgnore]
		public bool CanBeCustomizedHasChanged
		{
			get { return HasChanged("canbecustomized"); }
		}

		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get { return HasChanged("originatingproductid"); }
		}

		[XmlIgnore]
		public bool BusinessModuleIdHasChanged
		{
			get { return HasChanged("businessmoduleid"); }
		}

		[XmlIgnore]
		public bool LabelIdHasChanged
		{
			get { return HasChanged("labelid"); }
		}

		[XmlIgnore]
		public bool SecurityProfileIdHasChanged
		{
			get { return HasChanged("securityprofileid"); }
		}

		[XmlIgnore]
		public bool DefaultDisplayModeIdHasChanged
		{
			get { return HasChanged("defaultdisplaymodeid"); }
		}

		[XmlIgnore]
		public bool VisibleHasChanged
		{
			get { return HasChanged("visible"); }
		}

		[XmlIgnore]
		public bool IsRobotDefenceEnabledHasChanged
		{
			get { return HasChanged("isrobotdefenceenabled"); }
		}

		[XmlIgnore]
		public bool ShowLabelHasChanged
		{
			get { return HasChanged("showlabel"); }
		}

		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		[XmlIgnore]
		public bool NavigationGroupsJsonHasChanged
		{
			get { return HasChanged("navigationgroupsjson"); }
		}

		[XmlIgnore]
		public bool NavigationSubGroupsJsonHasChanged
		{
			get { return HasChanged("navigationsubgroupsjson"); }
		}

		[XmlIgnore]
		public bool NavigationItemsJsonHasChanged
		{
			get { return HasChanged("navigationitemsjson"); }
		}

		[XmlIgnore]
		public bool NavigationItemPrivilegesJsonHasChanged
		{
			get { return HasChanged("navigationitemprivilegesjson"); }
		}

		[XmlIgnore]
		public bool FormEventsJsonHasChanged
		{
			get { return HasChanged("formeventsjson"); }
		}

		[XmlIgnore]
		public bool FormFieldsJsonHasChanged
		{
			get { return HasChanged("formfieldsjson"); }
		}

		[XmlIgnore]
		public bool FormSectionsJsonHasChanged
		{
			get { return HasChanged("formsectionsjson"); }
		}

		[XmlIgnore]
		public bool FormTabsJsonHasChanged
		{
			get { return HasChanged("formtabsjson"); }
		}

		[XmlIgnore]
		public bool FormScriptsJsonHasChanged
		{
			get { return HasChanged("formscriptsjson"); }
		}

		[XmlIgnore]
		public bool TabGroupsJsonHasChanged
		{
			get { return HasChanged("tabgroupsjson"); }
		}

		[XmlIgnore]
		public bool TabSubGroupsJsonHasChanged
		{
			get { return HasChanged("tabsubgroupsjson"); }
		}

		/// <summary>
		/// Each of these properties returns the column's previous value as the base tracks it,
		/// using the same getter family as the current-value property (GetPreviousGuidValue for
		/// Guid columns, GetPreviousFieldValue otherwise). All of them are excluded from XML
		/// output.
		/// </summary>
		[XmlIgnore]
		public string NameOldValue
		{
			get { return GetPreviousFieldValue<string>("name"); }
		}

		[XmlIgnore]
		public Guid? BusinessObjectIdOldValue
		{
			get { return GetPreviousGuidValue("businessobjectid"); }
		}

		[XmlIgnore]
		public Guid? InstructionsIdOldValue
		{
			get { return GetPreviousGuidValue("instructionsid"); }
		}

		[XmlIgnore]
		public Boolean? ShowInstructionsOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("showinstructions"); }
		}

		[XmlIgnore]
		public Boolean? SystemCreatedOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("systemcreated"); }
		}

		[XmlIgnore]
		public int? FormTypeOldValue
		{
			get { return GetPreviousFieldValue<int?>("formtype"); }
		}

		[XmlIgnore]
		public Boolean? AvailableOfflineOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("availableoffline"); }
		}

		[XmlIgnore]
		public Guid? BannerIdOldValue
		{
			get { return GetPreviousGuidValue("bannerid"); }
		}

		[XmlIgnore]
		public Boolean? ShowSummaryDashboardOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("showsummarydashboard"); }
		}

		[XmlIgnore]
		public Guid? BannerFieldIdOldValue
		{
			get { return GetPreviousGuidValue("bannerfieldid"); }
		}

		[XmlIgnore]
		public Boolean? CanBeCustomizedOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("canbecustomized"); }
		}

		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
			get { return GetPreviousGuidValue("originatingproductid"); }
		}

		[XmlIgnore]
		public Guid? BusinessModuleIdOldValue
		{
			get { return GetPreviousGuidValue("businessmoduleid"); }
		}

		[XmlIgnore]
		public Guid? LabelIdOldValue
		{
			get { return GetPreviousGuidValue("labelid"); }
		}

		[XmlIgnore]
		public Guid? SecurityProfileIdOldValue
		{
			get { return GetPreviousGuidValue("securityprofileid"); }
		}

		[XmlIgnore]
		public int? DefaultDisplayModeIdOldValue
		{
			get { return GetPreviousFieldValue<int?>("defaultdisplaymodeid"); }
		}

		[XmlIgnore]
		public Boolean? VisibleOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("visible"); }
		}

		[XmlIgnore]
		public Boolean? IsRobotDefenceEnabledOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("isrobotdefenceenabled"); }
		}

		[XmlIgnore]
		public Boolean? ShowLabelOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("showlabel"); }
		}

		[XmlIgnore]
		public Boolean? InactiveOldValue
		{
			get { return GetPreviousFieldValue<Boolean?>("inactive"); }
		}

		[XmlIgnore]
		public string NavigationGroupsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("navigationgroupsjson"); }
		}

		[XmlIgnore]
		public string NavigationSubGroupsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("navigationsubgroupsjson"); }
		}

		[XmlIgnore]
		public string NavigationItemsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("navigationitemsjson"); }
		}

		[XmlIgnore]
		public string NavigationItemPrivilegesJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("navigationitemprivilegesjson"); }
		}

		[XmlIgnore]
		public string FormEventsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("formeventsjson"); }
		}

		[XmlIgnore]
		public string FormFieldsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("formfieldsjson"); }
		}

		[XmlIgnore]
		public string FormSectionsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("formsectionsjson"); }
		}

		[XmlIgnore]
		public string FormTabsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("formtabsjson"); }
		}

		[XmlIgnore]
		public string FormScriptsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("formscriptsjson"); }
		}

		[XmlIgnore]
		public string TabGroupsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("tabgroupsjson"); }
		}

		[XmlIgnore]
		public string TabSubGroupsJsonOldValue
		{
			get { return GetPreviousFieldValue<string>("tabsubgroupsjson"); }
		}


		/// <summary>
		/// XmlSerializer calls ShouldSerializeX to decide whether to write property X. Each method
		/// here returns HasValue, so a null nullable column is left out of XML rather than written
		/// empty. Name and the JSON strings have no such method.
		/// </summary>
		public bool ShouldSerializeBusinessObjectId()
		{
			return this.BusinessObjectId.HasValue;
		}

		public bool ShouldSerializeInstructionsId()
		{
			return this.InstructionsId.HasValue;
		}

		public bool ShouldSerializeShowInstructions()
		{
			return this.ShowInstructions.HasValue;
		}

		public bool ShouldSerializeSystemCreated()
		{
			return this.SystemCreated.HasValue;
		}

		public bool ShouldSerializeFormType()
		{
			return this.FormType.HasValue;
		}

		public bool ShouldSerializeAvailableOffline()
		{
			return this.AvailableOffline.HasValue;
		}

		public bool ShouldSerializeBannerId()
		{
			return this.BannerId.HasValue;
		}

		public bool ShouldSerializeShowSummaryDashboard()
		{
			return this.ShowSummaryDashboard.HasValue;
		}

		public bool ShouldSerializeBannerFieldId()
		{
			return this.BannerFieldId.HasValue;
		}

		public bool ShouldSerializeCanBeCustomized()
		{
			return this.CanBeCustomized.HasValue;
		}

		public bool ShouldSerializeOriginatingProductId()
		{
			return this.OriginatingProductId.HasValue;
		}

		public bool ShouldSerializeBusinessModuleId()
		{
			return this.BusinessModuleId.HasValue;
		}

		public bool ShouldSerializeLabelId()
		{
			return this.LabelId.HasValue;
		}

		public bool ShouldSerializeSecurityProfileId()
		{
			return this.SecurityProfileId.HasValue;
		}

		public bool ShouldSerializeDefaultDisplayModeId()
		{
			return this.DefaultDisplayModeId.HasValue;
		}

		public bool ShouldSerializeVisible()
		{
			return this.Visible.HasValue;
		}

		public bool ShouldSerializeIsRobotDefenceEnabled()
		{
			return this.IsRobotDefenceEnabled.HasValue;
		}

		public bool ShouldSerializeShowLabel()
		{
			return this.ShowLabel.HasValue;
		}

		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}

		/// <summary>
		/// These hold the display name tied to a lookup column and go through the base
		/// reference-name helpers keyed by the column name. The formatted queries select the joined
		/// text under aliases ending in _cwname, such as bannerid_cwname, for the same columns.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string BannerIdName
		{
			get { return GetReferenceFieldValueName("bannerid"); }
			set { SetReferenceFieldValueName("bannerid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string LabelIdName
		{
			get { return GetReferenceFieldValueName("labelid"); }
			set { SetReferenceFieldValueName("labelid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string BannerFieldIdName
		{
			get { return GetReferenceFieldValueName("bannerfieldid"); }
			set { SetReferenceFieldValueName("bannerfieldid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get { return GetReferenceFieldValueName("originatingproductid"); }
			set { SetReferenceFieldValueName("originatingproductid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string InstructionsIdName
		{
			get { return GetReferenceFieldValueName("instructionsid"); }
			set { SetReferenceFieldValueName("instructionsid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get { return GetReferenceFieldValueName("businessobjectid"); }
			set { SetReferenceFieldValueName("businessobjectid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string SecurityProfileIdName
		{
			get { return GetReferenceFieldValueName("securityprofileid"); }
			set { SetReferenceFieldValueName("securityprofileid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get { return GetReferenceFieldValueName("businessmoduleid"); }
			set { SetReferenceFieldValueName("businessmoduleid", value); }
		}


		/// <summary>
		/// These report whether a lookup's display name has changed, separately from its id.
		/// ValidateFields uses LabelIdNameHasChanged, so a label supplied only by name still
		/// triggers the label check.
		/// </summary>
		[XmlIgnore]
		public bool BannerIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("bannerid"); }
		}

		[XmlIgnore]
		public bool LabelIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("labelid"); }
		}

		[XmlIgnore]
		public bool BannerFieldIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("bannerfieldid"); }
		}

		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("originatingproductid"); }
		}

		[XmlIgnore]
		public bool InstructionsIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("instructionsid"); }
		}

		[XmlIgnore]
		public bool BusinessObjectIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessobjectid"); }
		}

		[XmlIgnore]
		public bool SecurityProfileIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("securityprofileid"); }
		}

		[XmlIgnore]
		public bool BusinessModuleIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("businessmoduleid"); }
		}


		/// <summary>
		/// These return the lookup display name that was held before the latest change, using the
		/// base helper keyed by the column name. All of them are excluded from XML output.
		/// </summary>
		[XmlIgnore]
		public string BannerIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("bannerid"); }
		}

		[XmlIgnore]
		public string LabelIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("labelid"); }
		}

		[XmlIgnore]
		public string BannerFieldIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("bannerfieldid"); }
		}

		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("originatingproductid"); }
		}

		[XmlIgnore]
		public string InstructionsIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("instructionsid"); }
		}

		[XmlIgnore]
		public string BusinessObjectIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("businessobjectid"); }
		}

		[XmlIgnore]
		public string SecurityProfileIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("securityprofileid"); }
		}

		[XmlIgnore]
		public string BusinessModuleIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("businessmoduleid"); }
		}


		/// <summary>
		/// These are option-set columns rather than Guid lookups, but they reuse the same
		/// reference-name helpers. Their text comes from the optionsetvalue joins as
		/// defaultdisplaymodeid_cwname and formtype_cwname.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string DefaultDisplayModeIdName
		{
			get { return GetReferenceFieldValueName("defaultdisplaymodeid"); }
			set { SetReferenceFieldValueName("defaultdisplaymodeid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string FormTypeName
		{
			get { return GetReferenceFieldValueName("formtype"); }
			set { SetReferenceFieldValueName("formtype", value); }
		}

		#endregion
		#region Class Methods

		/// <summary>
		/// This builds a single-row query. It always selects the GetFields columns and filters on
		/// the key. When includeFormattedData is true, it adds the audit columns and the joined
		/// display text. Every join is a LeftJoin, so a row whose lookup is null or points nowhere
		/// is still returned, with null text.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			if (includeFormattedData)
			{
				// The formatted path widens the selection to GetAllFields, because the createdby
				// and modifiedby joins below need those audit columns selected on this table.
				query.AddThisTableFields(GetAllFields());
				// Each DataField reads a column from the joined table named by the second argument
				// and returns it under the third. For example, "name" from the join aliased
				// dataformbannerbannerid comes back as bannerid_cwname. Every alias used here must
				// match the alias given to its AddThisTableRelationship call further down.
				query.Fields.Add(new DataField("name", "dataformbannerbannerid", "bannerid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldbannerfieldid", "bannerfieldid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringinstructionsid", "instructionsid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				// systemuser and localizedstring are each joined twice under distinct aliases.
				// This lets createdby and modifiedby, and labelid and instructionsid, resolve to
				// different rows independently. Reusing one alias would tie each pair to a single
				// joined row.
				query.AddThisTableRelationship("dataformbanner", "dataformbannerid", "bannerid", JoinOperator.LeftJoin, "dataformbannerbannerid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "bannerfieldid", JoinOperator.LeftJoin, "businessobjectfieldbannerfieldid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "instructionsid", JoinOperator.LeftJoin, "localizedstringinstructionsid", false);
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
				query.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid", false);
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
				query.Fields.Add(new DataField("text", "optionsetvaluedefaultdisplaymodeid", "defaultdisplaymodeid_cwname"));
				// The optionsetvalue join is restricted to one fixed option set id and then
				// matched on numericcode against this table's integer column. The two option-set
				// joins use different ids and aliases, so the same code in each set resolves to
				// its own text.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedefaultdisplaymodeid", "optionsetid", JoinOperator.LeftJoin, new Guid("691d2d4b-5b97-4a49-a9ba-b53833e12d21"), false)
					.AddFieldJoin("numericcode", DatabaseTableName, "defaultdisplaymodeid");
				query.Fields.Add(new DataField("text", "optionsetvalueformtype", "formtype_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueformtype", "optionsetid", JoinOperator.LeftJoin, new Guid("720ad54c-fcab-40f1-8f83-f76dd275505d"), false)
					.AddFieldJoin("numericcode", DatabaseTableName, "formtype");
			}
                
			// The outer filter is an And group, and this key condition is the only condition in
			// it, so at most one row matches.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return query;
		}

		/// <summary>
		/// This returns a bare query: GetFields columns, the key name, and an empty And filter.
		/// Unlike the internal overload below, it adds no inactive filter, no ordering and no
		/// joins.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			return query;
		}

		/// <summary>
		/// This builds the list query for a RetrieveMultipleRequest. It selects GetAllFields,
		/// always keeps only rows whose inactive column is false, and then layers on formatted
		/// joins, ordering, paging, search and parent filters from the request, in that order.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields());
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			query.Filter = new DataFilter(LogicalOperator.And);

			// For DataForms only show Inactive = false.
			query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			// A null IncludeFormattedData counts as false. The joins below mirror
			// RetriveByIdQuery, except that the audit columns are already selected through
			// GetAllFields.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("name", "dataformbannerbannerid", "bannerid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringlabelid", "labelid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldbannerfieldid", "bannerfieldid_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringinstructionsid", "instructionsid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.Fields.Add(new DataField("name", "securityprofilesecurityprofileid", "securityprofileid_cwname"));
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.AddThisTableRelationship("dataformbanner", "dataformbannerid", "bannerid", JoinOperator.LeftJoin, "dataformbannerbannerid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "labelid", JoinOperator.LeftJoin, "localizedstringlabelid", false);
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "bannerfieldid", JoinOperator.LeftJoin, "businessobjectfieldbannerfieldid", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
				query.AddThisTableRelationship("localizedstring", "localizedstringid", "instructionsid", JoinOperator.LeftJoin, "localizedstringinstructionsid", false);
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
				query.AddThisTableRelationship("securityprofile", "securityprofileid", "securityprofileid", JoinOperator.LeftJoin, "securityprofilesecurityprofileid", false);
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
				query.Fields.Add(new DataField("text", "optionsetvaluedefaultdisplaymodeid", "defaultdisplaymodeid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluedefaultdisplaymodeid", "optionsetid", JoinOperator.LeftJoin, new Guid("691d2d4b-5b97-4a49-a9ba-b53833e12d21"), false)
					.AddFieldJoin("numericcode", DatabaseTableName, "defaultdisplaymodeid");
				query.Fields.Add(new DataField("text", "optionsetvalueformtype", "formtype_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueformtype", "optionsetid", JoinOperator.LeftJoin, new Guid("720ad54c-fcab-40f1-8f83-f76dd275505d"), false)
					.AddFieldJoin("numericcode", DatabaseTableName, "formtype");
			}
                
			// Rows are sorted by name by default. If the request supplies SortOptions, the Orders
			// list is cleared and replaced, so the name order disappears. In either case the key
			// is appended last as a tie-breaker. For example, with SortOptions of formtype
			// descending, the final order is formtype descending, then dataformid ascending.
			query.AddThisTableOrder("name", SortOrder.Ascending);

			// When UsePaging is true, both PageNumber and RecordsPerPage must have values, because
			// .Value throws InvalidOperationException on a null Nullable.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}

			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

			// The search adds a nested Or group holding one BeginsWith condition on Name. Because
			// that group sits inside the outer And filter, matches must still pass the inactive
			// filter and any parent condition.
			if (request.SearchBy.IsNotEmpty())
			{
				query.Filter.AddFilter(LogicalOperator.Or)
				            .AddCondition(query.TableAlias, "Name", ConditionOperatorType.BeginsWith, request.SearchBy);
			}

			// A caller-named parent column is checked with ThrowIfInvalidDatabaseObjectName before
			// it is used as a column name. If only ParentId is given, it filters on
			// BusinessObjectId. If a field name is given without ParentId, no parent filter is
			// added.
			if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
			{
				ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
				query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
			}
			else if (request.ParentId.HasValue)
			{
				query.AddThisTableCondition("BusinessObjectId", ConditionOperatorType.Equal, request.ParentId.Value);
			}

			return query;
		}

		/// <summary>
		/// Name may be at most 100 characters. ValidateFields calls this on every create and
		/// update, whether or not Name has changed.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 100);
		}

		#endregion
		#region Serialization

		/// <summary>
		/// The data contract serializer creates objects without running their constructors. This
		/// hook therefore sets the base table and key names that the constructor would otherwise
		/// have passed, before any member data is read.
		/// </summary>
		[OnDeserializing]
		void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#endregion
		#region Class Method Overrides

		/// <summary>
		/// Columns in this list can never be updated. The comparison ignores case, so "FormType" is
		/// refused just like "formtype". Every other column is decided by the base rule.
		/// </summary>
		internal override bool IsValidForUpdate(string field)
		{
			string[] invalidFieldUpdates = new string[]
			{
				"businessobjectid",
				"formtype"
			};

			if (invalidFieldUpdates.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
				return false;

			return base.IsValidForUpdate(field);
		}

		/// <summary>
		/// The base validation runs first, and then the field rules with createMode set to true,
		/// which forces the label check even when the label has not changed.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			ValidateFields(true);
		}

		/// <summary>
		/// On update the label is checked only if its id or name has changed, because createMode is
		/// false here.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			ValidateFields(false);
		}

		/// <summary>
		/// Most rules fire only for columns reported as changed, so an unchanged invalid value is
		/// not rechecked. The exceptions are the label in create mode and the Name length check,
		/// which always runs.
		/// </summary>
		private void ValidateFields(bool createMode)
		{
			if (BusinessObjectIdHasChanged)
			{
				ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObjectId", "Validation");
			}

			// Either an id or a display name satisfies the label rule. If LabelId is null but
			// LabelIdName is not empty, validation passes. If both are missing, ThrowIfEmpty
			// raises a validation error for "Label".
			if (LabelIdHasChanged || LabelIdNameHasChanged || createMode)
			{
				// In create mode the actual value of Label might be empty therefore we need to check it's Name.
				if (!LabelId.HasValue)
				{
					ParameterHandler.ThrowIfEmpty(LabelIdName, "Label", "Validation");
				}
			}

			if (NameHasChanged)
			{
				ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
			}

			// A changed form type must pass two checks: it must be positive, and it must be a
			// value defined in the DataFormType enum. A value of 0 fails the first check, and a
			// positive code with no matching enum member fails the second.
			if (FormTypeHasChanged)
			{
				ParameterHandler.ThrowIfNotPositive(FormType, "FormType", "Validation");
				ParameterHandler.ThrowIfInValidEnumValue(this.FormType, "FormType", "Validation", typeof(DataFormType));
			}
			
			// This runs last on both create and update, after the change-driven checks.
			ValidateMaxLength();
		}

		#endregion
		#region Other Calculated Fields

		/// <summary>
		/// This is the enum view of FormType and the only DataMember declared here. The getter
		/// casts the stored integer directly and returns Unknown when FormType is null. The setter
		/// ignores Unknown, so assigning Unknown (including during deserialization) leaves FormType
		/// as it was instead of clearing it.
		/// </summary>
		[DataMember]
		public DataFormType DataFormType
		{
			get
			{
				if (FormType.HasValue) return (DataFormType) FormType.Value;
				return DataFormType.Unknown;
			}
			set
			{
				if (value != DataFormType.Unknown)
					FormType = (int) value;
			}
		}

		#endregion
	}
}
