/*
 * Holds a named four-part version, with major, minor, revision and build numbers, read from XML
 * attributes.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    public class SqlScriptVersion
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Major { get; set; }

        [XmlAttribute]
        public int Minor { get; set; }

        [XmlAttribute]
        public int Revision { get; set; }

        [XmlAttribute]
        public int Build { get; set; }
    }
}
