/*
 * Typed wrapper over a datamigrationpackageitem row. The row carries two Guid columns named like
 * the key columns of the datamigrationmap and datamigrationpackage tables, together with an order,
 * a title and an inactive flag. Getters read through the BusinessData helpers, and setters write
 * through the indexer under the same lowercase key. The query methods pass table, key and column
 * list to DataQuery. Each of the two Guid columns has a matching Name property that uses the same
 * key for its display name.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DataMigrationPackageItem
        : BusinessData
    {
        #region Constructor

        public DataMigrationPackageItem()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Static Properties
        public const string DatabaseTableName = "datamigrationpackageitem";
        public const string DatabasePrimaryKeyName = "datamigrationpackageitemid";
        /// <summary>
        /// The label column is title, the same column name DataMigrationPackage uses for its label.
        /// </summary>
        public const string PrimaryFieldName = "title";

        #endregion

        #region Properties
        /// <summary>
        /// Its column name equals DataMigrationMap.DatabasePrimaryKeyName; it is read through
        /// GetGuidValue.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DataMigrationMapId
        {
            get { return GetGuidValue("datamigrationmapid"); }
            set { this["datamigrationmapid"] = value; }
        }
        /// <summary>
        /// Its column name equals DataMigrationPackage.DatabasePrimaryKeyName; it is read through
        /// GetGuidValue.
        /// </summary>
        [IgnoreDataMember]
        public Guid? DataMigrationPackageId
        {
            get { return GetGuidValue("datamigrationpackageid"); }
            set { this["datamigrationpackageid"] = value; }
        }
        [IgnoreDataMember]

        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Decimal order value, the same type as DataMigrationPackage.ProcessOrder.
        /// </summary>
        [IgnoreDataMember]

        public decimal? ProcessOrder
        {
            get { return GetFieldValue<decimal?>("processorder"); }
            set { this["processorder"] = value; }
        }
        [IgnoreDataMember]
        public string Title
        {
            get { return GetFieldValue<string>("title"); }
            set { this["title"] = value; }
        }
        #region Relationship

        /// <summary>
        /// Display name paired with DataMigrationMapId under the shared key; it is held apart from
        /// the Guid value.
        /// </summary>
        [IgnoreDataMember]
        public string DataMigrationMapIdName
        {
            get { return GetReferenceFieldValueName("datamigrationmapid"); }
            set { SetReferenceFieldValueName("datamigrationmapid", value); }
        }
        /// <summary>
        /// Display name paired with DataMigrationPackageId under the datamigrationpackageid key.
        /// </summary>
        [IgnoreDataMember]
        public string DataMigrationPackageIdName
        {
            get { return GetReferenceFieldValueName("datamigrationpackageid"); }
            set { SetReferenceFieldValueName("datamigrationpackageid", value); }
        }
        #endregion
        #endregion

        #region Queries

        /// <summary>
        /// Example: the instance overload calls this with GetFieldNames. It yields a query on
        /// datamigrationpackageitem selecting 11 columns, with an AND filter, one condition
        /// datamigrationpackageitemid = id, and IncludeDisplayNameData set from the flag.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Same column list as the by-id query, but no Filter and no condition.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Eleven names in a new array per call. The list includes both Guid columns and the item
        /// key, plus the audit columns and validforexport, which have no typed property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "createdby", "createdon", "datamigrationmapid", "datamigrationpackageid", "datamigrationpackageitemid", "inactive", "modifiedby", "modifiedon", "processorder", "title", "validforexport" };
        }
        #endregion

        #region Static Property

        /// <summary>
        /// Only the five typed columns are listed.
        /// </summary>
        public static class Fields
        {
            public static readonly string DataMigrationMapId = "datamigrationmapid";
            public static readonly string DataMigrationPackageId = "datamigrationpackageid";
            public static readonly string Inactive = "inactive";
            public static readonly string ProcessOrder = "processorder";
            public static readonly string Title = "title";
        }

        #endregion
    }
}
