using System;
using System.Collections.Generic;
using System.Linq;
using LorvoVia.Foundation.Exceptions;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.Enums;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.Query
{
    /// <summary>
    /// Represents a query to perform a bulk delete
    /// </summary>
    [XmlRoot]
    [DataContract]
    public class BulkDeleteQuery : IQuery
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer and DataContract use. It leaves every
        /// property at its default.
        /// </summary>
        public BulkDeleteQuery() { }

        /// <summary>
        /// Create a new instance of the BulkDeleteQuery class
        /// </summary>
        /// <param name="tableName">The left table in the query</param>
        /// <param name="primaryKeyName">The left table's primary Id</param>
        public BulkDeleteQuery(string tableName, string primaryKeyName)
        {
            TableName = tableName;
            // The alias starts equal to the table name, so conditions added through
            // AddThisTableCondition and joins added through AddThisTableRelationship use the table
            // name until TableAlias is changed.
            TableAlias = tableName;
            PrimaryKeyName = primaryKeyName;
            // Only this constructor creates the Relationships list. After the parameterless
            // constructor, Relationships stays null until it is set or deserialized, and the
            // Add...Relationship methods would throw on it.
            Relationships = new List<DataRelationship>(); //Inner Joined as default
        }
        /// <summary>
        /// Left Table (Clinet/ClientContact/Incident)
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Left Table
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string TableAlias { get; set; }

        /// <summary>
        /// Primary Key Name
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string PrimaryKeyName { get; set; }

        /// <summary>
        /// Related Tables to the left table.  (Default Join Type is Inner Join)
        /// </summary>
        [DataMember]
        public List<DataRelationship> Relationships { get; set; }

        /// <summary>
        /// Query Filters (Conditions & Logical Filters)
        /// </summary>
        [DataMember]
        public DataFilter Filter { get; set; }

        /// <summary>
        /// Current User's Id who sent over this query (Can be impersonated by super user)
        /// </summary>
        [XmlIgnore]
        public Guid UserId { get; set; }

        /// <summary>
        /// Current User's TimeZone
        /// </summary>
        [XmlIgnore]
        public TimeZoneInfo TimeZoneInfo { get; set; }

        /// <summary>
        /// Current User's BusinessUnitId
        /// </summary>
        [XmlIgnore]
        public Guid UserBusinessUnitId { get; set; }

        /// <summary>
        /// Current User's TeamId
        /// </summary>
        [XmlIgnore]
        public Guid UserTeamId { get; set; }

        /// <summary>
        /// If true, impersonate super user
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool Impersonate { get; set; }

        /// <summary>
        /// The current user profile that created this query
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserProfileId { get; set; }

        /// <summary>
        /// The current user that created this query (could be a support staff, super user)
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserId { get; set; }

        /// <summary>
        /// Referee Website this request is coming from
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebsiteId { get; set; }

        /// <summary>
        /// Parent Client Id
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Guid ParentId { get; set; }

        /// <summary>
        /// If true, skip adding an audit record for the outcome of this operation
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool DisableAudit { get; set; }

        /// <summary>
        /// If true, bulk delete will return back a list of affected records Ids
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool ReturnAffectedRecords { get; set; }

        /// <summary>
        /// Capture of withholding consent for this data request
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public Guid WebUserConsentPersonId { get; set; }

        /// <summary>
        /// Add a relationship between this table (left table) and
        /// another table. (Default is inner join relationship)
        /// </summary>
        /// <param name="relatedTableName">Name of the joining table</param>
        /// <param name="relatedTableFieldName">Name of the foreign key of the joining table</param>
        /// <param name="thisTableFieldName">The primary key of this table</param>
        /// <param name="joinType">The type of join to perform</param>
        /// <param name="relatedTableAlias">The alias to give the related table instead of the default [table_fieldname]</param>
        /// <param name="oneToMany">this relationship are not 1 to 1, it is one to many.  This means the filter conditions on the related table will apply correctly</param>
        /// <returns>Returns the relationship to expand upon with sort statements</returns>
        public DataRelationship AddThisTableRelationship(string relatedTableName, string relatedTableFieldName,
            string thisTableFieldName, JoinOperator joinType, string relatedTableAlias, bool oneToMany)
        {
            // Relationships are keyed by the right table alias. A second call with the same alias
            // returns the existing join unchanged, even if its table, fields or join type differ,
            // so the first definition wins. The lookup uses RightTableAlias.Equals, which is case
            // sensitive and throws if a stored relationship has a null alias.
            var relationship = Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(relatedTableAlias));
            if (relationship != null) //Already added.
                return relationship;

            // The left side of the join is always this query's TableAlias, so renaming TableAlias
            // after joins are added leaves them pointing at the old alias.
            relationship = new DataRelationship(relatedTableName, relatedTableFieldName, TableAlias, thisTableFieldName, joinType,
                relatedTableAlias, oneToMany);
            Relationships.Add(relationship);
            return relationship;
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator)
        {
            // The filter is created lazily with And as its root operator. Each
            // AddThisTableCondition and AddRelatedTableCondition overload repeats this, so
            // conditions added through this class are all joined by And at the root. Assigning
            // Filter directly before calling these methods keeps whatever operator that filter
            // already has.
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            // The condition is bound to the current TableAlias at the time of the call, not at
            // execution time.
            Filter.AddCondition(TableAlias, fieldName, conditionOperator);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="value">The value to compare to the field</param>
        /// <param name="uiText">The ui text of the value (used for Carecontacts)</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, value, uiText);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        /// <param name="uiText">The ui text of the value (used for Carecontacts)</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, object[] values, string uiText = null)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, values, uiText);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, Guid[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, int[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, decimal[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on this table.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, string[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(TableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on this table.  This condition compares to another table field.  (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="fieldName">Name of this tables field</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="rightValueTableAlias">Right table that contains the field to compare this to.</param>
        /// <param name="rightValueField">The field that is used to compare this condition to.</param>
        public void AddThisTableCondition(string fieldName, ConditionOperatorType conditionOperator, string rightValueTableAlias, string rightValueField)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            // This overload compares a field to a column of another table instead of to a
            // constant. The right alias should match a relationship alias that exists in
            // Relationships.
            Filter.AddCondition(TableAlias, fieldName, conditionOperator, rightValueTableAlias, rightValueField);
        }

        /// <summary>
        /// Add a relationship between two related tables. 
        /// </summary>
        /// <param name="rightTableName">Name of the related table</param>
        /// <param name="rightTableFieldName">Name of the foreign key in the related table</param>
        /// <param name="leftTableAlias">The left table alias (will use the base table if text is null)</param>
        /// <param name="leftTableFieldName">The primary key of this table</param>
        /// <param name="joinType">The type of relationship</param>
        /// <param name="rightTableAlias">The alias of the related table to use</param>
        /// <param name="oneToMany">This relationship are not 1 to 1, it is one to many.  This means the filter conditions on the related table will apply correctly</param>
        /// <returns></returns>
        public DataRelationship AddRelatedTableRelationship(string rightTableName, string rightTableFieldName,
            string leftTableAlias, string leftTableFieldName, JoinOperator joinType, string rightTableAlias, bool oneToMany)
        {
            // Same first-wins alias check as AddThisTableRelationship. Here leftTableAlias is
            // passed through as given, with no fallback to the base table in this method.
            var relationship = Relationships.FirstOrDefault(x => x.RightTableAlias.Equals(rightTableAlias));
            if (relationship != null) //Already added.
                return relationship;

            relationship = new DataRelationship(rightTableName, rightTableFieldName, leftTableAlias, leftTableFieldName, joinType,
                rightTableAlias, oneToMany);
            Relationships.Add(relationship);
            return relationship;
        }

        /// <summary>
        /// Add a filtered relationship between this table and another related table joined by a value.
        /// The value is compared against the related tables field.
        /// </summary>
        /// <param name="rightTableName">Name of the related table</param>
        /// <param name="rightTableAlias">The alias of the related table to use</param>
        /// <param name="rightTableFieldName">Name of the foreign key in the related table</param>
        /// <param name="joinType">The type of relationship</param>
        /// <param name="value">The value to compare against the related tables field</param>
        /// <param name="oneToMany">This relationship are not 1 to 1, it is one to many.  This means the filter conditions on the related table will apply correctly</param>
        /// <returns></returns>
        public DataRelationship AddFilteredRelationship(string rightTableName, string rightTableAlias, string rightTableFieldName, JoinOperator joinType, object value, bool oneToMany)
        {
            // Unlike the other two relationship methods, this one does not check for an existing
            // alias, so calling it twice with the same rightTableAlias adds two joins.
            var relationship = new DataRelationship(rightTableName, rightTableAlias, rightTableFieldName, joinType, value, oneToMany);
            Relationships.Add(relationship);
            return relationship;
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            // The alias is taken as given and is not checked against Relationships here. A
            // mismatch only surfaces through validation or when the query runs.
            Filter.AddCondition(tableAlias, fieldName, conditionOperator);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="value">The value to compare to the field</param>
        /// /// <param name="uiText">The ui text of the value (used for Carecontacts)</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, value, uiText);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        /// /// <param name="uiText">The ui text of the value (used for Carecontacts)</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, object[] values, string uiText = null)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, values, uiText);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, Guid[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, int[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, decimal[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, string[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }

        /// <summary>
        /// Add a Filter on a related table.  This condition compares against a value. (Operator 'And' is always add with this.)
        /// </summary>
        /// <param name="tableAlias">Alias of related table to apply this filter on.</param>
        /// <param name="fieldName">Name of the field on the related table</param>
        /// <param name="conditionOperator">The operator to use</param>
        /// <param name="values">The set of values to compare against the field</param>
        public void AddRelatedTableCondition(string tableAlias, string fieldName, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            if (Filter == null)
                Filter = new DataFilter(LogicalOperator.And);

            Filter.AddCondition(tableAlias, fieldName, conditionOperator, values);
        }


        /// <summary>
        /// Validate that the query has all the components required to be executed
        /// </summary>
        internal void Validate()
        {
            // The alias is checked before the table name. For queries that came through
            // Deserialize, an empty TableName therefore also means an empty TableAlias, and the
            // alias check fires first.
            ParameterHandler.ThrowIfEmpty(TableAlias, "TableAlias", "BulkDeleteQuery");
            ParameterHandler.ThrowIfEmpty(TableName, "TableName", "BulkDeleteQuery");
            // A bulk delete without a filter is rejected, so a request can never target every row
            // of the table through this query.
            ParameterHandler.ThrowIfNull(Filter, "Filter", "BulkDeleteQuery");

            // Relationships can be null after the parameterless constructor or after XML that
            // omitted them, so null is accepted and treated as having no joins.
            if (Relationships != null)
                foreach (var relationship in Relationships)
                {
                    relationship.Validate();
                }

            // The filter is validated after the relationships, so a bad join is reported before a
            // bad condition.
            Filter.Validate();
        }

        /// <summary>
        /// Convert this interim query to a data query to use
        /// </summary>
        /// <returns></returns>
        internal DataQuery ToDataQuery()
        {
            // The data query selects only the primary key, which yields the ids of the rows to
            // delete. The false argument is passed to DataQuery's constructor as written.
            return new DataQuery(TableName, TableAlias, false, new string[] { PrimaryKeyName })
            {
                // Filter and Relationships are assigned by reference, so later changes to this
                // query's lists or filter also show up in the returned DataQuery. The web-user,
                // website, parent, audit and consent properties are not carried over.
                PrimaryKeyName = PrimaryKeyName,
                Filter = Filter,
                Relationships = Relationships,
                UserId = UserId,
                UserBusinessUnitId = UserBusinessUnitId,
                UserTeamId = UserTeamId,
                TimeZoneInfo = TimeZoneInfo,
                Impersonate = Impersonate
            };
        }

        /// <summary>
        /// Serializes this object to XML
        /// </summary>
        /// <returns>Xml string that has the serialized data representing this class</returns>
        public string Serialize()
        {
            // The properties marked XmlIgnore (user, business unit, team and time zone) are not
            // written. A deserialized query therefore arrives with empty Guids and a null
            // TimeZoneInfo until the receiver fills them in.
            return Serializer.Serialize<BulkDeleteQuery>(this, true);
        }

        /// <summary>
        /// De-serializes an xml data string into this type
        /// </summary>
        /// <param name="bulkDeleteQueryXml">Xml string to be converted to this type</param>
        /// <returns>This type</returns>
        public static BulkDeleteQuery Deserialize(string bulkDeleteQueryXml)
        {
            var query = Serializer.Deserialize<BulkDeleteQuery>(bulkDeleteQueryXml);
            // Deserialized XML may omit the alias, so an empty TableAlias falls back to TableName.
            // This must run before the relationship and condition passes below, because they copy
            // query.TableAlias into conditions that carry no alias of their own.
            if (query.TableAlias.IsEmpty())
                query.TableAlias = query.TableName; //OLDER version python sent only tablename

            if (query.Relationships != null)
                query.Relationships.ForEach(x =>
                {
                    // A relationship with no right alias falls back to its table name. This keeps
                    // the alias lookups in AddThisTableRelationship and
                    // AddRelatedTableRelationship working on deserialized data.
                    x.RightTableAlias = x.RightTableAlias.IsEmpty() ? x.RightTableName : x.RightTableAlias;
                });

            // Top-level conditions with no alias are bound to the base table alias, so a condition
            // written only with a field name still targets the left table.
            if (query.Filter != null && query.Filter.Conditions != null)
                query.Filter.Conditions.ForEach(x => x.TableAlias = x.TableAlias.IsEmpty() ? query.TableAlias : x.TableAlias);

            // Nested filter groups are handled separately and recursively, because the top-level
            // pass above only touches Filter.Conditions and not the conditions inside child
            // filters.
            if (query.Filter != null && query.Filter.Filters != null)
                DeserializeFilter(query.Filter, query.TableAlias);

            return query;
        }

        /// <summary>
        /// Recursively deserialize the filter
        /// </summary>
        /// <param name="dataFilter"></param>
        private static void DeserializeFilter(DataFilter dataFilter, string tableAlias)
        {
            // A null filter or a filter with no child groups ends the recursion. This is what
            // stops the descent at the leaves.
            if (dataFilter == null || dataFilter.Filters == null)
                return;

            foreach (var df in dataFilter.Filters)
            {
                // Recursion goes depth first, so the deepest groups get their aliases filled
                // before their parents. Every level receives the same base alias, not the alias of
                // any enclosing relationship.
                if (df.Filters != null)
                    DeserializeFilter(df, tableAlias);

                // Each child filter's Conditions is dereferenced without a null check, so a nested
                // filter read back from XML is expected to carry a Conditions list, even an empty
                // one.
                df.Conditions.ForEach(x => x.TableAlias = x.TableAlias.IsEmpty() ? tableAlias : x.TableAlias);
            }

        }

        // Simplicity: we never want to serialize a null Relationships field
        public bool ShouldSerializeRelationships()
        {
            // XmlSerializer calls this by naming convention. An empty list is treated like null,
            // so no Relationships element is written for a query without joins, and on read
            // Relationships may come back null.
            return (Relationships != null) && (Relationships.Count > 0);
        }
    }
}
