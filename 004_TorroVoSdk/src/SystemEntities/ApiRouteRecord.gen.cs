/*
 * Exposes an API route row as typed properties over the field store of BusinessData, keyed by
 * lowercase column names. GetFieldNames supplies the column list used by both query builders here
 * and by ApiRoute. The Fields class repeats those names as constants for callers. RetriveByIdQuery
 * builds a single-row query on apirouteid, and RetriveMultipleQuery selects all rows with no
 * condition.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApiRouteRecord : BusinessData
    {
        public const string DatabaseTableName = "apiroute";
        public const string DatabasePrimaryKeyName = "apirouteid";

        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Builds a new array on each call, so a caller may change it without affecting others; the
        /// list includes the key apirouteid, which Fields leaves out.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
            "apirouteid",
            "inactive",
            "name",
            "route",
            "typeid",  };
        }

        public ApiRouteRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        [IgnoreDataMember]
        public string Route
        {
            get { return GetFieldValue<string>("route"); }
            set { this["route"] = value; }
        }

        [IgnoreDataMember]
        public int? TypeId
        {
            get { return GetFieldValue<int?>("typeid"); }
            set { this["typeid"] = value; }
        }

        /// <summary>
        /// Reads and writes the name held for the typeid reference through the reference-name
        /// accessors, not through the indexer that TypeId uses.
        /// </summary>
        [IgnoreDataMember]
        public string TypeIdName
        {
            get { return GetReferenceFieldValueName("typeid"); }
            set { SetReferenceFieldValueName("typeid", value); }
        }

        /// <summary>
        /// Read-only: gives the pick-list code for typeid and has no setter.
        /// </summary>
        [IgnoreDataMember]
        public string TypeIdCode => GetPickListCode("typeid");

        /// <summary>
        /// Because fields is params, a call with no field names passes an empty array;
        /// includeDisplayNameData is copied to the query's IncludeDisplayNameData.
        /// </summary>
        public static TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData,
            };
            rtn.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return rtn;
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Selects every listed column by passing GetFieldNames, and uses includeFormattedData
            // as the display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            // No filter or condition is added, so every apiroute row is selected, inactive ones
            // included.
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            return rtn;
        }


        #region static field names

        /// <summary>
        /// Defined constants for each field name in base table (not third level data) 
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// Fields has no entry for the key apirouteid; use DatabasePrimaryKeyName for it.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string Route = "route";
            public static readonly string TypeId = "typeid";
        }
        #endregion
    }
}
