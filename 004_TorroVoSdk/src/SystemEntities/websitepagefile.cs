/*
 * Maps records of the websitepagefile table onto a BusinessData subclass. Each record ties a file
 * to a website page and a website and carries a LoadOrder number. Typed properties read values by
 * column name from the base class, and each reference also has a display-name property. This class
 * declares no PrimaryFieldName of its own. The query methods build DataQuery objects from the
 * GetFieldNames list, and the by-ID variant adds a primary-key equality condition.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイトページファイル
    /// </summary>
    [DataContract]
    public class WebsitePageFile : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websitepagefile";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websitepagefileid";

        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Five columns in a new array on each call. The primary key sits between websiteid and
            // websitepageid, and no code here depends on that order.
            return new string[] {
                "fileid", 
                "loadorder", 
                "websiteid", 
                DatabasePrimaryKeyName, 
                "websitepageid", 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsitePageFile()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// ファイルID
        /// </summary>
        [IgnoreDataMember]
        public Guid? FileId {
            // The GetGuidValue result is cast to Guid?, so an unlinked file shows up as null.
            get { return (Guid?)this.GetGuidValue("fileid"); }
            set { this["fileid"] = value; }
        }

        /// <summary>
        /// 並び順
        /// </summary>
        [IgnoreDataMember]
        public int? LoadOrder {
            // The type is nullable, so code that sorts by LoadOrder must decide where records with
            // a null value go. This class does not enforce unique or consecutive values.
            get { return this.GetFieldValue<int?>("loadorder"); }
            set { this["loadorder"] = value; }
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
        /// ページ
        /// </summary>
        [IgnoreDataMember]
        public Guid? WebsitePageId {
            // Holds the page link. Both WebsiteId and WebsitePageId are stored, and nothing here
            // checks that they agree with each other.
            get { return (Guid?)this.GetGuidValue("websitepageid"); }
            set { this["websitepageid"] = value; }
        }

        /// <summary>
        /// ファイル
        /// </summary>
        [IgnoreDataMember]
        public string FileIdName {
            // Reads and writes the reference display name for "fileid", kept apart from the FileId
            // value.
            get { return GetReferenceFieldValueName("fileid"); }
            set { SetReferenceFieldValueName("fileid", value); }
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
        /// ページ
        /// </summary>
        [IgnoreDataMember]
        public string WebsitePageIdName {
            // Reads and writes the reference display name for "websitepageid".
            get { return GetReferenceFieldValueName("websitepageid"); }
            set { SetReferenceFieldValueName("websitepageid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            public static readonly string FileId = "fileid";
            /// <summary>
            /// Inactive is listed here but not in GetFieldNames, so the query methods do not
            /// include it among their columns.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string LoadOrder = "loadorder";
            public static readonly string WebsiteId = "websiteid";
            public static readonly string WebsitePageId = "websitepageid";

        }

        #region Query Methods

        /// <summary>
        /// IDを指定してウェブサイトページファイルを取得するクエリを生成します
        /// </summary>
        /// <param name="id">ウェブサイトページファイルID</param>
        /// <param name="includeDisplayNameData">画面表示用の情報も取得する場合true</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            // Builds a query over the given fields, with an AND filter and the requested
            // display-name setting.
            var query = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Equality on the primary key, so at most one page-file record matches.
            query.AddThisTableCondition(WebsitePageFile.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// IDを指定して情報を取得するためのクエリを返します
        /// </summary>
        /// <param name="id">業務データのID</param>
        /// <param name="includeFormattedData">表示用情報も含めて取得する場合 true</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            // Uses this class's full column list, so all four data columns and the key are
            // requested.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// 複数情報を取得するためのクエリを返します
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery() {
            // Sets no Filter and no IncludeDisplayNameData, so both keep DataQuery's defaults.
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        #endregion
    }
}
