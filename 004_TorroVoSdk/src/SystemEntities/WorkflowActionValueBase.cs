/*
 * Base for workflow types that hold a Values list, written as WorkflowActionValue elements.
 * ShouldSerializeValues makes XmlSerializer leave the list out when it is null or empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public abstract class WorkflowActionValueBase
    {
        [DataMember, XmlElement("WorkflowActionValue")]
        public List<WorkflowActionValue> Values { get; set; }

        public bool ShouldSerializeValues()
        {
            return this.Values != null && this.Values.Any();
        }
    }
}
