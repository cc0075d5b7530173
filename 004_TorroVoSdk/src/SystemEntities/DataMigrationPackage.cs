/*
 * Typed wrapper over a datamigrationpackage row, built on the same pattern as DataMigrationMap.
 * Getters read columns through the BusinessData helpers, setters write them through the indexer,
 * and the query methods pass the table, key and column list to DataQuery. PackageTypeId is a
 * picklist column, so it has an integer value, a display name and a code, each read by its own
 * helper under the one packagetypeid key.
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
    public class DataMigrationPackage
        : BusinessData
    {
        #region Constructor

        public DataMigrationPackage()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Static Properties
        public const string DatabaseTableName = "datamigrationpackage";
        public const string DatabasePrimaryKeyName = "datamigrationpackageid";
        /// <summary>
        /// The label column is title, which Title reads and writes.
        /// </summary>
        public const string PrimaryFieldName = "title";

        #endregion

        #region Properties
        [IgnoreDataMember]

        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Integer picklist value; PackageTypeIdName and PackageTypeIdCode read the name and code
        /// that go with it.
        /// </summary>
        [IgnoreDataMember]
        public int? PackageTypeId
        {
            get { return GetFieldValue<int?>("packagetypeid"); }
            set { this["packagetypeid"] = value; }
        }
        /// <summary>
        /// Stored as decimal rather than int, so a value such as 1.5 can sit between 1 and 2.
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

        [IgnoreDataMember]
        public string PackageTypeIdName
        {
            get { return GetReferenceFieldValueName("packagetypeid"); }
            set { SetReferenceFieldValueName("packagetypeid", value); }
        }
        /// <summary>
        /// Has no setter; the code is read through GetPickListCode under the packagetypeid key.
        /// </summary>
        [IgnoreDataMember]
        public string PackageTypeIdCode
        {
            get { return GetPickListCode("packagetypeid"); }
        }
        #endregion
        #endregion

        #region Queries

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

        /// <summary>
        /// Forwards to the static overload with all ten names from GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // No Filter and no condition are set here, unlike the by-id query.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Lists ten columns in a new array each call. createdby, createdon, modifiedby, modifiedon
        /// and validforexport are requested but have no typed property or Fields entry here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "createdby", "createdon", "datamigrationpackageid", "inactive", "modifiedby", "modifiedon", "packagetypeid", "processorder", "title", "validforexport" };
        }
        #endregion

        #region Static Property

        /// <summary>
        /// Holds only the four typed columns, not the key or the audit columns.
        /// </summary>
        public static class Fields
        {
            public static readonly string Inactive = "inactive";
            public static readonly string PackageTypeId = "packagetypeid";
            public static readonly string ProcessOrder = "processorder";
            public static readonly string Title = "title";
        }

        #endregion
    }
}
