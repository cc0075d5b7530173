/*
 * Maps records of the websitesplashscreen table onto a BusinessData subclass with one data column,
 * a unique name, plus the website link and the key. Unlike most record classes here, the primary
 * field is "uniquename". The typed properties read values by column name from the base class and
 * write them through its indexer. The query methods build DataQuery objects from the three-column
 * GetFieldNames list, and the by-ID variant adds a primary-key equality condition.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブスプラッシュ画面設定
    /// </summary>
    [DataContract]
    public class WebsiteSplashScreenRecord : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websitesplashscreen";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websitesplashscreenid";

        /// <summary>
        /// Set to "uniquename", the same literal that UniqueName reads, so the column requested by
        /// GetFieldNames and the one UniqueName reads stay the same.
        /// </summary>
        public new const string PrimaryFieldName = "uniquename";
        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Returns a new three-element array on each call: the unique name, the website link
            // and the key.
            return new string[] {
                PrimaryFieldName, 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsiteSplashScreenRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// ユニーク名
        /// </summary>
        [IgnoreDataMember]
        public string UniqueName {
            // Reads and writes a plain string. Nothing in this class checks that the value is
            // unique.
            get { return this.GetFieldValue<string>("uniquename"); }
            set { this["uniquename"] = value; }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public Guid? WebsiteId {
            // The GetGuidValue result is cast to Guid?, so a missing website link shows up as
            // null.
            get { return (Guid?)this.GetGuidValue("websiteid"); }
            set { this["websiteid"] = value; }
        }

        /// <summary>
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName {
            // Reads and writes the reference display name for "websiteid", separate from the ID
            // value.
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            /// <summary>
            /// Inactive is listed here but not in GetFieldNames, so the queries below do not
            /// include it among their columns.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string UniqueName = "uniquename";
            public static readonly string WebsiteId = "websiteid";

        }

        #region Query Methods

        /// <summary>
        /// IDを指定してウェブスプラッシュ画面設定を取得するクエリを生成します
        /// </summary>
        /// <param name="id">ウェブスプラッシュ画面設定ID</param>
        /// <param name="includeDisplayNameData">画面表示用の情報も取得する場合true</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            // Creates the query over the given fields, with an AND filter and the requested
            // display-name setting.
            var query = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // The only condition is primary key equals id, so at most one record matches.
            query.AddThisTableCondition(WebsiteSplashScreenRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// IDを指定して情報を取得するためのクエリを返します
        /// </summary>
        /// <param name="id">業務データのID</param>
        /// <param name="includeFormattedData">表示用情報も含めて取得する場合 true</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            // Uses this class's hiding GetFieldNames, so all three columns are requested.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// 複数情報を取得するためのクエリを返します
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery() {
            // No filter is set, so only the table, the column list and the key name are fixed.
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        #endregion
    }
}
