/*
 * Represents one synchronizationgroup row as a BusinessData record holding a status pick list with
 * who set it and when, several nullable integer counts, an error flag, a decimal process order and
 * optional pre- and post-execution handler references. Typed properties read and write the base's
 * column storage by lowercase column name, and the two query builders pair GetFieldNames with the
 * table and key constants. StatusDate also has two readers that take an IUserSetting and return
 * the value through the base's local-time helpers.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSyncGroup : BusinessData
    {
        public const string DatabaseTableName = "synchronizationgroup";
        public const string DatabasePrimaryKeyName = "synchronizationgroupid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Lists 25 columns for queries; createdby, createdon, modifiedby, modifiedon, the primary
        /// key and validforexport have no typed property below. It hides the base's static method,
        /// so only calls bound to this class get this list.
        /// </summary>
        public new static string[] GetFieldNames()
        {
            return new string[] {
                    "applicationdatasyncid",
                    "code",
                    "comments",
                    "createdby",
                    "createdon",
                    "failedtables",
                    "haserrors",
                    "inactive",
                    "modifiedby",
                    "modifiedon",
                    "name",
                    "postexecutionhandlerid",
                    "preexecutionhandlerid",
                    "processed",
                    "processorder",
                    "statusbyid",
                    "statusdate",
                    "statusid",
                    "successfultables",
                    "synchronizationgroupid",
                    "tablesnotverified",
                    "tableswithnorecords",
                    "total",
                    "validforexport",
                    "withnomappings"
            };
        }

        public ApplicationDataSyncGroup() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public Guid? ApplicationDataSyncId { get { return GetGuidValue("applicationdatasyncid"); } set { this["applicationdatasyncid"] = value; } }
        [IgnoreDataMember]
        public string Code { get { return GetFieldValue<string>("code"); } set { this["code"] = value; } }
        [IgnoreDataMember]
        public string Comments { get { return GetFieldValue<string>("comments"); } set { this["comments"] = value; } }
        [IgnoreDataMember]
        public int? FailedTables { get { return GetFieldValue<int?>("failedtables"); } set { this["failedtables"] = value; } }
        [IgnoreDataMember]
        public bool? HasErrors { get { return GetFieldValue<bool?>("haserrors"); } set { this["haserrors"] = value; } }
        [IgnoreDataMember]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }
        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }
        [IgnoreDataMember]
        public Guid? PostExecutionHandlerId { get { return GetGuidValue("postexecutionhandlerid"); } set { this["postexecutionhandlerid"] = value; } }
        [IgnoreDataMember]
        public Guid? PreExecutionHandlerId { get { return GetGuidValue("preexecutionhandlerid"); } set { this["preexecutionhandlerid"] = value; } }
        [IgnoreDataMember]
        public int? Processed { get { return GetFieldValue<int?>("processed"); } set { this["processed"] = value; } }
        /// <summary>
        /// Stored as decimal, unlike the int counts, so it can hold fractional values such as 1.5.
        /// </summary>
        [IgnoreDataMember]
        public decimal? ProcessOrder { get { return GetFieldValue<decimal?>("processorder"); } set { this["processorder"] = value; } }
        [IgnoreDataMember]
        public Guid? StatusById { get { return GetGuidValue("statusbyid"); } set { this["statusbyid"] = value; } }
        /// <summary>
        /// Returns the value as held in storage; only GetLocalStatusDate and
        /// GetFormattedLocalStatusDate below apply a user's settings.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? StatusDate { get { return GetFieldValue<DateTime?>("statusdate"); } set { this["statusdate"] = value; } }
        /// <summary>
        /// statusid is an int column that also has a name accessor and a pick-list code below, so
        /// reference-name lookup here is not limited to Guid columns.
        /// </summary>
        [IgnoreDataMember]
        public int? StatusId { get { return GetFieldValue<int?>("statusid"); } set { this["statusid"] = value; } }
        [IgnoreDataMember]
        public int? SuccessfulTables { get { return GetFieldValue<int?>("successfultables"); } set { this["successfultables"] = value; } }
        [IgnoreDataMember]
        public int? TablesNotVerified { get { return GetFieldValue<int?>("tablesnotverified"); } set { this["tablesnotverified"] = value; } }
        [IgnoreDataMember]
        public int? TablesWithNoRecords { get { return GetFieldValue<int?>("tableswithnorecords"); } set { this["tableswithnorecords"] = value; } }
        [IgnoreDataMember]
        public int? Total { get { return GetFieldValue<int?>("total"); } set { this["total"] = value; } }
        [IgnoreDataMember]
        public int? WithNoMappings { get { return GetFieldValue<int?>("withnomappings"); } set { this["withnomappings"] = value; } }
        /// <summary>
        /// String keys for the 19 columns with typed properties. The key and audit columns are left
        /// out, so code that filters on them still needs the literal or DatabasePrimaryKeyName.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationDataSyncId = "applicationdatasyncid";
            public static readonly string Code = "code";
            public static readonly string Comments = "comments";
            public static readonly string FailedTables = "failedtables";
            public static readonly string HasErrors = "haserrors";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string PostExecutionHandlerId = "postexecutionhandlerid";
            public static readonly string PreExecutionHandlerId = "preexecutionhandlerid";
            public static readonly string Processed = "processed";
            public static readonly string ProcessOrder = "processorder";
            public static readonly string StatusById = "statusbyid";
            public static readonly string StatusDate = "statusdate";
            public static readonly string StatusId = "statusid";
            public static readonly string SuccessfulTables = "successfultables";
            public static readonly string TablesNotVerified = "tablesnotverified";
            public static readonly string TablesWithNoRecords = "tableswithnorecords";
            public static readonly string Total = "total";
            public static readonly string WithNoMappings = "withnomappings";
        }

        /// <summary>
        /// Display names for the reference-style columns go through the base's reference-name
        /// helpers under the same key as the value property, so a name and its underlying value are
        /// read and set through different accessors.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationDataSyncIdName { get { return GetReferenceFieldValueName("applicationdatasyncid"); } set { SetReferenceFieldValueName("applicationdatasyncid", value); } }
        [IgnoreDataMember]
        public string PostExecutionHandlerIdName { get { return GetReferenceFieldValueName("postexecutionhandlerid"); } set { SetReferenceFieldValueName("postexecutionhandlerid", value); } }
        [IgnoreDataMember]
        public string PreExecutionHandlerIdName { get { return GetReferenceFieldValueName("preexecutionhandlerid"); } set { SetReferenceFieldValueName("preexecutionhandlerid", value); } }
        [IgnoreDataMember]
        public string StatusByIdName { get { return GetReferenceFieldValueName("statusbyid"); } set { SetReferenceFieldValueName("statusbyid", value); } }
        [IgnoreDataMember]
        public string StatusIdName { get { return GetReferenceFieldValueName("statusid"); } set { SetReferenceFieldValueName("statusid", value); } }
        /// <summary>
        /// Read-only code for the statusid pick list, fetched from the base by column name. Because
        /// this property has no setter, changing the status means setting StatusId.
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdCode { get { return GetPickListCode("statusid"); } }

        /// <summary>
        /// Delegates to the base's local-time conversion for statusdate using the caller's user
        /// settings; the result can differ from StatusDate, which is returned as stored.
        /// </summary>
        public DateTime? GetLocalStatusDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("statusdate", userSetting);
        }

        /// <summary>
        /// Uses the same column and settings as GetLocalStatusDate but returns the base's formatted
        /// string rather than a DateTime.
        /// </summary>
        public string GetFormattedLocalStatusDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("statusdate", userSetting);
        }

        /// <summary>
        /// Asks for one synchronizationgroup row by primary key with only the named columns; for
        /// example, RetriveByIdQuery(id, false, Fields.StatusId, Fields.Total) requests two columns
        /// without display-name data. Because the filter uses And, extra conditions a caller
        /// appends can only exclude that row.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(Enums.LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Passes includeFormattedData through as the display-name flag and asks for all 25
        /// columns.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// No filter or display-name flag is set here; all 25 columns are requested.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
