/*
 * Holds a cached, serializable copy of one business object dashboard row. RetrieveByIdQuery and
 * RetrieveMultipleQuery build the queries that fetch rows, using the column list from
 * BusinessObjectDashboardRecord.GetFieldNames. SetValue then fills the properties one column at a
 * time from the returned values. ToBusinessData turns the instance back into a
 * BusinessObjectDashboardRecord keyed by the same lowercase column names, so the names used in
 * SetValue and ToBusinessData have to stay in step with that column list.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk;

namespace TorroVo.Sdk.SystemEntities {
    [DataContract]
    public class BusinessObjectDashboard : CachedInstance {
        public const string DatabaseTableName = "businessobjectdashboard";
        public const string DatabasePrimaryKeyName = "businessobjectdashboardid";
        public const string PrimaryFieldName = "name";
        [DataMember]
        public bool? AutoRefresh { get; set; }

        [DataMember]
        public DashboardLayout DashboardLayout { get; set; }

        [DataMember]
        public Guid? BusinessModuleId { get; set; }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public Guid? LabelId { get; set; }

        [DataMember]
        public string LayoutXml { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? RefreshTime { get; set; }

        [DataMember]
        public Guid? SecurityProfileId { get; set; }

        [DataMember]
        public bool? Visible { get; set; }

        public BusinessObjectDashboard() : base(DatabaseTableName, DatabasePrimaryKeyName) {}

        /// <summary>
        /// Builds a query for every listed column of the single row whose primary key equals id,
        /// under an AND filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id) {
            var query = new DataQuery(DatabaseTableName, BusinessObjectDashboardRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Without includeInactive, only rows whose inactive column equals false are requested;
        /// with it, the query has no condition at all.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
            var query = new DataQuery(DatabaseTableName, BusinessObjectDashboardRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };

            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        /// <summary>
        /// Skips null values, so a null column leaves the property at its previous value. The field
        /// name is lowercased, so matching ignores case, and unknown columns are ignored. The casts
        /// are direct, so a value must already be of the matching type: a boxed long for
        /// refreshtime would throw InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value) {
            if (null == value)
                return;

            switch (field.ToLower()) {
                 case "autorefresh": AutoRefresh = (bool?) value; break;
                 case "businessmoduleid": BusinessModuleId = ToGuid(value); break;
                 case "businessobjectid": BusinessObjectId = ToGuid(value); break;
                 case "inactive": Inactive = (bool?) value; break;
                 case "labelid": LabelId = ToGuid(value); break;
                 case "layoutxml": LayoutXml = (string) value; break;
                 case PrimaryFieldName: Name = (string) value; break;
                 case "refreshtime": RefreshTime = (int?) value; break;
                 case "securityprofileid": SecurityProfileId = ToGuid(value); break;
                 case "visible": Visible = (bool?) value; break;
                 // The primary key fills both DataId and Id. If ToGuid yields null, .Value throws
                 // InvalidOperationException.
                 case DatabasePrimaryKeyName: {
                     DataId = ToGuid(value).Value;
                     Id = DataId;
                     break;
                 }
            }
        }

        /// <summary>
        /// Copies the properties into a new record through its indexer. The result of the as cast
        /// is null when T is not compatible with BusinessObjectDashboardRecord.
        /// </summary>
        public override T ToBusinessData<T>() {
            var b = new BusinessObjectDashboardRecord {
                ["autorefresh"] = AutoRefresh,
                ["businessmoduleid"] = BusinessModuleId,
                ["businessobjectid"] = BusinessObjectId,
                ["inactive"] = Inactive,
                ["labelid"] = LabelId,
                ["layoutxml"] = LayoutXml,
                [PrimaryFieldName] = Name,
                ["refreshtime"] = RefreshTime,
                ["securityprofileid"] = SecurityProfileId,
                ["visible"] = Visible
            };
            
            // An instance whose DataId is still Guid.Empty, such as one not yet loaded, produces a
            // record with no primary key column.
            if (this.DataId != Guid.Empty)
                b[DatabasePrimaryKeyName] = this.DataId;

            return b as T;
        }
    }
}
