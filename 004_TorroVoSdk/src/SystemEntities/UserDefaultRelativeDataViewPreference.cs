/*
 * XML-serialized under the type name RelativeView, with all three values as attributes;
 * RelationshipId is written under the shorter attribute name RelId.
 */
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlType("RelativeView")]
    public class UserDefaultRelativeDataViewPreference
    {
        [XmlAttribute]
        public string Type { get; set; }
        [XmlAttribute]
        public Guid Id { get; set; }
        [XmlAttribute("RelId")]
        public Guid RelationshipId { get; set; }
    }
}
