/*
 * Exposes an applicationsupportedversion row as a BusinessData record, with typed properties that
 * read through the base getters and write through the indexer under the lowercase column names
 * listed in Fields and GetFieldNames. ApplicationSupportedVersion creates these records and reuses
 * GetFieldNames. The query builders select all listed columns, either for one key or for every
 * row.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ApplicationSupportedVersionRecord definition and record interface
    /// </summary>
    [DataContract]
    public class ApplicationSupportedVersionRecord : BusinessData
    {
        /// <summary>
        /// Same table and key strings as ApplicationSupportedVersion's constants; keep both in
        /// step.
        /// </summary>
        public const string DatabaseTableName = "applicationsupportedversion";
        public const string DatabasePrimaryKeyName = "applicationsupportedversionid";

        /// <summary>
        /// Entity columns only; audit columns, validforexport and the key appear solely in
        /// GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";
            public static readonly string Inactive = "inactive";
            public static readonly string VersionNo = "versionno";
        }

        /// <summary>
        /// GetAllFieldName
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Also feeds ApplicationSupportedVersion's queries; it returns a fresh alphabetical
            // array of all nine columns on each call.
            return new string[] {
                "applicationid",
                "applicationsupportedversionid",
                "createdby",
                "createdon",
                "inactive",
                "modifiedby",
                "modifiedon",
                "validforexport",
                "versionno"
              };
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApplicationSupportedVersionRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        ///  <summary>
        /// Gets or sets ApplicationId
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            // Read with GetGuidValue and stored as a Guid? through the indexer under the same key.
            get
            {
                return GetGuidValue("applicationid");
            }
            set
            {
                this["applicationid"] = value;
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
        /// Gets or sets VersionNo
        /// </summary>
        [IgnoreDataMember]
        public string VersionNo
        {
            get
            {
                // VersionNo is a string column, so each version is kept as the exact text that was
                // set.
                return GetFieldValue<string>("versionno");
            }
            set
            {
                this["versionno"] = value;
            }
        }

        #region Reference Properties
        /// <summary>
        /// Display name for applicationid, handled by the reference helpers apart from the Guid
        /// value.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            get
            {
                return GetReferenceFieldValueName("applicationid");
            }
            set
            {
                SetReferenceFieldValueName("applicationid", value);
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
            // Creates the AND filter in the initializer and then adds primary-key equality, so
            // only the row with that id is selected, over the caller's columns.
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
            // Uses every GetFieldNames column and passes includeFormattedData on as the
            // display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        ///  Define query to retrieve multiple
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter, so all rows are selected with the full column list.
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
