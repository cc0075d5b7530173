/*
 * Holds a cached copy of one external web API route row, which ties a route name to its parent
 * configuration through ExternalWebAPIConfigId. Its ICacheData members tell the cache to store
 * routes both by name and grouped under their configuration id. Rows are loaded with the two query
 * builders and SetValue, and converted back to an ExternalWebAPIRouteRecord with ToBusinessData.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Interface;

namespace TorroVo.Sdk.SystemEntities {
    [DataContract]
    public class ExternalWebAPIRoute : CachedInstance, ICacheData {
        public const string DatabaseTableName = "externalwebapiroute";
        public const string DatabasePrimaryKeyName = "externalwebapirouteid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Reading CacheGroupId1 throws InvalidOperationException while ExternalWebAPIConfigId is
        /// null, so the configuration id must be loaded before the cache groups the route. Unlike
        /// the configuration class, CacheNameField here is an empty string.
        /// </summary>
        public Guid CacheGroupId1 => ExternalWebAPIConfigId.Value;
        public bool StoreByName => true;
        public bool StoreByGroupId1 => true;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        [DataMember]
        public Guid? ExternalWebAPIConfigId { get; set; }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public string Name { get; set; }

        public ExternalWebAPIRoute() : base(DatabaseTableName, DatabasePrimaryKeyName) {}

        /// <summary>
        /// Builds a query for every route column of the single row whose primary key equals id,
        /// under an AND filter.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id) {
            var query = new DataQuery(DatabaseTableName, ExternalWebAPIRouteRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// All routes are returned; inactive ones only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
            var query = new DataQuery(DatabaseTableName, ExternalWebAPIRouteRecord.GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Null values are skipped and matching ignores case. The configuration id goes through
        /// ToGuid, while inactive and name are cast directly and throw when the value has another
        /// type.
        /// </summary>
        internal override void SetValue(string field, object value) {
            if (null == value)
                return;

            switch (field.ToLower()) {
                 case "externalwebapiconfigid": ExternalWebAPIConfigId = ToGuid(value); break;
                 case "inactive": Inactive = (bool?) value; break;
                 case PrimaryFieldName: Name = (string) value; break;
                 // The primary key fills both DataId and Id. A null ToGuid result makes .Value
                 // throw.
                 case DatabasePrimaryKeyName: {
                     DataId = ToGuid(value).Value;
                     Id = DataId;
                     break;
                 }
            }
        }

        /// <summary>
        /// The result is null when T is not compatible with ExternalWebAPIRouteRecord. The primary
        /// key column is added only when DataId is not Guid.Empty.
        /// </summary>
        public override T ToBusinessData<T>() {
            var b = new ExternalWebAPIRouteRecord {
                ["externalwebapiconfigid"] = ExternalWebAPIConfigId,
                ["inactive"] = Inactive,
                [PrimaryFieldName] = Name
            };
            
            if (this.DataId != Guid.Empty)
                b[DatabasePrimaryKeyName] = this.DataId;

            return b as T;
        }
    }
}
