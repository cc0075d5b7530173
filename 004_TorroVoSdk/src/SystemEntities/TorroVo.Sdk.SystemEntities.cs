/*
 * Holds one system chart row as a cached data-contract object, on the same pattern as
 * SystemDashboard and SystemSetting. Its by-id and list queries take their columns from
 * SystemChartRecord.GetFieldNames. SetValue maps each loaded column onto a typed property by its
 * lowercase name, and ToBusinessData copies the properties into a new SystemChartRecord.
 * ValidForExport is a mapped property here and travels through both SetValue and ToBusinessData.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SystemChart : CachedInstance
    {
        #region Static Variables
        /// <summary>テーブル名</summary>
        public const string DatabaseTableName = "systemchart";
        /// <summary>主キー名</summary>
        public const string DatabasePrimaryKeyName = "systemchartid";
        /// <summary>主要フィールド名</summary>
        public const string PrimaryFieldName = "name";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemChart()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Mapping Property
        /// <summary>システムチャート定義情報</summary>
        [DataMember]
        public string ChartDefinition { get; set; }
        /// <summary>チャートの表示形態</summary>
        [DataMember]
        public int? ChartTypeId { get; set; }
        /// <summary>
        /// Loaded from the dataviewid column through ToGuid and written back under the same key; it
        /// is kept apart from UserDataViewId.
        /// </summary>
        [DataMember]
        public Guid? DataViewId { get; set; }
        /// <summary>説明</summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>有効無効</summary>
        [DataMember]
        public bool? Inactive { get; set; }
        /// <summary>チャート名</summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>対象業務のレコードタイプ</summary>
        [DataMember]
        public Guid? RecordTypeId { get; set; }
        /// <summary>データビュー</summary>
        [DataMember]
        public Guid? UserDataViewId { get; set; }
        /// <summary>エクスポート可能かどうか</summary>
        [DataMember]
        public bool? ValidForExport { get; set; }
        #endregion

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The And filter's only condition is the primary key equal to id.
            var query = new DataQuery(DatabaseTableName, SystemChartRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Inactive charts are returned only when includeInactive is true, as in SystemDashboard.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // With includeInactive false the query adds inactive equal to false; with true it adds
            // nothing.
            var query = new DataQuery(DatabaseTableName, SystemChartRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // Null values leave properties as they were, and names with no case below are ignored
            // after lowering.
            if (value == null) return;

            switch (field.ToLower())
            {
                case "chartdefinition": this.ChartDefinition = (string)value; return;
                // The value is unboxed straight to int?, so it must arrive as a boxed int; any
                // other numeric type throws InvalidCastException here.
                case "charttypeid": this.ChartTypeId = (int?)value; return;
                case "dataviewid": this.DataViewId = ToGuid(value); return;
                case "description": this.Description = (string)value; return;
                case "inactive": this.Inactive = (bool?)value; return;
                case "name": this.Name = (string)value; return;
                case "recordtypeid": this.RecordTypeId = ToGuid(value); return;
                case "userdataviewid": this.UserDataViewId = ToGuid(value); return;
                case "validforexport": this.ValidForExport = (bool?)value; return;

                case "systemchartid":
                    // The key must convert to a non-null Guid, because Value throws otherwise; Id
                    // mirrors DataId.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    return;
            }
        }

        public override T ToBusinessData<T>()
        {
            var record = new SystemChartRecord();

            record["chartdefinition"] = this.ChartDefinition;
            record["charttypeid"] = this.ChartTypeId;
            record["dataviewid"] = this.DataViewId;
            record["description"] = this.Description;
            record["inactive"] = this.Inactive;
            record["name"] = this.Name;
            record["recordtypeid"] = this.RecordTypeId;
            record["userdataviewid"] = this.UserDataViewId;
            record["validforexport"] = this.ValidForExport;
            // The key is written only when DataId is not Guid.Empty, so such an instance yields a
            // record without systemchartid.
            if (this.DataId != Guid.Empty) record["systemchartid"] = this.DataId;

            // Returns null instead of throwing when T is not SystemChartRecord or one of its base
            // types.
            return record as T;
        }
    }
}
