/*
 * Lists the field names changed on one product component. The component id and type are written as
 * XML attributes, and the field list starts empty.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class ChangeSet
    {
        public ChangeSet()
        {
            ChangedFields = new List<string>();
        }
        [XmlAttribute("Id")]
        public Guid ComponentId { get; set; }
        [XmlAttribute("Type")]
        public ProductComponentType ComponentType { get; set; }
        public List<string> ChangedFields { get; set; }
    }
}
