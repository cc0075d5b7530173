/*
 * Node of a workflow condition tree. It holds a list of conditions with a ConditionGroupByType,
 * plus Then and Else branches that each hold actions and can hold a nested group. Executed,
 * ExecutedBlockType and Error record an evaluation outcome and are written to XML only when set.
 * IsInvalid checks the Invalid flags on the conditions and their right values, and GetInvalidText
 * builds its text only after IsInvalid reports a problem.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class WorkflowGroupCondition
    {
        [DataMember]
        [System.Xml.Serialization.XmlAttribute()]
        public Guid Id { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public ConditionGroupByType ConditionGroupByType { get; set; }

        [DataMember]
        public List<WorkflowCondition> Conditions { get; set; }
        /// <summary>
        /// A null list and an empty list are both omitted from XML.
        /// </summary>
        public bool ShouldSerializeConditions()
        {
            return (Conditions != null && Conditions.Any());
        }
        /// <summary>
        /// When condition met, what should be next evaluate?
        /// </summary>
        [DataMember]
        public WorkflowGroupCondition ThenGroupCondition { get; set; }

        [DataMember]
        public WorkflowGroupCondition ElseGroupCondition { get; set; }

        [DataMember]
        public List<WorkflowAction> ThenActions { get; set; }
        public bool ShouldSerializeThenActions()
        {
            return (ThenActions != null && ThenActions.Any());
        }

        [DataMember]
        public List<WorkflowAction> ElseActions { get; set; }
        public bool ShouldSerializeElseActions()
        {
            return (ElseActions != null && ElseActions.Any());
        }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute()]
        public bool Executed { get; set; }
        /// <summary>
        /// Only true is written; a missing attribute leaves Executed false.
        /// </summary>
        public bool ShouldSerializeExecuted()
        {
            return Executed;
        }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute()]
        public ConditionBlockType ExecutedBlockType { get; set; }
        /// <summary>
        /// This attribute is omitted while the value is still the enum's default.
        /// </summary>
        public bool ShouldSerializeExecutedBlockType()
        {
            return (ExecutedBlockType != default(ConditionBlockType));
        }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute()]
        public bool Error { get; set; }
        public bool ShouldSerializeError()
        {
            return (Error);
        }

        /// <summary>
        /// Global so that nested group condition can have a "else" block of actions.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public WorkflowGroupCondition ParentGroupCondition { get; set; }

        /// <summary>
        /// Global so that nested group condition can have a "else" block of actions.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ConditionBlockType BlockType { get; set; }

        /// <summary>
        /// Returns true when any condition has Invalid set or has any RightValues entry with
        /// Invalid set. A null or empty Conditions list gives false. Only the direct conditions are
        /// checked, not ThenGroupCondition or ElseGroupCondition.
        /// </summary>
        public bool IsInvalid()
        {
            if (Conditions != null)
            {
                if (Conditions.Any(x => x.Invalid || (x.RightValues != null && x.RightValues.Any(y => y.Invalid))))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects labels of invalid items. It first takes the RightLabel of each invalid
        /// condition, joined with ", ". Then, for each condition that has right values, it takes
        /// the Label of each invalid one, joined the same way. These pieces are appended to the
        /// builder in that order.
        /// </summary>
        public string GetInvalidText()
        {
            // This early return also ensures Conditions is non-null in the code below.
            if (!IsInvalid())
            {
                return String.Empty;
            }

            StringBuilder sb = new StringBuilder();

            // Invalid right values on single type
            sb.Append(String.Join(", ", Conditions.Where(x => x.Invalid).Select(x => x.RightLabel)));

            // Invalid right values on multiple right values
            foreach (var item in Conditions.Where(x => x.RightValues != null).Select(x => x.RightValues.Where(y => y.Invalid)))
            {
                // A condition whose right values are all valid yields no labels and adds nothing.
                IEnumerable<string> rightLabels = item.Where(x => x.Invalid).Select(x => x.Label);
                if (rightLabels != null && rightLabels.Count() > 0)
                {
                    sb.Append(String.Join(", ", rightLabels));
                }
            }

            return sb.ToString();
        }
    }
}
