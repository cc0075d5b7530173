/*
 * Identifies a product component through the Id and Type XML attributes. IsDependent is not
 * written to XML.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class Component
    {
        [XmlAttribute("Id")]        
        public Guid ComponentId { get; set; }

        [XmlAttribute("Type")]
        public ProductComponentType ComponentType { get; set; }

        [XmlIgnore]
        public bool IsDependent { get; set; }
    }
}
