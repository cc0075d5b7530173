/*
 * Text styling with color and font size kept as strings, written as XML attributes and as JSON
 * properties.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities.Charts {
    public class ChartTextFormat {
        [XmlAttribute]
        [JsonProperty]
        public string Color { get; set; }

        [XmlAttribute]
        [JsonProperty]
        public string FontSize { get; set; }
    }
}
