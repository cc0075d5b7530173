using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.Query
{
    /// <summary>
    /// A group of conditions and child filters joined by a single logical operator, which lets
    /// AND/OR trees be nested.
    /// </summary>
    [XmlRoot]
    [DataContract]
    public class DataFilter
    {
        /// <summary>
        /// The lists start empty so that the Add helpers can append without a null check.
        /// </summary>
        public DataFilter()
        {
            Filters = new List<DataFilter>();
            Conditions = new List<Condition>();
        }
		public DataFilter(LogicalOperator filterType)
		{
			Filters = new List<DataFilter>();
			Conditions = new List<Condition>();
			FilterType = filterType;
		}


		/// <summary>
		/// Gets/Sets the logical type applied to each expression in the filter.
		/// </summary>
		[XmlAttribute]
		[DataMember]
		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public LogicalOperator FilterType { get; set; }
		/// <summary>
		/// Gets/Sets the child expressions.
		/// </summary>
		[DataMember]
		public List<DataFilter> Filters { get; set; }
		/// <summary>
		/// Gets/Sets the list of condition expressions.
		/// </summary>
		[DataMember]
		public List<Condition> Conditions { get; set; }
		/// <summary>
		/// Gets the type of logical operation to append between expressions.
		/// </summary>
		[XmlIgnore]
		internal string FilterTypeName
		{
			get
			{
				switch (FilterType)
				{
					case LogicalOperator.And:
						return " And ";
					case LogicalOperator.Or:
						return " Or ";
					// An unknown operator falls back to AND.
					default:
						return " And ";
				}
			}
		}
        /// <summary>
        /// Internally used to change query behavior for union filters
        /// </summary>
        [XmlIgnore]
        public bool UnionFilter
        {
            get;
            set;
        }

        /// <summary>
        /// Utility function to add a condition + conditionValue and add it to the collection.
        /// </summary>
        /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
        /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
        /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
        /// <param name="parameterName">The name of the value represented by the right-hand side of the expression. (The parameter for the expression.)</param>
        /// <param name="dataType">The function will create a parameter instance and set this value as the DbType of it. This is the type the value being assigned will be.</param>
        public void AddConditionParameter(string tableAlias, string field, ConditionOperatorType conditionOperator, string parameterName, SqlDbType dataType)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator);
            // Creates a named placeholder with no value. DbType is set here because the null value
            // in the constructor does not set it, and ParameterName stops the typed values from
            // being serialized.
            filterField.ValueType = ConditionValueType.SingleValue;

            filterField.ConditionValue = new ConditionValue(null)
            {
                DbType = dataType,
                ParameterName = parameterName
            };
            Conditions.Add(filterField);

        }

        /// <summary>
        ///  Process to Add filter Condition and return condition
        /// </summary>
        /// <param name="tableAlias"></param>
        /// <param name="field"></param>
        /// <param name="conditionOperator"></param>
        /// <returns></returns>
        public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator);
            Conditions.Add(filterField);
            return filterField;
        }

		  /// <summary>
		  /// Process to Add filter Condition and return condition
		  /// </summary>
		  /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
		  /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
		  /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
		  /// <returns></returns>
		  public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, string rightValueTableAlias, string rightValueField)
		  {
			  Condition filterField = new Condition(tableAlias, field, conditionOperator, rightValueTableAlias, rightValueField);
			  Conditions.Add(filterField);
			  return filterField; 
		  }

		  /// <summary>
		  /// Process to Add filter Condition and return condition
		  /// </summary>
		  /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
		  /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
		  /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
		  /// <param name="rightValueTableAlias">The table alias of the field used in the right-hand side of the expression.</param>
		  /// <param name="rightValueField">The field used in the right-hand side of the expression.</param>
		  /// <param name="value">The right-hand side value to use when evaluating the expression.</param>
		  /// <returns></returns>
		  public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, string rightValueTableAlias, string rightValueField, object value)
		  {
			  Condition filterField = new Condition(tableAlias, field, conditionOperator, rightValueTableAlias, rightValueField, value);
			  Conditions.Add(filterField);
			  return filterField;
		  }

		  /// <summary>
		  /// Process to Add filter Condition and return condition
		  /// </summary>
		  /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
		  /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
		  /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
		  /// <param name="value">The right-hand side value to use when evaluating the expression.</param>
		  /// <returns></returns>
		  public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, object value, string uiText = null)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, value, uiText);
            Conditions.Add(filterField);
            return filterField;
        }

        /// <summary>
        /// Process to Add filter Condition and return condition
        /// </summary>
        /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
        /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
        /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
        /// <param name="value">The right-hand side value to use when evaluating the expression.</param>
        /// <returns></returns>
        public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, object[] value, string uiText = null)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, value, uiText);
            Conditions.Add(filterField);
            return filterField;
        }

        /// <summary>
        /// Process to Add filter Condition and return condition
        /// </summary>
        /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
        /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
        /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
        /// <param name="values">The right-hand side value to use when evaluating the expression.</param>
        /// <returns></returns>
        public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, Guid[] values)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, values);
            // Guid arrays mark the field as Uuid. The other array overloads leave FieldType to the
            // Condition constructor.
            filterField.FieldType = BusinessObjectFieldType.Uuid;
            Conditions.Add(filterField);
            return filterField;
        }
		/// <summary>
		/// Process to Add filter Condition and return condition
		/// </summary>
		/// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
		/// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
		/// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
		/// <param name="values">The right-hand side value to use when evaluating the expression.</param>
		/// <returns></returns>
		public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, int[] values)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, values);
            Conditions.Add(filterField);
            return filterField;
        }
        /// <summary>
        /// Process to Add filter Condition and return condition
        /// </summary>
        /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
        /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
        /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
        /// <param name="values">The right-hand side value to use when evaluating the expression.</param>
        /// <returns></returns>
        public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, decimal[] values)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, values);
            Conditions.Add(filterField);
            return filterField;
        }

		/// <summary>
		/// Process to Add filter Condition and return condition
		/// </summary>
		/// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
		/// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
		/// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
		/// <param name="values">The right-hand side value to use when evaluating the expression.</param>
		/// <returns></returns>
		public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, string[] values)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, values);
            Conditions.Add(filterField);
            return filterField;
        }
        /// <summary>
        /// Process to Add filter Condition and return condition
        /// </summary>
        /// <param name="tableAlias">A table alias previously defined to the query (such as u for USER or f for FORM).</param>
        /// <param name="field">The field to be used in the left-hand side of the expression. Must exist on the table targeted via tableAlias.</param>
        /// <param name="conditionOperator">The conditional operator to use in evaluating the expression.</param>
        /// <param name="values">The right-hand side value to use when evaluating the expression.</param>
        /// <returns></returns>
        public Condition AddCondition(string tableAlias, string field, ConditionOperatorType conditionOperator, DateTime[] values)
        {
            Condition filterField = new Condition(tableAlias, field, conditionOperator, values);
            Conditions.Add(filterField);
            return filterField;
        }

        /// <summary>
        /// Process to Add filter and return
        /// </summary>
        /// <param name="filterType">The logical expression to use between expressions.</param>
        /// <returns></returns>
        public DataFilter AddFilter(LogicalOperator filterType)
        {
            DataFilter filter = new DataFilter(filterType);
            Filters.Add(filter);
            return filter;
        }

        /// <summary>
        /// Validate Filter
        /// </summary>
        public void Validate()
        {
            // Validation goes depth-first and stops at the first exception that a condition
            // throws. A null Conditions or Filters list would throw here.
            foreach (Condition condition in Conditions)
            {
                condition.Validate();
            }
            foreach (DataFilter childFilter in Filters)
            {
                childFilter.Validate();
            }
        }

        /// <summary>
        /// Serialize object into xml string
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            return LorvoVia.Foundation.Helpers.Serializer.Serialize<DataFilter>(this, true);
        }
        /// <summary>
        /// Deserialize XML into DataFilter Object
        /// </summary>
        /// <param name="queryXml"></param>
        /// <returns></returns>
        public static DataFilter Deserialize(string queryXml, string tableAlias)
        {
            // Conditions that do not state an alias are given the caller's tableAlias, so stored
            // filters can be reused under any alias.
            DataFilter queryFilter = LorvoVia.Foundation.Helpers.Serializer.Deserialize<DataFilter>(queryXml);
            if (queryFilter != null && queryFilter.Conditions != null)
            {
                queryFilter.Conditions.ForEach(x => { x.TableAlias = x.TableAlias.IsEmpty() ? tableAlias : x.TableAlias; });
            }
            if (queryFilter != null && queryFilter.Filters != null)
            {
                // Nested filters get the same alias defaulting, applied recursively.
                DeserializeFilter(queryFilter, tableAlias);
            }
            return queryFilter;
        }

        private static void DeserializeFilter(DataFilter dataFilter, string tableAlias)
        {
            if (dataFilter == null)
                return;
            if (dataFilter.Filters == null)
                return;
            foreach (DataFilter filter in dataFilter.Filters)
            {
                if (filter.Filters != null)
                {
                    DeserializeFilter(filter, tableAlias);
                }
                // This runs after the children. Unlike the root, a null Conditions list here is
                // not checked.
                filter.Conditions.ForEach(x => { x.TableAlias = x.TableAlias.IsEmpty() ? tableAlias : x.TableAlias; });
            }
        }

        #region serialization control
        /// <summary>
        /// Empty lists are left out of the output, so after a round trip they may come back null.
        /// This is why the deserialize path checks for null.
        /// </summary>
        public bool ShouldSerializeConditions()
        {
            return Conditions != null && Conditions.Count > 0;
        }

        public bool ShouldSerializeFilters()
        {
            return Filters != null && Filters.Count > 0;
        }

        #endregion

    }
}
