using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Record attribute held as a raw string in Value; the typed getters parse it on demand, so a
    /// malformed Value throws only when a getter is read.
    /// </summary>
    public class AttributeData
    {
        public AttributeData()
        {
            // PrintFormat is never serialized, so it is set here to avoid null after
            // deserialization too.
            PrintFormat = new PrintFormatOverride();
        }

        /// <summary>
        /// Unique Name of the attribute
        /// </summary>
        [XmlAttribute, DefaultValue(""), JsonProperty("a")]
        public string Name { get; set; }

        /// <summary>
        /// Value of the attribute
        /// </summary>
        [XmlAttribute, DefaultValue(""), JsonProperty("b")]
        public string Value { get; set; }

        /// <summary>
        /// Name for value e.g. select option label
        /// </summary>
        [XmlAttribute, DefaultValue(""), JsonProperty("c")]
        public string NameValue { get; set; }

        /// <summary>
        /// AttributeType of the attribute
        /// </summary>
        [XmlAttribute, JsonProperty("d")]
        public AttributeType AttributeType { get; set; }

        /// <summary>
        /// Entity name of a lookup attribute
        /// </summary>
        [XmlAttribute, JsonProperty("e")]
        public string LookupEntityName { get; set; }

        [XmlAttribute, DefaultValue(null), JsonProperty("f")]
        public List<string> ValueCollection { get; set; }

        [XmlIgnore, JsonIgnore]
        public PrintFormatOverride PrintFormat { get; set; }

        /// <summary>
        /// Field type of attribute
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public BusinessObjectFieldType FieldType { get; set; }

        /// <summary>
        /// Value of the attribute as option set
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public int? OptionSetValue
        {
            get
            {
                // Empty Value yields null rather than a parse error; any other non-integer text
                // throws.
                if (this.Value.IsEmpty()) return null;
                return int.Parse(this.Value);
            }
        }

        /// <summary>
        /// Value of the attribute as datetime with timezone
        /// </summary>
        public DateTime? DateTimeValue(CultureInfo cultureInfo)
        {
            // Empty Value yields null; parsing uses the supplied culture, so the same text can
            // give different dates per culture.
            if (this.Value.IsEmpty()) return null;
            return this.Value.ToDate(cultureInfo);
        }

        /// <summary>
        /// Value of the attribute as boolean
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool BooleanValue
        {
            get
            {
                // Empty Value reads as false, so an unset flag and an explicit false cannot be
                // told apart here.
                if (this.Value.IsEmpty()) return false;
                return bool.Parse(this.Value);
            }
        }

        /// <summary>
        /// Value of the attribute as integer
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public int? IntValue
        {
            get
            {
                if (this.Value.IsEmpty()) return null;
                // int.Parse uses the current culture and throws on text outside the int range.
                return int.Parse(this.Value);
            }
        }

        /// <summary>
        /// Value of the attribute as decimal
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public decimal? DecimalValue
        {
            get
            {
                if (this.Value.IsEmpty()) return null;
                // decimal.Parse uses the invariant culture, so the stored text is read with a dot
                // decimal separator whatever the thread culture.
                return decimal.Parse(this.Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Value of the attribute as guid
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public Guid? GuidValue
        {
            get
            {
                if (this.Value.IsEmpty()) return null;
                return Guid.Parse(Value);
            }
        }
    }
    
}
