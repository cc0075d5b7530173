/*
 * Maps records of the websitesitemap table onto a BusinessData subclass. The sitemap content is a
 * JSON string, and its type is an integer that also has a name and a pick-list code. Typed
 * properties read values by column name from the base class and write them through its indexer.
 * GetFieldNames supplies the column list for both query methods, and the by-ID method adds a
 * primary-key equality condition under an AND filter.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイトサイトマップ
    /// </summary>
    [DataContract]
    public class WebsiteSitemapRecord : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websitesitemap";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websitesitemapid";

        /// <summary>
        /// The Name property reads the literal "name", so this value must stay "name" for the
        /// column GetFieldNames requests to be the one Name reads.
        /// </summary>
        public new const string PrimaryFieldName = "name";
        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Five columns, built as a new array on every call. The static method hides the base
            // one rather than overriding it.
            return new string[] {
                PrimaryFieldName, 
                "sitemapjson", 
                "typeid", 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsiteSitemapRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// 名称
        /// </summary>
        [IgnoreDataMember]
        public string Name {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// サイトマップJSON
        /// </summary>
        [IgnoreDataMember]
        public string SitemapJson {
            // The sitemap is kept as an unparsed string, so parsing and checking the JSON is left
            // to the caller.
            get { return this.GetFieldValue<string>("sitemapjson"); }
            set { this["sitemapjson"] = value; }
        }

        /// <summary>
        /// 種類
        /// </summary>
        [IgnoreDataMember]
        public int? TypeId {
            // The type is nullable, so a record with no type returns null rather than a default
            // number.
            get { return this.GetFieldValue<int?>("typeid"); }
            set { this["typeid"] = value; }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public Guid? WebsiteId {
            get { return (Guid?)this.GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        /// <summary>
        /// 種類
        /// </summary>
        [IgnoreDataMember]
        public string TypeIdName {
            // TypeIdName and TypeIdCode both key off "typeid", the same column as TypeId. The name
            // can be read and written through the base reference accessors, while the code from
            // GetPickListCode is read-only.
            get { return GetReferenceFieldValueName("typeid"); }
            set { SetReferenceFieldValueName("typeid", value); }
        }

        /// <summary>
        /// 種類
        /// </summary>
        [IgnoreDataMember]
        public string TypeIdCode {
            get { return GetPickListCode("typeid"); }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName {
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            /// <summary>
            /// Inactive is not among the GetFieldNames columns, so the queries built here do not
            /// include it.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string SitemapJson = "sitemapjson";
            public static readonly string TypeId = "typeid";
            public static readonly string WebsiteId = "websiteid";

        }

        #region Query Methods

        /// <summary>
        /// IDを指定してウェブサイトサイトマップを取得するクエリを生成します
        /// </summary>
        /// <param name="id">ウェブサイトサイトマップID</param>
        /// <param name="includeDisplayNameData">画面表示用の情報も取得する場合true</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            // The columns come from fields, and the AND filter and display-name flag are set
            // before the ID condition is added.
            var query = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Matches on primary-key equality, so at most one sitemap is returned.
            query.AddThisTableCondition(WebsiteSitemapRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// IDを指定して情報を取得するためのクエリを返します
        /// </summary>
        /// <param name="id">業務データのID</param>
        /// <param name="includeFormattedData">表示用情報も含めて取得する場合 true</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            // Passes this class's full column list, so Name, SitemapJson, TypeId, WebsiteId and
            // the key are all requested.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// 複数情報を取得するためのクエリを返します
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery() {
            // Sets no Filter, so DataQuery's default applies.
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        #endregion
    }
}
