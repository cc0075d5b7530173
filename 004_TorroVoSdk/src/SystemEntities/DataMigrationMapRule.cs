using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// <para>This class represents the entity <para type="bold">DataMigrationMapRule</para>.</para>
    /// </summary>
    [DataContract]
    public class DataMigrationMapRule : BusinessData
    {
        /// <summary>
        /// Column names for use in queries. They match the strings used by the properties below.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessModuleId = "businessmoduleid";
            public static readonly string DataMigrationMapId = "datamigrationmapid";
            public static readonly string ExecutionOrder = "executionorder";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string PluginTypeId = "plugintypeid";
            public static readonly string ValidForExport = "validforexport";
        }
        #region Constants
        /// <summary>
        /// The database table name, use for RetriveByIdQuery and RetriveMultiple to query data from server.
        /// </summary>
        public const string DatabaseTableName = "datamigrationmaprule";
        /// <summary>
        /// The database table primary key field name
        /// </summary>
        public const string DatabasePrimaryKeyName = "datamigrationmapruleid";
        /// <summary>
        /// The primary field name
        /// </summary>
        public const string PrimaryFieldName = "name";
        #endregion Constants
        #region Methods
        /// <summary>
        /// Get all field names excluding special field name formats ([id]name) that are auto-populated for lookup fields.
        /// </summary>
        public static string[] GetFieldNames()
        {
            // Includes the createdby, createdon, modifiedby and modifiedon audit columns, which
            // have no typed property here.
            return new string[] {
                        "businessmoduleid"
                        ,"createdby"
                        ,"createdon"
                        ,"datamigrationmapid"
                        ,DatabasePrimaryKeyName   //Primary Key
                        ,"executionorder"
                        ,"inactive"
                        ,"modifiedby"
                        ,"modifiedon"
                        ,"name"
                        ,"plugintypeid"
                        ,"validforexport"
                        };
        }
        /// <summary>
        /// Initialize an instance of <see cref="DataMigrationMapRule" />.
        /// </summary>
        public DataMigrationMapRule()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion Methods
        #region Properties
        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get
            {
                return GetGuidValue("businessmoduleid");
            }
            set
            {
                this["businessmoduleid"] = value;
            }
        }
        [IgnoreDataMember]
        public Guid? DataMigrationMapId
        {
            get
            {
                return GetGuidValue("datamigrationmapid");
            }
            set
            {
                this["datamigrationmapid"] = value;
            }
        }
        [IgnoreDataMember]
        public int? ExecutionOrder
        {
            get
            {
                return GetFieldValue<int?>("executionorder");
            }
            set
            {
                this["executionorder"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? Inactive
        {
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        [IgnoreDataMember]
        public string Name
        {
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }
        [IgnoreDataMember]
        public Guid? PluginTypeId
        {
            get
            {
                return GetGuidValue("plugintypeid");
            }
            set
            {
                this["plugintypeid"] = value;
            }
        }
        [IgnoreDataMember]
        public bool? ValidForExport
        {
            get
            {
                return GetFieldValue<bool?>("validforexport");
            }
            set
            {
                this["validforexport"] = value;
            }
        }

        /// <summary>
        /// Display name of the lookup, held next to the id under the businessmoduleid field.
        /// </summary>
        [IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get
            {
                return GetReferenceFieldValueName("businessmoduleid");
            }
            set
            {
                SetReferenceFieldValueName("businessmoduleid", value);
            }
        }
        [IgnoreDataMember]
        public string DataMigrationMapIdName
        {
            get
            {
                return GetReferenceFieldValueName("datamigrationmapid");
            }
            set
            {
                SetReferenceFieldValueName("datamigrationmapid", value);
            }
        }
        [IgnoreDataMember]
        public string PluginTypeIdName
        {
            get
            {
                return GetReferenceFieldValueName("plugintypeid");
            }
            set
            {
                SetReferenceFieldValueName("plugintypeid", value);
            }
        }
        #endregion Properties

        #region Query Methods
        /// <summary>
        /// A helper method for constructing a query for selecting one record of this type from the selected fields.
        /// This method returns all available fields that have values.
        /// </summary>
        /// <param name="id">The GUID of the record to retrieve.</param> 
        /// <param name="includeDisplayNameData">Indicates whether the query should return display information for lookup fields.</param>
        /// <param name="fields">The names of the fields that you want to retrieve.</param>
        /// <returns>DataQuery</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // Selects only the given fields. IncludeDisplayNameData controls whether lookup
            // display names come back as well.
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }
        /// <summary>
        /// Get a query builder that returns the record with the provided ID.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Selects every field from GetFieldNames. includeFormattedData is passed through as
            // the display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Get a query builder without filter condition that can be used to return all records from server. To validate if data exist, please check for ds.Tables[0].Rows.Count&gt;0.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set, so this query returns every row, inactive ones included.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        #endregion Query Methods

    }
}
