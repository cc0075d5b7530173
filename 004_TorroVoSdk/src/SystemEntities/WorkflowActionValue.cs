/*
 * Describes one value used by a workflow action, serialized both as XML attributes and as a data
 * contract. Optional string attributes are left out of the XML when empty through XmlSerializer's
 * ShouldSerializeX convention. GetFriendlyXml serializes the object and flattens the result to a
 * single line before converting it for display.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    public class WorkflowActionValue : WorkflowActionValueBase
    {
        [DataMember]
        [XmlAttribute]
        public string ValueElement { get; set; }

        [DataMember]
        [XmlAttribute()]
        public string DisplayName { get; set; }
        /// <summary>
        /// XmlSerializer calls ShouldSerializeX before it writes property X. Returning false omits
        /// the attribute, so an empty DisplayName produces no attribute.
        /// </summary>
        public bool ShouldSerializeDisplayName()
        {
            return (DisplayName.IsNotEmpty());
        }

        [DataMember]
        [XmlAttribute()]
        public string TableName { get; set; }
        public bool ShouldSerializeTableName()
        {
            return (TableName.IsNotEmpty());
        }

        [DataMember]
        [XmlAttribute()]
        public string ValueCustom { get; set; }

        /// <summary>
        /// The enum itself is kept out of XML. TypeInt writes it as the numeric "Type" attribute,
        /// while the data contract carries the enum directly.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public WorkflowActionValueType Type { get; set; }

        [IgnoreDataMember]
        [XmlAttribute("Type")]
        public int TypeInt
        {
            get { return (int)Type; }
            set { Type = (WorkflowActionValueType)value; }
        }
        /// <summary>
        /// A Type of 0 is not written. A missing attribute leaves Type at its default of 0, so a
        /// round trip keeps the value.
        /// </summary>
        public bool ShouldSerializeTypeInt()
        {
            return (TypeInt != 0);
        }

        [DataMember]
        [XmlAttribute()]
        public string BusinessObject { get; set; }
        public bool ShouldSerializeBusinessObject()
        {
            return BusinessObject.IsNotEmpty();
        }

        /// <summary>
        /// This flag is carried in data-contract output but never in XML.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public bool Invalid { get; set; }

        [DataMember]
        [XmlAttribute()]
        public string Relationship { get; set; }
        public bool ShouldSerializeRelationship()
        {
            return (Relationship.IsNotEmpty());
        }

        [DataMember]
        [XmlAttribute()]
        public string Action { get; set; }
        public bool ShouldSerializeAction()
        {
            return (Action.IsNotEmpty());
        }

        [DataMember]
        [XmlAttribute()]
        public string ActionField { get; set; }
        public bool ShouldSerializeActionField()
        {
            return (ActionField.IsNotEmpty());
        }

        public string GetFriendlyXml()
        {
            // Removes \r and \n after serializing so the XML is one line before ToHtmlFriendly is
            // applied.
            return Serializer.Serialize<WorkflowActionValue>(this, true).Replace("\n", "").Replace("\r", "").ToHtmlFriendly();
        }
    }
}
