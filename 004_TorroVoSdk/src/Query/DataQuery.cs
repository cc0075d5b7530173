using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.SystemEntities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;

namespace TorroVo.Sdk.Query
{
    [XmlRoot]
    [DataContract(Name = "DataQuery")]
    public class DataQuery : IQuery
    {
        #region def, to be used from client

        /// <summary>
        /// Parameterless for the serializers. All collections and Filter stay null until
        /// deserialization or the caller sets them, so most add helpers throw on an instance made
        /// here.
        /// </summary>
        public DataQuery() { }

        /// <summary>
        /// Uses the table name as the alias, with no distinct. The field names become fields of
        /// that table.
        /// </summary>
        public DataQuery(string tableName, params string[] fields)
            : this(tableName, tableName, false, fields) { }

        public DataQuery(string tableName, bool distinct, params string[] fields)
            : this(tableName, tableName, distinct, fields) { }

        /// <summary>
        /// Creates empty collections and an And root filter, so the add helpers can use them
        /// without null checks. ExcludeDisplayNames and UnionQueries stay null.
        /// </summary>
        public DataQuery(string tableName, string tableAlias, bool distinct, params string[] fields)
        {
            TableName = tableName;
            TableAlias = tableAlias;
            Distinct = distinct;
            Fields = new List<DataField>();
            Orders = new List<OrderBy>();
            Relationships = new List<DataRelationship>();
            Groups = new List<GroupBy>();

            Filter = new DataFilter(LogicalOperator.And);

            if (fields != null)
            {
                // Each field name also becomes its own alias. A null name is not filtered out
                // here; Validate rejects it.
                Fields.AddRange(fields.Select(x => new DataField(x, TableAlias)));
            }
        }

        /// <summary>
        /// This constructor should be used when you need to include all fields from 'tableName'.
        /// </summary>
        /// <param name="tableName">Databse table name you want to include in the query.</param>
        /// <param name="distinct">Returns only unique/distinct records from database.</param>
        /// <param name="allFields">Set to true to include all fields of the 'tableName'.</param>
        public DataQuery(string tableName, bool distinct, bool allFields)
        {
            TableName = tableName;
            TableAlias = tableName;
            Distinct = distinct;
            Fields = new List<DataField>();
            Orders = new List<OrderBy>();
            Relationships = new List<DataRelationship>();
            Groups = new List<GroupBy>();

            Filter = new DataFilter(LogicalOperator.And);

            AllFields = allFields;
        }

        /// <summary>
        /// This constructor should be used when you need to include all fields from 'tableName'.
        /// Apart from 'tableName' this constructor will not include any additional fields in the query.
        /// </summary>
        /// <param name="tableName">Databse table name you want to include in the query.</param>
        /// <param name="allFields">Set to true to include all fields of the 'tableName'.</param>
        public DataQuery(string tableName, bool allFields)
            : this(tableName, false, allFields) { }

        #endregion

        #region All Properties

        /// <summary>
        /// Optional.
        /// This doesn't have to be unique.
        /// TableName will be used to identify the result set when you get results of a query (If this query has multiple result sets).
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Optional.
        /// Unique table alias name. 
        /// This is the name that will be used to refer table name in the query. 
        /// This will be assumed as TableName if ignored.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }

        /// <summary>
        /// Optional.
        /// Set this to true to include all fields in the query.
        /// Default value is false.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool AllFields { get; set; }

        /// <summary>
        /// Optional.
        /// Set this to true to include display name data.
        /// So the results will be:
        /// {
        ///  'employeeNumber': '100', 
        ///  'employeeNumber_DisplayName' : '100'
        /// }
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool IncludeDisplayNameData { get; set; }

        /// <summary>
        /// Optional.
        /// Set this to true to include max value of the selected field in the query.
        /// Default value is false.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool MaxMode { get; set; }

        /// <summary>
        /// Optional.
        /// Set this to true to include min value of the selected field in the query.
        /// Default value is false.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool MinMode { get; set; }

        /// <summary>
        /// Optional.
        /// Set this to true if you want only unique/distinct records from database.
        /// Default value is false.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool Distinct { get; set; }

        /// <summary>
        /// Optional.
        /// Set this if you want to alias aggregate field. 
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string AggregateAlias { get; set; }

        /// <summary>
        /// Optional.
        /// So you can make paging query. 
        /// Default Value is 0.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int RecordsPerPage { get; set; }

        /// <summary>
        /// Optional.
        /// In which page you want results.
        /// Default Value is 0.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public int PageNumber { get; set; }

        /// <summary>
        /// This is one of the mandotory properties.
        /// Fields/columns that you want to include in your query.
        /// </summary>
        [DataMember]
        public List<DataField> Fields { get; set; }

        /// <summary>
        /// This is optional.
        /// Any related database table you want to include go in here.
        /// </summary>
        [DataMember]
        public List<DataRelationship> Relationships { get; set; }

        /// <summary>
        /// Using filter you can apply conditions to your database query.
        /// Filter can include:
        /// Conditions
        /// Multiple filters of different logical operators [AND/OR].
        /// Default value is 'AND'
        /// </summary>
        [DataMember]
        public DataFilter Filter { get; set; }

        /// <summary>
        /// Orders to be applied to the database.
        /// </summary>
        [DataMember]
        public List<OrderBy> Orders { get; set; }

        /// <summary>
        /// List of 'GroupBy' fields to be included to the database.
        /// </summary>
        [DataMember]
        public List<GroupBy> Groups { get; set; }

        /// <summary>
        /// This is mandatory if this query is a paging query. (If you use RecordsPerPage property this query will be a paging query.)
        /// This is optional if query is not a paging query.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string PrimaryKeyName { get; set; }

        /// <summary>
        /// Optional.
        /// Field names whose display names should be left out.
        /// </summary>
        [DataMember]
        public List<string> ExcludeDisplayNames { get; set; }

        /// <summary>
        /// Sent with the query only when true, through ShouldSerializeImpersonate.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public bool Impersonate { get; set; }

        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public string SubQueryFilterByField { get; set; }

        /// <summary>
        /// When true, AppendSecurity returns false and Validate skips the default ordering.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        [JsonIgnore]
        public bool IsSubQuery { get; set; }

        /// <summary>
        /// Not part of the XML form. Only the data contract carries it.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [JsonIgnore]
        public bool IncludeNullValues { get; set; }

        /// <summary>
        /// Filled by AddUnionQuery. Each entry keeps only its primary key field after
        /// FixUnionQueries.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public List<DataQuery> UnionQueries { get; set; }

        /// <summary>
        /// Updateable by server only.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        public bool IsDataViewQuery { get; set; }

        /// <summary>
        /// Not part of the XML form. Only the data contract carries it.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [JsonIgnore]
        public bool ApplyFieldLevelSecurity { get; set; }

        #endregion

        #region Updateable by the system only

        // Not for the client
        [XmlIgnore]
        internal bool IsPagingQuery
        {
            // A query is paging only when RecordsPerPage is positive, it has no groups, and it is
            // not a max or min query. A grouped or max/min query with RecordsPerPage set is
            // therefore not paged. Validate still requires PrimaryKeyName whenever RecordsPerPage
            // is greater than 0.
            get
            {
                return this.RecordsPerPage > 0
                    && (this.Groups == null || !this.Groups.Any())
                    && !this.MaxMode
                    && !this.MinMode;
            }
        }

