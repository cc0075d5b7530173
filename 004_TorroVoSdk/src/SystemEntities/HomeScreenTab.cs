/*
 * Holds a home screen tab row as plain serializable properties for caching. The two query builders
 * select the columns listed by HomeScreenTabRecord.GetFieldNames from the homescreentab table.
 * SetValue is then called once per returned column to fill the matching property. ToBusinessData
 * copies the properties back into a new HomeScreenTabRecord under the same lower-case column
 * names. The homescreentabid column is the only path that sets DataId and Id.
 */
using System;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A HomeScreenTab is a tab which is defined for a homescreen.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class HomeScreenTab : CachedInstance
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
        /// Hands the table and primary key names to CachedInstance; they are the same pair of
        /// values HomeScreenTabRecord declares.
        /// </summary>
        public HomeScreenTab()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        [System.Runtime.Serialization.DataMember]
        public Guid? BusinessModuleId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid? BusinessObjectId { get; set; }

        /// <summary>
        /// The Dashboard to display with person data in context.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid? DashboardId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid? DataViewId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid? DisplayNameId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int? DisplayOrder { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Guid? HomeScreenId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool? Inactive { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int? TabTypeId { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool? Visible { get; set; }

        #region Instance Methods

        /// <summary>
        /// Selects every listed column of the row whose homescreentabid equals id, using an And
        /// filter that holds that single condition. Inactive rows are not excluded here.
        /// </summary>
        internal override Query.DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new Query.DataQuery(DatabaseTableName, HomeScreenTabRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Builds the query for all tabs. With includeInactive false it adds inactive = false, so a
        /// tab stored with inactive true is left out. With true no condition is added and every row
        /// is selected.
        /// </summary>
        internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new Query.DataQuery(DatabaseTableName, HomeScreenTabRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };

            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            }

            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value returns at once, so the property keeps whatever it held before rather
            // than being set to null.
            if (value == null) return;

            // The column name is lower-cased before matching, so HomeScreenId and homescreenid
            // reach the same case. Names with no case, such as validforexport from GetFieldNames,
            // are ignored.
            switch (field.ToLower())
            {
                case "businessmoduleid":
                    this.BusinessModuleId = this.ToGuid(value);
                    return;

                case "businessobjectid":
                    this.BusinessObjectId = this.ToGuid(value);
                    return;

                case "dashboardid":
                    this.DashboardId = this.ToGuid(value);
                    return;

                case "dataviewid":
                    this.DataViewId = this.ToGuid(value);
                    return;

                case "displaynameid":
                    this.DisplayNameId = this.ToGuid(value);
                    return;

                case "displayorder":
                    // These casts unbox directly, so the value must already be a boxed int (or a
                    // boxed bool for inactive and visible); a boxed long or short here throws
                    // InvalidCastException.
                    this.DisplayOrder = (int?)value;
                    return;

                case "homescreenid":
                    this.HomeScreenId = this.ToGuid(value);
                    return;

                case "inactive":
                    this.Inactive = (bool?)value;
                    return;

                case "name":
                    this.Name = (string)value;
                    return;

                case "tabtypeid":
                    this.TabTypeId = (int?)value;
                    return;

                case "visible":
                    this.Visible = (bool?)value;
                    return;

                case "homescreentabid":
                    // The key column is the only one that sets DataId, and Id is copied from it so
                    // both hold the same Guid.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    return;

            }
        }

        /// <summary>
        /// Creates a fresh HomeScreenTabRecord and writes every property under its column name,
        /// null values included.
        /// </summary>
        public override T ToBusinessData<T>()
        {
             var bd = new HomeScreenTabRecord();

             bd["businessmoduleid"] = this.BusinessModuleId;
             bd["businessobjectid"] = this.BusinessObjectId;
             bd["dashboardid"] = this.DashboardId;
             bd["dataviewid"] = this.DataViewId;
             bd["displaynameid"] = this.DisplayNameId;
             bd["displayorder"] = this.DisplayOrder;
             bd["homescreenid"] = this.HomeScreenId;
             bd["inactive"] = this.Inactive;
             bd["name"] = this.Name;
             bd["tabtypeid"] = this.TabTypeId;
             bd["visible"] = this.Visible;
             // The key column is written only when DataId differs from Guid.Empty; otherwise the
             // record carries no homescreentabid entry at all.
             if (this.DataId != Guid.Empty)
             {
                 bd["homescreentabid"] = this.DataId;
             }
             

            // The as cast yields null when T is neither HomeScreenTabRecord nor a type it derives
            // from or implements.
            return bd as T;
        }
        #endregion
    }
}
