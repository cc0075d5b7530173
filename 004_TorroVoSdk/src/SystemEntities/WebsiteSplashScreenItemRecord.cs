/*
 * Maps the websitesplashscreenitem table onto a typed record. Each property reads or writes one
 * column by its string key, through the BusinessData helpers and the indexer. The query methods
 * build DataQuery objects over the column list from GetFieldNames. The three constants are shared
 * by GetFieldNames, the constructor, PageUrl and the queries, so changing one changes all of those
 * uses together. Reference columns pair a Guid property with a string *Name property keyed by the
 * same column.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WebsiteSplashScreenItemRecord : BusinessData
    {
        public const string DatabaseTableName = "websitesplashscreenitem";
        public const string DatabasePrimaryKeyName = "websitesplashscreenitemid";
        /// <summary>
        /// PageUrl and GetFieldNames reach this column through the constant, but Fields.PageUrl
        /// holds the same text as its own literal, so a change here has to be made there too.
        /// </summary>
        public const string PrimaryFieldName = "pageurl";

        /// <summary>
        /// Builds a new array on every call, so a caller may trim or reorder it without affecting
        /// later callers. The names are in alphabetical order, with the two constants placed where
        /// their values sort.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "descriptionid",
                "displaynameid",
                "order",
                PrimaryFieldName,
                "pageurltextid",
                "visible",
                "websiteid",
                "websitepageid",
                "websiteresourceid",
                "websitesplashscreenid",
                DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Passes the table and key names to the BusinessData constructor; this class declares no
        /// instance state of its own.
        /// </summary>
        public WebsiteSplashScreenItemRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Column Properties

        /// <summary>
        /// Every typed property carries IgnoreDataMember, so DataContract serialization skips it.
        /// The setter stores the value under the column key through the indexer, and the getter
        /// reads it back with GetGuidValue or GetFieldValue&lt;T&gt;.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DescriptionId
        {
            get { return GetGuidValue("descriptionid"); }
            set { this["descriptionid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DisplayNameId
        {
            get { return GetGuidValue("displaynameid"); }
            set { this["displaynameid"] = value; }
        }

        [IgnoreDataMember]
        public int? Order
        {
            get { return GetFieldValue<int?>("order"); }
            set { this["order"] = value; }
        }

        [IgnoreDataMember]
        public string PageUrl
        {
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public Guid? PageUrlTextId
        {
            get { return GetGuidValue("pageurltextid"); }
            set { this["pageurltextid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Visible
        {
            get { return GetFieldValue<bool?>("visible"); }
            set { this["visible"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteId
        {
            get { return GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsitePageId
        {
            get { return GetGuidValue("websitepageid"); }
            set { this["websitepageid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteResourceId
        {
            get { return GetGuidValue("websiteresourceid"); }
            set { this["websiteresourceid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? WebsiteSplashScreenId
        {
            get { return GetGuidValue("websitesplashscreenid"); }
            set { this["websitesplashscreenid"] = value; }
        }

        /// <summary>
        /// Each *IdName property reads or sets the display name kept for a reference column, keyed
        /// by the same column as its Guid property. DescriptionId and DescriptionIdName are
        /// therefore two views of one column.
        /// </summary>
        [IgnoreDataMember]
        public string DescriptionIdName
        {
            get { return GetReferenceFieldValueName("descriptionid"); }
            set { SetReferenceFieldValueName("descriptionid", value); }
        }

        [IgnoreDataMember]
        public string DisplayNameIdName
        {
            get { return GetReferenceFieldValueName("displaynameid"); }
            set { SetReferenceFieldValueName("displaynameid", value); }
        }

        [IgnoreDataMember]
        public string PageUrlTextIdName
        {
            get { return GetReferenceFieldValueName("pageurltextid"); }
            set { SetReferenceFieldValueName("pageurltextid", value); }
        }

        [IgnoreDataMember]
        public string WebsiteIdName
        {
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        [IgnoreDataMember]
        public string WebsitePageIdName
        {
            get { return GetReferenceFieldValueName("websitepageid"); }
            set { SetReferenceFieldValueName("websitepageid", value); }
        }

        [IgnoreDataMember]
        public string WebsiteResourceIdName
        {
            get { return GetReferenceFieldValueName("websiteresourceid"); }
            set { SetReferenceFieldValueName("websiteresourceid", value); }
        }

        [IgnoreDataMember]
        public string WebsiteSplashScreenIdName
        {
            get { return GetReferenceFieldValueName("websitesplashscreenid"); }
            set { SetReferenceFieldValueName("websitesplashscreenid", value); }
        }

        #endregion Column Properties

        #region Query Methods

        /// <summary>
        /// Builds a query for the one row whose primary key equals id. The initializer sets the key
        /// name, an And filter and the display-name flag, then AddThisTableCondition adds the
        /// equality test. Only the columns passed in fields are requested: RetriveByIdQuery(id,
        /// true, "pageurl", "order") asks for those two columns, with display names.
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

        /// <summary>
        /// Passes includeFormattedData on as includeDisplayNameData and requests every column from
        /// GetFieldNames.
        /// </summary>
        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Sets no Filter and adds no condition, unlike the by-id query, so the query holds only
        /// the table, the full column list and the key name.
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

        /// <summary>
        /// The names are static readonly rather than const, so they cannot be used as switch case
        /// labels or as attribute arguments.
        /// </summary>
        public static class Fields
        {
            public static readonly string DescriptionId = "descriptionid";

            public static readonly string DisplayNameId = "displaynameid";

            public static readonly string Inactive = "inactive";

            public static readonly string Order = "order";

            public static readonly string PageUrl = "pageurl";

            public static readonly string PageUrlTextId = "pageurltextid";

            public static readonly string Visible = "visible";

            public static readonly string WebsiteId = "websiteid";

            public static readonly string WebsitePageId = "websitepageid";

            public static readonly string WebsiteResourceId = "websiteresourceid";

            public static readonly string WebsiteSplashScreenId = "websitesplashscreenid";
        }

        #endregion Fields
    }
}
