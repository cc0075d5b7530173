/*
 * Represents one applicationdatasyncoptionsetvaluemap row: a pair of integer option-set values,
 * source and target, under a parent identified by applicationdatasyncoptionsetmapid, which is
 * ApplicationDataSyncOptionSetMap's primary-key name. Properties read and write the base's column
 * storage by key. The two query builders combine GetFieldNames with the table and key constants.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSyncOptionSetValueMap : BusinessData
    {
        public const string DatabaseTableName = "applicationdatasyncoptionsetvaluemap";
        public const string DatabasePrimaryKeyName = "applicationdatasyncoptionsetvaluemapid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Eleven columns: five have typed properties, while the key, the audit columns and
        /// validforexport do not.
        /// </summary>
        public new static string[] GetFieldNames()
        {
            return new string[] {
                    "applicationdatasyncoptionsetmapid",
                    "applicationdatasyncoptionsetvaluemapid",
                    "createdby",
                    "createdon",
                    "inactive",
                    "modifiedby",
                    "modifiedon",
                    "name",
                    "sourceoptionsetvalue",
                    "targetoptionsetvalue",
                    "validforexport"
            };
        }

        public ApplicationDataSyncOptionSetValueMap() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public Guid? ApplicationDataSyncOptionSetMapId { get { return GetGuidValue("applicationdatasyncoptionsetmapid"); } set { this["applicationdatasyncoptionsetmapid"] = value; } }
        [IgnoreDataMember]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }
        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }
        /// <summary>
        /// Source and target are independent nullable ints. Nothing in this class checks that
        /// either one is set, or that a source value is unique within its parent.
        /// </summary>
        [IgnoreDataMember]
        public int? SourceOptionSetValue { get { return GetFieldValue<int?>("sourceoptionsetvalue"); } set { this["sourceoptionsetvalue"] = value; } }
        [IgnoreDataMember]
        public int? TargetOptionSetValue { get { return GetFieldValue<int?>("targetoptionsetvalue"); } set { this["targetoptionsetvalue"] = value; } }
        /// <summary>
        /// Keys for the five typed columns only; the primary key is reached through
        /// DatabasePrimaryKeyName.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationDataSyncOptionSetMapId = "applicationdatasyncoptionsetmapid";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string SourceOptionSetValue = "sourceoptionsetvalue";
            public static readonly string TargetOptionSetValue = "targetoptionsetvalue";
        }

        /// <summary>
        /// Display name for the parent option-set-map reference, kept by the base's reference-name
        /// helpers under the same key as the Guid.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationDataSyncOptionSetMapIdName { get { return GetReferenceFieldValueName("applicationdatasyncoptionsetmapid"); } set { SetReferenceFieldValueName("applicationdatasyncoptionsetmapid", value); } }

        /// <summary>
        /// Builds a single-row query on applicationdatasyncoptionsetvaluemapid combined under And,
        /// so an added condition can only drop the row. For example, RetriveByIdQuery(id, false,
        /// Fields.SourceOptionSetValue, Fields.TargetOptionSetValue) fetches just the value pair.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(Enums.LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}
