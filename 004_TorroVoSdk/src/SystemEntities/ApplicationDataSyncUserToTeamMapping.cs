/*
 * Represents a row of applicationdatasyncusertoteammapping as a BusinessData record. Its typed
 * properties read through GetFieldValue or GetGuidValue and write through the indexer, under the
 * lowercase column names that Fields and GetFieldNames also list. The query builders fetch every
 * listed column, either for one primary key or for the whole table.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ApplicationDataSyncUserToTeamMapping definition and record interface
    /// </summary>
    [DataContract]
    public class ApplicationDataSyncUserToTeamMapping : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor and used as the table of each query built below.
        /// </summary>
        public const string DatabaseTableName = "applicationdatasyncusertoteammapping";
        /// <summary>
        /// Serves as the query's PrimaryKeyName and as the column compared for equality in
        /// RetriveByIdQuery.
        /// </summary>
        public const string DatabasePrimaryKeyName = "applicationdatasyncusertoteammappingid";

        /// <summary>
        /// Entity columns only; the primary key and audit columns are listed solely in
        /// GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationDataSyncId = "applicationdatasyncid";
            public static readonly string DefaultTeam = "defaultteam";
            public static readonly string Inactive = "inactive";
            public static readonly string SystemUserName = "systemusername";
            public static readonly string TeamBusinessUnit = "teambusinessunit";
        }

        /// <summary>
        /// GetAllFieldName
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Returns a fresh alphabetical array of all eleven columns, audit columns and
            // validforexport included, and both query builders request it whole.
            return new string[] {
                "applicationdatasyncid",
                "applicationdatasyncusertoteammappingid",
                "createdby",
                "createdon",
                "defaultteam",
                "inactive",
                "modifiedby",
                "modifiedon",
                "systemusername",
                "teambusinessunit",
                "validforexport"
              };
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApplicationDataSyncUserToTeamMapping() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        ///  <summary>
        /// Gets or sets ApplicationDataSyncId
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationDataSyncId
        {
            // Read with GetGuidValue and written as a Guid? through the indexer;
            // ApplicationDataSyncIdName covers the linked row's display name.
            get
            {
                return GetGuidValue("applicationdatasyncid");
            }
            set
            {
                this["applicationdatasyncid"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets DefaultTeam
        /// </summary>
        [IgnoreDataMember]
        public string DefaultTeam
        {
            get
            {
                // DefaultTeam, SystemUserName and TeamBusinessUnit are stored as plain strings,
                // not ids, so no reference-name property exists for them.
                return GetFieldValue<string>("defaultteam");
            }
            set
            {
                this["defaultteam"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Inactive
        /// </summary>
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
        ///  <summary>
        /// Gets or sets SystemUserName
        /// </summary>
        [IgnoreDataMember]
        public string SystemUserName
        {
            get
            {
                return GetFieldValue<string>("systemusername");
            }
            set
            {
                this["systemusername"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets TeamBusinessUnit
        /// </summary>
        [IgnoreDataMember]
        public string TeamBusinessUnit
        {
            get
            {
                return GetFieldValue<string>("teambusinessunit");
            }
            set
            {
                this["teambusinessunit"] = value;
            }
        }

        #region Reference Properties
        /// <summary>
        /// Display name for applicationdatasyncid, kept through the reference helpers and separate
        /// from the Guid that ApplicationDataSyncId holds.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationDataSyncIdName
        {
            get
            {
                return GetReferenceFieldValueName("applicationdatasyncid");
            }
            set
            {
                SetReferenceFieldValueName("applicationdatasyncid", value);
            }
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
            // Builds a query over the caller's columns and creates the AND filter in the
            // initializer before the primary-key equality condition is added.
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
            // Requests every GetFieldNames column; includeFormattedData is passed on as the
            // display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        ///  Define query to retrieve multiple
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Sets no filter, so every row is selected with the full column list.
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
