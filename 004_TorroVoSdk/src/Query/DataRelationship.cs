/*
 * Describes one join from a query to a related table, called the right table. It holds the table
 * name, the alias, the join operator, a one-to-many flag and a list of join conditions. Each
 * internal constructor seeds the list with one condition. One constructor adds a field-to-field
 * condition and the other a field-to-constant filter. AddFieldJoin and AddFilteredJoin append
 * further conditions to the same list. Validate checks the relationship and then each of its
 * conditions.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.Query
{
    /// <summary>
    /// Relationship between two tables
    /// </summary>
    [XmlRoot]
    [DataContract]
    public class DataRelationship
    {
        // Default constructor required by serializer
        public DataRelationship()
        {
        }

        /// <summary>
        /// Field-to-field form. The five string arguments are required, but the join operator and
        /// the one-to-many flag are not checked.
        /// </summary>
        internal DataRelationship(
            string rightTableName,
            string rightTableFieldName,
            string leftTableAlias,
            string leftTableFieldName,
            JoinOperator joinType,
            string rightTableAlias,
            bool oneToMany)
        {
            // All checks run before any property is set, so a blank argument throws and no
            // half-filled relationship escapes. The class name is given as the error source.
            ParameterHandler.ThrowIfEmpty(rightTableName, "rightTableName", nameof(DataRelationship));
            ParameterHandler.ThrowIfEmpty(rightTableFieldName, "rightTableFieldName", nameof(DataRelationship));
            ParameterHandler.ThrowIfEmpty(leftTableAlias, "leftTableAlias", nameof(DataRelationship));
            ParameterHandler.ThrowIfEmpty(leftTableFieldName, "leftTableFieldName", nameof(DataRelationship));
            ParameterHandler.ThrowIfEmpty(rightTableAlias, "rightTableAlias", nameof(DataRelationship));

            RightTableName = rightTableName;
            RightTableAlias = rightTableAlias;
            JoinType = joinType;
            OneToMany = oneToMany;

            // The seed condition stores the left alias as its TableAlias, so it compares
            // leftTableAlias.leftTableFieldName with the right table's rightTableFieldName.
            DataRelationshipJoins = new List<DataRelationshipJoin>
            {
                new DataRelationshipJoin(leftTableAlias, leftTableFieldName, rightTableFieldName)
            };
        }

        /// <summary>
        /// Field-to-constant form. Nothing is checked here, so blank names are only caught later,
        /// when Validate runs.
        /// </summary>
        internal DataRelationship(
            string rightTableName,
            string rightTableAlias,
            string rightTableFieldName,
            JoinOperator joinType,
            object value,
            bool oneToMany)
        {
            RightTableName = rightTableName;
            RightTableAlias = rightTableAlias;
            JoinType = joinType;
            OneToMany = oneToMany;

            // Here the condition's alias is the right table's own alias, so the right table's
            // field is compared with the constant. The value passes through the join's Value
            // setter, which calls GetType on it, so a null value throws at this point.
            DataRelationshipJoins = new List<DataRelationshipJoin>
            {
                new DataRelationshipJoin(rightTableAlias, rightTableFieldName, RelationshipJoinValueType.Value, value)
            };
        }

        /// <summary>
        /// Name of related table
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string RightTableName { get; set; }

        /// <summary>
        /// Name of related table's alias
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public string RightTableAlias { get; set; }

        /// <summary>
        /// Name of related table's join operator
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public JoinOperator JoinType { get; set; }

        /// <summary>
        /// Flag to Determine whether the relationship include one-to-many tables 
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public bool OneToMany { get; set; }

        /// <summary>
        /// Join conditions of the relationship
        /// </summary>
        [DataMember]
        public List<DataRelationshipJoin> DataRelationshipJoins { get; set; }

        /// <summary>
        /// Check if there is already a Filtered Join with the same field for the same related table
        /// </summary>
        /// <param name="rightTableFieldName"></param>
        /// <returns></returns>
        public bool IsFilteredJoinExist(string rightTableFieldName)
        {
            // Matches a condition whose alias equals RightTableAlias ignoring case and whose field
            // name matches exactly. For example, with alias "Acct", a stored "acct"/"Status"
            // matches "Status" but not "status". A null list yields false.
            return (DataRelationshipJoins?.Any(
                        (x) => x.TableAlias.Equals(RightTableAlias, StringComparison.OrdinalIgnoreCase) &&
                            x.TableFieldName.Equals(rightTableFieldName))) ??
                   false;
        }

        /// <summary>
        /// Add a filtered join.
        /// </summary>
        public void AddFilteredJoin(string rightTableFieldName, object value)
        {
            // The parameterless constructor leaves the list null, so it is created on first use.
            if (DataRelationshipJoins == null)
            {
                DataRelationshipJoins = new List<DataRelationshipJoin>();
            }

            // No duplicate check is made here; callers can test with IsFilteredJoinExist first.
            DataRelationshipJoins.Add(new DataRelationshipJoin(RightTableAlias, rightTableFieldName,
                RelationshipJoinValueType.Value, value));
        }

        /// <summary>
        /// Add a join on fields
        /// </summary>
        public void AddFieldJoin(string rightTableFieldName, string leftTableAlias, string leftTableFieldName)
        {
            if (DataRelationshipJoins == null)
            {
                DataRelationshipJoins = new List<DataRelationshipJoin>();
            }

            // The argument order differs from this method's parameters: the left alias and field
            // come first and the right field comes last. This matches the join's field
            // constructor.
            DataRelationshipJoins.Add(new DataRelationshipJoin(leftTableAlias, leftTableFieldName, rightTableFieldName));
        }

        public void Validate()
        {
            // Checks run in this order: name, alias, list present, at least one condition, then
            // each condition.
            ParameterHandler.ThrowIfEmpty(RightTableName, "DataRelationship.RelatedTableName", "DataQuery");
            ParameterHandler.ThrowIfEmpty(RightTableAlias, "DataRelationship.RelatedTableAlias", "DataQuery");
            // The null check must come before Count is read on the next line. An empty list then
            // fails the positive-count check.
            ParameterHandler.ThrowIfNull(DataRelationshipJoins, "DataRelationshipJoins.RelatedTableAlias", "DataQuery");
            ParameterHandler.ThrowIfNotPositive(DataRelationshipJoins.Count, "DataRelationshipJoins.RelatedTableAlias",
                "DataQuery");

            foreach (DataRelationshipJoin dataRelationshipJoin in DataRelationshipJoins)
            {
                dataRelationshipJoin.Validate();
            }
        }
        
        /// <summary>
        /// Only required to be serialized if it is one to many relationship
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeOneToMany()
        {
            // XmlSerializer calls ShouldSerialize methods, so a false flag leaves the attribute
            // out of the XML.
            return OneToMany;
        }
    }
}
