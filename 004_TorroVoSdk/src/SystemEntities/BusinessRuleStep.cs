/*
 * A numbered, named rule step with one root condition group and a list of actions. Id and Name
 * become XML attributes, and Actions is left out of XmlSerializer or Json.NET output when it is
 * null or empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class BusinessRuleStep
    {
        [DataMember]
        [XmlAttribute]
        public int Id { get; set; }

        [DataMember]
        [XmlAttribute]
        public string Name { get; set; }

        [DataMember]
        public BusinessRuleGroupCondition GroupCondition { get; set; }

        [DataMember]
        public List<BusinessRuleAction> Actions { get; set; }
        
        public bool ShouldSerializeActions()
        {
            return Actions != null && Actions.Any();
        }
    }
}
