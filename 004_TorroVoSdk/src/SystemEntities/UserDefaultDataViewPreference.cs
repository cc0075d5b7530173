/*
 * XML-serialized under the type name MainView, with Type and Id written as attributes rather than
 * child elements.
 */
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlType("MainView")]
    public class UserDefaultDataViewPreference
    {
        [XmlAttribute]
        public string Type { get; set; }
        [XmlAttribute]
        public Guid Id { get; set; }
    }
}
