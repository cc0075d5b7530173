/*
 * A cached, serializable copy of one "usersecurityprofile" row. It holds the row as four plain
 * auto-properties plus the base class's DataId and Id, not in a BusinessData value store.
 * RetrieveByIdQuery and RetrieveMultipleQuery build the load queries. SetValue then fills the
 * properties one column at a time from a field name and a value. ToBusinessData goes the other way
 * and copies the values into a new UserSecurityProfileRecord for the same table. The queries
 * borrow the record class's column list and the copy uses its Fields keys, so the two classes must
 * stay in step.
 */
using System;
using System.IO.Compression;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

using TorroVo.Sdk.Query;
using Ionic.Zlib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [global::System.Runtime.Serialization.DataContract]
    public class UserSecurityProfile : CachedInstance
    {
        public UserSecurityProfile()
            : base("usersecurityprofile", "usersecurityprofileid")
        {
        }

        /// <summary>
        /// These are the same table and key names that UserSecurityProfileRecord declares.
        /// </summary>
        public const string DatabaseTableName = "usersecurityprofile";
        public const string DatabasePrimaryKeyName = "usersecurityprofileid";

        #region Fields Properties

		/// <summary>
		/// Unlike the record class, these properties are DataMember, so they are part of the
		/// contract whenever the cached instance is serialized.
		/// </summary>
		[DataMember]
		public Nullable<bool> Inactive { get; set; }

		[DataMember]
		public Nullable<bool> IsPersonaLinked { get; set; }

		[DataMember]
		public Nullable<System.Guid> SecurityProfileId { get; set; }

		[DataMember]
		public Nullable<System.Guid> SystemUserId { get; set; }

		#endregion


        #region Internal methods

        /// <summary>
        /// Requests every column in UserSecurityProfileRecord.GetFieldNames, so any column added
        /// there is requested here too. SetValue silently skips names it does not handle, such as
        /// the audit columns.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(UserSecurityProfile.DatabaseTableName, UserSecurityProfileRecord.GetFieldNames())
            {
                PrimaryKeyName = UserSecurityProfile.DatabasePrimaryKeyName,
                Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
            };
            query.AddThisTableCondition(UserSecurityProfile.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(UserSecurityProfile.DatabaseTableName, UserSecurityProfileRecord.GetFieldNames())
            {
                PrimaryKeyName = UserSecurityProfile.DatabasePrimaryKeyName,
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return query;
        }

        /// <summary>
        /// Lowercasing makes the match ignore case, and a null field name throws
        /// NullReferenceException at ToLower. A null value returns early, so null can never clear a
        /// property that already holds a value. Unknown names fall through to default and are
        /// ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "inactive":
                    // The cast unboxes directly, so value must be a boxed bool. An int 0 or the
                    // string "false" would throw InvalidCastException; the same applies to
                    // ispersonalinked.
                    this.Inactive = (Nullable<bool>)value;
                    break;

                case "ispersonalinked":
                    this.IsPersonaLinked = (Nullable<bool>)value;
                    break;

                case "securityprofileid":
                    this.SecurityProfileId = ToGuid(value);
                    break;

                case "systemuserid":
                    this.SystemUserId = ToGuid(value);
                    break;

                // The constant is already lowercase, so it matches the lowered name. DataId and Id
                // both receive the same Guid. .Value throws InvalidOperationException if ToGuid
                // gives back null.
                case UserSecurityProfile.DatabasePrimaryKeyName:
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Writes all four properties, nulls included, into a new record under the record's Fields
        /// keys. The primary key is written only when DataId is not Guid.Empty, so an instance
        /// whose DataId was never set produces a record with no key value. The as cast returns null
        /// when the record is not a T.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var target = new UserSecurityProfileRecord();
		    target[UserSecurityProfileRecord.Fields.Inactive] = this.Inactive;
		    target[UserSecurityProfileRecord.Fields.IsPersonaLinked] = this.IsPersonaLinked;
		    target[UserSecurityProfileRecord.Fields.SecurityProfileId] = this.SecurityProfileId;
		    target[UserSecurityProfileRecord.Fields.SystemUserId] = this.SystemUserId;
            

            if (this.DataId != System.Guid.Empty) target[UserSecurityProfile.DatabasePrimaryKeyName] = this.DataId;
            return target as T;
        }
        #endregion
    }
}
