using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// One comparison inside a group condition; a left element is compared with a right element, a
    /// single right value or a list of right values.
    /// </summary>
    [DataContract]
    public class WorkflowCondition
    {
        [DataMember]
        [XmlAttribute()]
        public Guid Id { get; set; }

        [DataMember]
        [XmlIgnore]
        public ConditionOperatorType ConditionOperatorType { get; set; }

        /// <summary>
        /// XML stores the operator as an integer under the original name; data contracts keep the
        /// enum.
        /// </summary>
        [IgnoreDataMember]
        [XmlAttribute("ConditionOperatorType")]
        public int ConditionOperatorTypeInt 
        { 
            get { return (int)ConditionOperatorType; }
            set { ConditionOperatorType = (ConditionOperatorType)value; }
        }
        
        [DataMember]
        [XmlAttribute()]
        public string BusinessObject { get; set; }

        [DataMember]
        [XmlAttribute()]
        public string Relationship { get; set; }

        [DataMember]
        [XmlAttribute()]
        public bool RelationshipParental { get; set; }

        [DataMember]
        [XmlAttribute()]
        public string LeftElement { get; set; }

        /// <summary>
        /// Used for display top the user if the element is custom.
        /// </summary>
        [DataMember]
        [XmlAttribute()]
        public string LeftElementName { get; set; }

        /// <summary>
        /// Used for display top the user if the element is custom.
        /// </summary>
        [DataMember]
        [XmlAttribute()]
        public string LeftElementType { get; set; }

        [DataMember]
        [XmlAttribute()]
        public string RightElement { get; set; }

        /// <summary>
        /// Used when right operand is not another element. This can then be used for display for the user.
        /// </summary>
        [DataMember]
        [XmlAttribute()]
        public string RightValue { get; set; }

        /// <summary>
        /// Used when right operand is not another element. This can then be used for display for the user.
        /// </summary>
        [DataMember]
        [XmlAttribute()]
        public string RightLabel { get; set; }

        /// <summary>
        /// This is only used when the right value was selected from a lookup so that 
        /// system can load the next time the data to display associatd value.
        /// </summary>
        [DataMember]
        [XmlAttribute()]
        public string TableName { get; set; }
        public bool ShouldSerializeTableName()
        {
            return !String.IsNullOrEmpty(TableName);
        }

        [DataMember]
        public List<RuleConditionValue> RightValues { get; set; }
        /// <summary>
        /// Null and empty lists are both left out of the XML, so an empty list reads back as null.
        /// </summary>
        public bool ShouldSerializeRightValues()
        {
            return (RightValues != null && RightValues.Any()); 
        }

        [DataMember]
        [XmlAttribute()]
        public string Action { get; set; }
        public bool ShouldSerializeAction()
        {
            return (Action.IsNotEmpty());
        }

        /// <summary>
        /// This can display to user for action value elements (ex. business object that manager supports)
        /// </summary>
        [XmlIgnore]
        public string ActionLabel { get; set; }

        [DataMember]
        [XmlAttribute()]
        public string ActionField { get; set; }
        public bool ShouldSerializeActionField()
        {
            return (ActionField.IsNotEmpty());
        }

        /// <summary>
        /// Not written to XML, so the flag only travels through data contracts; a condition read
        /// from XML always starts valid.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool Invalid { get; set; }

    }
}
