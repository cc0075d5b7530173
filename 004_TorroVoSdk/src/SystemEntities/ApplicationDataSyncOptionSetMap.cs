/*
 * Represents one applicationdatasyncoptionsetmap row as a small BusinessData record with a name,
 * an inactive flag and a Guid link under applicationdatasyncid. Its primary-key name is the same
 * name as a column carried by both ApplicationDataSyncFieldMap and
 * ApplicationDataSyncOptionSetValueMap. Properties read and write the base's column storage, and
 * the two query builders reuse GetFieldNames.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSyncOptionSetMap : BusinessData
    {
        public const string DatabaseTableName = "applicationdatasyncoptionsetmap";
        public const string DatabasePrimaryKeyName = "applicationdatasyncoptionsetmapid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Nine columns: the typed properties cover three, and the rest are the key, the audit
        /// columns and validforexport.
        /// </summary>
        public new static string[] GetFieldNames()
        {
            return new string[] {
                    "applicationdatasyncid",
                    "applicationdatasyncoptionsetmapid",
                    "createdby",
                    "createdon",
                    "inactive",
                    "modifiedby",
                    "modifiedon",
                    "name",
                    "validforexport"
            };
        }

        public ApplicationDataSyncOptionSetMap() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public Guid? ApplicationDataSyncId { get { return GetGuidValue("applicationdatasyncid"); } set { this["applicationdatasyncid"] = value; } }
        [IgnoreDataMember]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }
        [IgnoreDataMember]
        public string Name { get { return GetFieldValue<string>("name"); } set { this["name"] = value; } }
        public static class Fields
        {
            public static readonly string ApplicationDataSyncId = "applicationdatasyncid";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
        }

        /// <summary>
        /// Display name for the applicationdatasyncid link, handled by the base's reference-name
        /// helpers apart from the Guid property.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationDataSyncIdName { get { return GetReferenceFieldValueName("applicationdatasyncid"); } set { SetReferenceFieldValueName("applicationdatasyncid", value); } }

        /// <summary>
        /// Matches applicationdatasyncoptionsetmapid for equality under an And filter and fetches
        /// only the named columns. Passing no fields hands DataQuery an empty array, not null,
        /// because of params.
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
