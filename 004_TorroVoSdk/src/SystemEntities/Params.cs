/*
 * XML root holding Param items as repeated direct child elements; the list starts empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("Params")]
    public class Params
    {
        public Params()
        {
            Param = new List<Param>();
        }

        [XmlElement("Param")]
        public List<Param> Param { get; set; }
    }
}
