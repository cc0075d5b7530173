/*
 * Maps the websiteuserpasswordreset table onto a typed record. ResetPasswordLink, ExpireOn,
 * Inactive and a WebsiteUserId reference are read and written by column key through the
 * BusinessData helpers and the indexer. ExpireOn also has Local and FormattedLocal methods that
 * apply the caller's IUserSetting. The query methods build DataQuery objects over the columns from
 * GetFieldNames; the by-id query adds an equality condition on the primary key.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WebsiteUserPasswordReset : BusinessData
    {
        public const string DatabaseTableName = "websiteuserpasswordreset";
        public const string DatabasePrimaryKeyName = "websiteuserpasswordresetid";

        /// <summary>
        /// Builds a new array on every call, with DatabasePrimaryKeyName last because it sorts
        /// after websiteuserid. The audit columns are requested without any typed property to read
        /// them.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "createdby",
                "createdon",
                "expireon",
                "inactive",
                "modifiedby",
                "modifiedon",
                "resetpasswordlink",
                "validforexport",
                "websiteuserid",
                DatabasePrimaryKeyName
            };
        }

        #region Properties

        public WebsiteUserPasswordReset() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Returns the stored value unchanged; GetLocalExpireOn converts it with the caller's
        /// IUserSetting.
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
        public string ResetPasswordLink
        {
            get { return GetFieldValue<string>("resetpasswordlink"); }
            set { this["resetpasswordlink"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteUserId
        {
            get { return GetGuidValue("websiteuserid"); }
            set { this["websiteuserid"] = value; }
        }

        [IgnoreDataMember]
        public string WebsiteUserIdName
        {
            get { return GetReferenceFieldValueName("websiteuserid"); }
            set { SetReferenceFieldValueName("websiteuserid", value); }
        }

        #endregion Properties

        #region Local Datetime Properties & Methods

        /// <summary>
        /// Passes the expireon key and the caller's IUserSetting to GetLocalDateTimeValue. The next
        /// method does the same through GetFormattedLocalDateTimeValue and returns a string.
        /// </summary>
        public DateTime? GetLocalExpireOn(Sdk.Interface.IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("expireon", userSetting);
        }

        public string GetFormattedLocalExpireOn(Sdk.Interface.IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("expireon", userSetting);
        }

        #endregion Local Datetime Properties & Methods

        #region Query Methods

        /// <summary>
        /// Filters on the primary key with an equality test under an And filter, and requests only
        /// the given fields. RetriveByIdQuery(id, true, "expireon") fetches just the expiry column,
        /// with display names.
        /// </summary>
        public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var result = new Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            result.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return result;
        }

        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Adds no filter or condition: the query holds only the table, every column and the key
        /// name.
        /// </summary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            return new Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }

        #endregion Query Methods

        #region Fields

        public static class Fields
        {
            public static readonly string ExpireOn = "expireon";

            public static readonly string Inactive = "inactive";

            public static readonly string ResetPasswordLink = "resetpasswordlink";

            public static readonly string WebsiteUserId = "websiteuserid";
        }

        #endregion Fields
    }
}
