/*
 * Defines the field-keyed record for the systemdashboard table on top of BusinessData, with each
 * typed property reading and writing one named column through the base class's getters and
 * indexer. GetFieldNames is the column list shared by the query builders here and by
 * SystemDashboard, and the Fields values are the keys both classes must spell identically. The two
 * Name properties expose reference display names kept beside BusinessModuleId and
 * SecurityProfileId. RetriveByIdQuery and RetriveMultipleQuery build DataQuery objects over the
 * column list, the by-id one optionally asking for display-name data.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SystemDashboardRecord : BusinessData
    {
        #region Static Variables
        /// <summary>テーブル名</summary>
        public const string DatabaseTableName = "systemdashboard";
        /// <summary>主キー名</summary>
        public const string DatabasePrimaryKeyName = "systemdashboardid";
        /// <summary>主要フィールド名</summary>
        public const string PrimaryFieldName = "name";
        /// <summary>フィールド一覧</summary>
        public static string[] GetFieldNames()
        {
            // A new array is built on each call, so a caller may change the one it gets without
            // affecting later calls. The list mixes this table's ten columns with the common
            // BusinessData columns and the primary key; DashboardLayout has no entry because it is
            // an ordinary property, not one stored under a field key.
            return new[]
            {
                Fields.AutoRefresh,
                Fields.BusinessModuleId,                
                BusinessData.Fields.CreatedBy,
                BusinessData.Fields.CreatedOn,
                Fields.Inactive,
                Fields.IsDefault,
                Fields.LabelId,
                Fields.LayoutXml,
                BusinessData.Fields.ModifiedBy,
                BusinessData.Fields.ModifiedOn,
                Fields.Name,
                Fields.RefreshTime,
                Fields.SecurityProfileId,                
                DatabasePrimaryKeyName,
                BusinessData.Fields.ValidForExport,
                Fields.Visible
            };
        }

        /// <summary>
        /// These values must match the lowercase literals used by SystemDashboard.SetValue and
        /// ToBusinessData, since the record and the cached instance exchange data only through
        /// these key strings.
        /// </summary>
        public static class Fields
        {
            public static readonly string AutoRefresh = "autorefresh";
            public static readonly string BusinessModuleId = "businessmoduleid";            
            public static readonly string Inactive = "inactive";
            public static readonly string IsDefault = "isdefault";
            public static readonly string LabelId = "labelid";
            public static readonly string LayoutXml = "layoutxml";
            public static readonly string Name = "name";
            public static readonly string RefreshTime = "refreshtime";
            public static readonly string SecurityProfileId = "securityprofileid";            
            public static readonly string Visible = "visible";            
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemDashboardRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Mapping Property
        /// <summary>システムダッシュボード設定情報(定義記載はDashboardLayoutにて)</summary>
        [DataMember]
        public DashboardLayout DashboardLayout { get; set; }
        /// <summary>個人モニター自動リロードフラグ</summary>
        [IgnoreDataMember]
        public bool? AutoRefresh
        {
            // The getter reads the value stored under the field key as bool? and the setter stores
            // through the base indexer, so both sides use the same key that GetFieldNames lists.
            get { return this.GetFieldValue<bool?>(Fields.AutoRefresh); }
            set { this[Fields.AutoRefresh] = value; }
        }
        /// <summary>対象業務モジュール</summary>
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            // Guid columns read through GetGuidValue instead of GetFieldValue, as LabelId and
            // SecurityProfileId do below.
            get { return this.GetGuidValue(Fields.BusinessModuleId); }
            set { this[Fields.BusinessModuleId] = value; }
        }        
        /// <summary>無効化フラグ</summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>(Fields.Inactive); }
            set { this[Fields.Inactive] = value; }
        }
        /// <summary>デフォルト</summary>
        [IgnoreDataMember]
        public bool? IsDefault
        {
            get { return this.GetFieldValue<bool?>(Fields.IsDefault); }
            set { this[Fields.IsDefault] = value; }
        }
        /// <summary>ダッシュボードのデフォルトタイトル用文字列を格納するシステムラベル</summary>
        [IgnoreDataMember]
        public Guid? LabelId
        {
            get { return this.GetGuidValue(Fields.LabelId); }
            set { this[Fields.LabelId] = value; }
        }
        /// <summary>[非推奨項目] ダッシュボードレイアウト情報を格納したXML文字列</summary>
        [IgnoreDataMember]
        public string LayoutXml
        {
            // Still listed in GetFieldNames and still copied by SystemDashboard, so it is fetched
            // and written with the rest of the row like any other column.
            get { return this.GetFieldValue<string>(Fields.LayoutXml); }
            set { this[Fields.LayoutXml] = value; }
        }
        /// <summary>ダッシュボード名</summary>
        [IgnoreDataMember]
        public string Name
        {
            get { return this.GetFieldValue<string>(Fields.Name); }
            set { this[Fields.Name] = value; }
        }
        /// <summary>個人モニターページ自動リロード時のリロードまでの時間</summary>
        [IgnoreDataMember]
        public int? RefreshTime
        {
            // Read as int? here; SystemDashboard.SetValue unboxes the same column straight to
            // int?, so the two types have to stay in step.
            get { return this.GetFieldValue<int?>(Fields.RefreshTime); }
            set { this[Fields.RefreshTime] = value; }
        }
        /// <summary>セキュリティプロファイル</summary>
        [IgnoreDataMember]
        public Guid? SecurityProfileId
        {
            get { return this.GetGuidValue(Fields.SecurityProfileId); }
            set { this[Fields.SecurityProfileId] = value; }
        }        
        /// <summary>表示可否フラグ</summary>
        [IgnoreDataMember]
        public bool? Visible
        {
            get { return this.GetFieldValue<bool?>(Fields.Visible); }
            set { this[Fields.Visible] = value; }
        }
        #endregion

        #region Referenced Property
        /// <summary>
        /// IgnoreDataMember keeps this out of serialization; the display name is held by the base
        /// class against the BusinessModuleId key and has no column of its own in GetFieldNames.
        /// </summary>
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.BusinessModuleId); }
            set { this.SetReferenceFieldValueName(Fields.BusinessModuleId, value); }
        }
        /// <summary>
        /// Same arrangement as BusinessModuleIdName, keyed on the SecurityProfileId field.
        /// </summary>
        [IgnoreDataMember]
        public string SecurityProfileIdName
        {
            get { return this.GetReferenceFieldValueName(Fields.SecurityProfileId); }
            set { this.SetReferenceFieldValueName(Fields.SecurityProfileId, value); }
        }
        #endregion

        /// <summary>
        /// The caller chooses the columns; the Filter is an And group whose only condition is the
        /// primary key equal to id, and includeDisplayNameData is passed straight to the query.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }
        /// <summary>
        /// Uses the full column list and forwards includeFormattedData as the
        /// includeDisplayNameData argument of the static overload.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// No Filter or condition is set, so unlike SystemDashboard.RetrieveMultipleQuery this
        /// query does not leave out inactive rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            return query;
        }
    }
}