        [XmlIgnore]
        internal bool IsGroupByQuery
        {
            get
            {
                return this.Groups != null && this.Groups.Any();
            }
        }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool IncludeSharedRecordFilter { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool IncludeBusinessUnitFilter { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool IncludeMemberRecordFilter { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool IncludeLegitimateRelationshipFilter { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool FilterTeamBasedOnTeamMembership { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool FilterUserBasedOnRosteredSystemUserAndSelf { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool FilterUserBasedOnTeamMembership { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        internal bool FilterBasedOnTeamMembership { get; set; }

        // DON'T SEND THIS FROM CLIENT, THIS WILL BE DETERMINED AT SERVER
        [XmlIgnore]
        [JsonIgnore]
        public bool FilterStaffRelatedRecords { get; set; }

        [XmlIgnore]
        public Guid UserId { get; set; }

        [XmlIgnore]
        public TimeZoneInfo TimeZoneInfo { get; set; }

        [XmlIgnore]
        public Guid UserBusinessUnitId { get; set; }

        [XmlIgnore]
        public Guid UserTeamId { get; set; }

        [XmlIgnore]
        internal Guid? DataViewId { get; set; }

        internal bool IsCacheQuery { get; set; }

        /// <summary>
        /// Set by AddUnionQuery. FixUnionQueries does nothing unless this is true.
        /// </summary>
        [DataMember]
        public bool IsUnionQuery { get; set; }

        /// <summary>
        /// This can be passed in as Query.QuickFindSearchValue
        /// Feature used by [GetCollectionWebClientAction]
        /// </summary>
        [XmlIgnore]
        public string QuickFindSearchValue { get; set; }

        /// <summary>
        /// This can be passed in as Query.IsQuickFindSearchValueText
        /// Indicate whether the search value is a "text" value
        /// Features used by [GetCollectionWebClientAction]
        /// </summary>
        [XmlIgnore]
        public bool? IsQuickFindSearchValueText { get; set; }

        /// <summary>
        /// When Users view a list screen, 
        /// they are constantly calling the server by passing in the Query Xml.  We use this IncludeFieldTypes as an indicator
        /// to determine whether we need to send this data back to the client to cache.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [JsonIgnore]
        public bool IncludeFieldTypes { get; set; }

        /// <summary>
        /// For performance measures: The caller does not always need the field info for the GetCollection.
        /// 
        /// In the case where they don't, they only need to know the set of field information the 
        /// first time, not all the time.
        /// 
        /// That way, the data that goes from the server back to the client will be smaller.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [JsonIgnore]
        public bool IncludeFieldInfo { get; set; }

        /// <summary>
        /// True when any server-determined row-security filter is on. Sub-queries always return
        /// false, so union and other sub-queries depend on the outer query's security.
        /// </summary>
        [XmlIgnore]
        public bool AppendSecurity
        {
            get
            {
                // No security check for sub queries
                if (this.IsSubQuery) return false;

                return this.IncludeBusinessUnitFilter || this.IncludeMemberRecordFilter || this.IncludeSharedRecordFilter ||
                       this.FilterTeamBasedOnTeamMembership || this.FilterUserBasedOnRosteredSystemUserAndSelf || this.FilterBasedOnTeamMembership || this.FilterStaffRelatedRecords ||
                       this.FilterUserBasedOnTeamMembership;
            }
        }

        /// <summary>
        /// A temp table is used only for a secured, ordered paging query. It is not used when the
        /// query has no security, has no orders, is a max/min query, is not paging, or is grouped.
        /// IsPagingQuery already rules out groups and max/min, so those parts of the check repeat
        /// it.
        /// </summary>
        [XmlIgnore]
        internal bool UseTempTable
        {
            get
            {
                if (!this.AppendSecurity) return false;
                if (this.Orders == null || this.Orders.Count == 0 || this.MaxMode || this.MinMode || !this.IsPagingQuery || this.IsGroupByQuery) return false;
                return true;
            }
        }

        #endregion

        #region Used by the portal - ignore in documentation

        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserProfileId { get; set; }

        //  Used by the new Portal
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserId { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public Guid WebsiteId { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public Guid ParentId { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool ReadUncommitted { get; set; }

        [XmlIgnore]
        public string TimeZoneName { get; set; }

        // Not for the client
        [XmlIgnore]
        [JsonIgnore]
        public bool ValidateNames { get; set; }

        // Not for the client
        [XmlIgnore]
        [JsonIgnore]
        internal bool ValidateOrderBy { get; set; }

        // Not for the client
        [XmlIgnore]
        [JsonIgnore]
        internal string StaffTableAlias { get; set; }

        // Not for the client
        [XmlIgnore]
        [JsonIgnore]
        internal string StaffIdField { get; set; }

        // Not for the client
        [XmlIgnore]
        [JsonIgnore]
        internal EmployeeTypes EmployeeType { get; set; }

        // Not for the client
        // Set this from SDK
        [XmlIgnore]
        [JsonIgnore]
        internal bool IsChartQuery { get; set; }

        /// <summary>
        /// Determines whether an aggregate query.
        /// 
        /// If we determine that the query is an aggregate query, return the first element of the first row of resultSets.
        /// 
        /// If query is an aggregate query, then we could ignore the rest of result sets.  The only result set we care about
        /// is the first one, and we want the first row/first element of the first result set.
        /// 
        /// For instance, if you want to determine the count of records in a table or if a particular record is used:
        ///             DataQuery query = new DataQuery("nc_medications");
        ///             query.Fields.Add("count(1)");
        ///             query.AddCondition("medicationid", ConditionOperatorType.Equal, "6e5760cc-dcaf-e511-8000-c4346bac7300");
        /// Or in other cases when you need a "count(1)", "coalesce(max(ordinalposition), 0) + 1", "max(startdate)", ... etc.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        public bool IsAggregateQuery { get; set; }

        /// <summary>
        /// For WebClientAction.GetCollectionWebClientAction,
        /// 
        /// If true, the display names of option set (drop-down) fields are left out of the result sets.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        [DataMember]
        public bool ExcludeOptionSetFieldDisplayName { get; set; }

        /// <summary>
        /// Currently only for GetCollectionWebClientAction
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserConsentPersonId { get; set; }

        [DataMember]
        [XmlIgnore]
        [JsonIgnore]
        public bool UseCachedOptionSetDisplayName { get; set; }

        #endregion

        #region Public Member Methods

        /// <summary>
        /// A join is identified only by its right-hand alias, ignoring case. If the alias is
        /// already used, the existing relationship is returned unchanged, even if its table, fields
        /// or join type differ. closeAfterJoin changes nothing: the returned relationship stays
        /// open to further joins either way.
        /// </summary>
        public DataRelationship AddThisTableRelationship(string relatedTableName, string relatedTableFieldName, string thisTableFieldName, JoinOperator joinType, string relatedTableAlias, bool oneToMany = false, bool closeAfterJoin = false)
        {
            var r = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(relatedTableAlias, StringComparison.OrdinalIgnoreCase));
            if (r != null) return r;

            // The left side of the join is always this query's TableAlias.
            r = new DataRelationship(relatedTableName, relatedTableFieldName, this.TableAlias, thisTableFieldName, joinType, relatedTableAlias, oneToMany);
            this.Relationships.Add(r);

            return r;
        }

        /// <summary>
        /// Duplicates are found by FieldAlias, through HasField, while the check passes field.Name.
        /// A field whose alias differs from its name can therefore be added twice.
        /// </summary>
        public void AddThisTableField(DataField field)
        {
            if (field.Name.IsNotEmpty() && !this.HasField(field.Name))
            {
                this.Fields.Add(field);
            }
        }

        /// <summary>
        /// A field of the main table is skipped when a field with that alias already exists on any
        /// table, ignoring case. Empty names are ignored.
        /// </summary>
        public void AddThisTableField(string field)
        {
            if (field.IsNotEmpty() && !this.HasField(field))
            {
                this.Fields.Add(new DataField(field, this.TableAlias));
            }
        }

        /// <summary>
        /// The duplicate check uses the field name and not fieldAlias. Two fields with the same
        /// alias are caught only later, by Validate.
        /// </summary>
        public void AddThisTableField(string field, string fieldAlias)
        {
            if (field.IsNotEmpty() && !this.HasField(field))
            {
                this.Fields.Add(new DataField(field, this.TableAlias, fieldAlias));
            }
        }

        public void AddThisTableField(string field, bool includeDisplayNameData)
        {
            this.AddThisTableField(field, field, includeDisplayNameData);
        }

        public void AddThisTableField(string field, string fieldAlias, bool includeDisplayNameData)
        {
            if (field.IsNotEmpty() && !this.HasField(field))
            {
                this.Fields.Add(new DataField(field, this.TableAlias, fieldAlias, includeDisplayNameData));
            }
        }

        public void AddThisTableField(string field, BusinessObjectFieldType type)
        {
            if (field.IsNotEmpty() && !this.HasField(field))
            {
                this.Fields.Add(new DataField(field, this.TableAlias, type));
            }
        }

        public void AddThisTableField(string field, BusinessObjectFieldType type, QueryGroupResultType resultType)
        {
            if (field.IsNotEmpty() && !this.HasField(field))
            {
                this.Fields.Add(new DataField(field, this.TableAlias, type) { ResultType = resultType });
            }
        }

        /// <summary>
        /// Skips empty entries. A null array throws.
        /// </summary>
        public void AddThisTableFields(params string[] fields)
        {
            foreach (var field in fields)
            {
                if (field.IsNotEmpty())
                {
                    this.AddThisTableField(field);
                }
            }
        }

        public void AddThisTableGroupBy(string fieldName)
        {
            this.AddThisTableGroupBy(fieldName, fieldName);
        }

        /// <summary>
        /// An empty field name is ignored. A group is a duplicate only when table alias, field
        /// name, format and alias all match, with exact case. Adding any group makes the query a
        /// group-by query, which turns off paging and makes AggregateAlias required.
        /// </summary>
        public void AddThisTableGroupBy(string fieldName, string fieldAlias, GroupByFieldFormat fieldFormat)
        {
            if (fieldName.IsEmpty()) return;
            if (this.Groups == null)
            {
                this.Groups = new List<GroupBy>();
            }
            if (this.Groups.Exists(x => x.TableAlias == this.TableAlias && x.FieldName == fieldName && x.FieldFormat == fieldFormat && x.FieldAlias == fieldAlias)) return;
            this.Groups.Add(new GroupBy(fieldName, fieldAlias, this.TableAlias, fieldFormat));
        }

        public void AddThisTableGroupBy(string fieldName, string fieldAlias)
        {
            this.AddThisTableGroupBy(fieldName, fieldAlias, GroupByFieldFormat.Unknown);
        }

        /// <summary>
        /// Duplicate check is on field name and table alias, ignoring case. The alias and sort
        /// order of a second call are ignored, so the first order for a column stays.
        /// </summary>
        public void AddThisTableOrder(string fieldName, string fieldAlias, SortOrder sortOrder)
        {
            if (this.Orders.Any(x => x.FieldName.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) &&
                x.TableAlias.Equals(this.TableAlias, StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            this.Orders.Add(new OrderBy(fieldName, sortOrder, this.TableAlias, fieldAlias));
        }

        public void AddThisTableOrder(string fieldName, SortOrder sortOrder = SortOrder.Ascending)
        {
            // An empty fieldAlias means no separate alias. ValidateOrderBySqlInjection then checks
            // that empty alias, because it differs from the field name.
            this.AddThisTableOrder(fieldName, "", sortOrder);
        }

        #endregion

        #region Filter related methods

        /// <summary>
        /// Conditions are added to the root filter and tied to this query's alias. The root filter
        /// is created as And if it is null.
        /// </summary>
        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, value, uiText);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, object[] values, string uiText = null)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values, uiText);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, Guid[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, int[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, decimal[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, string[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }
        
        //Add Condition with Value field comparison 1st table
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, string rightValueTableAlias, string rightValueField)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);
            
            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, rightValueTableAlias, rightValueField);
        }

        #endregion

        #region Rest of methods

        /// <summary>
        /// Same alias-based reuse as AddThisTableRelationship, but the left side is the given
        /// alias. That allows joins chained from other joined tables.
        /// </summary>
        public DataRelationship AddRelatedTableRelationship(string rightTableName, string rightTableFieldName, string leftTableAlias, string leftTableFieldName, JoinOperator joinType, string rightTableAlias, bool oneToMany = false)
        {
            var r = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(rightTableAlias, StringComparison.OrdinalIgnoreCase));
            if (r != null) return r;

            r = new DataRelationship(rightTableName, rightTableFieldName, leftTableAlias, leftTableFieldName, joinType, rightTableAlias, oneToMany);
            this.Relationships.Add(r);

            return r;
        }

        /// <summary>
        /// Unlike the other relationship helpers, this one does not check for duplicates. Calling
        /// it twice with the same alias adds two joins under one name. closeAfterJoin changes
        /// nothing, as in AddThisTableRelationship.
        /// </summary>
        public DataRelationship AddFilteredRelationship(string rightTableName, string rightTableAlias, string rightTableFieldName, JoinOperator joinType, object value, bool oneToMany = false, bool closeAfterJoin = false)
        {
            var r = new DataRelationship(rightTableName, rightTableAlias, rightTableFieldName, joinType, value, oneToMany);
            this.Relationships.Add(r);

            return r;
        }

        public void AddRelatedTableField(string tableAlias, string field)
        {
            this.AddRelatedTableField(tableAlias, field, field);
        }

        public void AddRelatedTableField(string tableAlias, string field, string fieldAlias)
        {
            this.AddRelatedTableField(tableAlias, field, fieldAlias, BusinessObjectFieldType.None);
        }

        /// <summary>
        /// For related-table fields the duplicate check is on fieldAlias. A related column named
        /// like a main-table column must be given a distinct alias, or it is silently dropped.
        /// </summary>
        public void AddRelatedTableField(string tableAlias, string field, string fieldAlias, BusinessObjectFieldType type)
        {
            if (field.IsNotEmpty() && !this.HasField(fieldAlias))
            {
                this.Fields.Add(new DataField(field, tableAlias, fieldAlias, type));
            }
        }

        public void AddRelatedTableField(string tableAlias, string field, string fieldAlias, BusinessObjectFieldType type, QueryGroupResultType resultType)
        {
            if (field.IsNotEmpty() && !this.HasField(fieldAlias))
            {
                this.Fields.Add(new DataField(field, tableAlias, fieldAlias, type) { ResultType = resultType });
            }
        }

        public void AddRelatedTableField(string tableAlias, string field, bool includeDisplayNameData)
        {
            this.AddRelatedTableField(tableAlias, field, field, includeDisplayNameData);
        }

        public void AddRelatedTableField(string tableAlias, string field, string fieldAlias, bool includeDisplayNameData)
        {
            this.AddRelatedTableField(tableAlias, field, fieldAlias, BusinessObjectFieldType.None, includeDisplayNameData);
        }

        public void AddRelatedTableField(string tableAlias, string field, string fieldAlias, BusinessObjectFieldType type, bool includeDisplayNameData)
        {
            if (field.IsNotEmpty() && !this.HasField(fieldAlias))
            {
                this.Fields.Add(new DataField(field, tableAlias, fieldAlias, type, includeDisplayNameData));
            }
        }

        /// <summary>
        /// Unlike the other related-table helpers, the duplicate check here is on the field name,
        /// which doubles as the alias.
        /// </summary>
        public void AddRelatedTableFields(string tableAlias, params string[] fields)
        {
            foreach (var field in fields)
            {
                if (field.IsNotEmpty() && !this.HasField(field))
                {
                    this.Fields.Add(new DataField(field, tableAlias));
                }
            }
        }

        public void AddRelatedTableOrder(string fieldName, SortOrder sortOrder, string tableAlias)
        {
            this.AddRelatedTableOrder(fieldName, sortOrder, tableAlias, "");
        }

        public void AddRelatedTableOrder(string fieldName, SortOrder sortOrder, string tableAlias, string fieldAlias)
        {
            if (this.Orders.Any(x => x.FieldName.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)
                && x.TableAlias.Equals(tableAlias, StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            this.Orders.Add(new OrderBy(fieldName, sortOrder, tableAlias, fieldAlias));
        }

        public void AddRelatedTableGroupBy(string fieldName, string tableAlias)
        {
            this.AddRelatedTableGroupBy(fieldName, fieldName, tableAlias, GroupByFieldFormat.Unknown);
        }

        public void AddRelatedTableGroupBy(string fieldName, string fieldAlias, string tableAlias)
        {
            this.AddRelatedTableGroupBy(fieldName, fieldAlias, tableAlias, GroupByFieldFormat.Unknown);
        }

        /// <summary>
        /// This creates the Groups list even when fieldName is empty and nothing is added. The
        /// main-table overload does not.
        /// </summary>
        public void AddRelatedTableGroupBy(string fieldName, string fieldAlias, string tableAlias, GroupByFieldFormat fieldFormat)
        {
            if (this.Groups == null)
            {
                this.Groups = new List<GroupBy>();
            }

            if (fieldName.IsEmpty()) return;
            if (this.Groups.Exists(x => x.TableAlias == tableAlias && x.FieldName == fieldName && x.FieldFormat == fieldFormat && x.FieldAlias == fieldAlias)) return;
            this.Groups.Add(new GroupBy(fieldName, fieldAlias, tableAlias, fieldFormat));
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, value, uiText);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, object[] values, string uiText = null)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values, uiText);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, Guid[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, int[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, decimal[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, string[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Returns an existing field when the table alias and field name match, ignoring case, or
        /// when only the alias matches. A new field is added only when neither matches. The
        /// returned field may therefore sit on another table than the one requested.
        /// </summary>
        public DataField AddField(string tableAlias, string field, string fieldAlias)
        {
            // If a field exis with same table alias and field name
            // let's return that DataField
            var f = this.Fields
                .FirstOrDefault(x => x.TableAlias.Equals(tableAlias, StringComparison.OrdinalIgnoreCase)
                && x.Name.Equals(field, StringComparison.OrdinalIgnoreCase));

            if (f != null)
                return f;

            // If a field already exist with same field alias
            // let's return that DataField as well
            f = this.Fields.FirstOrDefault(x => x.FieldAlias.Equals(fieldAlias, StringComparison.OrdinalIgnoreCase));
            if (f != null)
                return f;

            // If a field already doesn't exist then lets add it and return it.
            f = new DataField(field, tableAlias, fieldAlias);
            this.Fields.Add(f);

            return f;
        }

        /// <summary>
        /// Deep copy by XML round trip. Anything marked XmlIgnore or internal is lost on the copy.
        /// That includes UserId, TimeZoneInfo, the server security flags, DataViewId, ValidateNames
        /// and the portal ids. The copy also goes through the alias defaulting in Deserialize.
        /// Returns null when serialization yields an empty string.
        /// </summary>
        public DataQuery Clone()
        {
            var query = this.Serialize();
            if (!string.IsNullOrEmpty(query))
            {
                return DataQuery.Deserialize(query);
            }

            return null;
        }

        /// <summary>
        /// Matches rows whose start/end range overlaps the given range. An empty end means
        /// open-ended. The conditions go into a new Or filter under the given filter, and that Or
        /// filter is returned.
        /// </summary>
        public DataFilter AppendOverlappingValueFilter<T>(DataFilter filter, string tableAlias, T startValue, T endValue, string startValueAttributeName, string endValueAttributeName)
        {
            return this.AppendOverlappingValueFilter(filter, tableAlias, startValue, endValue, startValueAttributeName, endValueAttributeName, false);
        }

        public DataFilter AppendOverlappingValueFilter<T>(DataFilter filter, string tableAlias, T startValue, T endValue, string startValueAttributeName, string endValueAttributeName, bool excludeSameValueCheck)
        {
            var orFilter = filter.AddFilter(LogicalOperator.Or);

            // With no start value the Or filter is left empty and returned as is. What an empty Or
            // filter means is up to the SQL builder.
            if (startValue == null)
            {
                return orFilter;
            }

            // The first branch matches rows that start on or before startValue and are still open
            // at startValue. Either the row has no end, or its end is on or after startValue.
            var startDateFilter = orFilter.AddFilter(LogicalOperator.And);

            // excludeSameValueCheck turns the inclusive comparisons into strict ones. Ranges that
            // only touch at one boundary value then do not count as overlapping.
            startDateFilter.AddCondition(tableAlias, startValueAttributeName, excludeSameValueCheck ? ConditionOperatorType.NotEqualLessThan : ConditionOperatorType.LessThanEqual, startValue);

            var endDateOrFilter = startDateFilter.AddFilter(LogicalOperator.Or);
            endDateOrFilter.AddCondition(tableAlias, endValueAttributeName, ConditionOperatorType.IsNull);
            endDateOrFilter.AddCondition(tableAlias, endValueAttributeName, excludeSameValueCheck ? ConditionOperatorType.NotEqualGreaterThan : ConditionOperatorType.GreaterThanEqual, startValue);

            // The second branch matches rows that start on or after startValue. With an end value,
            // they must start by endValue, or have an end that is on or before endValue.
            var endDateFilter = orFilter.AddFilter(LogicalOperator.And);
            endDateFilter.AddCondition(tableAlias, startValueAttributeName, excludeSameValueCheck ? ConditionOperatorType.NotEqualGreaterThan : ConditionOperatorType.GreaterThanEqual, startValue);

            if (endValue != null)
            {
                var orFilterEndDate = endDateFilter.AddFilter(LogicalOperator.Or);
                orFilterEndDate.AddCondition(tableAlias, startValueAttributeName, excludeSameValueCheck ? ConditionOperatorType.NotEqualLessThan : ConditionOperatorType.LessThanEqual, endValue);
                var endDateNotNullFilter = orFilterEndDate.AddFilter(LogicalOperator.And);
                endDateNotNullFilter.AddCondition(tableAlias, endValueAttributeName, ConditionOperatorType.IsNotNull);
                endDateNotNullFilter.AddCondition(tableAlias, endValueAttributeName, excludeSameValueCheck ? ConditionOperatorType.NotEqualLessThan : ConditionOperatorType.LessThanEqual, endValue);
            }
            else
            {
                // With no end value, an extra branch matches every open-ended row. The second
                // branch above is left with only the start condition.
                var endDateFilterNoEndValue = orFilter.AddFilter(LogicalOperator.And);
                endDateFilterNoEndValue.AddCondition(tableAlias, endValueAttributeName, ConditionOperatorType.IsNull);
            }

            return orFilter;
        }

        /// <summary>
        /// Overlap test between two tables' start/end columns. table holds the existing ranges and
        /// tableNew the candidate ranges, and a null end means open-ended. The six Or branches
        /// cover each null/non-null end combination.
        /// </summary>
        public void AppendOverlappingTableFieldsFilter(DataFilter filter,
            string tableNew, string startDateNew, string endDateNew,
            string table, string startDate, string endDate,
            bool excludeSameValueCheck)
        {
            var orFilter = filter.AddFilter(LogicalOperator.Or);

            //Both dates IsNULL
            var bothDateNull = orFilter.AddFilter(LogicalOperator.And);
            bothDateNull.AddCondition(table, endDate, ConditionOperatorType.IsNull);
            bothDateNull.AddCondition(tableNew, endDateNew, ConditionOperatorType.IsNull);

            //endDate is null and tableNew.startDate >= table.startDate
            var endDateNullNewBeforeStart = orFilter.AddFilter(LogicalOperator.And);
            endDateNullNewBeforeStart.AddCondition(table, endDate, ConditionOperatorType.IsNull);
            endDateNullNewBeforeStart.AddCondition(tableNew, startDateNew, excludeSameValueCheck ? ConditionOperatorType.NotEqualGreaterThan : ConditionOperatorType.GreaterThanEqual, table, startDate);

            //endDate is null and new end date is not null then tableNew.endDate >= table.startDate
            var endDateNotNullNewEndNull = orFilter.AddFilter(LogicalOperator.And);
            endDateNotNullNewEndNull.AddCondition(table, endDate, ConditionOperatorType.IsNull);
            endDateNotNullNewEndNull.AddCondition(tableNew, endDateNew, ConditionOperatorType.IsNotNull);
            endDateNotNullNewEndNull.AddCondition(tableNew, endDateNew, excludeSameValueCheck ? ConditionOperatorType.NotEqualGreaterThan : ConditionOperatorType.GreaterThanEqual, table, startDate);

            //endDate is not null and new end date is null then table.endDate >= tableNew.startDate
            var endDateTwoEndsWithinRange = orFilter.AddFilter(LogicalOperator.And);
            endDateTwoEndsWithinRange.AddCondition(table, endDate, ConditionOperatorType.IsNotNull);
            endDateTwoEndsWithinRange.AddCondition(tableNew, endDateNew, ConditionOperatorType.IsNull);
            endDateTwoEndsWithinRange.AddCondition(table, endDate, excludeSameValueCheck ? ConditionOperatorType.NotEqualGreaterThan : ConditionOperatorType.GreaterThanEqual, tableNew, startDateNew);

            //endDate is not null then tableNew.startDate lies between table.startDate and table.endDate
            var endDateNotnullNewStartDateInRange = orFilter.AddFilter(LogicalOperator.And);
            endDateNotnullNewStartDateInRange.AddCondition(table, endDate, ConditionOperatorType.IsNotNull);
            // The lower bound of this branch stays inclusive even when excludeSameValueCheck is
            // set. Only the upper bound becomes strict.
            endDateNotnullNewStartDateInRange.AddCondition(tableNew, startDateNew, ConditionOperatorType.GreaterThanEqual, table, startDate);
            endDateNotnullNewStartDateInRange.AddCondition(tableNew, startDateNew, excludeSameValueCheck ? ConditionOperatorType.NotEqualLessThan : ConditionOperatorType.LessThanEqual, table, endDate);

            //Both end dates are not null, tableNew.startDate <= table.startDate and tableNew.endDate >= table.startDate
            var bothEndDatesWithinRange = orFilter.AddFilter(LogicalOperator.And);
            bothEndDatesWithinRange.AddCondition(table, endDate, ConditionOperatorType.IsNotNull);
            bothEndDatesWithinRange.AddCondition(tableNew, endDateNew, ConditionOperatorType.IsNotNull);
            // This start comparison is always inclusive, whatever excludeSameValueCheck is.
            bothEndDatesWithinRange.AddCondition(tableNew, startDateNew, ConditionOperatorType.LessThanEqual, table, startDate);
            bothEndDatesWithinRange.AddCondition(tableNew, endDateNew, excludeSameValueCheck ? ConditionOperatorType.NotEqualGreaterThan : ConditionOperatorType.GreaterThanEqual, table, startDate);
        }

        /// <summary>
        /// Adds a condition compared with a named SQL parameter of the given type, not with a
        /// literal value.
        /// </summary>
        public void AddConditionParameter(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, string parameterName, SqlDbType dataType)
        {
            if (this.Filter == null)
                this.Filter = new DataFilter(LogicalOperator.And);

            this.Filter.AddConditionParameter(tableAlias, fieldName, conditionOperator, parameterName, dataType);
        }

        #endregion

        public DataQuery AddUnionQuery()
        {
            return this.AddUnionQuery(LogicalOperator.Or);
        }

        /// <summary>
        /// Creates a union sub-query on the same table under the fixed alias "union_tbl". It copies
        /// the primary key and the user context into the sub-query and marks the parent as a union
        /// query. The logical operator becomes the sub-query's root filter type. The parameterless
        /// overload uses Or.
        /// </summary>
        public DataQuery AddUnionQuery(LogicalOperator logicalOperator)
        {
            if (this.UnionQueries == null) this.UnionQueries = new List<DataQuery>();

            // IsSubQuery is true, so AppendSecurity returns false for this sub-query and Validate
            // skips LoadOrderBy for it. The TableName-only constructor also adds no fields, so
            // FixUnionQueries must add the primary key later.
            var query = new DataQuery(this.TableName)
            {
                PrimaryKeyName = this.PrimaryKeyName,
                TableAlias = "union_tbl",
                Filter = new DataFilter(logicalOperator),
                IsSubQuery = true,
                UserId = this.UserId,
                UserBusinessUnitId = this.UserBusinessUnitId,
                UserTeamId = this.UserTeamId,
                TimeZoneInfo = this.TimeZoneInfo
            };

            this.UnionQueries.Add(query);
            this.IsUnionQuery = true;

            return query;
        }

        internal List<FieldTableAlias> GetQueryFields()
        {
            return this.Fields.Select(x => new FieldTableAlias()
            {
                TableAlias = x.TableAlias,
                FieldAlias = x.FieldAlias,
                FieldName = x.Name,
                BusinessObjectName = this.GetTableName(x.TableAlias)

            }).ToList();
        }

        internal NameValueDictionary<BusinessObjectFieldType> GetFieldTypes()
        {
            // GetFieldsInfo is called twice, but the second call returns the cached dictionary, so
            // both calls refer to the same object.
            NameValueDictionary<BusinessObjectFieldType> output = new NameValueDictionary<BusinessObjectFieldType>(this.GetFieldsInfo().Count);
            this.GetFieldsInfo().ForEach(x => output.Add(x.Key, x.Value.FieldType));

            return output;
        }

        /// <summary>
        /// Returns the table name for an alias in lower case when the alias is empty or is the main
        /// alias. Returns an empty string when there are no relationships. Returns null when no
        /// relationship matches. The DataField overload below instead keeps the original case and
        /// returns empty when nothing matches.
        /// </summary>
        private string GetTableName(string tableAlias)
        {
            if (tableAlias.IsEmpty()) return this.TableName.ToLower();
            if (tableAlias.Equals(this.TableAlias, StringComparison.OrdinalIgnoreCase)) return this.TableName.ToLower();
            if (this.Relationships == null) return string.Empty;

            return this.Relationships
                .Where(x => x.RightTableAlias.Equals(tableAlias, StringComparison.OrdinalIgnoreCase))
                .Select(x => x.RightTableName)
                .FirstOrDefault();
        }

        /// <summary>
        /// Switching on FilterStaffRelatedRecords also makes AppendSecurity true for a top-level
        /// query. The alias and field say which column holds the system user id.
        /// </summary>
        public void RestrictStaffRelatedRecords(string tableAlias, string systemUserIdFieldName)
        {
            this.FilterStaffRelatedRecords = true;
            this.StaffTableAlias = tableAlias;
            this.StaffIdField = systemUserIdFieldName;
        }

        /// <summary>
        /// Matches on FieldAlias only, ignoring case, across all tables.
        /// </summary>
        internal bool HasField(string fieldAlias)
        {
            return this.Fields.Any(x => x.FieldAlias.Equals(fieldAlias, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Also requires a non-empty table alias that matches, ignoring case.
        /// </summary>
        internal bool HasField(string fieldAlias, string tableAlias)
        {
            return this.Fields.Any(x => x.FieldAlias.Equals(fieldAlias, StringComparison.InvariantCultureIgnoreCase) && x.TableAlias.IsNotEmpty() && x.TableAlias.Equals(tableAlias, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Checks the required names and throws through ParameterHandler on the first problem. It
        /// also changes the query: duplicate field aliases are removed, and outside sub-queries and
        /// cache queries a default primary-key order may be added.
        /// </summary>
        internal void Validate()
        {
            ParameterHandler.ThrowIfEmpty(this.TableAlias, "TableAlias", "DataQuery");
            ParameterHandler.ThrowIfEmpty(this.TableName, "TableName", "DataQuery");

            if (this.RecordsPerPage > 0)
            {
                ParameterHandler.ThrowIfEmpty(this.PrimaryKeyName, "PrimaryKeyName", "DataQuery");
            }

            if (this.Groups != null)
            {
                foreach (var group in this.Groups)
                {
                    ParameterHandler.ThrowIfEmpty(group.TableAlias, "GroupBy.TableAlias", "DataQuery");
                    ParameterHandler.ThrowIfEmpty(group.FieldName, "GroupBy.FieldName", "DataQuery");
                }
            }

            foreach (var field in this.Fields)
            {
                ParameterHandler.ThrowIfEmpty(field.TableAlias, "Field.TableAlias", "DataQuery");
                ParameterHandler.ThrowIfEmpty(field.Name, "Field.Name", "DataQuery");
            }

            // Removes fields that share a FieldAlias, ignoring case, and keeps the first. For
            // example, "name" on table a followed by "NAME" on table b leaves only the field on
            // table a. This runs after the per-field checks, so a later duplicate with an empty
            // Name still throws.
            var tempFields = new List<DataField>();

            foreach (var field in this.Fields)
            {
                if (!tempFields.Any(x => x.FieldAlias.Equals(field.FieldAlias, StringComparison.OrdinalIgnoreCase)))
                {
                    tempFields.Add(field);
                }
            }

            // Fields is replaced with a new list. Any reference a caller kept to the old list no
            // longer sees the query's fields.
            this.Fields = tempFields;

            if (this.Orders != null)
            {
                foreach (var order in this.Orders)
                {
                    // Null entries in Orders are skipped here. LoadOrderBy and
                    // ValidateOrderBySqlInjection still read every order's members.
                    if (order != null)
                    {
                        ParameterHandler.ThrowIfEmpty(order.TableAlias, "OrderBy.TableAlias", "DataQuery");
                    }
                }
            }

            if (this.Relationships != null)
            {
                foreach (var relation in this.Relationships)
                {
                    relation.Validate();
                }
            }

            // A grouped query must name its aggregate column. LoadGroupByFieldsInfo later adds
            // that alias as an Integer field.
            if (this.IsGroupByQuery)
            {
                ParameterHandler.ThrowIfEmpty(this.AggregateAlias, "GroupBy.AggregateAlias", "DataQuery");
            }

            if (this.Filter != null)
            {
                this.Filter.Validate();
            }

            // A query with no fields is accepted only when it is grouped. ThrowIfNotPositive is
            // called with 0 here, so it always throws.
            if (this.Fields.Count == 0 && !this.IsGroupByQuery)
            {
                ParameterHandler.ThrowIfNotPositive(this.Fields.Count, "Fields", "DataQuery");
            }

            // A max or min query must select exactly one field. The bounds are 1 to 1.
            if (this.MaxMode || this.MinMode)
            {
                ParameterHandler.ThrowIfNotBetween(this.Fields.Count, "Fields", "DataQuery", 1, 1);
            }

            // Default ordering is applied only to top-level, non-cache queries.
            if (this.IsSubQuery == false && this.IsCacheQuery == false)
            {
                this.LoadOrderBy();
            }
        }

        /// <summary>
        /// When the query has no orders and has a PrimaryKeyName, adds an ascending sort on the
        /// primary key of the main table. Paging and chart queries are left without it. Because
        /// Orders must already be empty, the duplicate check on the same line can never find a
        /// match.
        /// </summary>
        internal void LoadOrderBy()
        {
            if (this.Orders.Count == 0 && this.PrimaryKeyName.IsNotEmpty()
                && !this.IsPagingQuery && !this.IsChartQuery
                && !this.Orders.Any(x => x.TableAlias.Equals(this.TableAlias, StringComparison.InvariantCultureIgnoreCase) && x.FieldName.Equals(this.PrimaryKeyName, StringComparison.InvariantCultureIgnoreCase)))
            {
                this.Orders.Add(new OrderBy(this.PrimaryKeyName, SortOrder.Ascending, this.TableAlias, ""));
            }
        }

        FieldInfoDictionary _FieldsInfo;

        /// <summary>
        /// The field info is built once and cached, and is not reset when Fields, Groups or
        /// Relationships change later. It should be built only after the query is final, for
        /// example after Validate removes duplicates.
        /// </summary>
        internal FieldInfoDictionary GetFieldsInfo()
        {
            if (_FieldsInfo != null) return _FieldsInfo;

            _FieldsInfo = new FieldInfoDictionary();

            this.LoadFieldsInfo(_FieldsInfo);
            this.LoadGroupByFieldsInfo(_FieldsInfo);

            return _FieldsInfo;
        }

        /// <summary>
        /// Maps each field alias, in lower case, to its table and field names. The table name comes
        /// from the main table or from the first relationship with a matching RightTableAlias, and
        /// is empty when neither matches. An alias already in the dictionary is skipped, so the
        /// first field wins.
        /// </summary>
        private void LoadFieldsInfo(FieldInfoDictionary dictionary)
        {
            if (this.Fields == null || this.Fields.Count == 0) return;

            foreach (var field in this.Fields)
            {
                // The check uses the original case while keys are stored in lower case. Unless
                // FieldInfoDictionary ignores case, two fields whose aliases differ only in case
                // would both reach Add.
                if (!dictionary.ContainsKey(field.FieldAlias))
                {
                    string tableName = string.Empty;
                    if (this.TableAlias.Equals(field.TableAlias, StringComparison.InvariantCultureIgnoreCase))
                    {
                        tableName = this.TableName;
                    }
                    else
                    {
                        // Relationships is not null-checked on this path. Every constructor except
                        // the parameterless one creates it.
                        var r = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(field.TableAlias, StringComparison.InvariantCultureIgnoreCase));
                        if (r != null)
                        {
                            tableName = r.RightTableName;
                        }
                    }

                    dictionary.Add(field.FieldAlias.ToLower(), new FieldInfo()
                    {
                        FieldAlias = field.FieldAlias,
                        TableAlias = field.TableAlias,
                        FieldName = field.Name,
                        TableName = tableName,
                        FieldType = field.FieldType
                    });
                }
            }
        }

        /// <summary>
        /// Adds grouped columns that are not already selected fields. It then adds the aggregate
        /// column under AggregateAlias, typed as Integer and tied to the main table.
        /// </summary>
        private void LoadGroupByFieldsInfo(FieldInfoDictionary dictionary)
        {
            if (this.Groups == null || !this.Groups.Any()) return;

            foreach (var field in this.Groups)
            {
                if (!dictionary.ContainsKey(field.FieldAlias))
                {
                    string tableName = string.Empty;
                    if (this.TableAlias.Equals(field.TableAlias, StringComparison.InvariantCultureIgnoreCase))
                    {
                        tableName = this.TableName;
                    }
                    else
                    {
                        var r = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(field.TableAlias, StringComparison.InvariantCultureIgnoreCase));
                        if (r != null)
                        {
                            tableName = r.RightTableName;
                        }
                    }

                    dictionary.Add(field.FieldAlias.ToLower(), new FieldInfo()
                    {
                        FieldAlias = field.FieldAlias,
                        TableAlias = field.TableAlias,
                        FieldName = field.FieldName,
                        TableName = tableName,
                        FieldType = field.FieldType
                    });
                }
            }

            // The aggregate column is always typed Integer, whatever aggregate the server runs.
            if (this.AggregateAlias.IsNotEmpty() && !dictionary.ContainsKey(this.AggregateAlias))
            {
                dictionary.Add(this.AggregateAlias.ToLower(), new FieldInfo()
                {
                    FieldAlias = this.AggregateAlias,
                    TableAlias = this.TableAlias,
                    FieldName = this.AggregateAlias,
                    TableName = this.TableName,
                    FieldType = BusinessObjectFieldType.Integer
                });
            }
        }

        /// <summary>
        /// Returns an empty string when the field's alias matches neither the main table nor any
        /// relationship.
        /// </summary>
        internal string GetTableName(DataField field)
        {
            string tableName = string.Empty;
            if (this.TableAlias.Equals(field.TableAlias, StringComparison.InvariantCultureIgnoreCase))
            {
                tableName = this.TableName;
            }
            else
            {
                var r = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(field.TableAlias, StringComparison.InvariantCultureIgnoreCase));
                if (r != null)
                {
                    tableName = r.RightTableName;
                }
            }
            return tableName;
        }

        /// <summary>
        /// Maps each relationship's right alias, in lower case, to its table name, also in lower
        /// case. The first relationship wins for a repeated alias.
        /// </summary>
        internal NameValueDictionary<string> GetRelatedTables()
        {
            NameValueDictionary<string> output = new NameValueDictionary<string>();
            if (this.Relationships == null || this.Relationships.Count == 0) return output;

            this.Relationships.ForEach(x =>
            {
                // The check uses the original case, but keys are stored in lower case. Two aliases
                // that differ only in case both reach Add.
                if (!output.ContainsKey(x.RightTableAlias))
                {
                    output.Add(x.RightTableAlias.ToLower(), x.RightTableName.ToLower());
                }
            });

            return output;
        }

        /// <summary>
        /// Use this method carefully.
        /// It will use one to one relation ship to a related table and will assume fields will be same and 'CodeSchemaName'(We should reconsider using this)
        /// </summary>
        /// <param name="businessObjectName"></param>
        /// <param name="primaryKeyFieldName"></param>
        /// <param name="fieldName"></param>
        /// <param name="relatedTableAliasName">If this is not empty it is assumed that this new added table will need this alias when relating. For example: 'registration_locationid'</param>
        /// <returns></returns>
        internal DataRelationship AddRelationship(string businessObjectName, string primaryKeyFieldName, string fieldName, JoinOperator joinOperator = JoinOperator.LeftJoin, string relatedTableAliasName = "")
        {
            string relationTableAlias = $"{fieldName}_{businessObjectName}";

            if (relatedTableAliasName.IsNotEmpty())
            {
                // For example, relatedTableAliasName "registration_locationid", fieldName
                // "ownerid" and businessObjectName "team" give
                // "registration_locationid_ownerid_team".
                relationTableAlias = $"{relatedTableAliasName}_{fieldName}_{businessObjectName}";

                // NOTE: this is due to column name restrictions inside of paging tables. reduce duplicates. change the relation table alias instead.
                if (relationTableAlias.Length > 128)
                    relationTableAlias = $"{relatedTableAliasName}_{fieldName}";

                return this.AddRelatedTableRelationship(businessObjectName, primaryKeyFieldName, relatedTableAliasName, fieldName, joinOperator, relationTableAlias);
            }

            return this.AddThisTableRelationship(businessObjectName, primaryKeyFieldName, fieldName, joinOperator, relationTableAlias);
        }

        /// <summary>
        /// Makes each union sub-query select only its primary key, then drops sub-queries that have
        /// no filters and no conditions. Returns true only if at least one filtered sub-query is
        /// left.
        /// </summary>
        internal bool FixUnionQueries()
        {
            if (!this.IsUnionQuery || this.UnionQueries == null || this.UnionQueries.Count == 0) return false;

            foreach (var q in this.UnionQueries)
            {
                // Any fields the caller added to a union sub-query are thrown away here. The union
                // result is keyed by PrimaryKeyName alone, so it must be set on the parent before
                // AddUnionQuery copies it.
                q.Fields?.Clear();
                q.AddThisTableField(q.PrimaryKeyName);
            }

            // A sub-query with neither nested filters nor conditions is removed. When Filter,
            // Filters or Conditions is null, the comparison with 0 is false, so such a sub-query
            // is kept.
            this.UnionQueries.RemoveAll(x => x.Filter?.Filters?.Count == 0 && x.Filter?.Conditions?.Count == 0);

            return this.UnionQueries.Count > 0;
        }

        /// <summary>
        /// Makes sure the root filter is And. A root Or filter is pushed down as the only child of
        /// a new And root. This keeps the caller's conditions grouped together when further And
        /// conditions are added at the root.
        /// </summary>
        internal void FixFirstFilter()
        {
            // JoinOperator should be And by default.
            if (this.Filter == null) this.Filter = new DataFilter(LogicalOperator.And);

            // If the first filter type is not And
            // Lets create a top filter to make it And
            // First filter is by default "And"
            if (this.Filter.FilterType == LogicalOperator.Or)
            {
                // The old root is kept intact, with its conditions and child filters, and is only
                // moved one level down. Nothing is copied.
                var newFilter = this.Filter;
                this.Filter = new DataFilter(LogicalOperator.And);
                this.Filter.Filters.Add(newFilter);
            }
        }

        /// <summary>
        /// These sort fields will be added as column name. Column names can not contain any symbols.
        /// Lets throw exception if we find any prohibited symbols.
        /// </summary>
        internal void ValidateOrderBySqlInjection()
        {
            if (this.Orders == null) return;

            foreach (var order in this.Orders)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(order.TableAlias, "Sort By Table Alias", "Data Query");
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(order.FieldName, "Sort By Field Name", "Data Query");

                if (order.FieldName.IsEmpty() || !order.FieldName.Equals(order.FieldAlias, StringComparison.OrdinalIgnoreCase))
                {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(order.FieldAlias, "Sort By Field Alias", "Data Query");
                }
            }
        }

        /// <summary>
        /// XML form of the query. XmlIgnore members, including the security flags and user context,
        /// are not sent.
        /// </summary>
        public string Serialize()
        {
            return Serializer.Serialize(this, true);
        }

        /// <summary>
        /// Rebuilds a query from XML and fills in every alias the sender left out. TableAlias falls
        /// back to TableName. Field, condition, order and group aliases fall back to the query's
        /// TableAlias. FieldAlias falls back to the field name, and a relationship's
        /// RightTableAlias falls back to its RightTableName. A client may therefore send only names
        /// and still pass Validate, which throws on an empty TableAlias.
        /// </summary>
        public static DataQuery Deserialize(string queryXml)
        {
            DataQuery output = Serializer.Deserialize<DataQuery>(queryXml);
            // This must run before the loops below, because they copy output.TableAlias into
            // fields, conditions, orders and groups.
            if (output.TableAlias.IsEmpty()) output.TableAlias = output.TableName;

            // There is no null check on Fields here. The loop relies on the deserializer always
            // giving a list, even when ShouldSerializeFields left the element out.
            foreach (var field in output.Fields)
            {
                if (field.TableAlias.IsEmpty()) field.TableAlias = output.TableAlias;
                if (field.FieldAlias.IsEmpty()) field.FieldAlias = field.Name;
            }

            if (output.Relationships != null)
            {
                output.Relationships.ForEach(x =>
                {
                    x.RightTableAlias = x.RightTableAlias.IsEmpty() ? x.RightTableName : x.RightTableAlias;
                });
            }

            if (output.Filter != null && output.Filter.Conditions != null)
            {
                output.Filter.Conditions.ForEach(x => x.TableAlias = x.TableAlias.IsEmpty() ? output.TableAlias : x.TableAlias);
            }

            // Only the root filter's own conditions are set above. Nested filters get the same
            // default through DeserializeFilter, at any depth.
            if (output.Filter != null && output.Filter.Filters != null)
            {
                DataQuery.DeserializeFilter(output.Filter, output.TableAlias);
            }

            if (output.Orders != null)
            {
                output.Orders.ForEach(x => x.TableAlias = x.TableAlias.IsEmpty() ? output.TableAlias : x.TableAlias);
            }

            if (output.Groups != null)
            {
                output.Groups.ForEach(x => x.TableAlias = x.TableAlias.IsEmpty() ? output.TableAlias : x.TableAlias);
            }

            return output;
        }

        /// <summary>
        /// Recursively gives every condition in the child filters the query's table alias when it
        /// has none. The root filter's conditions are not touched here; Deserialize handles them.
        /// </summary>
        static void DeserializeFilter(DataFilter dataFilter, string tableAlias)
        {
            if (dataFilter == null || dataFilter.Filters == null) return;

            foreach (var filter in dataFilter.Filters)
            {
                if (filter.Filters != null)
                {
                    DataQuery.DeserializeFilter(filter, tableAlias);
                }

                // Child filters are walked before their own conditions are filled. Since neither
                // step reads the other's result, the order has no effect.
                filter.Conditions.ForEach(x => x.TableAlias = x.TableAlias.IsEmpty() ? tableAlias : x.TableAlias);
            }
        }

        #region Serlialization Properties. These should be false by default.

        /// <summary>
        /// Booleans are written only when true and paging values only when positive. After
        /// deserialization, false and 0 are the defaults, so leaving them out does not change the
        /// query.
        /// </summary>
        public bool ShouldSerializeAllFields() => this.AllFields;

        public bool ShouldSerializeIncludeDisplayNameData() => this.IncludeDisplayNameData;

        public bool ShouldSerializeMaxMode() => this.MaxMode;

        public bool ShouldSerializeMinMode() => this.MinMode;

        public bool ShouldSerializeDistinct() => this.Distinct;

        public bool ShouldSerializeImpersonate() => this.Impersonate;

        public bool ShouldSerializeIsSubQuery() => this.IsSubQuery;

        public bool ShouldSerializeIsDataViewQuery() => this.IsDataViewQuery;

        #endregion

        #region Serialization Properties

        public bool ShouldSerializeRecordsPerPage() => this.RecordsPerPage > 0;

        public bool ShouldSerializePageNumber() => this.PageNumber > 0;

        #endregion

        #region Serialization Collections

        /// <summary>
        /// Empty collections are left out of the XML.
        /// </summary>
        public bool ShouldSerializeOrders() => this.Orders != null && this.Orders.Count > 0;

        public bool ShouldSerializeFields() => this.Fields != null && this.Fields.Count > 0;

        public bool ShouldSerializeRelationships() => this.Relationships != null && this.Relationships.Count > 0;

        public bool ShouldSerializeGroups() => this.Groups != null && this.Groups.Count > 0;

        public bool ShouldSerializeExcludeDisplayNames() => this.ExcludeDisplayNames != null && this.ExcludeDisplayNames.Count > 0;

        #endregion
        #region agregate
        /// <summary>
        /// IsUnionQuery is written only when true. The union sub-queries travel with it through
        /// their DataMember.
        /// </summary>
        public bool ShouldSerializeIsUnionQuery() => this.IsUnionQuery;

        public bool ShouldSerializeIsAggregateQuery() => this.IsAggregateQuery;

        #endregion
    }
}
