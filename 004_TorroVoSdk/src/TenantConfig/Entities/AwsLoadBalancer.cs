/*
 * Represents one load balancer record on top of BusinessData, which keeps values keyed by column
 * name. The typed properties read and write through GetFieldValue and the indexer. The HasChanged
 * and OldValue properties report edits against the previous values. The query methods build
 * DataQuery objects for a lookup by id and for list retrieval. They can left-join the config user
 * table twice to add the creator's and modifier's full names. OnDeserializing restores the table
 * and key names, because the data contract serializer does not run the constructor.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract]
    public class AwsLoadBalancer : BusinessData
    {
        /// <summary>
        /// Compile-time constants, so they can be used in the base constructor call and in the
        /// deserialization callback.
        /// </summary>
        public const string DatabaseTableName = "awsloadbalancer";
        public const string DatabasePrimaryKeyName = "awsloadbalancerid";

        #region Fields

        /// <summary>
        /// Field list for Retrieve
        /// </summary>
        /// <returns>String Array of all the field</returns>
        private string[] GetFields()
        {
            // Basic column set with no audit columns, used when formatted data is not requested.
            return new string[] {
                DatabasePrimaryKeyName,
                "inactive",
                AwsLoadBalancerProperties.ListnerArn,
                AwsLoadBalancerProperties.LoadBalanceArn,
                AwsLoadBalancerProperties.LoadBalanceDns,
                AwsLoadBalancerProperties.Name
            };
        }

        /// <summary>
        /// All field list 
        /// </summary>
        /// <returns></returns>
        private string[] GetAllFields()
        {
            // The basic set plus the four audit columns: created by, created on, modified by and
            // modified on.
            return new string[] {
                DatabasePrimaryKeyName,
                "createdby",
                "createdon",
                "inactive",
                AwsLoadBalancerProperties.ListnerArn,
                AwsLoadBalancerProperties.LoadBalanceArn,
                AwsLoadBalancerProperties.LoadBalanceDns,
                "modifiedby",
                "modifiedon",
                AwsLoadBalancerProperties.Name
            };
        }
        #endregion Fields

        #region Constructor

        /// <summary>
        /// The table and key names passed here are the ones OnDeserializing must set again.
        /// </summary>
        public AwsLoadBalancer()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion Constructor

        #region Public Property

        /// <summary>
        /// Nullable: null means the column was never set, and ShouldSerializeInactive relies on
        /// that.
        /// </summary>
        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public string Name
        {
            get { return GetFieldValue<string>(AwsLoadBalancerProperties.Name); }
            set { this[AwsLoadBalancerProperties.Name] = value; }
        }

        [IgnoreDataMember]
        public string LoadBalanceArn
        {
            get { return GetFieldValue<string>(AwsLoadBalancerProperties.LoadBalanceArn); }
            set { this[AwsLoadBalancerProperties.LoadBalanceArn] = value; }
        }

        [IgnoreDataMember]
        public string ListnerArn
        {
            get { return GetFieldValue<string>(AwsLoadBalancerProperties.ListnerArn); }
            set { this[AwsLoadBalancerProperties.ListnerArn] = value; }
        }

        [IgnoreDataMember]
        public string LoadBalanceDns
        {
            get { return GetFieldValue<string>(AwsLoadBalancerProperties.LoadBalanceDns); }
            set { this[AwsLoadBalancerProperties.LoadBalanceDns] = value; }
        }

        #endregion Public Property

        #region Field Changed Property

        /// <summary>
        /// Each HasChanged property asks the base class about one column, keyed by the same name as
        /// its setter.
        /// </summary>
        [XmlIgnore]
        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        [XmlIgnore]
        public bool NameHasChanged
        {
            get { return HasChanged(AwsLoadBalancerProperties.Name); }
        }

        [XmlIgnore]
        public bool LoadBalanceArnHasChanged
        {
            get { return HasChanged(AwsLoadBalancerProperties.LoadBalanceArn); }
        }

        [XmlIgnore]
        public bool ListnerArnHasChanged
        {
            get { return HasChanged(AwsLoadBalancerProperties.ListnerArn); }
        }

        [XmlIgnore]
        public bool LoadBalanceDnsHasChanged
        {
            get { return HasChanged(AwsLoadBalancerProperties.LoadBalanceDns); }
        }

        #endregion Field Changed Property

        #region Old Value Public Property

        /// <summary>
        /// Each OldValue property returns the column's previous value from the base class, typed
        /// like its current-value property.
        /// </summary>
        [XmlIgnore]
        public bool? InactiveOldValue
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }

        [XmlIgnore]
        public string NameOldValue
        {
            get { return GetPreviousFieldValue<string>(AwsLoadBalancerProperties.Name); }
        }

        [XmlIgnore]
        public string LoadBalanceArnOldValue
        {
            get { return GetPreviousFieldValue<string>(AwsLoadBalancerProperties.LoadBalanceArn); }
        }

        [XmlIgnore]
        public string ListnerArnOldValue
        {
            get { return GetPreviousFieldValue<string>(AwsLoadBalancerProperties.ListnerArn); }
        }

        [XmlIgnore]
        public string LoadBalanceDnsOldValue
        {
            get { return GetPreviousFieldValue<string>(AwsLoadBalancerProperties.LoadBalanceDns); }
        }

        #endregion Old Value Public Property

        #region Public Method

        /// <summary>
        /// Returns true if the property is set
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeInactive()
        {
            // XmlSerializer calls this, so an unset Inactive is left out.
            return Inactive.HasValue;
        }
        
        /// <summary>
        /// Retrieve query
        /// </summary>
        /// <param name="id">Id of the load balancer</param>
        /// <param name="includeFormattedData">Formatted data flag</param>
        /// <returns>DataQuery</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Starts from the basic columns with an AND filter, which receives the id condition
            // below.
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            if (includeFormattedData)
            {
                // Formatted data adds the audit columns and the creator's and modifier's full
                // names.
                query.AddThisTableFields(GetAllFields());
                // The second argument must equal the alias given to the matching join below.
                query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

                // A left join keeps records whose creator or modifier has no user row. The config
                // user table is joined twice, so each join needs its own alias.
                query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
                query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
            }

            // The filter is on the primary key only, so at most one row is expected.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// RetrieveMultipleQuery
        /// </summary>
        /// <returns>DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // This overload always adds the full names, but only over the basic columns. The
            // Fields initializer adds to the list that the constructor created rather than
            // replacing it.
            var query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                Fields = {new DataField("fullname", "configusercreatedby", "createdby_cwname"), new DataField("fullname", "configusermodifiedby", "modifiedby_cwname")}
            };

            // These joins back the two name fields added above; without them, the aliases those
            // fields name would not exist.
            query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
            query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);

            return query;
        }

        /// <summary>
        /// Builds the list query from a request, starting from all columns. Names, paging and
        /// sorting are added only when the request asks for them.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request)
        {
            // build query from request
            var query = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // A null flag is treated as false.
            if (request.IncludeFormattedData ?? false)
            {
                query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

                query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
                query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby", false);
            }

            // When paging is on, both PageNumber and RecordsPerPage must have values, or .Value
            // throws.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Request sort options replace any existing orders. The primary key order appended
            // next then breaks ties, so rows keep a stable position across pages.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // Sort by PK at the end.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            return query;
        }

        /// <summary>
        /// Checks each text property against its limit from AwsLoadBalancerProperties, for example
        /// Name against 900.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(Name, nameof(Name), "Validation", AwsLoadBalancerProperties.Name_MaxLength);
            ParameterHandler.ThrowIfMaxLengthExceed(LoadBalanceArn, nameof(LoadBalanceArn), "Validation", AwsLoadBalancerProperties.LoadBalanceArn_MaxLength);
            ParameterHandler.ThrowIfMaxLengthExceed(ListnerArn, nameof(ListnerArn), "Validation", AwsLoadBalancerProperties.ListnerArn_MaxLength);
            ParameterHandler.ThrowIfMaxLengthExceed(LoadBalanceDns, nameof(LoadBalanceDns), "Validation", AwsLoadBalancerProperties.LoadBalanceDns_MaxLength);
        }

        #endregion Public Method

        #region Default Value

        /// <summary>
        /// The data contract serializer skips constructors, so the names the base constructor would
        /// set are restored before any members are read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }

        #endregion Default Value
    }
}
