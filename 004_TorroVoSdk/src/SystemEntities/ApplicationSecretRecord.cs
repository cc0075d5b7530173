/*
 * Exposes an applicationsecret row as a BusinessData record whose typed properties read through
 * the base getters and write through the indexer, keyed by the lowercase column names in Fields
 * and GetFieldNames. It shares its table and key constants with ApplicationSecret, which builds
 * instances of it in ToBusinessData and borrows GetFieldNames for its own queries. The query
 * builders fetch every listed column for one primary key or for the whole table. The Local methods
 * convert ExpirationDateTime using a given user's settings.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ApplicationSecretRecord definition and record interface
    /// </summary>
    [DataContract]
    public class ApplicationSecretRecord : BusinessData
    {
        /// <summary>
        /// Same table and key strings as ApplicationSecret's constants; the two classes describe
        /// one table, so both pairs must change together.
        /// </summary>
        public const string DatabaseTableName = "applicationsecret";
        public const string DatabasePrimaryKeyName = "applicationsecretid";

        /// <summary>
        /// Entity columns only; audit columns, validforexport and the primary key appear just in
        /// GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";
            public static readonly string ExpirationDateTime = "expirationdatetime";
            public static readonly string Inactive = "inactive";
            public static readonly string Secret = "secret";
        }

        /// <summary>
        /// GetAllFieldName
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // ApplicationSecret's query builders use this list as well, so adding a column here
            // widens both classes' queries; each call returns a fresh array.
            return new string[] {
                "applicationid",
                "applicationsecretid",
                "createdby",
                "createdon",
                "expirationdatetime",
                "inactive",
                "modifiedby",
                "modifiedon",
                "secret",
                "validforexport"
              };
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ApplicationSecretRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        ///  <summary>
        /// Gets or sets ApplicationId
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            // Read through GetGuidValue and written as a Guid? through the indexer under the same
            // column name.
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
        /// Gets or sets ExpirationDateTime
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ExpirationDateTime
        {
            get
            {
                // ExpirationDateTime is only stored here; nothing in this class compares it with
                // the current time or rejects an expired row.
                return GetFieldValue<DateTime?>("expirationdatetime");
            }
            set
            {
                this["expirationdatetime"] = value;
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
        /// Gets or sets Secret
        /// </summary>
        [IgnoreDataMember]
        public string Secret
        {
            get
            {
                // No decryption happens here; ApplicationSecret applies Encryptor.Decrypt to its
                // own copy in DecryptedSecret.
                return GetFieldValue<string>("secret");
            }
            set
            {
                this["secret"] = value;
            }
        }

        #region Reference Properties
        /// <summary>
        /// Display name of the linked application row, kept through the reference helpers apart
        /// from the Guid in ApplicationId.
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

        #region Local Datetime Methods
        /// <summary>
        /// GetLocalExpirationDateTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public DateTime? GetLocalExpirationDateTime(IUserSetting userSetting)
        {
            // Both local methods hand the expirationdatetime column and the user's settings to
            // base helpers; this one returns a DateTime?, the next returns formatted text.
            return GetLocalDateTimeValue("expirationdatetime", userSetting);
        }
        /// <summary>
        /// GetFormattedLocalExpirationDateTime
        /// </summary>
        /// <param name="userSetting"></param>
        /// <returns></returns>
        public string GetFormattedLocalExpirationDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("expirationdatetime", userSetting);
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
            // The initializer creates the AND filter before AddThisTableCondition adds the
            // primary-key equality, so the query targets the one row with that id over the columns
            // the caller names.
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
            // Requests all GetFieldNames columns, with includeFormattedData becoming the
            // display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        ///  Define query to retrieve multiple
        /// </summary>
        /// <returns></returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set, so every applicationsecret row is selected with the full column
            // list.
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
