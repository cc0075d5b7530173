/*
 * Exposes one userbusinessunitviewaccess row as typed properties over the BusinessData field store
 * and builds the queries that load it. Each property reads and writes through the constants in
 * Fields, so the properties, GetFieldNames and the query builders all address a column by the same
 * lowercase name. The Name properties work on the display name attached to a reference column
 * rather than on its id. The typed properties carry IgnoreDataMember, so none of them is
 * serialized under its own name.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using TorroVo.Sdk.Query;
    using System.Data;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the record of the user business unit view access records.
    /// </summary>
    [DataContract]
    public class UserBusinessUnitViewAccess : BusinessData
    {
        public const string DatabaseTableName = "userbusinessunitviewaccess";
        public const string DatabasePrimaryKeyName = "userbusinessunitviewaccessid";

        public UserBusinessUnitViewAccess() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }


        [IgnoreDataMember]
        public Guid? BusinessUnitId
        {
            get
            {
                // Guid columns are read through GetGuidValue, and the setter stores the Guid?
                // under the same field key.
                return GetGuidValue(Fields.BusinessUnitId);
            }
            set
            {
                this[Fields.BusinessUnitId] = value;
            }
        }

        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get
            {
                // The stored value is read as a nullable Boolean, so an unset field gives null
                // rather than false.
                return (Boolean?)this.GetFieldValue<Boolean?>(Fields.Inactive);
            }
            set
            {
                this[Fields.Inactive] = value;
            }
        }

        [IgnoreDataMember]
        public string ObjectTableName
        {
            get
            {
                return this.GetFieldValue<string>(Fields.ObjectTableName);
            }
            set
            {
                this[Fields.ObjectTableName] = value;
            }
        }

        [IgnoreDataMember]
        public Guid? SystemUserId
        {
            get
            {
                return GetGuidValue(Fields.SystemUserId);
            }
            set
            {
                this[Fields.SystemUserId] = value;
            }
        }
 
        [IgnoreDataMember]
        public string BusinessUnitIdName
        {
            get
            {
                // Reads the display name kept with the businessunitid reference, not the id
                // itself, and the setter replaces only that name.
                return this.GetReferenceFieldValueName(Fields.BusinessUnitId);
            }
            set
            {
                this.SetReferenceFieldValueName(Fields.BusinessUnitId, value);
            }
        }

        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get
            {
                return this.GetReferenceFieldValueName(Fields.SystemUserId);
            }
            set
            {
                this.SetReferenceFieldValueName(Fields.SystemUserId, value);
            }
        }

        /// <summary>
        /// Gets the names of the fields to be retrieved.
        /// </summary>
        /// <returns>the names of the fields</returns>
        public static string[] GetFieldNames()
        {
            // The audit columns createdby, createdon, modifiedby and modifiedon appear as literals
            // because Fields has no constants for them.
            return new string[]
            {
                Fields.BusinessUnitId,
                "createdby",
                "createdon",
                Fields.Inactive,
                "modifiedby",
                "modifiedon",
                Fields.ObjectTableName,
                Fields.SystemUserId,
                DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// Builds a query for one row by primary key that selects only the requested columns and
        /// copies includeDisplayNameData onto the query.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields);
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And);
            query.IncludeDisplayNameData = includeDisplayNameData;
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.equal, id);
            return query;
        }

        /// <summary>
        /// Requests every column from GetFieldNames and passes includeFormattedData on as the
        /// display-name flag.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // No filter is set, so the query selects rows across the table with the full column
            // list.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// The names are static readonly fields rather than constants, so they cannot serve as
        /// switch case labels.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessUnitId = "businessunitid";
            public static readonly string Inactive = "inactive";
            public static readonly string ObjectTableName = "objecttablename";
            public static readonly string SystemUserId = "systemuserid";
        }
    }
}
