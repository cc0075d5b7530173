using System;
using System.Data;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The mobile settings to be used in the Mobile application
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class MobileSettingRecord : BusinessData
    {
        /// <summary>
        /// A string representing the logical name of the database table containing instances of this type.
        /// </summary>
        public const string DatabaseTableName = "mobilesetting";

        /// <summary>
        /// A string representing the logical name of the primary column of the database table containing instances of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "mobilesettingid";

        /// <summary>
        /// The name of the key or primary field, used when needing to get the value in a consistent manner from a search result, etc., 
        /// without worrying about the actual field name in each instance.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// "validforexport" is fetched but has no typed property.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "createdby",
                "createdon",
                "description",
                "inactive",
                DatabasePrimaryKeyName,
                "modifiedby",
                "modifiedon",
                PrimaryFieldName,
                "settingvalue",
                "validforexport"
            };
        }

        public MobileSettingRecord() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string Description
        {
            get { return this.GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public bool? Inactive
        {
            get { return this.GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string Name
        {
            get { return this.GetFieldValue<string>("name"); }
            set { this["name"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string SettingValue
        {
            get { return this.GetFieldValue<string>("settingvalue"); }
            set { this["settingvalue"] = value; }
        }


        #region Query methods

        /// <summary>
        /// Returns the one setting row with the given key, limited to the columns passed in fields.
        /// </summary>
        public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Has no filter, so inactive settings are returned too.
        /// </summary>
        public override Query.DataQuery RetriveMultipleQuery()
        {
            return new Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        #endregion


        /// <summary>
        /// Column-name constants for building conditions.
        /// </summary>
        public static class Fields
        {
            public static readonly string Description = "description";

            public static readonly string Inactive = "inactive";

            public static readonly string Name = "name";

            public static readonly string SettingValue = "settingvalue";
        }
    }
}
