using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Logging;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Represents data for interacting with the Workflow Job business data type.
	/// </summary>
	[DataContract()]
	public class WorkflowJob : BusinessData
	{
		/// <summary>
		/// These names must stay in step with the Fields class and GetFieldNames, because the
		/// properties below read and write the same string keys.
		/// </summary>
		public const string DatabaseTableName = "workflowjob";
		public const string DatabasePrimaryKeyName = "workflowjobid";

		public static class Fields
		{
			public static readonly string BusinessData = "businessdata";
			public static readonly string CompletedOn = "completedon";
			public static readonly string Error = "error";
			public static readonly string ErrorMessage = "errormessage";
			public static readonly string Inactive = "inactive";
			public static readonly string JobNumber = "jobnumber";
			public static readonly string RegardingId = "regardingid";
			public static readonly string ResultXml = "resultxml";
			public static readonly string RunOrdered = "runordered";
			public static readonly string StartedOn = "startedon";
			public static readonly string StatusId = "statusid";
			public static readonly string TriggerDate = "triggerdate";
			public static readonly string TriggeredById = "triggeredbyid";
			public static readonly string WorkflowId = "workflowid";
		}

		public static string[] GetFieldNames()
		{
			// This list includes audit, display name and table name columns that Fields omits, so
			// a query built from it returns the lookup display data that the Name and TableName
			// properties read.
			return new string[] { "businessdata", "completedon", "createdby", "createdon", "error", "errormessage", "inactive", "jobnumber", "modifiedby", "modifiedon", "regardingid", "regardingidname", "regardingidtablename", "resultxml", "runordered", "startedon", "statusid", "triggerdate", "triggeredbyid", "triggeredbyidname", "triggeredbyidtablename", "validforexport", "workflowid", DatabasePrimaryKeyName };
		}

		/// <summary>
		/// Creates a special or standard record type for interacting with a specific database table.
		/// </summary>
		/// <remarks>This is called when a new type is being created and the record type has no knowledge of a specific underlying table.</remarks>
		public WorkflowJob() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Gets or sets the raw value for Business Data that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public String BusinessData
		{
			get { return GetFieldValue<String>("businessdata"); }
			set { this["businessdata"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Completed On that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public DateTime? CompletedOn
		{
			get { return GetFieldValue<DateTime?>("completedon"); }
			set { this["completedon"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Error that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public String Error
		{
			get { return GetFieldValue<String>("error"); }
			set { this["error"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Error Message that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public String ErrorMessage
		{
			get { return GetFieldValue<String>("errormessage"); }
			set { this["errormessage"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Inactive that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public Boolean? Inactive
		{
			get { return GetFieldValue<Boolean?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Job Number that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public int? JobNumber
		{
			get { return GetFieldValue<int?>("jobnumber"); }
			set { this["jobnumber"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Regarding that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public Guid? RegardingId
		{
			// Lookup values are read through GetGuidValue rather than GetFieldValue, so the stored
			// value may be in a form other than Guid.
			get { return GetGuidValue("regardingid"); }
			set { this["regardingid"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Result XML that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public String ResultXml
		{
			get { return GetFieldValue<String>("resultxml"); }
			set { this["resultxml"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Run Ordered that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public Boolean? RunOrdered
		{
			get { return GetFieldValue<Boolean?>("runordered"); }
			set { this["runordered"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Started On that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public DateTime? StartedOn
		{
			get { return GetFieldValue<DateTime?>("startedon"); }
			set { this["startedon"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Status that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public int? StatusId
		{
			get { return GetFieldValue<int?>("statusid"); }
			set { this["statusid"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Trigger Date that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public DateTime? TriggerDate
		{
			get { return GetFieldValue<DateTime?>("triggerdate"); }
			set { this["triggerdate"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Triggered By that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public Guid? TriggeredById
		{
			get { return GetGuidValue("triggeredbyid"); }
			set { this["triggeredbyid"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Workflow that is stored for this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public Guid? WorkflowId
		{
			get { return GetGuidValue("workflowid"); }
			set { this["workflowid"] = value; }
		}

		/// <summary>
		/// Gets or sets the display value/identifier that is stored for the Regarding associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string RegardingIdName
		{
			// The display name is held beside the regardingid value, so it shares that field's key
			// instead of using regardingidname.
			get { return GetMultilookupDisplayValue("regardingid"); }
			set { SetMultilookupDisplayValue("regardingid", value); }
		}

		/// <summary>
		/// Gets or sets the type name that is stored for the Regarding associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string RegardingIdTableName
		{
			get { return GetMultilookupBusinessObjectName("regardingid"); }
			set { SetMultilookupBusinessObjectName("regardingid", value); }
		}

		/// <summary>
		/// Gets or sets the display value/identifier that is stored for the Status associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string StatusIdName
		{
			// Status is a reference field, so its name comes from the reference lookup rather than
			// from a multilookup as Regarding does.
			get { return GetReferenceFieldValueName("statusid"); }
			set { SetReferenceFieldValueName("statusid", value); }
		}

		/// <summary>
		/// Gets the code value that is stored for the Status associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string StatusIdCode
		{
			// There is no setter, so the code can only change by setting StatusId.
			get { return GetPickListCode("statusid"); }
		}

		/// <summary>
		/// Gets or sets the display value/identifier that is stored for the Triggered By associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string TriggeredByIdName
		{
			get { return GetMultilookupDisplayValue("triggeredbyid"); }
			set { SetMultilookupDisplayValue("triggeredbyid", value); }
		}

		/// <summary>
		/// Gets or sets the type name that is stored for the Triggered By associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string TriggeredByIdTableName
		{
			get { return GetMultilookupBusinessObjectName("triggeredbyid"); }
			set { SetMultilookupBusinessObjectName("triggeredbyid", value); }
		}

		/// <summary>
		/// Gets or sets the display value/identifier that is stored for the Workflow associated with this Workflow Job.
		/// </summary>
		[IgnoreDataMember()]
		public string WorkflowIdName
		{
			get { return GetReferenceFieldValueName("workflowid"); }
			set { SetReferenceFieldValueName("workflowid", value); }
		}

		/// <summary>
		/// Gets the Trigger Date of the associated record as a DateTime object, adjusted to the timezone of the specified user.
		/// </summary>
		/// <param name="userSetting"></param>
		/// <returns></returns>
		public DateTime? GetLocalTriggerDate(IUserSetting userSetting)
		{
			// The result depends on the time zone in userSetting, so the same stored value can
			// differ for each user.
			return GetLocalDateTimeValue("triggerdate", userSetting);
		}

		/// <summary>
		/// Gets the Trigger Date of the associated record as a string, formatted in the locale of the specified user.
		/// </summary>
		/// <param name="userSetting"></param>
		/// <returns></returns>
		public string GetFormattedLocalTriggerDate(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("triggerdate", userSetting);
		}

		/// <summary>
		/// Gets the Completed On of the associated record as a DateTime object, adjusted to the timezone of the specified user.
		/// </summary>
		/// <param name="userSetting"></param>
		/// <returns></returns>
		public DateTime? GetLocalCompletedOn(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("completedon", userSetting);
		}

		/// <summary>
		/// Gets the Completed On of the associated record as a string, formatted in the locale of the specified user.
		/// </summary>
		/// <param name="userSetting"></param>
		/// <returns></returns>
		public string GetFormattedLocalCompletedOn(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("completedon", userSetting);
		}

		/// <summary>
		/// Gets the Started On of the associated record as a DateTime object, adjusted to the timezone of the specified user.
		/// </summary>
		/// <param name="userSetting"></param>
		/// <returns></returns>
		public DateTime? GetLocalStartedOn(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("startedon", userSetting);
		}

		/// <summary>
		/// Gets the Started On of the associated record as a string, formatted in the locale of the specified user.
		/// </summary>
		/// <param name="userSetting"></param>
		/// <returns></returns>
		public string GetFormattedLocalStartedOn(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("startedon", userSetting);
		}

		/// <summary>
		/// Creates a query to retrieve a record matching the specified criteria. The returned query includes all non-binary fields.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="includeDisplayNameData"></param>
		/// <param name="fields"></param>
		/// <returns></returns>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// Only the columns in fields are selected; an empty array leaves the column choice to
			// DataQuery.
			var dataQuery = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			// The And filter holds a single key equality condition, so at most one record matches.
			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

			return dataQuery;
		}

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// Passing GetFieldNames selects every listed column, which the display name properties
			// need.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override DataQuery RetriveMultipleQuery()
		{
			// No filter is set, so every row, inactive ones included, is returned.
			return new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
		}
	}


	/// <summary>
	/// This record type shares its table and key names with XMLConfiguration, which converts to and
	/// from it.
	/// </summary>
	[DataContract()]
	public class XMLConfigurationRecord : BusinessData
	{
		public const string DatabaseTableName = "xmlconfiguration";
		public const string DatabasePrimaryKeyName = "xmlconfigurationid";

		public const string PrimaryFieldName = "name";

		public static class Fields
		{
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string SubGroupName = "subgroupname";
			public static readonly string Type = "type";
			public static readonly string Xml = "xml";
		}

		public static string[] GetFieldNames()
		{
			// Callers of the id query read this column list, so a new field must be added here as
			// well as to Fields.
			return new string[] { "createdby", "createdon", "inactive", "modifiedby", "modifiedon", "name", "subgroupname", "type", "validforexport", "xml", DatabasePrimaryKeyName };
		}

		/// <summary>
		/// Creates a special or standard record type for interacting with a specific database table.
		/// </summary>
		/// <remarks>This is called when a new type is being created and the record type has no knowledge of a specific underlying table.</remarks>
		public XMLConfigurationRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Gets or sets the raw value for Inactive that is stored for this XML Configuration.
		/// </summary>
		[IgnoreDataMember()]
		public Boolean? Inactive
		{
			get { return GetFieldValue<Boolean?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Name that is stored for this XML Configuration.
		/// </summary>
		[IgnoreDataMember()]
		public String Name
		{
			get { return GetFieldValue<String>("name"); }
			set { this["name"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Subgroup that is stored for this XML Configuration.
		/// </summary>
		[IgnoreDataMember()]
		public String SubGroupName
		{
			get { return GetFieldValue<String>("subgroupname"); }
			set { this["subgroupname"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for Type that is stored for this XML Configuration.
		/// </summary>
		[IgnoreDataMember()]
		public String Type
		{
			get { return GetFieldValue<String>("type"); }
			set { this["type"] = value; }
		}

		/// <summary>
		/// Gets or sets the raw value for XML that is stored for this XML Configuration.
		/// </summary>
		[IgnoreDataMember()]
		public String Xml
		{
			get { return GetFieldValue<String>("xml"); }
			set { this["xml"] = value; }
		}

		/// <summary>
		/// Creates a query to retrieve a record matching the specified criteria. The returned query includes all non-binary fields.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="includeDisplayNameData"></param>
		/// <param name="fields"></param>
		/// <returns></returns>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var dataQuery = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

			return dataQuery;
		}

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
		}
	}
    /// <summary>
    /// Represents data for interacting with the XML Configuration business data type.
    /// </summary>
    [DataContract()]
    public class XMLConfiguration : CachedInstance, LorvoVia.Foundation.Interface.ICacheData
    {
        public const string DatabaseTableName = "xmlconfiguration";
        public const string DatabasePrimaryKeyName = "xmlconfigurationid";
        public const string PrimaryFieldName = "name";

        public XMLConfiguration() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        #region Properties

        [DataMember()]
        public bool? Inactive { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public string SubGroupName { get; set; }

        [DataMember()]
        public string Type { get; set; }

        [DataMember()]
        public string Xml { get; set; }

        #endregion

        #region Dynamic BD Interaction Methods
        /// <summary>
        /// Retrieve this XML Configuration by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, XMLConfigurationRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };

            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
            return dataQuery;
        }
        /// <summary>
        /// Retrieves multiple XML Configuration records.
        /// </summary>
        /// <param name="includeInactive">Indicates whether to include Inactive records.</param>
        /// <returns></returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // When includeInactive is false, only configurations that are not inactive are returned.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, XMLConfigurationRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive)
            {
                dataQuery.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equals, false);
            }
            return dataQuery;
        }
        /// <summary>
        /// Sets a specific field value by name for this XML Configuration.
        /// </summary>
        /// <param name="field">Name of field to set the value of.</param>
        /// <param name="value">Value to set.</param>
        internal override void SetValue(string field, Object value)
        {
            // A null value returns early, so the property keeps its current value.
            if (value == null) { return; }

            // Case labels must stay lower case, because the field name is lowered before matching.
            switch (field.ToLower())
            {
                case "inactive": { this.Inactive = (bool?)value; break; }
                case XMLConfiguration.PrimaryFieldName: { this.Name = (string)value; break; }
                case "subgroupname": { this.SubGroupName = (string)value; break; }
                case "type": { this.Type = (string)value; break; }
                case "xml": { this.Xml = (string)value; break; }
                // Setting the key updates both DataId and Id, so the two stay equal after loading.
                case XMLConfiguration.DatabasePrimaryKeyName: { this.DataId = this.ToGuid(value).Value; this.Id = this.DataId; break; }
            }
        }
        /// <summary>
        /// Converts this object to a BusinessData subclass.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override T ToBusinessData<T>()
        {
            XMLConfigurationRecord record = new XMLConfigurationRecord();
            record["inactive"] = this.Inactive;
            record[XMLConfiguration.PrimaryFieldName] = this.Name;
            record["subgroupname"] = this.SubGroupName;
            record["type"] = this.Type;
            record["xml"] = this.Xml;
            // The key is left out while DataId is empty, so a record from an unsaved object
            // carries no key.
            if (this.DataId != Guid.Empty)
            {
                record[XMLConfiguration.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }


        public Guid CacheGroupId1 => Guid.Empty;

        /// <summary>
        /// Configurations are cached by name, so two with the same name may collide in the cache.
        /// </summary>
        public bool StoreByName => true;

        public bool StoreByGroupId1 => false;

        public bool StoreByGroupId2 => false;

        public Guid CacheGroupId2 => Guid.Empty;

        public string GroupId1Field => "";

        public string GroupId2Field => "";

        /// <summary>
        /// The cache name field is name, the same column that SetValue maps to Name.
        /// </summary>
        public string CacheNameField => XMLConfiguration.PrimaryFieldName;
        #endregion
    }
}
