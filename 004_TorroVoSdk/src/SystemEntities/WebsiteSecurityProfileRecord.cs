/*
 * Maps records of the websitesecurityprofile table onto a BusinessData subclass whose typed
 * properties read and write values by column name through base accessors. Access rules and profile
 * data are held as three JSON strings that this class stores and returns unchanged, without
 * parsing or checking them. The table and key constants go to the base constructor. GetFieldNames
 * feeds both the full by-ID query and the multiple-record query, and the by-ID query adds a
 * primary-key equality condition to an AND filter.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイトのセキュリティプロファイル
    /// </summary>
    [DataContract]
    public class WebsiteSecurityProfileRecord : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websitesecurityprofile";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websitesecurityprofileid";

        /// <summary>
        /// Must match the literal "name" that the Name property reads, because GetFieldNames
        /// requests this column.
        /// </summary>
        public new const string PrimaryFieldName = "name";
        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Returns a new array on each call. Because the static method is hidden with new
            // rather than overridden, a call through BusinessData does not reach this list.
            return new string[] {
                "isdefault", 
                PrimaryFieldName, 
                "pagesaccessjson", 
                "profilejson", 
                "recordsaccessjson", 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsiteSecurityProfileRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// デフォルトプロファイルとして使用する場合true
        /// </summary>
        [IgnoreDataMember]
        public bool? IsDefault {
            // The type is nullable, so a profile can have IsDefault true, false or null. Nothing
            // in this class enforces a single default per website.
            get { return this.GetFieldValue<bool?>("isdefault"); }
            set { this["isdefault"] = value; }
        }

        /// <summary>
        /// ウェブサイトプロファイル名
        /// </summary>
        [IgnoreDataMember]
        public string Name {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// ページアクセス権限JSON
        /// </summary>
        [IgnoreDataMember]
        public string PagesAccessJson {
            // Stored and returned as a plain string, so any JSON parsing or validation has to
            // happen in the caller.
            get { return this.GetFieldValue<string>("pagesaccessjson"); }
            set { this["pagesaccessjson"] = value; }
        }

        /// <summary>
        /// プロファイルJSON
        /// </summary>
        [IgnoreDataMember]
        public string ProfileJson {
            get { return this.GetFieldValue<string>("profilejson"); }
            set { this["profilejson"] = value; }
        }

        /// <summary>
        /// レコードアクセス権限JSON
        /// </summary>
        [IgnoreDataMember]
        public string RecordsAccessJson {
            get { return this.GetFieldValue<string>("recordsaccessjson"); }
            set { this["recordsaccessjson"] = value; }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public Guid? WebsiteId {
            // The GetGuidValue result is cast to Guid?, so a profile without a website link shows
            // up as null.
            get { return (Guid?)this.GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName {
            // Reads and writes the display name kept for the "websiteid" reference, which is
            // separate from the WebsiteId value itself.
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            /// <summary>
            /// Inactive is not in GetFieldNames, so the queries built here do not include it among
            /// their columns.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string IsDefault = "isdefault";
            public static readonly string Name = "name";
            public static readonly string PagesAccessJson = "pagesaccessjson";
            public static readonly string ProfileJson = "profilejson";
            public static readonly string RecordsAccessJson = "recordsaccessjson";
            public static readonly string WebsiteId = "websiteid";

        }

        #region Query Methods

        /// <summary>
        /// IDを指定してウェブサイトのセキュリティプロファイルを取得するクエリを生成します
        /// </summary>
        /// <param name="id">ウェブサイトのセキュリティプロファイルID</param>
        /// <param name="includeDisplayNameData">画面表示用の情報も取得する場合true</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            // Builds the query over the given fields with an AND filter and the requested
            // display-name setting. For example, passing "isdefault" as the only field asks just
            // for that column on the matching profile.
            var query = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Equality on the primary key means at most one profile matches.
            query.AddThisTableCondition(WebsiteSecurityProfileRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// IDを指定して情報を取得するためのクエリを返します
        /// </summary>
        /// <param name="id">業務データのID</param>
        /// <param name="includeFormattedData">表示用情報も含めて取得する場合 true</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            // Calls the static overload with this class's full column list, and passes
            // includeFormattedData through as IncludeDisplayNameData.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// 複数情報を取得するためのクエリを返します
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery() {
            // Sets no Filter and no IncludeDisplayNameData, so both take DataQuery's defaults.
            // Only the table, the column list and the key name are fixed here.
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        #endregion
    }
}
