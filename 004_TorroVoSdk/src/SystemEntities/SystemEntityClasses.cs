using System;
using System.Runtime.Serialization;
using TorroVo.Sdk;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The 'businessdataset' entity.
    /// </summary>
    [DataContract()]
    public class BusinessDataSetRecord : BusinessData
    {
        /// <summary> DatabaseName </summary>
        public const string DatabaseTableName = "businessdataset";
        /// <summary> PrimaryName }</summary>
        public const string DatabasePrimaryKeyName = "businessdatasetid";
        /// <summary> PrimaryFieldName </summary>
        public const string PrimaryFieldName = "name";

        /// <summary> get all Field </summary>
        public static string[] GetFieldNames()
        {
            // The key column, the audit columns and validforexport are loaded, but only inactive,
            // name and syncorder have typed accessors.
            return new String[]
            {
                DatabasePrimaryKeyName,
                "createdby",
                "createdon",
                "inactive",
                "modifiedby",
                "modifiedon",
                PrimaryFieldName,
                "syncorder",
                "validforexport",
            };

        }

        /// <summary>
        /// Constructs the class.
        /// </summary>
        public BusinessDataSetRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Fields
        /// <summary> Inactive field name</summary>
        [IgnoreDataMember]
        public Nullable<Boolean> Inactive
        {
            get { return this.GetFieldValue<Nullable<Boolean>>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary> Name field name</summary>
        [IgnoreDataMember]
        public String Name
        {
            get { return this.GetFieldValue<String>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }
        /// <summary> SyncOrder field name</summary>
        [IgnoreDataMember]
        public Nullable<Decimal> SyncOrder
        {
            get { return this.GetFieldValue<Nullable<Decimal>>("syncorder"); }
            set { this["syncorder"] = value; }
        }
        #endregion

        /// <summary>
        /// Build DataQuery to retrive by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="includeDisplayNameData"></param>
        /// <param name="fields">Specific fields to retrive</param>
        /// <returns>DataQuery</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params String[] fields)
        {
            //construct DataQuery object and query conditions
            DataQuery businessdatasetQuery = new DataQuery(DatabaseTableName, fields);
            businessdatasetQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            businessdatasetQuery.Filter = new DataFilter(LogicalOperator.And);
            businessdatasetQuery.IncludeDisplayNameData = includeDisplayNameData;
            // The key condition is added to the And filter that was just assigned, so the filter
            // must be assigned first.
            businessdatasetQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return businessdatasetQuery;
        }
        /// <summary>
        /// retrive by id query
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="includeFormattedData">bool data</param>
        /// <returns>retrive by Id query</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // With no field list given, every column in GetFieldNames is selected.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Build DataQuery to retrive multiple records
        /// </summary>        
        /// <returns>DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            //construct DataQuery object and query conditions
            DataQuery businessdatasetQuery = new DataQuery(DatabaseTableName, GetFieldNames());
            businessdatasetQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            return businessdatasetQuery;
        }

        /// <summary>
        /// Provides definitions for all of this entity's fields.
        /// </summary>
        public static class Fields
        {
            /// <summary>'inactive' field.</summary>
            public static readonly string Inactive = "inactive";
            /// <summary>'name' field.</summary>
            public static readonly string Name = "name";
            /// <summary>'syncorder' field.</summary>
            public static readonly string SyncOrder = "syncorder";
        }
    }
}
  
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The 'businessdatasetitem' entity.
    /// </summary>
    [DataContract()]
    public class BusinessDataSetItemRecord : BusinessData
    {
        /// <summary> DatabaseName </summary>
        public const string DatabaseTableName = BusinessDataSetItem.DatabaseTableName;
        /// <summary> PrimaryName }</summary>
        public const string DatabasePrimaryKeyName = BusinessDataSetItem.DatabasePrimaryKeyName;
        /// <summary> PrimaryFieldName </summary>
        public const string PrimaryFieldName = BusinessDataSetItem.PrimaryFieldName;

        /// <summary> get all Field </summary>
        public static string[] GetFieldNames()
        {
            // The order of this list is only the column order of the query. Every name in it that
            // the cache should keep needs a matching case in BusinessDataSetItem.SetValue.
            return new String[]
            {
                "businessdatasetid",
                DatabasePrimaryKeyName,
                "businessobjectid",
                "createdby",
                "createdon",
                "inactive",
                "modifiedby",
                "modifiedon",
                PrimaryFieldName,
                "recordtypeid",
                "syncdirectionid",
                "syncorder",
                "validforexport",
            };

        }

        /// <summary>
        /// Constructs the class.
        /// </summary>
        public BusinessDataSetItemRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Fields
        /// <summary> BusinessDataSetId field name</summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessDataSetId
        {
            // GetGuidValue is used for reference columns, while plain values go through
            // GetFieldValue.
            get { return GetGuidValue("businessdatasetid"); }
            set { this["businessdatasetid"] = value; }
        }
        /// <summary> BusinessObjectId field name</summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessObjectId
        {
            get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }
        /// <summary> Inactive field name</summary>
        [IgnoreDataMember]
        public Nullable<Boolean> Inactive
        {
            get { return this.GetFieldValue<Nullable<Boolean>>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary> Name field name</summary>
        [IgnoreDataMember]
        public String Name
        {
            get { return this.GetFieldValue<String>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }
        /// <summary> RecordTypeId field name</summary>
        [IgnoreDataMember]
        public Nullable<Int32> RecordTypeId
        {
            get { return this.GetFieldValue<Nullable<Int32>>("recordtypeid"); }
            set { this["recordtypeid"] = value; }
        }
        /// <summary> SyncDirectionId field name</summary>
        [IgnoreDataMember]
        public Nullable<Int32> SyncDirectionId
        {
            get { return this.GetFieldValue<Nullable<Int32>>("syncdirectionid"); }
            set { this["syncdirectionid"] = value; }
        }
        /// <summary> SyncOrder field name</summary>
        [IgnoreDataMember]
        public Nullable<Decimal> SyncOrder
        {
            get { return this.GetFieldValue<Nullable<Decimal>>("syncorder"); }
            set { this["syncorder"] = value; }
        }
        /// <summary> BusinessDataSetIdName field name</summary>
        [IgnoreDataMember]
        public String BusinessDataSetIdName
        {
            // The display name of a reference is kept alongside the id under the same field key.
            // It is filled when the query is run with IncludeDisplayNameData.
            get { return GetReferenceFieldValueName("businessdatasetid"); }
            set { SetReferenceFieldValueName("businessdatasetid", value); }
        }
        /// <summary> BusinessObjectIdName field name</summary>
        [IgnoreDataMember]
        public String BusinessObjectIdName
        {
            get { return GetReferenceFieldValueName("businessobjectid"); }
            set { SetReferenceFieldValueName("businessobjectid", value); }
        }
        /// <summary> RecordTypeIdName field name</summary>
        [IgnoreDataMember]
        public String RecordTypeIdName
        {
            get { return GetReferenceFieldValueName("recordtypeid"); }
            set { SetReferenceFieldValueName("recordtypeid", value); }
        }
        /// <summary> RecordTypeIdCode field name</summary>
        [IgnoreDataMember]
        public String RecordTypeIdCode
        {
            // This accessor is read-only, because the pick-list code is derived from the stored
            // recordtypeid.
            get { return GetPickListCode("recordtypeid"); }
        }
        /// <summary> SyncDirectionIdName field name</summary>
        [IgnoreDataMember]
        public String SyncDirectionIdName
        {
            get { return GetReferenceFieldValueName("syncdirectionid"); }
            set { SetReferenceFieldValueName("syncdirectionid", value); }
        }
        /// <summary> SyncDirectionIdCode field name</summary>
        [IgnoreDataMember]
        public String SyncDirectionIdCode
        {
            get { return GetPickListCode("syncdirectionid"); }
        }
        #endregion

        /// <summary>
        /// Build DataQuery to retrive by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="includeDisplayNameData"></param>
        /// <param name="fields">Specific fields to retrive</param>
        /// <returns>DataQuery</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params String[] fields)
        {
            //construct DataQuery object and query conditions
            DataQuery businessdatasetitemQuery = new DataQuery(DatabaseTableName, fields);
            businessdatasetitemQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            businessdatasetitemQuery.Filter = new DataFilter(LogicalOperator.And);
            businessdatasetitemQuery.IncludeDisplayNameData = includeDisplayNameData;
            businessdatasetitemQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return businessdatasetitemQuery;
        }
        /// <summary>
        /// retrive by id query
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="includeFormattedData">bool data</param>
        /// <returns>retrive by Id query</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // includeFormattedData is passed to the includeDisplayNameData argument, so it also
            // controls whether reference names are loaded.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Build DataQuery to retrive multiple records
        /// </summary>        
        /// <returns>DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            //construct DataQuery object and query conditions
            DataQuery businessdatasetitemQuery = new DataQuery(DatabaseTableName, GetFieldNames());
            businessdatasetitemQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            return businessdatasetitemQuery;
        }

        /// <summary>
        /// Provides definitions for all of this entity's fields.
        /// </summary>
        public static class Fields
        {
            /// <summary>'businessdatasetid' field.</summary>
            public static readonly string BusinessDataSetId = "businessdatasetid";
            /// <summary>'businessobjectid' field.</summary>
            public static readonly string BusinessObjectId = "businessobjectid";
            /// <summary>'inactive' field.</summary>
            public static readonly string Inactive = "inactive";
            /// <summary>'name' field.</summary>
            public static readonly string Name = "name";
            /// <summary>'recordtypeid' field.</summary>
            public static readonly string RecordTypeId = "recordtypeid";
            /// <summary>'syncdirectionid' field.</summary>
            public static readonly string SyncDirectionId = "syncdirectionid";
            /// <summary>'syncorder' field.</summary>
            public static readonly string SyncOrder = "syncorder";
        }
    }
}
  
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The 'businessdatasetitemfilter' entity.
    /// </summary>
    [DataContract()]
    public class BusinessDataSetItemFilterRecord : BusinessData
    {
        /// <summary> DatabaseName </summary>
        public const string DatabaseTableName = BusinessDataSetItemFilter.DatabaseTableName;
        /// <summary> PrimaryName }</summary>
        public const string DatabasePrimaryKeyName = BusinessDataSetItemFilter.DatabasePrimaryKeyName;
        /// <summary> PrimaryFieldName </summary>
        public const string PrimaryFieldName = BusinessDataSetItemFilter.PrimaryFieldName;

        /// <summary> get all Field </summary>
        public static string[] GetFieldNames()
        {
            // filtername appears here through PrimaryFieldName, and dataquery holds the filter
            // text as a plain string.
            return new String[]
            {
                DatabasePrimaryKeyName,
                "businessdatasetitemid",
                "createdby",
                "createdon",
                "dataquery",
                PrimaryFieldName,
                "inactive",
                "modifiedby",
                "modifiedon",
                "validforexport",
            };

        }

        /// <summary>
        /// Constructs the class.
        /// </summary>
        public BusinessDataSetItemFilterRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Fields
        /// <summary> BusinessDataSetItemId field name</summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessDataSetItemId
        {
            get { return GetGuidValue("businessdatasetitemid"); }
            set { this["businessdatasetitemid"] = value; }
        }
        /// <summary> DataQuery field name</summary>
        [IgnoreDataMember]
        public String DataQuery
        {
            get { return this.GetFieldValue<String>("dataquery"); }
            set { this["dataquery"] = value; }
        }
        /// <summary> FilterName field name</summary>
        [IgnoreDataMember]
        public String FilterName
        {
            // FilterName is read and written through PrimaryFieldName, which is filtername.
            get { return this.GetFieldValue<String>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }
        /// <summary> Inactive field name</summary>
        [IgnoreDataMember]
        public Nullable<Boolean> Inactive
        {
            get { return this.GetFieldValue<Nullable<Boolean>>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary> BusinessDataSetItemIdName field name</summary>
        [IgnoreDataMember]
        public String BusinessDataSetItemIdName
        {
            get { return GetReferenceFieldValueName("businessdatasetitemid"); }
            set { SetReferenceFieldValueName("businessdatasetitemid", value); }
        }
        #endregion

        /// <summary>
        /// Build DataQuery to retrive by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="includeDisplayNameData"></param>
        /// <param name="fields">Specific fields to retrive</param>
        /// <returns>DataQuery</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params String[] fields)
        {
            //construct DataQuery object and query conditions
            DataQuery businessdatasetitemfilterQuery = new DataQuery(DatabaseTableName, fields);
            businessdatasetitemfilterQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            businessdatasetitemfilterQuery.Filter = new DataFilter(LogicalOperator.And);
            businessdatasetitemfilterQuery.IncludeDisplayNameData = includeDisplayNameData;
            businessdatasetitemfilterQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return businessdatasetitemfilterQuery;
        }
        /// <summary>
        /// retrive by id query
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="includeFormattedData">bool data</param>
        /// <returns>retrive by Id query</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // includeFormattedData is passed to the includeDisplayNameData argument.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Build DataQuery to retrive multiple records
        /// </summary>        
        /// <returns>DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            //construct DataQuery object and query conditions
            DataQuery businessdatasetitemfilterQuery = new DataQuery(DatabaseTableName, GetFieldNames());
            businessdatasetitemfilterQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            return businessdatasetitemfilterQuery;
        }

        /// <summary>
        /// Provides definitions for all of this entity's fields.
        /// </summary>
        public static class Fields
        {
            /// <summary>'businessdatasetitemid' field.</summary>
            public static readonly string BusinessDataSetItemId = "businessdatasetitemid";
            /// <summary>'dataquery' field.</summary>
            public static readonly string DataQuery = "dataquery";
            /// <summary>'filtername' field.</summary>
            public static readonly string FilterName = "filtername";
            /// <summary>'inactive' field.</summary>
            public static readonly string Inactive = "inactive";
        }
    }
}
  
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The 'businessunithierarchy' entity.
    /// </summary>
    [DataContract()]
    public class BusinessUnitHierarchyRecord : BusinessData
    {
        /// <summary> DatabaseName </summary>
        public const string DatabaseTableName = BusinessUnitHierarchy.DatabaseTableName;
        /// <summary> PrimaryName }</summary>
        public const string DatabasePrimaryKeyName = BusinessUnitHierarchy.DatabasePrimaryKeyName;

        /// <summary> get all Field </summary>
        public static string[] GetFieldNames()
        {
            // There is no primary name column; both unit references are loaded along with the
            // audit fields.
            return new String[]
            {
                DatabasePrimaryKeyName,
                "businessunitid",
                "createdby",
                "createdon",
                "inactive",
                "modifiedby",
                "modifiedon",
                "subbusinessunitid",
            };

        }

        /// <summary>
        /// Constructs the class.
        /// </summary>
        public BusinessUnitHierarchyRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Fields
        /// <summary> BusinessUnitId field name</summary>
        [IgnoreDataMember]
        public Nullable<Guid> BusinessUnitId
        {
            get { return GetGuidValue("businessunitid"); }
            set { this["businessunitid"] = value; }
        }
        /// <summary> Inactive field name</summary>
        [IgnoreDataMember]
        public Nullable<Boolean> Inactive
        {
            get { return this.GetFieldValue<Nullable<Boolean>>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary> SubBusinessUnitId field name</summary>
        [IgnoreDataMember]
        public Nullable<Guid> SubBusinessUnitId
        {
            get { return GetGuidValue("subbusinessunitid"); }
            set { this["subbusinessunitid"] = value; }
        }
        /// <summary> BusinessUnitIdName field name</summary>
        [IgnoreDataMember]
        public String BusinessUnitIdName
        {
            get { return GetReferenceFieldValueName("businessunitid"); }
            set { SetReferenceFieldValueName("businessunitid", value); }
        }
        /// <summary> SubBusinessUnitIdName field name</summary>
        [IgnoreDataMember]
        public String SubBusinessUnitIdName
        {
            get { return GetReferenceFieldValueName("subbusinessunitid"); }
            set { SetReferenceFieldValueName("subbusinessunitid", value); }
        }
        #endregion

        /// <summary>
        /// Build DataQuery to retrive by Id
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="includeDisplayNameData"></param>
        /// <param name="fields">Specific fields to retrive</param>
        /// <returns>DataQuery</returns>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params String[] fields)
        {
            //construct DataQuery object and query conditions
            DataQuery businessunithierarchyQuery = new DataQuery(DatabaseTableName, fields);
            businessunithierarchyQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            businessunithierarchyQuery.Filter = new DataFilter(LogicalOperator.And);
            businessunithierarchyQuery.IncludeDisplayNameData = includeDisplayNameData;
            businessunithierarchyQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return businessunithierarchyQuery;
        }
        /// <summary>
        /// retrive by id query
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="includeFormattedData">bool data</param>
        /// <returns>retrive by Id query</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // includeFormattedData is passed to the includeDisplayNameData argument.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Build DataQuery to retrive multiple records
        /// </summary>        
        /// <returns>DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            //construct DataQuery object and query conditions
            DataQuery businessunithierarchyQuery = new DataQuery(DatabaseTableName, GetFieldNames());
            businessunithierarchyQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            return businessunithierarchyQuery;
        }

        /// <summary>
        /// Provides definitions for all of this entity's fields.
        /// </summary>
        public static class Fields
        {
            /// <summary>'businessunitid' field.</summary>
            public static readonly string BusinessUnitId = "businessunitid";
            /// <summary>'inactive' field.</summary>
            public static readonly string Inactive = "inactive";
            /// <summary>'subbusinessunitid' field.</summary>
            public static readonly string SubBusinessUnitId = "subbusinessunitid";
        }
    }
}
