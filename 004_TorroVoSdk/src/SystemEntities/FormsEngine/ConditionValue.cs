/*
 * Holds matching lists of values and labels, written to XML as Value and Label elements through
 * the shared Serializer; both lists start empty.
 */
using LorvoVia.Foundation.Helpers;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities.FormsEngine {
    public class ConditionValue {
        public ConditionValue() {
            this.Values = new List<string>();
            this.Labels = new List<string>();
        }

        [XmlArray]
        [XmlArrayItem(ElementName = "Value")]
        public List<string> Values { get; set; }

        [XmlArray]
        [XmlArrayItem(ElementName = "Label")]
        public List<string> Labels { get; set; }

        public string GetXml() {
            return Serializer.Serialize(this, true);
        }
    }
}
