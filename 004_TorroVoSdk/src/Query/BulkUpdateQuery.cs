namespace TorroVo.Sdk.Query
{
    using TorroVo.Sdk.Enums;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Exceptions;
    using LorvoVia.Foundation.Extensions;
    using LorvoVia.Foundation.Helpers;
    using LorvoVia.Foundation.Logging;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using LorvoVia.Foundation.SystemEntities;
    using Sdk;
    using TorroVo.Sdk.Interface;

    /// <summary>
    /// Provides a base filter for dataservice queries.
    /// </summary>
    [XmlRoot]
    [DataContract]
    public class BulkUpdateQuery : IQuery
    {
        /// <summary>
        /// Field values keyed by field name. The setter below never accepts null, so once this is
        /// assigned it stays non-null, but the parameterless constructor leaves it null.
        /// </summary>
        private NameValueDictionary<object> _fieldCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkUpdateQuery" /> class.
        /// </summary>
        public BulkUpdateQuery()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BulkUpdateQuery" /> class.
        /// </summary>
        /// <param name="tableName">The name of the table to perform operations against.</param>
        /// <param name="primaryKeyName">The name of the primary key field to perform operations against.</param>
        public BulkUpdateQuery(string tableName, string primaryKeyName)
        {
            // The alias defaults to the table name, so conditions and relationships added without
            // an explicit alias refer to the main table by its own name.
            this.TableName = tableName;
            this.TableAlias = tableName;
            this.PrimaryKeyName = primaryKeyName;
            // Only this constructor creates the lists. An instance made with the parameterless
            // constructor (as serializers do) has null Relationships and FieldCollection until
            // they are assigned.
            this.Relationships = new List<DataRelationship>();
            this.FieldCollection = new NameValueDictionary<object>();
        }

        /// <summary>
        /// Field values are left out of the XML form because of XmlIgnore, so Serialize and
        /// Deserialize carry only the table, relationships and filter. The values still take part
        /// in data contract serialization.
        /// </summary>
        [XmlIgnore]
        [DataMember(Order=1)]
        public NameValueDictionary<object> FieldCollection
        {
            get { return _fieldCollection; }
            // A null assignment is ignored rather than clearing the collection. This keeps the
            // existing values, including any modified-by and modified-on entries.
            set { if (value != null) { _fieldCollection = value; } }
        }

        /// <summary>
        /// Gets or sets the name of the table to perform the operation against.
        /// </summary>
        /// <value>The name of the table.</value>
        [XmlAttribute]
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Gets or sets the alias of the table to perform the operation against.
        /// </summary>
        /// <value>The table alias.</value>
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }

        /// <summary>
        /// Gets or sets the name of the primary key for the table or entity we are performing the operation against.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string PrimaryKeyName { get; set; }

        /// <summary>
        /// This has no XmlIgnore, so it is written to XML, but only when
        /// ShouldSerializeRelationships returns true.
        /// </summary>
        [DataMember]
        public List<DataRelationship> Relationships { get; set; }

        /// <summary>
        /// Gets or sets the filter.
        /// </summary>
        [DataMember]
        public DataFilter Filter { get; set; }

        /// <summary>
        /// Gets or sets the current user's identifier making the data operation.
        /// </summary>
        [XmlIgnore]
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the current user's time zone making the data operation.
        /// </summary>
        [XmlIgnore]
        public TimeZoneInfo TimeZoneInfo { get; set; }

        /// <summary>
        /// Gets or sets the current user's business unit identifier making the data operation.
        /// </summary>
        [XmlIgnore]
        public Guid UserBusinessUnitId { get; set; }

        /// <summary>
        /// Gets or sets the current user's team identifier making the data operation.
        /// </summary>
        [XmlIgnore]
        public Guid UserTeamId { get; set; }

        /// <summary>
        /// Retrieves the WebUserProfileId for WebUserRequired AtApi service calls
        /// </summary>
        /// <value>The web user profile id.</value>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserProfileId { get; set; }

        /// <summary>
        /// Retrieves the WebUserId for WebUserRequired AtApi service calls
        /// </summary>
        /// <value>The web user id.</value>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserId { get; set; }

        /// <summary>
        /// Gets or sets the WebsiteId for this WebsiteRequired AtApi service session
        /// </summary>
        /// <value>The website identifier.</value>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebsiteId { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public Guid ParentId { get; set; }

        /// <summary>
        /// When true, SetCoreValues leaves the modified-by and modified-on fields untouched.
        /// </summary>
        internal bool IgnoreModifiedFields { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool DisableAudit { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool ReturnAffectedRecords { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserConsentPersonId { get; set; }

        /// <summary>
        /// Adds a relationship between the this table and a related table.
        /// </summary>
        /// <param name="relatedTableName">The name of the related table.</param>
        /// <param name="relatedTableFieldName">The name of the related table field to use for comparison.</param>
        /// <param name="thisTableFieldName">The name of the this table's field to use for comparison.</param>
        /// <param name="joinType">The operator to use for comparing fields between the tables.</param>
        /// <param name="relatedTableAlias">The alias of the related table.</param>
        /// <param name="oneToMany">A value indicating whether or not the relationship is one to many.</param>
        /// <returns>
        /// DataRelationship created referencing the related table.
        /// </returns>
        public DataRelationship AddThisTableRelationship(string relatedTableName, string relatedTableFieldName, string thisTableFieldName, JoinOperator joinType, string relatedTableAlias, bool oneToMany)
        {
            // Relationships are unique by right table alias, using a case-sensitive comparison. If
            // a relationship with this alias already exists, it is returned as is, even if its
            // table, fields or join type differ from the arguments.
            DataRelationship relationship = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(relatedTableAlias));

            if (relationship != null)
            {
                return relationship;
            }

            // The left side is always the main table's alias, taken when this method is called.
            // Changing TableAlias later does not update relationships that already exist.
            relationship = new DataRelationship(relatedTableName, relatedTableFieldName, this.TableAlias, thisTableFieldName, joinType, relatedTableAlias, oneToMany);
            this.Relationships.Add(relationship);
            return relationship;
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator)
        {
            // The filter is created on first use with AND, so every condition added through these
            // helpers must hold for a record to match.
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            // The condition is bound to the main table's current alias, not its table name.
            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="value">The value to test.</param>
        /// <param name="uiText">The description of the condition to show the user.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, value, uiText);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values of the filter.</param>
        /// <param name="uiText">The description of the condition to show the user.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, object[] values, string uiText = null)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values, uiText);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values of the filter.</param>
        /// <returns>The condition created.</returns>
        public Condition AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, Guid[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            return this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, int[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, decimal[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, string[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the this table.
        /// </summary>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="rightValueTableAlias">The right value table alias.</param>
        /// <param name="rightValueField">The right value field.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, string rightValueTableAlias, string rightValueField)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(this.TableAlias, fieldName, conditionOperator, rightValueTableAlias, rightValueField);
        }

        /// <summary>
        /// Adds a relationship between a related table and another table.
        /// </summary>
        /// <param name="rightTableName">The name of the related table.</param>
        /// <param name="rightTableFieldName">The name of the related table field to compare.</param>
        /// <param name="leftTableAlias">The left table to compare.</param>
        /// <param name="leftTableFieldName">The left table field to compare.</param>
        /// <param name="joinType">The operator to use for the comparison between the tables.</param>
        /// <param name="rightTableAlias">The unique alias to refer to the right table as.</param>
        /// <param name="oneToMany">A value indicating whether or not the relationship is one to many.</param>
        /// <returns>
        /// DataRelationship created referencing the related table.
        /// </returns>
        public DataRelationship AddRelatedTableRelationship(string rightTableName, string rightTableFieldName, string leftTableAlias, string leftTableFieldName, JoinOperator joinType, string rightTableAlias, bool oneToMany)
        {
            // Deduplicated by right table alias in the same way as AddThisTableRelationship. The
            // existing entry wins, and the new arguments are discarded.
            DataRelationship relationship = this.Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(rightTableAlias));

            if (relationship != null)
            {
                return relationship;
            }

            relationship = new DataRelationship(rightTableName, rightTableFieldName, leftTableAlias, leftTableFieldName, joinType, rightTableAlias, oneToMany);
            this.Relationships.Add(relationship);
            return relationship;
        }

        /// <summary>
        /// Adds a relationship between a related table and another table with a filter on the right table.
        /// </summary>
        /// <param name="rightTableName">The name of the right table.</param>
        /// <param name="rightTableAlias">The unique alias to refer to the right table as.</param>
        /// <param name="rightTableFieldName">The name of the right table field to compare.</param>
        /// <param name="joinType">The operator to use for the comparison between the tables.</param>
        /// <param name="value">The value to use with the join.</param>
        /// <param name="oneToMany">A value indicating whether or not the relationship is one to many.</param>
        /// <returns>
        /// DataRelationship created referencing the related table.
        /// </returns>
        public DataRelationship AddFilteredRelationship(string rightTableName, string rightTableAlias, string rightTableFieldName, JoinOperator joinType, object value, bool oneToMany)
        {
            // This method does not check for duplicates, so calling it twice with the same alias
            // adds two relationships that share one alias.
            var relationship = new DataRelationship(rightTableName, rightTableAlias, rightTableFieldName, joinType, value, oneToMany);
            this.Relationships.Add(relationship);
            return relationship;
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator)
        {
            // The alias is passed through unchecked. It should match the main alias or a
            // relationship's right table alias for the condition to resolve.
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="value">The value to test.</param>
        /// <param name="uiText">The description of the condition to show the user.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, value, uiText);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values of the filter.</param>
        /// <param name="uiText">The description of the condition to show the user.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, object[] values, string uiText = null)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values, uiText);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values of the filter.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, Guid[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, int[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, decimal[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, string[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Adds a filter condition for a field on the related table.
        /// </summary>
        /// <param name="tableAlias">The alias of the table with the related field.</param>
        /// <param name="fieldName">The text of the filter condition.</param>
        /// <param name="conditionOperator">The condition operator.</param>
        /// <param name="values">The values.</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            if (this.Filter == null)
            {
                this.Filter = new DataFilter(LogicalOperator.And);
            }

            this.Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Checks if the current field is valid to be edited
        /// </summary>
        /// <param name="field">the field being checked</param>
        /// <returns>true if valid</returns>
        internal virtual bool IsValidForUpdate(string field)
        {
            // Lookup and display columns ending in _cwname, _cwcode, _cwicon or _cwfsize are
            // rejected first, in any letter case.
            if (!IsValidateCreateUpdate(field))
            {
                return false;
            }

            // cannot edit created by information
            if (field.Equals(nameof(DataEntity.CreatedBy), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // cannot edit created timestamp
            if (field.Equals(nameof(DataEntity.CreatedOn), StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // Name values not allow to update
            if (field.ToLower().EndsWith("_cwname"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the modified by and modified on values unless modified fields are ignored.
        /// </summary>
        /// <param name="userId">The user id performing the operation.</param>
        internal virtual void SetCoreValues(Guid userId)
        {
            // If modified fields are ignored, the audit values are left exactly as the caller set
            // them.
            if (IgnoreModifiedFields)
            {
                return;
            }

            // The time is stored in UTC. Because the indexer lowercases keys, these entries are
            // stored as "modifiedon" and "modifiedby", and they overwrite any values set earlier
            // under those names.
            this[nameof(DataEntity.ModifiedOn)] = DateTime.UtcNow;
            this[nameof(DataEntity.ModifiedBy)] = userId;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        internal void Validate()
        {
            // The order matters here: the null checks run before Filter.Validate, so a missing
            // filter raises a parameter error instead of a null reference. A bulk update with no
            // filter is refused, because it would otherwise apply to every row.
            ParameterHandler.ThrowIfEmpty(TableAlias, nameof(TableAlias), nameof(BulkUpdateQuery));
            ParameterHandler.ThrowIfEmpty(TableName, nameof(TableName), nameof(BulkUpdateQuery));
            ParameterHandler.ThrowIfNull(Filter, nameof(Filter), nameof(BulkUpdateQuery));

            if (this.Relationships != null)
            {
                // Each relationship is checked before the filter, so a bad join is reported ahead
                // of a bad condition.
                foreach (DataRelationship relationship in this.Relationships)
                {
                    relationship.Validate();
                }
            }

            // Lets validate the filter once on this query.
            Filter.Validate();
        }

        /// <summary>
        /// Gets the object with the specified field name.
        /// </summary>
        /// <value>
        /// The <see cref="System.Object"/>.
        /// </value>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns>Object</returns>
        public object this[string fieldName]
        {
            get
            {
                object value;

                // Returns null both when the name is empty and when no value is stored, so a
                // stored null cannot be told apart from a missing field.
                if (CheckFieldName(fieldName) && this.FieldCollection.TryGetValue(fieldName, out value))
                {
                    return value;
                }

                return null;
            }

            // An empty name is silently ignored. Any other exception is logged and not rethrown,
            // and the assignment then has no effect. When FieldCollection is null because the
            // instance came from the parameterless constructor, it is created on first use.
            set
            {
                try
                {
                    // Handle invalid or blank fields.
                    if (fieldName.IsEmpty())
                    {
                        return;
                    }

                    // The key is stored in lowercase. For example, this["Title"] = x stores the
                    // value under "title", and a later this["TITLE"] = y replaces it.
                    if (this._fieldCollection == null)
                    {
                        this._fieldCollection = new NameValueDictionary<object>();
                    }

                    this.FieldCollection[fieldName.ToLower()] = value;
                }
                catch (Exception ex)
                {
                    Logger.TraceError(ex);
                }
            }
        }

        private bool CheckFieldName(string fieldName)
        {
            return fieldName.IsNotEmpty();
        }

        /// <summary>
        /// Returns false for the generated suffix columns, whatever their case. For example,
        /// "owner_cwName" and "OWNER_CWICON" both fail, while "owner" passes.
        /// </summary>
        private bool IsValidateCreateUpdate(string field)
        {
            // Common requirement to append _cwName, _cwCode, or _cwIcon.
            if (field.EndsWith("_cwname", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (field.EndsWith("_cwcode", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (field.EndsWith("_cwicon", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (field.EndsWith("_cwfsize", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            return true;
        }

        public string Serialize()
        {
            // Produces the XML form. Field values and the XmlIgnore user-context properties are
            // not included.
            return Serializer.Serialize(this, true);
        }

        public static BulkUpdateQuery Deserialize(string bulkDeleteQueryXml)
        {
            // After loading, any blank aliases are filled in so the query behaves as if it had
            // been built through the constructor and the Add methods.
            BulkUpdateQuery query = Serializer.Deserialize<BulkUpdateQuery>(bulkDeleteQueryXml);

            // Older or hand-written XML may leave out the alias. Falling back to the table name
            // matches what the constructor does.
            if (query.TableAlias.IsEmpty())
            {
                query.TableAlias = query.TableName;
            }

            if (query.Relationships != null)
            {
                // A relationship with no alias is referred to by its table name, so conditions
                // written against that table name still resolve.
                query.Relationships.ForEach(x =>
                {
                    x.RightTableAlias = x.RightTableAlias.IsEmpty() ? x.RightTableName : x.RightTableAlias;
                });
            }

            if (query.Filter != null && query.Filter.Conditions != null)
            {
                // Top-level conditions with no alias are assigned to the main table. This must run
                // after the TableAlias fallback above, or they would get an empty alias.
                query.Filter.Conditions.ForEach(x =>
                {
                    x.TableAlias = x.TableAlias.IsEmpty() ? query.TableAlias : x.TableAlias;
                });
            }

            if (query.Filter != null && query.Filter.Filters != null)
            {
                // Nested filters at any depth get the same default alias through recursion.
                DeserializeFilter(query.Filter, query.TableAlias);
            }

            return query;
        }

        private static void DeserializeFilter(DataFilter dataFilter, string tableAlias)
        {
            if (dataFilter == null || dataFilter.Filters == null)
            {
                return;
            }

            // Child filters are handled before their own conditions. Every condition in the tree
            // without an alias ends up on the main table's alias.
            foreach (DataFilter dtFilter in dataFilter.Filters)
            {
                if (dtFilter.Filters != null)
                {
                    DeserializeFilter(dtFilter, tableAlias);
                }

                dtFilter.Conditions.ForEach(x =>
                {
                    x.TableAlias = x.TableAlias.IsEmpty() ? tableAlias : x.TableAlias;
                });
            }
        }

        /// <summary>
        /// Used by the xml serializer to serialize this object.
        /// </summary>
        /// <returns>True if the param collection has items.</returns>
        public bool ShouldSerializeRelationships()
        {
            // XmlSerializer calls this by naming convention. A null or empty list is left out of
            // the XML entirely, and Deserialize then sees null Relationships.
            return this.Relationships != null && this.Relationships.Count > 0;
        }

        /// <summary>
        /// Create a datQuery from the bulk update query
        /// </summary>
        /// <returns>DataQuery</returns>
        public DataQuery ToDataQuery()
        {
            // The read query selects every field being updated except the _cwname display columns,
            // which are not real columns here, and adds display-name data instead. Keys come out
            // in the lowercase form the indexer stored.
            string[] fields = this.FieldCollection.Where(x => !x.Key.ToLower().EndsWith("_cwname")).Select(x => x.Key).ToArray();
            // The primary key is added when missing so each affected record can be identified. The
            // check ignores case, so a stored "caseid" counts as a match for "CaseId". For
            // example, fields {"title", "owner_cwname"} with primary key "CaseId" give ["title",
            // "CaseId"].
            if (!fields.Contains(this.PrimaryKeyName, StringComparer.OrdinalIgnoreCase))
            {
                fields = fields.Add(this.PrimaryKeyName);
            }
            // The filter and the same relationship list instance are handed over, so the read
            // query selects exactly the records the update targets. Adding relationships to either
            // query afterwards affects both.
            var dataQuery = new DataQuery(this.TableName, this.TableAlias, false,fields)
            {
                PrimaryKeyName = this.PrimaryKeyName,
                IncludeDisplayNameData = true,
                Filter = this.Filter,
                Relationships = this.Relationships
            };
            return dataQuery;
        }

    }
}
