/*
 * A condition value with a label and an optional table name, each written as an XML attribute.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
	public class RuleConditionValue
	{
        [DataMember]
        [XmlAttribute]
        public string Value { get; set; }
        [DataMember]
        [XmlAttribute]
        public string Label { get; set; }

        [DataMember]
        [XmlAttribute]
        public string TableName { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeTableName, so the TableName attribute is left out
        /// when it is null or empty.
        /// </summary>
        public bool ShouldSerializeTableName()
        {
            return !string.IsNullOrEmpty(TableName);
        }

        /// <summary>
        /// Invalid is XmlIgnore, so only data contract serialization carries it.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool Invalid { get; set; }
    }
}
