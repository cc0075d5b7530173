using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities {
	/// <summary>
	/// An entity that represents the data form banner system business object, the data banner displayed at the top of a form
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class DataFormBannerRecord : BusinessData {
		/// <summary>
		/// The name of the database table in which business objects are stored
		/// </summary>
		public const string DatabaseTableName = "dataformbanner";

		/// <summary>
		/// The name of the database table field holding the primary key for business objects
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataformbannerid";

		/// <summary>
		/// Narrow column set for a plain retrieve by id and for RetriveMultipleQuery; iconsjson is
		/// in neither list, so IconsJson stays empty after any of the retrieves built here.
		/// </summary>
		private string[] GetFields() {
			return new string[] {
				DataFormBannerRecord.DatabasePrimaryKeyName
				,"bannerdefinition"
				,"dataquerydefinition"
				,"inactive"
				,"mobilebannerdefinition"
				,"name"
				,"originatingproductid"
				,"validforexport"
			};
		}

		/// <summary>
		/// Full column set for RetrieveMultipleQuery and for retrieve by id when formatted data is
		/// requested.
		/// </summary>
		private string[] GetAllFields() {
			return new string[] {
				"bannerdefinition"
				,"createdby"
				,"createdon"
				,DataFormBannerRecord.DatabasePrimaryKeyName
				,"dataquerydefinition"
				,"importcreatesequence"
				,"importupdatesequence"
				,"inactive"
				,"legacyid"
				,"mobilebannerdefinition"
				,"modifiedby"
				,"modifiedon"
				,"name"
				,"originatingproductid"
				,"validforexport"
			};
		}

		/// <summary>
		/// Creates a new entity that represents the data form banner system business object, the data banner displayed at the top of a form
		/// </summary>
		public DataFormBannerRecord() : base(DataFormBannerRecord.DatabaseTableName, DataFormBannerRecord.DatabasePrimaryKeyName) {
		}

		#region Fields
		/// <summary>
		/// The name of the data banner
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
		/// The icons/label/grand total currency value/relative date which will be displayed on banner
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string BannerDefinition {
			get {
				return this.GetFieldValue<string>("bannerdefinition");
			}
			set {
				this["bannerdefinition"] = value;
			}
		}

		/// <summary>
		/// System field
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string DataQueryDefinition {
			get {
				return this.GetFieldValue<string>("dataquerydefinition");
			}
			set {
				this["dataquerydefinition"] = value;
			}
		}

		/// <summary>
		/// The product that originated the data banner
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public Guid? OriginatingProductId {
			get {
				return this.GetGuidValue("originatingproductid");
			}
			set {
				this["originatingproductid"] = value;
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
		/// The icons/label/grand total currency value/relative date which will be displayed on banner for apx mode, it is usefull when web mode layout is not suitable to disply on apx mode layout
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public string mobilebannerdefinition {
			get {
				return this.GetFieldValue<string>("mobilebannerdefinition");
			}
			set {
				this["mobilebannerdefinition"] = value;
			}
		}

		/// <summary>
		/// Indicates that the record is inactive and should not be used for any purpose
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool? Inactive {
			get {
				return this.GetFieldValue<bool?>("inactive");
			}
			set {
				this["inactive"] = value;
			}
		}

		/// <summary>
		/// Stores the json string value of the IconsJson field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string IconsJson {
			// IconsJson is excluded from both XML and data contract serialization.
			get {
				return this.GetFieldValue<string>("iconsjson");
			}
			set {
				this["iconsjson"] = value;
			}
		}

		#endregion

		#region Field Changed Logic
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
		/// Indicates if the BannerDefinition field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool BannerDefinitionHasChanged {
			get {
				return this.HasChanged("bannerdefinition");
			}
		}

		/// <summary>
		/// Indicates if the DataQueryDefinition field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool DataQueryDefinitionHasChanged {
			get {
				return this.HasChanged("dataquerydefinition");
			}
		}

		/// <summary>
		/// Indicates if the OriginatingProductId field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool OriginatingProductIdHasChanged {
			get {
				return this.HasChanged("originatingproductid");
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
		/// Indicates if the mobilebannerdefinition field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool mobilebannerdefinitionHasChanged {
			get {
				return this.HasChanged("mobilebannerdefinition");
			}
		}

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
		/// Indicates if the IconsJson field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool IconsJsonHasChanged {
			get {
				return this.HasChanged("iconsjson");
			}
		}

		#endregion

		#region Field Original Value Logic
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
		/// Indicates the original value of the BannerDefinition field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string BannerDefinitionOldValue {
			get {
				return this.GetPreviousFieldValue<string>("bannerdefinition");
			}
		}

		/// <summary>
		/// Indicates the original value of the DataQueryDefinition field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string DataQueryDefinitionOldValue {
			get {
				return this.GetPreviousFieldValue<string>("dataquerydefinition");
			}
		}

		/// <summary>
		/// Indicates the original value of the OriginatingProductId field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<Guid> OriginatingProductIdOldValue {
			get {
				return this.GetPreviousGuidValue("originatingproductid");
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
		/// Indicates the original value of the mobilebannerdefinition field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string mobilebannerdefinitionOldValue {
			get {
				return this.GetPreviousFieldValue<string>("mobilebannerdefinition");
			}
		}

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
		/// Stores the json string original value of the IconsJson field
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string IconsJsonOldValue {
			get {
				return this.GetPreviousFieldValue<string>("iconsjson");
			}
		}

		#endregion

		#region Field Serialization Logic
		/// <summary>
		/// Indicates if the OriginatingProductId property should be serialized
		/// </summary>
		public bool ShouldSerializeOriginatingProductId() {
			return this.OriginatingProductId.HasValue;
		}

		/// <summary>
		/// Indicates if the ValidForExport property should be serialized
		/// </summary>
		public bool ShouldSerializeValidForExport() {
			return this.ValidForExport.HasValue;
		}

		/// <summary>
		/// Indicates if the Inactive property should be serialized
		/// </summary>
		public bool ShouldSerializeInactive() {
			return this.Inactive.HasValue;
		}

		#endregion

		#region Reference fields Logic (Name)
		/// <summary>
		/// Stores the formatted value of the OriginatingProductId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.Runtime.Serialization.IgnoreDataMember]
		public string OriginatingProductIdName {
			get {
				return this.GetReferenceFieldValueName("originatingproductid");
			}
			set {
				this.SetReferenceFieldValueName("originatingproductid", value);
			}
		}

		/// <summary>
		/// Indicates if the OriginatingProductIdName field has changed
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool OriginatingProductIdNameHasChanged {
			get {
				return this.HasReferenceFieldValueNameChanged("originatingproductid");
			}
		}

		/// <summary>
		/// Stores the original formatted value of the OriginatingProductId field representing the Name of the record being referenced
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string OriginatingProductIdNameOldValue {
			get {
				return this.GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}

		#endregion

		/// <summary>
		/// Creates a query definition used for a retrieve by id operation
		/// </summary>
		/// <param name="id">The id of the data form banner to retrieve</param>
		public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
			//create a query that will be used to retrieve the data form banner
			TorroVo.Sdk.Query.DataQuery result = new TorroVo.Sdk.Query.DataQuery(DataFormBannerRecord.DatabaseTableName, this.GetFields()) { 
				PrimaryKeyName = DataFormBannerRecord.DatabasePrimaryKeyName
				,Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			//include formatted data if needed
			if (includeFormattedData) {
				//add all fields
				result.AddThisTableFields(this.GetAllFields());

				//add formatted value fields
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

				//add relationships to retrieve formatted values
				result.AddThisTableRelationship("product", "productid", "originatingproductid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
			}

			//add the primary key condition and return the query
			result.AddThisTableCondition(DataFormBannerRecord.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			// Unlike the list query, retrieve by id has no inactive filter, so an inactive banner
			// can still be fetched by its id.
			return result;
		}

		/// <summary>
		/// Creates a query definition used for a retrieve multiple operation
		/// </summary>
		public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery() {
			return new TorroVo.Sdk.Query.DataQuery(DataFormBannerRecord.DatabaseTableName, this.GetFields()) { 
				PrimaryKeyName = DataFormBannerRecord.DatabasePrimaryKeyName
				,Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};
		}

		/// <summary>
		/// Creates the query for the RetrieveMultiple data service method
		/// </summary>
		/// <param name="request">The RetrieveMultipleRequest definition used on the data service call</param>
		internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request) {
			//create the query to use
			TorroVo.Sdk.Query.DataQuery result = new TorroVo.Sdk.Query.DataQuery(DataFormBannerRecord.DatabaseTableName, this.GetAllFields()) { 
				PrimaryKeyName = DataFormBannerRecord.DatabasePrimaryKeyName
				,Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
			};

			//check if formatted values need to be returned with the data
			if(request.IncludeFormattedData.GetValueOrDefault()) {
				//add formatted value fields
				result.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));

				//add relationships to retrieve formatted values
				result.AddThisTableRelationship("product", "productid", "originatingproductid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
			}

			//add the sorting by field (or fields)
			result.AddThisTableOrder("name");

			//check if paging is being used
			if (request.UsePaging) {
				//set up paging
				result.PageNumber = request.PageNumber.Value;
				// A request with UsePaging set must also carry PageNumber and RecordsPerPage,
				// because Value throws on null.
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

			//check to see if the search by needs to be considered in the query
			if (LorvoVia.Foundation.Extensions.StringExtension.IsNotEmpty(request.SearchBy)) {
				//add a new filter using the or operator so that the existing filter is not overridden
				TorroVo.Sdk.Query.DataFilter filter = result.Filter.AddFilter(TorroVo.Sdk.Enums.LogicalOperator.Or);
				//add the search by criteria to the new filter
				filter.AddCondition(result.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Like, request.SearchBy);
			}

			//return the query
			return result;
		}

		/// <summary>
		/// Called before the object is deserialized to set basic properties
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext c) {
			//reset the supporting properties
			this.BusinessObjectName = DataFormBannerRecord.DatabaseTableName;
			this.PrimaryKeyName = DataFormBannerRecord.DatabasePrimaryKeyName;
		}
	}
}
