/*
 * Serializable workflow step with an integer Id and a Name, one root group condition and a flat
 * Actions list. Actions is left out of XML when null or empty, while ActionsOrConditions has no
 * such check.
 */
using LorvoVia.Foundation.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class WorkflowStep
    {
        [DataMember]
        [System.Xml.Serialization.XmlAttribute()]
        public int Id { get; set; }

        [DataMember]
        [System.Xml.Serialization.XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        public WorkflowGroupCondition GroupCondition { get; set; }

        [DataMember]
        public List<WorkflowAction> Actions { get; set; }
        public bool ShouldSerializeActions()
        {
            return (Actions != null && Actions.Any());
        }

        [DataMember]
        public List<WorkflowActionOrCondition> ActionsOrConditions { get; set; }
    }
}
