using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// The cache table for duplication detection rules and conditions to prevent redundant processing.
    /// <para>This class represents the entity <para type="bold">DuplicateDetectionRuleCache Record</para>.</para>    /// <para>Entity unique identifier: <seealso cref="DatabasePrimaryKeyName"/></para>
    /// </summary>
    [Serializable]
    [DataContract]
    public class DuplicateDetectionRuleCacheRecord : BusinessData
    {
        #region Constants
        /// <summary>
        /// The database table name, use for RetriveByIdQuery and RetriveMultiple to query data from server.
        /// </summary>
        public const string DatabaseTableName = "duplicatedetectionrulecache";
        /// <summary>
        /// Primary key column name. OnDeserializing restores it on deserialized instances.
        /// </summary>
        public const string DatabasePrimaryKeyName = "duplicatedetectionrulecacheid";
        #endregion Constants
        #region Methods
        /// <summary>
        /// Get all field names excluding special field name formats ([id]name) that are auto-populated for lookup fields.
        /// To get the complete list including the auto-populated formats, please use the GetAllFields method.
        /// </summary>
        private string[] GetFields()
        {
            // Base field list: the primary key plus the two JSON payload columns, without the
            // audit dates.
            return new string[] {
                    DatabasePrimaryKeyName,   //Primary Key
                    "rulesjson" ,
                    "conditionsjson" 
                    };
        }
        /// <summary>
        /// Get all field names including the audit date fields.
        /// </summary>
        private string[] GetAllFields()
        {
            // Same columns plus createdon and modifiedon, which SetCoreValues stamps.
            return new string[] {
                    "createdon" ,
                    DatabasePrimaryKeyName,   //Primary Key
                    "modifiedon" ,
                    "rulesjson" ,
                    "conditionsjson" 
                    };
        }
        /// <summary>
        /// Initialize an instance of <see cref="DuplicateDetectionRuleCacheRecord" />.
        /// </summary>
        public DuplicateDetectionRuleCacheRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion Methods
        #region Properties
        [IgnoreDataMember]
        public string RulesJson
        {
            get
            {
                return GetFieldValue<string>("rulesjson");
            }
            set
            {
                this["rulesjson"] = value;
            }
        }
        [IgnoreDataMember]
        public string ConditionsJson
        {
            get
            {
                return GetFieldValue<string>("conditionsjson");
            }
            set
            {
                this["conditionsjson"] = value;
            }
        }

        #endregion Properties
        #region Query Methods
        /// <summary>
        /// Get a query builder that returns the record with the provided ID.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts from the base fields, and the And filter lets conditions be added below.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            // The audit date columns are added only when formatted data is requested, so a plain
            // lookup returns just the key and the JSON columns.
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
            }
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }
        /// <summary>
        /// Get a query builder without filter condition that can be used to return all records from server. To validate if data exist, please check for ds.Tables[0].Rows.Count&gt;0.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
        }

        /// <summary>
        /// Listing query for service requests. Unlike RetriveMultipleQuery, it always selects the
        /// audit date columns.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(ServiceRequest.RetrieveMultipleRequest request)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };
            // When UsePaging is true, PageNumber and RecordsPerPage must both have values, or
            // reading .Value throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }
            // Caller sort options replace any existing orders. A null or empty list leaves the
            // orders as they are.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            //Add default sorting
            query.AddThisTableOrder(query.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            return query;
        }
        #endregion Query Methods
        #region DataContract Methods
        /// <summary>
        /// Data contract deserialization does not run the constructor, so the table and key names
        /// passed to the base constructor have to be set again here.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
        /// <summary>
        /// Marks the record valid for update, and for Create or Update stamps the matching audit
        /// column in UTC. Other operations leave both dates as they are.
        /// </summary>
        internal override void SetCoreValues(Guid userId, string userFullName, Enums.AuditOperation operation)
        {
            IsValidRecordForUpdate = true;
            if (operation == Enums.AuditOperation.Create)
            {
                this["createdon"] = DateTime.UtcNow;
                // The value is flagged as changed so the save includes it.
                SetChanged("createdon", true);
            }
            if (operation == Enums.AuditOperation.Update)
            {
                this["modifiedon"] = DateTime.UtcNow;
                SetChanged("modifiedon", true);
            }
        }
        #endregion DataContract Methods
    }
}
