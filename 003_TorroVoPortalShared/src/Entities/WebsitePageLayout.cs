/*
 * Page layout holding a list of widgets, converted to and from JSON by the JsonSerializer in the
 * Helpers namespace.
 */
using TorroVo.Portal.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    /// <summary>
    /// Website page layout schema.
    /// </summary>
    [Serializable]
    [DataContract]
    public class WebsitePageLayout
    {
        [DataMember]
        public List<WebsitePageWidget> Widgets { get; set; }

        /// <summary>
        /// The output of this method is the input that Deserialize below expects, so both must use
        /// the same JsonSerializer.
        /// </summary>
        public string Serialize()
        {
            return JsonSerializer.Serialize(this);
        }

        public static WebsitePageLayout Deserialize(string jsonData)
        {
            return JsonSerializer.Deserialize<WebsitePageLayout>(jsonData);
        }
    }
}
