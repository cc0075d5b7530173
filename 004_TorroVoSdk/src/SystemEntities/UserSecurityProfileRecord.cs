/*
 * A BusinessData-backed form of the same "usersecurityprofile" table that the cached
 * UserSecurityProfile uses. Its properties read and write column values held by the base class,
 * and two reference columns expose display names. UserSecurityProfile relies on its GetFieldNames
 * list for its queries and on its Fields keys for its ToBusinessData copy, so changes here reach
 * that class too. It also builds its own by-id and all-rows queries.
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
    [global::System.Runtime.Serialization.DataContract]
    public class UserSecurityProfileRecord : BusinessData
    {
        public const string DatabaseTableName = "usersecurityprofile";
        public const string DatabasePrimaryKeyName = "usersecurityprofileid";
        
        /// <summary>
        /// A new array on each call, with nine entries: the four typed columns, the primary key,
        /// and createdby, createdon, modifiedby and modifiedon. UserSecurityProfile's queries
        /// request exactly this list.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "createdby",
                "createdon",
                "inactive",
                "ispersonalinked",
                "modifiedby",
                "modifiedon",
                "securityprofileid",
                "systemuserid",
                DatabasePrimaryKeyName,
            };
        }
        
        public UserSecurityProfileRecord() : 
                base("usersecurityprofile", "usersecurityprofileid")
        {
        }

        #region Field Properties

        /// <summary>
        /// A nullable bool in which null is distinct from false. UserSecurityProfile's inactive
        /// filter compares this column with false.
        /// </summary>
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
        public System.Nullable<bool> IsPersonaLinked
        {
            get
            {
                return GetFieldValue<System.Nullable<bool>>("ispersonalinked");
            }
            set
            {
                this["ispersonalinked"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.Guid> SecurityProfileId
        {
            get
            {
                return GetGuidValue("securityprofileid");
            }
            set
            {
                this["securityprofileid"] = value;
            }
        }
        
        [IgnoreDataMember]
        public System.Nullable<System.Guid> SystemUserId
        {
            get
            {
                return GetGuidValue("systemuserid");
            }
            set
            {
                this["systemuserid"] = value;
            }
        }
        
        /// <summary>
        /// The display names for both reference columns are kept by the base class against the id
        /// keys themselves.
        /// </summary>
        [IgnoreDataMember]
        public string SecurityProfileIdName
        {
            get
            {
                return GetReferenceFieldValueName("securityprofileid");
            }
            set
            {
                SetReferenceFieldValueName("securityprofileid", value);
            }
        }
        
        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get
            {
                return GetReferenceFieldValueName("systemuserid");
            }
            set
            {
                SetReferenceFieldValueName("systemuserid", value);
            }
        }
        #endregion
        #region Previous Field Properties
        #endregion

        #region Field Has Changed Properties
        #endregion

        #region Field Name Static
        
        /// <summary>
        /// UserSecurityProfile.ToBusinessData uses these values as indexer keys, so changing one
        /// changes the key that the copy writes.
        /// </summary>
        public static class Fields
        {
            public static readonly string Inactive = "inactive";
            public static readonly string IsPersonaLinked = "ispersonalinked";
            public static readonly string SecurityProfileId = "securityprofileid";
            public static readonly string SystemUserId = "systemuserid";
        }

        #endregion
        
        /// <summary>
        /// Selects the given columns from this table, sets the primary-key name and an AND filter,
        /// and adds one condition that the key equals id. includeDisplayNameData is passed through
        /// unchanged.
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
                UserSecurityProfileRecord.DatabasePrimaryKeyName,
                ConditionOperatorType.Equal,
                id);
            return query;
        }

        /// <summary>
        /// Delegates to the static params overload with the full column list, passing
        /// includeFormattedData as includeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, UserSecurityProfileRecord.GetFieldNames());
        }

        /// <summary>
        /// Has no filter and no inactive parameter, so every row is selected. Only
        /// UserSecurityProfile.RetrieveMultipleQuery can exclude inactive rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(UserSecurityProfileRecord.DatabaseTableName, UserSecurityProfileRecord.GetFieldNames())
            {
                PrimaryKeyName = UserSecurityProfileRecord.DatabasePrimaryKeyName,
            };
        }
    }
}
