/*
 * Maps a row of the systemuser table, keeping its values in the BusinessData field store. Values
 * are read with GetFieldValue and written through the indexer, so the base can report changes and
 * previous values. The query builders return a DataQuery for lookup by id, lookup by username, an
 * unfiltered list and a paged, sorted request; none of them runs the query.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract()]
    public class TenantUser : BusinessData
    {
        public const string DatabaseTableName = "systemuser";
        public const string DatabasePrimaryKeyName = "systemuserid";

        /// <summary>
        /// Minimal select list of key, role and username. GetAllFields adds companyid, createdon,
        /// fullname and modifiedon, which no property here exposes.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] {
                DatabasePrimaryKeyName,
                "role",
                "username",
            };
        }

        private string[] GetAllFields()
        {
            return new string[]
                        {
                            "companyid",
                            "createdon",
                            "fullname",
                            "modifiedon",
                            "role",
                            DatabasePrimaryKeyName,
                            "username",
                        };
        }
        public TenantUser() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Entity Fields

        /// <summary>
        /// IgnoreDataMember keeps the property itself out of the data contract; reads and writes go
        /// to the username entry of the field store.
        /// </summary>
        [IgnoreDataMember]
        public string Username
        {
            get { return GetFieldValue<string>("username"); }
            set { this["username"] = value; }
        }

        [IgnoreDataMember]
        public Int32? Role
        {
            get { return GetFieldValue<Int32?>("role"); }
            set { this["role"] = value; }
        }

        #endregion

        #region Definition
        #region Entity Fields
        #endregion
        #region Field Change and Old Value Properties
        /// <summary>
        /// The change and old-value properties query the base about the username and role entries,
        /// and XmlIgnore keeps them out of XmlSerializer output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool UsernameHasChanged
        {
            get { return HasChanged("username"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool RoleHasChanged
        {
            get { return HasChanged("role"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string UsernameOldValue
        {
            get { return GetPreviousFieldValue<string>("username"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Int32? RoleOldValue
        {
            get { return GetPreviousFieldValue<Int32?>("role"); }
        }
        #endregion

        #region ShouldSerialize Methods (For Xml Serializer)


        public bool ShouldSerializeRole() { return Role.HasValue; }
        #endregion

        #endregion


        #region Query Methods

        /// <summary>
        /// With includeFormattedData, the full column list is added on top of the minimal one.
        /// Either way the query ends with one equality condition on systemuserid.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            if (includeFormattedData) query.AddThisTableFields(GetAllFields());

            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

            return query;
        }

        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            return query;
        }

        /// <summary>
        /// Starts from the full column list. Paging is applied only when UsePaging is set, and then
        /// PageNumber and RecordsPerPage must both have values, since .Value on an empty nullable
        /// throws InvalidOperationException.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);

            var includeFormattedData = request.IncludeFormattedData.GetValueOrDefault();

            #region Paging

            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            #endregion

            #region Sorting

            // Caller sort options replace any existing orders, and systemuserid ascending is
            // always appended last as a tie-break. For example, sorting by username orders by
            // username, then by systemuserid.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            #endregion

            return query;
        }

        #endregion


        #region Workflow Logic

        /// <summary>
        /// Passes Username to ParameterHandler with a limit of 900, reported under the Validation
        /// label.
        /// </summary>
        private void ValidateMaxLength()
        {

            ParameterHandler.ThrowIfMaxLengthExceed(Username, "Username", "Validation",900);

        }

        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// A null role reads as ConfigUserRole 0. The setter writes only values above 0, so
        /// assigning 0 or a negative value leaves the stored role as it was.
        /// </summary>
        [IgnoreDataMember]
        public ConfigUserRole UserRole
        {
            get { return (ConfigUserRole)(GetFieldValue<Int32?>("role") ?? 0); }
            set
            {
                if (value > 0) this["role"] = (Int32)value;
            }
        }

        /// <summary>
        /// Exact equality match on the username column, returning the minimal column set.
        /// </summary>
        internal DataQuery RetrieveByUsernameQuery(string username)
        {
            var query = new DataQuery(DatabaseTableName, GetFields());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            query.Filter = new DataFilter(LogicalOperator.And);
            query.AddThisTableCondition("username", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, username);
            return query;
        }

        #endregion

        /// <summary>
        /// Only timestamps are set for the operation; userId and userFullName are not used by this
        /// entity.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {           
            this.SetTimeStampValues(operation);
        }
    }
}
