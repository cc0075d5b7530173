/*
 * Holds a product resource file as a plain metadata object for caching and maps it to and from
 * field-keyed data. SetValue feeds rows read by the query methods back into the typed properties
 * one column at a time, while ToBusinessData copies the properties into a
 * ProductResourceFileRecord. RetrieveById and RetrieveAll run the narrow queries through the
 * platform's cache-oriented database calls, and the ICacheData members tell the cache to index
 * entries by the name column. The request-driven query adds formatted joins, leaving out the user
 * joins in import mode, and DataView defines the default grid columns.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public partial class ProductResourceFile : MetadataBase,  ICacheData
	{
		#region Private Properties 

		/// <summary>
		/// Narrow column list used for cache loads. It leaves out description, filecontent and the
		/// audit columns, which only the request-driven query selects.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]{DatabasePrimaryKeyName,
				"displayname",
				"filetype",
				"inactive",
				"isscriptmodule",
				"name",
				"originatingproductid",
				"relativefilepath",
				"userelativepath"
				
				};
		}

		private string[] GetAllFields()
		{
			return new string[]{"createdby",
				"createdon",
				"description",
				"displayname",
				"filecontent",
				"filetype",
				"inactive",
				"isscriptmodule",
				"modifiedby",
				"modifiedon",
				"name",
				"originatingproductid",
				DatabasePrimaryKeyName,
				"relativefilepath",
				"userelativepath"
				
				};
		}
		#endregion 



		#region Constructor

		
		/// <summary>
		/// Passes the table and key names to the base; OnDeserializing sets the same names when
		/// deserialization skips this constructor.
		/// </summary>
		public ProductResourceFile() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		
		}
		
		#endregion 

		#region Constants 

		public const string DatabaseTableName = "productresourcefile";
		public const string DatabasePrimaryKeyName = "productresourcefileid";
		#endregion 

		#region Attribute Properties 

		[DataMember]
		public string Name
		{ get; set;}	
		
		[DataMember]
		public string DisplayName
		{ get; set;}	
		
		[DataMember]
		public Nullable<Int32> FileType
		{ get; set;}	
		
		[DataMember]
		public Nullable<Boolean> Inactive
		{ get; set;}	
		
		[DataMember]
		public Nullable<Boolean> UseRelativePath
		{ get; set;}	
		
		[DataMember]
		public string RelativeFilePath
		{ get; set;}	
		
		[DataMember]
		public Nullable<Boolean> IsScriptModule
		{ get; set;}	
		
		#endregion 
		
		#region ShouldSerialize Methods 

		public bool ShouldSerializeFileType()
		{
			return this.FileType.HasValue;
		}

		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}

		public bool ShouldSerializeUseRelativePath()
		{
			return this.UseRelativePath.HasValue;
		}

		public bool ShouldSerializeIsScriptModule()
		{
			return this.IsScriptModule.HasValue;
		}
		#endregion 

		#region SetValue Method
		/// <summary>
		/// Set the value of a field defined by name of the field
		/// </summary>
		/// <param name="field">field name</param>
		/// <param name="value">value</param>
		internal override void SetValue(string field, object value)
		{
			// Null values are ignored, so a null column leaves the property at its current value
			// instead of clearing it. Field names match case-insensitively through ToLower, and
			// unknown names fall through the switch with no effect. Each cast unboxes, so the
			// value must already have the exact type; for example, a boxed long for filetype
			// throws InvalidCastException.
			if(value == null) return;

			switch (field.ToLower())	
			{
				case "name":
				this.Name = (string) value;
				break;
				case "displayname":
				this.DisplayName = (string) value;
				break;
				case "filetype":
				this.FileType = (Nullable<Int32>) value;
				break;
				case "originatingproductid":
				this.OriginatingProductId = ToGuid(value);
				break;
				case "inactive":
				this.Inactive = (Nullable<Boolean>) value;
				break;
				case "userelativepath":
				this.UseRelativePath = (Nullable<Boolean>) value;
				break;
				case "relativefilepath":
				this.RelativeFilePath = (string) value;
				break;
				case "isscriptmodule":
				this.IsScriptModule = (Nullable<Boolean>) value;
				break;
				// The lowercase key constant matches after ToLower. The key sets both DataId and
				// Id, so the two stay equal.
				case DatabasePrimaryKeyName:
				this.DataId = ToGuid(value).Value;
				this.Id = DataId;
				break;
			}
		}
		#endregion 

		#region GetIdValue Method
		/// <summary>
		/// Get the value of a field defined by name of the field
		/// </summary>
		/// <param name="fieldName">field name</param>
		/// <returns>value</returns>
		internal override Nullable<Guid> GetIdValue(string fieldName)
		{	
			// Only originatingproductid is handled as an id-valued field here; any other name
			// returns null.
			switch (fieldName.ToLower())	
			{
				case "originatingproductid":
				return this.OriginatingProductId;
				
			}
			return null;
		}
		#endregion 

		#region ToBusinessData Method
		/// <summary>
		/// Copies each property into the record under its column key, nulls included. The key
		/// column is written only when DataId is set, so an unsaved file yields a record without
		/// productresourcefileid. The as cast returns null when T is neither
		/// ProductResourceFileRecord nor a base of it.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			ProductResourceFileRecord record = new ProductResourceFileRecord();
			record["name"] = this.Name;
			record["displayname"] = this.DisplayName;
			record["filetype"] = this.FileType;
			record["originatingproductid"] = this.OriginatingProductId;
			record["inactive"] = this.Inactive;
			record["userelativepath"] = this.UseRelativePath;
			record["relativefilepath"] = this.RelativeFilePath;
			record["isscriptmodule"] = this.IsScriptModule;
			if (DataId != Guid.Empty)
			{
				record[DatabasePrimaryKeyName] = this.DataId;
			}
			return record as T;
		}
		#endregion 

		#region Query Methods 

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, this.GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return dataQuery;
		}

		/// <summary>
		/// When includeInactive is false, only rows whose inactive column is false are returned.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, this.GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			if (!includeInactive) dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
			return dataQuery;
		}

		/// <summary>
		/// importMode keeps the originating-product and file-type joins but drops the created-by
		/// and modified-by user names and their joins. Ordering, paging, sorting and search follow
		/// the same steps as the product listing, with name as the default order.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, this.GetAllFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				if (!importMode)
				{
					dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				}
				if (!importMode)
				{
					dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				}
				dataQuery.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				if (!importMode)
				{
					dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				}
				if (!importMode)
				{
					dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				}
				dataQuery.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				dataQuery.Fields.Add(new DataField("text", "optionsetvaluefiletype", "filetype_cwname"));
				// The file type text comes from optionsetvalue, joined with a fixed GUID on
				// optionsetid and with numericcode matched to filetype. It is exposed as
				// filetype_cwname, the alias that DataView's File Type column binds to.
				dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvaluefiletype", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("425e39d0-a7bc-4b8d-ab58-4bde8f7f3529"), false).AddFieldJoin("numericcode", DatabaseTableName, "filetype");
			}
			// by default sort by name
			dataQuery.AddThisTableOrder("name", SortOrder.Ascending);
			// apply paging
			if (request.UsePaging)
			{
				// Same precondition as elsewhere: with UsePaging on, PageNumber and RecordsPerPage
				// must both have values or .Value throws.
				dataQuery.PageNumber = request.PageNumber.Value;
				dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// apply sorting if the request sort options are used
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				dataQuery.Orders.Clear();
				dataQuery.Orders.AddRange(request.SortOptions);
			}
			// add the record's id to the sort options to make sure there are no issues if you do 
			// a sort by a given option and then add the sortable option as well. if the records 
			// do not have a tie breaker 
			dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);


			if (request.SearchBy.IsNotEmpty())
			{
				// A row matches the search if either name or displayname is Like SearchBy, because
				// both conditions share one OR sub-filter under the top-level AND.
				DataFilter currentFilter = dataQuery.Filter.AddFilter(LogicalOperator.Or);
				 currentFilter.AddCondition(dataQuery.TableAlias, "name", ConditionOperatorType.Like, request.SearchBy);
				 currentFilter.AddCondition(dataQuery.TableAlias, "displayname", ConditionOperatorType.Like, request.SearchBy);
			}
			return dataQuery;
		}
		#endregion 


		#region RetrieveById Method
		internal override MetadataBase RetrieveById(System.Guid id, IPlatformManager platformManager)
		{		
            // Loads one file by key through the cache-oriented call, using the narrow by-id query.
            return platformManager.DbContext.RetrieveFirstForCache<ProductResourceFile>(RetrieveByIdQuery(id));		}
		#endregion 

		#region RetrieveAll Method
		internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
		{
			List<MetadataBase> productResourceFileRecords = new List<MetadataBase>();
			// Passes true so inactive files are loaded as well; the cache list gets every row the
			// narrow query returns, active or not.
			productResourceFileRecords.AddRange(platformManager.DbContext.RetrieveMultipleForCache<ProductResourceFile>(RetrieveMultipleQuery(true)));
			return productResourceFileRecords;
		}
		#endregion 


		#region Deserializer 
		/// <summary>
		///  Called just before being deserialized by DataContractJsonSerializer.  
		///  Data members are not populated yet, so only set default values.
		/// </summary>
		/// <param name="c"></param>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = "productresourcefile";
			PrimaryKeyName = "productresourcefileid";
		}
		#endregion Deserializer 

		#region ICacheData Members

		public Guid CacheGroupId1
		{
			get { return DataId; }
		}

		/// <summary>
		/// Cache entries are stored by name, with CacheNameField pointing at the name column. Both
		/// group-id stores are switched off, and GroupId1Field and GroupId2Field are empty.
		/// </summary>
		public bool StoreByName
		{
			get { return true; }
		}

		public bool StoreByGroupId1
		{
			get { return false; }
		}

		public bool StoreByGroupId2
		{
			get { return false; }
		}

		public Guid CacheGroupId2
		{
			get { return Guid.Empty; }
		}

		public string GroupId1Field
		{
			get { return ""; }
		}

		public string GroupId2Field
		{
			get { return ""; }
		}

		public string CacheNameField
		{
			get { return "name"; }
		}		
		#endregion ICacheData Members
		#region Private Properties
		[DataMember]
		[System.Xml.Serialization.XmlIgnore]
		public Nullable<DateTime> ModifiedOn { get; set; }		
		#endregion Private Properties
		#region Static Methods

		#endregion 

		/// <summary>
		/// A null FileType maps to the ResourceFileType value 0.
		/// </summary>
		public ResourceFileType ResourceFileType => (ResourceFileType) (FileType ?? 0);

		/// <summary>
		/// Builds a new default view on every get, so changes a caller makes to the returned view
		/// do not reach other callers. Column keys come from ProductResourceFileProperties, and
		/// File Type binds to the filetype_cwname alias.
		/// </summary>
		public static PublishedDataView DataView
		{
			get
			{
				PublishedDataView dataView = new PublishedDataView() {DefaultView = true};
				dataView.AddColumn(ProductResourceFileProperties.Name, "Name", 250, 1, true);
				dataView.AddColumn(ProductResourceFileProperties.FileTypeName, "File Type", 150, BindingType.Id);
				dataView.AddColumn(ProductResourceFileProperties.DisplayName, "Display Name", 250);
				dataView.AddColumn(ProductResourceFileProperties.UseRelativePath, "Use Relative Path", 150, BindingType.Id, false, DataType.Boolean);
				dataView.AddColumn(ProductResourceFileProperties.RelativeFilePath, "Relative File Path", 300, BindingType.Id);
				dataView.AddStandardColumns();
				return dataView;
			}
		}
	}
}
