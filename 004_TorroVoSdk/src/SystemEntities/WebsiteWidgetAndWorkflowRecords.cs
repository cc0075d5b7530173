/*
 * Maps four tables (website user PINs, website widgets, the widget catalogue and workflows) to C#
 * types. The record classes derive from BusinessData and keep every value under its lowercase
 * column name, reached through the indexer, GetFieldValue and GetGuidValue, so each typed property
 * is a thin wrapper over one key. GetFieldNames lists each table's columns, and the widget,
 * catalogue and workflow records use it to build DataQuery objects that fetch one row by key or
 * all rows. WidgetCatalogue is a cached, contract-serialized copy of a catalogue row: SetValue
 * fills it column by column, and ToBusinessData turns it back into a WidgetCatalogueRecord.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Record for one row of the websiteuserpin table, with typed access to the PIN, its expiry,
	/// its inactive flag, the owning website user and the two-factor type.
	/// </summary>
	[DataContract]
	public class WebsiteUserPin : BusinessData
	{
		public const string DatabaseTableName = "websiteuserpin";
		public const string DatabasePrimaryKeyName = "websiteuserpinid";
		/// <summary>
		/// Column that serves as this record's display value.
		/// </summary>
		public const string PrimaryFieldName = "pin";
		/// <summary>
		/// Builds a new array on every call, so a caller may change the result without affecting
		/// later calls. It also lists audit columns such as createdby and modifiedon, which have no
		/// typed property here.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[]
			{
				"createdby",
				"createdon",
				"expireon",
				"inactive",
				"modifiedby",
				"modifiedon",
				"pin",
				"twofactorauthenticationtypeid",
				"validforexport",
				"websiteuserid",
				"websiteuserpinid",
			};
		}

		/// <summary>
		/// Passes the table and key names to BusinessData, which uses them for every field read and
		/// write on this instance.
		/// </summary>
		public WebsiteUserPin() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Typed properties are not data members; their values live in the base field store under
		/// the column key each accessor names.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? ExpireOn
		{
			get { return GetFieldValue<DateTime?>("expireon"); }
			set { this["expireon"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public string Pin
		{
			get { return GetFieldValue<string>("pin"); }
			set { this["pin"] = value; }
		}

		[IgnoreDataMember]
		public int? TwoFactorAuthenticationTypeId
		{
			get { return GetFieldValue<int?>("twofactorauthenticationtypeid"); }
			set { this["twofactorauthenticationtypeid"] = value; }
		}

		/// <summary>
		/// Read through GetGuidValue rather than GetFieldValue, like every Guid-typed reference
		/// column in this file.
		/// </summary>
		[IgnoreDataMember]
		public Guid? WebsiteUserId
		{
			get { return GetGuidValue("websiteuserid"); }
			set {     this["websiteuserid"] = value; }
		}

		/// <summary>
		/// Display name of the referenced two-factor type. It is kept apart from the int key, so
		/// setting it leaves the id column unchanged.
		/// </summary>
		[IgnoreDataMember]
		public string TwoFactorAuthenticationTypeIdName
		{
			get { return GetReferenceFieldValueName("twofactorauthenticationtypeid"); }
			set { SetReferenceFieldValueName("twofactorauthenticationtypeid", value); }
		}

		/// <summary>
		/// Read-only: the pick-list code behind the two-factor type id, resolved by the base class
		/// from the same column.
		/// </summary>
		[IgnoreDataMember]
		public string TwoFactorAuthenticationTypeIdCode
		{
			get { return GetPickListCode("twofactorauthenticationtypeid"); }
		}

		[IgnoreDataMember]
		public string WebsiteUserIdName
		{
			get { return GetReferenceFieldValueName("websiteuserid"); }
			set { SetReferenceFieldValueName("websiteuserid", value); }
		}


		/// <summary>
		/// Returns the stored expireon value converted with the given user's settings. The
		/// formatted variant below reads the same column but returns text.
		/// </summary>
		public DateTime? GetLocalExpireOn(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("expireon", userSetting);
		}
		public string GetFormattedLocalExpireOn(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("expireon", userSetting);
		}

		/// <summary>
		/// Column-name constants for callers that build queries or index the record by key. They
		/// are static readonly fields, not const.
		/// </summary>
		public static class Fields
		{
			public static readonly string ExpireOn = "expireon";
			public static readonly string Inactive = "inactive";
			public static readonly string Pin = "pin";
			public static readonly string TwoFactorAuthenticationTypeId = "twofactorauthenticationtypeid";
			public static readonly string WebsiteUserId = "websiteuserid";
		}
	}

	/// <summary>
	/// Record for one row of the websitewidget table. It has no audit columns and keeps the
	/// widget's component name, secure flag, and script and stylesheet lists as plain fields.
	/// </summary>
	[DataContract]
	public class WebsiteWidgetRecord : BusinessData
	{
		public const string DatabaseTableName = "websitewidget";
		public const string DatabasePrimaryKeyName = "websitewidgetid";
		public const string PrimaryFieldName = "name";
		/// <summary>
		/// Column list used by both query builders below. Here "websitewidgetid" is both the
		/// primary key and a selected column.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[]
			{
				"componentname",
				"issecure",
				"name",
				"scriptfiles",
				"stylesheets",
				"websitewidgetid",
			};
		}

		public WebsiteWidgetRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		[IgnoreDataMember]
		public string ComponentName
		{
			get { return GetFieldValue<string>("componentname"); }
			set { this["componentname"] = value; }
		}

		[IgnoreDataMember]
		public bool? IsSecure
		{
			get { return GetFieldValue<bool?>("issecure"); }
			set { this["issecure"] = value; }
		}

		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public string ScriptFiles
		{
			get { return GetFieldValue<string>("scriptfiles"); }
			set { this["scriptfiles"] = value; }
		}

		[IgnoreDataMember]
		public string StyleSheets
		{
			get { return GetFieldValue<string>("stylesheets"); }
			set { this["stylesheets"] = value; }
		}

		/// <summary>
		/// Builds a single-row query. It selects only the fields passed in, creates an AND filter
		/// in the initializer, and then adds an equality condition on websitewidgetid. For example,
		/// RetriveByIdQuery(id, false, "name") selects only the name column of the row whose key
		/// equals id.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData ,params string[] fields)
		{
			var dataField = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData,
			};
			dataField.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, id);
			return dataField;
		}

		/// <summary>
		/// Overrides the base contract by passing every column from GetFieldNames. It passes
		/// includeFormattedData on as the IncludeDisplayNameData flag.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Query over the whole table with all columns. No Filter or condition is set, so no rows
		/// are excluded.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			var dataField = new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
			return dataField;
		}

		/// <summary>
		/// Column-name constants for this table.
		/// </summary>
		public static class Fields
		{
			public static readonly string ComponentName = "componentname";
			public static readonly string Inactive = "inactive";
			public static readonly string IsSecure = "issecure";
			public static readonly string Name = "name";
			public static readonly string ScriptFiles = "scriptfiles";
			public static readonly string StyleSheets = "stylesheets";
		}
	}

	/// <summary>
	/// Record for one row of the widgetcatalogue table, linking a named widget to an HTML resource,
	/// a business module and a record type. WidgetCatalogue below reuses its column list.
	/// </summary>
	[DataContract]
	public class WidgetCatalogueRecord : BusinessData
	{
		public const string DatabaseTableName = "widgetcatalogue";
		public const string DatabasePrimaryKeyName = "widgetcatalogueid";
		public const string PrimaryFieldName = "name";
		/// <summary>
		/// The cached WidgetCatalogue reads these same columns, so adding a column here also adds
		/// it to that type's queries. SetValue only stores it if a matching case is added there.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[]
			{
				"businessmoduleid",
				"createdby",
				"createdon",
				"htmlresourcename",
				"inactive",
				"modifiedby",
				"modifiedon",
				"name",
				"recordtypeid",
				"validforexport",
				"widgetcatalogueid",
			};
		}

		public WidgetCatalogueRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		[IgnoreDataMember]
		public Guid? BusinessModuleId
		{
			get { return GetGuidValue("businessmoduleid"); }
			set {     this["businessmoduleid"] = value; }
		}

		[IgnoreDataMember]
		public string HtmlResourceName
		{
			get { return GetFieldValue<string>("htmlresourcename"); }
			set { this["htmlresourcename"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public Guid? RecordTypeId
		{
			get { return GetGuidValue("recordtypeid"); }
			set {     this["recordtypeid"] = value; }
		}

		/// <summary>
		/// Display names of the two reference columns. The base class stores them apart from the
		/// Guid values.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessModuleIdName
		{
			get { return GetReferenceFieldValueName("businessmoduleid"); }
			set { SetReferenceFieldValueName("businessmoduleid", value); }
		}

		[IgnoreDataMember]
		public string RecordTypeIdName
		{
			get { return GetReferenceFieldValueName("recordtypeid"); }
			set { SetReferenceFieldValueName("recordtypeid", value); }
		}

		/// <summary>
		/// Same single-row query pattern as WebsiteWidgetRecord: the given fields, an AND filter,
		/// and an equality condition on widgetcatalogueid.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData ,params string[] fields)
		{
			var dataField = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData,
			};
			dataField.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, id);
			return dataField;
		}

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Returns every catalogue row, inactive ones included. Only the cached variant below can
		/// filter on inactive.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			var dataField = new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
			return dataField;
		}

		public static class Fields
		{
			public static readonly string BusinessModuleId = "businessmoduleid";
			public static readonly string HtmlResourceName = "htmlresourcename";
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string RecordTypeId = "recordtypeid";
		}
	}

	/// <summary>
	/// Cached copy of a widget catalogue row that reads the same table as WidgetCatalogueRecord.
	/// Its values are plain auto-properties that are data members, so they travel with the
	/// serialized object instead of living in a keyed field store.
	/// </summary>
	[DataContract]
	public class WidgetCatalogue : CachedInstance
	{
		public const string DatabaseTableName = "widgetcatalogue";
		public const string DatabasePrimaryKeyName = "widgetcatalogueid";
		public const string PrimaryFieldName = "name";
		/// <summary>
		/// Passes the same table and key names as WidgetCatalogueRecord, so both types address the
		/// same rows.
		/// </summary>
		public WidgetCatalogue() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		[DataMember]
		public Guid? BusinessModuleId { get; set; }

		[DataMember]
		public string HtmlResourceName { get; set; }

		[DataMember]
		public bool? Inactive { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public Guid? RecordTypeId { get; set; }

		/// <summary>
		/// Fetches one catalogue row by key with every column from
		/// WidgetCatalogueRecord.GetFieldNames. It has no display-name flag, unlike the record's
		/// version.
		/// </summary>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			var dataField = new DataQuery(DatabaseTableName, WidgetCatalogueRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};
			dataField.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, id);
			return dataField;
		}
		/// <summary>
		/// When includeInactive is false, adds a condition inactive == false, so rows flagged
		/// inactive are left out. When it is true, the query has no condition and returns the whole
		/// table.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var dataField = new DataQuery(DatabaseTableName, WidgetCatalogueRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
			if (!includeInactive)
			{
				dataField.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, false);
			}
			return dataField;
		}

		/// <summary>
		/// Copies one column value from a loaded row into the matching property. Null values are
		/// skipped, so a property keeps its earlier value or stays null. The column name is
		/// lowercased first, so "Name" and "name" both match. Column names with no case are
		/// ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null) return;

			switch (field.ToLower())
			{
				case "businessmoduleid":
					// Reference columns go through ToGuid, so the incoming value need not already
					// be a Guid.
					BusinessModuleId = ToGuid(value);
					break;
				case "htmlresourcename":
					HtmlResourceName = (string)value;
					break;

				case "inactive":
					// Unboxing to bool? works only when value is a boxed bool. Any other type
					// throws InvalidCastException.
					Inactive = (bool?)value;
					break;

				case "name":
					Name = (string)value;
					break;

				case "recordtypeid":
					RecordTypeId = ToGuid(value);
					break;

				// The key column fills DataId and Id with the same Guid. It calls .Value directly
				// on the ToGuid result.
				case "widgetcatalogueid":
					DataId = ToGuid(value).Value;
					Id = DataId;
					break;
			}
		}

        /// <summary>
        /// Builds a fresh WidgetCatalogueRecord by writing each property into the record's field
        /// store under its column name. Null properties are written as null.
        /// </summary>
        public override T ToBusinessData<T>()
		{
			var businessData = new WidgetCatalogueRecord();
			businessData["businessmoduleid"] = BusinessModuleId;
			businessData["htmlresourcename"] = HtmlResourceName;
			businessData["inactive"] = Inactive;
			businessData["name"] = Name;
			businessData["recordtypeid"] = RecordTypeId;
			// An empty DataId leaves the key column unset, so a cached instance that was never
			// loaded yields a record with no widgetcatalogueid.
			if (DataId != Guid.Empty)
			{
				businessData["widgetcatalogueid"] = DataId;
			}
			// The as cast returns null when T is not a type a WidgetCatalogueRecord can be
			// converted to by reference.
			return businessData as T;
		}
	}

	/// <summary>
	/// Record for one row of the workflow table. It holds the trigger flags, day and minute
	/// offsets, execution order, scope and type, and the workflow definition as XML text. Before
	/// create and update, it checks that Name and BusinessObjectId are set.
	/// </summary>
	[DataContract]
	public class WorkflowRecord : BusinessData
	{
		public const string DatabaseTableName = "workflow";
		public const string DatabasePrimaryKeyName = "workflowid";
		public const string PrimaryFieldName = "name";
		/// <summary>
		/// The longest column list in this file. Both query builders below select all of these
		/// columns.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[]
			{
				"afterndays",
				"afternminutes",
				"autodeletecompletedjobs",
				"beforendays",
				"beforenminutes",
				"businessobjectid",
				"createdby",
				"createdon",
				"datefieldid",
				"executionorder",
				"inactive",
				"ischildprocess",
				"isondemandprocess",
				"modifiedby",
				"modifiedon",
				"name",
				"ownerid",
				"owningbusinessunitid",
				"published",
				"recordfieldschange",
				"recordisassigned",
				"recordiscreated",
				"recordisdeleted",
				"recordstatuschanges",
				"scopeid",
				"typeid",
				"updatefields",
				"validforexport",
				"workflowid",
				"workflowxml",
			};
		}

		public WorkflowRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// The four day and minute offsets are stored as nullable ints. This class does not check
		/// their values.
		/// </summary>
		[IgnoreDataMember]
		public int? AfterNDays
		{
			get { return GetFieldValue<int?>("afterndays"); }
			set { this["afterndays"] = value; }
		}

		[IgnoreDataMember]
		public int? AfterNMinutes
		{
			get { return GetFieldValue<int?>("afternminutes"); }
			set { this["afternminutes"] = value; }
		}

		[IgnoreDataMember]
		public bool? AutoDeleteCompletedJobs
		{
			get { return GetFieldValue<bool?>("autodeletecompletedjobs"); }
			set { this["autodeletecompletedjobs"] = value; }
		}

		[IgnoreDataMember]
		public int? BeforeNDays
		{
			get { return GetFieldValue<int?>("beforendays"); }
			set { this["beforendays"] = value; }
		}

		[IgnoreDataMember]
		public int? BeforeNMinutes
		{
			get { return GetFieldValue<int?>("beforenminutes"); }
			set { this["beforenminutes"] = value; }
		}

		[IgnoreDataMember]
		public Guid? BusinessObjectId
		{
			get { return GetGuidValue("businessobjectid"); }
			set {     this["businessobjectid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? DateFieldId
		{
			get { return GetGuidValue("datefieldid"); }
			set {     this["datefieldid"] = value; }
		}

		[IgnoreDataMember]
		public int? ExecutionOrder
		{
			get { return GetFieldValue<int?>("executionorder"); }
			set { this["executionorder"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public bool? IsChildProcess
		{
			get { return GetFieldValue<bool?>("ischildprocess"); }
			set { this["ischildprocess"] = value; }
		}

		[IgnoreDataMember]
		public bool? IsOnDemandProcess
		{
			get { return GetFieldValue<bool?>("isondemandprocess"); }
			set { this["isondemandprocess"] = value; }
		}

		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public bool? Published
		{
			get { return GetFieldValue<bool?>("published"); }
			set { this["published"] = value; }
		}

		[IgnoreDataMember]
		public bool? RecordFieldsChange
		{
			get { return GetFieldValue<bool?>("recordfieldschange"); }
			set { this["recordfieldschange"] = value; }
		}

		[IgnoreDataMember]
		public bool? RecordIsAssigned
		{
			get { return GetFieldValue<bool?>("recordisassigned"); }
			set { this["recordisassigned"] = value; }
		}

		[IgnoreDataMember]
		public bool? RecordIsCreated
		{
			get { return GetFieldValue<bool?>("recordiscreated"); }
			set { this["recordiscreated"] = value; }
		}

		[IgnoreDataMember]
		public bool? RecordIsDeleted
		{
			get { return GetFieldValue<bool?>("recordisdeleted"); }
			set { this["recordisdeleted"] = value; }
		}

		[IgnoreDataMember]
		public bool? RecordStatusChanges
		{
			get { return GetFieldValue<bool?>("recordstatuschanges"); }
			set { this["recordstatuschanges"] = value; }
		}

		/// <summary>
		/// ScopeId and TypeId are int keys. They also expose a display name and a read-only
		/// pick-list code further down.
		/// </summary>
		[IgnoreDataMember]
		public int? ScopeId
		{
			get { return GetFieldValue<int?>("scopeid"); }
			set { this["scopeid"] = value; }
		}

		[IgnoreDataMember]
		public int? TypeId
		{
			get { return GetFieldValue<int?>("typeid"); }
			set { this["typeid"] = value; }
		}

		[IgnoreDataMember]
		public string UpdateFields
		{
			get { return GetFieldValue<string>("updatefields"); }
			set { this["updatefields"] = value; }
		}

		/// <summary>
		/// The workflow definition is stored as a raw string, and this class does not parse or
		/// check the XML.
		/// </summary>
		[IgnoreDataMember]
		public string WorkflowXml
		{
			get { return GetFieldValue<string>("workflowxml"); }
			set { this["workflowxml"] = value; }
		}

		[IgnoreDataMember]
		public string BusinessObjectIdName
		{
			get { return GetReferenceFieldValueName("businessobjectid"); }
			set { SetReferenceFieldValueName("businessobjectid", value); }
		}

		[IgnoreDataMember]
		public string DateFieldIdName
		{
			get { return GetReferenceFieldValueName("datefieldid"); }
			set { SetReferenceFieldValueName("datefieldid", value); }
		}

		[IgnoreDataMember]
		public string ScopeIdName
		{
			get { return GetReferenceFieldValueName("scopeid"); }
			set { SetReferenceFieldValueName("scopeid", value); }
		}

		[IgnoreDataMember]
		public string ScopeIdCode
		{
			get { return GetPickListCode("scopeid"); }
		}

		[IgnoreDataMember]
		public string TypeIdName
		{
			get { return GetReferenceFieldValueName("typeid"); }
			set { SetReferenceFieldValueName("typeid", value); }
		}

		[IgnoreDataMember]
		public string TypeIdCode
		{
			get { return GetPickListCode("typeid"); }
		}

		/// <summary>
		/// Same single-row query pattern: the given fields, an AND filter, and an equality
		/// condition on workflowid.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData ,params string[] fields)
		{
			var dataField = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData,
			};
			dataField.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.EqualTo, id);
			return dataField;
		}

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Query over every workflow row with all columns and no filter, so inactive and
		/// unpublished workflows are included.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			var dataField = new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
			return dataField;
		}

        /// <summary>
        /// Runs the base create checks first, then this record's own field checks, so base errors
        /// surface before Name or BusinessObjectId errors.
        /// </summary>
        internal override void ValidateForCreate()
		{
			base.ValidateForCreate();
			ValidateFields();
		}

		/// <summary>
		/// Update runs the same two steps in the same order as create, so both paths check the same
		/// fields.
		/// </summary>
		internal override void ValidateForUpdate()
		{
            base.ValidateForUpdate();
			ValidateFields();
		}

		/// <summary>
		/// Checks that Name is not empty and that BusinessObjectId is not an empty Guid. Both
		/// checks go through ParameterHandler with "Validation" as the last argument.
		/// </summary>
		private void ValidateFields()
		{
			ParameterHandler.ThrowIfEmpty(Name, "Name", "Validation");
			ParameterHandler.ThrowIfGuidEmpty(BusinessObjectId, "BusinessObjectId", "Validation");
		}

		/// <summary>
		/// Column-name constants for the workflow table. Audit columns such as createdon are not
		/// included.
		/// </summary>
		public static class Fields
		{
			public static readonly string AfterNDays = "afterndays";
			public static readonly string AfterNMinutes = "afternminutes";
			public static readonly string AutoDeleteCompletedJobs = "autodeletecompletedjobs";
			public static readonly string BeforeNDays = "beforendays";
			public static readonly string BeforeNMinutes = "beforenminutes";
			public static readonly string BusinessObjectId = "businessobjectid";
			public static readonly string DateFieldId = "datefieldid";
			public static readonly string ExecutionOrder = "executionorder";
			public static readonly string Inactive = "inactive";
			public static readonly string IsChildProcess = "ischildprocess";
			public static readonly string IsOnDemandProcess = "isondemandprocess";
			public static readonly string Name = "name";
			public static readonly string Published = "published";
			public static readonly string RecordFieldsChange = "recordfieldschange";
			public static readonly string RecordIsAssigned = "recordisassigned";
			public static readonly string RecordIsCreated = "recordiscreated";
			public static readonly string RecordIsDeleted = "recordisdeleted";
			public static readonly string RecordStatusChanges = "recordstatuschanges";
			public static readonly string ScopeId = "scopeid";
			public static readonly string TypeId = "typeid";
			public static readonly string UpdateFields = "updatefields";
			public static readonly string WorkflowXml = "workflowxml";
		}
	}
}
