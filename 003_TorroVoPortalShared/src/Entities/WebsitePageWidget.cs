/*
 * One widget on a page layout: its title, position, size and optional settings, with lower-case
 * JSON names for Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    /// <summary>
    /// The website page widget schema.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WebsitePageWidget
    {
        [DataMember]
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Position is decimal, so fractional coordinates are kept; width and height are whole
        /// ints.
        /// </summary>
        [DataMember]
        [JsonProperty(PropertyName = "x")]
        public Decimal X { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "y")]
        public Decimal Y { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }

        [DataMember]
        [JsonProperty(PropertyName = "settings")]
        public WebsiteWidgetSettings Settings { get; set; }

        /// <summary>
        /// Newtonsoft.Json calls ShouldSerializeSettings by naming convention, so a null Settings
        /// is left out of the JSON rather than written as null.
        /// </summary>
        public bool ShouldSerializeSettings()
        {
            return Settings != null;
        }
    }
}
