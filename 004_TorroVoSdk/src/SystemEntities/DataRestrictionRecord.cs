/*
 * Typed wrapper over a row of the datarestriction table. Because the class name differs from the
 * table name, the queries rely on DatabaseTableName, not on the type's name. Getters and setters
 * use the BusinessData helpers and the indexer under one lowercase key each, and the query methods
 * pass table, key and column list to DataQuery. AccessTypeId is a picklist with name and code
 * helpers, and ReasonId is a Guid reference with a name helper.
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
    public class DataRestrictionRecord
        : BusinessData
    {
        #region Constructor

        public DataRestrictionRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Static Properties
        /// <summary>
        /// The table is datarestriction, while the class is DataRestrictionRecord.
        /// </summary>
        public const string DatabaseTableName = "datarestriction";
        public const string DatabasePrimaryKeyName = "datarestrictionid";
        /// <summary>
        /// The label column is spelled restrcitionname. The column key is matched as a string, so
        /// that exact spelling must be kept in RestrcitionName, Fields and GetFieldNames.
        /// </summary>
        public const string PrimaryFieldName = "restrcitionname";

        #endregion

        #region Properties
        /// <summary>
        /// Picklist integer; its name and code come from AccessTypeIdName and AccessTypeIdCode.
        /// </summary>
        [IgnoreDataMember]

        public int? AccessTypeId
        {
            get { return GetFieldValue<int?>("accesstypeid"); }
            set { this["accesstypeid"] = value; }
        }
        /// <summary>
        /// Plain integer column read through GetFieldValue, with no picklist helpers.
        /// </summary>
        [IgnoreDataMember]

        public int? Code
        {
            get { return GetFieldValue<int?>("code"); }
            set { this["code"] = value; }
        }
        [IgnoreDataMember]
        public string Description
        {
            get { return GetFieldValue<string>("description"); }
            set { this["description"] = value; }
        }
        [IgnoreDataMember]

        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Guid reference read through GetGuidValue; ReasonIdName carries its display name.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ReasonId
        {
            get { return GetGuidValue("reasonid"); }
            set { this["reasonid"] = value; }
        }
        [IgnoreDataMember]
        public string RestrcitionName
        {
            get { return GetFieldValue<string>("restrcitionname"); }
            set { this["restrcitionname"] = value; }
        }
        #region Relationship

        [IgnoreDataMember]
        public string AccessTypeIdName
        {
            get { return GetReferenceFieldValueName("accesstypeid"); }
            set { SetReferenceFieldValueName("accesstypeid", value); }
        }
        /// <summary>
        /// Has no setter; the code is read through GetPickListCode under the accesstypeid key.
        /// </summary>
        [IgnoreDataMember]
        public string AccessTypeIdCode
        {
            get { return GetPickListCode("accesstypeid"); }
        }
        [IgnoreDataMember]
        public string ReasonIdName
        {
            get { return GetReferenceFieldValueName("reasonid"); }
            set { SetReferenceFieldValueName("reasonid", value); }
        }
        #endregion
        #endregion

        #region Queries

        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The AND filter is set in the initializer, then the single condition
            // datarestrictionid = id is added to it.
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
        /// Forwards with all 13 names from GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Requests every listed column with no Filter and no condition.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>
        /// Thirteen names in a new array per call. Unlike the migration types, the list includes
        /// ownerid and owningbusinessunitid, which, like the audit columns, have no typed property
        /// here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "accesstypeid", "code", "createdby", "createdon", "datarestrictionid", "description", "inactive", "modifiedby", "modifiedon", "ownerid", "owningbusinessunitid", "reasonid", "restrcitionname" };
        }
        #endregion

        #region Static Property

        /// <summary>
        /// Only the six typed columns are listed.
        /// </summary>
        public static class Fields
        {
            public static readonly string AccessTypeId = "accesstypeid";
            public static readonly string Code = "code";
            public static readonly string Description = "description";
            public static readonly string Inactive = "inactive";
            public static readonly string ReasonId = "reasonid";
            public static readonly string RestrcitionName = "restrcitionname";
        }

        #endregion
    }
}
