/*
 * Models one node of a condition builder rule tree. A node with Condition and Rules groups child
 * rules. A node with Field, Operator and Value tests a single field. Extra metadata sits in Data,
 * and the unserialized UniqueId, FilterType and DataType properties read from it. GroupByType
 * parses Condition and writes it back. Keys holding default values are dropped when the node is
 * written to JSON.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class ConditionBuilderRule
    {
        public ConditionBuilderRule()
        {
        }

        /// <summary>
        /// Builds a leaf rule. ConditionBuilderHelper.GetOperatorName turns the operator enum into
        /// its name, and Condition and Rules stay null.
        /// </summary>
        public ConditionBuilderRule(string id, string fieldName, ConditionOperatorType operatorType, ConditionBuilderRuleValue[] fieldValue)
        {
            Id = id;
            Field = fieldName;
            Operator = ConditionBuilderHelper.GetOperatorName(operatorType);
            Value = fieldValue;
        }

        /// <summary>
        /// This property has neither DataMember nor JsonProperty, and the class is a data contract,
        /// so Newtonsoft and the data contract serializer both skip it when reading and writing.
        /// </summary>
        public string RuleId { get; set; }

        /// <summary>
        /// DefaultValueHandling.Ignore leaves out a null condition, id, field or operator instead
        /// of writing null.
        /// </summary>
        [JsonProperty("condition", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string Condition { get; set; }

        [JsonProperty("valid", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public bool Valid { get; set; }

        [JsonProperty("rules")]
        [DataMember]
        public ConditionBuilderRule[] Rules { get; set; }

        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string Id { get; set; }

        [JsonProperty("field", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string Field { get; set; }

        [JsonProperty("operator", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DataMember]
        public string Operator { get; set; }

        [JsonProperty("value")]
        [DataMember]
        public ConditionBuilderRuleValue[] Value { get; set; }

        [JsonProperty("data")]
        [DataMember]
        public ConditionBuilderRuleData Data { get; set; }

        [JsonIgnore]
        [IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public Guid? UniqueId
        {
            get
            {
                return Data != null ? Data.ConditionId : null;
            }

            // A null value is ignored rather than clearing ConditionId. Data is created on first
            // use, so a rule without Data can still take an id.
            set
            {
                if (value.HasValue)
                {
                    if (Data == null)
                    {
                        Data = new ConditionBuilderRuleData();
                    }
                    Data.ConditionId = value;
                }
            }
        }

        [JsonIgnore]
        [IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public ConditionBuilderFilterType FilterType
        {
            get
            {
                // Casts the raw Data.FilterType number to the enum. With no Data, the result is
                // Unknown.
                return Data != null ? (ConditionBuilderFilterType)Data.FilterType : ConditionBuilderFilterType.Unknown;
            }
        }

        [JsonIgnore]
        [IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public ConditionDataType DataType
        {
            get
            {
                // Without Data, this returns default(ConditionDataType), the enum's zero value.
                return Data != null ? (ConditionDataType)Data.DataType : default(ConditionDataType);
            }
        }

        [IgnoreDataMember]
        [System.Xml.Serialization.XmlIgnore]
        public ConditionGroupByType GroupByType
        {
            get
            {
                // Parsing ignores case, so lowercase and uppercase text give the same member. A
                // Condition that names no member makes Enum.Parse throw ArgumentException.
                return Condition.IsEmpty() ? ConditionGroupByType.Unknown : (ConditionGroupByType)Enum.Parse(typeof(ConditionGroupByType), Condition, true);
            }
            set
            {
                // Stored uppercase, for example AND, so it round-trips through the parse above.
                // Unknown clears Condition, matching the empty case read by the getter.
                Condition = value == ConditionGroupByType.Unknown ? null : value.ToString().ToUpperInvariant();
            }
        }

        /// <summary>
        /// Newtonsoft checks this before writing valid, so a false value is never written.
        /// </summary>
        public bool ShouldSerializeValid()
        {
            return Valid;
        }
    }
}
