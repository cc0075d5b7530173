/*
 * Places one dashboard widget with decimal x and y, integer width and height, and optional
 * settings. It uses lowercase JSON names and the XML type name widget.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    [XmlType(TypeName = "widget")]
    public class DashboardWidget
    {
        [DataMember]
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "x")]
        public decimal X { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "y")]
        public decimal Y { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "settings")]
        public DashboardWidgetSettings Settings { get; set; }

        /// <summary>
        /// XmlSerializer and Json.NET omit Settings when it is null, so a widget saved without
        /// settings reads back with Settings null.
        /// </summary>
        public bool ShouldSerializeSettings()
        {
            return this.Settings != null;
        }
    }
}
