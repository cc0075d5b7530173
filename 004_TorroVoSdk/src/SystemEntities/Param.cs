/*
 * XML element with three string attributes, Name, TargetType and TargetId; the parameterless
 * constructor lets XmlSerializer create it.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("Param")]
    public class Param
    {
        public Param()
        {

        }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("TargetType")]
        public string TargetType { get; set; }

        [XmlAttribute("TargetId")]
        public string TargetId { get; set; }
    }
}
