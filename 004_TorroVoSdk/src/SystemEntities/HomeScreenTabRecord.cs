/*
 * Wraps a homescreentab row as a set of column values reached through the BusinessData indexer.
 * Each typed property reads and writes one lower-case column key. GetFieldNames is the column list
 * used by the query builders here and by HomeScreenTab, whose ToBusinessData fills an instance of
 * this type. The Name and Code properties go through separate reference and pick-list helpers
 * keyed by the same columns, and Fields exposes the column keys for callers. Every typed property
 * carries IgnoreDataMember, so data contract serialization skips them.
 */
using System;
using System.Data;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A HomeScreenTab is a tab which is defined for a homescreen.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class HomeScreenTabRecord : BusinessData
    {
        /// <summary>
        /// A string representing the logical name of the database table containing instances of this type.
        /// </summary>
        public const string DatabaseTableName = "homescreentab";

        /// <summary>
        /// A string representing the logical name of the primary column of the database table containing instances of this type.
        /// </summary>
        public const string DatabasePrimaryKeyName = "homescreentabid";

        /// <summary>
        /// The name of the key or primary field, used when needing to get the value in a consistent manner from a search result, etc., 
        /// without worrying about the actual field name in each instance.
        /// </summary>
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Returns a new array on each call, so a caller may change its copy freely. The thirteen
        /// names include the key and the primary field through their constants. They also include
        /// validforexport, which has no typed property here and no case in HomeScreenTab.SetValue.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                "businessmoduleid",
                "businessobjectid",
                "dashboardid",
                "dataviewid",
                "displaynameid",
                "displayorder",
                "homescreenid",
                DatabasePrimaryKeyName,
                "inactive",
                PrimaryFieldName,
                "tabtypeid",
                "validforexport",
                "visible"
            };
        }

        /// <summary>
        /// Passes the table and key names to BusinessData; these match the values HomeScreenTab
        /// declares.
        /// </summary>
        public HomeScreenTabRecord() 
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            // Guid columns read through GetGuidValue, while writes store the Guid? through the
            // indexer as is, null included.
            get { return this.GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? BusinessObjectId
        {
            get { return this.GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        /// <summary>
        /// The Dashboard to display with person data in context.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? DashboardId
        {
            get { return this.GetGuidValue("dashboardid"); }
            set { this["dashboardid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? DataViewId
        {
            get { return this.GetGuidValue("dataviewid"); }
            set { this["dataviewid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? DisplayNameId
        {
            get { return this.GetGuidValue("displaynameid"); }
            set { this["displaynameid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public int? DisplayOrder
        {
            // Unlike the Guid columns, displayorder reads through the generic GetFieldValue with
            // its nullable type; inactive, name, tabtypeid and visible follow the same pattern.
            get { return this.GetFieldValue<int?>("displayorder"); }
            set { this["displayorder"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public Guid? HomeScreenId
        {
            get { return this.GetGuidValue("homescreenid"); }
            set { this["homescreenid"] = value; }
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
        public int? TabTypeId
        {
            get { return this.GetFieldValue<int?>("tabtypeid"); }
            set { this["tabtypeid"] = value; }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public bool? Visible
        {
            get { return this.GetFieldValue<bool?>("visible"); }
            set { this["visible"] = value; }
        }

        /// <summary>
        /// The Name properties do not use the indexer. They pass the reference column key to the
        /// reference-name helpers instead.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string BusinessModuleIdName
        {
            get { return this.GetReferenceFieldValueName("businessmoduleid"); }
            set { this.SetReferenceFieldValueName("businessmoduleid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string BusinessObjectIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjectid"); }
            set { this.SetReferenceFieldValueName("businessobjectid", value); }
        }

        /// <summary>
        /// The Dashboard to display with person data in context.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public string DashboardIdName
        {
            get { return this.GetReferenceFieldValueName("dashboardid"); }
            set { this.SetReferenceFieldValueName("dashboardid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string DataViewIdName
        {
            get { return this.GetReferenceFieldValueName("dataviewid"); }
            set { this.SetReferenceFieldValueName("dataviewid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string HomeScreenIdName
        {
            get { return this.GetReferenceFieldValueName("homescreenid"); }
            set { this.SetReferenceFieldValueName("homescreenid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string TabTypeIdName
        {
            get { return this.GetReferenceFieldValueName("tabtypeid"); }
            set { this.SetReferenceFieldValueName("tabtypeid", value); }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public string TabTypeIdCode
        {
            // TabTypeIdCode has only a getter, which takes the pick-list code for tabtypeid from
            // GetPickListCode. tabtypeid is the only column here with a Code property.
            get { return this.GetPickListCode("tabtypeid"); }
        }


        #region Query methods

        /// <summary>
        /// Lets the caller choose the columns; with no fields passed, params supplies an empty
        /// array. The And filter holds one condition, key equals id, and includeDisplayNameData is
        /// copied onto the query's IncludeDisplayNameData flag.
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
            // Routes its includeFormattedData argument into the includeDisplayNameData parameter
            // and asks for the full GetFieldNames list.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override Query.DataQuery RetriveMultipleQuery()
        {
            // No filter is set, so inactive tabs are selected too. This differs from
            // HomeScreenTab.RetrieveMultipleQuery(false), which adds inactive = false.
            return new Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        #endregion


        /// <summary>
        /// Holds the column keys as static readonly strings that match the indexer keys used above.
        /// There is no entry for homescreentabid or validforexport.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessModuleId = "businessmoduleid";

            public static readonly string BusinessObjectId = "businessobjectid";

            /// <summary>
            /// The Dashboard to display with person data in context.
            /// </summary>            
            public static readonly string DashboardId = "dashboardid";

            public static readonly string DataViewId = "dataviewid";

            /// <summary>
            /// DisplayNameId has a key here and a typed property, but unlike the other reference
            /// columns it has no Name property.
            /// </summary>
            public static readonly string DisplayNameId = "displaynameid";

            public static readonly string DisplayOrder = "displayorder";

            public static readonly string HomeScreenId = "homescreenid";

            public static readonly string Inactive = "inactive";

            public static readonly string Name = "name";

            public static readonly string TabTypeId = "tabtypeid";

            public static readonly string Visible = "visible";
        }
    }
}
