/*
 * Typed wrapper over one row of the "userrestricteddataaccess" table, which holds a user
 * reference, a data-restriction reference, a start and end date and an inactive flag. The
 * properties read and write values held by the BusinessData base class, and two reference columns
 * expose display names. The class also builds its own load queries. The by-id and all-rows
 * builders both select the full GetFieldNames list and set the primary-key name. Only the by-id
 * form adds a condition, which matches the key.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Data contract whose column properties are all excluded with IgnoreDataMember.
    /// </summary>
    [global::System.Runtime.Serialization.DataContract]
    public class UserRestrictedDataAccess : BusinessData
    {
        public const string DatabaseTableName = "userrestricteddataaccess";
        public const string DatabasePrimaryKeyName = "userrestricteddataaccessid";
        
        /// <summary>
        /// A new array on each call, with twelve entries: the five typed columns, the primary key,
        /// and the createdby, createdon, modifiedby, modifiedon, ownerid and owningbusinessunitid
        /// columns, which have no property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "createdby",
                "createdon",
                "datarestrictionreferenceid",
                "enddate",
                "inactive",
                "modifiedby",
                "modifiedon",
                "ownerid",
                "owningbusinessunitid",
                "startdate",
                "userid",
                DatabasePrimaryKeyName,
            };
        }
        
        public UserRestrictedDataAccess() : 
                base("userrestricteddataaccess", "userrestricteddataaccessid")
        {
        }

        #region Field Properties

        [IgnoreDataMember]
        public System.Nullable<System.Guid> DataRestrictionReferenceId
        {
            get
            {
                return GetGuidValue("datarestrictionreferenceid");
            }
            set
            {
                this["datarestrictionreferenceid"] = value;
            }
        }
        
        /// <summary>
        /// EndDate and StartDate are independent nullable values, and nothing here checks that the
        /// start comes before the end.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return GetFieldValue<System.Nullable<System.DateTime>>("enddate");
            }
            set
            {
                this["enddate"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return GetFieldValue<System.Nullable<System.DateTime>>("startdate");
            }
            set
            {
                this["startdate"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.Guid> UserId
        {
            get
            {
                return GetGuidValue("userid");
            }
            set
            {
                this["userid"] = value;
            }
        }
        
        /// <summary>
        /// The display names for both reference columns are held by the base class against the id
        /// keys themselves, not under separate columns.
        /// </summary>
        [IgnoreDataMember]
        public string DataRestrictionReferenceIdName
        {
            get
            {
                return GetReferenceFieldValueName("datarestrictionreferenceid");
            }
            set
            {
                SetReferenceFieldValueName("datarestrictionreferenceid", value);
            }
        }
        
        [IgnoreDataMember]
        public string UserIdName
        {
            get
            {
                return GetReferenceFieldValueName("userid");
            }
            set
            {
                SetReferenceFieldValueName("userid", value);
            }
        }
        #endregion
        #region Previous Field Properties
        #endregion

        #region Field Has Changed Properties
        #endregion

        #region Field Name Static
        
        public static class Fields
        {
            public static readonly string DataRestrictionReferenceId = "datarestrictionreferenceid";
            public static readonly string EndDate = "enddate";
            public static readonly string Inactive = "inactive";
            public static readonly string StartDate = "startdate";
            public static readonly string UserId = "userid";
        }

        #endregion
        
        /// <summary>
        /// A static builder that works without an instance. It selects the given columns from this
        /// table, records the primary-key name, starts an AND filter and adds one condition:
        /// primary key equals id. includeDisplayNameData goes straight onto the query. Example:
        /// RetriveByIdQuery(id, false, "userid", "startdate") asks for only those two columns of
        /// that row.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData,
            };
            query.AddThisTableCondition(
                UserRestrictedDataAccess.DatabasePrimaryKeyName,
                ConditionOperatorType.Equal,
                id);
            return query;
        }

        /// <summary>
        /// Delegates to the static overload with the complete column list. The three-argument call
        /// binds to the static params method, and includeFormattedData becomes its
        /// includeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, UserRestrictedDataAccess.GetFieldNames());
        }

        /// <summary>
        /// Same columns and key name as the by-id query, but with no filter or condition, so no
        /// rows are excluded, inactive ones included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(UserRestrictedDataAccess.DatabaseTableName, UserRestrictedDataAccess.GetFieldNames())
            {
                PrimaryKeyName = UserRestrictedDataAccess.DatabasePrimaryKeyName,
            };
        }
    }
}
