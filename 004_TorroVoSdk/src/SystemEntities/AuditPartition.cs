/*
 * Represents an auditpartition row as a BusinessData record. Its typed properties read through
 * GetFieldValue and write through the indexer under the lowercase column names from Fields and
 * GetFieldNames. The Local methods convert the two stored times using a user's settings. The query
 * builders select all listed columns, either for one key or for the whole table.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// AuditPartition definition and record interface
    /// </summary>
    [DataContract]
    public class AuditPartition : BusinessData
    {
        /// <summary>
        /// Used as the table for the base constructor and for every query built below.
        /// </summary>
        public const string DatabaseTableName = "auditpartition";
        public const string DatabasePrimaryKeyName = "auditpartitionid";
        /// <summary>
        /// partitionname is the primary field and matches Fields.PartitionName.
        /// </summary>
        public const string PrimaryFieldName = "partitionname";

        /// <summary>
        /// Entity columns only; the key, createdby, createdon and validforexport are listed just in
        /// GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string LastClearDateTime = "lastcleardatetime";
            public static readonly string LastSyncDateTime = "lastsyncdatetime";
            public static readonly string PartitionName = "partitionname";
        }

        /// <summary>
        /// GetAllFieldName
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Returns a fresh alphabetical array of seven columns; unlike the other record classes
            // here, it has no inactive or modifiedby columns.
            return new string[] {
                "auditpartitionid",
                "createdby",
                "createdon",
                "lastcleardatetime",
                "lastsyncdatetime",
                "partitionname",
                "validforexport"
              };
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AuditPartition() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        ///  <summary>
        /// Gets or sets LastClearDateTime
        /// </summary>
        [IgnoreDataMember]
        public DateTime? LastClearDateTime
        {
            // Typed DateTime? so the property can hold null; GetLocalLastClearDateTime gives this
            // column converted with a user's settings.
            get
            {
                return GetFieldValue<DateTime?>("lastcleardatetime");
            }
            set
            {
                this["lastcleardatetime"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets LastSyncDateTime
        /// </summary>
        [IgnoreDataMember]
        public DateTime? LastSyncDateTime
        {
            get
            {
                return GetFieldValue<DateTime?>("lastsyncdatetime");
            }
            set
            {
                this["lastsyncdatetime"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets PartitionName
        /// </summary>
        [IgnoreDataMember]
        public string PartitionName
        {
            get
            {
                // The partition name is stored as given; nothing here checks that it is unique or
                // non-empty.
                return GetFieldValue<string>("partitionname");
            }
            set
            {
                this["partitionname"] = value;
            }
        }

        #region Local Datetime Methods
        /// <summary>
        /// GetLocalLastSyncDateTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalLastSyncDateTime(IUserSetting userSetting)
        {
            // Passes lastsyncdatetime and the user's settings to the base helper; the Formatted
            // variant below returns the same value as text.
            return GetLocalDateTimeValue("lastsyncdatetime", userSetting);
        }
        /// <summary>
        /// GetFormattedLocalLastSyncDateTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public string GetFormattedLocalLastSyncDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("lastsyncdatetime", userSetting);
        }

        /// <summary>
        /// GetLocalLastClearDateTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalLastClearDateTime(IUserSetting userSetting)
        {
            // Same pattern as the sync-time pair, applied to lastcleardatetime.
            return GetLocalDateTimeValue("lastcleardatetime", userSetting);
        }
        /// <summary>
        /// GetFormattedLocalLastClearDateTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public string GetFormattedLocalLastClearDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("lastcleardatetime", userSetting);
        }
        #endregion

        /// <summary>
        /// RetriveByIdQuery
        /// </summary>
        /// <param name="id"></param>
        /// <param name="includeDisplayNameData"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The initializer creates the AND filter before the primary-key equality is added, so
            // the query selects the single row with that id over the caller's columns.
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equals, id);
            return query;
        }

        /// <summary>
        /// Define query to retrieve by identifier.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="includeFormattedData"></param>
        /// <returns></returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Requests every GetFieldNames column, with includeFormattedData passed on as the
            // display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        ///  Define query to retrieve multiple
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter, so every partition row is selected with the full column list.
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
