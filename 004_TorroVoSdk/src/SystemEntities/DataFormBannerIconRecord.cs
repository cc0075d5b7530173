using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities {
	/// <summary>
	/// An entity that represents the data form banner icon system business object, the icon displayed in the form banner
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class DataFormBannerIconRecord : BusinessData {
		/// <summary>
		/// The name of the database table in which business objects are stored
		/// </summary>
		public const string DatabaseTableName = "dataformbannericon";

		/// <summary>
		/// The name of the database table field holding the primary key for business objects
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataformbannericonid";

		/// <summary>
		/// Narrow column set read for a plain retrieve by id; RetriveMultipleQuery also builds from
		/// this list, so a column left out here is never loaded on those paths.
		/// </summary>
		private string[] GetFields() {
			return new string[] {
				DataFormBannerIconRecord.DatabasePrimaryKeyName
				,"businessmoduleid"
				,"dataformbannerid"
				,"description"
				,"displayorder"
				,"fieldlogicalname"
				,"icon"
				,"inactive"
				,"name"
				,"resulttypeid"
				,"tooltipid"
				,"validforexport"
				,"visible"
				,"xmlconfigurationid"
			};
		}

		/// <summary>
		/// Full column set, including audit and import columns, used by RetrieveMultipleQuery and
		/// by retrieve by id when formatted data is requested; the columns that also appear in
		/// GetFields are handed to AddThisTableFields a second time.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] {
				"businessmoduleid"
				,"createdby"
				,"createdon"
				,DataFormBannerIconRecord.DatabasePrimaryKeyName
				,"dataformbannerid"
				,"description"
				,"displayorder"
				,"fieldlogicalname"
				,"icon"
				,"importcreatesequence"
				,"importupdatesequence"
				,"inactive"
				,"legacyid"
				,"modifiedby"
				,"modifiedon"
				,"name"
				,"resulttypeid"
				,"tooltipid"
				,"validforexport"
				,"visible"
				,"xmlconfigurationid"
			};
		}

		/// <summary>
		/// Creates a new entity that represents the data form banner icon system business object, the icon displayed in the form banner
		/// </summary>
		public DataFormBannerIconRecord() : base(DataFormBannerIconRecord.DatabaseTableName, DataFormBannerIconRecord.DatabasePrimaryKeyName) {
		}

		#region Fields
		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? Inactive {
			get {
				// Every field property reads and writes through the base class indexer under its
				// lowercase column name, so renaming a property has no effect on storage, but
				// changing the string does.
				return this.GetFieldValue<bool?>("inactive");
			}
			set {
				this["inactive"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? ValidForExport {
			get {
				return this.GetFieldValue<bool?>("validforexport");
			}
			set {
				this["validforexport"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? DataFormBannerId {
			get {
				// Guid columns go through GetGuidValue rather than GetFieldValue.
				return this.GetGuidValue("dataformbannerid");
			}
			set {
				this["dataformbannerid"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string Description {
			get {
				return this.GetFieldValue<string>("description");
			}
			set {
				this["description"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? Visible {
			get {
				return this.GetFieldValue<bool?>("visible");
			}
			set {
				this["visible"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? Icon {
			get {
				return this.GetGuidValue("icon");
			}
			set {
				this["icon"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? TooltipId {
			get {
				return this.GetGuidValue("tooltipid");
			}
			set {
				this["tooltipid"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? XMLConfigurationId {
			get {
				return this.GetGuidValue("xmlconfigurationid");
			}
			set {
				this["xmlconfigurationid"] = value;
			}
		}

		/// <summary>
		/// The logical name for the field that may be mapped to this banner icon
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string FieldLogicalName {
			get {
				return this.GetFieldValue<string>("fieldlogicalname");
			}
			set {
				this["fieldlogicalname"] = value;
			}
		}

		/// <summary>
		/// Indicates the type of value associated with the banner icon
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? ResultTypeId {
			get {
				return this.GetFieldValue<int?>("resulttypeid");
			}
			set {
				this["resulttypeid"] = value;
			}
		}

		/// <summary>
		/// For those banner icons that can be mapped to a database field, this will indicate the name of the field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string Name {
			get {
				return this.GetFieldValue<string>("name");
			}
			set {
				this["name"] = value;
			}
		}

		/// <summary>
		/// Indicates the order that banner icons should be displayed
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public int? DisplayOrder {
			get {
				return this.GetFieldValue<int?>("displayorder");
			}
			set {
				this["displayorder"] = value;
			}
		}

		/// <summary>
		/// The business module that the icon is associated with
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? BusinessModuleId {
			get {
				return this.GetGuidValue("businessmoduleid");
			}
			set {
				this["businessmoduleid"] = value;
			}
		}

		#endregion

		#region Field Changed Logic
		/// <summary>
		/// Indicates if the Inactive field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool InactiveHasChanged {
			get {
				return this.HasChanged("inactive");
			}
		}

		/// <summary>
		/// Indicates if the ValidForExport field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool ValidForExportHasChanged {
			get {
				return this.HasChanged("validforexport");
			}
		}

		/// <summary>
		/// Indicates if the DataFormBannerId field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool DataFormBannerIdHasChanged {
			get {
				return this.HasChanged("dataformbannerid");
			}
		}

		/// <summary>
		/// Indicates if the Description field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool DescriptionHasChanged {
			get {
				return this.HasChanged("description");
			}
		}

		/// <summary>
		/// Indicates if the Visible field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool VisibleHasChanged {
			get {
				return this.HasChanged("visible");
			}
		}

		/// <summary>
		/// Indicates if the Icon field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool IconHasChanged {
			get {
				return this.HasChanged("icon");
			}
		}

		/// <summary>
		/// Indicates if the TooltipId field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool TooltipIdHasChanged {
			get {
				return this.HasChanged("tooltipid");
			}
		}

		/// <summary>
		/// Indicates if the XMLConfigurationId field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool XMLConfigurationIdHasChanged {
			get {
				return this.HasChanged("xmlconfigurationid");
			}
		}

		/// <summary>
		/// Indicates if the FieldLogicalName field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool FieldLogicalNameHasChanged {
			get {
				return this.HasChanged("fieldlogicalname");
			}
		}

		/// <summary>
		/// Indicates if the ResultTypeId field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool ResultTypeIdHasChanged {
			get {
				return this.HasChanged("resulttypeid");
			}
		}

		/// <summary>
		/// Indicates if the Name field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool NameHasChanged {
			get {
				return this.HasChanged("name");
			}
		}

		/// <summary>
		/// Indicates if the DisplayOrder field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool DisplayOrderHasChanged {
			get {
				return this.HasChanged("displayorder");
			}
		}

		/// <summary>
		/// Indicates if the BusinessModuleId field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool BusinessModuleIdHasChanged {
			get {
				return this.HasChanged("businessmoduleid");
			}
		}

		#endregion

		#region Field Original Value Logic
		/// <summary>
		/// Indicates the original value of the Inactive field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<bool> InactiveOldValue {
			get {
				return this.GetPreviousFieldValue<bool?>("inactive");
			}
		}

		/// <summary>
		/// Indicates the original value of the ValidForExport field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<bool> ValidForExportOldValue {
			get {
				return this.GetPreviousFieldValue<bool?>("validforexport");
			}
		}

		/// <summary>
		/// Indicates the original value of the DataFormBannerId field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<Guid> DataFormBannerIdOldValue {
			get {
				return this.GetPreviousGuidValue("dataformbannerid");
			}
		}

		/// <summary>
		/// Indicates the original value of the Description field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string DescriptionOldValue {
			get {
				return this.GetPreviousFieldValue<string>("description");
			}
		}

		/// <summary>
		/// Indicates the original value of the Visible field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<bool> VisibleOldValue {
			get {
				return this.GetPreviousFieldValue<bool?>("visible");
			}
		}

		/// <summary>
		/// Indicates the original value of the Icon field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<Guid> IconOldValue {
			get {
				return this.GetPreviousGuidValue("icon");
			}
		}

		/// <summary>
		/// Indicates the original value of the TooltipId field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<Guid> TooltipIdOldValue {
			get {
				return this.GetPreviousGuidValue("tooltipid");
			}
		}

		/// <summary>
		/// Indicates the original value of the XMLConfigurationId field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<Guid> XMLConfigurationIdOldValue {
			get {
				return this.GetPreviousGuidValue("xmlconfigurationid");
			}
		}

		/// <summary>
		/// Indicates the original value of the FieldLogicalName field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string FieldLogicalNameOldValue {
			get {
				return this.GetPreviousFieldValue<string>("fieldlogicalname");
			}
		}

		/// <summary>
		/// Indicates the original value of the ResultTypeId field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<int> ResultTypeIdOldValue {
			get {
				return this.GetPreviousFieldValue<int?>("resulttypeid");
			}
		}

		/// <summary>
		/// Indicates the original value of the Name field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string NameOldValue {
			get {
				return this.GetPreviousFieldValue<string>("name");
			}
		}

		/// <summary>
		/// Indicates the original value of the DisplayOrder field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<int> DisplayOrderOldValue {
			get {
				return this.GetPreviousFieldValue<int?>("displayorder");
			}
		}

		/// <summary>
		/// Indicates the original value of the BusinessModuleId field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<Guid> BusinessModuleIdOldValue {
			get {
				return this.GetPreviousGuidValue("businessmoduleid");
			}
		}

		#endregion

		#region Field Serialization Logic
		/// <summary>
		/// Indicates if the Inactive property should be serialized
		/// </summary>
		public bool ShouldSerializeInactive() {
			// Each ShouldSerialize method returns false while its value is null, so a null field
			// is left out of XML output.
			return this.Inactive.HasValue;
		}

		/// <summary>
		/// Indicates if the ValidForExport property should be serialized
		/// </summary>
		public bool ShouldSerializeValidForExport() {
			return this.ValidForExport.HasValue;
		}

		/// <summary>
		/// Indicates if the DataFormBannerId property should be serialized
		/// </summary>
		public bool ShouldSerializeDataFormBannerId() {
			return this.DataFormBannerId.HasValue;
		}

		/// <summary>
		/// Indicates if the Visible property should be serialized
		/// </summary>
		public bool ShouldSerializeVisible() {
			return this.Visible.HasValue;
		}

		/// <summary>
		/// Indicates if the Icon property should be serialized
		/// </summary>
		public bool ShouldSerializeIcon() {
			return this.Icon.HasValue;
		}

		/// <summary>
		/// Indicates if the TooltipId property should be serialized
		/// </summary>
		public bool ShouldSerializeTooltipId() {
			return this.TooltipId.HasValue;
		}

		/// <summary>
		/// Indicates if the XMLConfigurationId property should be serialized
		/// </summary>
		public bool ShouldSerializeXMLConfigurationId() {
			return this.XMLConfigurationId.HasValue;
		}

		/// <summary>
		/// Indicates if the ResultTypeId property should be serialized
		/// </summary>
		public bool ShouldSerializeResultTypeId() {
			return this.ResultTypeId.HasValue;
		}

		/// <summary>
		/// Indicates if the DisplayOrder property should be serialized
		/// </summary>
		public bool ShouldSerializeDisplayOrder() {
			return this.DisplayOrder.HasValue;
		}

		/// <summary>
		/// Indicates if the BusinessModuleId property should be serialized
		/// </summary>
		public bool ShouldSerializeBusinessModuleId() {
			return this.BusinessModuleId.HasValue;
		}

		#endregion

		#region Reference fields Logic (Name)
		/// <summary>
		/// Stores the formatted value of the DataFormBannerId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataFormBannerIdName {
			get {
				// Display names of the referenced records are stored apart from the ids; they are
				// only filled when a query asked for the _cwname columns.
				return this.GetReferenceFieldValueName("dataformbannerid");
			}
			set {
				this.SetReferenceFieldValueName("dataformbannerid", value);
			}
		}

		/// <summary>
		/// Stores the formatted value of the TooltipId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string TooltipIdName {
			get {
				return this.GetReferenceFieldValueName("tooltipid");
			}
			set {
				this.SetReferenceFieldValueName("tooltipid", value);
			}
		}

		/// <summary>
		/// Stores the formatted value of the XMLConfigurationId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string XMLConfigurationIdName {
			get {
				return this.GetReferenceFieldValueName("xmlconfigurationid");
			}
			set {
				this.SetReferenceFieldValueName("xmlconfigurationid", value);
			}
		}

		/// <summary>
		/// Stores the formatted value of the BusinessModuleId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string BusinessModuleIdName {
			get {
				return this.GetReferenceFieldValueName("businessmoduleid");
			}
			set {
				this.SetReferenceFieldValueName("businessmoduleid", value);
			}
		}

		/// <summary>
		/// Indicates if the DataFormBannerIdName field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool DataFormBannerIdNameHasChanged {
			get {
				return this.HasReferenceFieldValueNameChanged("dataformbannerid");
			}
		}

		/// <summary>
		/// Indicates if the TooltipIdName field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool TooltipIdNameHasChanged {
			get {
				return this.HasReferenceFieldValueNameChanged("tooltipid");
			}
		}

		/// <summary>
		/// Indicates if the XMLConfigurationIdName field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool XMLConfigurationIdNameHasChanged {
			get {
				return this.HasReferenceFieldValueNameChanged("xmlconfigurationid");
			}
		}

		/// <summary>
		/// Indicates if the BusinessModuleIdName field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool BusinessModuleIdNameHasChanged {
			get {
				return this.HasReferenceFieldValueNameChanged("businessmoduleid");
			}
		}

		/// <summary>
		/// Stores the original formatted value of the DataFormBannerId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string DataFormBannerIdNameOldValue {
			get {
				return this.GetPreviousReferenceFieldValueName("dataformbannerid");
			}
		}

		/// <summary>
		/// Stores the original formatted value of the TooltipId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string TooltipIdNameOldValue {
			get {
				return this.GetPreviousReferenceFieldValueName("tooltipid");
			}
		}

		/// <summary>
		/// Stores the original formatted value of the XMLConfigurationId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string XMLConfigurationIdNameOldValue {
			get {
				return this.GetPreviousReferenceFieldValueName("xmlconfigurationid");
			}
		}

		/// <summary>
		/// Stores the original formatted value of the BusinessModuleId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string BusinessModuleIdNameOldValue {
			get {
				return this.GetPreviousReferenceFieldValueName("businessmoduleid");
			}
		}

		#endregion

		/// <summary>
		/// Creates a query definition used for a retrieve by id operation
		/// </summary>
		/// <param name="id">The id of the data form banner icon to retrieve</param>
		public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			//create a query that will be used to retrieve the data form banner icon
			TorroVo.Sdk.Query.DataQuery result = new TorroVo.Sdk.Query.DataQuery(DataFormBannerIconRecord.DatabaseTableName, this.GetFields()) { 
				PrimaryKeyName = DataFormBannerIconRecord.DatabasePrimaryKeyName
				,Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			//include formatted data if needed
			if (includeFormattedData) {
				//add all fields
				result.AddThisTableFields(this.GetAllFields());

				//add formatted value fields
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "dataformbannerdataformbannerid", "dataformbannerid_cwname"));
				// The tooltip's display text is taken from the joined localized string's
				// simpletext column rather than a name column, and it lands in the
				// tooltipid_cwname alias.
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));

				//add relationships to retrieve formatted values
				result.AddThisTableRelationship("dataformbanner", "dataformbannerid", "dataformbannerid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "dataformbannerdataformbannerid", false);
				// The tooltip joins on localizedstringid, so each alias here must match the table
				// alias used by the tooltipid_cwname field above.
				result.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "localizedstringtooltipid", false);
				result.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
			}

			//add the primary key condition and return the query
			result.AddThisTableCondition(DataFormBannerIconRecord.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			// The id condition is added after the optional joins, so it applies to the icon table
			// whether or not formatted data was requested.
			return result;
		}

		/// <summary>
		/// Creates a query definition used for a retrieve multiple operation
		/// </summary>
		public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery() {
			// Bare query on the narrow column set, with an empty And filter, no active-record
			// condition and no sort; callers add their own.
			return new TorroVo.Sdk.Query.DataQuery(DataFormBannerIconRecord.DatabaseTableName, this.GetFields()) { 
				PrimaryKeyName = DataFormBannerIconRecord.DatabasePrimaryKeyName
				,Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};
		}

		/// <summary>
		/// Creates the query for the RetrieveMultiple data service method
		/// </summary>
		/// <param name="request">The RetrieveMultipleRequest definition used on the data service call</param>
		internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request) {
			//create the query to use
			TorroVo.Sdk.Query.DataQuery result = new TorroVo.Sdk.Query.DataQuery(DataFormBannerIconRecord.DatabaseTableName, this.GetAllFields()) { 
				PrimaryKeyName = DataFormBannerIconRecord.DatabasePrimaryKeyName
				,Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			//add criteria to return active records
			result.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);

			//check if formatted values need to be returned with the data
			if(request.IncludeFormattedData.GetValueOrDefault()) {
				//add formatted value fields
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "dataformbannerdataformbannerid", "dataformbannerid_cwname"));
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("simpletext", "localizedstringtooltipid", "tooltipid_cwname"));
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));

				//add relationships to retrieve formatted values
				result.AddThisTableRelationship("dataformbanner", "dataformbannerid", "dataformbannerid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "dataformbannerdataformbannerid", false);
				result.AddThisTableRelationship("localizedstring", "localizedstringid", "tooltipid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "localizedstringtooltipid", false);
				result.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
			}

			//check if paging is being used
			if (request.UsePaging) {
				//set up paging
				result.PageNumber = request.PageNumber.Value;
				result.RecordsPerPage = request.RecordsPerPage.Value;
			}

			//check if sorting is being used
			if(request.SortOptions != null && request.SortOptions.Count > 0) {
				//clear currently defined sort since this will override
				result.Orders.Clear();

				//add sort definition
				result.Orders.AddRange(request.SortOptions);
			}

			//add the primary key as an additional sort for backward compatibility
			result.AddThisTableOrder(result.PrimaryKeyName);

			//return the query
			return result;
		}

		/// <summary>
		/// Called before the object is deserialized to set basic properties
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext c) {
			//reset the supporting properties
			this.BusinessObjectName = DataFormBannerIconRecord.DatabaseTableName;
			this.PrimaryKeyName = DataFormBannerIconRecord.DatabasePrimaryKeyName;
		}
	}
}
