/*
 * Maps records of the websiteresourcefile table onto a BusinessData subclass, with typed
 * properties that read values by column name and write them through the base indexer. The table
 * and key constants are passed to the base constructor, and GetFieldNames supplies the column list
 * that every query built here requests. The instance override RetriveByIdQuery forwards to the
 * static overload with that full list, and the static overload adds a single primary-key equality
 * condition. RetriveMultipleQuery uses the same columns but sets no filter. Fields exposes the raw
 * column names for callers that address values directly.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイトのリソースファイル
    /// </summary>
    [DataContract]
    public class WebsiteResourceFileRecord : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websiteresourcefile";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websiteresourcefileid";

        /// <summary>
        /// Hides the base PrimaryFieldName with new. It is also one of the columns in
        /// GetFieldNames, while the Name property reads the literal "name", so the two must stay
        /// equal or Name would read a column the queries do not request.
        /// </summary>
        public new const string PrimaryFieldName = "name";
        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Builds a new array on every call, so a caller that edits the returned array does not
            // change later queries. The method is static and hides the base one rather than
            // overriding it, so a call made through the BusinessData type gets the base list, not
            // this one.
            return new string[] {
                "description", 
                "file", 
                "filetypeid", 
                PrimaryFieldName, 
                "relativedirectorypath", 
                "userelativepath", 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsiteResourceFileRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// 説明
        /// </summary>
        [IgnoreDataMember]
        public string Description {
            // Like the other data properties, the getter asks the base class for the "description"
            // column with the requested type, and the setter stores through the base indexer under
            // the same key that Fields.Description holds.
            get { return this.GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }

        /// <summary>
        /// ファイル
        /// </summary>
        [IgnoreDataMember]
        public Guid? File {
            // The value returned by GetGuidValue is cast to Guid?, so callers must handle null as
            // well as a real ID.
            get { return (Guid?)this.GetGuidValue("file"); }
            set { this["file"] = value; }
        }

        /// <summary>
        /// ファイル種類
        /// </summary>
        [IgnoreDataMember]
        public int? FileTypeId {
            get { return this.GetFieldValue<int?>("filetypeid"); }
            set { this["filetypeid"] = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        [IgnoreDataMember]
        public string Name {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// 相対フォルダパス
        /// </summary>
        [IgnoreDataMember]
        public string RelativeDirectoryPath {
            get { return this.GetFieldValue<string>("relativedirectorypath"); }
            set { this["relativedirectorypath"] = value; }
        }

        /// <summary>
        /// 相対パス情報使用
        /// </summary>
        [IgnoreDataMember]
        public bool? UseRelativePath {
            // The type is nullable, so there are three states: true, false and null. Code that
            // branches on this value must decide what null means rather than treating it as false.
            get { return this.GetFieldValue<bool?>("userelativepath"); }
            set { this["userelativepath"] = value; }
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
        /// ファイル種類
        /// </summary>
        [IgnoreDataMember]
        public string FileTypeIdName {
            // FileTypeIdName and FileTypeIdCode both look up "filetypeid", the same column as
            // FileTypeId. The name goes through the base reference-name accessors and can be set,
            // while the code comes from GetPickListCode and is read-only.
            get { return GetReferenceFieldValueName("filetypeid"); }
            set { SetReferenceFieldValueName("filetypeid", value); }
        }

        /// <summary>
        /// ファイル種類
        /// </summary>
        [IgnoreDataMember]
        public string FileTypeIdCode {
            get { return GetPickListCode("filetypeid"); }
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
            /// These are static readonly fields, not constants, so they cannot be used where C#
            /// needs a compile-time constant, such as case labels or attribute arguments.
            /// </summary>
            public static readonly string Description = "description";
            public static readonly string File = "file";
            public static readonly string FileTypeId = "filetypeid";
            /// <summary>
            /// Inactive is listed here but not in GetFieldNames, so the query methods below do not
            /// include it among their columns.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string RelativeDirectoryPath = "relativedirectorypath";
            public static readonly string UseRelativePath = "userelativepath";
            public static readonly string WebsiteId = "websiteid";

        }

        #region Query Methods

        /// <summary>
        /// IDを指定してウェブサイトのリソースファイルを取得するクエリを生成します
        /// </summary>
        /// <param name="id">ウェブサイトのリソースファイルID</param>
        /// <param name="includeDisplayNameData">画面表示用の情報も取得する場合true</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            // The fields argument becomes the column list, and the AND filter and the display-name
            // flag are set in the same initializer. For example, RetriveByIdQuery(id, false,
            // "name") asks only for name on the row whose websiteresourcefileid equals id.
            var query = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // The only condition compares the primary key with id for equality, so at most one row
            // can match.
            query.AddThisTableCondition(WebsiteResourceFileRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// IDを指定して情報を取得するためのクエリを返します
        /// </summary>
        /// <param name="id">業務データのID</param>
        /// <param name="includeFormattedData">表示用情報も含めて取得する場合 true</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            // GetFieldNames resolves to this class's hiding version, so the query requests every
            // column listed above. Display-name data is requested only when includeFormattedData
            // is true.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// 複数情報を取得するためのクエリを返します
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery() {
            // Unlike the by-ID query, this one sets neither Filter nor IncludeDisplayNameData, so
            // both keep whatever defaults DataQuery gives them.
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        #endregion
    }
}
