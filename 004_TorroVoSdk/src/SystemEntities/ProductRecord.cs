/*
 * Represents one row of the product table as a field-keyed business record and builds the data
 * queries used to read it. Typed properties read and write the base class's field store under
 * lowercase column names, and the HasChanged and OldValue properties expose the change tracking
 * kept for those same keys. The query methods pick a column list and can left-join user, publisher
 * and option-set tables to add display names with a _cwname alias. They then apply the default
 * install-sequence order, paging, caller sort options, a primary-key tie-breaker and a name
 * search. Validation hooks check required fields, lengths and a positive install sequence, and
 * keep systemdefined out of updates.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;
using TorroVo.Sdk;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Extensions;
using System.Runtime.Serialization.Json;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.ServiceRequest;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class ProductRecord : BusinessData
	{
		#region Private Properties 

		/// <summary>
		/// Narrow column list: the primary key plus the product's own columns, without the
		/// createdby, createdon, modifiedby and modifiedon audit columns. The two simple retrieve
		/// queries use it.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]{DatabasePrimaryKeyName,
				"canberemoved",
				"description",
				"displayname",
				"inactive",
				"installsequence",
				"iscustomizable",
				"name",
				"productpublisherid",
				"producttypeid",
				"productversion",
				"systemdefined"
				
				};
		}

		/// <summary>
		/// Wide column list: the same product columns plus the four audit columns, in alphabetical
		/// order with the primary key placed where productid sorts. It is used when formatted data
		/// or a request-driven listing is wanted.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]{"canberemoved",
				"createdby",
				"createdon",
				"description",
				"displayname",
				"inactive",
				"installsequence",
				"iscustomizable",
				"modifiedby",
				"modifiedon",
				"name",
				DatabasePrimaryKeyName,
				"productpublisherid",
				"producttypeid",
				"productversion",
				"systemdefined"
				
				};
		}
		#endregion 



		#region Constructor
		/// <summary>
		/// Passes the table name and key column to the base. OnDeserializing restores the same two
		/// strings when this constructor is skipped.
		/// </summary>
		public ProductRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		
		}
		
		#endregion 

		#region Constants 

		public const string DatabaseTableName = "product";
		public const string DatabasePrimaryKeyName = "productid";
		#endregion 


		#region Attributes 

		/// <summary>
		/// Each typed property is a view over the base field store. The getter converts the value
		/// stored under the column key, and the setter writes through the indexer under the same
		/// lowercase key, so the key text must match the names used in GetFields and the queries.
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public string Description
		{
			get { return GetFieldValue<string>("description"); }
			set { this["description"] = value; }
		}

		[IgnoreDataMember]
		public Nullable<Boolean> CanBeRemoved
		{
			get { return GetFieldValue<Nullable<Boolean>>("canberemoved"); }
			set { this["canberemoved"] = value; }
		}

		[IgnoreDataMember]
		public Nullable<Boolean> SystemDefined
		{
			get { return GetFieldValue<Nullable<Boolean>>("systemdefined"); }
			set { this["systemdefined"] = value; }
		}

		[IgnoreDataMember]
		public string DisplayName
		{
			get { return GetFieldValue<string>("displayname"); }
			set { this["displayname"] = value; }
		}

		[IgnoreDataMember]
		public Nullable<Int32> InstallSequence
		{
			get { return GetFieldValue<Nullable<Int32>>("installsequence"); }
			set { this["installsequence"] = value; }
		}

		[IgnoreDataMember]
		public Nullable<Boolean> IsCustomizable
		{
			get { return GetFieldValue<Nullable<Boolean>>("iscustomizable"); }
			set { this["iscustomizable"] = value; }
		}

		[IgnoreDataMember]
		public string ProductVersion
		{
			get { return GetFieldValue<string>("productversion"); }
			set { this["productversion"] = value; }
		}

		[IgnoreDataMember]
		public Nullable<int> ProductTypeId
		{
			get { return GetFieldValue<Nullable<int>>("producttypeid"); }
			set { this["producttypeid"] = value; }
		}

		/// <summary>
		/// Guid columns go through GetGuidValue instead of the generic getter, and the matching
		/// OldValue property uses GetPreviousGuidValue.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<Guid> ProductPublisherId
		{
			get { return GetGuidValue("productpublisherid"); }
			set { this["productpublisherid"] = value; }
		}

		[IgnoreDataMember]
		public Nullable<Boolean> Inactive
		{
			get { return GetFieldValue<Nullable<Boolean>>("inactive"); }
			set { this["inactive"] = value; }
		}
		#endregion 

		#region HasChanged Properties 
		/// <summary>
		/// Each flag asks the base change tracking whether the value under that column key has
		/// changed; there are no backing fields here.
		/// </summary>
		[XmlIgnore]
		public bool NameHasChanged
		{
			get { return HasChanged("name"); }
		}

		[XmlIgnore]
		public bool DescriptionHasChanged
		{
			get { return HasChanged("description"); }
		}

		[XmlIgnore]
		public bool CanBeRemovedHasChanged
		{
			get { return HasChanged("canberemoved"); }
		}

		[XmlIgnore]
		public bool SystemDefinedHasChanged
		{
			get { return HasChanged("systemdefined"); }
		}

		[XmlIgnore]
		public bool DisplayNameHasChanged
		{
			get { return HasChanged("displayname"); }
		}

		[XmlIgnore]
		public bool InstallSequenceHasChanged
		{
			get { return HasChanged("installsequence"); }
		}

		[XmlIgnore]
		public bool IsCustomizableHasChanged
		{
			get { return HasChanged("iscustomizable"); }
		}

		[XmlIgnore]
		public bool ProductVersionHasChanged
		{
			get { return HasChanged("productversion"); }
		}

		[XmlIgnore]
		public bool ProductTypeIdHasChanged
		{
			get { return HasChanged("producttypeid"); }
		}

		[XmlIgnore]
		public bool ProductPublisherIdHasChanged
		{
			get { return HasChanged("productpublisherid"); }
		}

		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
		#endregion 

		#region OldValue Properties 
		[XmlIgnore]
		public string NameOldValue
		{
			get { return GetPreviousFieldValue<string>("name"); }
		}

		[XmlIgnore]
		public string DescriptionOldValue
		{
			get { return GetPreviousFieldValue<string>("description"); }
		}

		[XmlIgnore]
		public Nullable<Boolean> CanBeRemovedOldValue
		{
			get { return GetPreviousFieldValue<Nullable<Boolean>>("canberemoved"); }
		}

		[XmlIgnore]
		public Nullable<Boolean> SystemDefinedOldValue
		{
			get { return GetPreviousFieldValue<Nullable<Boolean>>("systemdefined"); }
		}

		[XmlIgnore]
		public string DisplayNameOldValue
		{
			get { return GetPreviousFieldValue<string>("displayname"); }
		}

		[XmlIgnore]
		public Nullable<Int32> InstallSequenceOldValue
		{
			get { return GetPreviousFieldValue<Nullable<Int32>>("installsequence"); }
		}

		[XmlIgnore]
		public Nullable<Boolean> IsCustomizableOldValue
		{
			get { return GetPreviousFieldValue<Nullable<Boolean>>("iscustomizable"); }
		}

		[XmlIgnore]
		public string ProductVersionOldValue
		{
			get { return GetPreviousFieldValue<string>("productversion"); }
		}

		[XmlIgnore]
		public Nullable<int> ProductTypeIdOldValue
		{
			get { return GetPreviousFieldValue<Nullable<int>>("producttypeid"); }
		}

		[XmlIgnore]
		public Nullable<Guid> ProductPublisherIdOldValue
		{
			get { return GetPreviousGuidValue("productpublisherid"); }
		}

		[XmlIgnore]
		public Nullable<Boolean> InactiveOldValue
		{
			get { return GetPreviousFieldValue<Nullable<Boolean>>("inactive"); }
		}
		#endregion 
		
		#region ShouldSerialize Methods 

		/// <summary>
		/// Returns false when the nullable value is null. Under the Json.NET ShouldSerialize naming
		/// convention, that serializer then omits the property instead of writing null.
		/// </summary>
		public bool ShouldSerializeCanBeRemoved()
		{
			return this.CanBeRemoved.HasValue;
		}

		public bool ShouldSerializeSystemDefined()
		{
			return this.SystemDefined.HasValue;
		}

		public bool ShouldSerializeInstallSequence()
		{
			return this.InstallSequence.HasValue;
		}

		public bool ShouldSerializeIsCustomizable()
		{
			return this.IsCustomizable.HasValue;
		}

		public bool ShouldSerializeProductTypeId()
		{
			return this.ProductTypeId.HasValue;
		}

		public bool ShouldSerializeProductPublisherId()
		{
			return this.ProductPublisherId.HasValue;
		}

		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}
		#endregion 

		#region References Properties 
		/// <summary>
		/// The display name of the referenced publisher lives in the base's reference-name store,
		/// keyed by the foreign-key column, not in the field store.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string ProductPublisherIdName
		{
			get { return GetReferenceFieldValueName("productpublisherid"); }
			set { SetReferenceFieldValueName("productpublisherid", value); }
		}

		[XmlIgnore]
		public bool ProductPublisherIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("productpublisherid"); }
		}

		[XmlIgnore]
		public string ProductPublisherIdNameOldValue
		{
			get { return GetPreviousReferenceFieldValueName("productpublisherid"); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string ProductTypeIdName
		{
			get { return GetReferenceFieldValueName("producttypeid"); }
			set { SetReferenceFieldValueName("producttypeid", value); }
		}
		#endregion 

		#region Query Methods 

		/// <summary>
		/// Builds a single-record lookup from the narrow field list, an AND filter and a productid
		/// equality condition. With includeFormattedData it adds audit columns and left joins so
		/// each id column gets a readable name under a &lt;column&gt;_cwname alias. The left joins
		/// keep the product row even when the referenced user, publisher or option value is
		/// missing.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, this.GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);

			if (includeFormattedData)
			{
				// Adds the full column list on top of the narrow one, so the audit columns are
				// selected too.
				dataQuery.AddThisTableFields(this.GetAllFields());

				dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				dataQuery.Fields.Add(new DataField("name", "productpublisherproductpublisherid", "productpublisherid_cwname"));
				dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				dataQuery.AddThisTableRelationship("productpublisher", "productpublisherid", "productpublisherid", JoinOperator.LeftJoin, "productpublisherproductpublisherid");
				dataQuery.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
				// Joins optionsetvalue under its own alias, passing the optionsetid column with a
				// fixed GUID. Its numericcode is tied to this table's producttypeid, so the text
				// of the matching option value becomes producttypeid_cwname.
				dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("59212208-6d1b-ea11-a2c9-0050569231cf")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
			}
			// The key condition goes into the top-level AND filter after any joins, so only rows
			// whose productid equals id are returned.
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return dataQuery;
		}

		/// <summary>
		/// A bare listing query: narrow fields and an empty AND filter, with no conditions, order,
		/// paging or joins added here.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, this.GetFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);
			return dataQuery;
		}

		/// <summary>
		/// Request-driven listing. Unlike the by-id query, it starts from the full column list,
		/// then layers formatted joins, ordering, paging and search onto one DataQuery in that
		/// order. A null IncludeFormattedData counts as false through GetValueOrDefault.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, this.GetAllFields());
			dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
			dataQuery.Filter = new DataFilter(LogicalOperator.And);			

			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				dataQuery.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				dataQuery.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				dataQuery.Fields.Add(new DataField("name", "productpublisherproductpublisherid", "productpublisherid_cwname"));
				dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				dataQuery.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				dataQuery.AddThisTableRelationship("productpublisher", "productpublisherid", "productpublisherid", JoinOperator.LeftJoin, "productpublisherproductpublisherid");
				dataQuery.Fields.Add(new DataField("text", "optionsetvalueproducttypeid", "producttypeid_cwname"));
				dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetvalueproducttypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("59212208-6d1b-ea11-a2c9-0050569231cf")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
			}
			// by default sort by install sequence
			dataQuery.AddThisTableOrder("installsequence", SortOrder.Ascending);
			// apply paging
			if (request.UsePaging)
			{
				// When UsePaging is true, PageNumber and RecordsPerPage must both hold values;
				// calling .Value on a null nullable throws InvalidOperationException.
				dataQuery.PageNumber = request.PageNumber.Value;
				dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// apply sorting if the request sort options are used
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller sort options replace the default installsequence order rather than adding
				// to it. Example: SortOptions = [name desc] gives Orders = [name desc], and the
				// primary-key line then appends productid asc, so rows with equal names still come
				// back in a fixed order from page to page.
				dataQuery.Orders.Clear();
				dataQuery.Orders.AddRange(request.SortOptions);
			}
			// add the record's id to the sort options to make sure there are no issues if you do 
			// a sort by a given option and then add the sortable option as well. if the records 
			// do not have a tie breaker 
			dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);


			// The search adds an OR sub-filter inside the top-level AND filter, so its Like
			// condition on Name narrows the result together with any other conditions. An empty
			// SearchBy adds nothing.
			if (request.SearchBy.IsNotEmpty())
			{
				DataFilter currentFilter = dataQuery.Filter.AddFilter(LogicalOperator.Or);
				 currentFilter.AddCondition(dataQuery.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
			}

			return dataQuery;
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
			// DataContract deserialization does not run constructors, so the table and key names
			// that the constructor passes to the base are set here before members are read. They
			// must stay equal to DatabaseTableName and DatabasePrimaryKeyName.
			BusinessObjectName = "product";
			PrimaryKeyName = "productid";
		}
		#endregion Deserializer 

		#region Static Methods

		#endregion 

		/// <summary>
		/// Reports systemdefined as not valid for update, whatever its casing; every other field
		/// falls through to the base rule.
		/// </summary>
		internal override bool IsValidForUpdate(string field)
		{
			if (field.Equals("systemdefined", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			return base.IsValidForUpdate(field);
		}
		#region Validation methods
		/// <summary>
		/// Runs the base checks first. It then requires a non-empty Name and DisplayName and a
		/// positive InstallSequence, and checks the three text lengths against the
		/// ProductProperties limits. Each check is tagged with the CreateProduct operation name.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			ParameterHandler.ThrowIfEmpty(this.Name, "Name", "CreateProduct");
			ParameterHandler.ThrowIfEmpty(this.DisplayName, "DisplayName", "CreateProduct");
			ParameterHandler.ThrowIfNotPositive(this.InstallSequence, "InstallSequence", "CreateProduct");
			ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "CreateProduct", ProductProperties.Name_MaxLength);
			ParameterHandler.ThrowIfMaxLengthExceed(this.DisplayName, "DisplayName", "CreateProduct", ProductProperties.DisplayName_MaxLength);
			ParameterHandler.ThrowIfMaxLengthExceed(this.Description, "Description", "CreateProduct", ProductProperties.Description_MaxLength);
		}

		/// <summary>
		/// Only fields the record contains are checked, so a partial update need not carry Name or
		/// DisplayName. Values that are present get the same length limits as on create, and a
		/// present InstallSequence must still be positive.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			if (this.Contains("Name"))
			{
				ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "UpdateProduct", ProductProperties.Name_MaxLength);
			}
			if (this.Contains("DisplayName"))
			{
				ParameterHandler.ThrowIfMaxLengthExceed(this.DisplayName, "DisplayName", "UpdateProduct", ProductProperties.DisplayName_MaxLength);
			}
			if (this.Contains("Description"))
			{
				ParameterHandler.ThrowIfMaxLengthExceed(this.Description, "Description", "UpdateProduct", ProductProperties.Description_MaxLength);
			}
			if (this.Contains("InstallSequence"))
			{
				ParameterHandler.ThrowIfNotPositive(this.InstallSequence, "InstallSequence", "UpdateProduct");
			}
		}
		#endregion
    }
}
