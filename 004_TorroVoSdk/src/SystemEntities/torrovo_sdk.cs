/*
 * Holds two forms of a duplicatedetectionrule row, the table that DuplicateRecord's
 * DuplicateDetectionRuleId points to. DuplicateDetectionRuleRecord is a BusinessData row whose
 * typed properties read through base helpers and write through the indexer. Its GetFieldNames list
 * feeds each query in the file. DuplicateDetectionRule is a CachedInstance with plain properties,
 * and its queries fetch the same columns. SetValue fills it one column at a time, and
 * ToBusinessData copies its properties back into a new DuplicateDetectionRuleRecord. The cache
 * form here declares no ICacheData settings, unlike EDMSRepository.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using ConditionOperatorType = LorvoVia.Foundation.Enums.ConditionOperatorType;

namespace TorroVo.Sdk.SystemEntities
{
    #region 重複検査マスタ

    /// <summary>
    /// DuplicateDetectionRule
    /// </summary>
    [DataContract]
    public class DuplicateDetectionRuleRecord : BusinessData
    {
        #region 静的メンバ

        /// <summary>
        /// テーブル名
        /// </summary>
        public const string DatabaseTableName = "duplicatedetectionrule";
        /// <summary>
        /// 主キー名
        /// </summary>
        public const string DatabasePrimaryKeyName = "duplicatedetectionruleid";
        /// <summary>
        /// 主フィールド名
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// フィールド名配列を取得
        /// </summary>
        public static string[] GetFieldNames()
        {
            // Fourteen column names, shared by the record form and the cached
            // DuplicateDetectionRule. No typed property exists for createdby, createdon,
            // modifiedby, modifiedon or validforexport. Because inactive is in the list, rows
            // fetched by the cache carry the value SetValue puts into Inactive.
            return new string[] {
                "createdby"
                , "createdon"
                , "description"
                , DatabasePrimaryKeyName
                , "excludeinactivematchingrecords"
                , "executeoncreate"
                , "executeonupdate"
                , "inactive"
                , "modifiedby"
                , "modifiedon"
                , PrimaryFieldName
                , "published"
                , "recordtypeid"
                , "validforexport"
            };
        }
        #endregion 静的メンバ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DuplicateDetectionRuleRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion コンストラクタ

        #region Getter/Setter

        /// <summary>
        /// 説明
        /// </summary>
        [IgnoreDataMember]
        public string Description
        {
            get { return GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }
        /// <summary>
        /// 非アクティブ一致レコードを除外する
        /// </summary>
        [IgnoreDataMember]
        public bool? ExcludeInactiveMatchingRecords
        {
            // Like the other rule flags, this is a bool?, so callers must handle null. For
            // example, GetValueOrDefault() gives false, while .Value on null throws
            // InvalidOperationException.
            get { return GetFieldValue<bool?>("excludeinactivematchingrecords"); }
            set { this["excludeinactivematchingrecords"] = value; }
        }
        /// <summary>
        /// 作成時に実行
        /// </summary>
        [IgnoreDataMember]
        public bool? ExecuteOnCreate
        {
            get { return GetFieldValue<bool?>("executeoncreate"); }
            set { this["executeoncreate"] = value; }
        }
        /// <summary>
        /// 更新時に実行
        /// </summary>
        [IgnoreDataMember]
        public bool? ExecuteOnUpdate
        {
            get { return GetFieldValue<bool?>("executeonupdate"); }
            set { this["executeonupdate"] = value; }
        }
        /// <summary>
        /// 削除フラグ
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// 名前
        /// </summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// 公表済み
        /// </summary>
        [IgnoreDataMember]
        public bool? Published
        {
            get { return GetFieldValue<bool?>("published"); }
            set { this["published"] = value; }
        }
        /// <summary>
        /// 重複検査レコードタイプ
        /// 
        /// リレーション解決キー: <see cref="duplicatedetection.DuplicateDetectionRuleRecord.RecordTypeIdName"/>
        /// 解決先テーブル: recordtype( <see cref="RecordTypeRecord.Name"/> )
        /// </summary>
        [IgnoreDataMember]
        public Guid? RecordTypeId
        {
            // A Guid? link to the recordtype table. RecordTypeIdName reads the matching name
            // through the reference helpers under the same recordtypeid key.
            get { return GetGuidValue("recordtypeid"); }
            set { this["recordtypeid"] = value; }
        }
        /// <summary>
        /// 重複検査レコードタイプ
        /// リレーション情報: n:1  recordtype(<see cref="RecordTypeRecord.Name"/>) → duplicatedetectionrule
        /// 取得時setting: RecordTypeId="ReturnFormattedValues" TargetNameField="Name"
        /// </summary>
        [IgnoreDataMember]
        public string RecordTypeIdName
        {
            get { return GetReferenceFieldValueName("recordtypeid"); }
            set { SetReferenceFieldValueName("recordtypeid", value); }
        }

        #endregion Getter/Setter

        #region 取得クエリを作る

        /// <summary>
        /// ID指定検索クエリを作る
        /// </summary>
        /// <param name="id">対象ID</param>
        /// <param name="includeDisplayNameData">名称フィールドを含む</param>
        /// <param name="fields">取得列リスト</param>
        /// <returns>クエリ</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // Sets the filter to an AND group and adds one equality condition on the primary key.
            // A caller adding conditions afterwards narrows this single-ID match.
            var qry = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData };
            qry.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return qry;
        }
        /// <summary>
        /// ID指定検索クエリを作る
        /// </summary>
        /// <param name="id">対象ID</param>
        /// <param name="includeFormattedData">名称フィールドを含む</param>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Passes the full GetFieldNames list, so the fetched row holds every column the record
            // form names.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// 全件取得取得クエリを作る
        /// </summary>
        /// <returns>クエリ</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set, so inactive rules come back alongside active ones. Only the cached
            // form's RetrieveMultipleQuery can leave them out.
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
        #endregion 取得クエリを作る

        #region フィールド名容易にチェック用クラス

        /// <summary>
        /// フィールド名容易にチェック用クラス
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// 説明
            /// </summary>
            public static readonly string Description = "description";
            /// <summary>
            /// 非アクティブ一致レコードを除外する
            /// </summary>
            public static readonly string ExcludeInactiveMatchingRecords = "excludeinactivematchingrecords";
            /// <summary>
            /// 作成時に実行
            /// </summary>
            public static readonly string ExecuteOnCreate = "executeoncreate";
            /// <summary>
            /// 更新時に実行
            /// </summary>
            public static readonly string ExecuteOnUpdate = "executeonupdate";
            /// <summary>
            /// 削除フラグ
            /// </summary>
            public static readonly string Inactive = "inactive";
            /// <summary>
            /// 名前
            /// </summary>
            public static readonly string Name = "name";
            /// <summary>
            /// 公表済み
            /// </summary>
            public static readonly string Published = "published";
            /// <summary>
            /// 重複検査レコードタイプ
            /// </summary>
            public static readonly string RecordTypeId = "recordtypeid";
        }
        #endregion フィールド名容易にチェック用クラス
    }

    /// <summary>
    /// 重複検査マスタ
    /// </summary>
    [DataContract]
    public class DuplicateDetectionRule : CachedInstance
    {
        #region 静的メンバ

        /// <summary>
        /// テーブル名
        /// </summary>
        public const string DatabaseTableName = "duplicatedetectionrule";
        /// <summary>
        /// 主キー名
        /// </summary>
        public const string DatabasePrimaryKeyName = "duplicatedetectionruleid";
        /// <summary>
        /// 主フィールド名
        /// </summary>
        public const string PrimaryFieldName = "name";

        #endregion 静的メンバ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DuplicateDetectionRule() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion コンストラクタ

        #region Getter/Setter

        /// <summary>
        /// 説明
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// 非アクティブ一致レコードを除外する
        /// </summary>
        [DataMember]
        public bool? ExcludeInactiveMatchingRecords { get; set; }
        /// <summary>
        /// 作成時に実行
        /// </summary>
        [DataMember]
        public bool? ExecuteOnCreate { get; set; }
        /// <summary>
        /// 更新時に実行
        /// </summary>
        [DataMember]
        public bool? ExecuteOnUpdate { get; set; }
        /// <summary>
        /// 削除フラグ
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }
        /// <summary>
        /// 名前
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// 公表済み
        /// </summary>
        [DataMember]
        public bool? Published { get; set; }
        /// <summary>
        /// 重複検査レコードタイプ
        /// </summary>
        [DataMember]
        public Guid? RecordTypeId { get; set; }
        #endregion Getter/Setter

        #region キャッシュ用メソッド

        /// <summary>
        /// ID検索クエリを生成します。
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The same column list as the record form, with the primary-key condition in an AND
            // filter. IncludeDisplayNameData is not set, so it keeps DataQuery's default.
            var qry = new DataQuery(DatabaseTableName, DuplicateDetectionRuleRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            qry.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return qry;
        }
        /// <summary>
        /// 全件取得クエリを生成します。
        /// </summary>
        /// <param name="includeInactive">無効なデータを含める</param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // Inactive rules are left out unless includeInactive is true.
            var qry = new DataQuery(DatabaseTableName, DuplicateDetectionRuleRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            if (!includeInactive)
                qry.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            // The query goes back with or without the inactive condition, and the column list is
            // the same in both cases.
            return qry;
        }
        /// <summary>
        /// 値を設置します。
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so an empty column leaves the property as it was instead of
            // clearing it.
            if (value == null)
            {
                return;
            }
            // Matching is case-insensitive through ToLower. Names without a case, such as
            // createdon or modifiedby from the shared column list, are ignored.
            switch (field.ToLower())
            {
                case "description":
                    this.Description = (string)value;
                    break;
                case "excludeinactivematchingrecords":
                    // Each bool? assignment unboxes directly, so the value must be a boxed bool. A
                    // boxed int throws InvalidCastException.
                    this.ExcludeInactiveMatchingRecords = (bool?)value;
                    break;
                case "executeoncreate":
                    this.ExecuteOnCreate = (bool?)value;
                    break;
                case "executeonupdate":
                    this.ExecuteOnUpdate = (bool?)value;
                    break;
                case "inactive":
                    // This fills Inactive from the same column that RetrieveMultipleQuery filters
                    // on when includeInactive is false.
                    this.Inactive = (bool?)value;
                    break;
                case "name":
                    this.Name = (string)value;
                    break;
                case "published":
                    this.Published = (bool?)value;
                    break;
                case "recordtypeid":
                    // Unlike the primary key below, the link keeps ToGuid's nullable result with
                    // no .Value, so this line cannot throw InvalidOperationException.
                    this.RecordTypeId = ToGuid(value);
                    break;
                case "duplicatedetectionruleid":
                    // .Value throws InvalidOperationException when ToGuid yields no Guid. Id is
                    // then copied from DataId so the two stay equal.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }
        /// <summary>
        /// BusinessDataに変換します。
        /// </summary>
        public override T ToBusinessData<T>()
        {
            // Copies all eight properties into a new record, assigning nulls as well. RecordTypeId
            // goes in as a Guid?, the same type the record's getter reads back.
            var ret = new DuplicateDetectionRuleRecord();
            ret["description"] = this.Description;
            ret["excludeinactivematchingrecords"] = this.ExcludeInactiveMatchingRecords;
            ret["executeoncreate"] = this.ExecuteOnCreate;
            ret["executeonupdate"] = this.ExecuteOnUpdate;
            ret["inactive"] = this.Inactive;
            ret["name"] = this.Name;
            ret["published"] = this.Published;
            ret["recordtypeid"] = this.RecordTypeId;
            // The primary key is written only for a non-empty DataId. A cached rule with DataId
            // equal to Guid.Empty therefore becomes a record without a key entry.
            if (this.DataId != Guid.Empty)
            {
                ret["duplicatedetectionruleid"] = this.DataId;
            }
            // Returns null instead of throwing when T is neither DuplicateDetectionRuleRecord nor
            // a base type or interface of it.
            return ret as T;
        }
        #endregion キャッシュ用メソッド
    }
    #endregion 重複検査マスタ
}
