/*
 * Maps one record of the applicationdatasyncsetting table onto BusinessData. Each typed property
 * reads and writes the base's per-field storage under its lowercase column name. GetFieldNames
 * supplies the column list for the query builders, and Fields repeats the typed names for callers.
 * RetriveByIdQuery and RetriveMultipleQuery build DataQuery objects from the table and key
 * constants.
 */
using System;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Every typed property below carries IgnoreDataMember, so none adds a data member of its own;
    /// what gets serialized is left to BusinessData.
    /// </summary>
    [DataContract()]
    public class ApplicationDataSyncSetting : BusinessData
    {
        #region constant
        public const string DatabaseTableName = "applicationdatasyncsetting";
        /// <summary>
        /// The constructor passes these names again as literals. The two must stay equal, because
        /// the queries use the constants while the record uses the literals.
        /// </summary>
        public const string DatabasePrimaryKeyName = "applicationdatasyncsettingid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Return array of field name belongs this business data
        /// </summary>
        /// <returns>string[]</returns>
        public static string[] GetFieldNames()
        {
            // A new array is built on each call, so changing the result does not affect later
            // calls. Of its 11 names, the audit columns, validforexport and the key have no typed
            // property, but the queries still select them.
            return new[]{
                "applicationdatasyncid",
                "applicationdatasyncsettingid",
                "createdby",
                "createdon",
                "description",
                "inactive",
                "modifiedby",
                "modifiedon",
                "name",
                "settingvalue",
                "validforexport"
            };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Application Data Sync Setting
        /// </summary>
        public ApplicationDataSyncSetting()
            : base("applicationdatasyncsetting", "applicationdatasyncsettingid")
        {
        }
        #endregion

        #region property
        /// <summary>
        /// Field [applicationdatasyncid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? ApplicationDataSyncId
        {
            get { return this.GetGuidValue("applicationdatasyncid"); }
            set { this["applicationdatasyncid"] = value; }
        }
        /// <summary>
        /// Field [description]
        /// </summary>
        [IgnoreDataMember()]
        public string Description
        {
            get { return this.GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }
        /// <summary>
        /// Field [inactive]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? Inactive
        {
            get { return this.GetFieldValue<System.Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Field [name]
        /// </summary>
        [IgnoreDataMember()]
        public string Name
        {
            get { return this.GetFieldValue<System.String>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// Field [settingvalue]
        /// </summary>
        [IgnoreDataMember()]
        public string SettingValue
        {
            get { return this.GetFieldValue<string>("settingvalue"); }
            set { this["settingvalue"] = value; }
        }

        /// <summary>
        /// Reference display name for field [applicationdatasyncid]
        /// </summary>
        [IgnoreDataMember()]
        public string ApplicationDataSyncIdName
        {
            get { return this.GetReferenceFieldValueName("applicationdatasyncid"); }
            set { this.SetReferenceFieldValueName("applicationdatasyncid", value); }
        }
        #endregion

        #region method
        /// <summary>
        /// Builds a one-record query over the given columns and copies the flag onto
        /// IncludeDisplayNameData. Calling it with no field names passes an empty array to
        /// DataQuery.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // The initializer has already assigned the And filter when this runs. For an id X, the
            // query is narrowed to applicationdatasyncsettingid equal to X.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Create base's query for relation method RetriveById() (override method)
        /// </summary>
        /// <param name="id">Target primary key field value</param>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Create base's query for relation method RetriveMultiple() (override method)
        /// </summary>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // Only the column list and key name are set. There is no filter, so the query is not
            // limited to one key, and the display-name flag keeps DataQuery's default.
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            { PrimaryKeyName = DatabasePrimaryKeyName };
            return query;
        }
        #endregion

        #region field-list
        /// <summary>
        /// Holds the five typed field names only. The six untyped columns from GetFieldNames are
        /// left out.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationDataSyncId = "applicationdatasyncid";
            public static readonly string Description = "description";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string SettingValue = "settingvalue";
        }
        #endregion
    }
}
