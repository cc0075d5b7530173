/*
 * Stores one earlier password of a system user as a row tied to that user by systemuserid. Besides
 * current values, it exposes for each typed field the earlier value and whether the field has
 * changed. The earlier values come from the Previous accessors and the changed flags from
 * HasChanged, all provided by BusinessData. The query builders select the six listed columns,
 * either by key or for every row.
 */
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class SystemUserPreviousPassword : BusinessData
    {
        public const string DatabaseTableName = "systemuserpreviouspassword";
        public const string DatabasePrimaryKeyName = "systemuserpreviouspasswordid";

        /// <summary>
        /// Six columns; ownerid and owningbusinessunitid are selected but have no typed property
        /// here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
            "inactive",
            "ownerid",
            "owningbusinessunitid",
            "password",
            "systemuserid",
            "systemuserpreviouspasswordid",

        };
        }

        public SystemUserPreviousPassword() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public string Password
        {
            // The class reads and writes the field through the store unchanged, with no
            // transformation in either direction.
            get { return GetFieldValue<string>("password"); }
            set { this["password"] = value; }
        }

        [IgnoreDataMember]
        public Guid? SystemUserId
        {
            get { return GetGuidValue("systemuserid"); }
            set { this["systemuserid"] = value; }
        }

        /// <summary>
        /// The setter goes through SetReferenceFieldValueName rather than the indexer that
        /// SystemUserId writes.
        /// </summary>
        [IgnoreDataMember]
        public string SystemUserIdName
        {
            get { return GetReferenceFieldValueName("systemuserid"); }
            set { SetReferenceFieldValueName("systemuserid", value); }
        }

        /// <summary>
        /// Each Previous property reads the field's earlier value, with Guid and reference fields
        /// using their own Previous accessors, as the current values do.
        /// </summary>
        public bool? PreviousInactive => GetPreviousFieldValue<bool?>("inactive");
        public string PreviousPassword => GetPreviousFieldValue<string>("password");
        public Guid? PreviousSystemUserId => GetPreviousGuidValue("systemuserid");
        public string PreviousSystemUserIdName => GetPreviousReferenceFieldValueName("systemuserid");


        /// <summary>
        /// HasChanged is asked by field name, so the three flags are independent; ownerid and
        /// owningbusinessunitid have no such flag here.
        /// </summary>
        public bool InactiveHasChanged => HasChanged("inactive");
        public bool PasswordHasChanged => HasChanged("password");
        public bool SystemUserIdHasChanged => HasChanged("systemuserid");


        /// <summary>
        /// The params fields argument allows any subset of columns; includeDisplayNameData is
        /// copied to the query's IncludeDisplayNameData.
        /// </summary>
        public static TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData,
            };
            rtn.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return rtn;
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            // Adds no condition, so every row for every user is selected.
            TorroVo.Sdk.Query.DataQuery rtn = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
            return rtn;
        }


        #region static field names

        /// <summary>
        /// Defined constants for each field name in base table (not third level data) 
        /// </summary>
        public static class Fields
        {
            /// <summary>
            /// Fields omits the key and the ownerid and owningbusinessunitid columns.
            /// </summary>
            public static readonly string Inactive = "inactive";
            public static readonly string Password = "password";
            public static readonly string SystemUserId = "systemuserid";
        }
        #endregion
    }
}
