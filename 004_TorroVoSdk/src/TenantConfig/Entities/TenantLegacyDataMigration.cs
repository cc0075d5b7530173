/*
 * Maps one row of the tenantlegacydatamigration table to typed properties and builds the data
 * queries that load such rows. Each property reads and writes the inherited field store by column
 * name, and has HasChanged and OldValue accessors that report change tracking for that column. The
 * query builders start from the column lists in GetFields or GetAllFields. They can left-join the
 * batch, user and status option tables to return readable labels under *_cwname output names, and
 * the request-based builder also adds ordering, paging and a search filter.
 * TenantLegacyDataMigrationProperties exposes the same column names and length limits as static
 * values that need no instance.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{	
	using System;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Newtonsoft.Json;
	using System.Collections.Generic;

	using TorroVo.Sdk.SystemEntities;
	using TorroVo.Sdk.Query;
	using TorroVo.Sdk.Extensions;
	using TorroVo.Sdk.ServiceRequest;



	/// <summary>
	/// The constructor hands the table and primary-key names to BusinessData. The typed properties
	/// below carry IgnoreDataMember, so what gets serialized is the state kept by the base class,
	/// not these accessors.
	/// </summary>
	[DataContract]
	[System.Serializable]
	public class TenantLegacyDataMigration : BusinessData
	{
		#region Constant Strings
		/// <summary>
		/// Used by the base constructor, by OnDeserializing and by every query builder.
		/// TenantLegacyDataMigrationProperties keeps its own copies of both strings, so a rename
		/// must be made in both places.
		/// </summary>
		public const string DatabaseTableName = "tenantlegacydatamigration";
		public const string DatabasePrimaryKeyName = "tenantlegacydatamigrationid";
		#endregion

		#region Constructor
		public TenantLegacyDataMigration() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}
		#endregion

		#region Get Field list
		/// <summary>
		/// Lists the primary key and the data columns but leaves out the four audit columns
		/// createdby, createdon, modifiedby and modifiedon. RetriveMultipleQuery uses this list
		/// directly, and RetriveByIdQuery uses it unless formatted data is requested.
		/// </summary>
		private string[] GetFields() { return new string[] { DatabasePrimaryKeyName, "adminemail", "adminuser", "batchid", "customername", "databasebackuparn", "databasename", "displayname", "dropexistingtenant", "dropsqldatabase", "environmenttypeid", "executionarn", "exportonly", "forcedbrestore", "identitymodifier", "identityoffset", "inactive", "name", "owners", "producttypeid", "runimport", "scheduleddate", "scriptexclusions", "statusid", "statusmessage", "tenantid", "useexistingtenant" }; }
		/// <summary>
		/// Holds the same columns as GetFields plus the four audit columns, in alphabetical order
		/// with the primary key in its sorted place. RetrieveMultipleQuery always selects this
		/// list, and RetriveByIdQuery adds it when formatted data is requested.
		/// </summary>
		private string[] GetAllFields() { return new string[] { "adminemail", "adminuser", "batchid", "createdby", "createdon", "customername", "databasebackuparn", "databasename", "displayname", "dropexistingtenant", "dropsqldatabase", "environmenttypeid", "executionarn", "exportonly", "forcedbrestore", "identitymodifier", "identityoffset", "inactive", "modifiedby", "modifiedon", "name", "owners", "producttypeid", "runimport", "scheduleddate", "scriptexclusions", "statusid", "statusmessage", "tenantid", "tenantlegacydatamigrationid", "useexistingtenant" }; }
		#endregion
		
		#region Private Fields
		#endregion
		
		#region Public Properties

		#region Useexistingtenant
/// <summary>
///		Value of useexistingtenant
/// </summary>
[IgnoreDataMember]
public bool? UseExistingTenant
{
	// Both the getter and the setter use the column name as the key into the base field store.
	// That key must match the entry in GetFields, GetAllFields and the Properties class, or the
	// property reads and writes a column that no query loads. Assigning null is stored as given.
	get { return GetFieldValue<bool?>("useexistingtenant"); }
	set { this["useexistingtenant"] = value; }
}
/// <summary>
/// Delegates to the base change tracking for this column. Every property below has a HasChanged
/// accessor of the same shape.
/// </summary>
[System.Xml.Serialization.XmlIgnore]
public bool UseExistingTenantHasChanged
{
	get { return HasChanged("useexistingtenant"); }
}

/// <summary>
/// Reads the value recorded before the current one through the base class, typed the same as the
/// property.
/// </summary>
[System.Xml.Serialization.XmlIgnore]
public bool? UseExistingTenantOldValue
{
	get { return GetPreviousFieldValue<bool?>("useexistingtenant"); }
}
		#endregion

		#region Tenantid
/// <summary>
///		Value of tenantid
/// </summary>
[IgnoreDataMember]
public Guid? TenantId
{
	// Guid columns go through GetGuidValue and GetPreviousGuidValue, while the bool, int, string
	// and DateTime columns use the generic readers.
	get { return GetGuidValue("tenantid"); }
	set { this["tenantid"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool TenantIdHasChanged
{
	get { return HasChanged("tenantid"); }
}

[System.Xml.Serialization.XmlIgnore]
public Guid? TenantIdOldValue
{
	get { return GetPreviousGuidValue("tenantid"); }
}
		#endregion

		#region Customername
/// <summary>
///		Value of customername
/// </summary>
[IgnoreDataMember]
public string CustomerName
{
	get { return GetFieldValue<string>("customername"); }
	set { this["customername"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool CustomerNameHasChanged
{
	get { return HasChanged("customername"); }
}

[System.Xml.Serialization.XmlIgnore]
public string CustomerNameOldValue
{
	get { return GetPreviousFieldValue<string>("customername"); }
}
		#endregion

		#region Name
/// <summary>
///		Value of name
/// </summary>
[IgnoreDataMember]
public string Name
{
	get { return GetFieldValue<string>("name"); }
	set { this["name"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool NameHasChanged
{
	get { return HasChanged("name"); }
}

[System.Xml.Serialization.XmlIgnore]
public string NameOldValue
{
	get { return GetPreviousFieldValue<string>("name"); }
}
		#endregion

		#region Displayname
/// <summary>
///		Value of displayname
/// </summary>
[IgnoreDataMember]
public string DisplayName
{
	get { return GetFieldValue<string>("displayname"); }
	set { this["displayname"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool DisplayNameHasChanged
{
	get { return HasChanged("displayname"); }
}

[System.Xml.Serialization.XmlIgnore]
public string DisplayNameOldValue
{
	get { return GetPreviousFieldValue<string>("displayname"); }
}
		#endregion

		#region Environmenttypeid
/// <summary>
///		Value of environmenttypeid
/// </summary>
[IgnoreDataMember]
public int? EnvironmentTypeId
{
	get { return GetFieldValue<int?>("environmenttypeid"); }
	set { this["environmenttypeid"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool EnvironmentTypeIdHasChanged
{
	get { return HasChanged("environmenttypeid"); }
}

[System.Xml.Serialization.XmlIgnore]
public int? EnvironmentTypeIdOldValue
{
	get { return GetPreviousFieldValue<int?>("environmenttypeid"); }
}
		#endregion

		#region Producttypeid
/// <summary>
///		Value of producttypeid
/// </summary>
[IgnoreDataMember]
public int? ProductTypeId
{
	get { return GetFieldValue<int?>("producttypeid"); }
	set { this["producttypeid"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool ProductTypeIdHasChanged
{
	get { return HasChanged("producttypeid"); }
}

[System.Xml.Serialization.XmlIgnore]
public int? ProductTypeIdOldValue
{
	get { return GetPreviousFieldValue<int?>("producttypeid"); }
}
		#endregion

		#region Batchid
/// <summary>
///		Value of batchid
/// </summary>
[IgnoreDataMember]
public Guid? BatchId
{
	// Holds the key of a tenantbatch row. The query builders join on it to produce the
	// batchid_cwname label, which BatchIdName exposes.
	get { return GetGuidValue("batchid"); }
	set { this["batchid"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool BatchIdHasChanged
{
	get { return HasChanged("batchid"); }
}

[System.Xml.Serialization.XmlIgnore]
public Guid? BatchIdOldValue
{
	get { return GetPreviousGuidValue("batchid"); }
}
		#endregion

		#region Adminuser
/// <summary>
///		Value of adminuser
/// </summary>
[IgnoreDataMember]
public string AdminUser
{
	get { return GetFieldValue<string>("adminuser"); }
	set { this["adminuser"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool AdminUserHasChanged
{
	get { return HasChanged("adminuser"); }
}

[System.Xml.Serialization.XmlIgnore]
public string AdminUserOldValue
{
	get { return GetPreviousFieldValue<string>("adminuser"); }
}
		#endregion

		#region Adminemail
/// <summary>
///		Value of adminemail
/// </summary>
[IgnoreDataMember]
public string AdminEmail
{
	get { return GetFieldValue<string>("adminemail"); }
	set { this["adminemail"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool AdminEmailHasChanged
{
	get { return HasChanged("adminemail"); }
}

[System.Xml.Serialization.XmlIgnore]
public string AdminEmailOldValue
{
	get { return GetPreviousFieldValue<string>("adminemail"); }
}
		#endregion

		#region Statusid
/// <summary>
///		Value of statusid
/// </summary>
[IgnoreDataMember]
public int? StatusId
{
	// Treated as a numeric code rather than a row key. The status label join compares
	// optionsetvalue.numericcode with this column.
	get { return GetFieldValue<int?>("statusid"); }
	set { this["statusid"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool StatusIdHasChanged
{
	get { return HasChanged("statusid"); }
}

[System.Xml.Serialization.XmlIgnore]
public int? StatusIdOldValue
{
	get { return GetPreviousFieldValue<int?>("statusid"); }
}
		#endregion

		#region Statusmessage
/// <summary>
///		Value of statusmessage
/// </summary>
[IgnoreDataMember]
public string StatusMessage
{
	get { return GetFieldValue<string>("statusmessage"); }
	set { this["statusmessage"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool StatusMessageHasChanged
{
	get { return HasChanged("statusmessage"); }
}

[System.Xml.Serialization.XmlIgnore]
public string StatusMessageOldValue
{
	get { return GetPreviousFieldValue<string>("statusmessage"); }
}
		#endregion

		#region Scheduleddate
/// <summary>
///		Value of scheduleddate
/// </summary>
[IgnoreDataMember]
public DateTime? ScheduledDate
{
	get { return GetFieldValue<DateTime?>("scheduleddate"); }
	set { this["scheduleddate"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool ScheduledDateHasChanged
{
	get { return HasChanged("scheduleddate"); }
}

[System.Xml.Serialization.XmlIgnore]
public DateTime? ScheduledDateOldValue
{
	get { return GetPreviousFieldValue<DateTime?>("scheduleddate"); }
}
		#endregion

		#region Runimport
/// <summary>
///		Value of runimport
/// </summary>
[IgnoreDataMember]
public bool? RunImport
{
	get { return GetFieldValue<bool?>("runimport"); }
	set { this["runimport"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool RunImportHasChanged
{
	get { return HasChanged("runimport"); }
}

[System.Xml.Serialization.XmlIgnore]
public bool? RunImportOldValue
{
	get { return GetPreviousFieldValue<bool?>("runimport"); }
}
		#endregion

		#region Exportonly
/// <summary>
///		Value of exportonly
/// </summary>
[IgnoreDataMember]
public bool? ExportOnly
{
	get { return GetFieldValue<bool?>("exportonly"); }
	set { this["exportonly"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool ExportOnlyHasChanged
{
	get { return HasChanged("exportonly"); }
}

[System.Xml.Serialization.XmlIgnore]
public bool? ExportOnlyOldValue
{
	get { return GetPreviousFieldValue<bool?>("exportonly"); }
}
		#endregion

		#region Dropsqldatabase
/// <summary>
///		Value of dropsqldatabase
/// </summary>
[IgnoreDataMember]
public bool? DropSqlDatabase
{
	get { return GetFieldValue<bool?>("dropsqldatabase"); }
	set { this["dropsqldatabase"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool DropSqlDatabaseHasChanged
{
	get { return HasChanged("dropsqldatabase"); }
}

[System.Xml.Serialization.XmlIgnore]
public bool? DropSqlDatabaseOldValue
{
	get { return GetPreviousFieldValue<bool?>("dropsqldatabase"); }
}
		#endregion

		#region Scriptexclusions
/// <summary>
///		Value of scriptexclusions
/// </summary>
[IgnoreDataMember]
public string ScriptExclusions
{
	get { return GetFieldValue<string>("scriptexclusions"); }
	set { this["scriptexclusions"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool ScriptExclusionsHasChanged
{
	get { return HasChanged("scriptexclusions"); }
}

[System.Xml.Serialization.XmlIgnore]
public string ScriptExclusionsOldValue
{
	get { return GetPreviousFieldValue<string>("scriptexclusions"); }
}
		#endregion

		#region Owners
/// <summary>
///		Value of owners
/// </summary>
[IgnoreDataMember]
public string Owners
{
	get { return GetFieldValue<string>("owners"); }
	set { this["owners"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool OwnersHasChanged
{
	get { return HasChanged("owners"); }
}

[System.Xml.Serialization.XmlIgnore]
public string OwnersOldValue
{
	get { return GetPreviousFieldValue<string>("owners"); }
}
		#endregion

		#region Executionarn
/// <summary>
///		Value of executionarn
/// </summary>
[IgnoreDataMember]
public string ExecutionArn
{
	get { return GetFieldValue<string>("executionarn"); }
	set { this["executionarn"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool ExecutionArnHasChanged
{
	get { return HasChanged("executionarn"); }
}

[System.Xml.Serialization.XmlIgnore]
public string ExecutionArnOldValue
{
	get { return GetPreviousFieldValue<string>("executionarn"); }
}
		#endregion

		#region Databasebackuparn
/// <summary>
///		Value of databasebackuparn
/// </summary>
[IgnoreDataMember]
public string DatabaseBackupArn
{
	get { return GetFieldValue<string>("databasebackuparn"); }
	set { this["databasebackuparn"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool DatabaseBackupArnHasChanged
{
	get { return HasChanged("databasebackuparn"); }
}

[System.Xml.Serialization.XmlIgnore]
public string DatabaseBackupArnOldValue
{
	get { return GetPreviousFieldValue<string>("databasebackuparn"); }
}
		#endregion

		#region Inactive
/// <summary>
///		Value of inactive
/// </summary>
[IgnoreDataMember]
public bool? Inactive
{
	get { return GetFieldValue<bool?>("inactive"); }
	set { this["inactive"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool InactiveHasChanged
{
	get { return HasChanged("inactive"); }
}

[System.Xml.Serialization.XmlIgnore]
public bool? InactiveOldValue
{
	get { return GetPreviousFieldValue<bool?>("inactive"); }
}
		#endregion

		#region Dropexistingtenant
/// <summary>
///		Value of dropexistingtenant
/// </summary>
[IgnoreDataMember]
public bool? DropExistingTenant
{
	get { return GetFieldValue<bool?>("dropexistingtenant"); }
	set { this["dropexistingtenant"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool DropExistingTenantHasChanged
{
	get { return HasChanged("dropexistingtenant"); }
}

[System.Xml.Serialization.XmlIgnore]
public bool? DropExistingTenantOldValue
{
	get { return GetPreviousFieldValue<bool?>("dropexistingtenant"); }
}
		#endregion

		#region Forcedbrestore
/// <summary>
///		Value of forcedbrestore
/// </summary>
[IgnoreDataMember]
public bool? ForceDbRestore
{
	get { return GetFieldValue<bool?>("forcedbrestore"); }
	set { this["forcedbrestore"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool ForceDbRestoreHasChanged
{
	get { return HasChanged("forcedbrestore"); }
}

[System.Xml.Serialization.XmlIgnore]
public bool? ForceDbRestoreOldValue
{
	get { return GetPreviousFieldValue<bool?>("forcedbrestore"); }
}
		#endregion

		#region Identitymodifier
/// <summary>
///		Value of identitymodifier
/// </summary>
[IgnoreDataMember]
public string IdentityModifier
{
	get { return GetFieldValue<string>("identitymodifier"); }
	set { this["identitymodifier"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool IdentityModifierHasChanged
{
	get { return HasChanged("identitymodifier"); }
}

[System.Xml.Serialization.XmlIgnore]
public string IdentityModifierOldValue
{
	get { return GetPreviousFieldValue<string>("identitymodifier"); }
}
		#endregion

		#region Databasename
/// <summary>
///		Value of databasename
/// </summary>
[IgnoreDataMember]
public string DatabaseName
{
	get { return GetFieldValue<string>("databasename"); }
	set { this["databasename"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool DatabaseNameHasChanged
{
	get { return HasChanged("databasename"); }
}

[System.Xml.Serialization.XmlIgnore]
public string DatabaseNameOldValue
{
	get { return GetPreviousFieldValue<string>("databasename"); }
}
		#endregion

		#region Identityoffset
/// <summary>
///		Value of identityoffset
/// </summary>
[IgnoreDataMember]
public int? IdentityOffset
{
	get { return GetFieldValue<int?>("identityoffset"); }
	set { this["identityoffset"] = value; }
}
[System.Xml.Serialization.XmlIgnore]
public bool IdentityOffsetHasChanged
{
	get { return HasChanged("identityoffset"); }
}

[System.Xml.Serialization.XmlIgnore]
public int? IdentityOffsetOldValue
{
	get { return GetPreviousFieldValue<int?>("identityoffset"); }
}
		#endregion
		#endregion

		#region ShouldSerialize methods to skip serializing properties that are not explicitly set to a value
		/// <summary>
		/// Only the nullable value-type properties have these methods. Each returns false while its
		/// value is null. A serializer that follows the ShouldSerializeX naming convention, such as
		/// Json.NET, then leaves unset flags, ids and dates out of the output instead of writing
		/// null.
		/// </summary>
		public bool ShouldSerializeUseExistingTenant() { return UseExistingTenant.HasValue; }
		public bool ShouldSerializeTenantId() { return TenantId.HasValue; }
		public bool ShouldSerializeEnvironmentTypeId() { return EnvironmentTypeId.HasValue; }
		public bool ShouldSerializeProductTypeId() { return ProductTypeId.HasValue; }
		public bool ShouldSerializeBatchId() { return BatchId.HasValue; }
		public bool ShouldSerializeStatusId() { return StatusId.HasValue; }
		public bool ShouldSerializeScheduledDate() { return ScheduledDate.HasValue; }
		public bool ShouldSerializeRunImport() { return RunImport.HasValue; }
		public bool ShouldSerializeExportOnly() { return ExportOnly.HasValue; }
		public bool ShouldSerializeDropSqlDatabase() { return DropSqlDatabase.HasValue; }
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		public bool ShouldSerializeDropExistingTenant() { return DropExistingTenant.HasValue; }
		public bool ShouldSerializeForceDbRestore() { return ForceDbRestore.HasValue; }
		public bool ShouldSerializeIdentityOffset() { return IdentityOffset.HasValue; }
		#endregion
		
		#region Label / Name Properties
		#region BatchIdName
/// <summary>
/// This is the label that goes with BatchId. It is read, written and change-tracked through the
/// base reference-name helpers keyed by the batchid column, and corresponds to the batchid_cwname
/// output field added by the query builders.
/// </summary>
[System.Xml.Serialization.XmlIgnore]
[IgnoreDataMember]
public string BatchIdName
{
	get { return GetReferenceFieldValueName("batchid"); }
	set { SetReferenceFieldValueName("batchid", value); }
}
[System.Xml.Serialization.XmlIgnore]
public bool BatchIdNameHasChanged
{
	get { return HasReferenceFieldValueNameChanged("batchid"); }
}

[System.Xml.Serialization.XmlIgnore]
public string BatchIdNameOldValue
{
	get { return GetPreviousReferenceFieldValueName("batchid"); }
}
		#endregion

		#region StatusIdName
/// <summary>
/// Unlike BatchIdName, this label has no HasChanged or OldValue pair. Its text comes from the
/// optionsetvalue join that the query builders return as statusid_cwname.
/// </summary>
[System.Xml.Serialization.XmlIgnore]
[IgnoreDataMember]
public string StatusIdName
{
	get { return GetReferenceFieldValueName("statusid"); }
	set { SetReferenceFieldValueName("statusid", value); }
}
		#endregion
		#endregion

		#region Public Methods
		/// <summary>
		/// Builds a query for exactly one row by primary key. The filter uses And, so the key
		/// condition added at the end combines with anything added later. The includeFormattedData
		/// flag decides whether audit columns and joined labels are included.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{           
			DataQuery query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
			};

			// Everything in this block only adds columns and left joins. The key condition below
			// applies whether or not this block runs.
			if (includeFormattedData)
			{
				// Adds the audit columns that GetFields lacks, so that createdby and modifiedby
				// come back alongside their user names.
				query.AddThisTableFields(this.GetAllFields());
				// Each label DataField names a column of a joined table, the join alias and the
				// output name. The alias must match the one given to the relationship added below,
				// and the output name must match the *_cwname values in the Properties class.
				query.Fields.Add(new DataField("name", "tenantbatchbatchid", "batchid_cwname"));
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				// A left join keeps the migration row in the result when batchid is null or points
				// at no batch; in that case the label is simply null.
				query.AddThisTableRelationship("tenantbatch", "tenantbatchid", "batchid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "tenantbatchbatchid", false);
				// The configuser table is joined twice under separate aliases because createdby
				// and modifiedby may refer to different users. Each alias feeds its own fullname
				// field above.
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "configusercreatedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "configusermodifiedby", false);

				query.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
				// Joins optionsetvalue only for the fixed optionsetid passed here, matching its
				// numericcode column to this table's statusid column. The status code is therefore
				// looked up within that single option set.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, Guid.Parse("08d5f452-9cf9-4fe3-be71-1838563b859a"), false).AddFieldJoin("numericcode", DatabaseTableName, "statusid");
			}

			// The id is compared with Equal against the primary key. It is added after the joins,
			// so it targets this table's alias.
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

			return query;
		}

#pragma warning disable 612
		public override DataQuery RetriveMultipleQuery()
		{
			// Label fields are placed in the collection initializer. The relationships they depend
			// on are added right after construction, and the aliases must match between the two.
			DataQuery query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				Fields = {
					new DataField("name", "tenantbatchbatchid", "batchid_cwname"),
new DataField("fullname", "configusercreatedby", "createdby_cwname"),
new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),

				}
			};

			query.AddThisTableRelationship("tenantbatch", "tenantbatchid", "batchid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "tenantbatchbatchid", false);
query.AddThisTableRelationship("configuser", "configuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "configusercreatedby", false);
query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "configusermodifiedby", false);


			return query;
		}
#pragma warning restore 612

		/// <summary>
		/// Turns a list request into a query. It always selects every column, optionally adds
		/// labels, applies default or caller ordering, appends the primary key as a final sort key,
		/// and applies paging and a DisplayName search when the request asks for them.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// Starts from GetAllFields, so audit columns are present whether or not labels are
			// requested.
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
			};

			// A null IncludeFormattedData is read as false, so labels are only joined when the
			// caller sets it to true.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("name", "tenantbatchbatchid", "batchid_cwname"));
query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
query.AddThisTableRelationship("tenantbatch", "tenantbatchid", "batchid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "tenantbatchbatchid", false);
query.AddThisTableRelationship("configuser", "configuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "configusercreatedby", false);
query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "configusermodifiedby", false);

				query.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvaluestatusid", "optionsetid", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, Guid.Parse("08d5f452-9cf9-4fe3-be71-1838563b859a"), false).AddFieldJoin("numericcode", DatabaseTableName, "statusid");
			}

			// This is the default order, newest first by creation time. It is kept only when the
			// request gives no sort options.
			query.AddThisTableOrder("createdon", LorvoVia.Foundation.Enums.SortOrder.Descending);

			// When UsePaging is set, both PageNumber and RecordsPerPage must have values. Reading
			// Value on an empty nullable throws InvalidOperationException.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Caller sort options replace the createdon default entirely instead of being added
			// after it. A null or empty list leaves the default in place.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The ascending primary key is always appended last, so rows with equal sort values
			// still come back in a fixed order. For example, two rows with the same createdon are
			// ordered by id, which keeps page boundaries stable between calls.
			query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

			// The search filter is only added when SearchBy is not empty according to the
			// foundation IsNotEmpty helper.
			if (LorvoVia.Foundation.Extensions.StringExtension.IsNotEmpty(request.SearchBy))
			{
				// Adds a nested Or group holding one Contains condition on DisplayName of this
				// table. The group sits inside the top-level And filter, so the search narrows the
				// result rather than widening it.
				query.Filter.AddFilter(TorroVo.Sdk.Enums.LogicalOperator.Or).AddCondition(query.TableAlias, "DisplayName", LorvoVia.Foundation.Enums.ConditionOperatorType.Contains, request.SearchBy);
			}

			return query;
		}

		/// <summary>
		/// Checks each length-limited string against its maximum through ParameterHandler, passing
		/// the property name and a Validation category. The limits are the same numbers as the
		/// _MaxLength values in TenantLegacyDataMigrationProperties and must be kept in step with
		/// them. ScriptExclusions and Owners are not checked.
		/// </summary>
		private void ValidateMaxLength()
		{
			// The checks run in a fixed order. For example, a 600-character CustomerName trips
			// this first check against 500 before Name is looked at.
			LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.CustomerName, "CustomerName", "Validation", 500);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 50);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.DisplayName, "DisplayName", "Validation", 150);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.AdminUser, "AdminUser", "Validation", 450);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.AdminEmail, "AdminEmail", "Validation", 254);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.StatusMessage, "StatusMessage", "Validation", 4000);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.ExecutionArn, "ExecutionArn", "Validation", 256);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.DatabaseBackupArn, "DatabaseBackupArn", "Validation", 256);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.IdentityModifier, "IdentityModifier", "Validation", 20);
LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfMaxLengthExceed(this.DatabaseName, "DatabaseName", "Validation", 128);
		}
		#endregion

		#region OnDeserializing Method
		/// <summary>
		/// Data-contract deserialization does not run the constructor, so the table and key names
		/// that the constructor gives the base class would otherwise be missing on a deserialized
		/// instance.
		/// </summary>
		[OnDeserializing()]
		private void OnDeserializing(StreamingContext c)
		{
			// Sets the same two constants the constructor passes to base, before any member values
			// are read in.
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion
	}

	#region Properties Class
	/// <summary>
	///		Static class containing fields and maximum length properties.
	/// </summary>
	public static class TenantLegacyDataMigrationProperties
    {
		#region Table Name
		/// <summary>
		/// These static readonly copies repeat the constants in the entity class. A table or key
		/// rename has to change both.
		/// </summary>
		public static readonly string DatabaseTableName = "tenantlegacydatamigration";
		public static readonly string DatabasePrimaryKeyName = "tenantlegacydatamigrationid";
		#endregion
		
		#region Field Names
		/// <summary>
		/// Each value is the column key used by the matching entity property. Callers can use these
		/// names to build conditions or field lists without an instance.
		/// </summary>
		public static readonly string UseExistingTenant = "useexistingtenant";
		public static readonly string TenantId = "tenantid";
		public static readonly string CustomerName = "customername";
		public static readonly string Name = "name";
		public static readonly string DisplayName = "displayname";
		public static readonly string EnvironmentTypeId = "environmenttypeid";
		public static readonly string ProductTypeId = "producttypeid";
		public static readonly string BatchId = "batchid";
		public static readonly string AdminUser = "adminuser";
		public static readonly string AdminEmail = "adminemail";
		public static readonly string StatusId = "statusid";
		public static readonly string StatusMessage = "statusmessage";
		public static readonly string ScheduledDate = "scheduleddate";
		public static readonly string RunImport = "runimport";
		public static readonly string ExportOnly = "exportonly";
		public static readonly string DropSqlDatabase = "dropsqldatabase";
		public static readonly string ScriptExclusions = "scriptexclusions";
		public static readonly string Owners = "owners";
		public static readonly string ExecutionArn = "executionarn";
		public static readonly string DatabaseBackupArn = "databasebackuparn";
		public static readonly string DropExistingTenant = "dropexistingtenant";
		public static readonly string ForceDbRestore = "forcedbrestore";
		public static readonly string IdentityModifier = "identitymodifier";
		public static readonly string DatabaseName = "databasename";
		public static readonly string IdentityOffset = "identityoffset";
		/// <summary>
		/// BatchIdName and StatusIdName hold the output names that the query builders give the
		/// joined labels, not real columns of this table.
		/// </summary>
		public static readonly string BatchIdName = "batchid_cwname";
		public static readonly string StatusIdName = "statusid_cwname";
		#endregion
		
		#region Max Lengths
		/// <summary>
		/// These limits are the same numbers that ValidateMaxLength enforces, and both must change
		/// together.
		/// </summary>
		public static readonly int CustomerName_MaxLength = 500;
		public static readonly int Name_MaxLength = 50;
		public static readonly int DisplayName_MaxLength = 150;
		public static readonly int AdminUser_MaxLength = 450;
		public static readonly int AdminEmail_MaxLength = 254;
		public static readonly int StatusMessage_MaxLength = 4000;
		public static readonly int ExecutionArn_MaxLength = 256;
		public static readonly int DatabaseBackupArn_MaxLength = 256;
		public static readonly int IdentityModifier_MaxLength = 20;
		public static readonly int DatabaseName_MaxLength = 128;
		/// <summary>
		/// This limit applies to the batch label. ValidateMaxLength does not check BatchIdName.
		/// </summary>
		public static readonly int BatchIdName_MaxLength = 50;
		#endregion
	}
	#endregion
}
