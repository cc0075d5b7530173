/*
 * Models one node of a business rule condition tree: a named group of conditions joined by And or
 * Or, with optional nested Then and Else groups and action lists. XmlSerializer and Json.NET
 * honour the ShouldSerialize methods, so they skip any of the three lists that is null or empty,
 * and such a list reads back as null. ParentGroupCondition and BlockType are never written to XML.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class BusinessRuleGroupCondition
    {
        [DataMember]
        [XmlAttribute]
        public Guid Id { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        [XmlAttribute]
        public ConditionGroupByType ConditionGroupByType { get; set; }

        [DataMember]
        public List<BusinessRuleCondition> Conditions { get; set; }

        public bool ShouldSerializeConditions()
        {
            return Conditions != null && Conditions.Any();
        }

        [DataMember]
        public BusinessRuleGroupCondition ThenGroupCondition { get; set; }

        [DataMember]
        public BusinessRuleGroupCondition ElseGroupCondition { get; set; }

        [DataMember]
        public List<BusinessRuleAction> ThenActions { get; set; }
        
        public bool ShouldSerializeThenActions()
        {
            return ThenActions != null && ThenActions.Any();
        }

        [DataMember]
        public List<BusinessRuleAction> ElseActions { get; set; }

        public bool ShouldSerializeElseActions()
        {
            return ElseActions != null && ElseActions.Any();
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public string ConditionGroupByTypeOperator
        {
            get
            {
                // And gives "&&"; every other ConditionGroupByType value, not only Or, gives "||".
                return ConditionGroupByType == ConditionGroupByType.And ? "&&" : "||";
            }
        }

        /// <summary>
        /// The link back to the parent is XmlIgnore and not a DataMember, so neither serializer
        /// follows it back up the tree.
        /// </summary>
        [XmlIgnore]        
        public BusinessRuleGroupCondition ParentGroupCondition { get; set; }

        [XmlIgnore]
        public ConditionBlockType BlockType { get; set; }
    }
}
