/*
 * Maps the toolbar table onto a typed record and builds the data queries that read it.
 * ToolbarProperties holds the column names and length limits as plain strings and numbers, while
 * ToolbarRecord wraps the base record's field store. Each typed property reads and writes one
 * lowercase column name, and matching *HasChanged and *OldValue properties ask the base about that
 * same column. RetriveByIdQuery and RetrieveMultipleQuery build DataQuery objects that can
 * left-join user, product, business object and option-set tables to return display names in
 * *_cwname columns. Create and update validation checks only the required fields that changed,
 * then always checks the name length.
 */
namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;
	using TorroVo.Sdk.Query;
	using System.Runtime.Serialization;
	using LorvoVia.Foundation.Exceptions;
	using LorvoVia.Foundation.Extensions;
	using TorroVo.Sdk.ServiceRequest;
	using TorroVo.Sdk.Enums;
	

	/// <summary>
	/// Column names exposed as constants; PrimaryFieldName and Name are both "name", and the *Name
	/// entries are the *_cwname output columns that the formatted queries below fill from joined
	/// tables.
	/// </summary>
	public static class ToolbarProperties
	{
		public static readonly string DatabaseTableName = "toolbar";
		public static readonly string DatabasePrimaryKeyName = "toolbarid";
		public static readonly string PrimaryFieldName = "name";
		public static readonly string BusinessObjectId = "businessobjectid";
		public static readonly string Name = "name";
		public static readonly string ToolbarFor = "toolbarfor";
		public static readonly string SystemCreated = "systemcreated";
		public static readonly string OriginatingProductId = "originatingproductid";
		public static readonly string ApplicationTypeId = "applicationtypeid";
		public static readonly string ItemsJson = "itemsjson";
		public static readonly string ItemPrivilegesJson = "itemprivilegesjson";
		public static readonly string ScriptFilesJson = "scriptfilesjson";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
		public static readonly string ToolbarForName = "toolbarfor_cwname";
		public static readonly string ApplicationTypeIdName = "applicationtypeid_cwname";
		/// <summary>
		/// Limit applied by ValidateMaxLength to Name, so a 101-character name fails validation
		/// while a 100-character one passes.
		/// </summary>
		public static readonly int Name_MaxLength = 100;
		public static readonly int BusinessObjectIdName_MaxLength = 128;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
	}

	[DataContract]
	[Serializable]
	public class ToolbarRecord : BusinessData
	{
		/// <summary>
		/// Same strings as ToolbarProperties; passed to the base constructor, restored in
		/// OnDeserializing and used as the table and key of every query built here.
		/// </summary>
		public const string DatabaseTableName = "toolbar";
		public const string DatabasePrimaryKeyName = "toolbarid";
		
		/// <summary>
		/// Eight columns, primary key first, used by the plain queries; the audit columns are left
		/// out here.
		/// </summary>
		private string[] GetFields()
		{
			string[] fields = {DatabasePrimaryKeyName,
				"applicationtypeid",
				"businessobjectid",
				"inactive",
				"name",
				"originatingproductid",
				"systemcreated",
				"toolbarfor"
			};
			return fields;
		}

		/// <summary>
		/// The eight columns of GetFields plus createdby, createdon, modifiedby and modifiedon,
		/// twelve in all, with the primary key last; used by the formatted by-id query and by every
		/// request-driven multi-row query.
		/// </summary>
		private string[] GetAllFields()
		{
			string[] fields = {"applicationtypeid",
				"businessobjectid",
				"createdby",
				"createdon",
				"inactive",
				"modifiedby",
				"modifiedon",
				"name",
				"originatingproductid",
				"systemcreated",
				"toolbarfor",
				DatabasePrimaryKeyName
			};
			return fields;
		}			
			
		/// <summary>
		/// Hands the table and key names to the base so its field store and change tracking work
		/// against toolbar/toolbarid.
		/// </summary>
		public ToolbarRecord() : 
				base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}		
		
		/// <summary>
		/// Writes go through the base indexer under the lowercase column name; IgnoreDataMember
		/// keeps the property out of data-contract serialization, so the value travels only through
		/// the base's own store there.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get
			{
				return GetGuidValue("businessobjectid");
			}
			set
			{
				this["businessobjectid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public String Name
		{
			get
			{
				return GetFieldValue<String>("name");
			}
			set
			{
				this["name"] = value;
			}
		}
		
		[IgnoreDataMember]
		public int? ToolbarFor
		{
			get
			{
				return GetFieldValue<int?>("toolbarfor");
			}
			set
			{
				this["toolbarfor"] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? SystemCreated
		{
			get
			{
				return GetFieldValue<bool?>("systemcreated");
			}
			set
			{
				this["systemcreated"] = value;
			}
		}
		
		[IgnoreDataMember]
		public Guid? OriginatingProductId
		{
			get
			{
				return GetGuidValue("originatingproductid");
			}
			set
			{
				this["originatingproductid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public int? ApplicationTypeId
		{
			get
			{
				return GetFieldValue<int?>("applicationtypeid");
			}
			set
			{
				this["applicationtypeid"] = value;
			}
		}
		
		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{
				return GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}
		
		/// <summary>
		/// Unlike the properties above, the JSON columns carry XmlIgnore as well, so XmlSerializer
		/// also skips them.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public String ItemsJson
		{
			get
			{
				return GetFieldValue<String>("itemsjson");
			}
			set
			{
				this["itemsjson"] = value;
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public String ItemPrivilegesJson
		{
			get
			{
				return GetFieldValue<String>("itemprivilegesjson");
			}
			set
			{
				this["itemprivilegesjson"] = value;
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public String ScriptFilesJson
		{
			get
			{
				return GetFieldValue<String>("scriptfilesjson");
			}
			set
			{
				this["scriptfilesjson"] = value;
			}
		}		
		
		/// <summary>
		/// ValidateFields relies on these flags to decide which required fields to check, so a
		/// field the caller never touched is not validated.
		/// </summary>
		[XmlIgnore]
		public bool BusinessObjectIdHasChanged
		{
			get
			{
				return HasChanged("businessobjectid");
			}
		}			
				
		[XmlIgnore]
		public bool NameHasChanged
		{
			get
			{
				return HasChanged("name");
			}
		}			
				
		[XmlIgnore]
		public bool ToolbarForHasChanged
		{
			get
			{
				return HasChanged("toolbarfor");
			}
		}			
				
		[XmlIgnore]
		public bool SystemCreatedHasChanged
		{
			get
			{
				return HasChanged("systemcreated");
			}
		}			
				
		[XmlIgnore]
		public bool OriginatingProductIdHasChanged
		{
			get
			{
				return HasChanged("originatingproductid");
			}
		}			
				
		[XmlIgnore]
		public bool ApplicationTypeIdHasChanged
		{
			get
			{
				return HasChanged("applicationtypeid");
			}
		}			
				
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get
			{
				return HasChanged("inactive");
			}
		}			
				
		[XmlIgnore]
		public bool ItemsJsonHasChanged
		{
			get
			{
				return HasChanged("itemsjson");
			}
		}			
				
		[XmlIgnore]
		public bool ItemPrivilegesJsonHasChanged
		{
			get
			{
				return HasChanged("itemprivilegesjson");
			}
		}			
				
		[XmlIgnore]
		public bool ScriptFilesJsonHasChanged
		{
			get
			{
				return HasChanged("scriptfilesjson");
			}
		}		
		
		/// <summary>
		/// Value the base holds from before the current change, read with the same Guid-aware
		/// accessor as the current value.
		/// </summary>
		[XmlIgnore]
		public Guid? BusinessObjectIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("businessobjectid");
			}
		}			
				
		[XmlIgnore]
		public String NameOldValue
		{
			get
			{
				return GetPreviousFieldValue<String>("name");
			}
		}			
				
		[XmlIgnore]
		public int? ToolbarForOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("toolbarfor");
			}
		}			
				
		[XmlIgnore]
		public bool? SystemCreatedOldValue
		{
			get
			{
				return GetPreviousFieldValue<bool?>("systemcreated");
			}
		}			
				
		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("originatingproductid");
			}
		}			
				
		[XmlIgnore]
		public int? ApplicationTypeIdOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("applicationtypeid");
			}
		}			
				
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get
			{
				return GetPreviousFieldValue<bool?>("inactive");
			}
		}			
				
		[XmlIgnore]
		public String ItemsJsonOldValue
		{
			get
			{
				return GetPreviousFieldValue<String>("itemsjson");
			}
		}			
				
		[XmlIgnore]
		public String ItemPrivilegesJsonOldValue
		{
			get
			{
				return GetPreviousFieldValue<String>("itemprivilegesjson");
			}
		}			
				
		[XmlIgnore]
		public String ScriptFilesJsonOldValue
		{
			get
			{
				return GetPreviousFieldValue<String>("scriptfilesjson");
			}
		}
		
		/// <summary>
		/// XmlSerializer calls ShouldSerializeX by naming convention, so these nullable columns are
		/// left out of the XML when they hold null instead of being written as empty elements.
		/// </summary>
		public bool ShouldSerializeBusinessObjectId()
		{
			return (this.BusinessObjectId != null);
		}
				
		public bool ShouldSerializeToolbarFor()
		{
			return (this.ToolbarFor != null);
		}
				
		public bool ShouldSerializeSystemCreated()
		{
			return (this.SystemCreated != null);
		}
				
		public bool ShouldSerializeOriginatingProductId()
		{
			return (this.OriginatingProductId != null);
		}
				
		public bool ShouldSerializeApplicationTypeId()
		{
			return (this.ApplicationTypeId != null);
		}
				
		public bool ShouldSerializeInactive()
		{
			return (this.Inactive != null);
		}
		
		/// <summary>
		/// Display name kept beside the id in the base; the formatted queries return it in a column
		/// such as originatingproductid_cwname, taken from the joined table.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string OriginatingProductIdName
		{
			get
			{
				return GetReferenceFieldValueName("originatingproductid");
			}
			set
			{
				SetReferenceFieldValueName("originatingproductid", value);
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get
			{
				return GetReferenceFieldValueName("businessobjectid");
			}
			set
			{
				SetReferenceFieldValueName("businessobjectid", value);
			}
		}				
		
		[XmlIgnore]
		public bool OriginatingProductIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("originatingproductid");
			}
		}
		
		[XmlIgnore]
		public bool BusinessObjectIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("businessobjectid");
			}
		}
		
		[XmlIgnore]
		public string OriginatingProductIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("originatingproductid");
			}
		}
		
		[XmlIgnore]
		public string BusinessObjectIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("businessobjectid");
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string ToolbarForName
		{
			get
			{
				return GetReferenceFieldValueName("toolbarfor");
			}
			set
			{
				SetReferenceFieldValueName("toolbarfor", value);
			}
		}
		
		[XmlIgnore]
		[IgnoreDataMember]
		public string ApplicationTypeIdName
		{
			get
			{
				return GetReferenceFieldValueName("applicationtypeid");
			}
			set
			{
				SetReferenceFieldValueName("applicationtypeid", value);
			}
		}		
		
		/// <summary>
		/// Starts from the eight plain columns; with includeFormattedData it adds the audit columns
		/// and the joins that produce the *_cwname display names, then filters on the key.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetFields()); 
			
			query.PrimaryKeyName = DatabasePrimaryKeyName;
			// AND group, so every condition added to the top filter must hold for a row to be
			// returned.
			query.Filter = new DataFilter(LogicalOperator.And);
			
			if (includeFormattedData)
			{
				string[] customFields = GetAllFields();
				query.AddThisTableFields(customFields);
				
				// Each DataField reads a column from the alias given to the matching relationship
				// below and returns it under the *_cwname name; the joins are left joins, so a
				// toolbar with a null creator, product or business object still comes back, with a
				// null name.
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				// The option-set join is limited to one fixed optionsetid and matched on
				// numericcode equal to this row's toolbarfor, so a toolbarfor of 2 returns the
				// text of the value whose numericcode is 2 in that set.
				query.Fields.Add(new DataField("text", "optionsetvaluetoolbarfor", "toolbarfor_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluetoolbarfor", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("3f5c26e3-417a-495e-89b4-93594234e8ab"))
					.AddFieldJoin("numericcode", DatabaseTableName, "toolbarfor");
				// Same pattern for applicationtypeid against a different fixed option set.
				query.Fields.Add(new DataField("text", "optionsetvalueapplicationtypeid", "applicationtypeid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueapplicationtypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("88bb612f-c0ab-4c9f-9c1e-95a0637238e2"))
					.AddFieldJoin("numericcode", DatabaseTableName, "applicationtypeid");
			}
			
			// Equality on the primary key, added after the joins, narrows the result to the single
			// requested toolbar.
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			
			return query;
		}
		
		/// <summary>
		/// Bare query over the eight plain columns, with an empty AND filter and no ordering,
		/// paging or inactive condition.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
		}
		
		/// <summary>
		/// Builds the listing query from a request: active rows only, optional display-name joins,
		/// ordering, paging, a name search and a parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			string[] customFields = GetAllFields();
			DataQuery query = new DataQuery(DatabaseTableName, customFields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			// Added before anything else, so every request-driven listing is restricted to rows
			// whose inactive equals false.
			query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			
			// A null IncludeFormattedData counts as false, so the joins are added only when the
			// caller asks for them.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
				query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid");
				query.Fields.Add(new DataField("text", "optionsetvaluetoolbarfor", "toolbarfor_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluetoolbarfor", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("3f5c26e3-417a-495e-89b4-93594234e8ab"))
					.AddFieldJoin("numericcode", DatabaseTableName, "toolbarfor");
				query.Fields.Add(new DataField("text", "optionsetvalueapplicationtypeid", "applicationtypeid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueapplicationtypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("88bb612f-c0ab-4c9f-9c1e-95a0637238e2"))
					.AddFieldJoin("numericcode", DatabaseTableName, "applicationtypeid");
			}
			
			// Default ordering by name, used only when the request brings no sort options.
			query.AddThisTableOrder("name", LorvoVia.Foundation.Enums.SortOrder.Ascending);
			
			// Reads .Value directly, so UsePaging with a null PageNumber or RecordsPerPage throws
			// InvalidOperationException.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			
			// Caller sort options replace the name ordering rather than being added after it.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			
			// The primary key is appended after either ordering as a final tiebreaker, so rows
			// with equal sort values keep a fixed order from page to page.
			query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
			
			// Adds a nested OR group holding one Contains condition on Name; under the AND parent
			// that group must match, so a SearchBy of "Main" keeps only toolbars whose name
			// contains "Main".
			if (request.SearchBy.IsNotEmpty())
				query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);
				
			// With a named parent field, a null ParentId adds no condition at all; the field name
			// comes from the request and is checked as a database object name before being used as
			// a column.
			if (request.ParentIdFieldName.IsNotEmpty())
			{
				if (request.ParentId != null)
				{
					ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
					query.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
				}
			}
			else
			{
				// Without a field name, ParentId filters on BusinessObjectId.
				if (request.ParentId != null)
					query.AddThisTableCondition("BusinessObjectId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
			}
				
			return query;
		}

		
		/// <summary>
		/// Only Name has a length check here.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", ToolbarProperties.Name_MaxLength);
		}

		/// <summary>
		/// DataContractSerializer does not run constructors, so the table and key names that the
		/// constructor normally passes to the base are set here before the members are read.
		/// </summary>
		[OnDeserializing()]
		void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
		
		/// <summary>
		/// A null ToolbarFor reads as Unknown; any other number is cast straight to the enum, so a
		/// number with no matching member comes back as that numeric value. Setting Unknown leaves
		/// ToolbarFor unchanged, so clearing it needs ToolbarFor = null.
		/// </summary>
		[XmlIgnore]
		public ToolbarType ToolbarForType
		{
			get
			{
				if (this.ToolbarFor != null)
					return (ToolbarType)this.ToolbarFor;
			
				return ToolbarType.Unknown;
			}
			set
			{
				if (value != ToolbarType.Unknown)
					this.ToolbarFor = (int)value;
			}
		}
		
		/// <summary>
		/// Same mapping for ApplicationTypeId: null reads as Unknown, and assigning Unknown is
		/// ignored rather than stored.
		/// </summary>
		[XmlIgnore]
		public ToolbarApplicationType ApplicationType
		{
			get
			{
				if (this.ApplicationTypeId != null)
					return (ToolbarApplicationType)this.ApplicationTypeId;
			
				return ToolbarApplicationType.Unknown;
			}
			set
			{
				if (value != ToolbarApplicationType.Unknown)
					this.ApplicationTypeId = (int)value;
			}
		}

		
		#region Generic Validations
		
		/// <summary>
		/// The base checks run first, then the toolbar-specific field checks.
		/// </summary>
		internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			ValidateFields();
		}
		
		internal override void ValidateForUpdate()
		{
			base.ValidateForUpdate();
			ValidateFields();
		}
		
		/// <summary>
		/// Each required field is checked only when it changed, so an update that sets Name to ""
		/// throws, while one that leaves BusinessObjectId untouched skips its check;
		/// ValidateMaxLength runs every time, whether or not Name changed.
		/// </summary>
		private void ValidateFields()
		{
			if (this.BusinessObjectIdHasChanged)
	             ParameterHandler.ThrowIfGuidEmpty(this.BusinessObjectId, "BusinessObjectId", "Validation");
			if (this.NameHasChanged)
	             ParameterHandler.ThrowIfEmpty(this.Name, "Name", "Validation");
			if (this.ToolbarForHasChanged)
	             ParameterHandler.ThrowIfNull(this.ToolbarFor, "Toolbar For", "Validation");
			if (this.ApplicationTypeIdHasChanged)
	             ParameterHandler.ThrowIfNull(this.ApplicationTypeId, "Application Type", "Validation");
			ValidateMaxLength();
		}
		
		#endregion
	}
}
