/*
 * Holds one system dashboard row as a plain data-contract object kept by CachedInstance, and
 * converts it to and from the field-keyed SystemDashboardRecord. Queries for one row or for all
 * rows take their column list from SystemDashboardRecord.GetFieldNames. SetValue then loads each
 * returned column into a typed property by its lowercase name, and ToBusinessData copies the
 * properties back into a new record. A column added to the table therefore needs a matching case
 * in SetValue, a line in ToBusinessData and an entry in the record's field list, all spelled with
 * the same key.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so every mapped property
    /// below, DashboardLayout included, is written by the serializer along with what the base class
    /// contributes.
    /// </summary>
    [DataContract]
    public class SystemDashboard : CachedInstance
    {
        #region Static Variables
        /// <summary>テーブル名</summary>
        public const string DatabaseTableName = "systemdashboard";
        /// <summary>主キー名</summary>
        public const string DatabasePrimaryKeyName = "systemdashboardid";
        /// <summary>主要フィールド名</summary>
        public const string PrimaryFieldName = "name";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemDashboard()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Mapping Property
        /// <summary>システムダッシュボード設定情報(定義記載はDashboardLayoutにて)</summary>
        [DataMember]
        public DashboardLayout DashboardLayout { get; set; }
        /// <summary>個人モニター自動リロードフラグ</summary>
        [DataMember]
        public bool? AutoRefresh { get; set; }
        /// <summary>対象業務モジュール</summary>
        [DataMember]
        public Guid? BusinessModuleId { get; set; }        
        /// <summary>無効化フラグ</summary>
        [DataMember]
        public bool? Inactive { get; set; }
        /// <summary>デフォルト</summary>
        [DataMember]
        public bool? IsDefault { get; set; }
        /// <summary>ダッシュボードのデフォルトタイトル用文字列を格納するシステムラベル</summary>
        [DataMember]
        public Guid? LabelId { get; set; }
        /// <summary>[非推奨項目] ダッシュボードレイアウト情報を格納したXML文字列</summary>
        [DataMember]
        public string LayoutXml { get; set; }
        /// <summary>ダッシュボード名</summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>個人モニターページ自動リロード時のリロードまでの時間</summary>
        [DataMember]
        public int? RefreshTime { get; set; }
        /// <summary>セキュリティプロファイル</summary>
        [DataMember]
        public Guid? SecurityProfileId { get; set; }
        /// <summary>表示可否フラグ</summary>
        [DataMember]
        public bool? Visible { get; set; }
        #endregion

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The Filter is created as an And group so the primary key condition added next joins
            // it, giving a query for the row whose systemdashboardid equals id over the full
            // shared column list.
            var query = new DataQuery(DatabaseTableName, SystemDashboardRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, SystemDashboardRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // With includeInactive false only rows whose inactive column equals false are
            // requested; with true no condition is added and the query covers every row.
            if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so the property keeps whatever it held before instead of
            // being reset to null.
            if (value == null) return;

            // Names are matched after lowering, so "AutoRefresh" and "autorefresh" hit the same
            // case; a name with no case below falls out of the switch and is ignored without
            // error.
            switch (field.ToLower())
            {
                case "autorefresh": this.AutoRefresh = (bool?)value; return;
                case "businessmoduleid": this.BusinessModuleId = ToGuid(value); return;                
                case "inactive": this.Inactive = (bool?)value; return;
                case "isdefault": this.IsDefault = (bool?)value; return;
                case "labelid": this.LabelId = ToGuid(value); return;
                case "layoutxml": this.LayoutXml = (string)value; return;
                case "name": this.Name = (string)value; return;
                // The casts unbox directly, so the boxed value must already be of the property's
                // type; for example a boxed long for refreshtime would throw InvalidCastException
                // at this cast.
                case "refreshtime": this.RefreshTime = (int?)value; return;
                case "securityprofileid": this.SecurityProfileId = ToGuid(value); return;                
                case "visible": this.Visible = (bool?)value; return;

                case "systemdashboardid":
                    // The key must convert to a non-null Guid, because Value on an empty Guid?
                    // throws; DataId and Id are then kept equal.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    return;
            }
        }

        public override T ToBusinessData<T>()
        {
            var record = new SystemDashboardRecord();

            // Every mapped property is assigned, null ones included, using the same lowercase keys
            // that SetValue switches on and SystemDashboardRecord.Fields defines.
            record["autorefresh"] = this.AutoRefresh;
            record["businessmoduleid"] = this.BusinessModuleId;            
            record["inactive"] = this.Inactive;
            record["isdefault"] = this.IsDefault;
            record["labelid"] = this.LabelId;
            record["layoutxml"] = this.LayoutXml;
            record["name"] = this.Name;
            record["refreshtime"] = this.RefreshTime;
            record["securityprofileid"] = this.SecurityProfileId;            
            record["visible"] = this.Visible;
            // The key is assigned only when DataId is not Guid.Empty, so an instance whose DataId
            // is Guid.Empty yields a record with no systemdashboardid entry.
            if (this.DataId != Guid.Empty) record["systemdashboardid"] = this.DataId;

            // The as operator returns null instead of throwing when T is neither
            // SystemDashboardRecord nor one of its base types.
            return record as T;
        }
    }
}
