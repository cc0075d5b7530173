using System;
using System.Linq;
using TorroVo.Sdk;
using TorroVo.Sdk.Configuration;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Provides support API to access the functionality of "dataimportprocess" business entity
	/// </summary>
	/// <remarks>Data Import Process</remarks>
	[DataContract]
	public class DataImportProcess : BusinessData
	{
		#region "Constants"
		/// <summary>
		/// The unique name of the business entity supported by this API class
		/// </summary>
		public const string DatabaseTableName = "dataimportprocess";

		/// <summary>
		/// Gets the field name of the primary key field for this business entity
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataimportprocessid";

		/// <summary>
		/// Gets the field name of the primary field for this business entity
		/// </summary>
		public const string PrimaryFieldName = "title";
		#endregion
		#region "Constructors"
		/// <summary>
		/// Initializes a new instance of the <see cref="DataImportProcess"/> class.
		/// </summary>
		public DataImportProcess() : base("dataimportprocess", "dataimportprocessid")
		{
		}
		#endregion
		#region "Properties"
		/// <summary>
		/// (Attribute for _allowpartialload)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="AllowPartialLoad" /> value (all attributes) _allowpartialload</value>
		[IgnoreDataMember]
		public bool? AllowPartialLoad
		{
			get
			{
				return this.GetFieldValue<bool?>("allowpartialload");
			}
			set
			{
				this["allowpartialload"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _currentexecutingprocess)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="CurrentExecutingProcess" /> value (all attributes) _currentexecutingprocess</value>
		/// <remarks>Holds which process is running now</remarks>
		[IgnoreDataMember]
		public string CurrentExecutingProcess
		{
			get
			{
				return this.GetFieldValue<string>("currentexecutingprocess");
			}
			set
			{
				this["currentexecutingprocess"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _datamigrationmapid)
		/// Dependency type - Simple
		/// Required Level - Application
		/// </summary>
		/// <value>The property value (all attributes) _datamigrationmapid</value>
		[IgnoreDataMember]
		public Guid? DataMigrationMapId
		{
			get
			{
				// Required at application level, but the getter still returns null until a value
				// is set or loaded.
				return (Guid?)GetGuidValue("datamigrationmapid");
			}
			set
			{
				this["datamigrationmapid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _executeworkflow)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ExecuteWorkflow" /> value (all attributes) _executeworkflow</value>
		[IgnoreDataMember]
		public bool? ExecuteWorkflow
		{
			get
			{
				return this.GetFieldValue<bool?>("executeworkflow");
			}
			set
			{
				this["executeworkflow"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _executionenddatetime)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ExecutionEndDateTime" /> value (all attributes) _executionenddatetime</value>
		[IgnoreDataMember]
		public DateTime? ExecutionEndDateTime
		{
			get
			{
				// Stored as UTC; use GetLocalExecutionEndDateTime when showing it to a user.
				return this.GetFieldValue<DateTime?>("executionenddatetime");
			}
			set
			{
				this["executionenddatetime"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _executionstartdatetime)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ExecutionStartDateTime" /> value (all attributes) _executionstartdatetime</value>
		[IgnoreDataMember]
		public DateTime? ExecutionStartDateTime
		{
			get
			{
				return this.GetFieldValue<DateTime?>("executionstartdatetime");
			}
			set
			{
				this["executionstartdatetime"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _faileditems)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="FailedItems" /> value (all attributes) _faileditems</value>
		/// <remarks>Holds the failed item counts</remarks>
		[IgnoreDataMember]
		public int? FailedItems
		{
			get
			{
				// FailedItems, IgnoredItems and SuccessfulItems are stored as separate counts;
				// nothing here checks that they add up to ItemsToProcess.
				return this.GetFieldValue<int?>("faileditems");
			}
			set
			{
				this["faileditems"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _fileencodingid)
		/// Dependency type - Simple
		/// Required Level - Application
		/// </summary>
		/// <value>The property <see cref="FileEncodingId" /> value (all attributes) _fileencodingid</value>
		[IgnoreDataMember]
		public int? FileEncodingId
		{
			get
			{
				// A pick-list value: the int is the stored key, FileEncodingIdName its display
				// text and FileEncodingIdCode its code.
				return this.GetFieldValue<int?>("fileencodingid");
			}
			set
			{
				this["fileencodingid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _filename)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="FileName" /> value (all attributes) _filename</value>
		[IgnoreDataMember]
		public string FileName
		{
			get
			{
				return this.GetFieldValue<string>("filename");
			}
			set
			{
				this["filename"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _fileprovided)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="FileProvided" /> value (all attributes) _fileprovided</value>
		[IgnoreDataMember]
		public bool? FileProvided
		{
			get
			{
				return this.GetFieldValue<bool?>("fileprovided");
			}
			set
			{
				this["fileprovided"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _ignoreditems)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="IgnoredItems" /> value (all attributes) _ignoreditems</value>
		/// <remarks>Holds the ignored item counts</remarks>
		[IgnoreDataMember]
		public int? IgnoredItems
		{
			get
			{
				return this.GetFieldValue<int?>("ignoreditems");
			}
			set
			{
				this["ignoreditems"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _importactionid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ImportActionId" /> value (all attributes) _importactionid</value>
		[IgnoreDataMember]
		public int? ImportActionId
		{
			get
			{
				return this.GetFieldValue<int?>("importactionid");
			}
			set
			{
				this["importactionid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _importfile)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ImportFile" /> value (all attributes) _importfile</value>
		[IgnoreDataMember]
		public Guid? ImportFile
		{
			get
			{
				// Holds a Guid reference to the uploaded file, not the file content; FileName is
				// kept separately.
				return (Guid?)GetGuidValue("importfile");
			}
			set
			{
				this["importfile"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _inactive)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="Inactive" /> value (all attributes) _inactive</value>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get
			{
				return this.GetFieldValue<bool?>("inactive");
			}
			set
			{
				this["inactive"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _itemstoprocess)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ItemsToProcess" /> value (all attributes) _itemstoprocess</value>
		/// <remarks>Holds the total items in Data Load File</remarks>
		[IgnoreDataMember]
		public int? ItemsToProcess
		{
			get
			{
				return this.GetFieldValue<int?>("itemstoprocess");
			}
			set
			{
				this["itemstoprocess"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _processid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ProcessId" /> value (all attributes) _processid</value>
		[IgnoreDataMember]
		public int? ProcessId
		{
			get
			{
				return this.GetFieldValue<int?>("processid");
			}
			set
			{
				this["processid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _processstatusid)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="ProcessStatusId" /> value (all attributes) _processstatusid</value>
		[IgnoreDataMember]
		public int? ProcessStatusId
		{
			get
			{
				// A pick-list value whose text comes from ProcessStatusIdName and code from
				// ProcessStatusIdCode.
				return this.GetFieldValue<int?>("processstatusid");
			}
			set
			{
				this["processstatusid"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _successfulitems)
		/// Dependency type - None
		/// Required Level - None 
		/// </summary>
		/// <value>The property <see cref="SuccessfulItems" /> value (all attributes) _successfulitems</value>
		/// <remarks>Holds the successful item counts</remarks>
		[IgnoreDataMember]
		public int? SuccessfulItems
		{
			get
			{
				return this.GetFieldValue<int?>("successfulitems");
			}
			set
			{
				this["successfulitems"] = value;
			}
		}
		/// <summary>
		/// (Attribute for _title)
		/// Dependency type - None
		/// Required Level - Application 
		/// </summary>
		/// <value>The property <see cref="Title" /> value (all attributes) _title</value>
		[IgnoreDataMember]
		public string Title
		{
			get
			{
				return this.GetFieldValue<string>("title");
			}
			set
			{
				this["title"] = value;
			}
		}
		/// <summary>
		/// Display name of the linked migration map; it is set apart from DataMigrationMapId, so
		/// changing the id does not refresh it.
		/// </summary>
		[IgnoreDataMember]
		public string DataMigrationMapIdName
		{
			get
			{
				return GetReferenceFieldValueName("datamigrationmapid");
			}
			set {
				SetReferenceFieldValueName("datamigrationmapid", value);
			}				
		}
		[IgnoreDataMember]
		public string FileEncodingIdName
		{
			get
			{
				return GetReferenceFieldValueName("fileencodingid");
			}
			set {
				SetReferenceFieldValueName("fileencodingid", value);
			}				
		}
		[IgnoreDataMember]
		public string FileEncodingIdCode
		{
			get {
				// Read-only, because the code comes from the pick-list definition and cannot be
				// set on the record.
				return GetPickListCode("fileencodingid");
			}
		}
		[IgnoreDataMember]
		public string ImportActionIdName
		{
			get
			{
				return GetReferenceFieldValueName("importactionid");
			}
			set {
				SetReferenceFieldValueName("importactionid", value);
			}				
		}
		[IgnoreDataMember]
		public string ImportActionIdCode
		{
			get {
				return GetPickListCode("importactionid");
			}
		}
		[IgnoreDataMember]
		public string ProcessStatusIdName
		{
			get
			{
				return GetReferenceFieldValueName("processstatusid");
			}
			set {
				SetReferenceFieldValueName("processstatusid", value);
			}				
		}
		[IgnoreDataMember]
		public string ProcessStatusIdCode
		{
			get {
				return GetPickListCode("processstatusid");
			}
		}
		#endregion
		#region "Methods"
		/// <summary>
		/// Returns a date-time value of <see cref="ExecutionStartDateTime" /> property adjusted for the time-zone preferences in the user profile
		/// </summary>
		/// <remarks>
		/// If both <see cref="ExecutionStartDateTime"/> and <paramref name="userSetting"/> have valid values, converts the <see cref="ExecutionStartDateTime"/> property value from UTC timezone to the user preference time zone
		/// and returns the adjusted date-time
		/// </remarks>
		/// <param name="userSetting">The user setting instance with time-zone preferences</param>
		/// <returns>The date-time difference of the <see cref="ExecutionStartDateTime"/> between UTC timezone and the user preferece timezone</returns>
		public DateTime? GetLocalExecutionStartDateTime(Interface.IUserSetting userSetting)
		{
			// Returns null when the stored value is missing, as described in the remarks.
			return GetLocalDateTimeValue("executionstartdatetime", userSetting);
		}
		/// <summary>
		/// Returns a date-time value of <see cref="ExecutionStartDateTime" /> property formatted and adjusted for the preference time zone as string
		/// </summary>
		/// <remarks>
		/// If both <see cref="ExecutionStartDateTime"/> and <paramref name="userSetting"/> have valid values, converts the ExecutionStartDateTime property value to user time-zone with output 
		/// parameter for formatted string of that user-time zone date time for display
		/// </remarks>
		/// <param name="userSetting">The user setting instance with time-zone preferences</param>
		/// <returns>The difference in date-time of the <see cref="ExecutionStartDateTime"/> between UTC timezone and the user preferece time zone as formatted string</returns>
		public string GetFormattedLocalExecutionStartDateTime(Interface.IUserSetting userSetting)
		{
			// Same conversion as GetLocalExecutionStartDateTime, but returns text formatted for
			// display instead of a DateTime.
			return GetFormattedLocalDateTimeValue("executionstartdatetime", userSetting);
		}

		/// <summary>
		/// Returns a date-time value of <see cref="ExecutionEndDateTime" /> property adjusted for the time-zone preferences in the user profile
		/// </summary>
		/// <remarks>
		/// If both <see cref="ExecutionEndDateTime"/> and <paramref name="userSetting"/> have valid values, converts the <see cref="ExecutionEndDateTime"/> property value from UTC timezone to the user preference time zone
		/// and returns the adjusted date-time
		/// </remarks>
		/// <param name="userSetting">The user setting instance with time-zone preferences</param>
		/// <returns>The date-time difference of the <see cref="ExecutionEndDateTime"/> between UTC timezone and the user preferece timezone</returns>
		public DateTime? GetLocalExecutionEndDateTime(Interface.IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("executionenddatetime", userSetting);
		}
		/// <summary>
		/// Returns a date-time value of <see cref="ExecutionEndDateTime" /> property formatted and adjusted for the preference time zone as string
		/// </summary>
		/// <remarks>
		/// If both <see cref="ExecutionEndDateTime"/> and <paramref name="userSetting"/> have valid values, converts the ExecutionEndDateTime property value to user time-zone with output 
		/// parameter for formatted string of that user-time zone date time for display
		/// </remarks>
		/// <param name="userSetting">The user setting instance with time-zone preferences</param>
		/// <returns>The difference in date-time of the <see cref="ExecutionEndDateTime"/> between UTC timezone and the user preferece time zone as formatted string</returns>
		public string GetFormattedLocalExecutionEndDateTime(Interface.IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("executionenddatetime", userSetting);
		}
		/// <summary>
		/// An empty fields array retrieves all fields, as the matching method's documentation
		/// states.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			DataQuery q = new DataQuery(DataImportProcess.DatabaseTableName, fields)
			{
				PrimaryKeyName = DataImportProcess.DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			// Matches one record by primary key; the filter uses And so further conditions narrow
			// the match.
			q.AddThisTableCondition(DataImportProcess.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
			
			return q;
		}
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Loads every column in GetFieldNames, including owner and business unit columns that
			// have no typed property.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}
		public override DataQuery RetriveMultipleQuery()
		{
			// Unfiltered, so every import run is returned, inactive ones included.
			DataQuery dq = new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DataImportProcess.DatabasePrimaryKeyName };

			return dq;
		}
		#endregion
		#region "Field Names"
		public static class Fields
		{
			public static readonly string AllowPartialLoad = "allowpartialload";
			public static readonly string CurrentExecutingProcess = "currentexecutingprocess";
			public static readonly string DataMigrationMapId = "datamigrationmapid";
			public static readonly string ExecuteWorkflow = "executeworkflow";
			public static readonly string ExecutionEndDateTime = "executionenddatetime";
			public static readonly string ExecutionStartDateTime = "executionstartdatetime";
			public static readonly string FailedItems = "faileditems";
			public static readonly string FileEncodingId = "fileencodingid";
			public static readonly string FileName = "filename";
			public static readonly string FileProvided = "fileprovided";
			public static readonly string IgnoredItems = "ignoreditems";
			public static readonly string ImportActionId = "importactionid";
			public static readonly string ImportFile = "importfile";
			public static readonly string Inactive = "inactive";
			public static readonly string ItemsToProcess = "itemstoprocess";
			public static readonly string ProcessId = "processid";
			public static readonly string ProcessStatusId = "processstatusid";
			public static readonly string SuccessfulItems = "successfulitems";
			public static readonly string Title = "title";
		}
		/// <summary>
		/// Gets field names for this record
		/// </summary>
		/// <returns>Field Names</returns>
		public static String[] GetFieldNames()
		{
			// Includes ownerid and owningbusinessunitid, which DataFormTabGroupRecord does not
			// list; a new property needs its name added here as well.
			return new String[]{
					"allowpartialload",
					"createdby",
					"createdon",
					"currentexecutingprocess",
					"dataimportprocessid",
					"datamigrationmapid",
					"executeworkflow",
					"executionenddatetime",
					"executionstartdatetime",
					"faileditems",
					"fileencodingid",
					"filename",
					"fileprovided",
					"ignoreditems",
					"importactionid",
					"importfile",
					"inactive",
					"itemstoprocess",
					"modifiedby",
					"modifiedon",
					"ownerid",
					"owningbusinessunitid",
					"processid",
					"processstatusid",
					"successfulitems",
					"title",
					"validforexport"
					};
		}
		#endregion
	}
}
