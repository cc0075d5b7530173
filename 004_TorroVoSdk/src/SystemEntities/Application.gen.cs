/*
 * Exposes an application row as typed properties over the field store of BusinessData, keyed by
 * lowercase column names. Guid columns are read through GetGuidValue. Reference columns also offer
 * a Name companion, and the application type offers a pick-list Code. GetFieldNames supplies the
 * columns that both query builders select: RetriveByIdQuery targets one applicationid, while
 * RetriveMultipleQuery adds no condition. The Fields class repeats the column names as constants
 * for callers that build their own field lists or conditions.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationRecord : BusinessData
    {
        public const string DatabaseTableName = "application";
        public const string DatabasePrimaryKeyName = "applicationid";

        /// <summary>
        /// The display name column, not the key, is named as the row's primary field.
        /// </summary>
        public const string PrimaryFieldName = "displayname";

        /// <summary>
        /// Builds a new array of 23 columns on each call; createdby, createdon, modifiedby,
        /// modifiedon and validforexport are selected but have no typed property in this class.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
            "accesstokentimeout",
            "applicationid",
            "applicationkey",
            "applicationtypeid",
            "applicationuserid",
            "appuniquename",
            "availableoffline",
            "contactemail",
            "contactphone",
            "createdby",
            "createdon",
            "description",
            "displayname",
            "homescreenid",
            "inactive",
            "isimpersonationallowed",
            "modifiedby",
            "modifiedon",
            "requireapplicationverification",
            "requiredeviceverification",
            "requireversionverification",
            "sitemapid",
            "validforexport",  };
        }

        public ApplicationRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public int? AccessTokenTimeout
        {
            get { return GetFieldValue<int?>("accesstokentimeout"); }
            set { this["accesstokentimeout"] = value; }
        }

        [IgnoreDataMember]
        public string ApplicationKey
        {
            get { return GetFieldValue<string>("applicationkey"); }
            set { this["applicationkey"] = value; }
        }

        /// <summary>
        /// Holds the numeric value of the column; ApplicationTypeIdName and ApplicationTypeIdCode
        /// below read the name and pick-list code tied to the same column.
        /// </summary>
        [IgnoreDataMember]
        public int? ApplicationTypeId
        {
            get { return GetFieldValue<int?>("applicationtypeid"); }
            set { this["applicationtypeid"] = value; }
        }

        /// <summary>
        /// Guid columns go through GetGuidValue rather than GetFieldValue&lt;Guid?&gt;, and so do
        /// HomeScreenId and SitemapId; ApplicationUserIdName below gives the referenced name.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationUserId
        {
            get { return GetGuidValue("applicationuserid"); }
            set { this["applicationuserid"] = value; }
        }

        [IgnoreDataMember]
        public string AppUniqueName
        {
            get { return GetFieldValue<string>("appuniquename"); }
            set { this["appuniquename"] = value; }
        }

        [IgnoreDataMember]
        public bool? AvailableOffline
        {
            get { return GetFieldValue<bool?>("availableoffline"); }
            set { this["availableoffline"] = value; }
        }

        [IgnoreDataMember]
        public string ContactEmail
        {
            get { return GetFieldValue<string>("contactemail"); }
            set { this["contactemail"] = value; }
        }

        [IgnoreDataMember]
        public string ContactPhone
        {
            get { return GetFieldValue<string>("contactphone"); }
            set { this["contactphone"] = value; }
        }

        [IgnoreDataMember]
        public string Description
        {
            get { return GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }

        [IgnoreDataMember]
        public string DisplayName
        {
            get { return GetFieldValue<string>("displayname"); }
            set { this["displayname"] = value; }
        }

        [IgnoreDataMember]
        public Guid? HomeScreenId
        {
            get { return GetGuidValue("homescreenid"); }
            set { this["homescreenid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        /// <summary>
        /// IsImpersonationAllowed and the three Require...Verification flags are nullable bools, so
        /// a caller reading them must decide how to treat null as well as true and false.
        /// </summary>
        [IgnoreDataMember]
        public bool? IsImpersonationAllowed
        {
            get { return GetFieldValue<bool?>("isimpersonationallowed"); }
            set { this["isimpersonationallowed"] = value; }
        }

        [IgnoreDataMember]
        public bool? RequireApplicationVerification
        {
            get { return GetFieldValue<bool?>("requireapplicationverification"); }
            set { this["requireapplicationverification"] = value; }
        }

        [IgnoreDataMember]
        public bool? RequireDeviceVerification
        {
            get { return GetFieldValue<bool?>("requiredeviceverification"); }
            set { this["requiredeviceverification"] = value; }
        }

        [IgnoreDataMember]
        public bool? RequireVersionVerification
        {
            get { return GetFieldValue<bool?>("requireversionverification"); }
            set { this["requireversionverification"] = value; }
        }

        [IgnoreDataMember]
        public Guid? SitemapId
        {
            get { return GetGuidValue("sitemapid"); }
            set { this["sitemapid"] = value; }
        }

        /// <summary>
        /// The setter goes through SetReferenceFieldValueName, not through the indexer that
        /// ApplicationTypeId writes.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationTypeIdName
        {
            get { return GetReferenceFieldValueName("applicationtypeid"); }
            set { SetReferenceFieldValueName("applicationtypeid", value); }
        }

        /// <summary>
        /// Read-only, with no setter; the value comes from GetPickListCode on applicationtypeid.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationTypeIdCode => GetPickListCode("applicationtypeid");

        /// <summary>
        /// Each lookup column, namely applicationuserid, homescreenid and sitemapid, has a matching
        /// Name property built the same way.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationUserIdName
        {
            get { return GetReferenceFieldValueName("applicationuserid"); }
            set { SetReferenceFieldValueName("applicationuserid", value); }
        }

        [IgnoreDataMember]
        public string HomeScreenIdName
        {
            get { return GetReferenceFieldValueName("homescreenid"); }
            set { SetReferenceFieldValueName("homescreenid", value); }
        }

        [IgnoreDataMember]
        public string SitemapIdName
        {
            get { return GetReferenceFieldValueName("sitemapid"); }
            set { SetReferenceFieldValueName("sitemapid", value); }
        }

        /// <summary>
        /// The params fields argument lets a caller pick a subset of columns, for example only
        /// Fields.DisplayName and Fields.ApplicationKey; includeDisplayNameData is copied to the
        /// query's IncludeDisplayNameData.
        /// </summary>
        public static TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData,
            };
            rtn.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return rtn;
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Passes the full GetFieldNames list and uses includeFormattedData as the display-name
            // flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            // Sets no filter and no condition, so every application row is selected, inactive ones
            // included.
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            return rtn;
        }


        #region static field names

        /// <summary>
        /// Defined constants for each field name in base table (not third level data) 
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// Fields leaves out applicationid and the createdby, createdon, modifiedby, modifiedon
            /// and validforexport columns that GetFieldNames lists.
            /// </summary>
            public static readonly string AccessTokenTimeout = "accesstokentimeout";
            public static readonly string ApplicationKey = "applicationkey";
            public static readonly string ApplicationTypeId = "applicationtypeid";
            public static readonly string ApplicationUserId = "applicationuserid";
            public static readonly string AppUniqueName = "appuniquename";
            public static readonly string AvailableOffline = "availableoffline";
            public static readonly string ContactEmail = "contactemail";
            public static readonly string ContactPhone = "contactphone";
            public static readonly string Description = "description";
            public static readonly string DisplayName = "displayname";
            public static readonly string HomeScreenId = "homescreenid";
            public static readonly string Inactive = "inactive";
            public static readonly string IsImpersonationAllowed = "isimpersonationallowed";
            public static readonly string RequireApplicationVerification = "requireapplicationverification";
            public static readonly string RequireDeviceVerification = "requiredeviceverification";
            public static readonly string RequireVersionVerification = "requireversionverification";
            public static readonly string SitemapId = "sitemapid";
        }
        #endregion
    }
}
