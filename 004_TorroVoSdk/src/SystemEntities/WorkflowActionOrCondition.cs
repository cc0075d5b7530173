/*
 * Serializable workflow item with a group condition slot, an action slot and a ProcessOrder. Id,
 * Name and ProcessOrder are written as XML attributes, and the other two as data members.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class WorkflowActionOrCondition
    {
        [DataMember, XmlAttribute]
        public Guid Id { get; set; }
        [DataMember, XmlAttribute]
        public string Name { get; set; }
        [DataMember]
        public WorkflowGroupCondition GroupCondition { get; set; }
        [DataMember]
        public WorkflowAction Action { get; set; }
        [DataMember, XmlAttribute]
        public int ProcessOrder { get; set; }
    }
}
