/*
 * Maps records of the websitesetting table, name and value entries tied to a website, onto a
 * BusinessData subclass. The typed properties read values by column name from the base class and
 * write them through its indexer. SettingValue and EncryptedValue are separate string columns next
 * to the IsEncrypted flag, and no encryption or decryption happens in this class. The query
 * methods build DataQuery objects from the table name, the key and the GetFieldNames list, and the
 * by-ID variant adds a primary-key equality condition.
 */
using System;
using TorroVo.Sdk;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities {
    /// <summary>
    /// ウェブサイト情報設定
    /// </summary>
    [DataContract]
    public class WebsiteSettingRecord : BusinessData {
        /// <summary>
        /// データベースでのテーブル名
        /// </summary>
        public new const string DatabaseTableName = "websitesetting";

        /// <summary>
        /// データベースでのプライマリキー項目名
        /// </summary>
        public new const string DatabasePrimaryKeyName = "websitesettingid";

        /// <summary>
        /// GetFieldNames lists this column, and the Name property reads the literal "name", so the
        /// two must stay the same.
        /// </summary>
        public new const string PrimaryFieldName = "name";
        /// <summary>
        /// フィールド名一覧を取得
        /// </summary>
        /// <returns>フィールド名配列</returns>
        public new static string[] GetFieldNames() {
            // Lists all seven columns, including both value columns, so a full by-ID query returns
            // SettingValue and EncryptedValue together. A new array is built on each call.
            return new string[] {
                "description", 
                "encryptedvalue", 
                "isencrypted", 
                PrimaryFieldName, 
                "settingvalue", 
                "websiteid", 
                DatabasePrimaryKeyName, 

            };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebsiteSettingRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName) {
        }

        /// <summary>
        /// 説明
        /// </summary>
        [IgnoreDataMember]
        public string Description {
            get { return this.GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }

        /// <summary>
        /// 暗号化値
        /// </summary>
        [IgnoreDataMember]
        public string EncryptedValue {
            // Holds whatever string is assigned. The setter does not encrypt it and the getter
            // does not decrypt it.
            get { return this.GetFieldValue<string>("encryptedvalue"); }
            set { this["encryptedvalue"] = value; }
        }

        /// <summary>
        /// 暗号化するか
        /// </summary>
        [IgnoreDataMember]
        public bool? IsEncrypted {
            // The type is nullable, and nothing in this class ties this flag to which of
            // SettingValue or EncryptedValue holds data, so callers must keep the three consistent
            // themselves.
            get { return this.GetFieldValue<bool?>("isencrypted"); }
            set { this["isencrypted"] = value; }
        }

        /// <summary>
        /// 名前
        /// </summary>
        [IgnoreDataMember]
        public string Name {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        /// <summary>
        /// 設定値
        /// </summary>
        [IgnoreDataMember]
        public string SettingValue {
            // A plain string column, read and written without any conversion in this class.
            get { return this.GetFieldValue<string>("settingvalue"); }
            set { this["settingvalue"] = value; }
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
        /// ウェブサイト
        /// </summary>
        [IgnoreDataMember]
        public string WebsiteIdName {
            // Reads and writes the reference display name for "websiteid", kept apart from the
            // WebsiteId value.
            get { return GetReferenceFieldValueName("websiteid"); }
            set { SetReferenceFieldValueName("websiteid", value); }
        }

        /// <summary>
        /// 項目名定義
        /// </summary>
        public static class Fields {
            public static readonly string Description = "description";
            public static readonly string EncryptedValue = "encryptedvalue";
            /// <summary>
            /// Inactive appears only here and not in GetFieldNames, so the query methods do not
            /// include it among their columns.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string IsEncrypted = "isencrypted";
            public static readonly string Name = "name";
            public static readonly string SettingValue = "settingvalue";
            public static readonly string WebsiteId = "websiteid";

        }

        #region Query Methods

        /// <summary>
        /// IDを指定してウェブサイト情報設定を取得するクエリを生成します
        /// </summary>
        /// <param name="id">ウェブサイト情報設定ID</param>
        /// <param name="includeDisplayNameData">画面表示用の情報も取得する場合true</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            // The columns come from fields, the filter combines its conditions with AND, and
            // includeDisplayNameData sets whether display-name data is requested.
            var query = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // The single condition is primary key equals id, so at most one setting matches.
            query.AddThisTableCondition(WebsiteSettingRecord.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// IDを指定して情報を取得するためのクエリを返します
        /// </summary>
        /// <param name="id">業務データのID</param>
        /// <param name="includeFormattedData">表示用情報も含めて取得する場合 true</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            // GetFieldNames here binds to this class's version, so every setting column is
            // requested.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// 複数情報を取得するためのクエリを返します
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery() {
            // No filter is attached here, unlike the by-ID query.
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
        #endregion
    }
}
