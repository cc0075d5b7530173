/*
 * Holds one API route as a cached object and converts between it and the ApiRouteRecord form.
 * SetValue fills the typed properties one field at a time. RetrieveByIdQuery and
 * RetrieveMultipleQuery build the queries that load routes, and ToBusinessData copies the
 * properties back into a new ApiRouteRecord. Both classes use the same table and key names, and
 * every query here takes its column list from ApiRouteRecord.GetFieldNames.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApiRoute : CachedInstance
    {
        public const string DatabaseTableName = "apiroute";
        public const string DatabasePrimaryKeyName = "apirouteid";

        public const string PrimaryFieldName = "name";

        public ApiRoute() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [DataMember]
        public bool? Inactive { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Route { get; set; }

        [DataMember]
        public int? TypeId { get; set; }

        internal override TorroVo.Sdk.Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects every column that ApiRouteRecord.GetFieldNames lists, and matches the row
            // whose apirouteid equals id through the single condition added below.
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, ApiRouteRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
            };
            rtn.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return rtn;
        }

        /// <summary>
        /// When includeInactive is false, only routes whose inactive column is false are returned.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, ApiRouteRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            // With includeInactive true, no condition is added, so active and inactive routes
            // alike are selected.
            if (!includeInactive) rtn.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return rtn;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value leaves the property as it was instead of clearing it.
            if (value == null)
                return;
            // The name is lowercased before matching, so "Route" and "route" reach the same case;
            // the PrimaryFieldName and DatabasePrimaryKeyName constants are already lowercase, so
            // they can serve as case labels.
            switch (field.ToLower())
            {
                case "inactive":
                    Inactive = (bool?)value; break;
                case PrimaryFieldName:
                    Name = (string)value; break;
                case "route":
                    Route = (string)value; break;
                case "typeid":
                    TypeId = (int?)value; break;
                case DatabasePrimaryKeyName:
                    // The key sets DataId and Id to the same Guid.
                    DataId = this.ToGuid(value).Value;
                    Id = DataId;
                    break;
                default: break;
            }
        }

        public override T ToBusinessData<T>()
        {
            var rtn = new ApiRouteRecord();
            rtn["inactive"] = Inactive;
            rtn[PrimaryFieldName] = Name;
            rtn["route"] = Route;
            rtn["typeid"] = TypeId;


            // When DataId is Guid.Empty, the key field is left out of the record rather than
            // written as an empty Guid.
            if (DataId != Guid.Empty)
            {
                rtn[DatabasePrimaryKeyName] = DataId;
            }

            // The as cast yields null when an ApiRouteRecord cannot be converted to T.
            return rtn as T;

        }
    }
}
